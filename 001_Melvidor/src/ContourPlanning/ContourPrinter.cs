/*
 * Plans and writes one layer's print moves through a printer controller, drawing on the layer's
 * fill generator, its support layer, the model slices in Layers and the session configuration.
 * PrepareLayer comes first: it sends the estimated layer time, sets the layer index, scales
 * cooling and runs the settings generator, which must already be set through SetInfillGenerator.
 * Pause, Resume and Stop print support islands: Pause and Stop print all island kinds, or in
 * hybrid mode Pause prints Standard and Grid islands with the model extruder, while Resume prints
 * Bottom islands. Home prints each model slice. The writer's cursor is shared state, and at each
 * step the code picks the nearest island, contour or path group to it.
 */
using PrintMaterialEstimation;
using PolygonPaths;
using Printing.Enums;
using System.Collections.Generic;
using System.Linq;
using ViewportSettings;
using PathOrdering;
using Melvidor.Data;
using PolygonGeometry;
using PrinterControl;
using PolygonSets;
using Geometry.OffsetExtensions;
using LongGeometry;
using Pathfinding;
using Melvidor.Configuration;
using Devices.Controls;
using PrintInfill;
using Layering;
using App.Slicing.Session;
using WasteTowerPlanning;
using SettingGeneration;
using Slicer.Toolpath;
using StringResources;
using LongGeometry.Segments;

namespace ContourPlanning
{
    public partial class ContourPrinter : IDeviceControls
    {
        /// <summary>
        /// Source of the layer height used as Z for every move, and of the fill-area flag behind
        /// IsPrinting.
        /// </summary>
        private readonly InfillGenerator LayerSlices;
        /// <summary>
        /// May be null; every query on it below uses null-conditional access, and a null layer
        /// counts as having no support.
        /// </summary>
        private readonly Layer SupportRegions;
        private readonly float LayerZ;
        private readonly int layerIndex;
        private double speedFactor = 1;
        /// <summary>
        /// Stays 1 unless PrepareLayer lowers it for a short layer.
        /// </summary>
        private double CoolingFactor = 1;
        private readonly bool UseGridSupport;
        private readonly ISlicingSession PrintJob;
        private PolygonSet ContourCache;
        private readonly IViewportSettings Planner;
        /// <summary>
        /// Rebuilt on each PrepareLayer call, before the settings generator runs.
        /// </summary>
        private WasteTowerGenerator.PlanningState Emitter = null;
        private readonly List<PathSegment> SupportPaths;
        private readonly PrinterController Writer;
        private Point3 currentPoint;
        // The outline role of each support island kind: interface (solid) and bottom islands have their own, the rest print as support contour.
        private readonly static Dictionary<Island.SupportKind, ContourType> ExtrusionRoles = new() { [Island.SupportKind.Contour] = ContourType.SupportContour, [Island.SupportKind.Solid] = ContourType.SupportInterfaceContour, [Island.SupportKind.Grid] = ContourType.SupportContour, [Island.SupportKind.Bottom] = ContourType.SupportBottomContour, [Island.SupportKind.Base] = ContourType.SupportContour };
        public List<SliceLayer> Layers;
        /// <summary>
        /// Holds the square of R_MinLength, so a value of 2 gives 4.
        /// </summary>
        private double MinRouteLengthSq;
        private SettingsGenerator infillGenerator;
        private Configuration configuration;

        public ContourPrinter(PrinterController writer, InfillGenerator passes, Layer suppLayers, IViewportSettings planner, ISlicingSession printJob, int layerNr, bool commonLayer, List<PathSegment> lastZPaths)
        {
            PrintJob = printJob;
            // The configuration is stored before anything else, because the getter is the access
            // path the rest of the class uses.
            SetConfiguration(PrintJob.Configuration);

            Writer = writer;
            LayerSlices = passes;
            SupportRegions = suppLayers;
            UseGridSupport = commonLayer;
            LayerZ = passes.LayerHeight;
            layerIndex = layerNr;
            Planner = planner;
            MinRouteLengthSq = PrintJob.Configuration.R_MinLength;
            MinRouteLengthSq *= MinRouteLengthSq;
            SupportPaths = lastZPaths;
        }

