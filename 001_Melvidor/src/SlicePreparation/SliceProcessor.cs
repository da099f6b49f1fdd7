/*
 * Slices the meshes into layers, then prepares each layer through chained tasks: building regions,
 * computing support and overhang areas, seam start points, contour trimming and subdivision, inner
 * filling and seam cuts. A layer's tasks wait on its own earlier stages and on neighbouring
 * layers. Bridge surfaces need the layer below, start points run in series from layer 0 upward,
 * and bridge supports need the layers on both sides. When the infill id equals string resource
 * 24916, the bridge and support stages are skipped. At the end the layers are checked for fill
 * area, and empty regions and trailing empty layers are dropped.
 */
namespace SlicePreparation
{
    using App.Slicing.Session;
    using ContourSlicing;
    using Printing.Plates;
    using Geometry.OffsetExtensions;
    using Geometry.Polygons;
    using PolygonSets;
    using Geometry.Segments;
    using LayerPaths;
    using LongGeometry;
    using Meshing;
    using PathSubdivision;
    using FillRule = Clipper2Lib.FillRule;
    using Printing.Enums;
    using Printing.Contours;
    using PrintInfill;
    using PrintingBase;
    using SeamPathBuilding;
    using Slicer.Config;
    using SliceSupports;
    using MeshSlicing;
    using StringResources;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using ToolpathLayer = Slicer.Toolpath.SliceLayer;

    /// <summary>
    /// Runs the layer-preparation pipeline for one slicing session. Call ProcessSlices; it ends by
    /// calling CompleteApproximatedSliceProcess itself.
    /// </summary>
    public class SliceProcessor : ContourSettingsBase
    {
        /// <summary>
        /// The session whose Slices array is replaced by the freshly built layers and then edited
        /// in place by every stage.
        /// </summary>
        protected ISlicingSession PrintObject;
        /// <summary>
        /// Receives a percentage computed in GenerateProgressUnit.
        /// </summary>
        private readonly Action<int> progressCallback;
        /// <summary>
        /// Shared progress counter: BottomLayers holds the total and ShellCount the units done. It
        /// is also the lock object, because many tasks update it at once.
        /// </summary>
        private readonly PrintSettings3 Progress;
        private readonly List<MeshTopology> meshes;
        private readonly Melvidor.Configuration.Configuration config;

        public SliceProcessor(List<MeshTopology> meshes, ISlicingSession session, Action<int> progressCallback) : base(session.Configuration)
        {
            this.meshes = meshes;
            this.PrintObject = session;
            this.progressCallback = progressCallback;
            this.config = session.Configuration;
            this.Progress = new PrintSettings3();
        }

