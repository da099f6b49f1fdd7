/*
 * Orders a layer's islands and their polygons for printing, always choosing the one nearest the
 * writer's cursor, and remaps contour types to first-layer roles. PrintIslands takes islands from
 * GetIslandsToPrint and picks the nearest each time through FindNearestIsland and
 * DistanceToIsland. It passes each island to AddIslandPaths and ProcessSupportLayer, in an order
 * set by IsSimplified. AddIslandPaths gathers the island's polygons for the printer variant, then
 * prints them nearest-first, removing each one once it is printed. Segment checks build a smoothed
 * set of all region contours on first use and keep it in ContourCache. TryIntersectLayers pairs
 * the regions of two layers whose outer clip paths are equal.
 */
using PrintMaterialEstimation;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Devices.Controls;
using PolygonPaths;
using Geometry.OffsetExtensions;
using Layering;
using LongGeometry;
using ParallelLinqExtensions;
using PolygonGeometry;
using Printing.Enums;
using Printing.Contours;
using PolygonSets;
using Slicer.Toolpath;
using PrinterVariants;
using Point3 = Melvidor.Data.Point3;

// ReSharper disable CompareOfFloatsByEqualityOperator
namespace ContourPlanning
{
    public partial class ContourPrinter : IDeviceControls
    {
        /// <summary>
        /// Remapping applies only on layer 0, and only when the first layer is enabled, or when the
        /// no-raft first layer is enabled and the raft is off. Model contour variants collapse to
        /// FirstLayerModelContour and support kinds collapse to their first-layer base, interface
        /// or small role; any other type, or any other layer, comes back unchanged.
        /// </summary>
        private ContourType MapToFirstLayerRole(ContourType type)
        {
            if (layerIndex == 0 && (GetConfiguration().EnableFirstLayer || (GetConfiguration().EnableFirstLayerNoRaft && !GetConfiguration().EnableRaft)))
            {
                switch (type)
                {
                    case ContourType.ModelContour:
                    case ContourType.ModelInvisibleContour:
                    case ContourType.ModelContourOut:
                    case ContourType.ModelInvisibleContourOut:
                    case ContourType.ModelContourBottom:
                    case ContourType.ModelInvisibleContourBottom:
                    case ContourType.ModelContourBridge:
                    case ContourType.ModelInvisibleContourBridge:
                        return ContourType.FirstLayerModelContour;

                    case ContourType.SupportContour:
                    case ContourType.SupportInfill:
                        return ContourType.FirstLayerSupportBase;

                    case ContourType.SupportInterfaceContour:
                    case ContourType.SupportInterfaceInfill:
                    case ContourType.SupportInterfaceSmall:
                        return ContourType.FirstLayerSupportInterface;

                    case ContourType.SupportSmallContour:
                    case ContourType.SupportSmallInfill:
                        return ContourType.FirstLayerSupportSmall;
                }
            }
            return type;
        }

        /// <summary>
        /// Islands with a null Contour are skipped, so the result is null when no island has one.
        /// Because the comparison is strict, the earlier of two equally distant islands wins.
        /// Scores from DistanceToIsland are squared, which keeps the same order as plain distances.
        /// </summary>
        private Island FindNearestIsland(List<Island> fragments, Point3 point3Zero)
        {
            double distance = double.MaxValue;
            Island result = null;
            foreach (var fragment in fragments.Where(p => p.Contour != null))
            {
                double d = DistanceToIsland(fragment, point3Zero);

                if (d < distance)
                {
                    distance = d;
                    result = fragment;
                }

                // A squared distance of zero cannot be beaten, so the rest of the list is not
                // scanned.
                if (d == 0)
                {
                    break;
                }
            }

            return result;
        }

