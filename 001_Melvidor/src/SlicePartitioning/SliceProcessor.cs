/*
 * Splits every layer of a sliced model into top surface, bottom surface, contour, skin, ironing,
 * infill and perimeter areas by polygon clipping, and writes the results into the regions of a
 * slice array that all steps share. Slice is the entry point. SliceGeometry first runs one task
 * per layer to compute partitions against the neighbouring layers. In one branch it then chains
 * CalculateTopBottom and CorrectSurfaces as continuations, so each layer waits for the neighbour
 * partitions it reads and for the previous layer's result. PartitionSlice next cuts bridges and
 * hands out the leftover area, and CalculateCommonBorders adds perimeters last; the order of these
 * phases keeps a layer from reading a neighbour that is still being written.
 */
using Clipping;
using PolygonSets;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Geometry;
using Geometry.OffsetExtensions;
using Infill.Base;
using Printing.Plates;
using PrintInfill;
using Slicing.SkinInfill;
using StringResources;

namespace SlicePartitioning
{
    using FillRule = Clipper2Lib.FillRule;
    using ClipType = global::Clipper2Lib.ClipType;
    using PolygonClipping = Geometry.Polygons.PolygonExtensions;
    using PolygonMeasure = PolygonGeometry.PolygonExtensions;

    /// <summary>
    /// This class wraps slice and partition section of the code.
    /// </summary>
    public class SliceProcessor : PrintingBase.ContourSettingsBase
    {
        #region private/protected fields

        /// <summary>
        /// Read by most steps for offsets, layer counts and enable flags.
        /// </summary>
        private Melvidor.Configuration.Configuration configuration;
        /// <summary>
        /// Can be changed in place: GetBorderProcessTaskList fills in missing surface layer
        /// settings here.
        /// </summary>
        private Melvidor.Configuration.PrintSettings printSettings;

        /// <summary>
        /// List of <see cref="InfillGenerator"/> being parts of printed object
        /// </summary>
        private InfillGenerator[] slices;

        /// <summary>
        /// Passed unchanged to each RotatedLineInfill built in FillSkinSurface.
        /// </summary>
        private readonly InfillPatternBase infillPattern;

        /// <summary>
        /// The current progress.
        /// </summary>
        private readonly Action<int> incCurrentProgress;

        /// <summary>
        /// Guards incCurrentProgress so that calls from Parallel.For workers and from tasks reach
        /// the callback one at a time.
        /// </summary>
        private object lockIncProgress = new object();
        #endregion

        /// <summary>
        /// Keeps the session's configuration and settings and the slice array as given; the array
        /// is a reference, so changes made to its layers are seen by the caller.
        /// </summary>
        public SliceProcessor(App.Slicing.Session.ISlicingSession session, InfillGenerator[] slices, InfillPatternBase infillPattern, Action<int> incCurrentProgress) : base(session.Configuration)
        {
            this.configuration = session.Configuration;
            this.printSettings = session.Settings;
            this.slices = slices;
            this.infillPattern = infillPattern;
            this.incCurrentProgress = incCurrentProgress;
        }

        #region ZSliceri API

        /// <summary>
        /// Runs three phases in order, each finishing before the next starts: SliceGeometry waits
        /// on all its tasks, and each Parallel.For blocks until every index is done, rethrowing
        /// worker exceptions as an AggregateException. CalculateCommonBorders reads top and bottom
        /// surfaces that PartitionSlice has already settled.
        /// </summary>
        public void Slice(CancellationToken token)
        {
            SliceGeometry(token);

            // With InfillPattern equal to 7 the slices are partitioned one at a time in index
            // order; any other value partitions them in parallel.
            if (printSettings.InfillPattern == 7)
                for (int i = 0; i < slices.Length; ++i)
                    PartitionSlice(i);
            else
            {
                Parallel.For(0, slices.Length,
                PartitionSlice);
            }

            Parallel.For(0, slices.Length,
            CalculateCommonBorders);
        }

        /// <summary>
        /// Reports two progress steps per slice, one before and one after, even when the Infill.Id
        /// check skips the work, so the count per slice stays fixed. Bridges are cut first because
        /// PartitionInfillAndSurface reads the bottom surface that PartitionBridges trims.
        /// </summary>
        private void PartitionSlice(int i)
        {
            UpdateCurrentProgress();

            if (printSettings.Infill.Id != StringTable.GetMessage(24916))
            {
                PartitionBridges(i);
                PartitionInfillAndSurface(i, printSettings.InfillDensity == 100);
            }

            UpdateCurrentProgress();
        }

        private void PartitionBridges(int i)
        {
            // Only slices reporting GetIsContourOnly are touched; each enabled bridge outline of a
            // region is subtracted from that region's bottom surface paths, one after another.
            if (slices[i].GetIsContourOnly())
                foreach (var polyWithOffset in slices[i].GetRegions())
                {
                    var containsBridge = false;
                    for (int j = 0; j < polyWithOffset.Bridges.Bridges.Count; ++j)
                        if (polyWithOffset.Bridges.Bridges[j].IsEnabled)
                        {
                            polyWithOffset.GetBottomSurface()
                                .SetPrimaryPaths(PolygonClipping.Difference(
                                        polyWithOffset.GetBottomSurface().GetPrimaryPaths(),
                                        polyWithOffset.Bridges.Bridges[j].Outline,
                                        FillRule.NonZero));

                            containsBridge = true;
                        }

                    // Regions without an enabled bridge keep their bottom surface as it was.
                    if (containsBridge)
                    {
                        RemoveSmallRegions(polyWithOffset);

                        // Shrinking by 1.5e6 path units and growing back by the same amount drops
                        // parts of the bottom surface too narrow to survive the shrink. For
                        // example, a strip 2e6 units wide disappears, while wider areas come back
                        // close to their former outline. OffsetBy then applies SimplifyScale and
                        // ContourOffset.
                        polyWithOffset.GetBottomSurface().SetPrimaryPaths(
                            GeometryExtensions.OffsetBy(PolygonClipping.Buffer(PolygonClipping.Buffer(polyWithOffset.GetBottomSurface().GetPrimaryPaths(),
                                -1.5e+06, PlateShape.Miter),
                                1.5e+06, PlateShape.Miter),
                            SimplifyScale, ContourOffset, false));
                    }
                }
        }

