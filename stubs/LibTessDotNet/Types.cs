// Stand-in for the value types and enums of LibTessDotNet.Double, a polygon tessellator that no
// registry serves. Only what the program's files use is here; Tess.cs does the work.
namespace LibTessDotNet.Double
{
    public struct Vec3
    {
        public double X;
        public double Y;
        public double Z;

        public Vec3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    public struct ContourVertex
    {
        public Vec3 Position;
    }

    /// <summary>Which regions count as inside: an odd winding number, or any non-zero one.</summary>
    public enum WindingRule
    {
        EvenOdd,
        NonZero
    }

    /// <summary>The output form; the program asks for polygons of three vertices (triangles).</summary>
    public enum ElementType
    {
        Polygons
    }

    /// <summary>Original keeps a contour as given; CounterClockwise turns it counter-clockwise
    /// about the tessellation's normal.</summary>
    public enum ContourOrientation
    {
        Original,
        CounterClockwise
    }

    /// <summary>Would give the data of a vertex made where contours cross; the program passes
    /// none, and such a vertex gets its position only.</summary>
    public delegate object CombineCallback(Vec3 position, object[] data, double[] weights);
}
