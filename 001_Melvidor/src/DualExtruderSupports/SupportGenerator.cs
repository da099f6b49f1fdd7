/*
 * Builds the support structure for every slice of a build on a dual build area and returns one
 * Layer per slice. GenerateSupports first gets the full support body per layer, either from
 * CalculateSupports or from the layer-merging generator. From that body it derives the top
 * interface, the optional bottom layers and the support grid, then applies the anti-warping rings
 * and, for metal profiles, the XY division. DivideSupports and DivideLine cut thin strips along a
 * regular grid of lines out of each support layer, carrying the chosen lines from one layer to the
 * next. Progress is reported through the shared infillProgress object as each per-layer stage
 * finishes.
 */
namespace DualExtruderSupports;
using System;
using StringResources;
using System.Collections.Generic;
using System.Linq;
using App.Slicing.Session;
using AntiWarpingRings;
using PolygonPaths;
using Geometry.OffsetExtensions;
using Geometry.Polygons;
using Clipping;
using Layering;
using LongGeometry;
using FillRule = Clipper2Lib.FillRule;
using Meshing;
using ParallelLinqExtensions;
using PolygonGeometry;
using PrintInfill;
using Printing.Plates;
using ProgressReporting;
using PolygonSets;
using ShapeKinds;
using Slicer.Config;
using FdmSupportGeneration;
using TaskCancellationTokens;
using Melvidor.Configuration;
using Melvidor.Threading.Enums;

public class SupportGenerator : SupportGeneratorBase {
    /// <summary>
    /// Created at the start of GenerateSupports and passed to every Host.AdvanceProgress call,
    /// including the one in CreateSupportGrid, so it must be set before any stage runs.
    /// </summary>
    private PrintSettings3 infillProgress;

    public SupportGenerator(ISlicingSession session, ProgressReporter progressReporter) : base(session, progressReporter) {
    }

