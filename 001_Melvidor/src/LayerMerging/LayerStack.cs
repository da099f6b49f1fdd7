/*
 * Holds support layers that arrive already sliced and never builds geometry from a point itself.
 * Layers enter through the constructor, AddLayer, AddNewLayer or MergeFrom. The last three all go
 * through AddLayer, which keys layers by LayerIndex, so an index added again extends the existing
 * entry's outline instead of creating a second entry.
 */
using MessagePack;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melvidor.Data;
using LayerModel;
using PolygonSets;
using SliceSupport;
using SupportCore;
using Printing.Primitives;
using System;

namespace LayerMerging
{
    [MessagePackObject(keyAsPropertyName: false)]
    public class LayerStack : SupportBase
    {
        protected override PrimitiveKind Kind => PrimitiveKind.Manual;

        [SerializationConstructor]
        public LayerStack(List<LayerData> layers, Guid id, float thickness, bool isDotted, bool isLineSupports, List<Point3> points, List<TriangleIndices> triangles)
        {
            this.Polygons = layers;
            this.Id = id;
            this.Diameter = thickness;
            this.IsActive = isDotted;
            this.IsFixed = isLineSupports;
            this.Points = points;
            this.Triangles = triangles;
        }

        public LayerStack(List<LayerData> layers)
        {
            this.Id = Guid.NewGuid();
            Diameter = -1f;
            Polygons = layers;
        }

        /// <summary>
        /// Reports failure unconditionally, as does TryBuildPolygons below; the stack's content
        /// comes only from its constructors and add methods.
        /// </summary>
        internal override bool TryBuildSupport(float masterPointSize, SupportGenerator slicingContext)
        {
            return false;
        }

        internal override bool TryBuildPolygons(float layerHeight, bool isDotted, SupportGenerator slicingContext, float masterPointSize, CancellationToken token, Action progressCallback)
        {
            return false;
        }

        public void AddLayer(LayerData layer)
        {
            // Matching uses LayerIndex alone. When a match exists, the incoming layer's thickness
            // is not used and the incoming LayerData is not stored; only its outline polygons are
            // appended.
            var existing = Polygons.FirstOrDefault(l => l.LayerIndex == layer.LayerIndex);
            if (existing != null)
            {
                existing.Outline.AddRange(layer.Outline);
            }
            else
            {
                this.Polygons.Add(layer);
            }                
        }

        /// <summary>
        /// Each layer of the other support passes through AddLayer, so indices already present here
        /// get their outlines extended rather than duplicated.
        /// </summary>
        public void MergeFrom(SupportBase mode)
        {
            foreach(var layer in mode.Polygons)
            {
                AddLayer(layer);
            }            
        }

        public void AddNewLayer(PolygonSet path, int layer, float thickness)
        {
            AddLayer(new LayerData(layer, thickness, path));
        }
    }
}