        /// <summary>
        /// Builds the layers, then schedules every stage except the final one as tasks with
        /// explicit dependencies. It returns only after CompleteApproximatedSliceProcess has waited
        /// for all of them. The token cancels pending tasks and is checked between steps.
        /// </summary>
        public void ProcessSlices(CancellationToken token)
        {
            // Precondition: each cut length must be shorter than its entrance or exit length,
            // otherwise the whole run is refused with message 35008.
            if (PrintObject.Configuration.CutContourStart >= PrintObject.Configuration.ContourEntranceLength ||
                PrintObject.Configuration.CutContour >= PrintObject.Configuration.ContourExitLength)
            {
                throw new Exception(StringTable.GetMessage(35008));
            }

            bool isShell = PrintObject.Settings.Infill.Id == StringTable.GetMessage(24916);

            // The slicer's status callback is a no-op; progress is reported only through
            // GenerateProgressUnit.
            SliceBuilder sliceBuilder = new SliceBuilder(meshes, PrintObject.Configuration, token, status => { });
            PrintObject.Slices = sliceBuilder.GetTools();
            // The progress total starts as the layer count, and the done count is reset.
            Progress.BottomLayers = PrintObject.Slices.Length;
            Progress.ShellCount = 0;

            int slicesCount = PrintObject.Slices.Length;

            // Stage 1 runs independently per layer: regions must be built before ProcessSliceLayer
            // iterates them.
            Task[] calculateBridgedPolygonsTasks = new Task[slicesCount];

            for (int i = 0; i < slicesCount; i++)
            {
                // Copying the loop variable gives each lambda its own index instead of the shared,
                // later-mutated i.
                int index = i;
                calculateBridgedPolygonsTasks[index] = Task.Run(() =>
                {
                    token.ThrowIfCancellationRequested();
                    ApplyThinWalls(PrintObject.Slices[index], PrintObject.Settings.PrintThinWalls);
                    token.ThrowIfCancellationRequested();
                    ProcessSliceLayer(PrintObject.Slices[index], PrintObject);
                },
                token);
            }

            BridgeSupportGenerator bridgeGenerator = new BridgeSupportGenerator(PrintObject);
            Task<HashSet<LongPair>>[] calculateStartPointsTasks = new Task<HashSet<LongPair>>[slicesCount];

            Task[] calculateContourExclusions = new Task[slicesCount];
            Task[] calculateSupportTasks = new Task[slicesCount];
            Task[] calculateBridgeSurfacesTasks = new Task[slicesCount];

            // Stage 2 wires tasks per layer; lowerSlice is null for layer 0, which the later steps
            // treat as having nothing below.
            for (int i = 0; i < slicesCount; i++)
            {
                int index = i;
                InfillGenerator lowerSlice = index > 0 ? (InfillGenerator)PrintObject.Slices[index - 1] : null;
                InfillGenerator slice = (InfillGenerator)PrintObject.Slices[index];

                if (!isShell)
                {
                    // Bridge surfaces for layer n wait for stage 1 of layers n and n-1, since they
                    // read the lower layer's fill area and region paths.
                    calculateBridgeSurfacesTasks[index] = Task.Factory.ContinueWhenAll(
                        index == 0 ? new Task[] { calculateBridgedPolygonsTasks[index] } : new Task[] { calculateBridgedPolygonsTasks[index], calculateBridgedPolygonsTasks[index - 1] },
                        task =>
                        {
                            // ContinueWhenAll runs even when an antecedent failed or was
                            // cancelled; WaitAll rethrows that failure so this layer does not run
                            // on incomplete data.
                            Task.WaitAll(task);
                            token.ThrowIfCancellationRequested();
                            // AddBridgeSupportToSlice must come first, because
                            // WipeSupportTouchingSuperiorLayers reads the overhang and bottom
                            // areas it sets.
                            AddBridgeSupportToSlice(slice, lowerSlice);
                            WipeSupportTouchingSuperiorLayers(PrintObject.Slices[index]);
                        },
                        token);

                    // Start points form a serial chain: layer n waits for layer n-1 and takes its
                    // result as the previous seam set; layer 0 starts from an empty set. Parity
                    // alternates, so layer 3 passes isEvenLayer false.
                    calculateStartPointsTasks[index] = Task.Factory.ContinueWhenAll(
                        index == 0 ? new Task[] { calculateBridgeSurfacesTasks[index] } : new Task[] { calculateStartPointsTasks[index - 1], calculateBridgeSurfacesTasks[index] },
                        task => CalculateStartPoints(slice, lowerSlice, index > 0 ? calculateStartPointsTasks[index - 1].Result : new HashSet<LongPair>(), index % 2 == 0),
                        token);

                    // Trimming waits for both the start points and the bridge areas of the same
                    // layer. Bridge contours are subdivided only after trimming and only when
                    // bridging is enabled.
                    calculateContourExclusions[index] = Task.Factory.ContinueWhenAll(
                        new Task[] { calculateStartPointsTasks[index], calculateBridgeSurfacesTasks[index] },
                        task =>
                        {
                            Task.WaitAll(task);
                            token.ThrowIfCancellationRequested();
                            TrimContours(slice, PrintObject.Settings.Infill.Id == StringTable.GetMessage(24916));

                            if (config.EnableBridge)
                            {
                                SubdivideBridgeContours(slice);
                            }
                        },
                        token);
                }
                else
                {
                    // In this mode there is no bridge stage, so start points depend directly on
                    // stage 1 and on the previous layer's start points.
                    calculateStartPointsTasks[index] = Task.Factory.ContinueWhenAll(
                        index == 0 ? new Task[] { calculateBridgedPolygonsTasks[index] } : new Task[] { calculateStartPointsTasks[index - 1], calculateBridgedPolygonsTasks[index] },
                        task => CalculateStartPoints(slice, lowerSlice, index > 0 ? calculateStartPointsTasks[index - 1].Result : new HashSet<LongPair>(), index % 2 == 0),
                        token);

                    // ContinueWith has one antecedent and does not rethrow its failure.
                    calculateContourExclusions[index] = calculateStartPointsTasks[index].ContinueWith(
                        task =>
                        {
                            token.ThrowIfCancellationRequested();
                            TrimContours(slice, PrintObject.Settings.Infill.Id == StringTable.GetMessage(24916));
                        },
                        token);
                }
            }

            // Support tasks are created in a separate loop because they depend on the next layer's
            // bridge-surface task, which exists only after the previous loop has finished.
            for (int i = 0; i < slicesCount; i++)
            {
                int index = i;

                if (!isShell)
                {
                    // Dependencies are the layer's own bridge task plus those of its existing
                    // neighbours. Layer 0 uses {0,1} (or {0} with one layer), the last layer uses
                    // {n,n-1}, and others use {n,n-1,n+1}. In the other mode,
                    // calculateSupportTasks entries stay null.
                    calculateSupportTasks[index] = Task.Factory.ContinueWhenAll(
                        index == 0 ? (calculateBridgeSurfacesTasks.Length > 1 ? new Task[] { calculateBridgeSurfacesTasks[index], calculateBridgeSurfacesTasks[index + 1] } : new Task[] { calculateBridgeSurfacesTasks[index] }) :
                        (index + 1 == calculateBridgeSurfacesTasks.Length ? new Task[] { calculateBridgeSurfacesTasks[index], calculateBridgeSurfacesTasks[index - 1] } : new Task[] { calculateBridgeSurfacesTasks[index], calculateBridgeSurfacesTasks[index - 1], calculateBridgeSurfacesTasks[index + 1] }),
                        task =>
                        {
                            Task.WaitAll(task);
                            token.ThrowIfCancellationRequested();
                            GenerateBridgeFillingSupports(bridgeGenerator, index);
                            GenerateProgressUnit(token, 1);
                        },
                        token);
                }
            }

            CompleteApproximatedSliceProcess(token, calculateSupportTasks, calculateContourExclusions);
        }