        public PrinterController GetWriter()
        {
            return Writer;
        }

        public Point3 GetCurrentPoint()
        {
            return currentPoint;
        }

        private void SetCurrentPoint(Point3 a)
        {
            currentPoint = a;
        }

        public SettingsGenerator GetInfillGenerator()
        {
            return infillGenerator;
        }

        public void SetInfillGenerator(SettingsGenerator a)
        {
            infillGenerator = a;
        }

        private Configuration GetConfiguration()
        {
            return configuration;
        }

        private void SetConfiguration(Configuration a)
        {
            configuration = a;
        }

        /// <summary>
        /// In hybrid mode, Bottom islands are left out because Resume prints them. A null layer or
        /// null segment list yields false through the == true comparison.
        /// </summary>
        public bool IsHomed()
        {
            if (PrintJob.Settings.HybridSupport)
            {
                return SupportRegions?.GetSegments()?.Any(x => x.Mode != Island.SupportKind.Bottom) == true;
            }
            else
            {
                return SupportRegions?.GetSegments()?.Any() == true;
            }
        }

        public bool HasBottomSupport()
        {
            return SupportRegions?.GetSegments()?.Any(x => x.Mode == Island.SupportKind.Bottom) == true;
        }

        public bool IsConnected()
        {
            return SupportRegions?.GetSkinExtent().Count != 0;
        }

        /// <summary>
        /// Set from outside through SetSupportGenerated and only read back by IsPaused.
        /// </summary>
        private bool supportGenerated = false;
        public bool IsPaused()
        {
            return this.supportGenerated;
        }

        public void SetSupportGenerated(bool a)
        {
            this.supportGenerated = a;
        }


        public bool IsPrinting()
        {
            return LayerSlices.GetHasFillArea();
        }

        /// <summary>
        /// Gathers an island's fill groups, prints them in nearest-first order and retags segments
        /// in place. Top fill becomes SupportInfill, bottom fill becomes SupportInterfaceInfill and
        /// the middle fill keeps its tool. Walls are added only when HybridSupport equals
        /// forceOuter, so in hybrid mode only forced calls print them and otherwise only unforced
        /// calls do.
        /// </summary>
        public void ProcessSupportLayer(Island polygon, bool forceOuter = false)
        {
            List<List<PathSegment>> bestPath = [];
            if (!forceOuter)
            {
                AppendPathLayers(bestPath, polygon.TopSection.Fill, ContourType.SupportInfill);
                AppendPathLayers(bestPath, polygon.InfillSection.Fill);
                AppendPathLayers(bestPath, polygon.BottomSection.Fill, ContourType.SupportInterfaceInfill);
            }
            if (PrintJob.Settings.HybridSupport == forceOuter)
            {
                AppendPathLayers(bestPath, polygon.WallSection.Fill, ContourType.SupportContour);
            }
            // Orders the groups relative to the current cursor, so the first group printed is the
            // one the sorter places nearest.
            bestPath = PathSorter.SortSegments(bestPath, GetWriter().Cursor);
            bool first = true;
            // Each group is written and then removed from the front. The first flag is true only
            // for the very first segment of the call, and firstPass is true for the first segment
            // of each group.
            while (System.Linq.Enumerable.Any(bestPath))
            {
                bool firstPass = true;
                foreach (var item in bestPath.First())
                {
                    WriteSegment(item, first, firstPass, true);
                    first = false;
                    firstPass = false;
                }
                bestPath.RemoveAt(0);
            }
        }

