/*
 * Geometry helpers: a brute-force search for the closest pair of vertices between two polygons,
 * and a lazy conversion of a segment chain into its sequence of points.
 */
using PolygonPaths;
using LongGeometry;
using PolygonGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Data;

namespace Geometry3
{
    public static class GeometryExtensions
    {
        /// <summary>
        /// Compares every vertex of first with every vertex of second, so cost grows as first.Count
        /// times second.Count; on ties the earliest pair found is kept because only a strictly
        /// smaller distance replaces it.
        /// </summary>
        public static double FindClosestPair(Polygon2 first, Polygon2 second, out LongPair closestInFirst, out LongPair closestInSecond)
        {
            if (first == null || second == null)
            {
                throw new ArgumentNullException();
            }
            if (first.Count == 0 || second.Count == 0)
            {
                throw new ArgumentException(StringResources.StringTable.GetMessage(35124));
            }
            // Squared distances are compared throughout and one square root is taken at the end;
            // e.g. a best squared value of 25 returns 5.
            double bestSquared = double.MaxValue;
            LongPair bestFirst = default(LongPair);
            LongPair bestSecond = default(LongPair);
            for (int i = 0; i < first.Count; i++)
            {
                LongPair candidateFirst = default(LongPair);
                LongPair candidateSecond = default(LongPair);
                double candidateSquared = double.MaxValue;
                foreach (LongPair point in second)
                {
                    double distance = PolygonExtensions.SquaredDistanceTo(first[i], point);
                    if (distance < candidateSquared)
                    {
                        candidateSquared = distance;
                        candidateFirst = first[i];
                        candidateSecond = point;
                    }
                }
                if (candidateSquared < bestSquared)
                {
                    bestSquared = candidateSquared;
                    bestFirst = candidateFirst;
                    bestSecond = candidateSecond;
                }
            }
            closestInFirst = bestFirst;
            closestInSecond = bestSecond;
            return Math.Sqrt(bestSquared);
        }

        public static IEnumerable<Point3> ToPoints(this List<PathSegment> segments)
        {
            if (segments != null && segments.Count != 0)
            {
                // Yields n+1 points for n segments, starting with the first segment's start point;
                // as an iterator, the null check runs only when enumeration begins.
                yield return segments.First<PathSegment>().StartPoint;
                foreach (PathSegment segment in segments)
                {
                    yield return segment.EndPoint;
                }
            }
        }
    }
}
