/*
 * Holds one layer's data at a given depth: five polygon sets, nested lists of path segments and a
 * contour style. Clone builds a new layer by copying each polygon set through CopyPaths, cloning
 * each segment and carrying over depth and style.
 */
using System.Collections.Generic;
using System.Linq;
using PolygonGeometry;

namespace Raft.Layers
{
    public class Layer
    {
        private float depth;
        private PolygonSets.PolygonSet position;
        private PolygonSets.PolygonSet rotation;
        private PolygonSets.PolygonSet scale;
        private List<List<PathSegment>> fill;
        private PolygonSets.PolygonSet velocity;
        private Printing.Enums.ContourType style;

        /// <summary>
        /// Only depth is set here, so the other reference members stay null until assigned. Clone
        /// dereferences all four polygon sets and Fill, so each must be set before it is called.
        /// </summary>
        public Layer(float depth)
        {
            Depth = depth;
        }

        public float Depth
        {
            get { return depth; }
            set { depth = value; }
        }

        public PolygonSets.PolygonSet Position
        {
            get { return position; }
            set { position = value; }
        }

        public PolygonSets.PolygonSet Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        public PolygonSets.PolygonSet Scale
        {
            get { return scale; }
            set { scale = value; }
        }
        public List<List<PathSegment>> Fill
        {
            get { return fill; }
            set { fill = value; }
        }
        public PolygonSets.PolygonSet Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }

        public Printing.Enums.ContourType Style
        {
            get { return style; }
            set { style = value; }
        }

        public Layer Clone()
        {
            Layer layer = new Layer(Depth);
            layer.Position = Position.CopyPaths();
            layer.Rotation = Rotation.CopyPaths();
            layer.Scale = Scale.CopyPaths();
            // Rebuilds both list levels and clones each segment, so adding to or removing from the
            // copy's lists leaves the original's lists unchanged.
            layer.Fill = Fill.Select(s => s.Select(ss => (PathSegment)ss.Clone()).ToList()).ToList();
            layer.Velocity = Velocity.CopyPaths();
            layer.Style = Style;
            return layer;
        }
    }
}
