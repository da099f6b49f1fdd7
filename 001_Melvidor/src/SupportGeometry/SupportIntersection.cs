/*
 * Decides whether two shapes on the integer LongPair grid touch, using a cheap bounding-box test
 * first and then a closeness test between their polylines. Closeness is measured from each vertex
 * of one path set to every segment of the other, in both directions. Each path is treated as a
 * closed ring.
 */
using LongGeometry;
using System.Collections.Generic;
using PolylineSegment = LongGeometry.Segments.Segment;

namespace SupportGeometry
{
    static class SupportIntersection
    {
        /// <summary>
        /// A vertex closer than this to a segment counts as touching, in grid units.
        /// </summary>
        private const int NearDistance = 1000000;

        /// <summary>
        /// Slack allowed on each side of the bounds comparison.
        /// </summary>
        private const int BoundsTolerance = 10000;

        public static bool IsIntersecting(LongPair p1, LongPair p2,
            LongPair p3, LongPair p4, List<List<LongPair>> cpl, List<List<LongPair>> pcl)
        {
            // The && operator short-circuits, so the per-segment distance work runs only when the
            // boxes overlap.
            return BoundsOverlap(p1, p2, p3, p4) && PathSetsIntersect(pcl, cpl);
        }

        public static bool PathSetsIntersect(List<List<LongPair>> p1, List<List<LongPair>> p2)
        {
            // Only vertices are measured, so the test runs from both sides to catch a vertex of
            // either set that lies near the other's edges.
            foreach (var pp2 in p2)
            {
                if (PathNearAnyPolyline(pp2, p1))
                    return true;
            }
            foreach (var pp1 in p1)
            {
                if (PathNearAnyPolyline(pp1, p2))
                    return true;
            }
            return false;
        }

        public static bool PathNearAnyPolyline(List<LongPair> p, List<List<LongPair>> l)
        {
            foreach (var lp in l)
            {
                if (AnyPointNearPolyline(p, lp))
                    return true;
            }
            return false;
        }

        public static bool AnyPointNearPolyline(List<LongPair> a, List<LongPair> b)
        {
            foreach (var p in a)
            {
                // b must hold at least one point, because b.Count - 1 indexes its last point for
                // the closing segment back to b[0].
                for (int i = 0; i < b.Count - 1; i++)
                {
                    PolylineSegment line = new PolylineSegment(b[i], b[i + 1]);
                    if (line.DistanceTo(p) < NearDistance)
                        return true;
                }
                PolylineSegment closing = new PolylineSegment(b[b.Count - 1], b[0]);
                if (closing.DistanceTo(p) < NearDistance)
                    return true;
            }
            return false;
        }

        public static bool BoundsOverlap(LongPair p1, LongPair p2,
            LongPair p3, LongPair p4)
        {
            // Returns true only when p1 >= p4 - tolerance and p3 <= p2 + tolerance on both axes;
            // e.g. p1.X = 0 and p4.X = 5000 still pass because 0 >= -5000.
            if (p1.X < p4.X - BoundsTolerance || p3.X > p2.X + BoundsTolerance)
                return false;
            return p1.Y >= p4.Y - BoundsTolerance && p3.Y <= p2.Y + BoundsTolerance;
        }
    }
}