        /// <summary>
        /// Null or empty input is a no-op. A role, when given, overwrites the tool of every segment
        /// in the inserted lists. With allNew the lists are placed at the front in their own order,
        /// and otherwise at the end.
        /// </summary>
        private static void AppendPathLayers(List<List<PathSegment>> list, List<List<PathSegment>> toInsert, ContourType? printingArea = null, bool allNew = false)
        {
            if (toInsert == null || toInsert.Count == 0)
            {
                return;
            }
            if (printingArea != null)
            {
                toInsert.ForEach(x => x.ForEach(y => y.SetTool(printingArea.Value)));
            }
            if (allNew)
            {
                list.InsertRange(0, toInsert);
            }
            else
            {
                list.AddRange(toInsert);
            }
        }

        /// <summary>
        /// A detour is computed only if every gate passes: the cursor has no negative coordinate,
        /// AvoidHoles is positive, the target lies farther than R_MinLength from the cursor, and
        /// the slice has fewer than 1000 outer points.
        /// </summary>
        private bool TryGetSupportPath(SliceLayer polygon, Point3 preferedPosition, out Polygon2 calculatedPath)
        {
            calculatedPath = null;
            if (GetWriter().GetCursorInMicrons().First < 0 || GetWriter().GetCursorInMicrons().Second < 0)
            {
                return false;
            }
            else if (!(GetConfiguration().AvoidHoles > 0 && GetWriter().Cursor.Distance2(preferedPosition) > GetConfiguration().R_MinLength) || polygon.CountOuterPoints() >= 1000)
            {
                return false;
            }
            var startPoint = GetWriter().GetCursorInMicrons();
            // The target is scaled by 1e7 and truncated to long to match the integer cursor
            // coordinates.
            var targetPoint = new LongPair((long)(preferedPosition.X * 1e7), (long)(preferedPosition.Y * 1e7));
            // Crossings of the straight line with the support region, sorted by distance from the
            // start, so the first and last crossings bound the stretch that the line covers.
            var polyPoints = polygon.GetSupportRegion().Intersections(startPoint, targetPoint).OrderBy(x => x.DistanceTo(startPoint)).ToList();
            double dist = 0;
            if (polyPoints.Count > 1)
            {
                dist = polyPoints.First().DistanceTo(polyPoints.Last());
            }
            // The span between the outer crossings must exceed AvoidHoles times 1e7. With
            // AvoidHoles 0.5, a span of 5,000,000 or less makes a straight move and returns false.
            if (!(dist > GetConfiguration().AvoidHoles * 1e7f))
            {
                return false;
            }
            // The path finder is built once per slice and cached on it, so later calls reuse it.
            if (polygon.GetFloorMask() == null)
            {
                polygon.SetFloorMask(new PathFinder(polygon.GetSupportRegion(), 5, GetConfiguration().AvoidHolesOffset * 1e7f));
            }
            calculatedPath = polygon.GetFloorMask().FindPath(startPoint, targetPoint);
            return calculatedPath != null && calculatedPath.Any();
        }

        /// <summary>
        /// Wraps the integer point into a Point3 and defers to TryGetSupportPath.
        /// </summary>
        private bool TryGetSupportPoint(SliceLayer polygon, LongPair preferedPosition, out Polygon2 calculatedPath)
        {
            return TryGetSupportPath(polygon, new Point3(preferedPosition, 1e7, 0), out calculatedPath);
        }

        /// <summary>
        /// Takes the minimum of each vertex's distance to the segment and each segment endpoint's
        /// distance to every polygon edge. The modulo supplies the closing edge: with three
        /// vertices, i = 2 pairs vertex 2 with vertex 0. Any zero distance returns at once, and an
        /// empty polygon returns 0.
        /// </summary>
        public double GetClosestEdgeDistance(Segment segment, Polygon2 polygon)
        {
            if (polygon.Count == 0)
            {
                return 0;
            }
            double bestDistance = double.MaxValue;
            for (int i = 0; i < polygon.Count; i++)
            {
                double dist = segment.DistanceToPoint(polygon[i]);
                if (dist == 0)
                {
                    return 0;
                }
                if (dist < bestDistance)
                {
                    bestDistance = dist;
                }
                var polySegment = new Segment(polygon[i], polygon[(i + 1) % polygon.Count]);
                dist = polySegment.DistanceToPoint(segment.StartPoint);
                if (dist == 0)
                {
                    return 0;
                }
                if (dist < bestDistance)
                {
                    bestDistance = dist;
                }
                dist = polySegment.DistanceToPoint(segment.EndPoint);
                if (dist == 0)
                {
                    return 0;
                }
                if (dist < bestDistance)
                {
                    bestDistance = dist;
                }
            }
            return bestDistance;
        }