        /// <summary>
        /// Final stage per layer: inset filling, support-related subdivision of inner groups, seam
        /// cuts and bridge texturing. It then waits for every layer, validates, and prunes. When
        /// either task array is null, no earlier dependencies exist and each layer's work starts at
        /// once.
        /// </summary>
        public void CompleteApproximatedSliceProcess(CancellationToken token, Task[] bridgeSupportTasks, Task[] contourExclusionTasks)
        {
            int slicesCount = PrintObject.Slices.Length;

            bool isShell = PrintObject.Settings.Infill.Id == StringTable.GetMessage(24916);

            Task[] runCujitTasks = new Task[slicesCount];
            // Resets the counter, so percentages reported here start again from zero over the
            // layer count.
            Progress.BottomLayers = PrintObject.Slices.Length;
            Progress.ShellCount = 0;

            for (int i = 0; i < slicesCount; i++)
            {
                int index = i;
                InfillGenerator slice = (InfillGenerator)PrintObject.Slices[index];

                Action finishSlice = () =>
                {
                    token.ThrowIfCancellationRequested();
                    // Layer 0 is flagged as the first layer for inset generation.
                    GenerateShellFilling(slice, index == 0);

                    if (!isShell)
                    {
                        token.ThrowIfCancellationRequested();
                        RemoveFillingIntersectingSupports(PrintObject.Slices[index]);
                    }

                    token.ThrowIfCancellationRequested();
                    OverlapLateralContours(slice);

                    if (!isShell && config.EnableBridge)
                    {
                        token.ThrowIfCancellationRequested();
                        ProcessBridgeTexturing(PrintObject.Slices[index]);
                    }
                };

                Task[] tasks = new Task[0];

                if (bridgeSupportTasks != null && contourExclusionTasks != null)
                {
                    // In the mode where isShell is true, bridgeSupportTasks holds nulls, so only
                    // the contour-exclusion task is awaited.
                    tasks = isShell ? new Task[] { contourExclusionTasks[index] } : new Task[] { contourExclusionTasks[index], bridgeSupportTasks[index] };

                    runCujitTasks[index] = Task.Factory.ContinueWhenAll(
                        tasks,
                        task => { Task.WaitAll(task); finishSlice(); },
                        token);
                }
                else
                {
                    runCujitTasks[index] = Task.Factory.StartNew(x => finishSlice(), token);
                }
            }

            // Waiting in layer order means progress advances only as consecutive layers finish,
            // and a failure in any task is rethrown here.
            for (int i = 0; i < slicesCount; i++)
            {
                runCujitTasks[i].Wait();
                GenerateProgressUnit(token, 1);
            }

            // Also true when there are no slices at all, since All on an empty sequence returns
            // true. The error is message 33600, with its data flag 33530 set to true.
            if (PrintObject.Slices.All(slice => !slice.GetHasFillArea()))
            {
                throw new Exception(StringTable.GetMessage(33600)) { Data = { { StringTable.GetMessage(33530), true } } };
            }

            // Regions are pruned first, so trailing layers left without regions can then be cut.
            DeleteInvalidSlices();
            FilterEmptySlicesAndBottomEmptyLayers();
        }

