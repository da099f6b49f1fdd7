/*
 * Builds per-layer support regions for FDM slicing from the session's configuration and support
 * data. CalculateSupports merges each layer's support-structure outlines by growing, uniting and
 * shrinking them, and passes the session's anti-warping rings out. CombinePolygonGroups joins
 * separate polygons with the shortest set of straight bridges and subtracts those bridges from the
 * shape. ApplyShellOffsets grows the model outlines before a vertical offset pass, and
 * BuildLayerSupports adds reversed, offset region contours to each layer's fill area.
 * Configuration lengths are scaled by 1e7 before use.
 */
using PolygonPaths;
using Geometry.OffsetExtensions;
using Geometry.Polygons;
using Clipping;
using LongGeometry;
using FillRule = Clipper2Lib.FillRule;
using PolygonGeometry;
using Printing.Plates;
using PolygonSets;
using ShapeKinds;
using Slicer.Toolpath;
using SupportCore;
using SupportStructures.Connected;
using System.Linq;
using LayerModel;
using PrintObject = Printing.Contours.PrintObject;
using Melvidor.Configuration;

namespace FdmSupportGeneration {
    public abstract class SupportGeneratorBase {
        protected App.Slicing.Session.ISlicingSession Printer;

        protected ProgressReporting.ProgressReporter Host;

        protected float SimplifyTolerance;

        public abstract System.Collections.Generic.List<Layering.Layer> GenerateSupports(System.Collections.Generic.List<Meshing.MeshTopology> meshes, System.Collections.Generic.IList<PrintInfill.InfillGenerator> infillGenerators);

        protected SupportGeneratorBase(App.Slicing.Session.ISlicingSession session, ProgressReporting.ProgressReporter progress) {
            Printer = session;
            Host = progress;
            // Multiplies by 1e6 in effect, one tenth of the 1e7 scale used elsewhere, so a setting
            // of 0.05 gives 50000.
            SimplifyTolerance = Printer.Configuration.SimplifyPolygonSupport * 1e+07f * 0.1f;
        }

        /// <summary>
        /// Hands a null or single-polygon input back unchanged, so a null input returns null.
        /// Otherwise each group from SplitIntoPolygons is connected on its own, and the results are
        /// concatenated.
        /// </summary>
        protected PolygonSet CombinePolygonGroups(PolygonSet polygons) {
            PolygonSet combined = new PolygonSet(0);
            if (polygons == null || polygons.Count < 2) {
                return polygons;
            }

            foreach (PolygonSet group in polygons.SplitIntoPolygons()) {
                combined.AddRange(ConnectPolygons(group));
            }

            return combined;
        }

        /// <summary>
        /// Requires at least one layer, because layers.Count - 1 is used as an index. Every
        /// structure's LayerIndex must also fall within 0..layers.Count-1.
        /// </summary>
        protected PolygonSet[] CalculateSupports(System.Collections.Generic.IReadOnlyList<PolygonSet> layers, out PolygonSet[] supportAreas, out PolygonSet[] antiWarpingRings) {
            double joinOffset = 3e+06;
            PolygonSet[] result = new PolygonSet[layers.Count];
            PolygonSet[] supportUnion = new PolygonSet[layers.Count];
            System.Collections.Generic.List<PolygonSet>[] supportStructuresLayers = new System.Collections.Generic.List<PolygonSet>[layers.Count];
            for (int i = 0; i < supportStructuresLayers.Length; i++) {
                supportStructuresLayers[i] = new System.Collections.Generic.List<PolygonSet>();
                supportUnion[i] = new PolygonSet(0);
            }

            foreach (SupportBase grpStruct in Printer.DataManager.SupportStructures) {
                (grpStruct as ConnectedSupport)?.ApplyAntiWarping(layers);
                foreach (LayerData layerLoop in grpStruct.Polygons) {
                    supportStructuresLayers[layerLoop.LayerIndex].Add(layerLoop.Outline);
                    // Replaces the layer's entry with its intersection with this loop's Supports.
                    // The entries start as empty sets, and the array is returned through
                    // supportAreas.
                    supportUnion[layerLoop.LayerIndex] = supportUnion[layerLoop.LayerIndex].Intersect(layerLoop.Supports, FillRule.NonZero);
                }
            }

            // Read only after every ConnectedSupport in the loop above has had ApplyAntiWarping
            // called.
            antiWarpingRings = Printer.DataManager.AntiWarpingRing;
            // The upper bound is exclusive, so the top layer is skipped here and set empty below.
            // Each iteration writes only result[i], so the parallel writes do not overlap.
            System.Threading.Tasks.Parallel.For(0, layers.Count - 1, i => {
                PathBuilder clipper = new PathBuilder();
                foreach (PolygonSet structureOutline in supportStructuresLayers[i]) {
                    clipper.AddPaths((structureOutline.Buffer(joinOffset, PlateShape.Miter)));
                }

                PolygonSet supportJoin = new PolygonSet(0);
                clipper.Execute(Clipper2Lib.ClipType.Union, supportJoin, FillRule.NonZero);

                // Growing by 3e6, uniting, then shrinking by 3e6 closes gaps narrower than about
                // 6e6 between outlines. Outlines that are further apart stay separate.
                result[i] = supportJoin.Buffer(-joinOffset, PlateShape.Miter);
            });

            result[layers.Count - 1] = new PolygonSet(0);
            supportAreas = supportUnion;
            return result;
        }

