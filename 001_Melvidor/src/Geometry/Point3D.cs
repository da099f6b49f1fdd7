/*
 * A mutable value type holding three double coordinates.
 */
namespace Geometry
{
    public struct Point3D
    {
        public double X;
        public double Y;
        public double Z;
    }
}