        /// <summary>
        /// Rebuilds the bottom surface of a layer once for each enabled bridge, dropping islands
        /// tested against a mask made of the bridge outline grown by twice BR_InfillIncrement.
        /// </summary>
        public void RemoveSmallRegions(Slicer.Toolpath.SliceLayer polyWithOffset)
        {
            foreach (var bridge in polyWithOffset.Bridges.Bridges.Where(b => b.IsEnabled))
            {
                // Config lengths are scaled by 1e7 into path units here and throughout; a
                // BR_InfillIncrement of 0.3 gives an increment of 0.6 and a mask grown by 6e6
                // units.
                float increment = configuration.BR_InfillIncrement * 2f;
                PolygonSet bridgesMask = PolygonClipping.Buffer(bridge.Outline, increment * 1e+07f, PlateShape.Miter);

                List<PolygonSet> islands = PolygonMeasure.SplitIntoPolygons(polyWithOffset.GetBottomSurface().GetPrimaryPaths());
                for (int k = 0; k < islands.Count; k++)
                {
                    double islandArea = PolygonMeasure.Area(islands[k]);
                    double coveredArea = PolygonMeasure.Area(PolygonClipping.Union(islands[k], bridgesMask, FillRule.NonZero));
                    // An island is dropped when 95% of its own area is no more than the area of
                    // its Union with the mask; an island area of 100 gives a threshold of 95.
                    if (islandArea * 0.95 <= coveredArea)
                    {
                        islands.RemoveAt(k);
                        // Stepping k back after RemoveAt keeps the index on the island that moved
                        // into the removed slot.
                        k--;
                    }
                }

                // The kept islands are flattened back into one path set, which replaces the bottom
                // surface before the next bridge is checked.
                polyWithOffset.GetBottomSurface().SetPrimaryPaths(PolygonMeasure.ToPaths(islands.SelectMany(p => p)));
            }
        }

        #endregion

        #region ZSlicer core functions

        /// <summary>
        /// Every progress report goes through here; step defaults to 1.
        /// </summary>
        private void UpdateCurrentProgress(int step = 1)
        {
            lock (lockIncProgress)
            {
                incCurrentProgress(step);
            }
        }

        /// <summary>
        /// Builds the list of partition tasks that CalculateTopBottom(i) must wait for. It holds
        /// layer i and the layers above it, up to the larger of VT_SurfaceQuantity and the top
        /// surface layer count, and the layers below it, up to the larger of VB_SurfaceQuantity and
        /// the bottom layer count. These match the ranges CalculateTopBottom reads; indices outside
        /// the slice array are skipped.
        /// </summary>
        private Task[] GetBorderProcessTaskList(int i, Task[] calculateTopBottomTask)
        {
            List<Task> retVal = new List<Task>();
            // Missing surface layer settings are filled in from the configuration quantities and
            // kept in printSettings. CalculateTopBottom calls ToInt on both with no null check,
            // and SliceGeometry calls this method synchronously before scheduling each of those
            // tasks.
            if (printSettings.SurfaceLayersBottom == null)
            {
                printSettings.SurfaceLayersBottom = new Melvidor.Configuration.Implementations.Configurations.SurfaceLayers(
                    printSettings.Configuration.VB_SurfaceQuantity.ToString(),
                    printSettings.Configuration.VB_SurfaceQuantity.ToString(),
                    false);
            }
            if (printSettings.SurfaceLayersTop == null)
            {
                printSettings.SurfaceLayersTop = new Melvidor.Configuration.Implementations.Configurations.SurfaceLayers(
                    printSettings.Configuration.VT_SurfaceQuantity.ToString(),
                    printSettings.Configuration.VT_SurfaceQuantity.ToString(),
                    false);
            }

            // Example: VB_SurfaceQuantity 3 with 4 bottom layers gives upperNeed 4, and
            // VT_SurfaceQuantity 2 with 5 top layers gives lowerNeed 5. At i = 10 of 20 slices the
            // list holds tasks 10 to 14, then 9, 8 and 7.
            var upperNeed = Math.Max((int)configuration.VB_SurfaceQuantity, printSettings.SurfaceLayersBottom.ToInt());
            var lowerNeed = Math.Max(configuration.VT_SurfaceQuantity, printSettings.SurfaceLayersTop.ToInt());
            // Math.Max(..., 1) keeps layer i's own task in the list even when both top counts are
            // 0.
            for (int j = 0; j < Math.Max(lowerNeed, 1) && i + j < slices.Length; ++j)
            {
                retVal.Add(calculateTopBottomTask[i + j]);
            }
            // Starting at j = 1 avoids adding task i twice, since the loop above already added it.
            for (int j = 1; j < upperNeed && i - j >= 0; ++j)
            {
                retVal.Add(calculateTopBottomTask[i - j]);
            }

            return retVal.ToArray();
        }

