/*
 * Gathers coloured point geometry for one numbered, named item into three parallel lists:
 * vertices, indices and one colour per vertex. AddPoints appends a batch whose indices count from
 * that batch's first vertex, then shifts them to point into the combined list. IStatusReport
 * reports the number as progress and the name as the message.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using Status.Checks;
using Melvidor.Data;

namespace LayerGeometry
{
    public class PointLayer : IStatusReport
    {
        private readonly int _number;
        private readonly string _name;
        private List<Point3> _vertecies;
        private List<int> _indexes;
        private List<Color> _color;

        public int Progress() => _number;
        public string Message() => _name;
        public List<Point3> Points() => _vertecies;
        public void SetPoints(List<Point3> points) => _vertecies = points;
        public List<int> Indices() => _indexes;
        public void SetIndices(List<int> indices) => _indexes = indices;
        public List<Color> Colors() => _color;
        public void SetColors(List<Color> colors) => _color = colors;

        public PointLayer(int number, string name)
        {
            _number = number;
            _name = name;
            SetPoints(new List<Point3>());
            SetIndices(new List<int>());
            SetColors(new List<Color>());
        }

        /// <summary>
        /// A layer with no points counts as complete, so a freshly built layer is complete.
        /// </summary>
        public bool IsComplete()
        {
            return !Points().Any();
        }

        public void AddPoints(List<Point3> vertices, List<int> indices, Color color)
        {
            // The indices must be shifted before the vertices are added, because the offset is the
            // point count before this batch. With 10 points already held, batch index 2 becomes
            // 12; adding the vertices first would also add the batch size.
            ModifyIndices(indices);
            AddVertices(vertices);
            AddColors(color, vertices.Count);
        }

        private void AddVertices(List<Point3> vertices)
        {
            Points().AddRange(vertices);
        }

        private void ModifyIndices(List<int> indices)
        {
            var offset = Points().Count;

            foreach (var index in indices)
            {
                Indices().Add(index + offset);
            }
        }

        private void AddColors(Color color, int count)
        {
            for (var i = 0; i < count; i++)
            {
                Colors().Add(color);
            }
        }
    }
}
