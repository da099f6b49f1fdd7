/*
 * Models a support under a tip point as a square column whose side is Diameter. TryBuildSupport
 * makes a box mesh from tip height down to zero. TryBuildPolygons makes square footprints for each
 * layer from the tip layer downward, cut against the generator's polygons for that layer. It then
 * sets each layer's Supports to the part the layer above does not cover. TryBuildPolygons reads
 * AnchorPoint without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PolygonPaths;
using Geometry.Polygons;
using LayerModel;
using LongGeometry;
using MessagePack;
using FillRule = Clipper2Lib.FillRule;
using Printing.Primitives;
using PolygonSets;
using SliceSupport;
using SupportCore;
using Melvidor.Data;

namespace SupportStructures.Point
{
    [MessagePackObject]
    public class PointSupport : SupportBase
    {
        protected override PrimitiveKind Kind => PrimitiveKind.Point;

        /// <summary>
        /// Deserialization path: height fills Diameter, dirty fills IsActive, modified fills
        /// IsFixed, and cPoints and cLines fill Points and Triangles.
        /// </summary>
        [SerializationConstructor]
        public PointSupport(List<LayerData> contours, Guid id, float height, bool dirty, bool modified, List<Point3> cPoints, List<TriangleIndices> cLines, Point3 tipPos)
        {
            Polygons = contours;
            Id = id;
            Diameter = height;
            IsActive = dirty;
            IsFixed = modified;
            Points = cPoints;
            Triangles = cLines;
            AnchorPoint = tipPos;
        }

        public PointSupport(Point3 tipPos, float height)
        {
            Id = Guid.NewGuid();
            AnchorPoint = tipPos;
            Diameter = height;
        }

        /// <summary>
        /// Returns true even when AnchorPoint is null; in that case no mesh is built and IsActive
        /// is left as it was.
        /// </summary>
        internal override bool TryBuildSupport(float heightHint, SupportGenerator conf)
        {
            if (AnchorPoint != null)
            {
                // With Diameter 0.4 and tip (10, 5, z), the top square spans 9.8 to 10.2 in X and
                // 4.8 to 5.2 in Y.
                float half = Diameter / 2;

                Point3 point0 = new Point3(AnchorPoint.X - half, AnchorPoint.Y - half, AnchorPoint.Z);
                Point3 point1 = new Point3(AnchorPoint.X - half, AnchorPoint.Y + half, AnchorPoint.Z);
                Point3 point2 = new Point3(AnchorPoint.X + half, AnchorPoint.Y + half, AnchorPoint.Z);
                Point3 point3 = new Point3(AnchorPoint.X + half, AnchorPoint.Y - half, AnchorPoint.Z);

                // Vertices 0 to 3 form the square at tip height; 4 to 7 are the same corners at Z
                // = 0.
                Point3[] points = new Point3[]
                {
                    point0, point1, point2, point3,
                    new(point0.X, point0.Y, 0), new(point1.X, point1.Y, 0), new(point2.X, point2.Y, 0), new(point3.X, point3.Y, 0)
                };

                // Twelve index triples, two per box face: top 0-1-2-3, bottom 4-5-6-7, and the
                // four sides joining them.
                int[] linesFromPoints = new int[]
                {
                    2, 1, 0, 3, 2, 0, 4, 3, 0, 3, 4, 7, 0, 1, 5, 5, 4, 0, 1, 2, 6, 6, 5, 1, 2, 3, 7, 7, 6, 2, 4, 5, 6, 4, 6, 7
                };

                Points = points.ToList();
                Triangles = TriangleIndices.IndicesFromArray(linesFromPoints);
                IsActive = true;
            }

            return true;
        }

        internal override bool TryBuildPolygons(float height, bool modified, SupportGenerator conf, float layerHeight, CancellationToken cancellationToken, Action onMeshGenerated)
        {
            // Stores the requested size and marks the support active, whatever the modified
            // argument is.
            Diameter = height;
            IsActive = true;

            // Index of the first layer at or above tip height. If no such layer exists the index
            // is 0 and no layers are built.
            var levelIntersect = conf.GetLayers().FirstOrDefault(x => x.LayerHeight >= AnchorPoint.Z)?.LayerIndex ?? 0;
            Polygons = new LayerData[levelIntersect].ToList();

            // Square of side height centred on the tip, in 1e7-scaled integer coordinates, listed
            // from the (+X, +Y) corner.
            PolygonSet polygon = new(0)
                                {
                                    new(0)
                                    {
                                        new LongPair((AnchorPoint.X + (height / 2)) * 1e7, (AnchorPoint.Y + (height / 2)) * 1e7),
                                        new LongPair((AnchorPoint.X - (height / 2)) * 1e7, (AnchorPoint.Y + (height / 2)) * 1e7),
                                        new LongPair((AnchorPoint.X - (height / 2)) * 1e7, (AnchorPoint.Y - (height / 2)) * 1e7),
                                        new LongPair((AnchorPoint.X + (height / 2)) * 1e7, (AnchorPoint.Y - (height / 2)) * 1e7),
                                    }
                                };

            // start turns true at the first layer, going down, whose cut result is non-empty.
            // After that, allEmpty turns true once a result is empty or equals the full square,
            // and from then on each layer is cut from the layer above instead of from the full
            // square.
            bool start = false, allEmpty = false;
            var prevLayer = polygon;
            var comparer = new PolygonGeometry.PolygonExtensions.PolygonSetComparer();
            var layerContour = new PolygonSet(0);

            for (int i = levelIntersect - 1; i >= 0; i--)
            {
                var prevResult = prevLayer;
                prevLayer = PolygonExtensions.Difference(allEmpty ? prevLayer : polygon, conf.GetSupportPolygons()[i], FillRule.NonZero);
                if (start && !allEmpty)
                {
                    // While each layer is still cut from the full square, drops every piece whose
                    // union with the layer above's result is empty.
                    prevLayer.RemoveAll(p => !PolygonExtensions.Union(prevResult, new PolygonSet(0) { p }, FillRule.NonZero).Any());
                }

                start = start || prevLayer.Any();
                if (start)
                {
                    if (prevLayer.Any() == false || comparer.Equals(polygon, prevLayer))
                    {
                        allEmpty = true;
                    }
                }

                // layerContour is passed by ref so ClipLowerLayer can carry it from each layer to
                // the next lower one; this relies on the top-down order.
                prevLayer = conf.ClipLowerLayer(i, ref layerContour, prevLayer, onMeshGenerated);
                prevLayer = conf.ApplyPolygonOffset(prevLayer);

                // Layer height is the index times layer thickness; for example, layer 3 at 0.05
                // gives 0.15.
                LayerData layer = new(i, i * conf.LayerThickness, prevLayer);
                Polygons[i] = layer;
            }
            
            // Cancellation is checked only once all layers are built, so a cancelled call still
            // finishes the first pass.
            if (cancellationToken.IsCancellationRequested)
            {
                throw new OperationCanceledException();
            }

            for (int i = Polygons.Count - 1; i >= 0; i--)
            {
                // Supports is this layer's Outline minus the Outline of the layer above. The top
                // layer subtracts nothing and keeps its whole Outline.
                Polygons[i].Supports = PolygonExtensions.Difference(Polygons[i].Outline, i < Polygons.Count - 1 ? Polygons[i + 1].Outline : new PolygonSet(0), FillRule.NonZero);
                if (cancellationToken.IsCancellationRequested)
                {
                    throw new OperationCanceledException();
                }
            }

            return true;
        }
    }
}
