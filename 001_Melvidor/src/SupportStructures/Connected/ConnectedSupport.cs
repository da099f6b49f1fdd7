/*
 * Holds a support whose per-layer contours come in through the constructor instead of being built
 * from a tip point. Both build hooks return false, so it makes neither a mesh nor its own layer
 * polygons. Its only geometry step is ApplyAntiWarping, which rewrites Outline and Supports on
 * every layer except the top one.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Geometry.Polygons;
using LayerModel;
using MessagePack;
using FillRule = Clipper2Lib.FillRule;
using Printing.Plates;
using Printing.Primitives;
using PolygonSets;
using SliceSupport;
using SupportCore;
using Melvidor.Data;

namespace SupportStructures.Connected
{
    [MessagePackObject]
    public class ConnectedSupport : SupportBase
    {
        protected override PrimitiveKind Kind => PrimitiveKind.SupportsBuildUp;

        [SerializationConstructor]
        public ConnectedSupport(List<LayerData> contours, Guid id, float height, bool dirty, bool modified, List<Point3> cPoints, List<TriangleIndices> cLines)
        {
            Polygons = contours;
            Id = id;
            Diameter = height;
            IsActive = dirty;
            IsFixed = modified;
            Points = cPoints;
            Triangles = cLines;
        }

        public ConnectedSupport(List<LayerData> contours)
        {
            Id = Guid.NewGuid();
            // A negative Diameter marks the size as unset. RegenerateSupport then treats the size
            // as unchanged and rebuilds only when IsActive differs from the requested flag.
            Diameter = -1;
            Polygons = contours;
        }

        internal override bool TryBuildSupport(float heightHint, SupportGenerator conf)
        {
            return false;
        }

        internal override bool TryBuildPolygons(float height, bool modified, SupportGenerator conf, float layerHeight, CancellationToken cancellationToken, Action onMeshGenerated)
        {
            return false;
        }

        public void ApplyAntiWarping(IReadOnlyList<PolygonSet> mSupportBeam)
        {
            // Runs from the second-highest layer downward, so each layer is compared with the
            // outline above it after that outline was trimmed. mSupportBeam needs at least Count-1
            // entries.
            for (int i = Polygons.Count - 2; i >= 0; i--)
            {
                Polygons[i].Outline = PolygonExtensions.Difference(Polygons[i].Outline, mSupportBeam[i], FillRule.NonZero);
                // Supports becomes the symmetric difference of the trimmed outline with two sets:
                // the upper layer's outline grown by 100000 units with mitred corners, and the
                // beam.
                Polygons[i].Supports = PolygonExtensions.SymmetricDifferenceAll(Polygons[i].Outline, new[] { PolygonExtensions.Buffer(Polygons[i + 1].Outline, 100000, PlateShape.Miter), mSupportBeam[i] });
            }
        }
    }
}
