/*
 * Enum with explicit values 0, 2 and 3; no member has the value 1.
 */
namespace ShapeKinds
{
    public enum ShapeKind
    {
        ClosedPolygon = 0,
        OpenButt = 2,
        Square = 3,
    }
}