        public void PrepareLayer()
        {
            float planed_time = 0;
            if (Layers != null)
            {
                // The planned time starts as the sum of the per-slice estimates, and the support
                // path length divided by the converted support speed is then added.
                planed_time = (float)Layers.Sum((p) => EstimateTime(p));
            }
            double printTime = CalculateLayerLength(SupportRegions);
            planed_time += (float)(printTime / SecondsToMinutes(GetConfiguration().SB_Speed));
            GetWriter().SendRawCommand(StringTable.GetMessage(34420) + planed_time);

            GetWriter().SetCommandIndex(layerIndex);
            GetWriter().SetLayer(layerIndex);

            // With no cooling tower, a short layer scales cooling by its share of the minimum
            // time: 6 planned against a minimum of 10 gives 0.6.
            if (!PrintJob.Settings.CoolingTower && planed_time < GetConfiguration().LayerMinTimeInfillSlow)
            {
                CoolingFactor = planed_time / GetConfiguration().LayerMinTimeInfillSlow;
            }

            bool isFirstLayer = layerIndex == 0;
            // On the first layer without a raft, the fan states are switched on around Generate
            // and switched off after it.
            if (isFirstLayer && !GetConfiguration().EnableRaft)
            {
                GetWriter().SetFanState(true, true, true);
            }

            Emitter = new WasteTowerGenerator.PlanningState(GetWriter());
            GetInfillGenerator().Generate();

            if (isFirstLayer && !GetConfiguration().EnableRaft)
            {
                GetWriter().SetFanState(false, false, false);
            }
        }

        public void Pause()
        {
            if (!IsHomed())
            {
                return;
            }
            GetWriter().SendRawCommand(StringTable.GetMessage(34446) + layerIndex);
            // Hybrid mode prints only Standard and Grid islands with the model extruder, and
            // otherwise all islands use the support extruder.
            if (PrintJob.Settings.HybridSupport)
            {
                GetWriter().CanSelectExtruder(GetConfiguration().ES_ExtruderNrModel);
                PrintIslands(SupportRegions, GetConfiguration().SUPPORT_LITE, new Island.SupportKind[] { Island.SupportKind.Standard, Island.SupportKind.Grid });
            }
            else
            {
                GetWriter().CanSelectExtruder(GetConfiguration().ES_ExtruderNrSupport);
                PrintIslands(SupportRegions, GetConfiguration().SUPPORT_LITE, null);
            }
        }

        public void Resume()
        {
            // Prints only Bottom islands, with the support extruder.
            if (!HasBottomSupport())
            {
                return;
            }
            GetWriter().SendRawCommand(StringTable.GetMessage(34446) + layerIndex);
            GetWriter().CanSelectExtruder(GetConfiguration().ES_ExtruderNrSupport);
            PrintIslands(SupportRegions, GetConfiguration().SUPPORT_LITE, new Island.SupportKind[] { Island.SupportKind.Bottom });
        }

