/*
 * Computes support regions for a sliced model. Each layer's outline is grown by the horizontal
 * clearance, new overhang regions are found per layer, carried downward until the model blocks
 * them, and then split into interface and body layers. GenerateSupportSlices runs the stages in a
 * fixed order (FindNewOnLayer, PropagateSupport, BuildSupportInterface, BuildSupportLayers), and
 * each stage reads the per-layer arrays produced by the earlier ones. Config distances are
 * multiplied by 1e7 to reach the integer coordinates of LongPair paths, and every stage advances
 * the shared Counter.
 */
using LongGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using ClipKind;
using FillKind;
using ListComparison;
using LegacyClipping;
using PolyKind;
using StringLookup;
using Melvidor.Classic.Configuration;

namespace TreeSupports {
    public partial class SupportGenerator : SupportGeneratorBase {
        public SupportGenerator(Configuration configuration, PrintSettings printSettings, List<LongPair> basePolygons, SupportJobContext jobContext) : base(configuration, printSettings, jobContext) {
            BasePolygons = basePolygons;
            // Tolerance passed to every Simplify call below, equal to SimplifyDistanceSupport ×
            // 1e6; for example, 0.05 gives 50000 coordinate units.
            SupportDistance = configuration.SimplifyDistanceSupport * 1e+07f * 0.1f;
            // AngleSpacingFactor is the distance by which overhang detection grows the layer above
            // and then shrinks the result back.
            AngleSpacingFactor = CalculateAngleSpacing(printSettings.Angle, configuration.SliceThickness);
        }

        public override List<LayerHeightSource> GenerateSupportSlices(List<Layer> layers, IList<LayerHeightSource> slices, out List<PrintLayer> interfaceLayers, out List<PrintLayer> supportLayers, out List<PrintLayer> emptyLayers) {
            // Progress budget of 32 or 12 units per slice; the stages add different amounts to
            // Counter, so Total is a budget and not an exact step count.
            int total = SupportConfig.OPTIMIZE_SUPPORT ? slices.Count * 32 : slices.Count * 12;
            ProgressReporter.ReportProgress(0, new ProgressArgs { State = StringTable.Get(29260), Current = 0, Total = total, Progress = 0 });

            Counter = new ProgressCounter { Start = 0, Current = 0, Progress = 0, Total = total, State = StringTable.Get(29260) };

            var model = ParallelHelper.ToParallel(slices, false).Select(sl => sl.GetPolygons()).ToArray();
            // modelOffset[i] is layer i grown by SB_HorizontalSpace with mitered corners. Later
            // stages subtract it so support keeps that clearance from the model.
            var modelOffset = ParallelHelper.ToParallel(model, true).Select(sl => {
                var offset = PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(sl, SupportConfig.SB_HorizontalSpace * 1e+07f, JoinKind.JoinKind.Miter), SupportDistance, SupportConfig.SL_ContourOffset, false);
                ProgressReporter.Increment(Counter, 1);
                return offset;
            }).ToArray();

            // The stages must run in this order: propagation needs the new regions, and the
            // interface and body layers both need the propagated support.
            var newOnLayer = FindNewOnLayer(slices, Counter, model, modelOffset);
            var supportAll = PropagateSupport(Counter, model, newOnLayer, modelOffset);
            var supportInterface = BuildSupportInterface(Counter, newOnLayer, supportAll);
            // The body layers clip supportAll[i] against the interface of layer i + 1, so they
            // must be built after supportInterface.
            supportLayers = BuildSupportLayers(slices, supportAll, supportInterface, Counter);

            interfaceLayers = ParallelHelper.ToParallel(supportInterface, false).Select((cp, i) => {
                var layer = new PrintLayer(slices[i].Z, SupportConfig, JobContext);
                layer.SetPolygons(cp);
                ProgressReporter.Increment(Counter, 1);
                return layer;
            }).ToList();
            var supportSlices = ParallelHelper.ToParallel(supportAll, false).Select(s => {
                var slice = new LayerHeightSource(SupportConfig);
                slice.SetPolygons(s);
                ProgressReporter.Increment(Counter, 1);
                return slice;
            }).ToList();
            // One PrintLayer per slice at that slice's Z, with no polygons set on it.
            emptyLayers = slices.Select(s => new PrintLayer(s.Z, SupportConfig, JobContext)).ToList();

