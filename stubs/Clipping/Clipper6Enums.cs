// Stand-in for the clipping library's enums in their Clipper 6 form (ClipType, PolyType,
// PolyFillType, JoinType, EndType), under the names the program calls them by.
namespace ClipKind
{
    public enum ClipOperation
    {
        Intersection = 0,
        Union = 1,
        Difference = 2,
        Xor = 3,
    }
}

namespace PolyKind
{
    public enum PolyType
    {
        Subject = 0,
        Clip = 1,
    }
}

namespace FillKind
{
    public enum ClipFillType
    {
        EvenOdd = 0,
        NonZero = 1,
        Positive = 2,
        Negative = 3,
    }
}

namespace JoinKind
{
    public enum JoinKind
    {
        Square = 0,
        Round = 1,
        Miter = 2,
    }
}

namespace LegacyClipping
{
    public enum PathFlag
    {
        ClosedPolygon = 0,
    }
}
