/*
 * Thins and tidies integer polygons. The OffsetPath methods deduplicate each polygon with ClearUp,
 * optionally repair it with ClearClsTolerance when REPAIR_CLIPPER_OFFSET_ERROR is set, and then
 * simplify it. SimplifyPath reduces vertices by recursive farthest-point splitting in
 * FindReducePoints, measured with PointLineDistance, and then checks the seam where the ring
 * closes. The Area helpers test three Point3 values for near-collinearity.
 */
using PolygonSets;
using PolygonPaths;
using System;
using System.Collections.Generic;
using System.Linq;
using LongGeometry;
using PolygonGeometry;

namespace Geometry.Offsetting
{
    public static class PathProcessor
    {
        /// <summary>
        /// ClearUp drops each consecutive vertex within tolerance of the previous kept one, and
        /// drops a closing vertex that returns to the start.
        /// </summary>
        public static PolygonSet CleanPaths(PolygonSet a, long tolerance)
        {
            return PolygonExtensions.ToPaths(a.Select(p => ClearUp(p, tolerance)));
        }

        public static PolygonSet OffsetPathsRepaired(PolygonSet a, double distance, double checkDistance, bool CheckDist = false)
        {
            PolygonSet ret = new PolygonSet(0);

            foreach (Polygon2 q in a)
            {
                // With CheckDist, ClearUp at zero tolerance drops only exactly repeated
                // consecutive vertices before the repair and simplify steps.
                Polygon2 p = CheckDist ? ClearUp(q, 0) : PolygonExtensions.ToPath(q);

                if (Melvidor.Configuration.Configuration.REPAIR_CLIPPER_OFFSET_ERROR)
                {
                    p = ClearClsTolerance(p, distance, checkDistance);
                }

                p = SimplifyPath(p, distance);

                ret.Add(p);
            }

            return ret;
        }

        public static Polygon2 OffsetPath(Polygon2 a, double distance, double checkDistance, bool CheckDist = false)
        {
      
            Polygon2 p = CheckDist ? ClearUp(a, 0) : PolygonExtensions.ToPath(a);

            if (Melvidor.Configuration.Configuration.REPAIR_CLIPPER_OFFSET_ERROR)
            {
                p = ClearClsTolerance(p, distance, checkDistance);
            }

            p = SimplifyPath(p, distance);
                
            return p;
        }

        public static PolygonSet OffsetPaths(PolygonSet a, double distance, bool CheckDist = false)
        {
            PolygonSet ret = new PolygonSet(0);


            foreach (Polygon2 q in a)
            {
                Polygon2 p = PolygonExtensions.ToPath(q);

                // Unlike the repaired variants, this one simplifies before it removes duplicates.
                p = SimplifyPath(p, distance);      

                if (CheckDist)
                {
                    p = ClearUp(p, 0);
                }

                ret.Add(p);
            }

            return ret;
        }

        public static Polygon2 SimplifyPath(Polygon2 poly, double distance)
        {
            // Null input and polygons under five points are returned as the same object.
            if (poly == null || poly.Count < 5)
                return poly;

            int StartIdx = 0;
            int EndIdx = poly.Count - 1;

            List<int> keep = new List<int>();
            keep.Add(StartIdx);
            keep.Add(EndIdx);

            // Trailing points equal to the first are kept out of the search range, though keep
            // still holds the original last index. If every point matches the first, the result is
            // empty.
            while (poly[StartIdx].Equals(poly[EndIdx]))
            {
                EndIdx--;
                if (EndIdx < 0)
                {
                    return new Polygon2(0);
                }   
            }

            FindReducePoints(poly, StartIdx, EndIdx, distance, ref keep);

            Polygon2 npoly = new Polygon2(keep.Count);
            keep.Sort();

            npoly.AddRange(keep.Select(i => poly[i]));

            // The open-chain search cannot judge the closing seam. The last vertex is dropped if
            // it lies within distance of the line through the second-last and first vertices, and
            // the next check treats the first vertex the same way.
            if (npoly.Count > 3 && PointLineDistance(npoly[npoly.Count - 2], npoly[0], npoly[npoly.Count - 1]) <= distance)
            {
                npoly.RemoveAt(npoly.Count - 1);
            }

            if (npoly.Count > 3 && PointLineDistance(npoly[npoly.Count - 1], npoly[1], npoly[0]) <= distance)
            {
                npoly.RemoveAt(0);
            }

            // Fewer than three points cannot enclose an area, so the unsimplified input is
            // returned.
            if (npoly.Count < 3)
            {
                npoly = poly;
            }

            return npoly;
        }

        /// <summary>
        /// This is the same reduction without duplicate trimming, seam checks or the three-point
        /// fallback.
        /// </summary>
        public static Polygon2 SimplifyPathIndexed(Polygon2 poly, double distance)
        {
            if (poly == null || poly.Count < 5)
                return poly;

            int StartIdx = 0;
            int EndIdx = poly.Count - 1;

            List<int> keep = new List<int>() { StartIdx, EndIdx };

            FindReducePoints(poly, StartIdx, EndIdx, distance, ref keep);

            Polygon2 npoly = new Polygon2(keep.Count);
            keep.Sort();

            npoly.AddRange(keep.Select(i => poly[i]));

            return npoly;

        }