        /// <summary>
        /// Turns the two-point segment into a square-ended strip, which ConnectPolygons subtracts
        /// from its input.
        /// </summary>
        private PolygonSet CreateBridge(LongPair start, LongPair end) {
            PolygonSet line = new PolygonSet(1){ new Polygon2(2){start,end} };
            SupportBuilder builder = new SupportBuilder(2e+07, 2.5e+06);
            builder.AddPaths(line, PlateShape.Square, ShapeKind.Square);
            return builder.Execute(Printer.Configuration.SB_InfillOffset * 1e+07f);
        }

        /// <summary>
        /// Returns the squared distance, not the distance. Testing each vertex of either polygon
        /// against the nearest point on the other finds the minimum for non-crossing outlines. If
        /// both polygons are empty, the result is double.MaxValue with default points.
        /// </summary>
        private double GetClosestPoints(Polygon2 first, Polygon2 second, out LongPair firstPoint, out LongPair secondPoint) {
            double minDistance = double.MaxValue;
            firstPoint = default(LongPair);
            secondPoint = default(LongPair);
            foreach (LongPair pointOnFirst in first) {
                LongPair nearest = second.NearestPointOnPath(pointOnFirst, true);
                double distance = nearest.SquaredDistanceTo(pointOnFirst);
                if (distance < minDistance) {
                    minDistance = distance;
                    secondPoint = nearest;
                    firstPoint = pointOnFirst;
                }
            }

            foreach (LongPair pointOnSecond in second) {
                LongPair nearest = first.NearestPointOnPath(pointOnSecond, true);
                double distance = nearest.SquaredDistanceTo(pointOnSecond);
                if (distance < minDistance) {
                    minDistance = distance;
                    firstPoint = nearest;
                    secondPoint = pointOnSecond;
                }
            }

            return minDistance;
        }

        /// <summary>
        /// Yields every unordered pair once, lazily. For example, 4 polygons give 6 tuples, each
        /// with the closest points and their squared distance.
        /// </summary>
        private System.Collections.Generic.IEnumerable<System.Tuple<Polygon2, Polygon2, LongPair, LongPair, double>> GetPolygonPairs(PolygonSet polygons) {
            for (int i = 0; i < polygons.Count; i++) {
                for (int j = i + 1; j < polygons.Count; j++) {
                    double distance = GetClosestPoints(polygons[i], polygons[j], out LongPair firstPoint, out LongPair secondPoint);
                    yield return new System.Tuple<Polygon2, Polygon2, LongPair, LongPair, double>(polygons[i], polygons[j], firstPoint, secondPoint, distance);
                }
            }
        }

        /// <summary>
        /// Grows a minimum spanning tree in the manner of Prim's algorithm. Pairs are sorted by
        /// squared distance, the closest pair seeds the tree, and the tree is then repeatedly
        /// extended by the shortest pair with exactly one end already in it. The cost is quadratic
        /// in the polygon count.
        /// </summary>
        private PolygonSet ConnectPolygons(PolygonSet polygons) {
            if (polygons.Count <= 1) {
                return polygons;
            }

            PolygonSet polygonsClean = polygons.OffsetBy(500000, 500000);
            PolygonSet bridges = new PolygonSet(0);
            PolygonSet remaining = new PolygonSet(polygonsClean);
            PolygonSet connected = new PolygonSet(0);
            // Pairs come from the offset copies, so connected and remaining compare the same
            // polygon objects.
            var connections = GetPolygonPairs(polygonsClean).ToList().OrderBy(p => p.Item5)
                .ToList();
            connected.Add(connections[0].Item1);
            connected.Add(connections[0].Item2);
            remaining.Remove(connections[0].Item1);
            remaining.Remove(connections[0].Item2);
            bridges.AddRange(CreateBridge(connections[0].Item3, connections[0].Item4));
            // Every two polygons form a pair, so while any polygon remains, some pair joins it to
            // the tree.
            while (remaining.Any()) {
                // The scan restarts from the shortest pair after each addition, and the break
                // keeps it to one bridge per pass.
                foreach (System.Tuple<Polygon2, Polygon2, LongPair, LongPair, double> item in connections) {
                    if (connected.Contains(item.Item1) && !connected.Contains(item.Item2)) {
                        connected.Add(item.Item2);
                        remaining.Remove(item.Item2);
                        bridges.AddRange(CreateBridge(item.Item3, item.Item4));
                        break;
                    }

                    if (connected.Contains(item.Item2) && !connected.Contains(item.Item1)) {
                        connected.Add(item.Item1);
                        remaining.Remove(item.Item1);
                        bridges.AddRange(CreateBridge(item.Item3, item.Item4));
                        break;
                    }
                }
            }

            // Subtracts the bridges from the caller's original polygons, not from the offset
            // copies used to find the pairs.
            return polygons.Difference(bridges, FillRule.NonZero).OffsetBy(500000, 500000);
        }