    /// <summary>
    /// Returns one Layer per input plane, in which infill extent holds the interface, skin extent
    /// the bottom, support extent the grid and outer extent the combined body. The per-layer arrays
    /// start full of nulls and stay that way when support or bottoms are disabled, which is why
    /// later steps check for null.
    /// </summary>
    public override List<Layer> GenerateSupports(List<MeshTopology> meshes, IList<InfillGenerator> planes) {
        // Stored as BottomLayers of the progress object, giving eleven units per plane.
        var totalProgress = planes.Count * 11;
        
        // Tolerance passed to every OffsetBy and Smooth call here; since configuration lengths are
        // scaled by 1e7, it equals 0.01 configuration units.
        var simplifyDist = 100000d;
        var platform = Printer.Printer.CreateDualBuildArea(Printer.Settings.PrintingProfile, false);
        var platformArea = new PolygonSet(0) { platform };
        
        infillProgress = new PrintSettings3 {
            ShellCount = 0,
            InfillPercent = 0,
            TopLayers = 0,
            BottomLayers = totalProgress,
            ProfileName = StringTable.GetMessage(33078)
        };
        
        // When the infill id matches the string-table entry, BuildLayerSupports supplies the
        // areas; otherwise each plane's fill area is read in parallel.
        var infillAreas = Printer.Settings.Infill.Id == StringTable.GetMessage(24916)
            ? BuildLayerSupports(planes)
            : planes.AsParallelWithOptionalOrdering(false)
                .Select(sl => sl.GetFillArea()).ToArray();
        
        var supportInterfaceArray = new PolygonSet[planes.Count];
        var supportBottomArray = new PolygonSet[planes.Count];
        var supportAll = new PolygonSet[planes.Count];
        
        var config = Printer.Configuration;
        // Hybrid support overwrites SB_HorizontalSpace on the configuration object before it is
        // handed to the merging generator.
        if (Printer.Settings.HybridSupport) {
            config.SB_HorizontalSpace = Printer.Settings.XyGap + config.SL_ContourOffset + config.ShrinkageCompensation;
        }

        var antiwarpingRing = new AntiWarpingRingBuilder(Printer.Configuration, Printer.Settings.AntiWarpingRing, new PolygonSet(0) { platform },
            infillAreas);

        // Without automatic support, the print model's own support polygons are used when
        // available, with ApplyShellOffsets as the fallback.
        var modelOffsetSupportSpace = !Printer.Settings.AutomaticSupport
            ? Printer.DataManager?.GetPrintModel()?.GetSupportPolygons() ?? ApplyShellOffsets(infillAreas, config)
            : ApplyShellOffsets(infillAreas, config);
        
        if (Printer.Configuration.EnableSupport) {
            // Handed to the merging generator so it can advance the same progress object.
            void ReportProgress() => Host.AdvanceProgress(infillProgress, 1);

            // Lazy per-plane union of the outlines of enabled bridges over all regions; it is only
            // materialised in the merging branch.
            var bridgeAreas = planes.Select(s => s.GetRegions()
                .SelectMany(region => region.Bridges.Bridges
                    .Where(p => p.IsEnabled)
                    .SelectMany(p => p.Outline)
                    .ToPaths())
                .ToPaths());
            var extraRegions = planes.Select(p => p.GetExtraRegion()).ToArray();

            PolygonSet[] supportBridges;
            if (Printer.NeedsManualSupport()) {
                // This branch fills supportBridges from CalculateSupports; the bridge loop below
                // skips it when it is null.
                supportAll = CalculateSupports(modelOffsetSupportSpace, out _, out supportBridges);
            } else {
                var generator = new SupportLayerMerging.SupportGenerator(infillAreas, Printer.Settings.HybridSupport ? config : Printer.Configuration,
                    Printer.Settings.Angle, platform, antiwarpingRing, false, true);
                var tokenSource = new TaskCancellationRegistry().CreateTokenSource(SolviTecTasks.Slicer);
                var mergedLayers = generator.MergeLayers(extraRegions, bridgeAreas.ToArray(), ReportProgress, tokenSource.Token, out supportBridges, false);
                var supportBase = generator.ComputeSupportBase(mergedLayers);
                supportAll = generator.MergeLayersAsync(mergedLayers, modelOffsetSupportSpace, supportBase, supportBridges, ReportProgress, tokenSource.Token);
            }

            // For layer i, removes layer i+1 grown by 1.5e6 (0.15 configuration units), leaving
            // the parts with no support directly above. The top layer has nothing above, so it is
            // kept whole.
            var supportNewOnLayerEnlarge = supportAll.AsParallelWithOptionalOrdering(true)
                .Select((sl, i) => {
                    var nextLayer = i < supportAll.Length - 1
                        ? supportAll[i + 1].Buffer(1.5e+6, PlateShape.Miter)
                        : new PolygonSet(0);
                    return sl.Difference(nextLayer, FillRule.NonZero);
                }).ToArray();

            supportInterfaceArray = supportNewOnLayerEnlarge.AsParallelWithOptionalOrdering(true)
                .Select((sl, i) => {
                    var pathBuilder = new PathBuilder();
                    for (int c = 0; c < Printer.Configuration.SS_Quantity; c++) {
                        if (i + c < supportNewOnLayerEnlarge.Length - 1) {
                            pathBuilder.AddSubject(supportNewOnLayerEnlarge[i + c]);
                        }
                    }

                    var polygon = new PolygonSet(0);
                    pathBuilder.Execute(Clipper2Lib.ClipType.Union, polygon, FillRule.EvenOdd);
                    Host.AdvanceProgress(infillProgress, 1);
                    return polygon.OffsetBy(simplifyDist, Printer.Configuration.SL_ContourOffset, false);
                }).ToArray();

            supportInterfaceArray = supportInterfaceArray.AsParallelWithOptionalOrdering(true)
                .Select((sl, i) => {
                    // Grows the interface by SS_Flood, then passes it through Union with this
                    // layer's full support and with the platform area, re-offsetting after each
                    // step.
                    var interfaceLayer = sl.Buffer(Printer.Configuration.SS_Flood * 1e+7f, PlateShape.Miter)
                        .OffsetBy(simplifyDist, Printer.Configuration.SL_ContourOffset, false)
                        .Union(supportAll[i], FillRule.NonZero)
                        .OffsetBy(simplifyDist, Printer.Configuration.SL_ContourOffset, false)
                        .Union(platformArea, FillRule.NonZero)
                        .OffsetBy(simplifyDist, Printer.Configuration.SL_ContourOffset, false);
                    Host.AdvanceProgress(infillProgress, 1);
                    return interfaceLayer;
                }).ToArray();
            
            if (Printer.Configuration.SBT_Enabled || Printer.Settings.HybridSupport) {
                // Layer 0 gets no bottom. For other layers the bottom is the part not resting on
                // the layer below grown by 0.05 units, plus, from layer 2 on, the non-interface
                // part not resting on layer i-2 grown by 0.1 units, plus the model offset space of
                // layer i-1.
                var supportBottomNewOnLayerEnlarge = supportAll.AsParallelWithOptionalOrdering(true)
                    .Select((sl, i) => {
                        if (i == 0) {
                            return new PolygonSet(0);
                        }

                        var previousLayer = supportAll[i - 1].Buffer(500000d, PlateShape.Miter);
                        var withoutInterface = sl.Difference(supportInterfaceArray[i], FillRule.NonZero);
                        var bottom = sl.Difference(previousLayer, FillRule.NonZero);
                        if (i > 1) {
                            var layerBelow = supportAll[i - 2].Buffer(1e+6, PlateShape.Miter);
                            var bottomBelow = withoutInterface.Difference(layerBelow, FillRule.NonZero);
                            bottom = bottom.Union(bottomBelow, FillRule.NonZero);
                        }

                        bottom = bottom.Union(modelOffsetSupportSpace[i - 1], FillRule.NonZero);
                        return bottom;
                    }).ToArray();
                
                // Unions the bottoms of layer i and up to SupportBottomNumber-1 layers below it;
                // with SupportBottomNumber 2 and i 4, layers 4 and 3 are merged.
                supportBottomArray = supportBottomNewOnLayerEnlarge.AsParallelWithOptionalOrdering(true)
                    .Select((sl, i) => {
                        var pathBuilder = new PathBuilder();

                        for (int c = 0; c < Printer.Configuration.SupportBottomNumber; c++) {
                            if (i - c >= 0) {
                                pathBuilder.AddSubject(supportBottomNewOnLayerEnlarge[i - c]);
                            }
                        }
                        
                        var polygon = new PolygonSet(0);
                        pathBuilder.Execute(Clipper2Lib.ClipType.Union, polygon, FillRule.EvenOdd);
                        Host.AdvanceProgress(infillProgress, 1);
                        return polygon.OffsetBy(simplifyDist, Printer.Configuration.SL_ContourOffset, false);
                    }).ToArray();
                
                supportBottomArray = supportBottomArray.AsParallelWithOptionalOrdering(true)
                    .Select((sl, i) => {
                        // Same flood and Union steps as the interface, followed by removing this
                        // layer's interface so the two regions do not overlap.
                        var bottomLayer = sl.Buffer(Printer.Configuration.SBT_Flood * 1e+7f, PlateShape.Miter)
                            .OffsetBy(simplifyDist, Printer.Configuration.SL_ContourOffset, false)
                            .Union(supportAll[i], FillRule.NonZero)
                            .OffsetBy(simplifyDist, Printer.Configuration.SL_ContourOffset, false)
                            .Union(platformArea, FillRule.NonZero)
                            .OffsetBy(simplifyDist, Printer.Configuration.SL_ContourOffset, false)
                            .Difference(supportInterfaceArray[i], FillRule.NonZero)
                            .OffsetBy(simplifyDist, Printer.Configuration.SL_ContourOffset, false);
                        Host.AdvanceProgress(infillProgress, 1);
                        return bottomLayer;
                    }).ToArray();
                
                //Divide support every X millimeters
                var divideEveryNoLayers = (int) (Printer.Configuration.SB_DivideSupportEveryXMillimeters / Printer.Configuration.SliceThickness);
                if (divideEveryNoLayers > 0) {
                    // The captured supportInterfaceArray still refers to the earlier array until
                    // ToArray finishes, so every read inside sees unmodified layers.
                    supportInterfaceArray = supportInterfaceArray.AsParallelWithOptionalOrdering(true)
                        .Select((si, i) => {
                            if (i == 0 || i % divideEveryNoLayers != 0) {
                                return si;
                            }

                            // Takes up to ten layers above, fewer near the top, with smoothed
                            // corners.
                            var excludedArea = new PolygonSet(0).UnionAll(supportInterfaceArray
                                .Skip(i + 1)
                                .Take(10)
                                .Select(sl => sl.SmoothCorners(5d))
                                .ToArray());

                            // Keeps only the separate pieces of this layer's support whose Union
                            // with the layers above yields nothing, then restricts the interface
                            // to those pieces.
                            var polygons = supportAll[i].SplitIntoPolygons()
                                .Where(p => !p.Union(excludedArea, FillRule.NonZero).Any())
                                .SelectMany(p => p)
                                .ToPaths();

                            return si.Intersect(polygons, FillRule.NonZero);
                        }).ToArray();
                }

            }

            if (supportBridges != null) {
                // Runs from the top down so that layer i-1 is still unmodified when layer i reads
                // it; layer 0 is never changed.
                for (int i = supportInterfaceArray.Length - 1; i >= 1; i--) {
                    var interfaceByL = supportBridges[i].Union(supportInterfaceArray[i - 1], FillRule.NonZero);
                    supportInterfaceArray[i] = interfaceByL.Intersect(supportInterfaceArray[i], FillRule.NonZero);
                }
            }
        }

        //Anti warping support enlarge
        if (Printer.Settings.RaftEnabled && Printer.Configuration.SS_AntiWarpingRing_Enable && Printer.Settings.AntiWarpingRing) {
            var rings = antiwarpingRing.ComputeAntiWarpingRings();
            // Limited to SS_AntiWarpingRing_Layers and to the number of layers.
            for (int i = 0; i < Printer.Configuration.SS_AntiWarpingRing_Layers && i < supportAll.Length;
                i++)
            {
                // Interface entries are still null when support is disabled, so an empty set is
                // used before intersecting.
                if (supportInterfaceArray[i] == null) {
                    supportInterfaceArray[i] = new PolygonSet(0);
                }
                // Restricts the interface to the ring grown by SS_ContourOffset.
                supportInterfaceArray[i] = supportInterfaceArray[i].Intersect(rings[i].Buffer(Printer.Configuration.SS_ContourOffset * 1e+7f, PlateShape.Miter), FillRule.NonZero);
            }
        }

        //support grid creation
        var supportGrid = CreateSupportGrid(supportAll, supportInterfaceArray, supportBottomArray, infillProgress);
        
        if (Printer.Settings.PrintingProfile.IsMetal && Printer.Configuration.SB_DivideSupportXYIncrement > 0 &&
            Printer.Configuration.SB_DivideSupportXYWidth > 0)
        {
            // Only for metal profiles with a positive increment and width.
            supportAll = DivideSupports(platform, supportAll);
        }

        // Each Layer is created with its source index i; missing arrays or entries become empty
        // sets.
        return supportInterfaceArray.AsParallelWithOptionalOrdering(false)
            .Select((cp, i) => {
                var supportDivisionLayer = new Layer(i);
                supportDivisionLayer.SetInfillExtent(cp?.Smooth(simplifyDist) ?? new PolygonSet(0));
                supportDivisionLayer.SetSkinExtent(supportBottomArray[i]?.Smooth(simplifyDist) ?? new PolygonSet(0));
                supportDivisionLayer.SetSupportExtent(supportGrid[i] ?? new PolygonSet(0));
                // Outer extent is the combined support groups joined with this layer's interface
                // and bottom.
                supportDivisionLayer.SetOuterExtent(CombinePolygonGroups(supportAll[i])
                    ?.UnionAll(new[] { supportInterfaceArray[i], supportBottomArray[i] }) ?? new PolygonSet(0));
                return supportDivisionLayer;
            }).ToList();
    }
    