        /// <summary>
        /// Finds the vertex in [ptStart, ptEnd) farthest from the chord between the ends. If that
        /// vertex is beyond distance, it is kept and both halves are searched. Otherwise every
        /// point between the ends is dropped.
        /// </summary>
        private static void FindReducePoints(Polygon2 points, int ptStart, int ptEnd, double distance, ref List<int> keep)
        {
            double maxError = 0;
            int idxMaxError = 0;
            for (int i = ptStart; i < ptEnd; i++)
            {
                var dist = PointLineDistance(points[ptStart], points[ptEnd], points[i]);

                if (dist > maxError)
                {
                    maxError = dist;
                    idxMaxError = i;
                }
            }

            // idxMaxError stays 0 when no point has positive distance, so a perfectly straight run
            // stops the recursion.
            if (maxError > distance && idxMaxError != 0)
            {
                keep.Add(idxMaxError);
                FindReducePoints(points, ptStart, idxMaxError, distance, ref keep);
                FindReducePoints(points, idxMaxError, ptEnd, distance, ref keep);
            }
        }

        /// <summary>
        /// Gives the perpendicular distance from p to the line through s0 and s1, as twice the
        /// shoelace area over the base. For s0=(0,0), s1=(4,0), p=(1,3) the area is 6 and the
        /// result is 2*6/4 = 3.
        /// </summary>
        public static double PointLineDistance(LongPair s0, LongPair s1, LongPair p)
        {
            if (s0 == s1)
                return PolygonExtensions.DistanceTo(s0, p);

            double area = 0.5 * (
            (s0.First * s1.Second + s1.First * p.Second + p.First * s0.Second)
              - (s1.First * s0.Second + p.First * s1.Second + s0.First * p.Second));

            double latDif = s0.First - s1.First;
            double lonDif = s0.Second - s1.Second;
            double ln = Math.Sqrt(latDif * latDif + lonDif * lonDif);
            return Math.Abs((area / ln) * 2);
        }

        public static Polygon2 ClearClsTolerance(Polygon2 poly, double distance, double checkDistance)
        {
            var cleared = PolygonExtensions.ToPath(poly);

            if (cleared.Count < 5)
                return cleared;

            var minDist = checkDistance * 10000000 * 1.5;

            var minDist2 = minDist * minDist;
            var distance2 = distance * distance;

            // Polygons whose bounding box is narrower than ten times minDist on either axis are
            // returned unchanged.
            if (cleared.Max(p => p.First) - cleared.Min(p => p.First) < minDist*10 || cleared.Max(p => p.Second) - cleared.Min(p => p.Second) < minDist * 10)
            {
                    return cleared;
            }

            // Walks backwards over each wrapped triple idx, Current, Next. At i = Count that is
            // the last vertex, vertex 0 and vertex 1.
            for (int i = cleared.Count; i > 0; --i)
            {
                int idx = i - 1;
                int Current = i % cleared.Count;
                int Next = (i + 1) % cleared.Count;

                double Current_X = cleared[idx].First - cleared[Next].First;
                double Next_X = cleared[Current].First - cleared[Next].First;

                double Current_Y = cleared[idx].Second - cleared[Next].Second;
                double Next_Y = cleared[Current].Second - cleared[Next].Second;

                var CurrentSq = Current_X * Current_X + Current_Y * Current_Y;
                var NextSq = Next_X * Next_X + Next_Y * Next_Y;

                // If idx lies within distance of Next and Current lies within minDist of Next,
                // both Current and Next are cut out. The higher index goes first, so the lower one
                // still names the right vertex.
                if (CurrentSq <= distance2 && NextSq <= minDist2)
                {
                    cleared.RemoveAt(Math.Max(Current, Next));
                    cleared.RemoveAt(Math.Min(Current, Next));
                    --i;

                    if (cleared.Count < 5)
                        break;
                }
            }

            return cleared;
        }

        private static Polygon2 ClearUp(Polygon2 polygon, long tolerance = 0)
        {
            // An empty polygon is returned as is. A single point is removed by the closing check
            // below, so it comes back empty.
            if (polygon.Count == 0)
                return polygon;

            long tol = tolerance * tolerance;

            Polygon2 result = new Polygon2(0) { polygon.First() };

            for (int i = 1; i < polygon.Count; ++i)
            {
                if (PolygonExtensions.SquaredDistanceTo(polygon[i], result.Last()) > tol)
                    result.Add(polygon[i]);
            }

            if (PolygonExtensions.SquaredDistanceTo(result.First(), result.Last()) <= tol)
                result.Remove(result.Last());

            return result;
        }

        public static bool IsInTriangle(ref Melvidor.Data.Point3 v1, ref Melvidor.Data.Point3 v2, ref Melvidor.Data.Point3 v3)
        {
            return IsInTriangleWithTolerance(ref v1, ref v2, ref v3, 0f);
        }

        public static bool IsInTriangleWithTolerance(ref Melvidor.Data.Point3 v1, ref Melvidor.Data.Point3 v2, ref Melvidor.Data.Point3 v3, float eps)
        {
            // Returns true when the doubled signed area is within ±eps, meaning the points are
            // collinear or nearly so. IsInTriangle requires exactly zero.
            return IsWithinRange(Area(ref v1, ref v2, ref v3), -eps, eps);
        }

        public static bool IsWithinRange(double area, double minEdge, double maxEdge)
        {
            return area >= minEdge && area <= maxEdge;
        }

        public static double Area(Melvidor.Data.Point3 p1, Melvidor.Data.Point3 p2, Melvidor.Data.Point3 p3)
        {
            return Area(ref p1, ref p2, ref p3);
        }

        public static double Area(ref Melvidor.Data.Point3 p1, ref Melvidor.Data.Point3 p2, ref Melvidor.Data.Point3 p3)
        {
            // This is twice the signed area, positive for counterclockwise order: (0,0), (1,0),
            // (0,1) gives 1.
            return p1.X * (p2.Y - p3.Y) + p2.X * (p3.Y - p1.Y) + p3.X * (p1.Y - p2.Y);
        }
    }
}