        public static PolygonSet[] ApplyShellOffsets(PolygonSet[] models, Configuration settings) {
            PolygonSet[] model = models;
            // With a horizontal space of 0.5 and a shrinkage of 0.1, this gives (0.5 - 0.1) * 1e7
            // = 4e6. A negative difference shrinks the model instead.
            float offset = (settings.SB_HorizontalSpace - settings.ShrinkageCompensation) * 1e+07f;
            float offsetOverhang = (settings.SB_HorizontalSpaceOverhang - settings.ShrinkageCompensation) * 1e+07f;
            PolygonSet[] modelWithOffset = new PolygonSet[model.Length];
            PolygonSet[] modelWithOffsetOverhang = new PolygonSet[model.Length];
            // Each layer is buffered twice, once per spacing, and each iteration writes only its
            // own index.
            System.Threading.Tasks.Parallel.For(0, model.Length, i => {
                modelWithOffset[i] = model[i].Buffer(offset, PlateShape.Square);
                modelWithOffsetOverhang[i] = model[i].Buffer(offsetOverhang, PlateShape.Square);
            });

            return ToolPathLib.ModelOffsetter.OffsetModelsInParallel(modelWithOffset, modelWithOffsetOverhang,
                settings.SB_VerticalSpaceBottom, settings.SB_VerticalSpaceTop, settings.SimplifyPolygonSupport);
        }

        /// <summary>
        /// Returns one set per generator, starting from the generator's fill area and adding that
        /// same set's contours.
        /// </summary>
        protected PolygonSet[] BuildLayerSupports(System.Collections.Generic.IList<PrintInfill.InfillGenerator> generators) {
            PolygonSet[] layerSupports = new PolygonSet[generators.Count];
            for (int layer = 0; layer < generators.Count; layer++) {
                layerSupports[layer] = generators[layer].GetFillArea();
                // The first SHELL_BOTTOM_LAYERS layers keep only their fill area when SHELL_BOTTOM
                // is on.
                if (Printer.Configuration.SHELL_BOTTOM && layer < Printer.Configuration.SHELL_BOTTOM_LAYERS) {
                    continue;
                }

                foreach (SliceLayer path in generators[layer].GetRegions()) {
                    // Layer 0 with the first-layer setting uses FL_InnerContourOffset if a raft is
                    // enabled or the no-raft variant is off, and FLNR_InnerContourOffset
                    // otherwise. All other layers use SL_InnerContourOffset.
                    float contourOffset = ((layer == 0 && Printer.Configuration.EnableFirstLayer) ? ((Printer.Configuration.EnableRaft || !Printer.Configuration.EnableFirstLayerNoRaft)
                        ? Printer.Configuration.FL_InnerContourOffset
                        : Printer.Configuration.FLNR_InnerContourOffset) : Printer.Configuration.SL_InnerContourOffset);
                    PolygonSet outer;
                    PolygonSet inner;
                    // When inner groups exist, only the last group is used. Its entries with
                    // IsValid() false become outer and those with IsValid() true become inner.
                    if (path.GetInnerGroups().Count > 0) {
                        outer = path.GetInnerGroups().Last().Where((PrintObject p) => !p.IsValid())
                            .Select((PrintObject p) => p.GetKind()).ToArray().ToPaths();
                        inner = path.GetInnerGroups().Last().Where((PrintObject p) => p.IsValid()).Select((PrintObject p) => p.GetKind())
                            .ToArray().ToPaths();
                    }
                    else {
                        outer = path.GetOuterContours().Select((PrintObject p) => p.GetKind()).ToArray().ToPaths();
                        inner = path.GetHoleContours().Select((PrintObject p) => p.GetKind()).ToArray().ToPaths();
                    }

                    // Half the contour offset is applied, so 0.4 becomes 2e6. Outer contours
                    // shrink by that amount and holes grow by it.
                    outer = outer.Buffer(-(contourOffset / 2d) * 1e+07, PlateShape.Miter);
                    inner = inner.Buffer(contourOffset / 2d * 1e+07, PlateShape.Miter);
                    // Each buffered contour is added with its point order reversed.
                    layerSupports[layer].AddRange(outer.Select((Polygon2 p) => System.Linq.Enumerable.Reverse(p).ToPath()));
                    layerSupports[layer].AddRange(inner.Select((Polygon2 p) => System.Linq.Enumerable.Reverse(p).ToPath()));
                }
            }

            return layerSupports;
        }
    }
}
