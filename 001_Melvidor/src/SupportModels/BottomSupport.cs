/*
 * Describes a support grown under a single point of a model, serialised with MessagePack. It finds
 * the bottom regions that lie in a square of side Thickness around the point, over the layers
 * within half that thickness above and below the point's layer. NeedsSupport uses those regions to
 * decide whether a support is needed. GenerateSupports stores its arguments, collects the same
 * regions and hands them to the mesher to build SupportPolygons.
 */
using LongGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FillKind;
using Melvidor.Data;
using Melvidor.Support.Fdm;
using Point3 = Melvidor.Data.Point3;
using MessagePack;

namespace SupportModels
{
    [MessagePackObject]
    public class BottomSupport : SupportStructure2
    {
        /// <summary>
        /// Lets MessagePack rebuild an instance with every stored field, including the generated
        /// geometry.
        /// </summary>
        [SerializationConstructor]
        public BottomSupport(List<SupportBody> supports, Guid id,
            float thickness, bool raft, bool visibility, List<Point3> vertices,
            List<TriangleIndices> indices, Point3 supportPoint)
        {
            SupportPolygons = supports;
            Id = id;
            Thickness = thickness;
            Raft = raft;
            Visibility = visibility;
            Vertices = vertices;
            Indices = indices;
            SupportPoint = supportPoint;
        }

        protected override SupportKind Type => SupportKind.Polygon;

        /// <summary>
        /// Thickness here sets the side of the search square, and GenerateSupports later replaces
        /// it.
        /// </summary>
        public BottomSupport(Point3 supportPoint, float thickness)
        {
            Id = Guid.NewGuid();
            SupportPoint = supportPoint;
            Thickness = thickness;
        }

        internal override bool NeedsSupport(float zValue, SupportContext generator)
        {
            SupportRegion support = CollectBottoms(zValue, generator);
            // If the point has no layer or no bottoms lie nearby, there is nothing to support.
            if (support == null || support.Bottoms.Count == 0)
                return false;
            return RegionNeedsSupport(support, zValue);
        }

        SupportRegion CollectBottoms(float za, SupportContext generator)
        {
            int? layerIndex = generator.GetLayerIndex(SupportPoint);
            if (!(layerIndex is int z_index))
            {
                return null;
            }
            // Coordinates are scaled by 10^7 to the integer grid used by the polygon code, so the
            // bounds of the square use the same factor.
            LongPair point = new LongPair(SupportPoint.X * 10000000.0, SupportPoint.Y * 10000000.0);
            // ReferencePoint is set each time bottoms are collected.
            ReferencePoint = SupportPoint;
            float halfThickness = Thickness / 2f;
            float minX = point.X - halfThickness * 1.0E+07f;
            float maxX = point.X + halfThickness * 1.0E+07f;
            float minY = point.Y - halfThickness * 1.0E+07f;
            float maxY = point.Y + halfThickness * 1.0E+07f;
            // For example, with Thickness 1, za 0.25, z_index 10 and SB_VerticalSpaceTop 3, start
            // = max(10 - 2, 4) = 8 and end = 12 (exclusive), so layers 8 to 11 are scanned.
            int start = Math.Max(z_index - (int)(halfThickness / za),
                generator.GetSettings().SB_VerticalSpaceTop + 1);
            int end = z_index + (int)(halfThickness / za);
            List<LongPair> polygon = new List<LongPair>
            {
                new LongPair(minX, minY),
                new LongPair(minX, maxY),
                new LongPair(maxX, maxY),
                new LongPair(maxX, minY)
            };
            SupportRegion result = new SupportRegion();
            // The loop also stops at the last bottom layer and never starts below 0.
            for (int i = Math.Max(start, 0); i < end && i < generator.GetBottomLayers().Length; i++)
            {
                foreach (Bottom bot in generator.GetBottomLayers()[i])
                {
                    // A bottom is kept when its bounds overlap the square and its contours
                    // actually intersect the square under non-zero fill; the bounds tests avoid
                    // the costlier clip.
                    if (!(bot.BoundsMin.X > maxX || bot.BoundsMin.Y > maxY || bot.BoundsMax.X < minX || bot.BoundsMax.Y < minY || bot.BoundsMin.X > maxX && bot.BoundsMax.X < minX || bot.BoundsMin.Y > maxY && bot.BoundsMax.Y < minY || !PolygonOperations.PolygonExtensions.Intersect(bot.Contours, new List<List<LongPair>> { polygon }, ClipFillType.NonZero, ClipFillType.NonZero).Any()))
                    {
                        result.Bottoms.Add(bot);
                    }
                }
            }
            return result;
        }

        internal override bool GenerateSupports(float za, bool withOffset,
            SupportContext generator, float zb, CancellationToken ct, Action progressAction)
        {
            // za is stored as Thickness, which sets the search square, while zb is the layer
            // height used for the vertical window.
            this.Thickness = za;
            this.Raft = withOffset;
            SupportRegion support = CollectBottoms(zb, generator);
            if (support == null || support.Bottoms.Count == 0)
                return false;

            // Simplification tolerance in grid units, e.g. 0.5 gives 0.5 * 10^7 * 0.1 = 500000.
            float num = generator.GetSettings().SimplifyPolygonSupport * 1E+07f * 0.1f;

            // The explicit cast requires generator to be a SupportMesher; a null result or
            // anything other than a list of bodies returns false and leaves SupportPolygons
            // unchanged.
            if (!(((SupportMesher)(object)generator).BuildSupports(support, this.Raft, num, ct, progressAction) is List<SupportBody> supports))
                return false;

            this.SupportPolygons = supports;
            return true;
        }
    }
}
