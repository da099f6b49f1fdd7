/*
 * Static 2D helpers over Vector2D for perpendiculars, projection, bisectors, orientation and
 * angles, point-to-line distance, polygon winding and containment, and ray-against-ray
 * intersection. IntersectSegments reads each Ray's Origin and Direction and reports zero, one or
 * two points through IntersectionResult. Winding comes from the sign of the shoelace sum in Area,
 * and EnsureCounterClockwise reverses the caller's list in place.
 */
using Geometry.LineEquations;
using Geometry.Rays;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Geometry.Algorithms;

public static partial class Geometry2D {
    public static Geometry.Vectors.Vector2D VectorBetween(Geometry.Vectors.Vector2D c1, Geometry.Vectors.Vector2D c2) {
        return new Geometry.Vectors.Vector2D(c2.X - c1.X, c2.Y - c1.Y);
    }

    // Perpendicular: http://mathworld.wolfram.com/PerpendicularVector.html
    public static Geometry.Vectors.Vector2D LeftPerpendicular(Geometry.Vectors.Vector2D a) {
        return new Geometry.Vectors.Vector2D(-a.Y, a.X);
    }
    public static Geometry.Vectors.Vector2D RightPerpendicular(Geometry.Vectors.Vector2D a) {
        return new Geometry.Vectors.Vector2D(a.Y, -a.X);
    }

    /// <summary>
    /// Computes (b·n)n, where n is the unit vector of a, so only a's direction matters: a=(2,0) and
    /// b=(3,4) give (3,0).
    /// </summary>
    public static Geometry.Vectors.Vector2D ProjectOnto(Geometry.Vectors.Vector2D a, Geometry.Vectors.Vector2D b) {
        var n = new Geometry.Vectors.Vector2D(a).Normalize();
        var tx = b.X;
        var ty = b.Y;
        var nx = n.X;
        var ny = n.Y;
        return new Geometry.Vectors.Vector2D(tx * nx * nx + ty * nx * ny, tx * nx * ny + ty * ny * ny);
    }

    /// <summary>
    /// A positive n0·n1 returns the sum of the two left perpendiculars. Otherwise, including
    /// perpendicular inputs, the result is n1 − n0, negated when p0·n1 &lt; 0. Example: n0=(1,0)
    /// and n1=(0,1) have dot 0, giving (−1,1). The result is not normalized.
    /// </summary>
    public static Geometry.Vectors.Vector2D Bisector(Geometry.Vectors.Vector2D n0, Geometry.Vectors.Vector2D n1) {
        var p0 = LeftPerpendicular(n0);
        var p1 = LeftPerpendicular(n1);
        if (n0.Dot(n1) > 0) {
            return p0 + p1;
        } else {
            var n = new Geometry.Vectors.Vector2D(n0);
            n.Negate();

            n += n1;
            if (p0.Dot(n1) < 0) {
                n.Negate();
            }
            return n;
        }
    }

    /// <summary>
    /// Takes the sign of (p−r)×(q−r) with no tolerance: 1 when p, q, r turn counterclockwise with y
    /// up, −1 when clockwise, 0 when collinear. For example, p=(1,0), q=(0,1), r=(0,0) gives 1.
    /// </summary>
    public static Orientation2 Orientation(
        Geometry.Vectors.Vector2D p,
        Geometry.Vectors.Vector2D q,
        Geometry.Vectors.Vector2D r
        ) {
        return (Orientation2)Math.Sign((p.X - r.X) * (q.Y - r.Y) - (p.Y - r.Y) * (q.X - r.X));
    }

    public partial class IntersectionResult {
        public readonly Geometry.Vectors.Vector2D First;
        public readonly Geometry.Vectors.Vector2D Second;

        public IntersectionResult(Geometry.Vectors.Vector2D a, Geometry.Vectors.Vector2D b) {
            First = a;
            Second = b;
        }
        // A missing point is Vector2D.Empty: no arguments for no intersection, one for a single point.
        public IntersectionResult() : this(Geometry.Vectors.Vector2D.Empty, Geometry.Vectors.Vector2D.Empty) { }
        public IntersectionResult(Geometry.Vectors.Vector2D a) : this(a, Geometry.Vectors.Vector2D.Empty) { }
    }

