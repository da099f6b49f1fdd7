/*
 * Geometry helpers for integer-coordinate points (LongPair), single paths (Polygon2) and sets of
 * paths (PolygonSet): convex hulls, point containment, segment intersection, nearest points and
 * edges, lengths, angles, bounds, trimming, clipping to a boundary, offsetting and triangulation.
 * The class has no fields, so no state is shared between calls. Coordinates stay as longs and are
 * widened to double for lengths and angles. CrossesSegment and OffsetAndSimplify multiply world
 * values by 10000000 on the way in, and ToSegments3D divides by the same factor on the way out.
 * Larger operations are built from the small helpers in this class: ClipToBounds uses
 * SegmentPieces, which uses IntersectSegments and IsCrossing. Nearest-point queries run over
 * Segments and AllSegments, and SplitIntoPolygons runs ToPolyTree and then FlattenTree. TrimStart
 * and ExtractTail change the path passed in, and so does PointAtDistance when add is true; the
 * other methods build new paths.
 */
using FillRule = Clipper2Lib.FillRule;
using Clipping;
using PolygonSets;
using PolygonPaths;
using System;
using System.Linq;
using System.Collections.Generic;
using LibTessDotNet.Double;
using LongGeometry;
using StringResources;
using Melvidor.Data;

namespace PolygonGeometry
{
    public static class PolygonExtensions
    {
        /// <summary>
        /// Pools the points of every path in the set into one path and hulls that, so the result
        /// encloses all paths together rather than each path separately.
        /// </summary>
        public static Polygon2 ConvexHullOfPaths(this PolygonSet a) {
            return a.SelectMany(pt => pt).ToList().ToPath().ConvexHull(); }

        /// <summary>
        /// Builds a hull by sorting the points on a pseudo-angle around the lowest point, then
        /// removing any turn with negative orientation. An empty input is returned unchanged, and a
        /// single distinct point comes back alone.
        /// </summary>
        public static Polygon2 ConvexHull(this Polygon2 a)
        {
            // An empty path is returned as the same instance, not a copy, so a caller that later
            // adds to the result also adds to its input.
            if (a.Count == 0)
                return a;

            Polygon2 returnPoly = new Polygon2();
            // Duplicates are dropped so that no zero-length hull edges appear. Sorting by Second
            // and then First makes the first entry the bottom-most point, and among bottom-most
            // points the one with the smallest First. Every other point therefore lies at or above
            // it, which keeps the pseudo-angles in the range 0 to 2.
            List<LongPair> points = a.Distinct().OrderBy(p => p.Second).ThenBy(p => p.First).ToList();
            LongPair zeroPoint = points.First();

            // PseudoAngle measures each point's direction from the reference point. The second ToDictionary
            // keeps the sorted order, because the code reads the "First" entry as the smallest
            // angle. Two points with equal pseudo-angles are both kept.
            Dictionary<LongPair, double> angles = points
                .ToDictionary(point => point, point => PseudoAngle(point, zeroPoint))
                .OrderBy(k => k.Value)
                .ToDictionary(k => k.Key, k => k.Value);

            // The reference point has pseudo-angle 0, and the stable OrderBy keeps it ahead of
            // other points that also score 0 (points level with it to the right), so it becomes
            // the first hull vertex.
            returnPoly.Add(angles.First().Key);
            angles.Remove(angles.First().Key);
            // A single distinct input point ends here as a one-point hull. Two or more points
            // always seed the hull with two vertices before the turn test starts.
            if (angles.Count == 0)
                return returnPoly;
            returnPoly.Add(angles.First().Key);
            angles.Remove(angles.First().Key);

            // The count of remaining candidates is taken once. Because a popped vertex decrements
            // i, the loop can run more than count times. It stops only after every candidate has
            // been added once.
            int count = angles.Count;
            // build polygon
            for (int i = 0; i < count; i++)
            {
                LongPair previousAdded = returnPoly[returnPoly.Count - 2];
                LongPair lastAdded = returnPoly.Last();
                KeyValuePair<LongPair, double> candidate = angles.First();

                // A negative Orientation is a clockwise turn from previousAdded through lastAdded
                // to the candidate, so lastAdded cannot be on the hull and is popped. The
                // candidate is then retried against the new last two vertices. A zero result
                // (collinear) is kept. The Count > 2 guard stops popping below the two seed
                // vertices.
                if (Orientation(previousAdded, lastAdded, candidate.Key) < 0 && returnPoly.Count > 2)
                {
                    returnPoly.Remove(lastAdded);
                    i--;
                }
                else
                {
                    returnPoly.Add(candidate.Key);
                    angles.Remove(candidate.Key);
                }
            }

            // The scan never tests the turn from the last vertex back to the start. This step
            // checks it once and drops the last vertex if that closing turn is clockwise.
            if (Orientation(returnPoly[returnPoly.Count - 2], returnPoly.Last(), returnPoly.First()) < 0)
                returnPoly.Remove(returnPoly.Last());

            return returnPoly;
        }

        public static double PseudoAngle(LongPair a, LongPair b)
        {
            double dx = a.First - b.First;
            double dy = a.Second - b.Second;
            double y = Math.Abs(dx) + dy;
            // The divisor is zero when a equals b, and also when a lies on the diagonal below and
            // to the side of b. Returning 0 avoids a division by zero, and for the reference point
            // itself it keeps that point first in the ordering.
            if (y == 0)
            {
                return 0;
            }
            if (dx > 0)
            {
                return dy / y;
            }

            return 2 - (dy / y);
        }

        /// <summary>
        /// Returns the cross product (b - a) x (c - a), which is twice the signed area of triangle
        /// abc. It is positive for a counter-clockwise turn and zero for collinear points. For
        /// example, a = (0,0), b = (1,0), c = (1,1) gives (0 + 0 + 1) - (0 + 0 + 0) = 1. The
        /// products are taken in long arithmetic before the sum is stored as a double.
        /// </summary>
        public static double Orientation(LongPair a, LongPair b, LongPair c)
        {
            double leftExpr = a.First * b.Second + a.Second * c.First + b.First * c.Second;
            double rightExpr = c.First * b.Second + a.First * c.Second + a.Second * b.First;
            return leftExpr - rightExpr;
        }

        /// <summary>
        /// A null path contains nothing and returns false rather than throwing.
        /// </summary>
        public static bool IsPointInside(this Polygon2 a, LongPair b)
        {
            if (a == null)
            {
                return false;
            }

            // Any result other than IsOutside counts, so a point lying exactly on an edge or
            // vertex is reported as inside.
            return ClipEngine.PointInPolygon(b, a) != Clipper2Lib.PointInPolygonResult.IsOutside;
        }

        public static bool IsPointInsidePaths(this PolygonSet a, LongPair b)
        {
            if (a == null)
            {
                return false;
            }

            // Uses the even-odd rule over the set: a point counts as inside only if an odd number
            // of paths contain it. A point inside an outer ring and also inside a hole ring is
            // contained twice, so it is reported as outside.
            return a.Count(polygon => polygon.IsPointInside(b)) % 2 == 1;
        }

        /// <summary>
        /// True when some vertex of b lies inside a, i.e. a holds at least part of b.
        /// </summary>
        public static bool Holds(this PolygonSet a, PolygonSet b)
        {
            // Only vertices of b are tested. A b whose edges pass through a while none of its
            // vertices fall inside returns false, and an empty b also returns false.
            return b.Any(path => path.Any(point => a.IsPointInsidePaths(point)));
        }

        /// <summary>
        /// Sums (x2 - x1)(y2 + y1) over every edge, including the closing edge, which is twice the
        /// negative signed area. A positive sum means clockwise with the y axis pointing up. For
        /// example, the square (0,0),(0,1),(1,1),(1,0) sums to 0 + 2 + 0 + 0 = 2, which is
        /// clockwise. Empty or degenerate paths return false.
        /// </summary>
        public static bool IsClockwise(this Polygon2 a)
        {
            double sum = 0.0;
            for (int i = 0; i < a.Count; i++)
            {
                LongPair v1 = a[i];
                LongPair v2 = a[(i + 1) % a.Count];
                sum += (v2.First - v1.First) * (v2.Second + v1.Second);
            }
            return sum > 0;
        }