        /// <summary>
        /// Used only for the first SHELL_BOTTOM_LAYERS layers when the Infill.Id check turns off
        /// the full partition. Each region's whole outer region becomes one of its surface path
        /// sets, chosen by layer index.
        /// </summary>
        private void ApplyExpansionToBorders(int i, Melvidor.Configuration.Configuration configuration, double surfaceMapDistance)
        {
            foreach (var polyWithOffset in slices[i].GetRegions())
            {
                // With SHELL_BOTTOM_LAYERS = 3, layer 0 gets a bottom surface, layer 1 goes to
                // contour paths, and layer 2 falls to default and gets a top surface. With
                // SHELL_BOTTOM_LAYERS = 2, layer 1 gets a top surface instead.
                switch (i)
                {
                    case 0:
                        polyWithOffset.GetBottomSurface().SetPrimaryPaths(polyWithOffset.GetOuterRegion());
                        polyWithOffset.GetBottomSurface().Surface = polyWithOffset.GetAllContourPoints();
                        break;
                    case 1:
                        if (configuration.SHELL_BOTTOM_LAYERS == 2)
                        {
                            polyWithOffset.GetTopSurface().SetPrimaryPaths(polyWithOffset.GetOuterRegion());
                            polyWithOffset.GetTopSurface().Surface = polyWithOffset.GetAllContourPoints();
                        }
                        else
                        {
                            polyWithOffset.GetContourPaths().SetPrimaryPaths(polyWithOffset.GetOuterRegion());
                        }
                        break;
                    default:
                        polyWithOffset.GetTopSurface().SetPrimaryPaths(polyWithOffset.GetOuterRegion());
                        polyWithOffset.GetTopSurface().Surface = polyWithOffset.GetAllContourPoints();
                        break;
                }
            }

            // The OffsetAndSimplify band at half VS_MaxSmallWidth becomes the outer perimeter
            // paths and is then cut from the outer region, so the two sets do not overlap. Unlike
            // in CalculateTopBottom, no extra 10000-unit margin is cut here.
            if (configuration.VS_Enable)
            {
                float ofs = configuration.VS_MaxSmallWidth / 2f;
                foreach (var polyWithOffset in slices[i].GetRegions())
                {
                    polyWithOffset.GetOuterPerimeters().SetPrimaryPaths(PolygonMeasure.OffsetAndSimplify(polyWithOffset.GetOuterRegion(), ofs, surfaceMapDistance));
                    polyWithOffset.SetOuterRegion(PolygonClipping.Difference(polyWithOffset.GetOuterRegion(), polyWithOffset.GetOuterPerimeters().GetPrimaryPaths(), FillRule.NonZero));
                }
            }
        }

