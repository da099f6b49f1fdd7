/*
 * Plans and times the printing of one slice for a ContourPrinter. PlanPath orders the regions from
 * LayerSlices into the shared Layers list. It orders them either by nearness to a start point or
 * by matching them against the previous slice's layers, then slots leftover regions between
 * neighbours. MoveTo and MoveToPoint turn a target point into a writer move, filling in LayerZ,
 * flow and a floored speed, and advance the writer's Cursor so each move's length is measured from
 * the last one. EstimateTime adds up length over speed for the path groups of a layer, with
 * SumFillTime handling the fill lists.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ContourPlanning;

using ParallelLinqExtensions;
using Printing.Enums;
using Slicing.Layers;
using Melvidor.Data;
using PolygonGeometry;
using Devices.Controls;
using PolygonPaths;
using Slicer.Toolpath;
using PolygonSets;
using InfillSegmentGroups;
using Melvidor.PrintFeatures;
using Printing.Contours;
using PrintInfill;
using LongGeometry;

public partial class ContourPrinter : IDeviceControls
{
    /// <summary>
    /// Rebuilds Layers from scratch on each call. Only the branch with previous layers and a failed
    /// TryIntersectLayers reaches the final insertion pass; the other branches return early.
    /// </summary>
    public void PlanPath(List<SliceLayer> previousLayers, LongPair startPoint)
    {
        Layers = new List<SliceLayer>();
        List<SliceLayer> regions = LayerSlices.GetRegions();
        if (regions.Count == 1)
        {
            Layers = regions.Select((SliceLayer x) => x).ToList();
            return;
        }
        else if (previousLayers == null)
        {
            while (regions.Count > 0)
            {
                // startPoint never changes inside this loop, so regions end up sorted by their
                // start point's distance to it rather than chained from one region to the next.
                SliceLayer closest = regions.MinBy((SliceLayer x) => x.GetStartPoint().SquaredDistanceTo(startPoint));
                Layers.Add(closest);
                regions.Remove(closest);
            }
            return;
        }
        else
        {
            // Layers is an out argument here, so when this fails it is reset below before the
            // per-layer matching starts.
            if (TryIntersectLayers(regions, previousLayers, out Layers))
            {
                return;
            }
            Layers = new List<SliceLayer>();
            for (int i = 0; i < previousLayers.Count; i++)
            {
                var previousCP = previousLayers[i].GetOuterClipPaths();
                // A region matches a previous layer when either outer clip path holds the other.
                // The bag fills from parallel work, so its order does not follow the order of
                // regions.
                ConcurrentBag<SliceLayer> intersectingConcurrent = new ConcurrentBag<SliceLayer>();
                Parallel.ForEach(regions, ParallelQueryExtensions.CreateParallelOptions(), delegate(SliceLayer x)
                {
                    if (x.GetOuterClipPaths().Holds(previousCP))
                    {
                        intersectingConcurrent.Add(x);
                    }
                    else if (previousCP.Holds(x.GetOuterClipPaths()))
                    {
                        intersectingConcurrent.Add(x);
                    }
                });
                List<SliceLayer> intersectingSeams = intersectingConcurrent.Where((SliceLayer x) => !Layers.Contains(x)).ToList();
                // A region that overlaps several previous layers is added only for the first of
                // them, so Layers holds no duplicates.
                if (intersectingSeams.Count == 1)
                {
                    Layers.Add(intersectingSeams.First());
                    continue;
                }
                if (intersectingSeams.Count > 1)
                {
                    SliceLayer entended;
                    if (i > 0)
                    {
                        // The reference point is the seam of the last non-empty outer contour of
                        // the layer before i; the region with a seam nearest to it goes first.
                        LongPair previousLayerOuterSeamPoint = previousLayers[i - 1].GetSeamPoints()[previousLayers[i - 1].GetOuterContours().FindLastIndex((PrintObject x) => !x.IsEmpty())];
                        entended = intersectingSeams.MinBy((SliceLayer x) => x.GetSeamPoints().Min((LongPair y) => y.SquaredDistanceTo(previousLayerOuterSeamPoint)));
                    }
                    else if (previousLayers.Count > 1)
                    {
                        LongPair previousLayerOuterSeamPoint2 = previousLayers[1].GetSeamPoints()[previousLayers[1].GetOuterContours().FindLastIndex((PrintObject x) => !x.IsEmpty())];
                        // Unlike the i > 0 branch, this branch takes the region whose farthest
                        // seam is farthest from layer 1's seam. Max throws when a region has no
                        // seam.
                        entended = intersectingSeams.MaxBy((SliceLayer x) => x.GetSeamPoints().Max((LongPair y) => y.SquaredDistanceTo(previousLayerOuterSeamPoint2)));
                    }
                    else
                    {
                        // With a single previous layer there is no other layer's seam to compare
                        // against, so the region earliest in regions goes first.
                        entended = intersectingSeams.MinBy((SliceLayer x) => regions.IndexOf(x));
                    }
                    Layers.Add(entended);
                    intersectingSeams.Remove(entended);
                    while (intersectingSeams.Count > 0)
                    {
                        LongPair closestLastPoint = entended.GetStartPoint();
                        // The rest of the group is chained greedily: each next region is the one
                        // whose first seam point lies nearest the start point of the region just
                        // added.
                        entended = intersectingSeams.MinBy((SliceLayer x) => x.GetSeamPoints().FirstOrDefault().SquaredDistanceTo(closestLastPoint));
                        Layers.Add(entended);
                        intersectingSeams.Remove(entended);
                    }
                }
            }
        }
        // Regions matched by no previous layer are inserted one at a time at the spot where they
        // add the least detour.
        List<SliceLayer> notIntersectingSeams = (from x in regions.AsParallelWithOptionalOrdering(false)
            where !Layers.Contains(x)
            select x).ToList();
        while (notIntersectingSeams.Count != 0)
        {
            SliceLayer notInsertedSeam = notIntersectingSeams.First();
            int index = -1;
            double minDistance = double.MaxValue;
            // For each neighbouring pair j, j+1 the cost is the sum of both start points'
            // distances to the new region's start. Example: A at (0,0), B at (10,0) and a new
            // start at (5,0) give 5+5=10 for j=0, so it goes between them. With fewer than two
            // entries the loop does not run, index stays -1 and the region goes to the front.
            for (int j = 0; j < Layers.Count - 1; j++)
            {
                LongPair until = notInsertedSeam.GetStartPoint();
                double currentDistance = Layers[j].GetStartPoint().DistanceTo(until) + Layers[j + 1].GetStartPoint().DistanceTo(until);
                if (currentDistance < minDistance)
                {
                    minDistance = currentDistance;
                    index = j;
                }
            }
            Layers.Insert(index + 1, notInsertedSeam);
            notIntersectingSeams.Remove(notInsertedSeam);
        }
    }

    /// <summary>
    /// Returns false without grid support, and with SHELL_BOTTOM set it also returns false for
    /// layerIndex up to SHELL_BOTTOM_LAYERS. With SHELL_BOTTOM_LAYERS of 3, indices 0 to 3 give
    /// false and 4 gives true; with SHELL_BOTTOM off the result is just UseGridSupport.
    /// </summary>
    private bool IsShellLayer(int layerIndex)
    {
        if (!UseGridSupport || (!(GetConfiguration().SHELL_BOTTOM && layerIndex > GetConfiguration().SHELL_BOTTOM_LAYERS) && GetConfiguration().SHELL_BOTTOM))
        {
            return false;
        }
        return true;
    }

    private void MoveTo(Point3 point, ContourType type, double? z, ContourType? speedType = null)
    {
        // A null z keeps the move on the current LayerZ.
        double? targetZ = z;
        MoveToPoint(new Point3(point.X, point.Y, targetZ ?? LayerZ), type, speedType);
    }

    private void MoveToPoint(Point3 point, ContourType type, ContourType? speedType)
    {
        // The distance from the writer's Cursor, which the previous move left at its end point,
        // drives the extrusion amount.
        double distance = GetWriter().Cursor.Distance2(point);
        // The extruded feature and the speed feature both pass through MapToFirstLayerRole;
        // speedType lets a move extrude as one feature while running at another feature's speed.
        ContourType feature = MapToFirstLayerRole(type);
        ContourType speedFeature = speedType ?? type;
        speedFeature = MapToFirstLayerRole(speedFeature);
        double flow = ComputeFlow(feature, distance);
        int speed = (int)(PrintFeatureExtensions.GetSpeed(speedFeature, GetConfiguration()) * speedFactor);
        speed = ApplyMaterialSpeed(speed);
        // The floor is applied after speedFactor and the material speed, so neither can push the
        // speed below MinSpeedLimit.
        if (speed < GetConfiguration().MinSpeedLimit)
        {
            speed = GetConfiguration().MinSpeedLimit;
        }
        // One writer mode takes the amount for this move alone. The other takes a running total,
        // so the amount is added to ExtrusionLength before the write.
        if (GetWriter().IsPrinterBusy())
        {
            GetWriter().SendMove(point.X, point.Y, point.Z, speed, distance * flow, feature);
        }
        else
        {
            GetWriter().ExtrusionLength += distance * flow;
            GetWriter().SendMove(point.X, point.Y, point.Z, speed, GetWriter().ExtrusionLength, feature);
        }
        // Updating Cursor last makes the next call measure its distance from this point.
        GetWriter().Cursor = point;
    }

    /// <summary>
    /// Returns a sum of length divided by speed over the layer's path groups. Outer, hole,
    /// contour-point and inner-group lengths are divided by 10000000 before use, and each
    /// configured speed is divided by 60.
    /// </summary>
    public double EstimateTime(SliceLayer layer)
    {
        double time = 0.0;
        double sum = 0.0;
        if (layer.GetOuterContours() != null)
        {
            sum += layer.GetOuterContours().Sum((PrintObject x) => x.GetKind().Perimeter());
        }
        if (layer.GetHoleContours() != null)
        {
            sum += layer.GetHoleContours().Sum((PrintObject x) => x.GetKind().Perimeter());
        }
        time += sum / 10000000.0 / (GetConfiguration().SL_ContourSpeed / 60.0);
        double distance;
        if (layer.GetInfillPaths() == null)
        {
            distance = 0.0;
        }
        else
        {
            // The per-segment lengths come from the shared DelegateCache selector.
            IEnumerable<SliceLayer.InfillPaths.InfillSegment> source = layer.GetInfillPaths().GetInfillSegments();
            Func<SliceLayer.InfillPaths.InfillSegment, double> selector;
            selector = DelegateCache.Instance.TotalSegmentLength;
            distance = source.Sum(selector);
        }
        time += distance / (GetConfiguration().SL_ContourSpeed / 60.0);
        // Each fill group is timed through SumFillTime with the speed of its own first segment's
        // tool.
        time += SumFillTime(layer.GetIroningPaths().Fill);
        time += SumFillTime(layer.GetContourPaths().Fill);
        time += SumFillTime(layer.GetSkinPaths().Fill);
        time += SumFillTime(layer.GetTopSurface().Fill);
        time += SumFillTime(layer.GetBottomSurface().Fill);
        time += SumFillTime(layer.Bridges.Fill);
        time += SumFillTime(layer.GetOuterPerimeters().Fill);
        time += SumFillTime(layer.GetInnerPerimeters().Fill);
        time += SumFillTime(layer.GetGapPerimeters().Fill);
        double contourLength;
        // A missing contour point list counts as zero length rather than failing.
        if (layer.GetContourPaths().GetContourPoints() == null)
        {
            contourLength = 0.0;
        }
        else
        {
            contourLength = layer.GetContourPaths().GetContourPoints().PerimeterSum();
        }
        distance = contourLength;
        time += distance / 10000000.0 / (GetConfiguration().VDB_ContourSpeed / 60.0);
        // Inner groups are flattened so every contour in every group adds its perimeter.
        distance = layer.GetInnerGroups().SelectMany((List<PrintObject> x) => x).Sum((PrintObject x) => x.GetKind().Perimeter());
        time += distance / 10000000.0 / (GetConfiguration().SL_InnerContourSpeed / 60.0);
        return time;
    }

    private double SumFillTime(List<List<PathSegment>> fill)
    {
        // The tool of the very first segment sets the speed for the whole fill; an empty fill
        // gives null, and byte.MaxValue cast to ContourType is looked up instead.
        ContourType? tool = fill.FirstOrDefault()?.FirstOrDefault()?.GetTool();
        // The speed is divided by 60 in integer arithmetic before it divides the total length; a
        // speed of 3000 gives 50, so 500 units of path give 10.
        int speed = PrintFeatureExtensions.GetSpeed(tool ?? (ContourType)byte.MaxValue, GetConfiguration()) / 60;
        return fill.Sum((List<PathSegment> x) => x.Sum((PathSegment y) => y.Length())) / speed;
    }
}
