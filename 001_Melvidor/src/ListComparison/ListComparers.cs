/*
 * Static extension helpers for integer-coordinate point lists (Pt), each list read as a closed
 * ring whose last vertex joins back to the first through (i + 1) % Count, with list-of-lists
 * overloads for sets of paths. The path overloads mostly flatten or loop over rings and call the
 * single-ring versions, so the ring methods fix the edge order and the tie rules. There are two
 * kinds of segment test: SegmentsIntersect works in long arithmetic and counts touching or
 * collinear overlap, while SegmentsCross and SegmentIntersection use float parameters and report
 * only crossings strictly inside both segments. PolyTree helpers walk nodes with GetFirst/GetNext
 * and group hole contours under their parent's contour. The methods keep no shared state, and only
 * PointAlongPerimeter with push and ToPolygonsWithHoles change lists they are given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Flattening;
using Melvidor.Data;
using LegacyClipping;
using LongGeometry.Segments;
using Pt = LongGeometry.LongPair;

namespace ListComparison
{
    public static partial class ListComparers
    {
        /// <summary>
        /// Pools the vertices of every path into one list and returns the hull of that point set,
        /// so the grouping into rings plays no part.
        /// </summary>
        public static List<Pt> ConvexHullOfPaths(this List<List<Pt>> a)
        {
            return a.SelectMany(d => d).ToList().ConvexHull();
        }

        /// <summary>
        /// Sorts the distinct points by a pseudo-angle measured from the lowest point and then
        /// walks them, dropping the last hull point whenever the turn is negative, as in a Graham
        /// scan. An empty list is returned unchanged, and a single distinct point comes back alone.
        /// </summary>
        public static List<Pt> ConvexHull(this List<Pt> a)
        {
            // An empty input comes back as the same list instance, not a new list.
            if (a.Count == 0)
                return a;

            var output = new List<Pt>();

            var stations = new Dictionary<Pt, double>();

            // Distinct drops repeated points so the Add calls below never see a key twice.
            // Ordering by Y then X puts the lowest point first, leftmost among ties, so every
            // other point lies at dy >= 0 from it.
            var pts = a.Distinct().OrderBy(p => p.Y).ThenBy(p => p.X).ToList();

            var p1 = pts.First();

            // The pivot itself gets key 0, and so does every point on its row to the right,
            // because there dy is 0.
            foreach (var point in pts)
                stations.Add(point, DiamondAngle(point, p1));

            // LINQ's OrderBy is stable, so points with equal keys keep their Y-then-X order. For
            // example (1,1) and (2,2) from pivot (0,0) both get 0.5, and (1,1) stays first.
            var sorted = stations.OrderBy((k) => k.Value).ToDictionary(k => k.Key, k => k.Value);

            // The pivot always starts the hull. If it was the only distinct point, the method
            // returns it alone.
            output.Add(sorted.First().Key);
            sorted.Remove(sorted.First().Key);
            if (sorted.Count == 0)
                return output;

            // The second hull point is the smallest remaining key, which gives the first turn test
            // a base edge.
            output.Add(sorted.First().Key);
            sorted.Remove(sorted.First().Key);

            // The loop runs once per remaining point. When it pops a vertex it uses i++ to undo
            // the decrement, so the same candidate is tested again against the shortened hull.
            // Trace with (0,0),(2,0),(2,2),(1,1),(0,2): the hull starts as (0,0),(2,0) and adds
            // (1,1). Then (2,2) makes a right turn at (1,1) (cross -2), so (1,1) is popped and
            // (2,2) is added (cross 4), and then (0,2) is added.
            for (int i = sorted.Count; i-- > 0;)
            {
                var p4 = output[output.Count - 2];
                var p5 = output.Last();

                var kvp = sorted.First();

                // A negative cross product means p4→p5→candidate turns clockwise. Zero counts as
                // straight and is not popped, so collinear points can stay in the hull.
                var ald = CrossProduct(p4, p5, kvp.Key);

                // With only two hull points there is no vertex to pop, so the candidate is added
                // even on a clockwise turn.
                if (ald < 0 && output.Count > 2)
                {
                    // Points are distinct, so Remove deletes exactly the last hull entry.
                    output.Remove(p5);
                    i++;
                    continue;
                }
                output.Add(kvp.Key);
                sorted.Remove(kvp.Key);
            }

            // The last edge is never tested against the pivot inside the loop. This check drops
            // the final point if closing the ring to the first point turns clockwise. In the
            // square example, (2,2),(0,2),(0,0) gives +4, so all four points stay.
            if (CrossProduct(output[output.Count - 2], output.Last(), output.First()) < 0)
            {
                output.Remove(output.Last());
            }

            return output;
        }

        /// <summary>
        /// Gives an angle-like key in [0, 2] from the offsets to the pivot instead of trigonometry,
        /// so keys sort without Atan2. For example, with offsets 1 and 1 from the pivot, the key is
        /// 1 / 2 = 0.5.
        /// </summary>
        public static double DiamondAngle(Pt a, Pt b)
        {
            double dx = a.X - b.X;
            double dy = a.Y - b.Y;
            // The pivot has the smallest Y, so dy >= 0 there and diff is zero only at the pivot
            // itself. When dy is negative, diff can also be zero, for instance at offset (1,-1),
            // and those offsets also get 0.
            double diff = Math.Abs(dx) + dy;
            if (diff == 0)
                return 0;
            // Points to the right give dy/diff in [0,1), rising from 0 on the pivot's row toward 1
            // straight up.
            if (dx > 0)
                return dy / diff;

            // Points at dx <= 0 map into (1,2]. Offset (0,3) gives 2 - 1 = 1, and (-1,1) gives 2 -
            // 0.5 = 1.5.
            return 2 - dy / diff;
        }
        /// <summary>
        /// Expands to (b - a) × (c - a) and is positive when a→b→c turns counterclockwise with Y
        /// pointing up. For example (0,0),(1,0),(1,1) gives 1 - 0 = 1, and reversing the last two
        /// points gives -1.
        /// </summary>
        public static double CrossProduct(Pt a, Pt b, Pt c)
        {
            double pos = a.X * b.Y + a.Y * c.X + b.X * c.Y;
            double neg = c.X * b.Y + a.X * c.Y + a.Y * b.X;

            return pos - neg;
        }

        /// <summary>
        /// Even-odd ray cast: the method counts edges crossed by a ray from b toward smaller X and
        /// returns true for an odd count. An empty list returns false.
        /// </summary>
        public static bool IsPointInPolygon(this List<Pt> a, Pt b)
        {
            if (a == null) return false;

            int j = a.Count - 1;
            int i;
            var out_result = false;

            for (i = 0; i < a.Count; ++i)
            {
                // Each edge must straddle b.Y with one end strictly below and the other at or
                // above. A vertex lying exactly on the ray is then counted for one of its two
                // edges only, and horizontal edges never qualify, so the division below never has
                // a zero denominator.
                if ((a[i].Y < b.Y && a[j].Y >= b.Y) ||
                    (a[j].Y < b.Y && a[i].Y >= b.Y))
                {
                    // This is the X where the edge meets the horizontal line through b. Only
                    // crossings strictly left of b toggle the result.
                    if (a[i].X +
                             (b.Y - a[i].Y) /
                             (double)(a[j].Y - a[i].Y) *
                             (a[j].X - a[i].X) < b.X)
                    {
                        out_result = !out_result;
                    }
                }

                // j trails i, so the pair (j, i) walks every edge, starting with the closing edge
                // from the last vertex to the first.
                j = i;
            }

            return out_result;
        }

        public static bool IsPointInsideNested(this List<List<Pt>> a, Pt b)
        {
            if (a == null) return false;

            // Counts the rings that contain b and treats an odd count as inside. A point in an
            // outer ring and in one of its holes gives 2, so it is outside.
            return a.Count(p => p.IsPointInPolygon(b)) % 2 == 1;
        }

        public static bool IsClockwise(this List<Pt> a)
        {
            double sum = 0;

            for (int i = 0; i < a.Count; ++i)
            {
                var p1 = a[i];
                var p2 = a[(i + 1) % a.Count];

                // Shoelace-style sum of (x2 - x1)(y2 + y1), which is positive for clockwise order
                // with Y pointing up. Trace (0,0),(0,1),(1,1),(1,0): only edge (0,1)→(1,1)
                // contributes, with 1 × 2 = 2 > 0. An empty or degenerate ring sums to 0 and gives
                // false.
                sum += (p2.X - p1.X) * (p2.Y + p1.Y);
            }

            return sum > 0;
        }

        public static bool HasSelfIntersection(this List<Pt> a)
        {
            for (int i = 0; i < a.Count; ++i)
            {
                var p1 = a[i];
                var p2 = a[(i + 1) % a.Count];

                // Edge i is tested only against edges from i + 2 on, which skips its neighbour.
                // For i = 0 the last edge also shares vertex 0 through the wrap, so end drops it.
                // With 4 vertices the pairs are (0,2) and (1,3) only. Adjacent edges must be
                // skipped because SegmentsIntersect reports their shared endpoint as contact.
                int end = a.Count - (i == 0 ? 1 : 0);

                for (int j = i + 2; j < end; ++j)
                {
                    var p3 = a[j];
                    var p4 = a[(j + 1) % a.Count];

                    if (SegmentsIntersect(p1, p2, p3, p4))
                        return true;
                }
            }

            return false;
        }

        public static List<Pt> FindSelfIntersections(this List<Pt> a)
        {
            var output = new List<Pt>();

            // Each edge's axis-aligned box is built once, including the closing edge, so pairs
            // whose boxes are apart skip the exact intersection call.
            var bounds = a.Select((p, i) => new {
                MinX = Math.Min(p.X, a[(i + 1) % a.Count].X),
                MaxX = Math.Max(p.X, a[(i + 1) % a.Count].X),
                MinY = Math.Min(p.Y, a[(i + 1) % a.Count].Y),
                MaxY = Math.Max(p.Y, a[(i + 1) % a.Count].Y) }).ToArray();

            for (int i = 0; i < a.Count; ++i)
            {
                var p1 = a[i];
                var p2 = a[(i + 1) % a.Count];

                // Uses the same pair schedule as HasSelfIntersection, so neighbouring edges are
                // never compared.
                int end = a.Count - (i == 0 ? 1 : 0);

                for (int j = i + 2; j < end; ++j)
                {
                    if (bounds[i].MaxX >= bounds[j].MinX && bounds[j].MaxX >= bounds[i].MinX &&
                        bounds[i].MaxY >= bounds[j].MinY && bounds[j].MaxY >= bounds[i].MinY)
                    {
                        var p3 = a[j];
                        var p4 = a[(j + 1) % a.Count];

                        var intersection = Segment.IntersectPoints(p1, p2, p3, p4);
                        // Only non-null results from Segment.IntersectPoints are kept. One point
                        // is collected per intersecting pair, and duplicates are not merged.
                        if (intersection != null)
                            output.Add(intersection.Value);
                    }
                }
            }

            return output;
        }

        public static Pt FindNearestVertex(this List<Pt> a, Pt point)
        {
            double distance;
            // The distance is computed and discarded. The method gives the same point as the
            // indexed version.
            return a.FindNearestVertexWithDistance(point, out distance);
        }

        public static Pt FindNearestVertexWithDistance(this List<Pt> a, Pt point, out double distance)
        {
            int index;
            return a.FindNearestVertexWithIndex(point, out distance, out index);
        }

        public static Pt FindNearestVertexWithIndex(this List<Pt> a, Pt point, out double distance, out int index)
        {
            // Squared distances are compared, and the square root is taken once at the end. The
            // strict < keeps the first vertex when distances tie. An empty list returns default Pt
            // with index -1, and the distance comes out as the square root of double.MaxValue, not
            // infinity.
            Pt output = new Pt();
            distance = double.MaxValue;
            index = -1;

            for (int i = 0; i < a.Count; ++i)
            {
                var p = a[i];
                double d;
                if ((d = point.SquaredDistance(p)) < distance)
                {
                    distance = d;
                    output = p;
                    index = i;
                }
            }

            distance = Math.Sqrt(distance);
            return output;
        }

        public static void UnionPolygonsInto(this List<List<Pt>> a, PolyTree polyTree)
        {
            // The paths are added as closed subject paths with no clip paths, and the clipper's
            // Difference is run with even-odd fill. The result is written into the tree the caller
            // supplies.
            var clipper = new PolygonClipper(0);
            clipper.AddPaths(a, PolyKind.PolyType.Subject, true);
            clipper.Execute(ClipKind.ClipOperation.Difference, polyTree, FillKind.ClipFillType.EvenOdd);
        }

        /// <summary>
        /// Allocates a fresh PolyTree, fills it through UnionPolygonsInto, and returns it.
        /// </summary>
        public static PolyTree UnionToPolyTree(this List<List<Pt>> a)
        {
            var polyTree = new PolyTree();
            a.UnionPolygonsInto(polyTree);
            return polyTree;
        }

        public static Pt SwapXY(this Pt a)
        {
            return new Pt(a.Y, a.X);
        }

        public static double Distance(this Pt a, Pt b)
        {
            return Math.Sqrt(a.SquaredDistance(b));
        }

        public static double SquaredDistance(this Pt a, Pt b)
        {
            double dx = a.X - b.X;
            double dy = a.Y - b.Y;
            return dx * dx + dy * dy;
        }

        public static Pt Rotate(this Pt instance, double angle)
        {
            double sin = Math.Sin(angle);
            double cos = Math.Cos(angle);

            // Rotates about the origin by angle in radians, and the long casts truncate toward
            // zero. Rotating (10,0) by π/2 gives x = (long)(10 × ~6e-17) = 0 and y = 10, so the
            // result is (0,10).
            long x = (long)(instance.X * cos - instance.Y * sin);
            long y = (long)(instance.X * sin + instance.Y * cos);

            return new Pt(x, y);
        }

        public static bool SegmentsIntersect(Pt a, Pt b, Pt c, Pt d)
        {
            return DoSegmentsIntersect(a.X, a.Y, b.X, b.Y,
                                       c.X, c.Y, d.X, d.Y);
        }

        private static bool DoSegmentsIntersect(long x1, long y1, long x2, long y2, long x3, long y3, long x4, long y4)
        {
            // The four endpoint checks catch touching and collinear overlap, which the sign test
            // below misses because one of its Cross values is 0 in those cases.
            if (IsPointOnSegment(x1, y1, x2, y2, x3, y3))
                return true;

            if (IsPointOnSegment(x1, y1, x2, y2, x4, y4))
                return true;

            if (IsPointOnSegment(x3, y3, x4, y4, x1, y1))
                return true;

            if (IsPointOnSegment(x3, y3, x4, y4, x2, y2))
                return true;

            // The segments cross properly when each segment's endpoints lie on strictly opposite
            // sides of the other's line. For collinear segments with no overlap all four signs are
            // 0, so the test fails and the method returns false.
            return Math.Sign(Cross(x1, y1, x2, y2, x3, y3)) != Math.Sign(Cross(x1, y1, x2, y2, x4, y4)) &&
                   Math.Sign(Cross(x3, y3, x4, y4, x1, y1)) != Math.Sign(Cross(x3, y3, x4, y4, x2, y2));
        }

        private static bool IsPointOnSegment(long x1, long y1, long x2, long y2, long px, long py)
        {
            // A non-zero cross product means the point is off the line. Once it is on the line,
            // the box test decides whether it falls between the endpoints, ends included.
            if (Cross(x1, y1, x2, y2, px, py) != 0)
                return false;

            return Math.Min(x1, x2) <= px && Math.Max(x1, x2) >= px &&
                   Math.Min(y1, y2) <= py && Math.Max(y1, y2) >= py;
        }

        private static long Cross(long x1, long y1, long x2, long y2, long x3, long y3)
        {
            // The same determinant as CrossProduct, (p2 - p1) × (p3 - p1), but kept in long so
            // exact zero tests are possible.
            return x1 * y2 + x2 * y3 + x3 * y1 - x3 * y2 - x2 * y1 - x1 * y3;
        }

        public static List<List<Pt>> ToPaths(this PolyTree a)
        {
            return PolygonClipper.PolyTreeToPaths(a);
        }

        public static List<List<List<Pt>>> GroupOuterWithHoles(this PolyTree a)
        {
            var output = new List<List<List<Pt>>>();
            // Contours are dictionary keys by list reference. A hole's parent contour must already
            // be a key when the hole is met, or the indexer throws KeyNotFoundException, so the
            // traversal has to reach a parent before its holes.
            var groups = new Dictionary<List<Pt>, List<List<Pt>>>();

            for (var node = a.GetFirst(); node != null; node = node.GetNext())
            {
                if (node.IsHole())
                    groups[node.GetParent().GetContour()].Add(node.GetContour());
                else
                    groups.Add(node.GetContour(), new List<List<Pt>>());
            }

            foreach (var group in groups)
            {
                var polygon = new List<List<Pt>>();
                // Each group holds the outer contour first and then its holes.
                polygon.Add(group.Key);
                polygon.AddRange(group.Value);
                output.Add(polygon);
            }

            return output;
        }

        public static List<NestedListFlattener> ToPolygonsWithHoles(this PolyTree a)
        {
            var groups = new Dictionary<List<Pt>, List<List<Pt>>>();

            for (var node = a.GetFirst(); node != null; node = node.GetNext())
            {
                if (node.IsHole())
                {
                    // Hole contours are reversed when Orientation returns true, and outer contours
                    // when it returns false, so outers and holes end up with opposite orientation
                    // results. The Reverse calls work on the lists the nodes return.
                    if (PolygonClipper.Orientation(node.GetContour()))
                        node.GetContour().Reverse();

                    groups[node.GetParent().GetContour()].Add(node.GetContour());
                }
                else
                {
                    if (!PolygonClipper.Orientation(node.GetContour()))
                        node.GetContour().Reverse();

                    groups.Add(node.GetContour(), new List<List<Pt>>());
                }
            }

            return groups.Select((g) =>
            {
                var polygon = new NestedListFlattener();
                polygon.SetOuterContour(g.Key);
                // A polygon without holes gets null as its hole list, not an empty list.
                polygon.SetHoleContours(g.Value.Count > 0 ? g.Value : null);
                return polygon;
            }).ToList();
        }

        public static List<List<Pt>> Simplify(this List<List<Pt>> a)
        {
            // Passes the paths to SimplifyPolygons with even-odd fill.
            return PolygonClipper.SimplifyPolygons(a, FillKind.ClipFillType.EvenOdd);
        }

        public static double Area(this List<List<Pt>> instance)
        {
            double area = 0;

            // Adds the per-path values from PolygonClipper.Area directly, with no absolute value
            // applied here.
            foreach (var polygon in instance)
                area += PolygonClipper.Area(polygon);

            return area;
        }

        public static double Area(this List<Pt> instance)
        {
            return PolygonClipper.Area(instance);
        }

        public static double Perimeter(this List<Pt> a)
        {
            double perimeter = 0;

            // The modulo adds the closing edge, so the square (0,0),(10,0),(10,10),(0,10) gives
            // 40.
            for (int i = 0; i < a.Count; ++i)
                perimeter += a[i].Distance(a[(i + 1) % a.Count]);

            return perimeter;
        }

        public static double TotalPerimeter(this List<List<Pt>> a)
        {
            return a.Sum((p) => p.Perimeter());
        }

        public static bool PerimeterExceeds(this List<Pt> a, double limit)
        {
            double perimeter = 0;

            // Stops at the first edge that takes the running total past limit, so the rest of the
            // ring is not measured. A total exactly equal to limit returns false.
            for (int i = 0; i < a.Count; ++i)
            {
                perimeter += a[i].Distance(a[(i + 1) % a.Count]);
                if (perimeter > limit)
                    return true;
            }

            return false;
        }

        public static bool PerimetersExceed(this List<List<Pt>> a, double limit)
        {
            double perimeter = 0;

            foreach (var polygon in a)
            {
                // The running total carries across rings, so limit bounds the combined perimeter
                // of all paths, not each one.
                for (int i = 0; i < polygon.Count; ++i)
                {
                    perimeter += polygon[i].Distance(polygon[(i + 1) % polygon.Count]);
                    if (perimeter > limit)
                        return true;
                }
            }

            return false;
        }

        public static double VertexAngle(this List<Pt> a, int index)
        {
            // Adding Count before the modulo keeps the previous index non-negative at index 0.
            var prev = a[(a.Count + index - 1) % a.Count];
            var current = a[index];
            var next = a[(index + 1) % a.Count];

            var v1 = new Pt(prev.X - current.X, prev.Y - current.Y);
            var v2 = new Pt(next.X - current.X, next.Y - current.Y);

            double angle1 = Math.Atan2(v1.Y, v1.X);
            double angle2 = Math.Atan2(v2.Y, v2.X);

            angle1 = angle1 < 0 ? 2 * Math.PI + angle1 : angle1;
            angle2 = angle2 < 0 ? 2 * Math.PI + angle2 : angle2;

            // The result is the counterclockwise sweep from the direction toward prev to the
            // direction toward next, in [0, 2π). For the counterclockwise square
            // (0,0),(1,0),(1,1),(0,1) at index 0, angle1 = π/2 and angle2 = 0, so -π/2 becomes
            // 3π/2. The same corner in clockwise order gives π/2.
            double angle = angle2 - angle1;
            if (angle < 0)
                return 2 * Math.PI + angle;

            return angle;
        }

        public static double ArcAngleAtDistance(this List<Pt> a, int index, double distance)
        {
            var origin = a[index % a.Count];
            var back = origin;
            var forward = origin;

            int i = 1;
            double dist = 0;

            // Steps backward one whole vertex at a time until the walked length reaches distance
            // or every other vertex has been used. The chosen vertex is the first at or past
            // distance, with no point placed between vertices. When distance is 0 neither loop
            // runs, and back and forward stay at origin.
            for (; dist < distance && i < a.Count; ++i)
            {
                var p = a[(index + (a.Count - i)) % a.Count];
                dist += back.Distance(p);
                back = p;
            }

            i = 1;
            dist = 0;

            // Steps forward with the same rule as the backward walk, starting from the same
            // origin.
            for (; dist < distance && i < a.Count; ++i)
            {
                var p = a[(index + i) % a.Count];
                dist += forward.Distance(p);
                forward = p;
            }

            var v1 = new Point3(back.X - origin.X, back.Y - origin.Y, 0);
            var v2 = new Point3(forward.X - origin.X, forward.Y - origin.Y, 0);

            double angle = Math.Atan2(v1.Y, v1.X);
            // v2 is turned by minus v1's angle with RotateZ, and its Atan2 is then read as the
            // angle from the back direction to the forward direction. Negative values are shifted
            // into [0, 2π).
            v2 = v2.RotateZ(-angle);

            double output = Math.Atan2(v2.Y, v2.X);
            if (output < 0)
                output += 2 * Math.PI;

            return output;
        }

        public static IEnumerable<Pt> SegmentIntersectionsWithPolygons(this List<List<Pt>> a, Pt segmentStart, Pt segmentEnd)
        {
            // A null path set yields nothing. The sequence is lazy, so each polygon is tested only
            // as the caller enumerates.
            if (a == null) yield break;

            foreach (var polygon in a)
            {
                foreach (var intersection in polygon.PolygonSegmentIntersections(segmentStart, segmentEnd))
                    yield return intersection;
            }
        }

        public static IEnumerable<Pt> PolygonSegmentIntersections(this List<Pt> a, Pt segmentStart, Pt segmentEnd)
        {
            // Fewer than two vertices give no edges. Otherwise every edge, including the closing
            // one, is tested, and each proper crossing is yielded in edge order.
            if (a == null || a.Count < 2) yield break;

            for (int i = 0; i < a.Count; ++i)
            {
                var polygonStart = a[i];
                var polygonEnd = a[(i + 1) % a.Count];

                var intersection = SegmentIntersection(segmentStart, segmentEnd, polygonStart, polygonEnd);
                if (intersection != null)
                    yield return intersection.Value;
            }
        }

        public static bool SegmentsCross(Pt a, Pt b, Pt c, Pt d)
        {
            // The products are computed in long and then stored as float. A denominator of 0 means
            // the lines are parallel or collinear, and they count as not crossing.
            float denom = (b.X - a.X) * (d.Y - c.Y) - (b.Y - a.Y) * (d.X - c.X);

            if (denom == 0)
                return false;

            float ua = (a.Y - c.Y) * (d.X - c.X) - (a.X - c.X) * (d.Y - c.Y);
            float ub = (a.Y - c.Y) * (b.X - a.X) - (a.X - c.X) * (b.Y - a.Y);

            // A zero numerator puts the crossing at an endpoint, t = 0 or u = 0. Touching
            // therefore never counts, and the strict bounds below exclude the other ends as well.
            if (ua == 0 || ub == 0)
                return false;

            float t = ua / denom;
            float u = ub / denom;

            return t > 0 && t < 1 && u > 0 && u < 1;
        }

        public static Pt? SegmentIntersection(Pt a, Pt b, Pt c, Pt d)
        {
            // Same parameters as SegmentsCross: t is the position along a→b and u along c→d. For
            // a=(0,0), b=(2,2), c=(0,2), d=(2,0), the denominator is -8 and both numerators are
            // -4, so t = u = 0.5.
            float denom = (b.X - a.X) * (d.Y - c.Y) - (b.Y - a.Y) * (d.X - c.X);

            if (denom == 0)
                return null;

            float ua = (a.Y - c.Y) * (d.X - c.X) - (a.X - c.X) * (d.Y - c.Y);
            if (ua == 0)
                return null;

            float ub = (a.Y - c.Y) * (b.X - a.X) - (a.X - c.X) * (b.Y - a.Y);
            if (ub == 0)
                return null;

            var t = ua / denom;
            var u = ub / denom;

            if (t > 0 && t < 1 && u > 0 && u < 1)
            {
                // The offset along a→b is cast to long, which truncates toward zero. In the
                // example above, (0,0) + (2 × 0.5, 2 × 0.5) gives (1,1).
                var x = a.X + (long)((b.X - a.X) * t);
                var y = a.Y + (long)((b.Y - a.Y) * t);

                return new Pt(x, y);
            }

            // No Intersection
            return null;
        }

        public static bool SegmentCrossesPolygon(this List<Pt> a, Pt p1, Pt p2)
        {
            // Only proper interior crossings count, so a segment that touches a vertex or runs
            // along an edge returns false.
            for (int i = 0; i < a.Count; ++i)
                if (SegmentsCross(p1, p2, a[i], a[(i + 1) % a.Count]))
                    return true;

            return false;
        }

        public static bool SegmentCrossesPaths(this List<List<Pt>> a, PlanarSegment b)
        {
            // The segment's start and end coordinates are multiplied by 1e7 and passed to Pt
            // before testing, so (0.5, 1.25) is given as (5000000, 12500000).
            return a.IntersectsAnyPath(new Pt(b.StartPoint.X * 1e7, b.StartPoint.Y * 1e7), new Pt(b.EndPoint.X * 1e7, b.EndPoint.Y * 1e7));
        }

        public static bool IntersectsAnyPath(this List<List<Pt>> a, Pt startPoint, Pt endPoint)
        {
            return a.Any(p => p.SegmentCrossesPolygon(startPoint, endPoint));
        }

        public static IEnumerable<PolyNode> EnumeratePolyNodes(this PolyTree polyTree)
        {
            // Walks the tree lazily in the same GetFirst/GetNext order the grouping methods use.
            var node = polyTree.GetFirst();
            while (node != null)
            {
                yield return node;
                node = node.GetNext();
            }
        }

        public static int NearestEdgeIndex(this List<Pt> a, Pt point, out double minDistance)
        {
            // An empty ring returns -1 with minDistance left at double.MaxValue. Ties keep the
            // lower edge index.
            int output = -1;
            minDistance = double.MaxValue;

            for (int i = 0; i < a.Count; ++i)
            {
                var dist = new Segment(a[i], a[(i + 1) % a.Count]).DistanceTo(point);
                if (dist < minDistance)
                {
                    minDistance = dist;
                    output = i;
                }
            }

            return output;
        }

        /// <summary>
        /// Squared distances are enough to rank vertices. An empty list returns -1.
        /// </summary>
        public static int NearestVertexIndex(this List<Pt> a, Pt point)
        {
            int output = -1;
            double minDistance = double.MaxValue;

            for (int i = 0; i < a.Count; ++i)
            {
                var dist = a[i].SquaredDistance(point);
                if (dist < minDistance)
                {
                    minDistance = dist;
                    output = i;
                }
            }

            return output;
        }

        public static Segment NearestSegment(this List<List<Pt>> a, Pt point, out double minDistance)
        {
            Segment segment = new Segment();
            // Starting at float.MaxValue, which is below double.MaxValue, means an empty ring's
            // double.MaxValue result never wins. Its -1 index is therefore never used to index a
            // ring. If no ring wins at all, a default Segment is returned.
            minDistance = float.MaxValue;

            for (int i = 0; i < a.Count; ++i)
            {
                double tempMinDist;
                var p = a[i].NearestEdgeIndex(point, out tempMinDist);
                if (tempMinDist < minDistance)
                {
                    minDistance = tempMinDist;
                    segment = new Segment(a[i][p], a[i][(p + 1) % a[i].Count]);
                }
            }

            return segment;
        }

        public static Pt PointAlongPerimeter(this List<Pt> a, Pt p1, double extend, bool push = false)
        {
            if (a.Count < 2)
                return p1;

            // With extend 0, p1 is projected onto its nearest edge. With push, the projected point
            // is inserted after that edge's start vertex unless the ring already holds an equal
            // point.
            if (extend == 0)
            {
                double distance;
                int i = a.NearestEdgeIndex(p1, out distance);
                var seg = new Segment(a[i], a[(i + 1) % a.Count]);

                var point = seg.ProjectPoint(p1, true).Value;

                if (push)
                    if (!a.Contains(point))
                        a.Insert(i + 1, point);

                return point;
            }
            // With a positive extend, p1 is not used. Distance is measured forward from a[0],
            // wrapping past the end as often as needed.
            if (extend > 0)
            {
                double dist = 0;

                for (int i = 0;; ++i)
                {
                    if (i >= a.Count) i = 0;

                    var seg = new Segment(a[i % a.Count], a[(i + 1) % a.Count]);
                    var d = seg.Length();

                    dist += d;

                    if (dist > extend)
                    {
                        // The edge is cut to the part still needed: d - (dist - extend). On a
                        // square with side 10 and extend 15, edge 1 brings dist to 20, so 10 - 5 =
                        // 5 units along edge 1 are kept, and the new end point is returned.
                        seg.SetLength((d - (dist - extend)));

                        // For the last edge, (i + 1) % Count is 0, so the new point is inserted at
                        // the front of the list.
                        if (push)
                            if (!a.Contains(seg.EndPoint))
                                a.Insert((i + 1) % a.Count, seg.EndPoint);

                        return seg.EndPoint;
                    }
                }
            }
            else
            {
                double dist = 0;
                for (int i = 0;; --i)
                {
                    if (i < 0) i = a.Count;

                    // i becomes Count at the start and after each pass over vertex 0. Each segment
                    // therefore runs from a[i % Count] toward a[i - 1], so the first edge is a[0]
                    // to a[Count - 1].
                    if (i < 1) i += a.Count;

                    var seg = new Segment((a[i % a.Count]), (a[(i - 1) % a.Count]));
                    var d = seg.Length();

                    dist = dist - d;

                    if (dist < extend)
                    {
                        // The cut follows the same rule as the forward walk. On a 4-vertex square
                        // with side 10 and extend -15, the edge a[3]→a[2] takes dist from -10 to
                        // -20, so 10 - 5 = 5 units from a[3] are kept. With push, the point is
                        // inserted at index 3, between a[2] and a[3].
                        seg.SetLength((d - (extend - dist)));

                        if (push)
                            if (!a.Contains(seg.EndPoint))
                                a.Insert(i, seg.EndPoint);

                        return seg.EndPoint;
                    }
                }
            }
        }


        public static Pt RightmostPoint(this List<Pt> a)
        {
            if (a.Count == 0)
                throw new ArgumentException("Empty points list");

            Pt output = new Pt();

            long maxX = long.MinValue;

            foreach (var p in a)
            {
                // The strict comparison keeps the first point when several share the extreme
                // coordinate. The same holds in the three methods that follow.
                if (p.X > maxX)
                {
                    maxX = p.X;
                    output = p;
                }
            }

            return output;
        }

        public static Pt TopmostPoint(this List<Pt> a)
        {
            if (a.Count == 0)
                throw new ArgumentException("Empty points list");

            Pt output = new Pt();

            long maxX = long.MinValue;

            foreach (var p in a)
            {
                // Tracks the largest Y, despite the variable name.
                if (p.Y > maxX)
                {
                    maxX = p.Y;
                    output = p;
                }
            }

            return output;
        }

        public static Pt LeftmostPoint(this List<Pt> a)
        {
            if (a.Count == 0)
                throw new ArgumentException("Empty points list");

            Pt output = new Pt();

            long minX = long.MaxValue;

            foreach (var p in a)
            {
                if (p.X < minX)
                {
                    minX = p.X;
                    output = p;
                }
            }

            return output;
        }

        public static Pt BottommostPoint(this List<Pt> a)
        {
            if (a.Count == 0)
                throw new ArgumentException("Empty points list");

            Pt output = new Pt();

            long minX = long.MaxValue;

            foreach (var p in a)
            {
                if (p.Y < minX)
                {
                    minX = p.Y;
                    output = p;
                }
            }

            return output;
        }

        public static long XRange(this List<Pt> a)
        {
            if (a == null)
                throw new ArgumentNullException();

            if (a.Count == 0)
                throw new ArgumentException("Empty points list");

            long minX = long.MaxValue;
            long maxX = long.MinValue;

            foreach (var p in a)
            {
                if (p.X < minX)
                    minX = p.X;

                if (p.X > maxX)
                    maxX = p.X;
            }

            // The result is max minus min, so a single point gives 0.
            return maxX - minX;
        }
        public static long YRange(this List<Pt> a)
        {
            if (a == null)
                throw new ArgumentNullException();

            if (a.Count == 0)
                throw new ArgumentException("Empty points list");

            long minY = long.MaxValue;
            long maxY = long.MinValue;

            foreach (var p in a)
            {
                if (p.Y < minY)
                    minY = p.Y;

                if (p.Y > maxY)
                    maxY = p.Y;
            }

            return maxY - minY;
        }

        public static long XRangeOfPaths(this List<List<Pt>> a)
        {
            if (a == null)
                throw new ArgumentNullException();

            // Throws unless at least one inner list is non-null and has a point. Null inner lists
            // are then skipped in the scan.
            if (a.Count == 0 || !a.Any(p => p != null && p.Any()))
                throw new ArgumentException("Input data don't have any polygons");

            long minX = long.MaxValue;
            long maxX = long.MinValue;

            foreach (var points in a)
            {
                if (points == null) continue;

                foreach (var p in points)
                {
                    if (p.X < minX)
                        minX = p.X;

                    if (p.X > maxX)
                        maxX = p.X;
                }
            }

            return maxX - minX;
        }
        public static long YRangeOfPaths(this List<List<Pt>> a)
        {
            if (a == null)
                throw new ArgumentNullException();

            // Applies the same emptiness rule as XRangeOfPaths, then scans the Y values.
            if (a.Count == 0 || !a.Any(p => p != null && p.Any()))
                throw new ArgumentException("Input data don't have any polygons");

            long minY = long.MaxValue;
            long maxY = long.MinValue;

            foreach (var points in a)
            {
                if (points == null) continue;

                foreach (var p in points)
                {
                    if (p.Y < minY)
                        minY = p.Y;

                    if (p.Y > maxY)
                        maxY = p.Y;
                }
            }

            return maxY - minY;
        }


        public static long MinimumWidth(this List<Pt> a)
        {
            double angle;
            // Delegates to the 1°-step search and drops the angle.
            return a.MinimumWidthWithAngle(out angle);
        }
        public static long MinimumWidthOfPaths(this List<List<Pt>> a)
        {
            double angle;
            // Delegates to the path search, which uses 5° steps and so tries 36 directions instead
            // of 180.
            return a.MinimumWidthOfPathsWithAngle(out angle);
        }


        /// <summary>
        /// Projects every point onto directions 0°..179° in 1° steps and keeps the narrowest spread
        /// with its angle. The result is an approximation, and it is only as fine as the step.
        /// </summary>
        public static long MinimumWidthWithAngle(this List<Pt> a, out double rad)
        {
            long minSize = long.MaxValue;

            long cMin = long.MaxValue, cMax = long.MaxValue, c = long.MinValue;
            rad = 0;
            for (int f = 0; f < 180; ++f)
            {
                cMin = long.MaxValue;
                cMax = long.MinValue;
                var theta = f * Math.PI / 180;

                foreach (var p in a)
                {
                    // Each point is projected onto the direction (sin θ, cos θ), and the long cast
                    // truncates every projection. At θ = 0 this is p.Y, so the spread is the Y
                    // range. At 90° it is essentially p.X. For a rectangle 100 wide and 10 tall, θ
                    // = 0 wins with 10.
                    var cs = (long)(p.X * Math.Sin(theta) + p.Y * Math.Cos(theta));

                    if (cs < cMin)
                        cMin = cs;

                    if (cs > cMax)
                        cMax = cs;
                }

                c = cMax - cMin;

                // The strict < keeps the first angle that reaches the minimum.
                if (c < minSize)
                {
                    minSize = c;
                    rad = theta;
                }
            }

            return minSize;
        }
        public static long MinimumWidthOfPathsWithAngle(this List<List<Pt>> a, out double rad)
        {
            long minSize = long.MaxValue;

            long cMin = long.MaxValue, cMax = long.MaxValue, c = long.MinValue;
            rad = 0;
            for (int f = 0; f < 180; f += 5)
            {
                cMin = long.MaxValue;
                cMax = long.MinValue;
                var theta = f * Math.PI / 180;

                foreach (var points in a)
                {
                    // Null paths are skipped. Points from all paths share one min/max per
                    // direction, so the width covers the whole set.
                    if (points == null) continue;

                    foreach (var p in points)
                    {
                        var cs = (long)(p.X * Math.Sin(theta) + p.Y * Math.Cos(theta));

                        if (cs < cMin)

                            cMin = cs;

                        if (cs > cMax)
                            cMax = cs;
                    }
                }

                c = cMax - cMin;

                if (c < minSize)
                {
                    minSize = c;
                    rad = theta;
                }
            }

            return minSize;
        }

        public static double PathLength(this List<Pt> a)
        {
            if (a == null || a.Count <= 1)
                return 0;

            // The closing edge is counted, so for two or more points this matches Perimeter. Null
            // or a single point gives 0.
            return a.Select((p, i) => p.Distance(a[(i + 1) % a.Count])).Sum();
        }
        public static double TotalPathLength(this List<List<Pt>> a)
        {
            if (a == null || a.Count == 0)
                return 0;

            return a.Sum((p) => p.PathLength());
        }


        public static double MinimumSegmentDistance(this List<List<Pt>> a, List<List<Pt>> b, bool checkIntersections)
        {
            var segmentsA = a.SegmentsOfPaths();
            var segmentsB = b.SegmentsOfPaths();

            // Two non-crossing segments in the plane are closest at an endpoint of one of them, so
            // four endpoint-to-segment distances per pair are enough. A crossing can only be
            // reported as 0 when checkIntersections is set. Min over an empty sequence throws, so
            // both path sets need at least one segment.
            return segmentsA.AsParallel().Min((p) =>
            {
                var temp = segmentsB.Min((pt) =>
                {
                    var list = new List<double>();
                    list.Add(checkIntersections && p.Intersect(pt) != null ? 0 : double.MaxValue);
                    list.Add(p.DistanceTo(pt.StartPoint));
                    list.Add(p.DistanceTo(pt.EndPoint));
                    list.Add(pt.DistanceTo(p.StartPoint));
                    list.Add(pt.DistanceTo(p.EndPoint));

                    return list.Min();
                });
                return temp;
            });
        }

        public static IEnumerable<Segment> EnumerateSegments(this List<Pt> a)
        {
            // Yields Count segments lazily, the last one from a[Count - 1] back to a[0].
            for (int i = 0; i < a.Count; ++i)
                yield return new Segment(a[i], a[(i + 1) % a.Count]);
        }

        public static IEnumerable<Segment> SegmentsOfPaths(this List<List<Pt>> a)
        {
            return a.SelectMany((p) => p.EnumerateSegments());
        }

        public static List<List<Pt>> ClonePaths(this List<List<Pt>> a)
        {
            // New outer and inner lists are built. Pt is a struct, since it is used as Pt?, so the
            // points are copied as values.
            return a.Select((p) => new List<Pt>(p)).ToList();
        }


        static Pt NearestPointOnSegments(this IEnumerable<Segment> a, Pt fromPoint)
        {
            // Any() starts the sequence once, and the foreach starts it again, so the source must
            // give the same segments on each enumeration.
            if (!a.Any())
                throw new ArgumentException("segments from input are empty");

            Pt output = fromPoint;
            double minDist = double.MaxValue;

            foreach (var s in a)
            {
                var point = s.ProjectPoint(fromPoint, true);
                // Null projections are skipped. If every projection is null, fromPoint itself
                // comes back.
                if (point != null)
                {
                    var d = point.Value.SquaredDistance(fromPoint);

                    if (d < minDist)
                    {
                        minDist = d;
                        output = point.Value;
                    }
                }
            }

            return output;
        }
        public static Pt NearestPointOnPolygon(this List<Pt> a, Pt fromPoint)
        {
            return a.EnumerateSegments().NearestPointOnSegments(fromPoint);
        }
        public static Pt NearestPointOnPaths(this List<List<Pt>> a, Pt fromPoint)
        {
            return a.SegmentsOfPaths().NearestPointOnSegments(fromPoint);
        }
        public static Pt NearestPointOnSegmentList(this IList<Segment> a, Pt fromPoint)
        {
            return a.NearestPointOnSegments(fromPoint);
        }


        public static Tuple<Pt, Pt> BoundingBox(this List<Pt> a)
        {
            if (a == null) throw new ArgumentNullException();
            if (a.Count == 0) throw new ArgumentException("Input data is empty");

            // A single point is both corners. This early return is needed because the loop below
            // only runs over pairs.
            if (a.Count == 1) return new Tuple<Pt, Pt>(a.First(), a.First());

            Pt minBounds = new Pt(long.MaxValue, long.MaxValue);
            Pt maxBounds = new Pt(long.MinValue, long.MinValue);

            // Each consecutive pair is ordered once, and the smaller value is offered to min and
            // the larger to max, so every point is compared. For (3,1),(1,4) the corners are (1,1)
            // and (3,4).
            for (int i = 1; i < a.Count; ++i)
            {
                if (a[i - 1].X < a[i].X)
                {
                    if (a[i - 1].X < minBounds.X)
                        minBounds.X = a[i - 1].X;

                    if (maxBounds.X < a[i].X)
                        maxBounds.X = a[i].X;
                }
                else
                {
                    if (a[i].X < minBounds.X)
                        minBounds.X = a[i].X;

                    if (maxBounds.X < a[i - 1].X)
                        maxBounds.X = a[i - 1].X;
                }

                if (a[i - 1].Y < a[i].Y)
                {
                    if (a[i - 1].Y < minBounds.Y)
                        minBounds.Y = a[i - 1].Y;

                    if (maxBounds.Y < a[i].Y)
                        maxBounds.Y = a[i].Y;
                }
                else
                {
                    if (a[i].Y < minBounds.Y)
                        minBounds.Y = a[i].Y;

                    if (maxBounds.Y < a[i - 1].Y)
                        maxBounds.Y = a[i - 1].Y;
                }
            }

            return new Tuple<Pt, Pt>(minBounds, maxBounds);
        }
        public static Tuple<Pt, Pt> BoundingBoxOfPaths(this List<List<Pt>> a)
        {
            // Each path's box is built first, and BoundingBox throws on an empty path. An empty
            // path set skips the loop and returns corners (MaxValue, MaxValue) and (MinValue,
            // MinValue).
            var temp = a.Select((p) => p.BoundingBox()).ToList();

            if (temp.Count == 1)
                return temp.First();

            Pt minBounds = new Pt(long.MaxValue, long.MaxValue);
            Pt maxBounds = new Pt(long.MinValue, long.MinValue);

            foreach (var item in temp)
            {
                if (item.Item1.X < minBounds.X)
                    minBounds.X = item.Item1.X;

                if (item.Item1.Y < minBounds.Y)
                    minBounds.Y = item.Item1.Y;

                if (item.Item2.X > maxBounds.X)
                    maxBounds.X = item.Item2.X;

                if (item.Item2.Y > maxBounds.Y)
                    maxBounds.Y = item.Item2.Y;
            }

            return new Tuple<Pt, Pt>(minBounds, maxBounds);
        }

        public static Pt CenterOfPaths(this List<List<Pt>> a)
        {
            var bounds = a.BoundingBoxOfPaths();
            // Integer division truncates toward zero, so the box (0,0)-(5,3) has center (2,1).
            return new Pt((bounds.Item1.X + bounds.Item2.X) / 2, (bounds.Item1.Y + bounds.Item2.Y) / 2);
        }

        public static List<List<Pt>> Move(this List<List<Pt>> polygons, Pt moveVector)
        {
            // Returns new lists with every point shifted. The input paths are left unchanged.
            return polygons.Select((pt) => pt.Select((p) => new Pt(p.X + moveVector.X, p.Y + moveVector.Y)).ToList()).ToList();
        }

        static bool IsInsideBounds(this Pt a, Pt size)
        {
            // The bounds test is inclusive and assumes the area starts at (0,0), so points on the
            // border count as inside.
            return a.X >= 0 && a.X <= size.X &&
                   a.Y >= 0 && a.Y <= size.Y;
        }

        public static List<List<Pt>> ClipToRectangle(this List<List<Pt>> depostWalls, List<Pt> bounds)
        {
            // Only the maximum X and Y of bounds are kept for the inside test. Crossings are still
            // found against the bounds polygon's own edges.
            var bedSize = new Pt()
            {
                X = bounds.Max(p => p.X),
                Y = bounds.Max(p => p.Y)
            };

            var output = new List<List<Pt>>();

            foreach (var poly in depostWalls)
            {
                // Each polygon is read as an open polyline from poly[0], with no closing edge, and
                // cut into runs of points inside the area. An empty polygon makes poly[0] throw.
                Pt first = poly[0];

                var segments = new List<List<Pt>>();
                var segment = new List<Pt>();

                if (first.IsInsideBounds(bedSize))
                    segment.Add(first);
                segments.Add(segment);

                for (int i = 1; i < poly.Count; ++i)
                {
                    var next = poly[i];
                    var searchIntersections = bounds.PolygonSegmentIntersections(first, next).ToList();

                    if (searchIntersections.Any())
                    {
                        // An edge that crosses the border twice passes through the area. The two
                        // crossing points become their own two-point piece, in the order of the
                        // bounds edges that produced them.
                        if (searchIntersections.Count > 1)
                        {
                            segment = new List<Pt>();
                            segment.Add(searchIntersections[0]);
                            segment.Add(searchIntersections[1]);
                            segments.Add(segment);
                        }
                        else
                        {
                            // With one crossing, an edge that enters starts a new piece at the
                            // crossing, and an edge that leaves ends the current piece there.
                            if (next.IsInsideBounds(bedSize))
                            {
                                segment = new List<Pt>();
                                segment.Add(searchIntersections[0]);
                                segment.Add(next);
                                segments.Add(segment);
                            }
                            else
                            {
                                segment.Add(searchIntersections[0]);
                            }
                        }
                    }
                    else
                    {
                        if (next.IsInsideBounds(bedSize))
                        {
                            // An edge lying wholly inside either continues the current piece or,
                            // when its start was outside, opens a new one. An edge lying wholly
                            // outside adds nothing.
                            if (!first.IsInsideBounds(bedSize))
                            {
                                segment = new List<Pt>();
                                segments.Add(segment);
                            }
                            segment.Add(next);
                        }
                    }

                    first = next;
                }

                // Empty pieces are dropped, which includes the initial one when poly[0] lay
                // outside.
                segments.RemoveAll(p => !p.Any());

                // When the first piece starts at the point where the last piece ends (compared
                // with Pt's ==), the two are joined, with the first piece's duplicate start point
                // skipped.
                if (segments.Count > 1 && segments[0][0] == segments.Last().Last())
                {
                    segments.Last().AddRange(segments[0].Skip(1));
                    segments.RemoveAt(0);
                }

                output.AddRange(segments);
            }

            return output;
        }
    }
}