    private static readonly IntersectionResult Empty = new();
    /// <summary>
    /// Solves a.Origin + s·a.Direction = b.Origin + t·b.Direction and rejects only a negative s or
    /// t, so both arguments act as unbounded rays. A cross product under 1e-6 sends the pair to the
    /// collinear branch, which can return two points bounding the overlap.
    /// </summary>
    public static IntersectionResult IntersectSegments(Ray a, Ray b) {
        var p1 = a.Origin;
        var p2 = a.Origin + a.Direction;
        var p3 = b.Origin;
        var v1 = a.Direction;
        var v2 = b.Direction;
        var p = p1 - p3;
        var denominator = CrossProduct(v1, v2);

        if (Math.Abs(denominator) < 0.000001) {
            // Parallel or collinear
            // (vA × (vA - (pB - pA)) == 0) && ((vB-pB) × (vB-pA) == 0)
            if (Math.Abs(CrossProduct(v1, p)) > 0.000001 || Math.Abs(CrossProduct(v2, p)) > 0.000001) {
                return Empty;
            }

            // We have to check if the rays are in the same direction
            var len1 = DotProduct(v1, v1);
            var len2 = DotProduct(v2, v2);
            if (len1 == 0 && len2 == 0) {
                if (p1 != p3) {
                    return Empty;
                } else {
                    return new(p1);
                }
            }

            if (len1 == 0) {
                // v1 is 0, so p1 is the intersection, but it has to be on the second ray.
                if (!IsInDirection(p1, p3, v2)) {
                    return Empty;
                }
                return new IntersectionResult(p1);
            }

            if (len2 == 0) {
                // v2 is 0, so p3 is the intersection, but it has to be on the first ray.
                if (!IsInDirection(p3, p1, v1)) {
                    return Empty;
                }
                return new IntersectionResult(p3);
            }

            // Check if they're parallel, and at which point they do overlap.

            double t0, t1;
            // t0 and t1 are the parameters of a's origin and of a.Origin + v1 along v2, measured
            // from b's origin. Either component gives the same ratio once the points are
            // collinear.
            Geometry.Vectors.Vector2D w = p2 - p3;
            if (v2.X != 0.0) {
                t0 = p.X / v2.X;
                t1 = w.X / v2.X;
            } else {
                t0 = p.Y / v2.Y;
                t1 = w.Y / v2.Y;
            }
            // a is a ray too: along b the overlap has no end and is given as its start and one of
            // a's direction lengths beyond; against b, a reaches back past b's origin.
            t1 = t1 > t0 ? Math.Max(t0, 0) + t1 - t0 : double.NegativeInfinity;

            // With b from (0,0) along (1,0): a from (2,0) along (1,0) gives (2,0),(3,0). A from
            // (−2,0) gives t1 = 0 + 1, so (0,0),(1,0). A from (2,0) along (−1,0) sets t1 to −∞;
            // the swap leaves t0=−∞ and t1=2, and the clamp yields (0,0),(2,0).
            if (t0 > t1) {
                var tmp = t0;
                t0 = t1;
                t1 = tmp;
            }

            if (t1 < 0.0f) {
                // They go in opposite directions
                return Empty;
            }

            t0 = t0 < 0 ? 0 : t0;

            // Equal parameters arise, for example, when a starts exactly at b's origin and points
            // the other way, so only b's origin is returned.
            if (t0 == t1) {
                return new IntersectionResult(new Geometry.Vectors.Vector2D(v2) * t0 + p3);
            }

            // They are collinear and overlapping: facing the same direction, or facing each other.
            return new IntersectionResult(
                new Geometry.Vectors.Vector2D(v2) * t0 + p3,
                new Geometry.Vectors.Vector2D(v2) * t1 + p3
                );
        }

        // Uses Cramer's rule. With a from (0,0) along (1,1) and b from (2,0) along (−1,1), the
        // denominator is 2, s = t = 1, and the point is (1,1).
        var s = CrossProduct(v2, p) / denominator;
        if (s < 0.0f) {
            return Empty;
        }

        var t = CrossProduct(v1, p) / denominator;
        if (t < 0.0f) {
            return Empty;
        }

        return new IntersectionResult(new Geometry.Vectors.Vector2D(v1) * s + p1);
    }
    /// <summary>
    /// Returns true when c·(a − b) ≥ 0, so a is not behind b along c; a NaN product also counts as
    /// true.
    /// </summary>
    static bool IsInDirection(Geometry.Vectors.Vector2D a, Geometry.Vectors.Vector2D b, Geometry.Vectors.Vector2D c) {
        var w2 = a - b;
        return !(c.Dot(w2) < 0);
    }
    static double DotProduct(Geometry.Vectors.Vector2D a, Geometry.Vectors.Vector2D b) {
        return a.Dot(b);
    }
    static double CrossProduct(Geometry.Vectors.Vector2D a, Geometry.Vectors.Vector2D b) {
        return a.X * b.Y - a.Y * b.X;
    }

    public static bool IsClockwise(List<Geometry.Vectors.Vector2D> polygon) {
        return Area(polygon) < 0; 
    }