    /// <summary>
    /// Lays a grid of lines over the platform, one increment apart, and for each layer removes thin
    /// squares along the segments that pass the checks. usedLines persists across layers, so a
    /// segment chosen lower down stays cut until a later layer tests it again.
    /// </summary>
    private PolygonSet[] DivideSupports(Polygon2 platform, IReadOnlyList<PolygonSet> supportPolygons) {
        // Configuration lengths are scaled by 1e7 into the polygon coordinate space.
        double step1 = Printer.Configuration.SB_DivideSupportXYIncrement * 1e+7f;

        double width = Printer.Configuration.SB_DivideSupportXYWidth * 1e+7f;
        float minWidth = Printer.Configuration.SB_ModelOffsetMinWidth * 1e+7f;

        double maxX = platform.MaxXPoint().First;
        double maxY = platform.MaxYPoint().Second;

        // For example, maxX 2e9 with step 3e8 gives 6, and the loop below places vertical lines at
        // 1 to 5 steps, so no line sits on the edges.
        var countFit1 = (int) (maxX / step1);
        var countFit2 = (int) (maxY / step1);

        var lines = new List<DivideLine>();

        var ds = new PolygonSet(0);
        for (var i = 0; i < countFit1 - 1; i++) {
            var val = (i + 1) * step1;
            ds.Add(new Polygon2(0) { new LongPair(val, 0d), new LongPair(val, maxY) });
        }
        
        var ds2 = new PolygonSet(0);
        for (var i = 0; i < countFit2 - 1; i++) {
            var val = (i + 1) * step1;
            ds2.Add(new Polygon2(0) { new LongPair(0d, val), new LongPair(maxX, val) });
        }

        // Each grid crossing gets a vertical segment ending there from below and a horizontal one
        // ending there from the left.
        foreach (var x1 in ds.Select(l => l[0].First)) {
            foreach (var y1 in ds2.Select(l => l[0].Second)) {
                lines.Add(new DivideLine(Printer.Configuration, x1, y1));
                lines.Add(new DivideLine(Printer.Configuration, x1, y1, false));
            }
        }
        
        var usedLines = new List<DivideLine>();
        var templates = new PolygonSet[supportPolygons.Count];

        for (int i = 0; i < supportPolygons.Count; i++) {
            // Search area: this layer combined with the one below under EvenOdd, then smoothed and
            // grown by minWidth.
            var supportArea = ClipEngine.CombineLayers(supportPolygons[i], i == 0 ? new PolygonSet(0) : supportPolygons[i - 1], FillRule.EvenOdd)
                .SmoothCorners(0.1)
                .Buffer(minWidth, PlateShape.Miter);
            var hw = new PathBuilder();
            var result = new PolygonSet(0);
            // Clips the full-length vertical lines as open paths against the search area.
            hw.AddOpenSubject(ds);
            hw.AddClip(supportArea);
            hw.ExecuteOpen(Clipper2Lib.ClipType.Intersection, new PolygonSet(0), result, FillRule.NonZero);
            
            // Keeps vertical segments on the same x as a clipped piece whose y-range overlaps the
            // segment's, with strict comparisons.
            var vLines = lines.Where(line => line.IsVertical && result.Any(l =>
                    l[0].First == line.EndPoint.First &&
                    l.Min(p => p.Second) < line.EndPoint.Second &&
                    l.Max(p => p.Second) > line.StartPoint.Second))
                .ToList();
            
            // The builder is reused for the horizontal lines, so it is cleared first.
            hw.Clear();
            hw.AddOpenSubject(ds2);
            hw.AddClip(supportArea);
            hw.ExecuteOpen(Clipper2Lib.ClipType.Intersection, new PolygonSet(0), result, FillRule.NonZero);
            
            var hLines = lines.Where(line => !line.IsVertical && result.Any(l =>
                    l[0].Second == line.EndPoint.Second &&
                    l.Min(p => p.First) < line.EndPoint.First &&
                    l.Max(p => p.First) > line.StartPoint.First))
                .ToList();

            // The set removes duplicates; these segments are dropped from usedLines and decided
            // again for this layer.
            var straightLines = vLines.Concat(hLines).ToHashSet();

            usedLines.RemoveAll(l => straightLines.Contains(l));

            foreach (var line in straightLines) {
                // For each polygon touching the line's coordinate, walks its vertices. Vertices
                // farther than the limit or on the line end a run, and a run of in-between
                // vertices longer than 4 × minWidth along the line fails the polygon. Polygons not
                // touching the line are skipped.
                bool HasEnoughWidth(PolygonSet polygonsInSquare) {
                    foreach (var polygon in polygonsInSquare) {
                        var segment = new Polygon2(0);
                        if (polygon.Any(p => line.IsVertical ? line.StartPoint.First == p.First : line.StartPoint.Second == p.Second)) {
                            var farEnough = false;
                            for (int g = 0; g < polygon.Count; g++) {
                                var distance = Math.Abs(line.IsVertical
                                    ? line.StartPoint.First - polygon[g].First
                                    : line.StartPoint.Second - polygon[g].Second);
                                // With minWidth 5e6 and width 1e7 the limit is 1e7 and the run
                                // threshold 2e7.
                                double limit = minWidth + width / 2d;
                                if (distance > limit || distance < 0.001) {
                                    if (distance > limit) {
                                        farEnough = true;
                                    }

                                    var span = line.IsVertical
                                        ? (segment.Any() ? segment.Max(p => p.Second) - segment.Min(p => p.Second) : 0L)
                                        : (segment.Any() ? segment.Max(p => p.First) - segment.Min(p => p.First) : 0L);
                                    if (span > 4f * minWidth) {
                                        farEnough = false;
                                        break;
                                    }
                                    segment.Clear();
                                } else {
                                    segment.Add(polygon[g]);
                                }
                            }

                            // A touching polygon with no vertex past the limit, or one that failed
                            // a run, rejects the line.
                            if (!farEnough) {
                                return false;
                            }
                        }
                    }

                    return true;
                }

                usedLines.Remove(line);
                
                // Compares the Union result with the segment's full band; an area within 0.01 of
                // it marks the segment used.
                var cp = supportPolygons[i].Union(line.GetPolygon(), FillRule.NonZero);
                
                if (cp.Any()) {
                    if (Math.Abs(cp.Area() - line.GetArea()) < 0.01) {
                        usedLines.Add(line);
                    }

                    // Splits the same result into the two halves either side of the segment; both
                    // must pass the width check.
                    var cut1 = cp.Union(line.Square, FillRule.NonZero);
                    var cut2 = cp.Union(line.GetOtherSidePolygon(), FillRule.NonZero);
     
                    //check surroundings width
                    if (HasEnoughWidth(cut1) && HasEnoughWidth(cut2)) {
                        usedLines.Add(line);
                    }
                }
            }

            // Simplified union of the square areas of all used segments, including those carried
            // from earlier layers.
            var dividePolygons = ClipEngine.SimplifyPolygons(usedLines.SelectMany(l => l.GetSquareArea()).ToPaths(), FillRule.NonZero);
            templates[i] = supportPolygons[i].Difference(dividePolygons, FillRule.NonZero);
        }

        return templates;
    }
    
