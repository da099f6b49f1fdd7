/*
 * Holds a named, identified shape made of float polygon strokes and converts it into a nesting
 * polygon. ToOutline picks the outline from Strokes: with two or more strokes it uses their shared
 * bounding rectangle from GetBoundingCorners and keeps each stroke as its own contour; otherwise
 * it uses the stroke vertices directly.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Numerics;
using Shapes;
using Nesting.Points;
using Nesting.Parts;
        
namespace Geometry.Outlines
{
    public class MapData
    {
        public System.Collections.Generic.List<global::Shapes.Polygon2> Strokes; // geometry chunks
        public System.Collections.Generic.List<global::Shapes.Polygon2> SecondaryStrokes;
        private string name;
        private System.Guid id;
        /// <summary>
        /// Returns the axis-aligned box around all stroke vertices, clockwise in a Y-up frame from
        /// (maxX,maxY) through (maxX,minY) and (minX,minY) to (minX,maxY). LINQ Min and Max throw
        /// on an empty Strokes list or on a stroke with no vertices.
        /// </summary>
        public System.Collections.Generic.List<Nesting.Points.Point2> GetBoundingCorners() {
            float minX = Strokes.Min(stroke => stroke.Vertices.Min(p => p.X));
            float maxX = Strokes.Max(stroke => stroke.Vertices.Max(p => p.X));
            float minY = Strokes.Min(stroke => stroke.Vertices.Min(p => p.Y));
            float maxY = Strokes.Max(stroke => stroke.Vertices.Max(p => p.Y));
            return new System.Collections.Generic.List<Nesting.Points.Point2>
            {
                new Nesting.Points.Point2(maxX, maxY),
                new Nesting.Points.Point2(maxX, minY),
                new Nesting.Points.Point2(minX, minY),
                new Nesting.Points.Point2(minX, maxY)
            };
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public System.Guid Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public Nesting.Parts.Polygon2 ToOutline() {
            Nesting.Parts.Polygon2 outline = new Nesting.Parts.Polygon2() {Name = this.Name};
            // Zero strokes take the else branch and yield an outline with no vertices, so only two
            // or more strokes reach GetBoundingCorners.
            if (Strokes.Count > 1)
            {
                outline.AddVertices(GetBoundingCorners());
                outline.Contours = Strokes.Select(stroke => stroke.Vertices.ToArray()).ToList();
            }
            else
            {
                // Each float vertex is widened to double for the nesting point type.
                outline.AddVertices(Strokes.SelectMany(stroke => stroke.Vertices.Select(p => new Nesting.Points.Point2((double)p.X, (double)p.Y))));
            }
            return outline;
        }
        public MapData() {
            Strokes = new System.Collections.Generic.List<global::Shapes.Polygon2>();
            SecondaryStrokes = new System.Collections.Generic.List<global::Shapes.Polygon2>();
        }
    }
}
