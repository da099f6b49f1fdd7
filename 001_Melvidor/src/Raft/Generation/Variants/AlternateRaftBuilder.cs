using System.Collections.Generic;
using App.Slicing.Session;
using PolygonPaths;
using Geometry.Polygons;
using Raft.Layers;
using PrintInfill;
using Printing.Enums;
using PolygonSets;
using Raft.Generation;

namespace Raft.Generation.Variants
{
    public class AlternateRaftBuilder : RaftBuilder
    {
        private readonly PolygonSet bridgeArea;

        /// <summary>
        /// b is the bridge contour; it becomes the raft area, while the support union is used only
        /// for the surface layers.
        /// </summary>
        public AlternateRaftBuilder(ISlicingSession a, PolygonSet b) : base(a)
        {
            // Contour of a bridge being under the raft
            bridgeArea = b;
        }

        // ========= Scaffolding support structures =========
        public override void Generate(List<InfillGenerator> supports, List<Layering.Layer> rcSupports, Polygon2 baseSurfaceArea = null, bool? additionalSpaceForWasteTower = false)
        {
            // Bridge extension
            PolygonSet raftArea = bridgeArea;
            // The support union is passed as raftSurfaceArea, so surface layers follow the
            // supports and base and grid follow the bridge.
            PolygonSet baseSurface = base.UnionRaftAreas(supports, rcSupports); // Get base surface

            // Basely segment has to be fully covered by the new raft area
            if (baseSurfaceArea != null)
            {
                // Both areas are clipped to the same segment so that surface and base stay within
                // it.
                raftArea = PolygonExtensions.Intersect(raftArea, new PolygonSet(0) { baseSurfaceArea }, Clipper2Lib.FillRule.NonZero);
                baseSurface = PolygonExtensions.Intersect(baseSurface, new PolygonSet(0) { baseSurfaceArea }, Clipper2Lib.FillRule.NonZero);
            }

            BuildRaft(raftArea, additionalSpaceForWasteTower ?? false, baseSurface);
        }

        // Grid layers are not mirrored - raft will rotate by 45 degrees between layers
        protected override void FillGridLayers(Layer a, int R1_Quantity, int RG_Quantity)
        {
            float rotate = Project.Configuration.RG_InfillRotate;
            for (int i = R1_Quantity; i < R1_Quantity + RG_Quantity; i++) // Notice, < instead of <=
            {
                // From the fifth grid layer on, an earlier layer is copied first, but the slot is
                // then overwritten by the new clone below.
                if (i >= R1_Quantity + 4)
                {
                    Surfaces[i] = (Surfaces[i - 4]).Clone();
                }

                // Each grid layer is regenerated with a rotation 45 degrees past the previous one,
                // so the pattern repeats every four layers.
                ConfigureSurface(a, 0f, Project.Configuration.RG_Increment, rotate);
                rotate += 45f;

                Surfaces[i] = a.Clone();
                Surfaces[i].Style = ContourType.RaftGrid;
            }
        }
    }
}
