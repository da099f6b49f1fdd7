/*
 * Picks one point on each support-related polygon of an island, scored against a polygon set.
 * FindSupportPoints gathers the island's contour, support regions and top, bottom and wall
 * contours, then runs PickSupportPoint on each in parallel. PickSupportPoint measures each
 * vertex's distance to the set's nearest path and chooses a vertex from those distances.
 */
using PrintMaterialEstimation;
using PolygonGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using PolygonPaths;
using PolygonSets;
using LongGeometry;
using Melvidor.Configuration;
using Melvidor.Data;
using ParallelLinqExtensions;
using LayerPaths;

namespace SupportSeams
{
public class SupportLayerPath : LayerPathBase
{
public SupportLayerPath(Configuration a, bool b) : base (a, b)
{
}

protected override Point3 ComputeSeamPoint(Printing.Contours.PrintObject a)
{
throw new Exception();
}

public IEnumerable<KeyValuePair<Polygon2, LongPair>> FindSupportPoints(Island a, PolygonSet b)
{
       var model = b;
            
            // Safety check: if model doesn't have support polygons, return empty
            if (!model.Any())
            {
                return new List<KeyValuePair<Polygon2, LongPair>>();
            }

            // Distinct drops equal polygons gathered from more than one section.
            var supportPolygons = a.Contour
                .Concat(a.InfillSection.GetSupportRegions().SelectMany(p => p) ?? new List<Polygon2>())
                .Concat(a.TopSection.GetContourPoints() ?? new List<Polygon2>())
                .Concat(a.BottomSection.GetContourPoints() ?? new List<Polygon2>())
                .Concat(a.WallSection.GetContourPoints() ?? new List<Polygon2>())
                .Distinct();

            // Ordering is off, so the output order need not match the input order; pairs with a
            // null key are dropped.
            return ParallelQueryExtensions.AsParallelWithOptionalOrdering(supportPolygons, false)
                .Select(supportPolygon => PickSupportPoint(model, supportPolygon))
                .Where(p => p.Key != null)
                .ToList();
        }

        private static KeyValuePair<Polygon2, LongPair> PickSupportPoint(PolygonSet model, Polygon2 supportPolygon)
        {
            int maxDistIndex = 0;
            double maxDist = 0d;
            double minDist = double.MaxValue;

            // The lambda updates maxDist, maxDistIndex and minDist while ToList walks the vertices
            // in order; the strict > keeps the first vertex on a tie.
            List<PointDistance<LongPair, double>> distances = supportPolygon
                .Select((point, i) =>
                {
                    double dist = PolygonExtensions.NearestPointOnPaths(model, point, out _);
                    if (dist > maxDist)
                    {
                        maxDist = dist;
                        maxDistIndex = i;
                    }
                    minDist = Math.Min(dist, minDist);
                    return new PointDistance<LongPair, double>(point, dist);
                })
                .ToList();

            // Every vertex is at or above 2.5e15, so the polygon is skipped.
            if (minDist >= 2.5e15)
            {
                return new KeyValuePair<Polygon2, LongPair>(null, default);
            }

            if (maxDist <= 2.5e15)
            {
                return new KeyValuePair<Polygon2, LongPair>(supportPolygon, supportPolygon[maxDistIndex]);
            }

            // Example: distances [1, 3e15, 4e15, 2] give maxDistIndex 2; the backward search finds
            // index 0, so vertex 1 opens the run above the limit.
            int index = distances.FindLastIndex(maxDistIndex, p => p.Distance < 2.5e15);
            if (index == -1)
            {
                // Example: [4e15, 1] searches back from 0 and finds nothing, so the fallback gives
                // 1, and (1 + 1) % 2 wraps to vertex 0.
                index = distances.FindLastIndex(p => p.Distance < 2.5e15);
            }

            return new KeyValuePair<Polygon2, LongPair>(supportPolygon, supportPolygon[(index + 1) % supportPolygon.Count]);
        }
    }
}
