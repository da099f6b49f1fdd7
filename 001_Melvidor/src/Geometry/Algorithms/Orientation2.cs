namespace Geometry.Algorithms;

public static partial class Geometry2D {
    /// <summary>
    /// Turn direction of three points, as the sign of their cross product (see Orientation).
    /// </summary>
    public enum Orientation2 {
        Clockwise = -1,
        Collinear = 0,
        CounterClockwise = 1
    }
}