        /// <summary>
        /// Hands out the outer region, minus enabled bridges, to top, bottom and contour paths in
        /// that order. It then sorts the thin parts of the contour and gives what is left either to
        /// skin and ironing or, when returnInfill is true (InfillDensity 100), to the top surface.
        /// Each stage adds the current remainder to its paths, and the remainder then loses those
        /// paths, so an area taken by one stage is not offered to a later one.
        /// </summary>
        private void PartitionInfillAndSurface(int i, bool returnInfill)
        {
            foreach (var polyWithOffset in slices[i].GetRegions())
            {
                PolygonSet bridgeMask = PolygonMeasure.ToPaths(polyWithOffset.Bridges.Bridges
                    .Where(b => b.IsEnabled).SelectMany(b => b.Outline));
                // remainder is the working set passed from stage to stage.
                PolygonSet remainder = PolygonClipping.Difference(polyWithOffset.GetOuterRegion(), bridgeMask, FillRule.NonZero);

                // Each *_Enlarge setting grows only its own stage's paths, and only when positive;
                // a value of 0.05 grows them by 5e5 units.
                if (configuration.VT_Enlarge > 0f)
                    polyWithOffset.GetTopSurface().SetPrimaryPaths(PolygonClipping.Buffer(polyWithOffset.GetTopSurface().GetPrimaryPaths(), configuration.VT_Enlarge * 1e+07f, PlateShape.Miter));
                polyWithOffset.GetTopSurface().SetPrimaryPaths(GeometryExtensions.OffsetBy(
                    PolygonClipping.Union(polyWithOffset.GetTopSurface().GetPrimaryPaths(), remainder, FillRule.NonZero),
                    SimplifyScale, ContourOffset, false));
                // Cutting the stage paths grown by 10000 units also takes a narrow margin along
                // their border out of remainder, so later stages do not start right on that edge.
                remainder = PolygonClipping.Difference(remainder, PolygonClipping.Buffer(polyWithOffset.GetTopSurface().GetPrimaryPaths(), 10000d, PlateShape.Miter), FillRule.NonZero);

                if (configuration.VB_Enlarge > 0f)
                    polyWithOffset.GetBottomSurface().SetPrimaryPaths(PolygonClipping.Buffer(polyWithOffset.GetBottomSurface().GetPrimaryPaths(), configuration.VB_Enlarge * 1e+07f, PlateShape.Miter));
                // The top paths are subtracted from the bottom paths, so an area that qualifies
                // for both stays top.
                polyWithOffset.GetBottomSurface().SetPrimaryPaths(GeometryExtensions.OffsetBy(
                    PolygonClipping.Difference(PolygonClipping.Union(polyWithOffset.GetBottomSurface().GetPrimaryPaths(), remainder, FillRule.NonZero),
                        polyWithOffset.GetTopSurface().GetPrimaryPaths(), FillRule.NonZero),
                    SimplifyScale, ContourOffset, false));
                remainder = PolygonClipping.Difference(remainder, PolygonClipping.Buffer(polyWithOffset.GetBottomSurface().GetPrimaryPaths(), 10000d, PlateShape.Miter), FillRule.NonZero);

                if (configuration.VDB_Enlarge > 0f)
                    polyWithOffset.GetContourPaths().SetPrimaryPaths(PolygonClipping.Buffer(polyWithOffset.GetContourPaths().GetPrimaryPaths(), configuration.VDB_Enlarge * 1e+07f, PlateShape.Miter));
                polyWithOffset.GetContourPaths().SetPrimaryPaths(GeometryExtensions.OffsetBy(
                    PolygonClipping.Union(polyWithOffset.GetContourPaths().GetPrimaryPaths(), remainder, FillRule.NonZero),
                    SimplifyScale, ContourOffset, false));
                remainder = PolygonClipping.Difference(remainder, PolygonClipping.Buffer(polyWithOffset.GetContourPaths().GetPrimaryPaths(), 10000d, PlateShape.Miter), FillRule.NonZero);

                // thinParts is the OffsetAndSimplify result of the contour paths at twice
                // VDB_ContourOffset, grown by 100000 units. It is removed from the contour paths,
                // and each of its islands is handed to another set below.
                PolygonSet thinParts = PolygonClipping.Buffer(
                    PolygonMeasure.OffsetAndSimplify(polyWithOffset.GetContourPaths().GetPrimaryPaths(), 2f * configuration.VDB_ContourOffset, SimplifyScale),
                    100000d, PlateShape.Miter);
                polyWithOffset.GetContourPaths().SetPrimaryPaths(PolygonClipping.Difference(polyWithOffset.GetContourPaths().GetPrimaryPaths(), thinParts, FillRule.NonZero));

                // For each island, the first of top surface, bottom surface and remainder whose
                // Union with the island grown by 1e7 units is non-empty and exceeds 0.4 times the
                // island's area is replaced by its Intersect with the island. With an island area
                // of 100 the threshold is 40. If none qualifies, the outer perimeter paths are
                // intersected instead.
                foreach (PolygonSet island in PolygonMeasure.SplitIntoPolygons(thinParts))
                {
                    double islandArea = PolygonMeasure.Area(island);
                    PolygonSet grownIsland = PolygonClipping.Buffer(island, 1e+07, PlateShape.Miter);

                    PolygonSet topOverlap = PolygonClipping.Union(polyWithOffset.GetTopSurface().GetPrimaryPaths(), grownIsland, FillRule.NonZero);
                    if (topOverlap.Any() && PolygonMeasure.Area(topOverlap) > 0.4 * islandArea)
                    {
                        polyWithOffset.GetTopSurface().SetPrimaryPaths(PolygonClipping.Intersect(polyWithOffset.GetTopSurface().GetPrimaryPaths(), island, FillRule.NonZero));
                    }
                    else
                    {
                        PolygonSet bottomOverlap = PolygonClipping.Union(polyWithOffset.GetBottomSurface().GetPrimaryPaths(), grownIsland, FillRule.NonZero);
                        if (bottomOverlap.Any() && PolygonMeasure.Area(bottomOverlap) > 0.4 * islandArea)
                        {
                            polyWithOffset.GetBottomSurface().SetPrimaryPaths(PolygonClipping.Intersect(polyWithOffset.GetBottomSurface().GetPrimaryPaths(), island, FillRule.NonZero));
                        }
                        else
                        {
                            PolygonSet remainderOverlap = PolygonClipping.Union(remainder, grownIsland, FillRule.NonZero);
                            if (remainderOverlap.Any() && PolygonMeasure.Area(remainderOverlap) > 0.4 * islandArea)
                            {
                                remainder = PolygonClipping.Intersect(remainder, island, FillRule.NonZero);
                            }
                            else
                            {
                                polyWithOffset.GetOuterPerimeters().SetPrimaryPaths(PolygonClipping.Intersect(polyWithOffset.GetOuterPerimeters().GetPrimaryPaths(), island, FillRule.NonZero));
                            }
                        }
                    }
                }

                // Below 100% density, skin gets the remainder added and its corners smoothed, and
                // is then filled. What remains after the skin is removed, shrunk by 100000 units
                // and smoothed, becomes the ironing paths.
                if (!returnInfill)
                {
                    polyWithOffset.GetSkinPaths().SetPrimaryPaths(PolygonClipping.SmoothCorners(
                        PolygonClipping.Union(polyWithOffset.GetSkinPaths().GetPrimaryPaths(), remainder, FillRule.NonZero), 0.001));
                    // The previous slice is passed as the lower layer; it is null on layer 0.
                    FillSkinSurface(polyWithOffset.GetSkinPaths(), remainder, slices[i], i > 0 ? slices[i - 1] : null);
                    remainder = PolygonClipping.Difference(remainder, polyWithOffset.GetSkinPaths().GetPrimaryPaths(), FillRule.NonZero);
                    polyWithOffset.GetIroningPaths().SetPrimaryPaths(GeometryExtensions.Smooth(
                        PolygonClipping.Buffer(remainder, -100000d, PlateShape.Miter), SimplifyScale));
                }
                else
                {
                    // At 100% density, the top paths grown by 20000 units are clipped to the
                    // remainder and smoothed.
                    polyWithOffset.GetTopSurface().SetPrimaryPaths(GeometryExtensions.Smooth(
                        PolygonClipping.Intersect(PolygonClipping.Buffer(polyWithOffset.GetTopSurface().GetPrimaryPaths(), 20000d, PlateShape.Miter), remainder, FillRule.NonZero),
                        SimplifyScale));
                }
            }
        }

        /// <summary>
        /// Does nothing for empty skin. Otherwise it builds a RotatedLineInfill whose direction
        /// flag is true on even layer indices and false on odd ones (layer 4 true, layer 5 false).
        /// It then grows the skin by VT_Enlarge when positive, adds the remainder, and fills it
        /// with lowerSlice as the layer below.
        /// </summary>
        private void FillSkinSurface(Slicer.Toolpath.SliceLayer.ExtrusionPaths skin, PolygonSet remainder, ContourSlicing.SliceLayer slice, ContourSlicing.SliceLayer lowerSlice)
        {
            if (!skin.GetPrimaryPaths().Any())
            {
                return;
            }

            var infill = new RotatedLineInfill(configuration.VDT_InfillRotate, configuration.VDT_InfillIncrement, infillPattern,
                configuration.IV_InfillRotate, configuration.IV_InfillIncrement,
                configuration.InfillMinimalSegmentLength, configuration.InfillMinimalSnakeLength,
                slice.GetLayerIndex() % 2 == 0, configuration.VDT_InfillOffset);

            if (configuration.VT_Enlarge > 0f)
                skin.SetPrimaryPaths(PolygonClipping.Buffer(skin.GetPrimaryPaths(), configuration.VT_Enlarge * 1e+07f, PlateShape.Miter));
            skin.SetPrimaryPaths(GeometryExtensions.OffsetBy(PolygonClipping.Union(skin.GetPrimaryPaths(), remainder, FillRule.NonZero), SimplifyScale, ContourOffset, false));

            infill.FillSurface(skin, remainder, lowerSlice);
        }

