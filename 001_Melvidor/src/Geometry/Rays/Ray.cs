/*
 * Holds a ray as a mutable Origin and Direction. It converts to Line form with normal
 * (Direction.Y, −Direction.X), the same right perpendicular the side tests use.
 */
namespace Geometry.Rays;

public class Ray {
    public static readonly Ray Empty = new Ray(
            Geometry.Vectors.Vector2D.Empty,
                Geometry.Vectors.Vector2D.Empty
        );

    public Geometry.Vectors.Vector2D Origin;
    public Geometry.Vectors.Vector2D Direction;

    public Ray(Geometry.Vectors.Vector2D from, Geometry.Vectors.Vector2D dir) {
        Origin = from;
        Direction = dir;
    }

    /// <summary>
    /// Origin (1,2) along (1,0) gives −y + 2 = 0.
    /// </summary>
    public Geometry.LineEquations.Line ToLine() {
        var a = Origin.X;
        var b = Origin.Y;
        var c = -Direction.X;
        var d = Direction.Y;
        var e = -(d * a + c * b);
        return new Geometry.LineEquations.Line(d, c, e);
    }

    public static Geometry.Vectors.Vector2D IntersectLine(Ray ray1, Geometry.LineEquations.Line line2, double eps) {
        var point = Geometry.LineEquations.Line.Intersection(ray1.ToLine(), line2);
        if (point.EqualsVector(Geometry.Vectors.Vector2D.Empty))
            return Geometry.Vectors.Vector2D.Empty; // parallel

        // (((E - S) * D) > 0): they are facing the same direction
        // and (((X - S) * D) > 0): the point is on the ray
        var diff = point - ray1.Origin;
        // Keeps the crossing only if Direction·(point − Origin) reaches eps, so for a positive eps
        // a crossing at the origin is rejected; the threshold scales with Direction's length.
        if (!(ray1.Direction.Dot(diff) < eps))
            return point;

        return Geometry.Vectors.Vector2D.Empty; // is on the side of the origin
    }

    /// <summary>
    /// Tests the side of the ray's line, not position along it: with origin (0,0) along (1,0), the
    /// point (0,1) scores −1 and is behind, not ahead. Points within eps of the line are both.
    /// </summary>
    public bool IsBehind(Geometry.Vectors.Vector2D a, double eps) {
        var sa = a - Origin;
        var n = Geometry.Algorithms.Geometry2D.RightPerpendicular(Direction);
        return n.Dot(sa) < eps;
    }
    public bool IsAhead(Geometry.Vectors.Vector2D a, double eps) {
        var sa = a - Origin;
        var n = Geometry.Algorithms.Geometry2D.RightPerpendicular(Direction);
        return n.Dot(sa) > -eps;
    }
}
