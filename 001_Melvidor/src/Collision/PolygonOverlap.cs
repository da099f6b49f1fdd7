/*
 * Tests whether two polygon sets come close to each other. A cheap bounding-box check with a
 * margin of mDistanceBetweenPathsBorders runs first, and only if the boxes are near does a
 * vertex-to-edge distance scan against mMaximumDistanceBetweenPoints run in both directions. Both
 * thresholds are fixed by the static constructor.
 */
using PolygonPaths;
using LongGeometry.Segments;
using LongGeometry;
using PolygonSets;

namespace Collision
{
    static class PolygonOverlap
    {
        static int mMaximumDistanceBetweenPoints;

        static int mDistanceBetweenPathsBorders;

        static PolygonOverlap()
        {
            mMaximumDistanceBetweenPoints = 1000000;
            mDistanceBetweenPathsBorders = 10000;
        }

        /// <summary>
        /// A and B are the min and max corners of the first box, and C and D of the second; the
        /// &amp;&amp; short-circuit skips the costly scan when the boxes are apart.
        /// </summary>
        public static bool AreOverlapping(LongPair cornerA, LongPair cornerB,
            LongPair cornerC, LongPair cornerD, PolygonSet polygonsA, PolygonSet polygonsB)
        {
            if (BoundsOverlap(cornerA, cornerB, cornerC, cornerD) && PolygonsIntersect(polygonsB, polygonsA))
            {
                return true;
            }

            return false;
        }

        public static bool PolygonsIntersect(PolygonSet polygonsA, PolygonSet polygonsB)
        {
            // Both directions are checked because only vertices are measured, and a vertex of
            // either set may lie near an edge of the other.
            foreach (Polygon2 contourB in polygonsB)
                if (ContourIntersectsPolygons(contourB, polygonsA))
                    return true;

            foreach (Polygon2 contourA in polygonsA)
                if (ContourIntersectsPolygons(contourA, polygonsB))
                    return true;

            return false;
        }

        public static bool ContourIntersectsPolygons(Polygon2 contourA, PolygonSet polygonsB)
        {
            foreach (Polygon2 contourB in polygonsB)
                if (ContourIntersectsContour(contourA, contourB))
                    return true;

            return false;
        }

        public static bool ContourIntersectsContour(Polygon2 a, Polygon2 b)
        {
            foreach (LongPair point in a)
            {
                // Every edge of b, including the closing edge from last to first, is measured
                // against each vertex of a, so b must hold at least one point.
                for(int b_i = 0; b_i < b.Count - 1; b_i++)
                {
                    var distancePointFromSegment = new Segment(b[b_i], b[b_i+1]);
                    if (distancePointFromSegment.DistanceTo(point) < mMaximumDistanceBetweenPoints)
                    {
                        return true;
                    }
                }

                var distanceLine = new Segment(b[b.Count - 1], b[0]);

                if (distanceLine.DistanceTo(point) < mMaximumDistanceBetweenPoints)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool BoundsOverlap(LongPair cornerA, LongPair cornerB,
            LongPair cornerC, LongPair cornerD)
        {
            // Example on x: the first box spans 0..100 and the second starts at 10050 with margin
            // 10000; 10050 is not above 10100, so the boxes still count as overlapping.
            if (cornerA.First < cornerD.First - mDistanceBetweenPathsBorders || cornerC.First > cornerB.First + mDistanceBetweenPathsBorders)
            {
                return false;
            }

            if (cornerA.Second < cornerD.Second - mDistanceBetweenPathsBorders || cornerC.Second > cornerB.Second + mDistanceBetweenPathsBorders)
            {
                return false;
            }

            return true;
        }
    }
}