        /// <summary>
        /// Returns three sets from ShiftPoint against the neighbour layers. Item1 is this layer's
        /// fill area against the upper layer with ShiftToGenerateTop. Item2 is the union of its
        /// outer regions against the lower layer with ShiftToGenerateBottom. Item3 is its fill area
        /// against the lower layer with ShiftToGenerateBottomDef.
        /// </summary>
        private Tuple<PolygonSet, PolygonSet, PolygonSet> CalculatePartitions(ContourSlicing.SliceLayer lowerSlice, ContourSlicing.SliceLayer slice, ContourSlicing.SliceLayer upperSlice, double simplifyDistance, double simplifyOffset)
        {
            // At the top and bottom layers a missing neighbour yields an empty PolygonSet, so
            // ShiftPoint always receives a set.
            PolygonSet paths = upperSlice != null ? upperSlice.GetFillArea() : new PolygonSet(0);

            PolygonSet retTopInfillAndBorder = SlicePreparation.SliceProcessor.ShiftPoint(
                slice.GetFillArea(), paths, configuration.ShiftToGenerateTop, simplifyDistance, simplifyOffset);

            PolygonSet models = lowerSlice != null ? lowerSlice.GetFillArea() : new PolygonSet(0);

            var retBottomInfillAndBorder = SlicePreparation.SliceProcessor.ShiftPoint(
                PolygonMeasure.ToPaths(slice.GetRegions().SelectMany(p => p.GetOuterRegion())),
                models, configuration.ShiftToGenerateBottom, simplifyDistance, simplifyOffset);

            var retBottomBorder = SlicePreparation.SliceProcessor.ShiftPoint(
                slice.GetFillArea(), models, configuration.ShiftToGenerateBottomDef,
                simplifyDistance, simplifyOffset);

            return new Tuple<PolygonSet, PolygonSet, PolygonSet>(retTopInfillAndBorder, retBottomInfillAndBorder, retBottomBorder);
        }

        /// <summary>
        /// Splits each of the three sets into single polygons and appends each polygon to the first
        /// region whose Union of inner region and polygon is non-empty. The break ends the search,
        /// so a polygon is added to at most one region. These Surface and infill lists are what
        /// CalculateTopBottom later reads from neighbouring layers.
        /// </summary>
        private void AssignPartitions(InfillGenerator currentSlice, PolygonSet topInfillAndBorder, PolygonSet bottomInfillAndBorder, PolygonSet bottomBorder)
        {
            foreach (var tmp in PolygonMeasure.SplitIntoPolygons(topInfillAndBorder))
                foreach (var polyWithOffset in currentSlice.GetRegions())
                    if (PolygonClipping.Union(polyWithOffset.GetInnerRegion(), tmp, FillRule.NonZero).Any())
                    {
                        polyWithOffset.GetTopSurface().Surface.AddRange(tmp);
                        break;
                    }

            foreach (var tmp in PolygonMeasure.SplitIntoPolygons(bottomInfillAndBorder))
                foreach (var polyWithOffset in currentSlice.GetRegions())
                    if (PolygonClipping.Union(polyWithOffset.GetInnerRegion(), tmp, FillRule.NonZero).Any())
                    {
                        polyWithOffset.GetBottomSurface().Surface.AddRange(tmp);
                        break;
                    }

            foreach (var tmp in PolygonMeasure.SplitIntoPolygons(bottomBorder))
                foreach (var polyWithOffset in currentSlice.GetRegions())
                    if (PolygonClipping.Union(polyWithOffset.GetInnerRegion(), tmp, FillRule.NonZero).Any())
                    {
                        polyWithOffset.GetInfill().AddRange(tmp);
                        break;
                    }
        }