    /// <summary>
    /// Shoelace sum with i trailing j, so the closing edge is included. Counterclockwise order with
    /// y up is positive; the unit square gives 0.5.
    /// </summary>
    static double Area(List<Geometry.Vectors.Vector2D> polygon) {
        var vertexNumber = polygon.Count;
        double sum = 0;
        for (int i = vertexNumber - 1, j = 0; j < vertexNumber; i = j++) {
            sum += polygon[i].X * polygon[j].Y - polygon[j].X * polygon[i].Y;
        }
        return sum * 0.5;
    }

    public static List<Geometry.Vectors.Vector2D> EnsureCounterClockwise(List<Geometry.Vectors.Vector2D> polygon) {
        if(IsClockwise(polygon)) {
            polygon.Reverse();
        }
        return polygon;
    }

    public static bool IsPointInPolygon(Geometry.Vectors.Vector2D point, List<Geometry.Vectors.Vector2D> polygon) {
        int nPoints = polygon.Count;
        if (nPoints < 3) {
            return false;
        }

        int next = 0;
        Geometry.Vectors.Vector2D p0 = polygon[next];

        bool state = false;
        double area = 0;
        for (int px = 0; px < nPoints; ++px) {
            var pp = polygon[next];
            ++next;
            var aa = px == nPoints-1 ? p0 : polygon[next];

            double px_X = point.X, px_Y = point.Y;
            var p2 = aa - pp;

            // This trapezoid sum is negative for counterclockwise order: the square
            // (0,0),(1,0),(1,1),(0,1) gives −2. A positive sum flips the parity at return, so for
            // clockwise order the method returns true for points outside.
            area += p2.X * (aa.Y + pp.Y);

            // An edge with one end strictly below the point's y and the other at or above toggles
            // the even-odd state when it crosses left of the point. That straddle rules out aa.Y
            // == pp.Y, so the divisor is never zero.
            if (((pp.Y < px_Y
                    && aa.Y >= px_Y)
                || (aa.Y < px_Y
                    && pp.Y >= px_Y))
                && (pp.X + ((px_Y - pp.Y) / (aa.Y - pp.Y)) * p2.X < px_X)) {
                state = !state;
            }
        }

        return state ^ area > 0;
    }

    /// <summary>
    /// Measures distance to the infinite line through both points as |cross| over their separation:
    /// (0,1) against (0,0)–(2,0) gives 2/2 = 1. Equal endpoints give 0/0, which is NaN.
    /// </summary>
    public static double DistanceToLine(Geometry.Vectors.Vector2D point, Geometry.Vectors.Vector2D lineStart, Geometry.Vectors.Vector2D lineEnd) {
        var lineStartx = lineStart.X;
        var lineStarty = lineStart.Y;
        var lineEndx = lineEnd.X;
        var lineEndy = lineEnd.Y;

        var tX = lineEndx - lineStartx;
        var tY = lineEndy - lineStarty;

        return Math.Abs(tY * point.X - tX * point.Y + lineEndx * lineStarty - lineEndy * lineStartx) / Math.Sqrt(tY * tY + tX * tX);
    }

    /// <summary>
    /// Passes the wrapped previous and next vertices to AngleBetween. On the counterclockwise
    /// square (0,0),(1,0),(1,1),(0,1), vertex (1,0) yields 3π/2, and it yields π/2 once the list is
    /// reversed.
    /// </summary>
    public static double InteriorAngleAt(List<Geometry.Vectors.Vector2D> polygon, int index) {
        var g = polygon[(index == 0) ? polygon.Count - 1 : index - 1];
        var c = polygon[index];
        var b = polygon[(index == polygon.Count-1) ? 0 : index + 1];

        return AngleBetween(g, c, b);
    }

    /// <summary>
    /// Returns the counterclockwise angle at b from b→a to b→c, in [0, 2π). Both atan2 values are
    /// moved into [0, 2π), and a negative difference wraps; a=(1,0), b=(0,0), c=(0,1) gives π/2.
    /// </summary>
    public static double AngleBetween(Geometry.Vectors.Vector2D a, Geometry.Vectors.Vector2D b, Geometry.Vectors.Vector2D c) {
        var dirA = new Geometry.Vectors.Vector2D(a.X - b.X, a.Y - b.Y);
        var dirB = new Geometry.Vectors.Vector2D(c.X - b.X, c.Y - b.Y);

        Double ang1 = Math.Atan2(dirA.Y, dirA.X);
        Double ang2 = Math.Atan2(dirB.Y, dirB.X);
        ang1 = ang1 < 0 ? 2 * Math.PI + ang1 : ang1;
        ang2 = ang2 < 0 ? 2 * Math.PI + ang2 : ang2;

        double deltaAlpha = ang2 - ang1;
        return deltaAlpha < 0f ? 2 * Math.PI + deltaAlpha : deltaAlpha;
    }
}