    /// <summary>
    /// Support grid into interaction
    /// </summary>
    private List<PolygonSet> CreateSupportGrid(PolygonSet[] supportAll, PolygonSet[] supportInterfaceArray,
        PolygonSet[] supportBottomArray, PrintSettings3 infillProgress) {
        // Number of interface layers above each layer that feed its grid.
        var supportGridLayers = Printer.Configuration.SG_Quantity;
        return supportAll.AsParallelWithOptionalOrdering(false)
            .Select((s, i) => {
                // A count of 0 gives empty grids, and this check comes before the support flag, so
                // disabled support then returns null.
                if (supportGridLayers == 0) {
                    return new PolygonSet(0);
                }
                
                var polygons = new PathBuilder();
                var result = new PolygonSet(0);

                if (!Printer.Configuration.EnableSupport) {
                    return null;
                }

                // Unions interfaces from layers i+1 to i+SG_Quantity that exist; with SG_Quantity
                // 2 and i 7, layers 8 and 9.
                for (int l = 1; l <= supportGridLayers; l++) {
                    if (i + l < supportInterfaceArray.Length && supportInterfaceArray[i + l] != null) {
                        polygons.AddClip(supportInterfaceArray[i + l]);
                    }
                }
                
                polygons.Execute(Clipper2Lib.ClipType.Union, result, FillRule.NonZero);

                result = result.OffsetBy(SimplifyTolerance, Printer.Configuration.SL_ContourOffset, false);
                
                polygons.Clear();
                polygons.AddSubject(result);
                polygons.AddClip(supportAll[i]);
                
                // Limits the grid to this layer's support body.
                polygons.Execute(Clipper2Lib.ClipType.Intersection, result, FillRule.NonZero);

                result = result.OffsetBy(SimplifyTolerance, Printer.Configuration.SL_ContourOffset, false);
                
                polygons.Clear();
                polygons.AddSubject(result);
                // Removes this layer's own interface and, if present, its bottom, so the grid
                // covers only the remaining support under interfaces above.
                polygons.AddClip(supportInterfaceArray[i]);
                
                if (supportBottomArray[i] != null) {
                    polygons.AddClip(supportBottomArray[i]);
                }
                
                polygons.Execute(Clipper2Lib.ClipType.Difference, result, FillRule.NonZero);
                result = result.OffsetBy(SimplifyTolerance, Printer.Configuration.SL_ContourOffset, false);

                Host.AdvanceProgress(infillProgress, 1);
                
                return result;
            }).ToList();
    }