        /// <summary>
        /// Builds layer i's partitions from the Surface and infill lists of nearby layers and
        /// returns the combined top set for CorrectSurfaces. It reads only those lists from other
        /// layers and writes only layer i's own paths.
        /// </summary>
        private PolygonSet CalculateTopBottom(int i, double simplifyDistance, double simplifyOffset)
        {
            PolygonSet bottomSurface = new PolygonSet(0);

            PathBuilder union = new PathBuilder();
            // Bottom covers layer i plus up to VB_SurfaceQuantity - 1 layers below, each bottom
            // Surface grown by 1e6. With VB_SurfaceQuantity 3, layer 5 gathers 5, 4 and 3, and
            // layer 1 gathers only 1 and 0.
            for (int j = 0; j < configuration.VB_SurfaceQuantity && i - j >= 0; ++j)
            {
                union.AddPaths(PolygonMeasure.ToPaths(slices[i - j].GetRegions()
                    .SelectMany(p => PolygonClipping.Buffer(p.GetBottomSurface().Surface, 1e+06, PlateShape.Miter))));
            }
            union.Execute(ClipType.Union, bottomSurface, FillRule.NonZero);
            bottomSurface = GeometryExtensions.OffsetBy(bottomSurface, simplifyDistance, simplifyOffset, false);
            foreach (var polyWithOffset in slices[i].GetRegions())
            {
                // Each region's bottom paths are the Union of this shared bottom set with its own
                // outer region.
                polyWithOffset.GetBottomSurface().SetPrimaryPaths(PolygonClipping.Union(bottomSurface, polyWithOffset.GetOuterRegion(), FillRule.NonZero));
            }

            PolygonSet topSurface = new PolygonSet(0);
            // The same PathBuilder serves all four unions, so it is cleared first to drop the
            // previous paths.
            union.Clear();
            for (int j = 0; j < configuration.VT_SurfaceQuantity && i + j < slices.Length; ++j)
            {
                union.AddPaths(PolygonMeasure.ToPaths(slices[i + j].GetRegions()
                    .SelectMany(p => PolygonClipping.Buffer(p.GetTopSurface().Surface, 1e+06, PlateShape.Miter))));
            }
            union.Execute(ClipType.Union, topSurface, FillRule.NonZero);
            topSurface = GeometryExtensions.OffsetBy(topSurface, simplifyDistance, simplifyOffset, false);
            foreach (var polyWithOffset in slices[i].GetRegions())
            {
                // The bottom set is subtracted from the top paths, so in this step bottom wins
                // where both apply.
                polyWithOffset.GetTopSurface().SetPrimaryPaths(PolygonClipping.Difference(
                    PolygonClipping.Union(topSurface, polyWithOffset.GetOuterRegion(), FillRule.NonZero), bottomSurface, FillRule.NonZero));
            }

            // This changes layer i's outer region, which the later steps of this method and
            // CorrectSurfaces then read.
            if (configuration.VS_Enable)
            {
                float ofs = configuration.VS_MaxSmallWidth / 2f;
                foreach (var polyWithOffset in slices[i].GetRegions())
                {
                    polyWithOffset.GetOuterPerimeters().SetPrimaryPaths(PolygonMeasure.OffsetAndSimplify(polyWithOffset.GetOuterRegion(), ofs, simplifyDistance));
                    polyWithOffset.SetOuterRegion(PolygonClipping.Difference(polyWithOffset.GetOuterRegion(),
                        PolygonClipping.Buffer(polyWithOffset.GetOuterPerimeters().GetPrimaryPaths(), 10000d, PlateShape.Miter), FillRule.NonZero));
                }
            }

            PolygonSet lowerSurface = new PolygonSet(0);
            union.Clear();
            // Deeper layers run from VB_SurfaceQuantity up to the bottom layer count and
            // contribute both bottom Surface and infill, not grown. With VB_SurfaceQuantity 2 and
            // 5 bottom layers, layer 10 gathers 8, 7 and 6. The result, joined with each region's
            // inner region, forms its contour paths.
            for (int j = (int)configuration.VB_SurfaceQuantity; j < printSettings.SurfaceLayersBottom.ToInt() && i - j >= 0; ++j)
            {
                union.AddPaths(PolygonMeasure.ToPaths(slices[i - j].GetRegions().SelectMany(p => p.GetBottomSurface().Surface)));
                union.AddPaths(PolygonMeasure.ToPaths(slices[i - j].GetRegions().SelectMany(p => p.GetInfill())));
            }
            union.Execute(ClipType.Union, lowerSurface, FillRule.NonZero);
            lowerSurface = GeometryExtensions.OffsetBy(lowerSurface, simplifyDistance, simplifyOffset, false);
            foreach (var polyWithOffset in slices[i].GetRegions())
            {
                polyWithOffset.GetContourPaths().SetPrimaryPaths(GeometryExtensions.OffsetBy(
                    PolygonClipping.Union(lowerSurface, polyWithOffset.GetInnerRegion(), FillRule.NonZero), simplifyDistance, simplifyOffset, false));
            }

            // Skin paths are set only below 100% density, from the top Surface of layers i +
            // VT_SurfaceQuantity up to the top layer count.
            if (printSettings.InfillDensity != 100)
            {
                PolygonSet topSolidLayersPaths = new PolygonSet(0);
                union.Clear();
                for (int j = configuration.VT_SurfaceQuantity; j < printSettings.SurfaceLayersTop.ToInt() && i + j < slices.Length; ++j)
                {
                    union.AddPaths(PolygonMeasure.ToPaths(slices[i + j].GetRegions().SelectMany(p => p.GetTopSurface().Surface)));
                }
                union.Execute(ClipType.Union, topSolidLayersPaths, FillRule.NonZero);
                topSolidLayersPaths = GeometryExtensions.OffsetBy(topSolidLayersPaths, simplifyDistance, simplifyOffset, false);
                foreach (var polyWithOffset in slices[i].GetRegions())
                {
                    polyWithOffset.GetSkinPaths().SetPrimaryPaths(GeometryExtensions.OffsetBy(
                        PolygonClipping.Union(topSolidLayersPaths, polyWithOffset.GetOuterRegion(), FillRule.NonZero), simplifyDistance, simplifyOffset, false));
                }
            }
            return topSurface;
        }

