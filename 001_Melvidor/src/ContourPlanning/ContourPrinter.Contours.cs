/*
 * Turns slice contours into moves on the shared writer for a contour printer. Closed polygons are
 * rotated to a chosen start, trimmed at both ends and traced. Segment groups can get an entrance
 * approach, nested stacks spliced in at nearby points, and an exit move. PrintContours drives a
 * group: optional support travel, then TryPrintApproach, then PrintNestedContours or, on shell
 * layers, PrintRampedPath, and finally PrintContourExit. PrintRampedPath pulls its start points
 * toward SupportPaths through MatchContourPoints and InterpolatePoint, then climbs one slice
 * thickness across the lap.
 */
using Devices.Controls;
using LongGeometry;
using PolygonPaths;
using PolygonGeometry;
using Printing.Enums;
using Slicer.Toolpath;
using Slicing.Layers;
using StringResources;
using Melvidor.Data;
using Melvidor.PrintFeatures;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ContourPlanning
{
    public partial class ContourPrinter : IDeviceControls
    {
        /// <summary>
        /// Traces a closed polygon once. The first point is reached as a Jump and every later point
        /// is printed as the given type.
        /// </summary>
        private void PrintPolygon(Polygon2 polygon, ContourType type)
        {
            if (polygon.Count == 0)
                return;
            GetWriter().SendCommand(StringTable.GetMessage(34498));
            // speedFactor is shared state that later speed calculations such as PrintRampedPath
            // multiply by; it is reset to 1 here.
            speedFactor = 1;
            int startIndex;
            // A start point stored in SupportRegions for this polygon takes priority. If the
            // lookup is null or has no entry, InsertPointIndex picks the start from the writer
            // cursor in microns.
            if (SupportRegions.GetSettingsByKind()?.ContainsKey(polygon) ?? false)
            {
                LongPair first = SupportRegions.GetSettingsByKind()[polygon];
                startIndex = polygon.IndexOf(first);
            }
            else
            {
                startIndex = ContourSlicing.SliceLayer.InsertPointIndex(polygon, GetWriter().GetCursorInMicrons());
            }
            // Rotates the polygon so startIndex comes first, then repeats the first point to close
            // the loop; e.g. 4 points with startIndex 2 give p2, p3, p0, p1, p2.
            Polygon2 current = new Polygon2(polygon.Count);
            current.AddRange(polygon.Skip(startIndex));
            current.AddRange(polygon.Take(startIndex));
            current.Add(current[0]);

            // Both cut lengths are multiplied by 10,000,000 before they are applied to the start
            // and the tail of the closed path; e.g. 0.05 becomes 500,000.
            float startCut = GetConfiguration().CutContourSupportStart * 10000000;
            float tailCut = GetConfiguration().CutContourSupport * 10000000;
            current.TrimStart(startCut);
            current.ExtractTail(tailCut);
            // flag marks only the first point: it is reached as a Jump, and ExtrudeIdle is sent
            // after that single move when R_ForwardIdle is positive.
            bool flag = true;
            foreach (LongPair point in current)
            {
                MoveToScaledPoint(point, flag ? ContourType.Jump : type, LayerZ);
                if (flag && GetConfiguration().R_ForwardIdle > 0)
                    GetWriter()
                        .ExtrudeIdle();
                flag = false;
            }
        }
        /// <summary>
        /// Prints one group of segments with optional support travel, entrance, nested stacks and
        /// exit. An empty group sends nothing, not even the opening command.
        /// </summary>
        private void PrintContours(List<PathSegment> segments, LongPair startPoint, LayerStack.ContourGroupKind kind, SliceLayer supportLayer,
            Point3 entrancePoint, Point3 exitPoint, List<LayerStack> nestedStacks)
        {
            if (segments.Count == 0)
                return;
            GetWriter().SendCommand(StringTable.GetMessage(22852));
            LongPair entryPoint = startPoint;
            // Shell layers skip the entrance and take the ramped branch below, which returns
            // before the exit move.
            bool isLastZLayer = IsShellLayer(layerIndex);

            if (kind == LayerStack.ContourGroupKind.Jump && supportLayer != null && TryGetSupportPoint(supportLayer, entryPoint, out Polygon2 supportPath))
                PrintPath(supportPath, true);
            // flag tells PrintNestedContours whether it must still travel to the first segment. It
            // turns false only when TryPrintApproach has already moved onto the start point.
            bool flag = true;
            if (GetConfiguration().ContourEntranceLength > 0 && !isLastZLayer)
            {
                if (segments.First().GetTool().IsPrimaryContour() ||
                    (segments.First().GetTool().IsInvisibleContour() && !GetConfiguration().SL_PrintContoursFromOutside))
                {
                    if (kind == LayerStack.ContourGroupKind.Print)
                    {
                        // Each cut length must stay below its entrance or exit length, otherwise
                        // the group is rejected with an exception before any move is sent.
                        if (GetConfiguration().CutContourSecondStart >= GetConfiguration().ContourEntranceLength ||
                            GetConfiguration().CutContourSecond >= GetConfiguration().ContourExitLength)
                            throw new Exception(StringTable.GetMessage(34532));

                        // num is 2π minus the angle from Point3.AngleAtPoint for the last
                        // segment's end, a point built from the entry point, and the first
                        // segment's start. Half of num goes to ComputeArcPoint, replacing the
                        // caller's entrancePoint; e.g. an angle of π/2 gives num 3π/2 and a half
                        // of 3π/4.
                        double num = 2d * Math.PI - Point3.AngleAtPoint(segments.Last().EndPoint, new Point3(entryPoint, 1e7, 0), segments.First().StartPoint);
                        entrancePoint = ContourSlicing.SliceLayer.ComputeArcPoint(new Point3(entryPoint, 1e7, 0), segments.First().StartPoint, num / 2, GetConfiguration().ContourEntranceLength, true);
                    }

                    flag = !TryPrintApproach(supportLayer, segments[0].GetTool(), segments[0].StartPoint, entrancePoint);
                }
            }

            if (isLastZLayer)
            {
                // Shell layers are printed as one ramped lap, in the direction of the previous
                // layer's parts it is matched with, instead of flat contours.
                // Entrance, nested contours and exit are all skipped.
                PrintRampedPath(segments.Select(i => new PathSegment(i.StartPoint.Clone(), i.EndPoint.Clone()))
                        .ToList(), GetConfiguration());
                // Returning here also skips PrintContourExit. The ramp receives new segments with
                // cloned points, so MatchContourPoints rewriting them leaves the caller's segments
                // unchanged.
                return;
            }
            else
            {
                PrintNestedContours(supportLayer, segments, flag, nestedStacks);
            }

            PrintContourExit(segments.Last().GetTool(), exitPoint);
        }
        /// <summary>
        /// After each segment end, a stack with more than one layer whose first start or last end
        /// lies within R_LiftZMinLength of that end is printed recursively. A spliced stack is
        /// removed from stacks, so it prints once.
        /// </summary>
        private void PrintNestedContours(SliceLayer supportLayer, List<PathSegment> segments, bool isFirst, List<LayerStack> stacks)
        {
            List<LayerStack> list = stacks.Where(i => i.Layers.Count > 1).ToList();
            // The limit is squared to compare with squared distances; e.g. 2 becomes 4, so a stack
            // start at squared distance 1 qualifies.
            float minLengthSq = GetConfiguration().R_LiftZMinLength;
            minLengthSq *= minLengthSq;
            // Misc-range groups are written straight through with no travel or nested stacks; only
            // the first WriteSegment call gets isFirst true.
            if (segments.First().GetTool().IsMiscRange())
            {
                foreach (PathSegment item in segments)
                {
                    WriteSegment(item, false, isFirst, true);
                    isFirst = false;
                }
            }
            else
            {
                for (int index = 0; index < segments.Count; index++)
                {
                    Point3 endPoint = segments[index].EndPoint;
                    ContourType tool = segments[index].GetTool();
                    // The first segment is reached by a support path when one is found, otherwise
                    // by a direct ModelContour move to its start.
                    if (isFirst)
                    {
                        if (supportLayer != null &&
                            TryGetSupportPath(supportLayer, segments[index].StartPoint, out Polygon2 supportPath))
                            PrintPath(supportPath, true);
                        else
                            MoveToScaledPoint(segments[index].StartPoint.ToIntPoint(), ContourType.ModelContour,
                                LayerZ);
                        isFirst = false;
                    }

                    MoveToPointAtZ(endPoint, tool, LayerZ);
                    // next and previous wrap around the list ends. A stack is spliced only where
                    // the current end is nearer to it than a neighbouring end is.
                    Point3 next = segments[((index + 1 < segments.Count) ? (index + 1) : 0)].EndPoint;
                    Point3 previous = segments[((index - 1 > 0) ? (index - 1) : (segments.Count - 1))].EndPoint;
                    bool printedNested = false;
                    for (int stackIndex = 0; stackIndex < list.Count; stackIndex++)
                    {
                        LayerStack stack = list[stackIndex];
                        List<PathSegment> nested = null;
                        double startDistance = endPoint.Distance2Squared(stack.Layers.First().StartPoint);
                        double endDistance = endPoint.Distance2Squared(stack.Layers.Last().EndPoint);
                        // Forward case: the stack's start is the nearer side and lies within the
                        // limit; e.g. startDistance 1, endDistance 9 and a limit of 4 take this
                        // branch.
                        if (startDistance <= endDistance && startDistance < minLengthSq)
                        {
                            if (next.Distance2Squared(stack.Layers.First().StartPoint) > startDistance ||
                                (index == 0 && previous.Distance2Squared(stack.Layers.First().StartPoint) > startDistance))
                            {
                                nested = stack.Layers;
                            }
                        }
                        else if (startDistance >= endDistance && endPoint.DistanceSquared(stack.Layers.Last().EndPoint) < minLengthSq)
                        {
                            if (next.Distance2Squared(stack.Layers.Last().EndPoint) > endDistance ||
                                (index == 0 && previous.Distance2Squared(stack.Layers.Last().EndPoint) >
                                 endDistance))
                            {
                                // Backward case: the list order and each segment are reversed in
                                // place, so printing begins at the stack's former last end.
                                stack.Layers.Reverse();
                                stack.Layers.ForEach(segment => segment.Reverse());
                                nested = stack.Layers;
                            }
                        }

                        if (nested != null)
                        {
                            // Removing the stack from both lists and stepping stackIndex back
                            // keeps the loop on the next element. The recursive call gets no
                            // stacks, so splicing goes only one level deep.
                            stacks.Remove(stack);
                            list.RemoveAt(stackIndex);
                            stackIndex--;
                            PrintNestedContours(supportLayer, nested, isFirst: true, new List<LayerStack>());
                            printedNested = true;
                        }
                        if (printedNested)
                        {
                            // Once a stack has been spliced, a move back to endPoint is sent so
                            // the outer contour continues from there.
                            MoveToScaledPoint(endPoint.ToIntPoint(), ContourType.ModelContour, LayerZ);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Prints a shell lap as one continuous ramp in which Z rises linearly with travelled
        /// length, from LayerZ minus SliceThickness up to LayerZ.
        /// </summary>
        private void PrintRampedPath(List<PathSegment> segments, Melvidor.Configuration.Configuration config)
        {
            // At most five start points are matched, and never more than either list holds; e.g.
            // 12 segments and 3 support paths give 3.
            int iterations = Math.Min(5, Math.Min(segments.Count, SupportPaths?.Count ?? Int32.MaxValue));

            if (SupportPaths != null)
                MatchContourPoints(segments, SupportPaths, iterations);

            double path = 0;
            for (var idx = 0; idx < segments.Count; idx++)
            {
                path += segments[idx].Length();
            }

            // The drop to the lower Z at the start happens only on layer 0 or when the previous
            // layer was not a shell; otherwise this move is skipped.
            if (layerIndex == 0 || !IsShellLayer(layerIndex - 1))
                MoveToPointAtZ(segments.First().StartPoint, ContourType.ModelContour, LayerZ - config.SliceThickness);


            // virtualContour maps cumulative length to Z: X runs from 0 to path and Y from the
            // lower Z to LayerZ. E.g. with path 100, LayerZ 1.0 and thickness 0.2, Y is 0.9 after
            // 50 units.
            var virtualContour = new PathSegment(new Point3(0, LayerZ - config.SliceThickness, 0), new Point3(path, LayerZ, 0));

            double diff = 0;
            ContourType feature = MapToFirstLayerRole(segments.First().GetTool());

            // The speed comes from the role given by MapToFirstLayerRole, scaled by speedFactor
            // and the material, and it never drops below MinSpeedLimit.
            int speedLocal = (int)(feature.GetSpeed(GetConfiguration()) * speedFactor);
            speedLocal = ApplyMaterialSpeed(speedLocal);
            if (speedLocal < GetConfiguration().MinSpeedLimit)
                speedLocal = GetConfiguration().MinSpeedLimit;
            GetWriter().SendMove(segments.First().StartPoint.X, segments.First().StartPoint.Y, 
                LayerZ - config.SliceThickness, speedLocal, 0, feature, null, null, null, null, null, null, 1);
            // Setting Cursor keeps later distance checks in step with the move just sent.
            GetWriter().Cursor = segments.First().StartPoint;
            for (int i = 0; i < segments.Count; i++)
            {
                PathSegment segment = segments[i];
                diff += segments[i].Length();
                // diff is the length covered so far, so each end point gets the ramp height
                // reached at that distance.
                MoveTo(segment.EndPoint, segment.GetTool(), virtualContour.YAtX(diff));
            }
        }
        /// <summary>
        /// Pairs the first start points of current with those of previous, allowing one skipped
        /// segment on either side per step. It then pulls each paired current point part of the way
        /// toward its partner.
        /// </summary>
        private static void MatchContourPoints(List<PathSegment> current, List<PathSegment> previous, int iterations)
        {
            int j = 0;

            Dictionary<int, int> indexesToAjust = new Dictionary<int, int>();
            for (int i = 0; i < iterations && j < iterations; i++, j++)
            {
                // Points within distance 1 already match. Otherwise the code tries skipping one
                // previous segment, then one current segment, and stops pairing if neither gives a
                // match.
                if (current[i].StartPoint.Distance(previous[j].StartPoint) > 1)
                {
                    if (previous.Count <= j + 1 && current.Count <= i + 1)
                        break;

                    bool found = false;
                    if (previous.Count > j + 1 && current[i].StartPoint.Distance(previous[j + 1].StartPoint) < 1)
                    {
                        j++;
                        found = true;
                    }
                    
                    if (!found && current.Count > i + 1 && current[i + 1].StartPoint.Distance(previous[j].StartPoint) < 1)
                    {
                        i++;
                        found = true;
                    }
                    
                    if (!found)
                        break;
                }

                // Keys only grow because i rises on every pass, so Add never meets a duplicate
                // key.
                indexesToAjust.Add(i, j);
            }


            int count = indexesToAjust.Count;
            int decreasingDivider = 1;
            foreach (KeyValuePair<int, int> valuePair in indexesToAjust)
            {
                // Weights fall in equal integer steps down to 0. With 4 pairs they are 75, 50, 25
                // and 0, so the first pair moves most and the last keeps its point.
                Point3 point31 = InterpolatePoint(current[valuePair.Key].StartPoint, previous[valuePair.Value].StartPoint, 100 - decreasingDivider++ * 100 / count);
                current[valuePair.Key].StartPoint = point31;
                // The previous segment's end is set to the same point so the path stays connected.
                if (valuePair.Key >= 1)
                    current[valuePair.Key - 1].EndPoint = point31;
            }
        }
        /// <summary>
        /// weighting is a percentage of the way from from toward to, and Z is always 0; e.g. (0,0)
        /// to (10,20) at 75 gives (7.5,15,0).
        /// </summary>
        private static Point3 InterpolatePoint(Point3 from, Point3 to, int weighting)
        {
            double deltaX = to.X - from.X;
            double deltaY = to.Y - from.Y;
            return new Point3(from.X + deltaX * weighting / 100d, from.Y + deltaY * weighting / 100d, 0d);
        }
        /// <summary>
        /// Acts only when the cursor is away from the start, beyond MinRouteLengthSq in 2D or by
        /// more than 0.001 in Z. It travels to approachPoint, makes the entrance move to
        /// startPoint, and returns whether that happened.
        /// </summary>
        private bool TryPrintApproach(SliceLayer priorLiftContext, ContourType tool, Point3 startPoint, Point3 approachPoint)
        {
            if (startPoint.Distance2Squared(GetWriter().Cursor) > MinRouteLengthSq || Math.Abs(LayerZ - GetWriter().Cursor.Z) > 0.001)
            {
                // An approach point at the XY origin is treated as no approach, so nothing is
                // printed.
                if ((approachPoint.X == 0.0 && approachPoint.Y == 0.0))
                    return false;
                if (priorLiftContext != null && TryGetSupportPath(priorLiftContext, approachPoint, out Polygon2 supportPath))
                    PrintPath(supportPath, true);
                else
                    MoveToPointAtZ(approachPoint, ContourType.ModelContour, LayerZ);
                // Bottom tools get the bottom entrance type for the move onto the start point.
                MoveToPointAtZ(startPoint, tool.IsBottom() ? ContourType.ModelContourBottomEntrance : ContourType.ModelContourEntrance, LayerZ);
                return true;
            }

            return false;
        }
        private void PrintContourExit(ContourType tool, Point3 exitPoint)
        {
            // An exit is drawn only for primary contours with a positive exit length, and an exit
            // point at the XY origin counts as none.
            if (GetConfiguration().ContourExitLength <= 0 || !tool.IsPrimaryContour())
                return;
            if (exitPoint.X == 0.0 && exitPoint.Y == 0.0)
                return;
            MoveToPointAtZ(exitPoint, tool.IsPrimaryContour() ? ContourType.ModelContourExit : tool, LayerZ);
        }
    }
}