        /// <summary>
        /// Adds units to the done count and reports integer percent done of the total. For example,
        /// 3 of 8 gives 300 / 8 = 37. The lock keeps the increment and the report consistent across
        /// concurrent tasks.
        /// </summary>
        private void GenerateProgressUnit(CancellationToken token, int units = 1)
        {
            lock (Progress)
            {
                token.ThrowIfCancellationRequested();
                Progress.ShellCount += units;
                progressCallback(Progress.ShellCount * 100 / Progress.BottomLayers);
                Progress.InfillPercent = Progress.ShellCount;
            }
        }

        /// <summary>
        /// Builds the layer's regions; the flag decides whether thin walls are kept.
        /// </summary>
        public static void ApplyThinWalls(SliceLayer slice, bool printThinWalls)
        {
            slice.BuildRegions(printThinWalls);
        }

        /// <summary>
        /// When thin walls are not printed, each region's primary infill paths are replaced by an
        /// empty set before contours are prepared.
        /// </summary>
        public static void ProcessSliceLayer(SliceLayer slice, ISlicingSession session)
        {
            foreach (ToolpathLayer region in slice.GetRegions())
            {
                if (!session.Settings.PrintThinWalls)
                {
                    region.GetInfillPaths().SetPrimaryPaths(new PolygonSet(0));
                }
            }

            ((InfillGenerator)slice).PrepareContours(session);
        }

        /// <summary>
        /// Returns area grown by a band of width shift wherever it extends beyond lowerArea grown
        /// by shift. It grows lowerArea, takes the part of area outside it, grows that part, unions
        /// it back with area, and applies the contour offset. With an empty lowerArea, all of area
        /// is uncovered, so it is grown by shift everywhere. Distances are scaled by 1e7 as in
        /// every Buffer call here; a shift of 0.5 becomes 5,000,000.
        /// </summary>
        public static PolygonSet ShiftPoint(PolygonSet area, PolygonSet lowerArea, float shift, double simplifyScale, double contourOffset)
        {
            PolygonSet expandedLowerArea = PolygonExtensions.Buffer(lowerArea, shift * 1e+07f, PlateShape.Miter);
            PolygonSet uncoveredArea = PolygonExtensions.Difference(area, expandedLowerArea, FillRule.NonZero);
            PolygonSet shiftedArea = PolygonExtensions.Buffer(uncoveredArea, shift * 1e+07f, PlateShape.Miter);
            return GeometryExtensions.OffsetBy(PolygonExtensions.Union(shiftedArea, area, FillRule.NonZero), simplifyScale, contourOffset, false);
        }

        private void AddBridgeSupportToSlice(SliceLayer slice, SliceLayer lowerSlice)
        {
            // With no lower layer, an empty set stands in, so the whole fill area counts as
            // unsupported.
            PolygonSet lowerFillArea = lowerSlice?.GetFillArea() ?? new PolygonSet(0);
            slice.SetSupportArea(ShiftPoint(slice.GetFillArea(), lowerFillArea, config.ShiftToGenerateBottom, SimplifyScale, ContourOffset));
            // The expanded support area adds shrinkage compensation plus 0.001 to the support
            // area.
            slice.GetInfillRegions().SetExpandedSupportArea(PolygonExtensions.Buffer(slice.GetSupportArea(), (config.ShrinkageCompensation + 0.001f) * 1e+07f, PlateShape.Miter));
            double halfNozzleDiameter = config.NozzleDiameter / 2d;
            // The lower-layer area is the lower layer's region paths grown by half the nozzle
            // diameter. It is null on layer 0.
            slice.GetInfillRegions().SetLowerLayerArea(lowerSlice != null ? PolygonExtensions.Buffer(lowerSlice.UnionAllRegionPaths(), halfNozzleDiameter * 1e+07, PlateShape.Miter) : null);
            // Overhang and bottom areas are the lower fill area grown by their configured shifts
            // minus shrinkage compensation; the result shrinks the area when it is negative.
            slice.GetInfillRegions().SetOverhangArea(PolygonExtensions.Buffer(lowerFillArea, (config.SL_OverhangingContourShift - config.ShrinkageCompensation) * 1e+07f, PlateShape.Miter));
            slice.GetInfillRegions().SetBottomArea(PolygonExtensions.Buffer(lowerFillArea, (config.SL_BottomContourShift - config.ShrinkageCompensation) * 1e+07f, PlateShape.Miter));
        }