        private Polygon2 FindNearestPolygon(IEnumerable<Polygon2> polygons, LongPair point)
        {
            double distance = double.MaxValue;
            Polygon2 result = null;
            foreach (var polygon in polygons.Where(p => p.Count > 0))
            {
                // The score is the smallest squared distance of any vertex with the point, compared as
                // a distance. Empty polygons are skipped.
                double d = polygon.Min(p => p.SquaredDistanceTo(point));
                if (d < distance)
                {
                    distance = d;
                    result = polygon;
                }

                if (d == 0)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// The cursor is scaled by 10,000,000 into the polygons' integer units, so a point at (1.5,
        /// 0) becomes (15000000, 0). Only the vertices of the contour's first polygon are measured,
        /// so an edge that passes near the point does not lower the score.
        /// </summary>
        private double DistanceToIsland(Island fragment, Point3 point3Zero)
        {
            if (fragment.Contour != null)
            {
                LongPair pt0 = new LongPair(point3Zero.X * 10000000.0, point3Zero.Y * 10000000.0);
                return fragment.Contour.First().Min(p => p.SquaredDistanceTo(pt0));
            }

            return double.MaxValue;
        }

        /// <summary>
        /// Reports contact when either endpoint lands exactly on a vertex, or when the segment
        /// crosses any edge. The modulo index also checks the closing edge from the last vertex
        /// back to the first. A null polygon never touches.
        /// </summary>
        private bool SegmentTouchesPolygon(LongPair p0, LongPair p1, Polygon2 polyA)
        {
            if (polyA == null)
            {
                return false;
            }

            for (var i = 0; i < polyA.Count; i++)
            {
                if (p0.First == polyA[i].First && p0.Second == polyA[i].Second)
                {
                    return true;
                }

                if (p1.First == polyA[i].First && p1.Second == polyA[i].Second)
                {
                    return true;
                }

                if (PolygonExtensions.SegmentsIntersect(p0, p1, polyA[i], polyA[(i + 1) % polyA.Count]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The contour set is built and smoothed on the first call, then reused by every later call
        /// while ContourCache stays non-null.
        /// </summary>
        private bool IsSegmentBlocked(LongPair p0, LongPair p1)
        {
            if (ContourCache == null)
            {
                ContourCache = GeometryExtensions.Smooth(BuildPolygonTree(), 1000000.0);
            }

            return ContourCache.Any(p => SegmentTouchesPolygon(p0, p1, p));
        }

        /// <summary>
        /// Flattens the outer and hole contours of every region into one set. Hole entries whose
        /// kind is null are dropped; outer entries are added unfiltered. A null region list gives
        /// an empty set.
        /// </summary>
        private PolygonSet BuildPolygonTree()
        {
            List<SliceLayer> layers = new List<SliceLayer>();
            if (LayerSlices.GetRegions() != null)
            {
                layers.AddRange(LayerSlices.GetRegions());
            }

            PolygonSet result = new PolygonSet(0);
            foreach (SliceLayer itemLayers in layers)
            {
                if (itemLayers.GetOuterContours() != null)
                {
                    result.AddRange(itemLayers.GetOuterContours().Select(p => p.GetKind()));
                }

                if (itemLayers.GetHoleContours() != null)
                {
                    result.AddRange(itemLayers.GetHoleContours().Where(p => p.GetKind() != null).Select(p => p.GetKind()));
                }
            }

            return result;
        }

        /// <summary>
        /// Each island adds its contour perimeter, converted out of integer units by dividing by
        /// 10,000,000, plus its TotalVolume. A perimeter of 20,000,000 therefore adds 2.0. A null
        /// layer gives 0.
        /// </summary>
        private double CalculateLayerLength(Layer polyTree)
        {
            if (polyTree == null)
            {
                return 0;
            }

            double result = 0;
            foreach (var fragment in polyTree.GetSegments())
            {
                result += fragment.Contour.Sum(p => p.Perimeter()) / 10000000.0;
                result += fragment.TotalVolume();
            }

            return result;
        }

        /// <summary>
        /// The float divisor avoids integer division, so 90 seconds gives 1.5 rather than 1.
        /// </summary>
        private float SecondsToMinutes(int seconds)
        {
            return seconds / 60f;
        }

        /// <summary>
        /// Islands are consumed greedily: each pass removes the island nearest the current cursor,
        /// so the order follows where the previous island left the writer. The loop ends early if
        /// no remaining island has a contour.
        /// </summary>
        private void PrintIslands(Layer polyTree, bool extrusionOnlySno = false, ICollection<Island.SupportKind> types = null)
        {
            if (polyTree == null)
            {
                return;
            }

            List<Island> fragments = GetIslandsToPrint(polyTree, types);
            while (fragments.Count > 0)
            {
                Island nearestFragment = FindNearestIsland(fragments, GetWriter().Cursor);
                if (nearestFragment == null)
                {
                    break;
                }

                fragments.Remove(nearestFragment);

                // When extrusionOnlySno is set, an island whose top section has any fill gets no
                // paths and only support processing. Simplified islands print their paths before
                // support processing; the others print after it.
                if (nearestFragment.PrintContour && (!extrusionOnlySno || nearestFragment.TopSection.Fill.Count <= 0))
                {
                    ContourType pathExtrusionType = ExtrusionRoles[nearestFragment.Mode];
                    if (nearestFragment.IsSimplified)
                    {
                        AddIslandPaths(nearestFragment, pathExtrusionType, false);
                        ProcessSupportLayer(nearestFragment, false);
                    }
                    else
                    {
                        ProcessSupportLayer(nearestFragment, false);
                        AddIslandPaths(nearestFragment, pathExtrusionType, false);
                    }
                }
                else
                {
                    ProcessSupportLayer(nearestFragment, false);
                }
            }
        }

        /// <summary>
        /// A null filter keeps every segment; an empty filter keeps none.
        /// </summary>
        private List<Island> GetIslandsToPrint(Layer polyTree, ICollection<Island.SupportKind> types = null)
        {
            return types != null ? new List<Island>(polyTree.GetSegments()).Where(p => types.Any(o => o == p.Mode)).ToList() : new List<Island>(polyTree.GetSegments());
        }

        /// <summary>
        /// In Fast mode, unless addFilaOnly is set, the set collects the top contour points, the
        /// flattened infill support regions and the bottom contour points. Walls are added only
        /// when HybridSupport equals addFilaOnly. With hybrid support off, a normal call adds walls
        /// together with the rest. With it on, walls come only from a call that has addFilaOnly
        /// set, and that call adds nothing else.
        /// </summary>
        private void AddIslandPaths(Island fragment, ContourType pathExtrusionType, bool addFilaOnly = false)
        {
            PolygonSet layersPath = new PolygonSet(0);

            switch (PrintJob.Printer.Variant())
            {
                case ChamberMode.Fast:
                    if (!addFilaOnly)
                    {
                        layersPath.AddRange(fragment?.TopSection?.GetContourPoints() ?? new PolygonSet(0));

                        // tempQueue is the same instance as layersPath, so the infill regions are
                        // added to layersPath.
                        PolygonSet tempQueue = layersPath;
                        IEnumerable<Polygon2> temp;
                        if (fragment == null)
                        {
                            temp = null;
                        }
                        else
                        {
                            SliceLayer.SupportPaths supportPaths = fragment.InfillSection;
                            if (supportPaths == null)
                            {
                                temp = null;
                            }
                            else
                            {
                                temp = supportPaths.GetSupportRegions().SelectMany(p => p);
                            }
                        }

                        if (temp == null)
                        {
                            temp = new PolygonSet(0);
                        }

                        tempQueue.AddRange(temp);
                        layersPath.AddRange(fragment?.BottomSection?.GetContourPoints() ?? new PolygonSet(0));
                    }

                    if (PrintJob.Settings.HybridSupport == addFilaOnly)
                    {
                        layersPath.AddRange(fragment?.WallSection?.GetContourPoints() ?? new PolygonSet(0));
                    }

                    break;
                case ChamberMode.HighQuality:
                    // The island's own Contour set is used here, so the removals below take
                    // polygons out of fragment.Contour itself.
                    layersPath = fragment?.Contour;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            if (layersPath != null)
            {
                // Polygons print nearest-first from the cursor position. FindNearestPolygon skips
                // empty polygons, so if only empty ones remain it returns null and the loop stops.
                while (layersPath.Any(p => p != null))
                {
                    Polygon2 nearestPolygon = FindNearestPolygon(layersPath, GetWriter().GetCursorInMicrons());
                    if (nearestPolygon != null)
                    {
                        PrintPolygon(nearestPolygon, pathExtrusionType);
                        layersPath.Remove(nearestPolygon);
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Succeeds only when both lists have the same count and every previous region finds a
        /// current region with equal outer clip paths. The result follows the previous layer's
        /// order: for previous [A, B] and current [B', A'], where A' equals A, the indexes are [1,
        /// 0] and the result is [A', B']. Two previous regions may map to the same current region.
        /// </summary>
        private static bool TryIntersectLayers(List<SliceLayer> currentLayer, List<SliceLayer> previousLayer, out List<SliceLayer> result)
        {
            if (currentLayer.Count == previousLayer.Count)
            {
                int[] indexes = Enumerable.Repeat(-1, previousLayer.Count).ToArray();
                PolygonExtensions.PolygonSetComparer comparer = new PolygonExtensions.PolygonSetComparer();
                // The indexes found into currentPolygons are later used as indexes into
                // currentLayer, so this projection must keep the source order.
                List<PolygonSet> currentPolygons = ParallelQueryExtensions.AsParallelWithOptionalOrdering(currentLayer, true).Select(p => p.GetOuterClipPaths()).ToList();
                if (Parallel.For(0, previousLayer.Count, ParallelQueryExtensions.CreateParallelOptions(), (index, parallelLoop) =>
                {
                    // Each iteration writes only its own slot of indexes, so the parallel writes
                    // never share an element.
                    if (!parallelLoop.ShouldExitCurrentIteration)
                    {
                        PolygonSet line = previousLayer[index].GetOuterClipPaths();
                        for (int j = 0; j < currentPolygons.Count; j++)
                        {
                            if (currentPolygons[j] != null && comparer.Equals(line, currentPolygons[j]))
                            {
                                indexes[index] = j;
                                break;
                            }
                        }
                    }
                }).IsCompleted && !indexes.Contains(-1))
                {
                    // Result follows the previous layer's order. A previous region with no equal
                    // current region keeps index -1, and the call fails, so the caller matches
                    // regions by overlap instead.
                    result = Enumerable.Range(0, previousLayer.Count).Select(p => currentLayer[indexes[p]]).ToList();
                    return true;
                }
            }

            result = null;
            return false;
        }
    }
}