        /// <summary>
        /// Needs CalculateTopBottom done for layer i and for layer i - 1, since it reads the bottom
        /// paths the earlier call set on layer i - 1; SliceGeometry chains the tasks for that.
        /// Layer 0 is left unchanged.
        /// </summary>
        private void CorrectSurfaces(int i, PolygonSet topSurface)
        {
            if (i > 0)
            {
                // The set is the Union of this layer's top set and the lower layer's bottom paths
                // grown by VB_Enlarge, minus this layer's own top Surface. With VB_Enlarge 0 the
                // bottom paths keep their size.
                PolygonSet intersection = PolygonClipping.Difference(
                    PolygonClipping.Union(topSurface,
                        PolygonMeasure.ToPaths(slices[i - 1].GetRegions()
                            .SelectMany(p => PolygonClipping.Buffer(p.GetBottomSurface().GetPrimaryPaths(), configuration.VB_Enlarge * 1e+07f, PlateShape.Miter))),
                        FillRule.NonZero),
                    PolygonMeasure.ToPaths(slices[i].GetRegions().SelectMany(p => p.GetTopSurface().Surface)),
                    FillRule.NonZero);

                foreach (var polyWithOffset in slices[i].GetRegions())
                {
                    // For each region, this set plus the outer region limits the contour paths and
                    // is removed from the top paths.
                    PolygonSet tmp = PolygonClipping.Union(intersection, polyWithOffset.GetOuterRegion(), FillRule.NonZero);

                    polyWithOffset.GetContourPaths().SetPrimaryPaths(PolygonClipping.Intersect(polyWithOffset.GetContourPaths().GetPrimaryPaths(), tmp, FillRule.NonZero));
                    polyWithOffset.GetTopSurface().SetPrimaryPaths(PolygonClipping.Difference(polyWithOffset.GetTopSurface().GetPrimaryPaths(), tmp, FillRule.NonZero));
                }
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Starts one partition task per layer at once. It then either schedules CalculateTopBottom
        /// and CorrectSurfaces for each layer as continuations or, when the Infill.Id matches and
        /// SHELL_BOTTOM is set, runs ApplyExpansionToBorders on the first layers. It returns only
        /// after these tasks finish, or throws OperationCanceledException when the token is
        /// cancelled.
        /// </summary>
        private void SliceGeometry(CancellationToken token)
        {
            int n = slices.Length;
            bool simplePartition = printSettings.Infill.Id != StringTable.GetMessage(24916);
            var calculateTopBottomTasks = new Task[n];

            // simplifyDistance is scaled into path units; simplifyOffset keeps the configured
            // value.
            float simplifyDistance = configuration.SimplifyPolygonModel * 1e+07f;
            float simplifyOffset = configuration.SL_ContourOffset;

            for (int i = 0; i < n; ++i)
            {
                // Neighbours are null at the ends; these locals are declared inside the loop, so
                // each task captures its own values.
                InfillGenerator lowerSlice = i > 0 ? slices[i - 1] : null;
                InfillGenerator upperSlice = (i + 1) < n ? slices[i + 1] : null;

                InfillGenerator slice = slices[i];

                calculateTopBottomTasks[i] = Task.Factory.StartNew(() =>
                {
                    var calculatePartitionsTaskResult = CalculatePartitions(lowerSlice, slice, upperSlice, simplifyDistance, simplifyOffset);
                    AssignPartitions(slice,
                        calculatePartitionsTaskResult.Item1,
                        calculatePartitionsTaskResult.Item2,
                        calculatePartitionsTaskResult.Item3);
                });
            }

            if (simplePartition)
            {
                var calculateSurfaceTasks = new Task[n];
                Task phig = null;
                for (int i = 0; i < n; ++i)
                {
                    // params to lambdas are copied in construct
                    int constI = i;

                    // A for loop has one i for all iterations, so a lambda capturing it directly
                    // could see a later value. ContinueWhenAll runs CalculateTopBottom once the
                    // listed partition tasks complete, even if one failed; a cancelled token
                    // cancels the continuation instead.
                    Task<PolygonSet> calculateTopBottomTask = Task.Factory.ContinueWhenAll(GetBorderProcessTaskList(constI, calculateTopBottomTasks),
                    previous => CalculateTopBottom(constI, simplifyDistance, simplifyOffset), token);

                    // CorrectSurfaces(i) waits for this layer's CalculateTopBottom and, except on
                    // layer 0, for the previous layer's one held in phig, because it reads bottom
                    // paths that call wrote on layer i - 1.
                    Task[] tasks;
                    if (i == 0)
                    {
                        tasks = new Task[] { calculateTopBottomTask };
                    }
                    else
                    {
                        tasks = new Task[] { calculateTopBottomTask, phig };
                    }

                    calculateSurfaceTasks[i] = Task.Factory.ContinueWhenAll(tasks,
                        p => CorrectSurfaces(constI, calculateTopBottomTask.Result), token);

                    // phig carries this layer's task into the next iteration.
                    phig = calculateTopBottomTask;
                }

                Task.WaitAll(calculateSurfaceTasks, token);
            }
            else if (configuration.SHELL_BOTTOM)
            {
                // Only the first SHELL_BOTTOM_LAYERS layers, or every layer if the model has fewer,
                // are processed here. Those tasks start after the partition tasks above finish.
                Task.WaitAll(calculateTopBottomTasks, token);
                // Math.Min keeps the loop inside the slice array: SHELL_BOTTOM_LAYERS 3 on a
                // 2-layer model processes layers 0 and 1.
                int shellLayers = Math.Min(configuration.SHELL_BOTTOM_LAYERS, n);
                var calculateTopBottomTask = new Task[shellLayers];
                for (int i = 0; i < shellLayers; ++i)
                {
                    // params to lambdas are copied in construct
                    int constI = i;
                    calculateTopBottomTask[constI] = Task.Factory.StartNew((task) =>
                    {
                        // Cancellation is checked when each task starts.
                        token.ThrowIfCancellationRequested();

                        ApplyExpansionToBorders(constI, configuration, simplifyDistance);

                        UpdateCurrentProgress();
                    }, token);
                }
                Task.WaitAll(calculateTopBottomTask, token);
            }

            // Waits on the partition tasks again in every branch, so an exception from one
            // surfaces here as an AggregateException even when no continuation passed it on.
            Task.WaitAll(calculateTopBottomTasks, token);
            token.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// Adds perimeter rings and small top and bottom perimeter areas to each region of layer i;
        /// does nothing unless VS_Enable is set.
        /// </summary>
        private void CalculatePerimeters(int i)
        {
            if (!configuration.VS_Enable)
            {
                return;
            }

            bool topSmallEnabled = configuration.VTS_MaxSmallFeed > 0f;
            float topHalfWidth = configuration.VTS_MaxSmallWidth / 2f;
            bool bottomSmallEnabled = configuration.VBS_MaxSmallFeed > 0f;
            float bottomHalfWidth = configuration.VBS_MaxSmallWidth / 2f;
            // Layer 0 with EnableFirstLayer uses FL_InnerContourOffset when a raft is enabled or
            // EnableFirstLayerNoRaft is off, and FLNR_InnerContourOffset otherwise; all other
            // cases use SL_InnerContourOffset.
            float innerOffset = i == 0 && configuration.EnableFirstLayer
                ? (configuration.EnableRaft || !configuration.EnableFirstLayerNoRaft ? configuration.FL_InnerContourOffset : configuration.FLNR_InnerContourOffset)
                : configuration.SL_InnerContourOffset;
            // Half the offset, scaled: 0.4 becomes 2e6 path units.
            innerOffset = innerOffset / 2f * 1e+07f;

            foreach (var polyWithOffset in slices[i].GetRegions())
            {
                PolygonSet outline = PolygonClipping.Buffer(polyWithOffset.GetBufferRegion(), -configuration.SL_ContourOffset * 1e+07f, PlateShape.Miter);
                PolygonSet bridgeEndpoints = PolygonMeasure.ToPaths(polyWithOffset.Bridges.Bridges
                    .Where(b => b.IsEnabled).SelectMany(b => b.Outline));

                // Runs SL_ContourQuantity - 1 times, or with no limit when that value is -1, and
                // stops early after the first pass with no inner group left. For example, quantity
                // -1 with 2 inner groups passes m = 0, 1 and 2, the last with an empty ring, so
                // three perimeters are added. Quantity 1 adds none.
                for (int m = 0; m < configuration.SL_ContourQuantity - 1 || configuration.SL_ContourQuantity == -1; m++)
                {
                    PolygonSet ring = polyWithOffset.GetInnerGroups().Count > m
                        ? PolygonMeasure.ToPaths(polyWithOffset.GetInnerGroups()[m].Select(p => p.GetKind()))
                        : new PolygonSet(0);
                    // Each perimeter is the current outline minus the ring grown by innerOffset
                    // plus 100000 units.
                    PolygonSet perimeter = PolygonClipping.Difference(outline, PolygonClipping.Buffer(ring, innerOffset + 100000f, PlateShape.Miter), FillRule.NonZero);
                    // Only the first ring has enabled bridge outlines, grown by
                    // BR_InfillIncrement, removed from it.
                    if (m == 0)
                    {
                        perimeter = PolygonClipping.Difference(perimeter,
                            PolygonClipping.Buffer(bridgeEndpoints, configuration.BR_InfillIncrement * 1e+07f, PlateShape.Miter), FillRule.NonZero);
                    }
                    // Appended to the outer perimeter paths already set earlier, not replacing
                    // them.
                    polyWithOffset.GetOuterPerimeters().GetPrimaryPaths().AddRange(perimeter);
                    // The next outline is the ring shrunk by innerOffset.
                    outline = PolygonClipping.Buffer(ring, -innerOffset, PlateShape.Miter);
                    if (m >= polyWithOffset.GetInnerGroups().Count)
                    {
                        break;
                    }
                }

                PolygonSet topSmall = new PolygonSet(0);
                // When VTS_MaxSmallFeed is positive, the OffsetAndSimplify band of the top paths
                // at half VTS_MaxSmallWidth moves out of the top surface into the inner perimeter
                // paths. When it is disabled, those paths are set to an empty set.
                if (topSmallEnabled)
                {
                    topSmall = PolygonMeasure.OffsetAndSimplify(polyWithOffset.GetTopSurface().GetPrimaryPaths(), topHalfWidth, SimplifyScale);
                    polyWithOffset.GetTopSurface().SetPrimaryPaths(GeometryExtensions.OffsetBy(
                        PolygonClipping.Difference(polyWithOffset.GetTopSurface().GetPrimaryPaths(), topSmall, FillRule.NonZero),
                        SimplifyScale, ContourOffset, false));
                }
                polyWithOffset.GetInnerPerimeters().SetPrimaryPaths(topSmall);

                PolygonSet bottomSmall = new PolygonSet(0);
                // Does the same for the bottom paths, using the VBS_ settings and the gap
                // perimeter paths.
                if (bottomSmallEnabled)
                {
                    bottomSmall = PolygonMeasure.OffsetAndSimplify(polyWithOffset.GetBottomSurface().GetPrimaryPaths(), bottomHalfWidth, SimplifyScale);
                    polyWithOffset.GetBottomSurface().SetPrimaryPaths(GeometryExtensions.OffsetBy(
                        PolygonClipping.Difference(polyWithOffset.GetBottomSurface().GetPrimaryPaths(), bottomSmall, FillRule.NonZero),
                        SimplifyScale, ContourOffset, false));
                }
                polyWithOffset.GetGapPerimeters().SetPrimaryPaths(bottomSmall);
            }
        }

        /// <summary>
        /// Runs for each layer only after every PartitionSlice has finished, and reports one
        /// progress step.
        /// </summary>
        private void CalculateCommonBorders(int a)
        {
            CalculatePerimeters(a);
            UpdateCurrentProgress();

            if (a == 0)
            {
                // On layer 0 with either first-layer option active, the bottom surface paths move
                // to the perimeter paths and the bottom surface is emptied.
                if (configuration.EnableFirstLayer ||
                    (configuration.EnableFirstLayerNoRaft && !configuration.EnableRaft))
                {
                    slices[a].GetRegions().ForEach(o =>
                    {
                        o.GetPerimeterPaths().SetPrimaryPaths(o.GetBottomSurface().GetPrimaryPaths());
                        o.GetBottomSurface().SetPrimaryPaths(new PolygonSet(0));
                    });
                }
            }
        }

        #endregion
    }
}