    /// <summary>
    /// One grid segment of a single increment ending at a crossing, with the bands used to test and
    /// cut it.
    /// </summary>
    private class DivideLine {
        private readonly LongPair offset;
        private readonly LongPair endPoint;
        private readonly LongPair startPoint;
        private readonly bool vertical;
        private readonly PolygonSet squareArea;
        private readonly double area;

        public DivideLine(Configuration configuration, double x1, double y1, bool vertical = true) {
            float increment = configuration.SB_DivideSupportXYIncrement * 1e+7f;
            double width = configuration.SB_DivideSupportXYWidth * 1e+7f;
            float minWidth = configuration.SB_ModelOffsetMinWidth * 1e+7f;
            this.vertical = vertical;
            // A vertical segment runs from one increment below the crossing up to it; a horizontal
            // one from one increment to its left.
            startPoint = new LongPair(vertical ? x1 : x1 - increment, vertical ? y1 - increment : y1);
            endPoint = new LongPair(x1, y1);
            // Square-ended band around the segment; this is the area actually removed from the
            // support.
            squareArea = ClipEngine.OffsetPaths(new PolygonSet(0) { new Polygon2(0) { StartPoint, EndPoint } }, width,
                PlateShape.Square, ShapeKind.Square, 2d);
            // Perpendicular shift of 2 × minWidth + width; with minWidth 5e6 and width 1e7 that is
            // 2e7 on each side.
            double offsetLength = 2f * minWidth + width;
            offset = IsVertical ? new LongPair(offsetLength, 0d) : new LongPair(0d, offsetLength);
            // Must follow the offset assignment, since GetPolygon builds its band from offset.
            area = GetPolygon().Area();
        }

        public LongPair EndPoint => endPoint;

        public LongPair StartPoint => startPoint;

        public bool IsVertical => vertical;

        public PolygonSet GetSquareArea() => squareArea;

        public double GetArea() => area;

        /// <summary>
        /// Band covering offset on both sides of the segment.
        /// </summary>
        public PolygonSet GetPolygon() => new PolygonSet(0) {
            new Polygon2(0) { StartPoint - offset, StartPoint + offset, EndPoint + offset, EndPoint - offset }
        };

        /// <summary>
        /// Half of the band on the lower-coordinate side.
        /// </summary>
        public PolygonSet Square => new PolygonSet(0) {
            new Polygon2(0) { StartPoint - offset, StartPoint, EndPoint, EndPoint - offset }
        };

        /// <summary>
        /// Half of the band on the higher-coordinate side.
        /// </summary>
        public PolygonSet GetOtherSidePolygon() => new PolygonSet(0) {
            new Polygon2(0) { StartPoint, StartPoint + offset, EndPoint + offset, EndPoint }
        };
    }
}