            ProgressReporter.ReportProgress(0, new ProgressArgs { State = StringTable.Get(29260), Current = slices.Count, Total = slices.Count, Progress = 100 });
            return supportSlices;
        }

        #region Support pattern
        /// <summary>
        /// Returns, for each layer index, the support that newly starts there. The array is built
        /// in three passes: raw overhang detection, removal of areas under bridges, and then
        /// clearance and cleanup.
        /// </summary>
        private List<List<LongPair>>[] FindNewOnLayer(IList<LayerHeightSource> slices, ProgressCounter progressCounter, List<List<LongPair>>[] model, List<List<LongPair>>[] modelOffsetSupportSpace) {
            var newOnLayer = ParallelHelper.ToParallel(model, true).Select((m, i) => {
                // The overhang found between layers l + 1 and l is stored SB_VerticalSpaceTop
                // entries lower, at i. For example, with a gap of 2 and 10 layers, i = 3 compares
                // layer 6 with layer 5, and every i from 7 up yields an empty list.
                var l = i + SupportConfig.SB_VerticalSpaceTop;
                if (l >= model.Length - 1)
                    return new List<List<LongPair>>();

                // Grows the layer above by AngleSpacingFactor and subtracts layer l, leaving the
                // parts of the upper layer that extend past the layer below by more than that
                // margin.
                var overhang = PolygonClipper.CleanPolygons(PolygonOperations.PolygonExtensions.Difference(PolygonOperations.PolygonExtensions.OffsetPaths(model[l + 1], AngleSpacingFactor * 1e+07f, JoinKind.JoinKind.Miter), model[l], ClipFillType.EvenOdd, ClipFillType.EvenOdd), 1.415);
                // Shrinks the overhang by the same factor and intersects it with the original
                // overhang. Strips narrower than about twice the factor disappear, and the rest
                // stays inside the overhang.
                var support = PolygonClipper.CleanPolygons(PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Intersect(PolygonClipper.CleanPolygons(PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(overhang, -AngleSpacingFactor * 1e+07f, JoinKind.JoinKind.Miter), SupportDistance, SupportConfig.SL_ContourOffset, false), 1.415), overhang, ClipFillType.EvenOdd, ClipFillType.EvenOdd), SupportDistance, SupportConfig.SL_ContourOffset, false), 1.415);

                ProgressReporter.Increment(progressCounter, 1);
                return support;
            }).ToArray();

            if (SupportConfig.EnableBridge) {
                for (int i = 2; i < slices.Count; i++) {

                    if (slices[i].GetBridges() != null && slices[i].GetBridges().Count > 0) {
                        var bridges = slices[i].GetBridges().SelectMany(b => b).ToList();
                        // Maps a bridge on slice i to the entry that compared slice i with slice i
                        // − 1. For example, with a top gap of 2, i = 6 gives si = 3. Bridge
                        // outlines are grown by 1e7 before being subtracted.
                        var si = i - SupportConfig.SB_VerticalSpaceTop - 1;

                        if (si >= 0 && si < newOnLayer.Length)
                            newOnLayer[si] = PolygonOperations.PolygonExtensions.Difference(newOnLayer[si], PolygonOperations.PolygonExtensions.OffsetPaths(bridges, 1e+07, JoinKind.JoinKind.Miter), ClipFillType.EvenOdd, ClipFillType.EvenOdd);
                    }
                    ProgressReporter.Increment(progressCounter, 1);
                }
            }

            // Third pass. It widens each new region, clips it to BasePolygons, cuts away the
            // clearance zones, and keeps only pieces near the detected overhang.
            newOnLayer = ParallelHelper.ToParallel(newOnLayer, true).Select((layer, i) => {
                var enlarged = PolygonOffsetter.Simplify(IntersectionHelper.Expand(layer, SupportConfig.SS_Enlarge * 1e+07f), SupportDistance, SupportConfig.SL_ContourOffset, false);
                // BasePolygons is a single contour, so it is wrapped in a list and intersected
                // with NonZero filling.
                var basePolygons = new List<List<LongPair>> { BasePolygons };
                var support = PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Intersect(enlarged, basePolygons, ClipFillType.NonZero, ClipFillType.NonZero), SupportDistance, SupportConfig.SL_ContourOffset, false);

                // Removes the grown model for layers i through i + SB_VerticalSpaceTop, which is
                // SB_VerticalSpaceTop + 1 layers, stopping at the last layer.
                for (int j = 0; j <= SupportConfig.SB_VerticalSpaceTop; j++) {
                    if (i + j >= modelOffsetSupportSpace.Length)
                        break;
                    support = PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Difference(support, modelOffsetSupportSpace[i + j], ClipFillType.EvenOdd, ClipFillType.EvenOdd), SupportDistance, SupportConfig.SL_ContourOffset, false);
                }
                // Removes the unexpanded model for up to SB_MinimalHeight layers below i, stopping
                // at layer 0.
                for (int j = 1; j <= SupportConfig.SB_MinimalHeight; j++) {
                    if (i - j < 0)
                        break;
                    support = PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Difference(support, model[i - j], ClipFillType.EvenOdd, ClipFillType.EvenOdd), SupportDistance, SupportConfig.SL_ContourOffset, false);
                }

                var nearNew = PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(layer, SupportConfig.SB_HorizontalSpace * 1e+07f, JoinKind.JoinKind.Square), SupportDistance, SupportConfig.SL_ContourOffset, false);
                // Splits the union into outer contours with their holes, and keeps a piece only
                // when it overlaps the overhang grown by SB_HorizontalSpace with square corners.
                // Pieces that the enlargement pushed away from the overhang are dropped.
                var parts = ListComparers.ToPolygonsWithHoles(ListComparers.UnionToPolyTree(support));
                support.Clear();
                foreach (var part in parts) {
                    var polygons = part.Flatten();
                    if (PolygonOperations.PolygonExtensions.Intersect(polygons, nearNew, ClipFillType.EvenOdd, ClipFillType.EvenOdd).Count > 0)
                        support.AddRange(polygons);
                }

                // Connectivity is checked against modelOffset[i], then sharp corners are
                // chamfered. ChamferSharpCorners edits these lists in place.
                support = KeepConnectedRegions(support, layer, modelOffsetSupportSpace[i]);
                support = ChamferSharpCorners(support);

                ProgressReporter.Increment(progressCounter, 1);
                return support;
            }).ToArray();
            return newOnLayer;
        }
        /// <summary>
        /// Runs from the top layer down, one layer at a time, because each layer needs the finished
        /// result of the layer above. The result at layer i is the layer above united with
        /// newOnLayer[i], minus modelOffset[i], minus the bottom gap.
        /// </summary>
        private List<List<LongPair>>[] PropagateSupport(ProgressCounter progressCounter, IReadOnlyCollection<List<List<LongPair>>> model, IReadOnlyList<List<List<LongPair>>> newOnLayer, IReadOnlyList<List<List<LongPair>>> modelOffset) {
            var supportOffseted = new List<List<LongPair>>[model.Count];

            // The top layer has no support. newOnLayer of the last layer is never read, and an
            // empty model returns an empty array.
            if (model.Count > 0) supportOffseted[model.Count - 1] = new List<List<LongPair>>();
            for (int i = model.Count - 2; i >= 0; i--) {
                supportOffseted[i] = PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Difference(PolygonOperations.PolygonExtensions.Union(supportOffseted[i + 1], newOnLayer[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), modelOffset[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), SupportDistance, SupportConfig.SL_ContourOffset, false);
                supportOffseted[i] = ApplyBottomSpace(supportOffseted[i], modelOffset, i);
                ProgressReporter.Increment(progressCounter, 1);
            }

            return supportOffseted;
        }
        /// <summary>
        /// Each interface layer unites the SS_Offset-grown new regions of layers i through i +
        /// SS_Quantity − 1, then clips them to supportAll[i] so the interface stays inside the
        /// support body.
        /// </summary>
        private List<List<LongPair>>[] BuildSupportInterface(ProgressCounter progressCounter, List<List<LongPair>>[] newOnLayer, List<List<LongPair>>[] supportAll) {
            var supportInterfaceLayers = SupportConfig.SS_Quantity;
            var supportInterfaceWithOffset = ParallelHelper.ToParallel(newOnLayer, true).Select((layer, i)
                => PolygonOperations.PolygonExtensions.OffsetPaths(layer, SupportConfig.SS_Offset * 1e+07f, JoinKind.JoinKind.Miter)).ToArray();

            return ParallelHelper.ToParallel(supportInterfaceWithOffset, true).Select((s, i) => {
                var support = s;
                // With SS_Quantity = 3 and i = 4, entries 5 and 6 are merged, provided they lie
                // before the last entry. The last entry is never merged, and a quantity of 1 or
                // less merges nothing.
                for (int j = 1; j < supportInterfaceLayers; j++) {
                    if (i + j < supportInterfaceWithOffset.Length - 1)
                        support = PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Union(support, supportInterfaceWithOffset[i + j], ClipFillType.EvenOdd, ClipFillType.EvenOdd), SupportDistance, SupportConfig.SL_ContourOffset, false);
                }
                support = PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Intersect(support, supportAll[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), SupportDistance, SupportConfig.SL_ContourOffset, false);

                ProgressReporter.Increment(progressCounter, 2);

                return support;
            }).ToArray();
        }
        /// <summary>
        /// Subtracts the grown model of the SB_VerticalSpaceBottom layers directly below
        /// layerIndex. For example, with a gap of 2 at index 1, only modelOffset[0] is subtracted
        /// because index −1 is skipped.
        /// </summary>
        private List<List<LongPair>> ApplyBottomSpace(List<List<LongPair>> support, IReadOnlyList<List<List<LongPair>>> modelOffset, int layerIndex) {
            for (int i = 1; i <= SupportConfig.SB_VerticalSpaceBottom; i++) {
                int below = layerIndex - i;
                if (below >= 0)
                    support = PolygonOperations.PolygonExtensions.Difference(support, modelOffset[below], ClipFillType.EvenOdd, ClipFillType.EvenOdd);
            }
            return support;
        }
        /// <summary>
        /// Keeps, for each connected part, only what stays attached to the new overhang after the
        /// model clearance is taken out.
        /// </summary>
        private List<List<LongPair>> KeepConnectedRegions(List<List<LongPair>> polygon, List<List<LongPair>> newOnLayer, List<List<LongPair>> modelOffseted) {
            var result = new List<List<List<LongPair>>>();

            var positive = ListComparers.UnionToPolyTree(polygon).GetChildren();

            // Breadth-first over the PolyTree. Each outer node becomes one part together with its
            // holes, and islands nested inside holes are queued as new outer nodes.
            while (positive.Any()) {
                var n = positive.First();
                positive.RemoveAt(0);

                result.Add(CollectNodeContours(n, out var newNode));
                positive.AddRange(newNode);
            }

            return result.SelectMany(part => {
                var tree = new PolyTree();
                var clipper = new PolygonClipper(0);
                clipper.AddPaths(part, PolyType.Subject, true);
                clipper.AddPaths(modelOffseted, PolyType.Clip, true);
                clipper.Execute(ClipOperation.Difference, tree, ClipFillType.EvenOdd, ClipFillType.EvenOdd);

                // If the difference leaves exactly one region, the part is returned unchanged,
                // without the subtraction applied.
                if (tree.ChildCount() == 1)
                    return part;

                // If the difference splits the part or removes it entirely, only the first
                // remaining region that touches newOnLayer is kept. If no region touches, the part
                // is dropped.
                var touching = tree.GetChildren().FirstOrDefault(node => PolygonOperations.PolygonExtensions.Intersect(newOnLayer, PolygonClipper.NodeToPaths(node), ClipFillType.EvenOdd, ClipFillType.EvenOdd).Any());
                if (touching == null)
                    return new List<List<LongPair>>();

                return PolygonClipper.NodeToPaths(touching);
            }).Where(p => p != null).ToList();
        }
        /// <summary>
        /// Cuts off corners whose vertex angle is above the threshold, working on each contour in
        /// place. Corners are replaced by one or two points at a distance set by half of
        /// SS_Enlarge. The same list is returned.
        /// </summary>
        private List<List<LongPair>> ChamferSharpCorners(List<List<LongPair>> polygon) {
            var enlarge = SupportConfig.SS_Enlarge / 2f * 1e+07f;
            int minAngleTreshold = 120;
            // A threshold of 120 gives (360 − 120) / 360 × 2π = 4π/3 radians, which is 240
            // degrees.
            double minAngle = (360.0 - minAngleTreshold) / 360 * 2 * Math.PI;

            foreach (var l in polygon) {
                for (int i = 0; i < l.Count; i++) {
                    var angle = ListComparers.VertexAngle(l, i);

                    // The negated comparison also treats a NaN angle as sharp.
                    if (!(angle <= minAngle)) {
                        var p0 = l[(l.Count + i - 1) % l.Count];
                        var p1 = l[i];
                        var p2 = l[(i + 1) % l.Count];

                        var l1 = new eunVlkAkgw6rChTK1PM.LineSegment(p0, p1);
                        var l2 = new eunVlkAkgw6rChTK1PM.LineSegment(p1, p2);
                        double l1dist = l1.GetDistance();
                        double l2dist = l2.GetDistance();

                        // With SS_Enlarge = 0.4, enlarge is 2e6. At an angle of 3π/2, sin(3π/4) is
                        // about 0.707, so controlLength is about 1.414e6.
                        double controlLength = enlarge / (Math.Sin(angle / 2) * 2);

                        if (l1dist <= controlLength || l2dist <= controlLength) {
                            // When both adjacent edges are about the same length, within 100000
                            // units, the vertex is removed, and i-- revisits the point that shifts
                            // into its place.
                            if (Math.Abs(l1dist - l2dist) < 100000) {
                                l.RemoveAt(i); i--;
                            }
                            else if (l1dist < l2dist) {
                                controlLength = l1dist;

                                l2.SetDistance(controlLength);
                                l[i] = l2.GetNodeTo();
                            }
                            else {
                                controlLength = l2dist;

                                l1.SetDistance(l1dist - controlLength);
                                l[i] = l1.GetNodeTo();
                            }
                        }
                        else {
                            // When both edges are longer than controlLength, the vertex becomes
                            // two points: one on the incoming edge, controlLength before the
                            // corner, and one on the outgoing edge. Incrementing i skips the
                            // inserted point.
                            l1.SetDistance(l1dist - controlLength);
                            l2.SetDistance(controlLength);

                            l[i] = l2.GetNodeTo();
                            l.Insert(i, l1.GetNodeTo());
                            i++;
                        }
                    }
                }
            }
            return polygon;
        }
        /// <summary>
        /// Returns a node's contour followed by each direct child's contour. Grandchildren are
        /// passed back through newNode so that the caller can process them as separate parts.
        /// </summary>
        private static List<List<LongPair>> CollectNodeContours(PolyNode node, out List<PolyNode> newNode) {
            var result = new List<List<LongPair>>() { node.GetContour() };

            newNode = new List<PolyNode>();
            if (node.ChildCount() > 0) {
                foreach (PolyNode n in node.GetChildren()) {
                    if (n.ChildCount() > 0)
                        newNode.AddRange(n.GetChildren());

                    result.Add(n.GetContour());
                }
            }
            return result;
        }
        private List<PrintLayer> BuildSupportLayers(IList<LayerHeightSource> slices, List<List<LongPair>>[] supportAll, List<List<LongPair>>[] supportInterfaceArr, ProgressCounter progressCounter) {
            return ParallelHelper.ToParallel(supportAll, false).Select((s, i) => {

                // Each body layer is clipped to the interface of the layer above. The last layer
                // has no such interface and keeps its full support.
                if (i + 1 < supportInterfaceArr.Length)
                    s = PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Intersect(s, supportInterfaceArr[i + 1], ClipFillType.EvenOdd, ClipFillType.EvenOdd), SupportDistance, SupportConfig.SL_ContourOffset, false);

                ProgressReporter.Increment(progressCounter, 1);

                var sliceGeo = new PrintLayer(slices[i].Z, SupportConfig, JobContext);
                sliceGeo.SetPolygons(s);
                return sliceGeo;
            }).ToList();
        }
        #endregion Support pattern
    }
}