        /// <summary>
        /// Splits outer and hole contours by the overhang and bottom areas, tagging the pieces with
        /// those contour types, and splits infill segments by the bottom area.
        /// </summary>
        private void WipeSupportTouchingSuperiorLayers(SliceLayer slice)
        {
            foreach (ToolpathLayer region in slice.GetRegions())
            {
                List<Tuple<ContourType, PolygonSet>> contourAreas = new List<Tuple<ContourType, PolygonSet>>
                {
                    new Tuple<ContourType, PolygonSet>(ContourType.ModelContourOut, slice.GetInfillRegions().GetOverhangArea()),
                    new Tuple<ContourType, PolygonSet>(ContourType.ModelContourBottom, slice.GetInfillRegions().GetBottomArea())
                };
                List<Tuple<ContourType, PolygonSet>> infillAreas = new List<Tuple<ContourType, PolygonSet>>
                {
                    new Tuple<ContourType, PolygonSet>(ContourType.VisibleBottomInfill, slice.GetInfillRegions().GetBottomArea())
                };
                SubdivideObjects(region.GetOuterContours(), contourAreas);
                SubdivideObjects(region.GetHoleContours(), contourAreas);
                SubdivideInfillSegments(region.GetInfillPaths().GetInfillSegments(), infillAreas);
            }
        }

        private void SubdivideBridgeContours(SliceLayer slice)
        {
            if (slice.GetInfillRegions().GetBridgeArea() != null)
            {
                foreach (ToolpathLayer region in slice.GetRegions())
                {
                    SubdivideBridgeSegments(region.GetOuterContours(), slice.GetInfillRegions().GetBridgeArea(), ContourType.ModelContourBridge, slice.GetInfillRegions().GetLowerLayerArea());
                    SubdivideBridgeSegments(region.GetHoleContours(), slice.GetInfillRegions().GetBridgeArea(), ContourType.ModelContourBridge, slice.GetInfillRegions().GetLowerLayerArea());
                }
            }
        }

        /// <summary>
        /// Subdivides each object's parts by the tagged areas and removes objects left with no
        /// parts. The index steps back after a removal so the next element is not skipped.
        /// </summary>
        private void SubdivideObjects(List<PrintObject> objects, List<Tuple<ContourType, PolygonSet>> areas)
        {
            for (int i = 0; i < objects.Count; i++)
            {
                PrintObject printObject = objects[i];
                PathSubdivider.SubdividePaths<PathSegment>(printObject.GetParts(), areas, true);

                if (printObject.GetParts().Count == 0)
                {
                    objects.RemoveAt(i);
                    i--;
                }
            }
        }

        private void SubdivideBridgeSegments(List<PrintObject> objects, PolygonSet bridgeArea, ContourType contourType, PolygonSet lowerLayerArea)
        {
            foreach (PrintObject printObject in objects)
            {
                // The segment length limit is twice BR_Enlarge plus BR_MaxLength; for example, 1
                // and 10 give 12.
                PathSubdivider.SubdivideSegments<PathSegment>(printObject.GetParts(), contourType, lowerLayerArea, bridgeArea, config.BR_Enlarge * 2f + config.BR_MaxLength);
            }
        }

        /// <summary>
        /// Same removal pattern as SubdivideObjects, applied to infill segments that end up with no
        /// pieces.
        /// </summary>
        private void SubdivideInfillSegments(List<ToolpathLayer.InfillPaths.InfillSegment> segments, List<Tuple<ContourType, PolygonSet>> areas)
        {
            for (int i = 0; i < segments.Count; i++)
            {
                ToolpathLayer.InfillPaths.InfillSegment segment = segments[i];
                PathSubdivider.SubdividePaths<ValuedSegment>(segment.Segments, areas, true);

                if (segment.Segments.Count == 0)
                {
                    segments.RemoveAt(i);
                    i--;
                }
            }
        }

