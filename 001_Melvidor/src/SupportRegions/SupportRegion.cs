/*
 * Builds support for one anchor point by gathering the bottom regions near it. CollectBottoms
 * finds the anchor's layer and builds a square of side Diameter centred on the anchor in
 * coordinates scaled by 1e7. It scans a band of layers above and below that layer and keeps
 * bottoms whose bounding box overlaps the square. TryBuildSupport passes what it found to
 * AppendBottoms. TryBuildPolygons first replaces Diameter with the layer height, then turns the
 * same gathered bottoms into layers through the FDM generator.
 */
using System.Collections.Generic;
using LongGeometry;
using Melvidor.Data;
using SliceSupport;
using PolygonPaths;
using System;
using MessagePack;
using Melvidor.Support.Fdm;
using BottomLists;
using LayerModel;
using System.Threading;
using System.Linq;
using SupportCore;
using Printing.Primitives;
using Geometry.Polygons;
using FillRule = Clipper2Lib.FillRule;
using PolygonSets;
using AutomaticSupportGeneration;


namespace SupportRegions
{
    [MessagePackObject(keyAsPropertyName: false)]
    public class SupportRegion : SupportBase
    {
        [SerializationConstructor]
        public SupportRegion(List<LayerData> layers, Guid id, float thickness, bool isDotted,
            bool isLineSupports, List<Point3> points, List<TriangleIndices> triangles, Point3 sourceMarker)
        {
            this.Polygons = layers;
            this.Id = id;
            this.Diameter = thickness;
            this.IsActive = isDotted;
            this.IsFixed = isLineSupports;
            this.Points = points;
            this.Triangles = triangles;
            this.AnchorPoint = sourceMarker;
        }

        protected override PrimitiveKind Kind => PrimitiveKind.Island;

        public SupportRegion(Point3 sourceMarker, float supportsSize)
        {
            this.Id = Guid.NewGuid();
            this.AnchorPoint = sourceMarker;
            Diameter = supportsSize;
        }

        internal override bool TryBuildSupport(float masterPointSize, SupportGenerator slicingContext)
        {
            // A null registry means the anchor lies on no layer; an empty one means no bottom
            // overlapped the square, and both report failure.
            BottomRegistry area = CollectBottoms(masterPointSize, slicingContext);
            if (area == null || area.Bottoms.Count == 0)
                return false;
            return AppendBottoms(area, masterPointSize);
        }

        private BottomRegistry CollectBottoms(float masterPointSize, SupportGenerator slicingContext)
        {
            int? count = slicingContext.FindLayerIndex(AnchorPoint);
            if (!count.HasValue)
                return null;
            // Coordinates are scaled by 1e7 to match the bottoms' integer vertices. For an anchor
            // X of 1.5 and a Diameter of 0.4, the centre is 15,000,000 and the half-width 0.2
            // gives an X range of 13,000,000 to 17,000,000.
            LongPair marker = new LongPair(AnchorPoint.X * 1e7, AnchorPoint.Y * 1e7);
            // ContactPoint is set only once the anchor's layer is found, before any bottom is
            // checked.
            ContactPoint = AnchorPoint;
            float size = Diameter / 2f;
            float minX = marker.First - size * 1e7f;
            float maxX = marker.First + size * 1e7f;
            float minY = marker.Second - size * 1e7f;
            float maxY = marker.Second + size * 1e7f;

            // The band spans size/masterPointSize layers on each side. With a half-width of 0.2, a
            // masterPointSize of 0.05 and an anchor on layer 20, that gives 4, so layers 16
            // through 23 are scanned. The end bound is exclusive, and the start is raised to at
            // least SB_VerticalSpaceTop + 1.
            int startIndex = Math.Max(count.Value - (int)(size / masterPointSize),
                slicingContext.GetConfiguration().SB_VerticalSpaceTop + 1);
            int endIndex = count.Value + (int)(size / masterPointSize);

            Polygon2 supportsArea = new Polygon2
            {
                new LongPair(minX, minY),
                new LongPair(minX, maxY),
                new LongPair(maxX, maxY),
                new LongPair(maxX, minY)
            };

            BottomRegistry area = new BottomRegistry();
            // The loop clamps the start at 0 and stops at the end of the bottom-support array, so
            // a band near either end of the model is cut short instead of overrunning.
            for (int i = Math.Max(startIndex, 0); i < endIndex && i < slicingContext.GetBottomSupports().Length; i++)
            {
                foreach (Bottom item in slicingContext.GetBottomSupports()[i])
                {
                    // These bounding-box tests reject bottoms lying wholly to one side of the
                    // square before the costlier polygon union runs.
                    if (item.MinVertex.First > maxX)
                        continue;
                    if (item.MinVertex.Second > maxY)
                        continue;
                    if (item.MaxVertex.First < minX)
                        continue;
                    if (item.MaxVertex.Second < minY)
                        continue;
                    if (item.MinVertex.First > maxX && item.MaxVertex.First < minX)
                        continue;
                    if (item.MinVertex.Second > maxY && item.MaxVertex.Second < minY)
                        continue;
                    if (!PolygonExtensions.Union(item.Slices, new PolygonSet { supportsArea }, FillRule.EvenOdd).Any())
                        continue;
                    area.Bottoms.Add(item);
                }
            }

            return area;
        }

        internal override bool TryBuildPolygons(float layerHeight, bool isDotted, SupportGenerator slicingContext,
            float masterPointSize, CancellationToken token, Action progressCallback)
        {
            // Overwriting Diameter here changes the square CollectBottoms uses to one whose side
            // is the layer height, and the new value remains on the object after this call.
            Diameter = layerHeight;
            IsActive = isDotted;

            BottomRegistry area = CollectBottoms(masterPointSize, slicingContext);
            if (area == null || area.Bottoms.Count == 0)
                return false;

            // Scales the configured simplify value into squared-free integer units with an extra
            // factor of 0.1; a setting of 0.5 gives 0.5 × 1e7 × 0.1 = 500,000.
            float simplifyAreaThreshold = slicingContext.GetConfiguration().SimplifyPolygonSupport * 1e7f * 0.1f;

            // The cast throws InvalidCastException if the generator is not an FdmSupportGenerator.
            List<LayerData> layers = ((FdmSupportGenerator)(object)slicingContext).GenerateSupportLayers(area, isDotted, simplifyAreaThreshold, token, progressCallback);
            if (layers == null)
                return false;

            // Polygons is replaced only on success; a null result returns false and leaves the
            // previous layers in place.
            Polygons = layers;
            return true;
        }
    }
}
