/*
 * Lazily yields, for each unordered pair of polygons, both polygons, a closest point on each and
 * their distance, as computed by ParallelClosestPairDistance.
 */
using LongGeometry;
#pragma warning disable 1591

namespace PolygonGeometry
{
    public abstract partial class PolygonProximity
    {
        private System.Collections.Generic.IEnumerable<System.Tuple<System.Collections.Generic.List<LongPair>, System.Collections.Generic.List<LongPair>, LongPair, LongPair, double>> GetPolygonPairDistances(System.Collections.Generic.IList<System.Collections.Generic.List<LongPair>> polygons)
        {
            int i = 0;
            int j;
            for (; i < polygons.Count; i++)
            {
                // Starting j at i + 1 visits each pair once with no self-pairs, so three polygons
                // give (0,1), (0,2), (1,2), and fewer than two give nothing.
                for (j = i + 1; j < polygons.Count; j++)
                {
                    LongPair closestP1;
                    LongPair closestP2;
                    double distance = PathSegmentation.PathBuilder.ParallelClosestPairDistance(polygons[i], polygons[j], out closestP1, out closestP2);
                    // Distances are computed only as the caller enumerates, and again on each new
                    // enumeration.
                    yield return System.Tuple.Create(polygons[i], polygons[j], closestP1, closestP2, distance);
                }
            }
        }

    }
}