        public void Stop()
        {
            if (!IsHomed())
            {
                return;
            }
            GetWriter().CanSelectExtruder(GetConfiguration().ES_ExtruderNrSupport);
            GetWriter().SendRawCommand(StringTable.GetMessage(34446) + layerIndex);
            var polygons = GetIslandsToPrint(SupportRegions, null);
            // Islands are taken nearest to the cursor first. The break on a null result stops the
            // loop, since the list would not shrink.
            while (polygons.Count > 0)
            {
                var polygon = FindNearestIsland(polygons, GetWriter().Cursor);
                if (polygon == null)
                {
                    break;
                }

                polygons.Remove(polygon);
                // An island with PrintContour off, or with SUPPORT_LITE on and top fill present,
                // gets only its forced-outer fill and walls.
                if (!(polygon.PrintContour && !(GetConfiguration().SUPPORT_LITE && polygon.TopSection.Fill.Count > 0)))
                {
                    ProcessSupportLayer(polygon, true);
                    continue;
                }
                // In hybrid mode every island uses the Bottom entry, so its outline prints as
                // SupportBottomContour.
                var poType = ExtrusionRoles[PrintJob.Settings.HybridSupport ? Island.SupportKind.Bottom : polygon.Mode];
                // Simplified islands print their outline before their fill, and the rest print it
                // after.
                if (polygon.IsSimplified)
                {
                    AddIslandPaths(polygon, poType, true);
                    ProcessSupportLayer(polygon, true);
                }
                else
                {
                    ProcessSupportLayer(polygon, true);
                    AddIslandPaths(polygon, poType, true);
                }
            }
        }

        public void Home()
        {
            if (!IsPrinting())
            {
                return;
            }

            // Runs only when the layer has fill area. Layers must then be non-null, because it is
            // enumerated directly.
            foreach (var contour in Layers)
            {
                GetWriter().CanSelectExtruder(GetConfiguration().ES_ExtruderNrModel);
                var contour2 = contour;
                // The support region is derived lazily by offsetting the inner region, and it is
                // needed later by PrintContours for detour routing.
                if (contour2.GetSupportRegion() == null)
                {
                    contour2.SetSupportRegion(GeometryExtensions.OffsetBy(contour.GetInnerRegion(), 1000000, GetConfiguration().SL_ContourOffset, false));
                }
                // For each slice the order is contour pass, visible contours, then layer paths,
                // all with the model extruder.
                PrintLayerContours(contour);
                PrintContours(contour);
                BuildLayerPaths(contour);
            }
        }

        private void PrintContours(SliceLayer a)
        {
            // Skipped unless visible contour printing is enabled in the configuration.
            if (!PrintJob.Configuration.VDB_PrintContour)
            {
                return;
            }
            // ToList yields a separate list, so removing printed loops does not change the slice's
            // own contour list.
            var contour = a.GetContourPaths().GetContourPoints()?.ToList();
            while (contour != null && contour.Any())
            {
                var point = GetWriter().GetCursorInMicrons();
                // Each step picks the loop nearest the current cursor. The break on null prevents
                // an endless loop.
                var segment = FindNearestPolygon(contour, point);
                if (segment == null)
                {
                    break;
                }

                contour.Remove(segment);
                PrintContourLoop(a, segment, ContourType.VisibleDefBottomContour);
            }
        }

        private void PrintContourLoop(SliceLayer a, Polygon2 path, ContourType optionsToUse)
        {
            if (path.Count == 0)
            {
                return;
            }
            // A marker command goes out before each loop's moves.
            GetWriter().SendRawCommand(StringTable.GetMessage(34466));

            bool first = true;
            foreach (var seg in path)
            {
                // The first vertex is reached by a detour path when one is found, or else by a
                // Jump move. The later vertices are printed with the given role.
                if (first)
                {
                    if (TryGetSupportPoint(a, seg, out var p))
                    {
                        PrintPath(p, true);
                    }
                    else
                    {
                        MoveToScaledPoint(seg, ContourType.Jump, LayerZ, null);
                    }
                }
                else
                {
                    MoveToScaledPoint(seg, optionsToUse, LayerZ, null);
                }
                first = false;
            }
            // Returns to the first vertex to close the loop. A four-vertex loop thus gives one
            // approach move and four printed edges.
            MoveToScaledPoint(path[0], optionsToUse, LayerZ, null);
        }
    }
}