        private HashSet<LongPair> CalculateStartPoints(InfillGenerator slice, InfillGenerator lowerSlice, HashSet<LongPair> previousStartPoints, bool isEvenLayer)
        {
            return SeamPathBuilder.BuildSeamSet(slice, lowerSlice, previousStartPoints, isEvenLayer, config);
        }

        private void TrimContours(InfillGenerator slice, bool isShell)
        {
            slice.ApplyContourTrimming(isShell);
        }

        private void GenerateShellFilling(InfillGenerator slice, bool isFirstLayer)
        {
            slice.GenerateInsetContours(isFirstLayer);
        }

        private void RemoveFillingIntersectingSupports(SliceLayer slice)
        {
            List<Tuple<ContourType, PolygonSet>> areas = new List<Tuple<ContourType, PolygonSet>>
            {
                new Tuple<ContourType, PolygonSet>(ContourType.ModelInvisibleContourBottom, slice.GetInfillRegions().GetBottomArea())
            };

            foreach (ToolpathLayer region in slice.GetRegions())
            {
                // Each inner group is split by the bottom area, and groups emptied by the split
                // are removed in place.
                for (int i = 0; i < region.GetInnerGroups().Count; i++)
                {
                    SubdivideObjects(region.GetInnerGroups()[i], areas);

                    if (region.GetInnerGroups()[i].Count == 0)
                    {
                        region.GetInnerGroups().RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        private void ProcessBridgeTexturing(SliceLayer slice)
        {
            foreach (ToolpathLayer region in slice.GetRegions())
            {
                foreach (List<PrintObject> group in region.GetInnerGroups())
                {
                    // Inner groups are split against the overhang area rather than the bridge
                    // area, and tagged as invisible bridge contours.
                    SubdivideBridgeSegments(group, slice.GetInfillRegions().GetOverhangArea(), ContourType.ModelInvisibleContourBridge, slice.GetInfillRegions().GetLowerLayerArea());
                }
            }
        }

        private void OverlapLateralContours(InfillGenerator slice)
        {
            foreach (ToolpathLayer region in slice.GetRegions())
            {
                // Seam points are placed at twice the contour offset plus the inner contour
                // offset; 0.2 and 0.1 give 0.5. The cut is applied once, after every region has
                // its points.
                LayerPathBase.AddSeamPoints(region, 2f * PrintObject.Configuration.SL_ContourOffset + PrintObject.Configuration.SL_InnerContourOffset);
            }

            slice.ApplySeamCut();
        }

        private void GenerateBridgeFillingSupports(BridgeSupportGenerator bridgeGenerator, int index)
        {
            bridgeGenerator.GenerateBridges(index);
        }

        /// <summary>
        /// Despite its name, removes regions rather than slices: a region goes only when it has
        /// neither outer contours nor infill segments.
        /// </summary>
        private void DeleteInvalidSlices()
        {
            foreach (SliceLayer slice in PrintObject.Slices)
            {
                for (int i = 0; i < slice.GetRegions().Count; i++)
                {
                    if (slice.GetRegions()[i].GetOuterContours().Count == 0 && slice.GetRegions()[i].GetInfillPaths().GetInfillSegments().Count == 0)
                    {
                        slice.GetRegions().RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        private void FilterEmptySlicesAndBottomEmptyLayers()
        {
            List<SliceLayer> slices = PrintObject.Slices.ToList();
            // This is the index just after the last layer that still has regions. Example: 5
            // layers whose last non-empty layer is index 2 gives 3, and 2 layers are cut. Empty
            // layers below that point are kept. If every layer is empty, FindLastIndex yields -1,
            // the value is 0, and all layers are removed.
            int firstTrailingEmptyIndex = slices.FindLastIndex(slice => slice.GetRegions().Count > 0) + 1;

            // The Slices array is replaced only when something was actually cut.
            if (firstTrailingEmptyIndex < slices.Count)
            {
                slices.RemoveRange(firstTrailingEmptyIndex, slices.Count - firstTrailingEmptyIndex);
                PrintObject.Slices = slices.ToArray();
            }
        }
    }
}