        /// <summary>
        /// Compares every pair of non-adjacent edges in O(n²) time and returns at the first hit.
        /// Edges that touch, or overlap collinearly, count as intersecting, because
        /// SegmentsIntersect accepts endpoints that lie on the other segment.
        /// </summary>
        public static bool IsSelfIntersecting(this Polygon2 a)
        {
            for (int i = 0; i < a.Count; i++)
            {
                LongPair edgeStart = a[i];
                LongPair edgeEnd = a[(i + 1) % a.Count];
                // For the first edge the last edge is excluded, because the two share vertex 0
                // through the wrap. Every other edge already stops before its wrap neighbour.
                int end = a.Count - ((i == 0) ? 1 : 0);

                // Starting at i + 2 skips the edge that shares a vertex with edge i.
                for (int j = i + 2; j < end; j++)
                {
                    LongPair otherStart = a[j];
                    LongPair otherEnd = a[(j + 1) % a.Count];
                    if (SegmentsIntersect(edgeStart, edgeEnd, otherStart, otherEnd))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the same pairing of non-adjacent edges as IsSelfIntersecting, but collects the
        /// crossing points. Each pair adds at most one point, so several edges meeting at one spot
        /// add that point several times. A polygon with no crossings yields an empty list.
        /// </summary>
        public static List<LongPair> FindSelfIntersections(this Polygon2 polygon)
        {
            List<LongPair> retValue = new Polygon2();

            // Builds an axis-aligned bounding box for each edge i, from vertex i to vertex i+1
            // with wrap, so that pairs whose boxes cannot overlap are skipped before the more
            // costly segment test.
            var rectangles = polygon.Select((p, i) => new { MinX = Math.Min(p.First, polygon[(i + 1) % polygon.Count].First), MaxX = Math.Max(p.First, polygon[(i + 1) % polygon.Count].First), MinY = Math.Min(p.Second, polygon[(i + 1) % polygon.Count].Second), MaxY = Math.Max(p.Second, polygon[(i + 1) % polygon.Count].Second) }).ToArray();

            for (int i = 0; i < polygon.Count; i++)
            {
                LongPair edgeStart = polygon[i];
                LongPair edgeEnd = polygon[(i + 1) % polygon.Count];
                int end = polygon.Count - ((i == 0) ? 1 : 0);

                for (int j = i + 2; j < end; j++)
                {
                    // The boxes are disjoint if one ends before the other begins on either axis.
                    // Such edges cannot meet, so the pair is skipped.
                    if (rectangles[i].MaxX < rectangles[j].MinX || rectangles[j].MaxX < rectangles[i].MinX || rectangles[i].MaxY < rectangles[j].MinY || rectangles[j].MaxY < rectangles[i].MinY)
                        continue;

                    LongPair otherStart = polygon[j];
                    LongPair otherEnd = polygon[(j + 1) % polygon.Count];

                    LongPair? intersect = LongGeometry.Segments.Segment.IntersectPoints(edgeStart, edgeEnd, otherStart, otherEnd, 10000);
                    if (intersect != null)
                        retValue.Add(intersect.Value);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Follows subj from its start until the first of its segments crosses a cover segment. The
        /// result is subj's vertices up to that point, then the crossing point, then the rest of
        /// cover after the crossed segment. subj segments are searched in order, and for each one
        /// the cover segments are searched in order, so the earliest crossing along subj wins. Both
        /// paths are treated as open, with no closing edge.
        /// </summary>
        public static bool TryJoinPaths(this Polygon2 subj, Polygon2 cover, out Polygon2 result)
        {
            result = new Polygon2();

            if (subj == null || cover == null)
            {
                return false;
            }

            // Vertex i is appended before its segment is tested, so the vertex at the start of the
            // crossing segment is kept. subj's final vertex is never appended.
            for (int i = 0; i < subj.Count - 1; i++)
            {
                result.Add(subj[i]);
                LongGeometry.Segments.Segment subjSegment = new LongGeometry.Segments.Segment(subj[i], subj[i + 1]);

                for (int test = 0; test < cover.Count - 1; test++)
                {

                    LongGeometry.Segments.Segment coverSegment = new LongGeometry.Segments.Segment(cover[test], cover[test + 1]);
                    LongPair? intersect = subjSegment.Intersect(coverSegment, 10000);

                    if (intersect != null)
                    {
                        result.Add(intersect.Value);
                        // Skip(test + 1) starts at the far end of the crossed cover segment.
                        // Everything of cover before the crossing is discarded.
                        result.AddRange(cover.Skip(test + 1));
                        return true;
                    }
                }
            }

            // With no crossing, the partial copy is cleared, so a false result always comes with
            // an empty result path.
            result.Clear();
            return false;
        }

        /// <summary>
        /// Returns the nearest vertex, not the nearest point on an edge. For that, see
        /// NearestPointOnPath.
        /// </summary>
        public static LongPair NearestPoint(this Polygon2 self, LongPair point)
        {
            double tmp;
            return self.NearestPointWithDistance(point, out tmp);
        }

        /// <summary>
        /// minDistance is the squared distance reported by NearestPointWithIndex, not the Euclidean
        /// distance.
        /// </summary>
        public static LongPair NearestPointWithDistance(this Polygon2 self, LongPair point, out double minDistance)
        {
            int tmp;
            return self.NearestPointWithIndex(point, out minDistance, out tmp);
        }

        /// <summary>
        /// Scans the vertices for the smallest squared distance, and the strict &lt; keeps the
        /// first vertex on ties. An empty path returns a default LongPair, with position -1 and
        /// minDistance double.MaxValue.
        /// </summary>
        public static LongPair NearestPointWithIndex(this Polygon2 self, LongPair point, out double minDistance, out int position)
        {
            LongPair tmp = new LongPair();
            minDistance = double.MaxValue;
            position = -1;
            for (int i = 0; i < self.Count; i++)
            {
                LongPair pointSelf = self[i];
                double currentDistance;
                if ((currentDistance = point.SquaredDistanceTo(pointSelf)) < minDistance)
                {
                    minDistance = currentDistance;
                    tmp = pointSelf;
                    position = i;
                }
            }
            return tmp;
        }

        /// <summary>
        /// Runs an XOR clip under the even-odd fill rule over every path in the set and writes the
        /// nested outer and hole structure into the tree the caller supplies.
        /// </summary>
        public static void FillPolyTree(this PolygonSet instance, ClipResultTree result)
        {
            PathBuilder builder = new PathBuilder();
            builder.AddPaths(instance);
            builder.Execute(Clipper2Lib.ClipType.Xor, result, FillRule.EvenOdd);
        }

        /// <summary>
        /// Convenience form of FillPolyTree that allocates the tree itself.
        /// </summary>
        public static ClipResultTree ToPolyTree(this PolygonSet instance)
        {
            ClipResultTree result = new ClipResultTree();
            instance.FillPolyTree(result);
            return result;
        }

        public static LongPair Swapped(this LongPair a)
        {
            return new LongPair(a.Second, a.First);
        }

        /// <summary>
        /// Euclidean distance, computed as the square root of SquaredDistanceTo.
        /// </summary>
        public static double DistanceTo(this LongPair start, LongPair end)
        {
            return Math.Sqrt(SquaredDistanceTo(start, end));
        }
        
        /// <summary>
        /// Sums the squared differences of both coordinates, in double precision, so large long
        /// coordinates do not overflow the squares.
        /// </summary>
        public static double SquaredDistanceTo(this LongPair start, LongPair end)
        {
            double yDiff = start.First - end.First;
            double xDiff = start.Second - end.Second;
            return (yDiff * yDiff) + (xDiff * xDiff);
        }
        
        /// <summary>
        /// Rotates every point of every path about the origin, not about the shape's centre.
        /// </summary>
        public static PolygonSet Rotate(this PolygonSet instance, double angle)
        {
            return instance.Select(pol => pol.Rotate(angle)).ToPaths();
        }

        public static Polygon2 Rotate(this Polygon2 instance, double angle)
        {
            return instance.Select(pt => pt.Rotate(angle)).ToPath();
        }

        /// <summary>
        /// Standard 2-D rotation about the origin by angle in radians, counter-clockwise for a
        /// positive angle.
        /// </summary>
        public static LongPair Rotate(this LongPair instance, double angle)
        {
            double sin = Math.Sin(angle), cos = Math.Cos(angle);
            // The casts truncate toward zero. For example, (10, 0) rotated by π/2 gives x =
            // 10·cos(π/2) ≈ 6e-16, which truncates to 0, and y = 10, so the result is (0, 10).
            // Repeated rotations can lose up to one unit per coordinate each time.
            long x = (long)(instance.First * cos - instance.Second * sin);
            long y = (long)(instance.First * sin + instance.Second * cos);
            return new LongPair(x, y);
        }

        /// <summary>
        /// Closed-segment test: shared endpoints, an endpoint lying on the other segment, and
        /// collinear overlap all count as intersecting.
        /// </summary>
        public static bool SegmentsIntersect(LongPair a, LongPair b, LongPair c, LongPair d)
        {
            return SegmentsIntersectCoordinates(a.First, a.Second, b.First, b.Second, c.First, c.Second, d.First, d.Second);
        }

        /// <summary>
        /// The eight values are the x,y of segment ab as (a,b)-(c,d) and of segment cd as
        /// (e,f)-(g,h).
        /// </summary>
        private static bool SegmentsIntersectCoordinates(long a, long b, long c, long d, long e, long f, long g, long h)
        {
            // The four on-segment checks come first, because the sign test below fails whenever
            // one of the cross products is zero, which is exactly the touching and collinear case.
            if( IsPointOnSegment(a, b, c, d, e, f))
                return true;

            if (IsPointOnSegment(a, b, c, d, g, h))
                return true;

            if (IsPointOnSegment(e, f, g, h, a, b))
                return true;

            if (IsPointOnSegment(e, f, g, h, c, d))
                return true;

            // Proper crossing: each segment's endpoints lie strictly on opposite sides of the
            // other segment's line, so the signs of the cross products differ.
            return Math.Sign(Cross(a, b, c, d, e, f)) != Math.Sign(Cross(a, b, c, d, g, h)) && Math.Sign(Cross(e, f, g, h, a, b)) != Math.Sign(Cross(e, f, g, h, c, d));
        }

        /// <summary>
        /// A point is on the segment only if it is collinear with it (cross product zero) and lies
        /// within the segment's bounding box on both axes, endpoints included.
        /// </summary>
        private static bool IsPointOnSegment(long a, long b, long c, long d, long e, long f) // Segment ab, Point ef
        {
            if (Cross(a, b, c, d, e, f) != 0)
                return false;

            return Math.Min(a, c) <= e && Math.Max(a, c) >= e && Math.Min(b, d) <= f && Math.Max(b, d) >= f;
        }

        /// <summary>
        /// Cross product of ((c,d) - (a,b)) × ((e,f) - (a,b)), the same value as Orientation,
        /// computed in long arithmetic.
        /// </summary>
        private static long Cross(long a, long b, long c, long d, long e, long f)
        {
            return a * d + c * f + e * b - e * d - c * b - a * f;
        }

        public static PolygonSet ToPaths(this IEnumerable<Polygon2> a)
        {
            return new PolygonSet(a);
        }

        public static Polygon2 ToPath(this IEnumerable<LongPair> a)
        {
            return new Polygon2(a);
        }

        /// <summary>
        /// Splits a set into groups of one outer ring plus its direct holes, by resolving nesting
        /// with an even-odd XOR clip first.
        /// </summary>
        public static List<PolygonSet> SplitIntoPolygons(this PolygonSet a)
        {
            return ToPolyTree(a).FlattenTree();
        }

        /// <summary>
        /// Walks the tree with an explicit stack instead of recursion. Each popped node contributes
        /// one group per child, built by NodeWithHoles. Holes that contain islands are pushed so
        /// those islands later become groups of their own. The output order follows the stack and
        /// is not sorted by nesting depth.
        /// </summary>
        public static List<PolygonSet> FlattenTree(this ClipResultTree a)
        {
            List<PolygonSet> list = new List<PolygonSet>();
            Stack<Contour> polyTreesToProcess = new Stack<Contour>();

            // The root is pushed first, so its children, the top-level outer rings, form the first
            // groups.
            polyTreesToProcess.Push(a);

            while (polyTreesToProcess.Count > 0)
            {
                list.AddRange(polyTreesToProcess.Pop().Children().Select((node) => node.NodeWithHoles(polyTreesToProcess)));
            }

            return list;
        }

        /// <summary>
        /// Expects an outer contour. Children of the root and children of holes are outers, so
        /// reaching a hole here means the tree does not alternate outer and hole levels, and that
        /// is rejected with an exception.
        /// </summary>
        private static PolygonSet NodeWithHoles(this Contour a, Stack<Contour> polyTreesToProcess)
        {
            if (a.IsHole())
            {
                throw new InvalidOperationException();
            }

            PolygonSet paths = new PolygonSet() { a.GetPolygon() };
            foreach (Contour child in a.Children())
            {
                // A hole with children has islands nested inside it. The hole is queued so that
                // those islands are emitted later as separate groups, while the hole itself still
                // goes into this group.
                if (child.ChildCount() > 0)
                {
                    polyTreesToProcess.Push(child);
                }
                paths.Add(child.GetPolygon());
            }
            return paths;
        }

        public static PolygonSet RemoveClosePointsFromPaths(this PolygonSet instance, double toleranceSquared)
        {
            return instance.Select(path => path.RemoveNearbyPoints(toleranceSquared)).ToPaths();
        }

        /// <summary>
        /// Drops any point within sqrt(toleranceSquared) of the previous kept point. The seed for
        /// the comparison is the path's last point, so the first point is also compared across the
        /// closing edge. A single-point path is compared with itself and comes out empty whenever
        /// toleranceSquared is not negative.
        /// </summary>
        public static Polygon2 RemoveNearbyPoints(this Polygon2 instance, double toleranceSquared)
        {
            Polygon2 pathOut = new Polygon2();
            LongPair lastPoint = instance.LastOrDefault();
            // Where is evaluated lazily, so the lambda reads lastPoint as updated inside the loop.
            // For example, (0,0),(1,0),(5,0) with tolerance 4 keeps (0,0) (25 from the seed
            // (5,0)), drops (1,0) (1 from (0,0)) and keeps (5,0) (25 from (0,0)).
            foreach (LongPair point in instance.Where(point => point.SquaredDistanceTo(lastPoint) > toleranceSquared))
            {
                pathOut.Add(point);
                lastPoint = point;
            }
            return pathOut;
        }

        public static PolygonSet RemoveClosePointsClosedFromPaths(this PolygonSet instance, double toleranceSquared)
        {
            return instance.Select(path => path.RemoveNearbyPointsClosed(toleranceSquared)).ToPaths();
        }

        /// <summary>
        /// Unlike RemoveNearbyPoints, the first point is always kept and nothing is compared across
        /// the closing edge. A null or empty path gives a new empty path.
        /// </summary>
        public static Polygon2 RemoveNearbyPointsClosed(this Polygon2 instance, double toleranceSquared)
        {
            if (instance == null || !instance.Any())
            {
                return new Polygon2();
            }
            LongPair lastPoint = instance.First();
            Polygon2 pathOut = new Polygon2() { lastPoint };
            // As in RemoveNearbyPoints, lazy evaluation lets the filter compare against the most
            // recently kept point, not the first one.
            foreach (LongPair point in instance.Skip(1).Where(point => point.SquaredDistanceTo(lastPoint) > toleranceSquared))
            {
                pathOut.Add(point);
                lastPoint = point;
            }
            return pathOut;
        }

        /// <summary>
        /// Adds the per-path areas exactly as ClipEngine.Area returns them. No absolute value is
        /// taken, so each path's orientation carries into the total.
        /// </summary>
        public static double Area(this PolygonSet instance)
        {
            double total = 0.0;
            foreach (Polygon2 current in instance)
            {
                double area = current.Area();
                total += area;
            }
            return total;
        }

        public static double Area(this Polygon2 instance)
        {
            return ClipEngine.Area(instance);
        }

        /// <summary>
        /// Closed length: the edge from the last vertex back to the first is included. An empty
        /// path gives 0, and a single point gives 0 because its wrap edge has zero length.
        /// </summary>
        public static double Perimeter(this Polygon2 a)
        {
            double retValue = 0.0;
            for (int i = 0; i < a.Count; i++)
            {
                retValue += a[i].DistanceTo(a[(i + 1) % a.Count]);
            }
            return retValue;
        }

        public static double PerimeterSum(this PolygonSet a)
        {
            return a.Sum(t => t.Perimeter());
        }

        /// <summary>
        /// Accumulates the closed perimeter and returns as soon as it exceeds limit, so a long path
        /// does not need a full pass.
        /// </summary>
        public static bool IsLongerThan(this Polygon2 a, double limit)
        {
            double value = 0.0;
            for (int i = 0; i < a.Count; i++)
            {
                value += a[i].DistanceTo(a[(i + 1) % a.Count]);
                if (value > limit)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The running total is shared across all paths, so this answers whether the combined
        /// closed perimeter exceeds limit, not whether any single path does.
        /// </summary>
        public static bool IsLongerThanPaths(this PolygonSet a, double limit)
        {
            double value = 0.0;
            foreach (Polygon2 path in a)
            {
                for (int i = 0; i < path.Count; i++)
                {
                    value += path[i].DistanceTo(path[(i + 1) % path.Count]);
                    if (value > limit)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// index must be a valid vertex index. The neighbours wrap around, so vertex 0 uses the
        /// last vertex as its predecessor.
        /// </summary>
        public static double CornerAngle(this Polygon2 a, int index)
        {
            LongPair prevPoint = a[(a.Count + index - 1) % a.Count];
            LongPair point = a[index];
            LongPair nextPoint = a[(index + 1) % a.Count];

            return AngleBetween(prevPoint, point, nextPoint);
        }

        /// <summary>
        /// Returns the counter-clockwise angle from the arm toward prevPoint to the arm toward
        /// nextPoint, in [0, 2π). For example, with point (0,0), prev (1,0) and next (0,1) the
        /// angles are 0 and π/2, giving π/2. Swapping prev and next gives 3π/2.
        /// </summary>
        public static double AngleBetween(LongPair prevPoint, LongPair point, LongPair nextPoint)
        {
            LongPair vec1 = new LongPair(prevPoint.First - point.First, prevPoint.Second - point.Second);
            LongPair vec2 = new LongPair(nextPoint.First - point.First, nextPoint.Second - point.Second);

            double angle1 = Math.Atan2(vec1.Second, vec1.First);
            double angle2 = Math.Atan2(vec2.Second, vec2.First);

            // Both atan2 results are moved from (-π, π] into [0, 2π) so that the difference below
            // needs only one wrap correction.
            angle1 = angle1 < 0 ? (2 * Math.PI) + angle1 : angle1;
            angle2 = angle2 < 0 ? (2 * Math.PI) + angle2 : angle2;

            double angle = angle2 - angle1;
            return angle >= 0 ? angle : (2 * Math.PI) + angle;
        }

        /// <summary>
        /// Measures the opening angle at vertex start using arms that follow the path a given arc
        /// length backward and forward, instead of the adjacent edges, so that very short edges
        /// near the corner do not distort the angle. Each walk covers at most Count - 1 edges.
        /// </summary>
        public static double SectorAngle(this Polygon2 pol, int start, double distance)
        {
            // start may exceed Count because it is reduced modulo Count here. The backward and
            // forward walks add Count before taking the modulus.
            LongPair vertex = pol[start % pol.Count];
            LongPair midPoint = vertex;
            LongPair upperBound = vertex;
            int count = 1;
            // Backward walk: follows the path length before the vertex. When an edge would pass
            // the remaining distance, it is shortened with SetLength and its end point becomes the
            // arm end. Each later length is measured from the current arm end.
            for (double sum = 0; sum < distance && count < pol.Count; count++)
            {
                LongPair previousPoint = pol[(start + (pol.Count - count)) % pol.Count];
                double length = midPoint.DistanceTo(previousPoint);
                if (length + sum > distance)
                {
                    LongGeometry.Segments.Segment seg = new LongGeometry.Segments.Segment(midPoint, previousPoint);
                    seg.SetLength(distance - sum);
                    midPoint = seg.EndPoint;
                }
                else
                    midPoint = previousPoint;
                sum += length;
            }
            // The forward walk mirrors the backward walk, moving through start + 1, start + 2, and
            // so on.
            count = 1;
            for (double sum = 0; sum < distance && count < pol.Count; count++)
            {
                LongPair nextPoint = pol[(start + count) % pol.Count];
                double length = upperBound.DistanceTo(nextPoint);
                if (length + sum > distance)
                {
                    LongGeometry.Segments.Segment seg = new LongGeometry.Segments.Segment(upperBound, nextPoint);
                    seg.SetLength(distance - sum);
                    upperBound = seg.EndPoint;
                }
                else
                    upperBound = nextPoint;
                sum += length;
            }

            // The arms are turned into vectors from the vertex. Point3 is used only so that
            // RotateZ can be applied.
            Point3 backwardArm = new Point3(midPoint.First - vertex.First, midPoint.Second - vertex.Second, 0);
            Point3 forwardArm = new Point3(upperBound.First - vertex.First, upperBound.Second - vertex.Second, 0);

            double backwardAngle = Math.Atan2(backwardArm.Y, backwardArm.X);
            // Rotating the forward arm by minus the backward arm's angle lines the backward arm up
            // with +x. The atan2 of the rotated forward arm is then the counter-clockwise angle
            // between the arms, wrapped into [0, 2π).
            forwardArm = forwardArm.RotateZ(-backwardAngle);
            double sectorAngle = Math.Atan2(forwardArm.Y, forwardArm.X);
            if (sectorAngle < 0) sectorAngle += Math.PI * 2;
            return sectorAngle;
        }

        /// <summary>
        /// Converts the world-space segment to integer coordinates with ToIntPoint and returns
        /// where it crosses the paths. nextSegment, when given, supplies the point after the
        /// segment's end, which IntersectSegments needs to judge hits exactly at that end.
        /// </summary>
        public static IEnumerable<LongPair> ClipSegment(this PolygonSet a, PathSegment segment, PathSegment nextSegment = null)
        {
            PolygonSet instance = a;
            LongPair segmentStart = segment.StartPoint.ToIntPoint();
            LongPair segmentEnd = segment.EndPoint.ToIntPoint();
            LongPair? nextSegmentEnd = (nextSegment == null) ? null : new LongPair?(nextSegment.EndPoint.ToIntPoint());
            return instance.Intersections(segmentStart, segmentEnd, nextSegmentEnd);
        }

        /// <summary>
        /// A null set yields an empty sequence. Otherwise the crossings come path by path.
        /// </summary>
        public static IEnumerable<LongPair> Intersections(this PolygonSet instance, LongPair segmentStart, LongPair segmentEnd, LongPair? nextSegmentEnd = null)
        {
            if (instance == null)
            {
                return Enumerable.Empty<LongPair>();
            }

            return instance.SelectMany(p => p.SegmentPieces(segmentStart, segmentEnd, nextSegmentEnd));
        }

        /// <summary>
        /// Lazily yields where the query segment crosses each edge of the polygon. Edges are
        /// visited starting with the closing edge (last vertex to vertex 0), so the points follow
        /// polygon order, not the order along the query segment. Polygons with fewer than two
        /// points yield nothing.
        /// </summary>
        public static IEnumerable<LongPair> SegmentPieces(this Polygon2 polygon, LongPair segmentStart, LongPair segmentEnd, LongPair? nextSegmentEnd = null)
        {
            if(polygon != null && polygon.Count >= 2)
            {
                LongPair prevPoint = polygon[polygon.Count - 1];
                for (int index = 0; index < polygon.Count; index++)
                {
                    LongPair point = polygon[index];
                    // The polygon edge is passed as the first segment and the query as the second.
                    // The vertex after the edge's end (wrapping to 0) and nextSegmentEnd let
                    // IntersectSegments decide whether a hit on a shared vertex is a real
                    // crossing.
                    LongPair? intersectPoint = IntersectSegments(prevPoint, point, segmentStart, segmentEnd, new LongPair?(polygon[(index + 1 >= polygon.Count) ? 0 : index + 1]), nextSegmentEnd);
                    prevPoint = polygon[index];
                    if (intersectPoint != null)
                    {
                        yield return intersectPoint.Value;
                    }
                }
            }
            yield break;
        }

        /// <summary>
        /// Strict interior crossing only: parallel or collinear segments, and any contact at an
        /// endpoint, return false. The products are computed as longs and then stored as float,
        /// which can lose precision for large coordinates.
        /// </summary>
        public static bool TryIntersectSegments(LongPair p1, LongPair p2, LongPair q1, LongPair q2)
        {
            float denominator = (p2.First - p1.First) * (q2.Second - q1.Second) - (p2.Second - p1.Second) * (q2.First - q1.First);
            if (denominator == 0)
            {
                return false;
            }

            float numerator1 = (p1.Second - q1.Second) * (q2.First - q1.First) - (p1.First - q1.First) * (q2.Second - q1.Second);
            float numerator2 = (p1.Second - q1.Second) * (p2.First - p1.First) - (p1.First - q1.First) * (p2.Second - p1.Second);

            // A zero numerator puts the crossing exactly at p1 or at q1, which the strict rule
            // below would reject anyway, so this returns early.
            if (numerator1 == 0 || numerator2 == 0)
            {
                return false;
            }

            float resultRatio1 = numerator1 / denominator;
            float resultRatio2 = numerator2 / denominator;

            // Both parameters must lie strictly between 0 and 1, so the crossing is inside both
            // segments.
            return resultRatio1 > 0 && resultRatio1 < 1 && resultRatio2 > 0 && resultRatio2 < 1;
        }

        /// <summary>
        /// Intersects segment1 with segment2, treating an exact endpoint contact as a hit only when
        /// the paths really cross there. first is the vertex after segment1End and second is the
        /// point after segment2End. With second null, any strict interior crossing is accepted and
        /// endpoint contacts are not examined.
        /// </summary>
        public static LongPair? IntersectSegments(LongPair segment1Start, LongPair segment1End, LongPair segment2Start, LongPair segment2End, LongPair? first, LongPair? second)
        {
            double epsilon = 1e-12;
            // Quick reject: if both endpoints of segment1 lie entirely left, right, above or below
            // both endpoints of segment2, the segments cannot meet.
            if (segment1Start.First < segment2Start.First && segment1Start.First < segment2End.First && segment1End.First < segment2Start.First && segment1End.First < segment2End.First || (segment1Start.First > segment2Start.First && segment1Start.First > segment2End.First && segment1End.First > segment2Start.First && segment1End.First > segment2End.First || (segment1Start.Second > segment2Start.Second && segment1Start.Second > segment2End.Second && segment1End.Second > segment2Start.Second && segment1End.Second > segment2End.Second || segment1Start.Second < segment2Start.Second && segment1Start.Second < segment2End.Second && segment1End.Second < segment2Start.Second && segment1End.Second < segment2End.Second)))
            {  
                return null;    // There are no possible intersections
            }

            double denominator = (segment1End.First - segment1Start.First) * (segment2End.Second - segment2Start.Second) - (segment1End.Second - segment1Start.Second) * (segment2End.First - segment2Start.First);

            // A zero denominator means the directions are parallel, and overlapping collinear
            // segments are also reported as no hit.
            if (denominator == 0)
            {
                return null;    // segments are a) parallel or b) collinear, don't care
            }

            double numerator1 = (segment1Start.Second - segment2Start.Second) * (segment2End.First - segment2Start.First) - (segment1Start.First - segment2Start.First) * (segment2End.Second - segment2Start.Second);

            // A zero numerator1 puts the hit exactly at segment1Start, and a zero numerator2 below
            // puts it exactly at segment2Start. Contacts at a start point are never reported, so a
            // vertex shared by consecutive edges is judged only once, at the end of the earlier
            // edge.
            if (numerator1 == 0)
            {
                return null;    // there is no intersection
            }

            double numerator2 = (segment1Start.Second - segment2Start.Second) * (segment1End.First - segment1Start.First) - (segment1Start.First - segment2Start.First) * (segment1End.Second - segment1Start.Second);

            if (numerator2 == 0)
            {
                return null;    // there is no intersection
            }

            double result1 = numerator1 / denominator;
            double result2 = numerator2 / denominator;

            // result1 and result2 are the hit positions along segment1 and segment2, each from 0
            // to 1. A clear interior hit uses a 1e-12 margin from the ends. Without a second
            // point, the margin is dropped and any strictly interior hit is accepted.
            if ((result1 > epsilon && result1 < (1.0 - epsilon) && result2 > epsilon && result2 < (1.0 - epsilon)) || (second == null && (result1 > 0 && result1 < 1 && result2 > 0 && result2 < 1)))
            {
                // The point is interpolated along segment1 and truncated to whole units, so it can
                // sit up to one unit from the exact crossing.
                long resultX = segment1Start.First + (long)((segment1End.First - segment1Start.First) * result1);
                long resultY = segment1Start.Second + (long)((segment1End.Second - segment1Start.Second) * result1);

                return new LongPair(resultX, resultY);
            }
            else if (second != null && (result1 >= 0.0 && result1 <= 1.0 && result2 >= 0.0 && result2 <= 1.0))
            {
                // This branch handles hits at or within epsilon of an end when second is known.
                // Three flags classify where the contact sits on each segment.
                bool isResult1AtBeginning = result1 < epsilon;
                bool isResult2AtEnd = result2 > (1.0 - epsilon);
                bool isResult1AtEnd = result1 > (1.0 - epsilon);

                // The two segments meet at a shared vertex. The four directions at that vertex
                // (two along each path) are sorted by angle. If the three largest alternate
                // between the paths, the paths interleave there and cross, so segment2End is
                // returned. Otherwise they only touch.
                if ((isResult2AtEnd && isResult1AtBeginning) || (isResult2AtEnd && isResult1AtEnd))  // point on intersection
                {
                    List<Tuple<bool, double>> angles = new List<Tuple<bool, double>>()
                    {
                        Tuple.Create(true, Math.Atan2(segment2End.Second - segment2Start.Second, segment2End.First - segment2Start.First)),
                        Tuple.Create(true, Math.Atan2(segment2End.Second - second.Value.Second, segment2End.First - second.Value.First)),
                        Tuple.Create(false, Math.Atan2(segment1End.Second - segment1Start.Second, segment1End.First - segment1Start.First)),
                        Tuple.Create(false, Math.Atan2(segment1End.Second - first.Value.Second, segment1End.First - first.Value.First))
                    };

                    angles.Sort((x, y) => y.Item2.CompareTo(x.Item2));

                    if (angles[0].Item1 != angles[1].Item1 && angles[1].Item1 != angles[2].Item1)
                        return segment2End;
                    else
                        return null; // point on overextension or underextention
                }
                else if (isResult2AtEnd)  // intersection at segment 1
                {
                    // segment2 ends on the interior of segment1. It counts as a crossing only if
                    // segment2Start and the point after segment2End lie on opposite sides of
                    // segment1.
                    if(IsCrossing(segment1Start, segment1End, segment2Start, second.Value))
                        return segment2End;
                }
                else if (isResult1AtEnd)    // intersection at segment 2
                {
                    // segment1 ends on the interior of segment2. It counts only if segment1Start
                    // and first lie on opposite sides of segment2.
                    if(IsCrossing(segment2Start, segment2End, segment1Start, first.Value))
                        return segment1End;
                }
            
            }
            else
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Side test of c and d against the line a→b, using two cross products. It returns true
        /// when they lie on opposite sides, or when c is exactly on the line. A zero for d is
        /// grouped with the negative side. For example, a = (0,0), b = (10,0), c = (5,-5), d =
        /// (5,5) gives -50 and 50, so true. With d = (5,-3) both values are positive, so false.
        /// </summary>
        private static bool IsCrossing(LongPair a, LongPair b, LongPair c, LongPair d)
        {
            long eps = (d.First - a.First) * (b.Second - a.Second) - (d.Second - a.Second) * (b.First - a.First);
            long number = (c.First - a.First) * (b.Second - a.Second) - (c.Second - a.Second) * (b.First - a.First);
            if ((eps > 0 && number > 0) || (eps <= 0 && number < 0))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tests the segment against every edge, including the closing edge, with the strict
        /// TryIntersectSegments, so touching an edge or a vertex does not count.
        /// </summary>
        public static bool IntersectsSegment(this Polygon2 polygon, LongPair segmentStart, LongPair segmentEnd)
        {
            for (int i = 0; i < polygon.Count; i++)
            {
                if (TryIntersectSegments(segmentStart, segmentEnd, polygon[i], polygon[(i + 1) % polygon.Count]))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool CrossesSegment(this PolygonSet instance, PathSegment segment)
        {
            // Multiplies world coordinates by 10000000 to reach the integer scale of the paths,
            // the same factor ToSegments3D divides by.
            return instance.CrossesSegmentScaled(new LongPair(segment.StartPoint.X * 10000000.0, segment.StartPoint.Y * 10000000.0), new LongPair(segment.EndPoint.X * 10000000.0, segment.EndPoint.Y * 10000000.0));
        }

        public static bool CrossesSegmentScaled(this PolygonSet areas, LongPair startPoint, LongPair endPoint)
        {
            return areas.Any(p => p.IntersectsSegment(startPoint, endPoint));
        }

        /// <summary>
        /// Exposes a Contour's children as a deferred IEnumerable so that LINQ can be used on the
        /// tree.
        /// </summary>
        public static IEnumerable<Contour> Children(this Contour a)
        {
            foreach (Contour child in a)
            {
                yield return child;
            }
        }

        /// <summary>
        /// Returns the index i of the nearest edge (vertex i to vertex i+1, with wrap) and its
        /// distance. The strict &lt; keeps the lower index on ties, and an empty polygon returns
        /// -1.
        /// </summary>
        public static int NearestEdgeIndex(this Polygon2 polygon, LongPair point, out double minDistance)
        {
            int position = -1;
            minDistance = double.MaxValue;

            for (int i = 0; i < polygon.Count; i++)
            {
                LongGeometry.Segments.Segment seg = new LongGeometry.Segments.Segment(polygon[i], polygon[(i + 1) % polygon.Count]);
                double dist = seg.DistanceToPoint(point);
                if (dist < minDistance)
                {
                    minDistance = dist;
                    position = i;
                }
            }
            return position;
        }

        /// <summary>
        /// Squared distances are compared, which picks the same vertex as true distances would
        /// without a square root. An empty list returns -1.
        /// </summary>
        public static int NearestVertexIndex(this IReadOnlyList<LongPair> polygon, LongPair point)
        {
            int position = -1;
            double minDistance = double.MaxValue;

            for (int i = 0; i < polygon.Count; i++)
            {
                double dist = polygon[i].SquaredDistanceTo(point);
                if (dist < minDistance)
                {
                    minDistance = dist;
                    position = i;
                }
            }
            return position;
        }

        public static LongGeometry.Segments.Segment NearestEdge(this PolygonSet a, LongPair point, out double minDistance) {
            LongGeometry.Segments.Segment retValue = new LongGeometry.Segments.Segment();
            // The start value is float.MaxValue, which is smaller than double.MaxValue. An empty
            // path reports -1 with double.MaxValue and so never wins. If every path is empty, a
            // default Segment is returned and minDistance stays float.MaxValue.
            minDistance = float.MaxValue;
            foreach (Polygon2 path in a) {
                double dist;
                int index = path.NearestEdgeIndex(point, out dist);
                if (dist < minDistance) {
                    minDistance = dist;
                    retValue = new LongGeometry.Segments.Segment(path[index], path[(index + 1) % path.Count]);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Finds a point on the closed path. A zero distance projects startPoint onto the nearest
        /// edge. A non-zero distance walks from vertex 0, forward for positive values and backward
        /// for negative ones, and startPoint is not used. When add is true and the point is not
        /// already a vertex, it is inserted into the polygon in place.
        /// </summary>
        public static LongPair PointAtDistance(this Polygon2 polygon, LongPair startPoint, double howFarToGo, bool add = false)
        {
            // With fewer than two vertices there is no edge, so startPoint is returned unchanged.
            if (polygon.Count < 2)
            {
                return startPoint;
            }

            if (howFarToGo == 0)
            {
                int segment;
                double distance;
                segment = polygon.NearestEdgeIndex(startPoint, out distance);

                LongGeometry.Segments.Segment returnSegment = new LongGeometry.Segments.Segment(polygon[segment], polygon[(segment + 1) % polygon.Count]);
                // ProjectPoint is called with true and its Value is read directly, so it is
                // expected to return a point here.
                var returnPoint = returnSegment.ProjectPoint(startPoint, true).Value;

                // Inserting at segment + 1 places the projected point between the two vertices of
                // its edge.
                if(add && !polygon.Contains(returnPoint))
                    polygon.Insert(segment + 1, returnPoint);

                return returnPoint;
            }

            if (howFarToGo > 0)
            {
                double currentDistance = 0;
                // The loop wraps with modulo indexing and ends only once the running length passes
                // howFarToGo, so distances longer than the perimeter continue around the path.
                for (int i = 0;; i++)
                {
                    if (i > polygon.Count)
                    {
                        i = 0;
                    }
                    LongGeometry.Segments.Segment segment = new LongGeometry.Segments.Segment(polygon[i % polygon.Count], polygon[(i + 1) % polygon.Count]);
                    double distance = segment.Length();
                    currentDistance += distance;
                    if (currentDistance > howFarToGo)
                    {
                        // The edge is set to the part still needed. For example, on the square
                        // (0,0),(10,0),(10,10),(0,10) with 15, edge 0 brings the total to 10 and
                        // edge 1 to 20, so edge 1 is set to 10 - 5 = 5 and its end point is
                        // returned.
                        segment.SetLength(distance - (currentDistance - howFarToGo));
                        if (add && !polygon.Contains(segment.EndPoint))
                            polygon.Insert((i + 1) % polygon.Count, segment.EndPoint);

                        return segment.EndPoint;
                    }
                }
            }
            else
            {
                double currentDistance = 0;
                for (int i = 0; ; i--)
                {
                    // These two checks start the backward walk at index Count, so the first edge
                    // runs from vertex 0 to the last vertex. Later steps take edges i → i-1 down
                    // to 1 → 0, and then the walk wraps again.
                    if (i < 0)
                    {
                        i = polygon.Count;
                    }
                    if (i < 1)
                    {
                        i += polygon.Count;
                    }
                    LongGeometry.Segments.Segment segment = new LongGeometry.Segments.Segment(polygon[i % polygon.Count], polygon[(i - 1) % polygon.Count]);
                    double distance = segment.Length();
                    currentDistance -= distance;
                    // currentDistance and howFarToGo are both negative here, so passing the target
                    // means dropping below it. On the same square with -15, the edges 0→3 and 3→2
                    // total -20, so the 3→2 edge is set to 10 - 5 = 5 and (5,10) is returned.
                    if (currentDistance < howFarToGo)
                    {
                        segment.SetLength(distance - (howFarToGo - currentDistance));
                            if (add && !polygon.Contains(segment.EndPoint))
                                polygon.Insert(i, segment.EndPoint);
                        return segment.EndPoint;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first vertex with the largest First. Later ties do not replace it, because
        /// the comparison is strict. An empty path throws.
        /// </summary>
        public static LongPair MaxXPoint(this Polygon2 a)
        {
            if (a.Count == 0)
            {
                throw new ArgumentException(StringTable.GetMessage(32066));
            }

            LongPair retValue = default(LongPair);
            long num = long.MinValue;
            foreach (LongPair current in a)
            {
                if (current.First > num)
                {
                    num = current.First;
                    retValue = current;
                }
            }
            return retValue;
        }

        public static LongPair MaxYPoint(this Polygon2 a)
        {
            if (a.Count == 0)
            {
                throw new ArgumentException(StringTable.GetMessage(32066));
            }

            LongPair retValue = default(LongPair);
            long num = long.MinValue;
            foreach (LongPair current in a)
            {
                if (current.Second > num)
                {
                    num = current.Second;
                    retValue = current;
                }
            }
            return retValue;
        }

        public static LongPair MinXPoint(this Polygon2 a)
        {
            if (a.Count == 0)
            {
                throw new ArgumentException(StringTable.GetMessage(32066));
            }

            LongPair retValue = default(LongPair);
            long num = long.MaxValue;
            foreach (LongPair current in a)
            {
                if (current.First < num)
                {
                    num = current.First;
                    retValue = current;
                }
            }
            return retValue;
        }

        public static LongPair MinYPoint(this Polygon2 a)
        {
            if (a.Count == 0)
            {
                throw new ArgumentException(StringTable.GetMessage(32066));
            }

            LongPair retValue = default(LongPair);
            long num = long.MaxValue;
            foreach (LongPair current in a)
            {
                if (current.Second < num)
                {
                    num = current.Second;
                    retValue = current;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Returns the extent on First, max minus min. Null throws ArgumentNullException and empty
        /// throws ArgumentException.
        /// </summary>
        public static long WidthX(this Polygon2 a)
        {
            if (a == null)
            {
                throw new ArgumentNullException();
            }
            if (a.Count == 0)
            {
                throw new ArgumentException(StringTable.GetMessage(32140));
            }

            long resultMin = long.MaxValue;
            long resultMax = long.MinValue;
            foreach (LongPair current in a)
            {
                if (current.First < resultMin)
                {
                    resultMin = current.First;
                }

                if (current.First > resultMax)
                {
                    resultMax = current.First;
                }
            }
            return resultMax - resultMin;
        }

        public static long HeightY(this Polygon2 a)
        {
            if (a == null)
            {
                throw new ArgumentNullException();
            }
            if (a.Count == 0)
            {
                throw new ArgumentException(StringTable.GetMessage(32140));
            }

            long resultMin = long.MaxValue;
            long resultMax = long.MinValue;
            foreach (LongPair current in a)
            {
                if (current.Second < resultMin)
                {
                    resultMin = current.Second;
                }
                if (current.Second > resultMax)
                {
                    resultMax = current.Second;
                }
            }
            return resultMax - resultMin;
        }

        public static long WidthXOfPaths(this PolygonSet a)
        {
            if (a == null)
            {
                throw new ArgumentNullException();
            }
            // Throws unless at least one path is non-null and non-empty. Null paths are skipped
            // when the extent is computed.
            if (a.Count == 0 || !a.Any((Polygon2 p) => p != null && p.Any()))
            {
                throw new ArgumentException(StringTable.GetMessage(32222));
            }

            long resultMin = long.MaxValue;
            long resultMax = long.MinValue;
            foreach (Polygon2 path in a)
            {
                if (path != null)
                {
                    foreach (LongPair point in path)
                    {
                        if (point.First < resultMin)
                        {
                            resultMin = point.First;
                        }
                        if (point.First > resultMax)
                        {
                            resultMax = point.First;
                        }
                    }
                }
            }
            return resultMax - resultMin;
        }

        public static long HeightYOfPaths(this PolygonSet a)
        {
            if (a == null)
            {
                throw new ArgumentNullException();
            }
            if (a.Count == 0 || !a.Any((Polygon2 p) => p != null && p.Any()))
            {
                throw new ArgumentException(StringTable.GetMessage(32222));
            }
            long resultMin = long.MaxValue;
            long resultMax = long.MinValue;
            foreach (Polygon2 path in a)
            {
                if (path != null)
                {
                    foreach (LongPair point in path)
                    {
                        if (point.Second < resultMin)
                        {
                            resultMin = point.Second;
                        }

                        if (point.Second > resultMax)
                        {
                            resultMax = point.Second;
                        }
                    }
                }
            }
            return resultMax - resultMin;
        }

        public static long MinimumWidth(this Polygon2 polygon)
        {
            double tmp;
            return polygon.MinimumWidthAngle(out tmp);
        }

        public static long MinimumWidthOfPaths(this PolygonSet polygon)
        {
            double tmp;
            return polygon.MinimumWidthAngleOfPaths(out tmp);
        }

        /// <summary>
        /// Brute-force minimum width: the points are projected onto the direction (sin θ, cos θ)
        /// for θ = 0°…179° in whole degrees. Angle 0 measures spread in Second and 90 measures
        /// spread in First. For example, a rectangle 100 wide in First and 20 in Second gives 20 at
        /// angle 0. The out angle is in radians.
        /// </summary>
        public static long MinimumWidthAngle(this Polygon2 polygon, out double angle)
        {
            long sizeMinimum = long.MaxValue;
            angle = 0;
            // Projects onto a normal at each whole degree from 0 to 179 and keeps the narrowest
            // spread. Widths in between are not sampled.
            for (int an = 0; an < 180; an++)
            {
                long minY = long.MaxValue;
                long maxY = long.MinValue;

                double angleInRads = an * Math.PI / 180;

                foreach (LongPair point in polygon)
                {
                    // Projections are truncated to long, so each sampled width can be off by up to
                    // one unit.
                    long tmpPosition = (long)(point.First * Math.Sin(angleInRads) + point.Second * Math.Cos(angleInRads));
                    if (tmpPosition < minY)
                    {
                        minY = tmpPosition;
                    }
                    if (tmpPosition > maxY)
                    {
                        maxY = tmpPosition;
                    }
                }

                long size = maxY - minY;
                // A strict < keeps the smallest angle when several give the same width.
                if (size < sizeMinimum)
                {
                    sizeMinimum = size;
                    angle = angleInRads;
                }
            }
            return sizeMinimum;
        }
        
        /// <summary>
        /// Same method as MinimumWidthAngle over every point of all non-null paths, but in 5-degree
        /// steps, so only 36 directions are sampled.
        /// </summary>
        public static long MinimumWidthAngleOfPaths(this PolygonSet polygon, out double angle)
        {
            long sizeMinimum = long.MaxValue;
            angle = 0;

            for (int an = 0; an < 180; an += 5)
            {
                long minY = long.MaxValue;
                long maxY = long.MinValue;

                double angleInRads = an * Math.PI / 180;

                foreach (Polygon2 path in polygon)
                {
                    if (path != null)
                    {
                        foreach (LongPair point in path)
                        {
                            long tmpPosition = (long)(point.First * Math.Sin(angleInRads) + point.Second * Math.Cos(angleInRads));
                            if (tmpPosition < minY)
                            {
                                minY = tmpPosition;
                            }

                            if (tmpPosition > maxY)
                            {
                                maxY = tmpPosition;
                            }
                        }
                    }
                }

                long size = maxY - minY;
                if (size < sizeMinimum)
                {
                    sizeMinimum = size;
                    angle = angleInRads;
                }
            }
            return sizeMinimum;
        }

        /// <summary>
        /// The modulo index includes the edge from the last vertex back to the first, so this gives
        /// the same total as Perimeter, but with a guard that returns 0 for null or fewer than two
        /// points.
        /// </summary>
        public static double OpenPerimeter(this Polygon2 polygon)
        {
            if (polygon == null || polygon.Count <= 1)
            {
                return 0;
            }
            return polygon.Select((p, i) => p.DistanceTo(polygon[(i + 1) % polygon.Count])).Sum();
        }

        /// <summary>
        /// Sums the open edges and returns exactly length as soon as the running total exceeds it.
        /// The closing edge is added only after the open edges fit, and it is not compared with
        /// length.
        /// </summary>
        public static double PerimeterUpTo(this Polygon2 polygon, double length)
        {
            if (polygon == null || polygon.Count <= 1)
            {
                return 0;
            }
            double res = 0;
            for (int i = 0; i < polygon.Count - 1; i++)
            {
                res += polygon[i].DistanceTo(polygon[i + 1]);
                if (res > length) return length;
            }
            res += polygon.First().DistanceTo(polygon.Last());
            return res;
        }

        /// <summary>
        /// Sum of consecutive edges with no closing edge, as for a polyline. Null or fewer than two
        /// points gives 0.
        /// </summary>
        public static double OpenLength(this Polygon2 polygon)
        {
            if (polygon == null || polygon.Count <= 1)
            {
                return 0;
            }
            double total = 0;
            for (int i = 0; i < polygon.Count - 1; i++)
            {
                total += polygon[i].DistanceTo(polygon[i + 1]);
            }
            return total;
        }

        /// <summary>
        /// Like OpenLength, but returns length once the running total passes it, so callers can
        /// test a threshold without summing every edge.
        /// </summary>
        public static double OpenLengthUpTo(this Polygon2 polygon, double length)
        {
            if(polygon == null || polygon.Count <= 1)
            {
                return 0;
            }
            double total = 0;
            for (int i = 0; i < polygon.Count - 1; i++)
            {
                total += polygon[i].DistanceTo(polygon[i + 1]);
                if (total > length) return length;
            }
            return total;
        }

        /// <summary>
        /// Sums OpenPerimeter for each path, and that value includes the closing edge of each path.
        /// </summary>
        public static double TotalOpenPerimeter(this PolygonSet polygons)
        {
            if (polygons == null || polygons.Count == 0) {
                return 0;
            }
            return polygons.Sum(path => path.OpenPerimeter());
        }
        
        /// <summary>
        /// Smallest gap between any segment of a and any segment of b, closing edges included. For
        /// each pair the candidates are the four endpoint-to-segment distances, plus 0 when
        /// checkIntersections is set and the segments meet. The outer loop runs in parallel. If
        /// either set has no segments, Min throws on the empty sequence.
        /// </summary>
        public static double MinDistanceBetween(this PolygonSet a, PolygonSet b, bool checkIntersections)
        {
            IEnumerable<LongGeometry.Segments.Segment> otherSegments = b.AllSegments(true);
            return (from segment in a.AllSegments(true).AsParallel()
                    select otherSegments.Min(segmentOther => {
                        // Endpoint-to-segment distances are enough for segments that do not cross,
                        // because the closest pair then always includes an endpoint. Crossing
                        // segments have to be caught by the intersection candidate.
                        List<double> distanceCandidates = new List<double>()
                        {
                            ((checkIntersections && segment.Intersect(segmentOther, 10000) != null) ? 0 : double.MaxValue),
                            segment.DistanceToPoint(segmentOther.StartPoint),
                            segment.DistanceToPoint(segmentOther.EndPoint),
                            segmentOther.DistanceToPoint(segment.StartPoint),
                            segmentOther.DistanceToPoint(segment.EndPoint)
                        };
                        return distanceCandidates.Min();
                        })).Min();
        }

        /// <summary>
        /// Returns the distance from b to the closest segment of all closed paths, with the closest
        /// point on that segment in c. The segments are scanned in parallel without ordering.
        /// </summary>
        public static double NearestPointOnPaths(this PolygonSet a, LongPair b, out LongPair c)
        {
            var minValue = ParallelLinqExtensions.ParallelQueryExtensions.AsParallelWithOptionalOrdering(a.AllSegments(true), false).Select(segment => 
            {
                LongPair intPoint;
                return new { Distance = segment.DistanceToPointWithClosest(b, out intPoint), Point = intPoint };
            }).MinBy(d => d.Distance);
            c = minValue.Point;
            return minValue.Distance;
        }

        /// <summary>
        /// Sequential version that also reports the index of the path (pos) and of the edge's start
        /// vertex (segmentStart). The closing edge of each path is included. With no segments, the
        /// distance stays double.MaxValue and the indexes stay -1.
        /// </summary>
        public static double NearestSegmentOnPaths(this PolygonSet a, LongPair b, out int pos, out int segmentStart, out LongPair pointOut)
        {
            double min = double.MaxValue;
            pos = -1;
            segmentStart = -1;
            pointOut = new LongPair();
            for (int i = 0; i < a.Count; i++)
            {
                for (int j = 0; j < a[i].Count; j++)
                {
                    // The end index wraps to 0 for the last vertex, which closes the ring.
                    LongGeometry.Segments.Segment seg = new LongGeometry.Segments.Segment(a[i][j], a[i][j + 1 < a[i].Count ? j + 1 : 0]);
                    LongPair tmp;
                    double res = seg.DistanceToPointWithClosest(b, out tmp);
                    if (res < min)
                    {
                        min = res;
                        pos = i;
                        segmentStart = j;
                        pointOut = tmp;
                    }
                }
            }

            return min;
        }

        public static PolygonSet CloseRings(this PolygonSet a)
        {
            return a.Select(PolygonExtensions.CloseRing).ToPaths();
        }

        /// <summary>
        /// Appends a copy of the first point to close the ring explicitly. A ring that is already
        /// closed gets a second copy, and an empty path gives a new empty path.
        /// </summary>
        public static Polygon2 CloseRing(this Polygon2 a)
        {
            if (!a.Any())
            {
                return new Polygon2();
            }
            return a.Concat(new[] { a.First() }).ToPath();
        }

        /// <summary>
        /// Yields the consecutive edges, and when isClosed is true also the edge from the last
        /// point back to the first. A one-point path with isClosed yields a single zero-length
        /// segment.
        /// </summary>
        public static IEnumerable<LongGeometry.Segments.Segment> Segments(this Polygon2 polygon, bool isClosed = true)
        {
            for (int i = 0; i < polygon.Count - 1; i++)
            {
                yield return new LongGeometry.Segments.Segment(polygon[i], polygon[i + 1]);
            }

            if (isClosed && polygon.Any())
            {
                yield return new LongGeometry.Segments.Segment(polygon.Last(), polygon.First());
            }
            yield break;
        }

        public static IEnumerable<LongGeometry.Segments.Segment> AllSegments(this PolygonSet polygons, bool isClosed = true)
        {
            return polygons.SelectMany(p => Segments(p, isClosed));
        }

        /// <summary>
        /// Emits one 3-D segment per vertex, closing edge included, dividing coordinates by
        /// 10000000 to go back from integer scale to world units at height z.
        /// </summary>
        public static IEnumerable<PathSegment> ToSegments3D(this Polygon2 contour, double z = 0.0)
        {
            return contour.Select((p, i) => new PathSegment(new Point3(p.First / 10000000.0, p.Second / 10000000.0, z), new Point3(contour[(i + 1) % contour.Count].First / 10000000.0, contour[(i + 1) % contour.Count].Second / 10000000.0, z)));
        }

        /// <summary>
        /// Builds new path and set objects, creating every point through the LongPair(p)
        /// constructor, so later changes to the lists do not affect the source.
        /// </summary>
        public static PolygonSet CopyPaths(this PolygonSet a)
        {
            return a.Select(pt => pt.Select(p => new LongPair(p)).ToPath()).ToPaths();
        }
        
        /// <summary>
        /// Projects the point onto each segment and keeps the closest projection. Segments whose
        /// projection returns null are skipped. If every segment returns null, the input point
        /// itself is returned, and an empty sequence throws.
        /// </summary>
        private static LongPair NearestPointOnSegments(this IEnumerable<LongGeometry.Segments.Segment> self, LongPair point)
        {
            if (!self.Any())
            {
                throw new ArgumentException(StringTable.GetMessage(32372));
            }

            LongPair tmp = point;
            double DistSq = double.MaxValue;
            foreach(LongGeometry.Segments.Segment seg in self)
            {
                var segPoint = seg.ProjectPoint(point, true);
                if (segPoint != null)
                {
                    double newDistSq = segPoint.Value.SquaredDistanceTo(point);
                    if (newDistSq < DistSq)
                    {
                        DistSq = newDistSq;
                        tmp = segPoint.Value;
                    }
                }
            }
            return tmp;
        }
        
        /// <summary>
        /// easyWay is passed through as isClosed, so true includes the closing edge in the search.
        /// </summary>
        public static LongPair NearestPointOnPath(this Polygon2 a, LongPair point, bool easyWay = true)
        {
            return a.Segments(easyWay).NearestPointOnSegments(point);
        }

        public static LongPair NearestPointOnPaths(this PolygonSet a, LongPair point)
        {
            return a.AllSegments().NearestPointOnSegments(point);
        }

        public static LongPair NearestPointOnSegmentList(this IList<LongGeometry.Segments.Segment> a, LongPair point)
        {
            return a.NearestPointOnSegments(point);
        }

        /// <summary>
        /// Returns the bounding box as (min corner, max corner). The corners are assembled per
        /// axis, so neither one need be a vertex. Null throws ArgumentNullException, an empty path
        /// throws ArgumentException, and a single point is its own box.
        /// </summary>
        public static Tuple<LongPair, LongPair> MinMaxCorners(this Polygon2 pol)
        {
            if (pol == null)
            {
                throw new ArgumentNullException();
            }
            if (pol.Count == 0)
            {
                throw new ArgumentException(StringTable.GetMessage(32222));
            }
            int count = pol.Count;
            if (count == 1)
            {
                return new Tuple<LongPair, LongPair>(pol.First(), pol.First());
            }
            LongPair minPoint = new LongPair(long.MaxValue, long.MaxValue);
            LongPair maxPoint = new LongPair(long.MinValue, long.MinValue);
            // Each consecutive pair is ordered once per axis and the smaller and larger values
            // update the min and max, so every vertex is compared at least once.
            for (int i = 1; i < count; i++)
            {
                if (pol[i - 1].First < pol[i].First)
                {
                    if (pol[i - 1].First < minPoint.First)
                    {
                        minPoint.First = pol[i - 1].First;
                    }

                    if (maxPoint.First < pol[i].First)
                    {
                        maxPoint.First = pol[i].First;
                    }
                }
                else
                {
                    if (pol[i].First < minPoint.First)
                    {
                        minPoint.First = pol[i].First;
                    }

                    if (maxPoint.First < pol[i - 1].First)
                    {
                        maxPoint.First = pol[i - 1].First;
                    }
                }

                if (pol[i - 1].Second < pol[i].Second)
                {
                    if (pol[i - 1].Second < minPoint.Second)
                    {
                        minPoint.Second = pol[i - 1].Second;
                    }

                    if (maxPoint.Second < pol[i].Second)
                    {
                        maxPoint.Second = pol[i].Second;
                    }
                }
                else
                {
                    if (pol[i].Second < minPoint.Second)
                    {
                        minPoint.Second = pol[i].Second;
                    }

                    if (maxPoint.Second < pol[i - 1].Second)
                    {
                        maxPoint.Second = pol[i - 1].Second;
                    }
                }
            }
            return new Tuple<LongPair, LongPair>(minPoint, maxPoint);
        }
            
        public static Tuple<LongPair, LongPair> BoundsOfPaths(this PolygonSet pol)
        {
            List<Tuple<LongPair, LongPair>> corners = (from p in pol
                                                       select p.MinMaxCorners()).ToList<Tuple<LongPair, LongPair>>();
            // A single path's box is returned as it is. For more paths, the boxes are merged by
            // taking the smallest minimum and the largest maximum on each axis. An empty set
            // returns the untouched extremes (long.MaxValue, long.MinValue), and any empty path
            // throws inside MinMaxCorners.
            if (corners.Count == 1)
            {
                return corners.First<Tuple<LongPair, LongPair>>();
            }
            LongPair minimum = new LongPair(long.MaxValue, long.MaxValue);
            LongPair maximum = new LongPair(long.MinValue, long.MinValue);
            foreach (Tuple<LongPair, LongPair> pathCorners in corners)
            {
                if (pathCorners.Item1.First < minimum.First)
                {
                    minimum.First = pathCorners.Item1.First;
                }
                if (pathCorners.Item1.Second < minimum.Second)
                {
                    minimum.Second = pathCorners.Item1.Second;
                }
                if (pathCorners.Item2.First > maximum.First)
                {
                    maximum.First = pathCorners.Item2.First;
                }
                if (pathCorners.Item2.Second > maximum.Second)
                {
                    maximum.Second = pathCorners.Item2.Second;
                }
            }
            return new Tuple<LongPair, LongPair>(minimum, maximum);
        }

        public static LongPair Center(this PolygonSet a)
        {
            Tuple<LongPair, LongPair> cMn = a.BoundsOfPaths();
            // Integer division truncates toward zero. For example, bounds (0,0)–(5,3) give the
            // centre (2,1).
            return new LongPair((cMn.Item1.First + cMn.Item2.First) / 2L, (cMn.Item1.Second + cMn.Item2.Second) / 2L);
        }

        /// <summary>
        /// Translates every point by moveVector into new paths, leaving the input untouched.
        /// </summary>
        public static PolygonSet Move(this PolygonSet polygons, LongPair moveVector)
        {
            return polygons.Select(pt => pt.Select(p => new LongPair(p.First + moveVector.First, p.Second + moveVector.Second)).ToPath()).ToPaths();
        }

        /// <summary>
        /// Checks that a lies in the box from the origin to b, edges inclusive.
        /// </summary>
        private static bool IsWithinBounds(LongPair a, LongPair b) {
            return a.First >= 0L && a.First <= b.First && a.Second >= 0L && a.Second <= b.Second;
        }

        /// <summary>
        /// Cuts each path into the runs that lie inside limit, and returns them as open pieces.
        /// Inside-ness of vertices is judged by the rectangle from the origin to limit's maximum
        /// coordinates, while crossings are found against limit's actual edges. Only the edges
        /// contour[i-1] → contour[i] for i ≥ 1 are walked, so the edge from the last vertex back to
        /// contour[0] is not.
        /// </summary>
        public static PolygonSet ClipToBounds(this PolygonSet inpolys, Polygon2 limit)
        {
            // The rectangle's far corner takes the maximum First and maximum Second over limit's
            // vertices. Its near corner is always the origin.
            LongPair intPoint = new LongPair
            {
                First = limit.Max(v => v.First),
                Second = limit.Max(v => v.Second)
            };

            PolygonSet paths = new PolygonSet();

            foreach (Polygon2 contour in inpolys)
            {
                // contour[0] is read without a count check, so every input path needs at least one
                // point.
                LongPair previousIntPoint = contour[0];

                PolygonSet clippedPolys = new PolygonSet();
                Polygon2 poly = new Polygon2();

                if (IsWithinBounds(previousIntPoint, intPoint))
                {
                    poly.Add(previousIntPoint);
                }

                // A first piece is always registered, even if empty, so a run that starts at
                // contour[0] can be joined with the final run in the clean-up.
                clippedPolys.Add(poly);

                // go around the contour
                for (int i = 1; i < contour.Count; i++)
                {
                    LongPair currentIntPoint = contour[i];

                    // The vertex after the current one wraps to contour[0]. SegmentPieces uses it
                    // to judge contacts exactly at the current vertex.
                    LongPair currentAfterIntPoint = i < contour.Count - 1 ? contour[i + 1] : contour[0];

                    // clip start end segment, important to include start and end to prevent artifacts
                    List<LongPair> clippedIntPoints = limit.SegmentPieces(previousIntPoint, currentIntPoint, currentAfterIntPoint).ToList();

                    // add point to lists, or create new list if clipped
                    if (clippedIntPoints.Any())
                    {
                        // Two or more crossings mean the edge passes through the boundary, so the
                        // part between the first two crossings, in SegmentPieces order, becomes a
                        // separate piece.
                        if (clippedIntPoints.Count > 1)
                        {
                            poly = new Polygon2
                            {
                                clippedIntPoints[0],
                                clippedIntPoints[1]
                            };
                            clippedPolys.Add(poly);
                        }
                        else if (IsWithinBounds(currentIntPoint, intPoint))
                        {
                            // One crossing with the current vertex inside means the edge enters,
                            // so a new piece starts at the crossing.
                            poly = new Polygon2
                            {
                                clippedIntPoints[0],
                                currentIntPoint
                            };
                            clippedPolys.Add(poly);
                        }
                        else
                        {
                            // One crossing with the current vertex outside means the edge leaves,
                            // so the crossing ends the current piece.
                            poly.Add(clippedIntPoints[0]);
                        }
                    }
                    else
                    {
                        // No crossing: an inside vertex is appended, and a new piece is started
                        // first if the previous vertex was outside. An outside vertex is dropped.
                        if (IsWithinBounds(currentIntPoint, intPoint))
                        {
                            if (!IsWithinBounds(previousIntPoint, intPoint))
                            {
                                poly = new Polygon2();
                                clippedPolys.Add(poly);
                            }
                            poly.Add(currentIntPoint);
                        }
                    }

                    previousIntPoint = currentIntPoint;
                }

                //clean up
                clippedPolys.RemoveAll(p => !p.Any());

                // A path that starts inside and ends inside leaves its run split between the first
                // and last piece. When the last piece ends on the first piece's starting point,
                // the first piece is appended to the last one, without repeating that point, and
                // removed.
                if (clippedPolys.Count > 1 && clippedPolys[0][0] == clippedPolys.Last().Last())
                {
                    clippedPolys.Last().AddRange(clippedPolys[0].Skip(1));
                    clippedPolys.RemoveAt(0);
                }

                paths.AddRange(clippedPolys);
            }
            return ToPaths(paths);
        }

        /// <summary>
        /// Triangulates the set with LibTess under the even-odd rule, so nested rings become holes.
        /// Vertices are appended to points (divided by scaling and placed at height z) and triangle
        /// indices to indexes, shifted by indexOffset, so several calls can fill one shared mesh. A
        /// null set adds no contours.
        /// </summary>
        public static void Tessellate(this PolygonSet a, ref List<Point3> points, ref List<int> indexes, double scaling, float z, bool changeOrder, int indexOffset = 0)
        {
            Tess tess = new Tess();
            if (a != null)
            {
                foreach (Polygon2 path in a)
                {
                    ContourVertex[] vertexArray = (from pt in path
                                                   select new ContourVertex
                                                          {
                                                              Position = new Vec3
                                                                         {
                                                                             X = pt.First,
                                                                             Y = pt.Second
                                                                         }
                                                          }).ToArray();
                    // ContourOrientation.Original keeps each path's own winding. Under the
                    // even-odd rule it does not decide which areas are filled.
                    tess.AddContour(vertexArray, ContourOrientation.Original);
                }
            }
            // The polygon size of 3 makes every output element a triangle, so Elements holds three
            // indices for each element.
            tess.Tessellate(WindingRule.EvenOdd, ElementType.Polygons, 3, null, default(Vec3));
            for (int i = 0; i < tess.VertexCount; i++)
            {
                // Vertices are read back from the tessellator, not from the input, so their number
                // and order are set by LibTess.
                points.Add(new Point3(tess.Vertices[i].Position.X / scaling, tess.Vertices[i].Position.Y / scaling, z));
            }
            for (int j = 0; j < tess.ElementCount; j++)
            {
                // changeOrder swaps a triangle's first and third indices, which reverses its
                // winding, for example to flip which way its face points.
                int firstIndex = (changeOrder ? tess.Elements[j * 3 + 2] : tess.Elements[j * 3]) + indexOffset;
                int thirdIndex = (changeOrder ? tess.Elements[j * 3] : tess.Elements[j * 3 + 2]) + indexOffset;
                indexes.Add(firstIndex);
                indexes.Add(tess.Elements[j * 3 + 1] + indexOffset);
                indexes.Add(thirdIndex);
            }
        }

        /// <summary>
        /// Removes distance worth of length from the start of the open path in place. It inserts an
        /// interpolated point where the cut falls and deletes everything before it. For example,
        /// (0,0),(10,0),(20,0) trimmed by 15 becomes (15,0),(20,0). A distance of 0 or less, or an
        /// empty path, leaves the path unchanged.
        /// </summary>
        public static void TrimStart(this Polygon2 pol, double distance)
        {
            if (distance <= 0.0 || pol.Count == 0)
            {
                return;
            }
            double length = 0.0;

            int index = 0;
            // Advances one edge per pass until the accumulated length passes distance or the last
            // vertex is reached.
            while (length <= distance && index < pol.Count - 1)
            {
                int previousIndex = index;
                index = previousIndex + 1;
                LongPair point = pol[previousIndex];
                LongPair nextPoint = pol[index];
                double segmentLength = point.DistanceTo(nextPoint);
                length += segmentLength;
                if (length > distance)
                {
                    // ratio is the share of this edge still inside the trimmed part. In the
                    // example the second edge brings the total to 20, so ratio = (15 - 20 + 10) /
                    // 10 = 0.5, and the cut is 5 units from (10,0), at (15,0).
                    double ratio = (distance - length + segmentLength) / segmentLength;
                    double deltaX = (point.First - nextPoint.First) * ratio;
                    double deltaY = (point.Second - nextPoint.Second) * ratio;
                    LongPair item = new LongPair(point.First - deltaX, point.Second - deltaY);
                    // The cut point goes in at index, in front of nextPoint. The RemoveRange below
                    // then deletes the indices before it, so the cut point becomes the new first
                    // point.
                    pol.Insert(index, item);
                    break;
                }
            }
            // If the whole length was used without passing distance, index also steps past the
            // last vertex, so every point is removed and the path ends empty.
            if (length <= distance)
            {
                index++;
            }
            pol.RemoveRange(0, index);
        }

        /// <summary>
        /// Splits off the last distance worth of length and returns it, cut point first. The input
        /// keeps the earlier part and ends at that cut point. For example, (0,0),(10,0),(20,0) with
        /// 5 returns (15,0),(20,0) and leaves (0,0),(10,0),(15,0). A distance of 0 or less, or an
        /// empty path, returns an empty list and changes nothing.
        /// </summary>
        public static LinkedList<LongPair> ExtractTail(this Polygon2 a, double distance)
        {
            if (distance <= 0.0 || a.Count == 0)
            {
                return new LinkedList<LongPair>();
            }
            double length = 0.0;
            int index = a.Count - 1;
            LinkedList<LongPair> linkedList = new LinkedList<LongPair>();
            LongPair? cutPoint = null;
            int lastIndex = index;
            // Walks backward from the last vertex, adding each edge's far point to the front of
            // the tail.
            while (length <= distance && index > 0)
            {
                index--;
                LongPair point = a[lastIndex];
                LongPair previousPoint = a[index];
                double segmentLength = point.DistanceTo(previousPoint);
                linkedList.AddFirst(point);
                length += segmentLength;
                if (length > distance)
                {
                    // Mirror of TrimStart: the cut lies distance - (length - segmentLength) back
                    // from point along this edge. In the example, ratio = (5 - 10 + 10) / 10 =
                    // 0.5, so the cut is 5 back from (20,0).
                    double ratio = (distance - length + segmentLength) / segmentLength;
                    double deltaX = (point.First - previousPoint.First) * ratio;
                    double deltaY = (point.Second - previousPoint.Second) * ratio;
                    cutPoint = new LongPair(point.First - deltaX, point.Second - deltaY);
                    // The cut point is added to the tail unless it equals the tail's current first
                    // point, so no point appears twice at the join.
                    if (linkedList.First.Value != cutPoint.Value)
                    {
                        linkedList.AddFirst(cutPoint.Value);   
                    }
                    break;
                }
                lastIndex = index;
            }
            // With a cut, the points after lastIndex are dropped from the input and the cut point
            // is appended, so both parts share it.
            if (cutPoint != null)
            {
                a.RemoveRange(lastIndex, a.Count - lastIndex);
                a.Add(cutPoint.Value);
            }
            else
            {
                // No cut means the whole path is no longer than distance. The first vertex
                // completes the tail and the input is emptied.
                linkedList.AddFirst(a[0]);
                a.Clear();
            }
            return linkedList;
        }

        /// <summary>
        /// Returns the start index of the edge nearest to toConvert, with the Euclidean distance
        /// and the nearest point on that edge. The test is done in double precision through
        /// PathSegment.ClosestPoint. With DoesPointLineHasToBeClosed false, the last-to-first edge
        /// is not considered. The strict &lt; keeps the lowest index on ties.
        /// </summary>
        public static int NearestPointOnContour(LongPair toConvert, List<LongPair> B, out double distance, out LongPair nearestPoint, bool DoesPointLineHasToBeClosed = true)
        {
            distance = double.MaxValue;
            int tmpResult = 0;
            Point3 hit = null;
            Point3 pT = new Point3(toConvert.First, toConvert.Second, 0);

            int count = DoesPointLineHasToBeClosed ? B.Count : B.Count - 1;

            for (int ati = 0; ati < count; ati++)
            {
                Point3 searchContourPoint = new Point3(B[ati].First, B[ati].Second, 0);
                // The last vertex pairs with vertex 0 only when the contour is closed. Otherwise
                // count already stops before the last vertex.
                int nextPolygonPoint = DoesPointLineHasToBeClosed && ati + 1 == B.Count ? 0 : ati + 1;
                Point3 nextContourPoint = new Point3(B[nextPolygonPoint].First, B[nextPolygonPoint].Second, 0);

                PathSegment pS = new PathSegment(searchContourPoint, nextContourPoint);
                Point3 retVal = pS.ClosestPoint(pT, true);

                double currentCandidate;
                if ((currentCandidate = retVal.Distance2Squared(pT)) < distance)
                {
                    distance = currentCandidate;
                    hit = retVal;
                    tmpResult = ati;
                }
            }
            // Squared distances are compared in the loop, and the square root is taken once at the
            // end.
            distance = Math.Sqrt(distance);
            // The hit coordinates are truncated to whole units.
            nearestPoint = new LongPair((long)hit.X, (long)hit.Y);
            return tmpResult;
        }

        public static PolygonSet SmoothOffset(this PolygonSet a, float delta)
        {
            // Smooths by shrinking with round joins and then growing back by the same amount,
            // which removes features narrower than twice delta and rounds sharp convex corners.
            PolygonSet paths = global::Geometry.Polygons.PolygonExtensions.Buffer(a, -delta, global::Printing.Plates.PlateShape.Round);
            // Try shrink. If we lose too many points, grow it back all the way
            if (paths.Count > a.Count * 1.5)
            {
                // The test compares path counts: if shrinking splits the set into more than 1.5
                // times as many paths as it had, the shrink is redone 300000 units deeper, and the
                // regrow below uses the same larger delta.
                delta += 300000f;
                paths = global::Geometry.Polygons.PolygonExtensions.Buffer(a, -delta, global::Printing.Plates.PlateShape.Round);
            }

            // Regrowing by the final delta brings the surviving parts back close to their original
            // size.
            return global::Geometry.Polygons.PolygonExtensions.Buffer(paths, delta, global::Printing.Plates.PlateShape.Round);
        }

        /// <summary>
        /// Returns the parts of a that do not survive an opening by delta world units. Typically
        /// these are narrow necks and thin strips. Both the opened shape and the final difference
        /// are smoothed with subtract.
        /// </summary>
        public static PolygonSet OffsetAndSimplify(this PolygonSet a, float delta, double subtract)
        {
            // delta is scaled by 10000000 to integer units. The regrow uses delta + 0.01, so the
            // opened shape reaches a little past a wherever it survived and no slivers remain
            // along those boundaries after the difference.
            PolygonSet con = global::Geometry.OffsetExtensions.GeometryExtensions.Smooth(global::Geometry.Polygons.PolygonExtensions.Buffer(global::Geometry.Polygons.PolygonExtensions.Buffer(a, -delta * 10000000f, global::Printing.Plates.PlateShape.Round), (delta + 0.01) * 10000000.0, global::Printing.Plates.PlateShape.Round), subtract);
            // The difference uses the NonZero fill rule, so overlapping paths in a count as filled
            // once.
            return global::Geometry.OffsetExtensions.GeometryExtensions.Smooth(global::Geometry.Polygons.PolygonExtensions.Difference(a, con, FillRule.NonZero), subtract);
        }

        /// <summary>
        /// Structural equality for path sets: same count, and each path equal point by point at the
        /// same index. Two null sets are treated as unequal.
        /// </summary>
        public class PolygonSetComparer : IEqualityComparer<PolygonSet>
        {
            public bool Equals(PolygonSet a, PolygonSet b)
            {
                if (a != null && b != null && a.Count == b.Count)
                    return a.Select((p, i) => p.SequenceEqual(b[i])).All(e => e);

                return false;
            }

            /// <summary>
            /// Using the path count as the hash is consistent with Equals, because equal sets
            /// always have the same count, but all sets with the same count share one bucket.
            /// </summary>
            public int GetHashCode(PolygonSet a)
            {
                return a.Count;
            }
        }

        public struct AnglePoint
        {
            public float Angle;

            public LongPair Point;
        }
    }
}
