/*
 * Plans the print order of one slice layer's contours and fill paths. PrintLayerContours can flip
 * contour directions on alternating layers for metal profiles. It then wraps the layer's contours
 * and inner groups into lists of LayerStack and hands the hole lists, then the primary lists, to
 * PrintContourGroups. PrintContourGroups repeatedly sweeps the lists, picks a stack near the
 * writer cursor through FindNextContour and FindClosestContour, sets speedFactor, prints the stack
 * and removes it. BuildLayerPaths gathers fill and perimeter paths, sorts them from the cursor,
 * trims and extends them, prints them, then prints bridges in a second sorted pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Devices.Controls;
using PolygonPaths;
using LongGeometry;
using PathOrdering;
using PolygonGeometry;
using Printing.Enums;
using Printing.Contours;
using Slicer.Toolpath;
using Slicing.Layers;

namespace ContourPlanning
{
    public partial class ContourPrinter : IDeviceControls
    {
        private void PrintLayerContours(SliceLayer layer)
        {
            if (PrintJob.Settings.PrintingProfile.IsMetal)
            {
                // Even layers reverse only the inner groups at indices 0, 2, 4 and so on. Odd
                // layers reverse the outer contours, the hole contours and the inner groups at
                // indices 1, 3, 5. The printing direction of each set therefore alternates from
                // one layer to the next.
                if (layerIndex % 2 == 0)
                {
                    for (int i = 0; i < layer.GetInnerGroups().Count; i += 2)
                    {
                        foreach (PrintObject d in layer.GetInnerGroups()[i])
                        {
                            d.Reverse();
                        }
                    }
                }
                else
                {
                    foreach (PrintObject d in layer.GetOuterContours())
                    {
                        d.Reverse();
                    }

                    foreach (PrintObject d in layer.GetHoleContours())
                    {
                        d.Reverse();
                    }

                    for (int i = 1; i < layer.GetInnerGroups().Count; i += 2)
                    {
                        foreach (PrintObject d in layer.GetInnerGroups()[i])
                        {
                            d.Reverse();
                        }
                    }
                }
            }

            // Infill segment groups and outer contours share one list, so both compete as
            // candidates within the same group.
            List<LayerStack> primaryStacks = new List<LayerStack>()
                .Concat(layer.GetInfillPaths().GetInfillSegments()
                    .Select(DelegateCache.Instance.ToSegmentGroup))
                .Concat(layer.GetOuterContours()
                    .Select(DelegateCache.Instance.ToPathNode))
                .ToList();

            List<LayerStack> holeStacks = new List<LayerStack>()
                .Concat(layer.GetHoleContours()
                    .Select(DelegateCache.Instance.ToClosedPathNode))
                .ToList();

            // Index 0 of each group list holds the layer-level stacks and the inner groups follow
            // from index 1. The outside-or-inside sweep in PrintContourGroups depends on this
            // order.
            List<List<LayerStack>> holeGroups =
                new List<List<LayerStack>>() {holeStacks};
            List<List<LayerStack>> primaryGroups =
                new List<List<LayerStack>>() {primaryStacks};

            // Each inner group adds one list to each side, split by the WhereValid and
            // WhereInvalid filters, so both group lists keep the same indexing.
            holeGroups.AddRange(layer.GetInnerGroups()
                .Select(DelegateCache.Instance.WhereValid).Select(DelegateCache.Instance.SelectPathNodes));

            primaryGroups.AddRange(layer.GetInnerGroups()
                .Select(DelegateCache.Instance.WhereInvalid).Select(DelegateCache.Instance.SelectInvalidPathNodes));

            // Hole groups are printed completely before any primary group.
            PrintContourGroups(holeGroups, layer);
            PrintContourGroups(primaryGroups, layer);
        }

        private void PrintContourGroups(List<List<LayerStack>> groups, SliceLayer layer)
        {
            // Each pass takes at most one stack per group index; passes repeat until no group has
            // paths left.
            while (groups.Any(DelegateCache.Instance.HasAnyPaths))
            {
                bool isFirst = true;

                // With SL_PrintContoursFromOutside the sweep runs from index 0 upward; otherwise
                // it runs from the last index down to 0.
                for (int index = GetConfiguration().SL_PrintContoursFromOutside ? 0 : groups.Count() - 1;
                     GetConfiguration().SL_PrintContoursFromOutside && index < groups.Count ||
                     !GetConfiguration().SL_PrintContoursFromOutside && index >= 0;
                     index = GetConfiguration().SL_PrintContoursFromOutside ? index + 1 : index - 1)
                {
                    if (groups.Count > index && groups[index].Any())
                    {
                        var candidates = groups[index];

                        // Candidate priority: open non-seam segments first, then closed non-seam
                        // segments, and only then seam paths.
                        if (groups[index].Any(DelegateCache.Instance.IsOpenNonSeamPath))
                        {
                            candidates = groups[index].Where(DelegateCache.Instance.IsOpenNonSeamSegment).ToList();
                        }
                        else if (groups[index].Any(DelegateCache.Instance.IsClosedNonSeamPath))
                        {
                            candidates = groups[index].Where(DelegateCache.Instance.IsClosedNonSeamSegment).ToList();
                        }
                        else if (groups[index].Any())
                        {
                            candidates = groups[index].Where(DelegateCache.Instance.IsSeamPath).ToList();
                        }

                        // The first pick of a pass has no distance limit; later picks must lie
                        // within the limit computed in FindNextContour.
                        LayerStack next = FindNextContour(candidates, isFirst,
                            GetWriter().GetCursorInMicrons(), out LongPair startPoint);

                        // A null result means no candidate was close enough, which ends this
                        // sweep; the outer loop then starts a new pass with isFirst reset.
                        if (next == null)
                        {
                            break;
                        }
                        else
                        {
                            isFirst = false;
                        }

                        // Reset before each contour, so a slowdown from the previous contour never
                        // carries over.
                        speedFactor = 1;

                        if (next.IsNone && !next.IsEnabled && layerIndex > 0 &&
                            !PrintJob.Settings.CoolingTower)
                        {
                            // slowLength is the distance covered in PolygonMinTimeContourSlow
                            // seconds at SL_ContourSpeed, which is divided by 60 to give a
                            // per-second rate.
                            double slowLength = GetConfiguration().PolygonMinTimeContourSlow *
                                                (GetConfiguration().SL_ContourSpeed / 60d);
                            double totalLength = next.TotalUpTo(slowLength);

                            if (totalLength < slowLength)
                            {
                                double printTime = totalLength / (GetConfiguration().SL_ContourSpeed / 60d);

                                // Example: with a minimum time of 10, a ratio of 0.5 and a print
                                // time of 4, the factor is (4 - 10) * 0.5 / 10 + 1 = 0.7. A factor
                                // below zero is clamped to 0.
                                speedFactor = (printTime - GetConfiguration().PolygonMinTimeContourSlow) *
                                              GetConfiguration().PolygonContourSlowRatio /
                                              GetConfiguration().PolygonMinTimeContourSlow +
                                              1;
                                speedFactor = Math.Max(speedFactor, 0);
                            }
                        }

                        PrintContours(next.Layers, startPoint,
                            next.Status, layer, next.Origin,
                            next.Size,
                            groups[index]);

                        // The printed stack is removed so that later passes cannot select it
                        // again.
                        groups[index].Remove(next);
                    }
                }
            }
        }

        private LayerStack FindNextContour(IEnumerable<LayerStack> candidates, bool isFirst,
            LongPair position, out LongPair startPoint)
        {
            startPoint = default(LongPair);
            double maxDistance = Double.MaxValue;

            if (!isFirst)
            {
                // The limit is the inner contour offset for this kind of layer plus the largest of
                // the entrance, exit and lift lengths, plus 0.1, scaled by 1e7. Example: an offset
                // of 0.4 and a largest length of 1.0 give 1.5e7.
                maxDistance = ((layerIndex == 0 && GetConfiguration().EnableFirstLayer
                                   ? (GetConfiguration().EnableRaft || !GetConfiguration().EnableFirstLayerNoRaft
                                       ? GetConfiguration().FL_InnerContourOffset
                                       : GetConfiguration().FLNR_InnerContourOffset)
                                   : GetConfiguration().SL_InnerContourOffset) +
                               Math.Max(
                                   Math.Max(PrintJob.Configuration.ContourEntranceLength,
                                       PrintJob.Configuration.ContourExitLength),
                                   PrintJob.Configuration.R_LiftZMinLength) + 0.1) *
                              1e7;

                // The limit is squared because FindClosestContour compares it against squared
                // distances.
                maxDistance *= maxDistance;
            }

            return FindClosestContour(candidates, isFirst, position, maxDistance, out startPoint);
        }

        private LayerStack FindClosestContour(IEnumerable<LayerStack> candidates, bool isFirst, LongPair position,
            double maxDistance, out LongPair startPoint)
        {
            startPoint = default(LongPair);
            LayerStack closest = null;
            double bestDistance = Double.MaxValue;

            // Each candidate is measured from the start point of its first layer to the given
            // position.
            foreach (LayerStack candidate in candidates)
            {
                LongPair start =
                    candidate.Layers.First().StartPoint.ToIntPoint();
                double distance =
                    PolygonExtensions.SquaredDistanceTo(start, position);

                if (distance < bestDistance && distance < maxDistance)
                {
                    bestDistance = distance;
                    closest = candidate;
                    startPoint = start;
                    // After the first pick the search takes the first candidate inside the limit,
                    // not the nearest one. An almost zero distance also stops the search early.
                    if (!isFirst && distance < maxDistance)
                    {
                        break;
                    }

                    if (Math.Abs(distance) < 0.01) break;
                }
            }

            // When the chosen stack has the default Status, it may be replaced by a seam region
            // whose last end point lies within R_LiftZMinLength, scaled and squared, of the chosen
            // start point. startPoint keeps the original pick's start in that case.
            if (closest != null && closest.Status == default)
            {
                List<LayerStack> seamRegions = candidates.Where(DelegateCache.Instance.IsSeamRegion).ToList();

                if (seamRegions.Any())
                {
                    float maxLiftDistance = GetConfiguration().R_LiftZMinLength * 1e7f;
                    maxLiftDistance *= maxLiftDistance;
                    double bestLiftDistance = double.MaxValue;

                    foreach (LayerStack candidate in seamRegions)
                    {
                        double distance =
                            PolygonExtensions.SquaredDistanceTo(startPoint,
                                candidate.Layers.Last().EndPoint.ToIntPoint());

                        if (distance < bestLiftDistance && distance < maxLiftDistance)
                        {
                            bestLiftDistance = distance;
                            closest = candidate;
                        }
                    }
                }
            }

            return closest;
        }

        public void BuildLayerPaths(SliceLayer layer)
        {
            List<List<PathSegment>> paths =
                new List<List<PathSegment>>();

            // The order of these calls is the order in which the path lists enter the sorter.
            // Ironing paths are tagged VisibleDefTopInfill, and bottom surfaces receive the
            // VisibleBottomFirst flag.
            AppendPathLayers(paths, layer.GetPerimeterPaths().Fill, null, false);
            AppendPathLayers(paths, layer.GetContourPaths().Fill, null, false);
            AppendPathLayers(paths, layer.GetSkinPaths().Fill, null, false);
            AppendPathLayers(paths, layer.GetIroningPaths().Fill, ContourType.VisibleDefTopInfill, false);
            AppendPathLayers(paths, layer.GetTopSurface().Fill, null, false);
            AppendPathLayers(paths, layer.GetBottomSurface().Fill, null, GetConfiguration().VisibleBottomFirst);
            AppendPathLayers(paths, layer.GetOuterPerimeters().Fill, null, false);
            AppendPathLayers(paths, layer.GetInnerPerimeters().Fill, null, false);
            AppendPathLayers(paths, layer.GetGapPerimeters().Fill, null, false);
            AppendPathLayers(paths, layer.GetOuterPerimeters().GetPerimeterGroups(), null, false);
            AppendPathLayers(paths, layer.GetGapPerimeters().GetPerimeterGroups(), null, false);
            AppendPathLayers(paths, layer.GetInnerPerimeters().GetPerimeterGroups(), null, false);

            // Sorting starts from the current writer cursor so that the first list begins near
            // where the head is.
            paths = PathSorter.SortSegments(paths, GetWriter().Cursor);

            // Trimming happens before the extensions, so negligible segments are never lengthened.
            RemoveEmptyPaths(paths);
            ExtendInfillEnds(paths);
            PrintPathGroups(layer, paths);

            // PrintPathGroups has emptied the list by this point, so this pass sorts and prints
            // only the bridges, starting from the cursor left by the first pass.
            AppendPathLayers(paths, layer.Bridges.Fill, null, false);
            paths = PathSorter.SortSegments(paths, GetWriter().Cursor);
            PrintPathGroups(layer, paths);
        }

        private void RemoveEmptyPaths(List<List<PathSegment>> paths)
        {
            foreach (var path in paths)
            {
                // Only segments are removed; a list left empty is still consumed harmlessly by
                // PrintPathGroups.
                path.RemoveAll(DelegateCache.Instance.IsNegligibleLength);
            }
        }

        private void PrintPathGroups(SliceLayer layer, List<List<PathSegment>> paths)
        {
            while (paths.Any())
            {
                bool isFirst = true;

                // Before the first segment of each list, a support path found at that segment's
                // start point is printed first.
                foreach (PathSegment segment in paths.First())
                {
                    Polygon2 supportPath;

                    if (isFirst && TryGetSupportPath(layer, segment.StartPoint, out supportPath))
                    {
                        PrintPath(supportPath, true);
                    }

                    WriteSegment(segment, false, isFirst, true);
                    isFirst = false;
                }

                // The lists are consumed from the front, so the caller's list is empty on return.
                paths.RemoveAt(0);
            }
        }

        private void ExtendInfillEnds(List<List<PathSegment>> paths)
        {
            // Infill pattern 7 skips the extension entirely.
            if (PrintJob.Settings.InfillPattern == 7)
                return;
            
            foreach (var path in paths)
            {
                PathSegment firstPoint = path.FirstOrDefault();
                bool skip = firstPoint == null;

                // Only lists whose first segment uses the InvisibleInfill tool are extended.
                if (!skip) skip = !(firstPoint.GetTool() == ContourType.InvisibleInfill);

                if (!skip && path.Any())
                {
                    // The first segment grows by IV_InfillStartAdd through ResizeFromEnd, and the
                    // last grows by IV_InfillEndAdd through SetLengthFromStart. When a list has
                    // only one segment, both extensions apply to that same segment.
                    if (GetConfiguration().IV_InfillStartAdd > 0)
                        path.First()
                            .ResizeFromEnd(path.First().Length() + GetConfiguration().IV_InfillStartAdd);
                    if (GetConfiguration().IV_InfillEndAdd > 0)
                        path.Last().SetLengthFromStart(path.Last().Length() + GetConfiguration().IV_InfillEndAdd);
                }
            }
        }

        public void SetFanSpeed(int? speed)
        {
            // Without a Planner nothing happens, not even the writer command.
            if (Planner == null) return;
            if (speed != null)
            {
                GetWriter().SetFanSpeed((byte)speed.Value);
            }

            // A null speed skips the writer but is still passed to ApplyZoom together with the
            // current layer Z and index.
            Planner.ApplyZoom(
                LayerZ, layerIndex, speed, Emitter);
        }
    }
}
