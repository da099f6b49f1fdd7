/*
 * Holds a polygon part for nesting as an outer vertex array plus optional holes, contours, a
 * placement offset (x, y) and a rotation in degrees. Vertex edits rebuild the whole array each
 * time. Center, GetBounds and UpdateExtents go through ComputeExtents, which rotates and then
 * translates each point before taking min and max. GetWidth, GetHeight and Area work on the raw,
 * untransformed vertices instead. The cached extents returned by GetExtentX and GetExtentY change
 * only when UpdateExtents runs, so call it after changing vertices, rotation or position.
 */
using PolygonPaths;
using Nesting.Points;
using Nesting.Bounds;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Text;

namespace Nesting.Parts
{
    [DefaultMember("Item")]
    public class Polygon2
    {
        #region Properties

        public Point2[] Vertices;
        private string _name;
        private double _x;
        private double _y;
        public List<Polygon2> Holes;


        public int Id;
        public Guid Uid;
        public int Order;
        public Polygon2? Parent;

        /// <summary>
        /// When non-null, Center takes its points from these contours instead of Vertices.
        /// </summary>
        public List<Vector2[]> Contours;

        public bool IsClosed;

        public double? Thickness;
        public double? Elevation;

        public int? GroupId;

        /// <summary>
        /// Degrees; ComputeExtents converts it to radians before building the rotation matrix.
        /// </summary>
        public float Rotation;

        /// <summary>
        /// Cached placed width and height, written only by UpdateExtents.
        /// </summary>
        private double _extentX;
        private double _extentY;

        public string Name { get => _name; set => _name = value; }
        public double x { get => _x; set => _x = value; }
        public double y { get => _y; set => _y = value; }

        public bool HasParent()
        {
            return Parent != null;
        }

        #endregion

        #region Constructor

        public Polygon2()
        {
            Vertices = new Point2[0];
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            // If Vertices is null, a resource message takes the place of the count.
            var count = Vertices?.Length.ToString() ?? StringResources.StringTable.GetMessage(20876);

            return $"{(StringResources.StringTable.GetMessage(22444))}{id}{StringResources.StringTable.GetMessage(22466)}{GroupId}{StringResources.StringTable.GetMessage(22490)}{GetRotation()}{StringResources.StringTable.GetMessage(22518)}{count}";
        }

        #endregion

        public void AddVertexItem(Point2 a)
        {
            // Copies the array into a list and back, so each single append costs time linear in
            // the vertex count.
            var list = Vertices.ToList();
            list.Add(a);
            Vertices = list.ToArray();
        }

        public void AddVertices(IEnumerable<Point2> a)
        {
            var list = Vertices.ToList();
            list.AddRange(a);
            Vertices = list.ToArray();
        }

        public void ReverseVertices()
        {
            Vertices = Vertices.Reverse().ToArray();
        }

        public StringBuilder BuildOutline()
        {
            var sb = new StringBuilder();

            // Writes resource-string lines around the outer vertices and then around each hole's
            // vertices, one line per vertex.
            sb.AppendLine(StringResources.StringTable.GetMessage(22542));
            sb.AppendLine(StringResources.StringTable.GetMessage(22588));
            sb.AppendLine(StringResources.StringTable.GetMessage(22604));
            foreach (var vertice in Vertices)
                sb.AppendLine($"{(StringResources.StringTable.GetMessage(22624))}{vertice.X}{StringResources.StringTable.GetMessage(22648)}{vertice.Y}{StringResources.StringTable.GetMessage(22166)}");
            sb.AppendLine(StringResources.StringTable.GetMessage(22662));
            if (Holes != null)
                foreach (var h in Holes)
                {
                    sb.AppendLine(StringResources.StringTable.GetMessage(22604));
                    foreach (var vertice in h.Vertices)
                        sb.AppendLine($"{(StringResources.StringTable.GetMessage(22624))}{vertice.X}{StringResources.StringTable.GetMessage(22648)}{vertice.Y}{StringResources.StringTable.GetMessage(22166)}");
                    sb.AppendLine(StringResources.StringTable.GetMessage(22662));
                }

            sb.AppendLine($"{(StringResources.StringTable.GetMessage(22684))}");
            return sb;
        }

        public double GetWidth()
        {
            // Measures unrotated, unplaced vertices; Max and Min throw InvalidOperationException
            // on an empty array, as on a freshly constructed polygon.
            return Vertices.Max(x => x.X) - Vertices.Min(x => x.X);
        }

        public double GetHeight()
        {
            return Vertices.Max(y => y.Y) - Vertices.Min(y => y.Y);
        }

        public Point2 GetVertex(int a)
        {
            return Vertices[a];
        }

        public int VertexCount()
        {
            return Vertices.Length;
        }

        public int VertexTotal()
        {
            return Vertices.Length;
        }

        public int id { get => Id; set => Id = value; }

        public Point2 Center()
        {
            // Contours win when present; otherwise the vertices are widened to float Vector2
            // values, which can lose precision.
            var points = Contours != null ? Contours.SelectMany(cdd => cdd) : Vertices.Select(z => new Vector2((float)z.X, (float)z.Y));
            ComputeExtents(out var minX, out var maxY, out var minY, out var maxX, points);

            // The midpoint of the placed bounding box, not the centroid; for example, extents
            // 10..30 by 0..4 give (20, 2).
            var newCenter = new Point2(
                (maxX + minX) / 2,
                (maxY + minY) / 2);

            return newCenter;
        }

        private void ComputeExtents(out double minX, out double maxY, out double minY, out double maxX, IEnumerable<Vector2> cdd = null)
        {
            // With no explicit points, the outer vertices are used and Contours are ignored.
            if (cdd == null)
                cdd = Vertices.Select(z => new Vector2((float)z.X, (float)z.Y));
            // Rotation is applied first, then the (x, y) translation: with Rotation 90 and x = 10,
            // y = 0, the point (1, 0) becomes about (0, 1) and then (10, 1).
            var m = Matrix3x2.CreateRotation((float)(GetRotation() / 180.0f * Math.PI)) * Matrix3x2.CreateTranslation((float)x, (float)y);
            // Start at the opposite sentinels so the first point sets every bound; with no points
            // they stay at these sentinel values.
            maxX = double.MinValue;
            minX = double.MaxValue;
            maxY = double.MinValue;
            minY = double.MaxValue;
            foreach (var p in cdd.Select(p => Vector2.Transform(p, m)))
            {
                maxX = Math.Max(maxX, p.X);
                minX = Math.Min(minX, p.X);

                maxY = Math.Max(maxY, p.Y);
                minY = Math.Min(minY, p.Y);
            }
        }

        public float GetRotation()
        {
            return Rotation;
        }

        public void SetRotation(float a)
        {
            Rotation = a;
        }

        public float Area
        {
            get
            {
                float sum = 0;
                // Fewer than three vertices enclose no area.
                if (Vertices.Length < 3) return 0;
                var l = new List<Point2>();
                l.AddRange(Vertices);
                // Repeating the first vertex closes the ring so the last edge is included in the
                // shoelace sum.
                l.Add(Vertices[0]);
                for (int i = 1; i < l.Count; i++)
                {
                    var point1 = l[i - 1];
                    var point2 = l[i];
                    // Shoelace term per edge; for the unit square (0,0),(1,0),(1,1),(0,1) the
                    // terms are 0, 1, 1, 0, giving 2 / 2 = 1. Holes are not part of this sum.
                    sum += (float)(point1.X * point2.Y - point1.Y * point2.X);
                }
                // Abs makes the result independent of winding direction.
                return Math.Abs(sum) / 2;
            }
        }

        internal void AppendVertex(Point2 point)
        {
            var l = new List<Point2>();
            // Unlike AddVertexItem, this tolerates a null vertex array.
            if (Vertices == null) Vertices = new Point2[0];
            l.AddRange(Vertices);
            l.Add(point);
            Vertices = l.ToArray();
        }

        /// <summary>
        /// Returns a polygon with new copies of the vertices from index a to the end and no other
        /// fields set; an a at or past the count gives an empty polygon, and a negative a throws.
        /// </summary>
        public Polygon2 CopyFrom(int a)
        {
            var res = new Polygon2();
            var list = new List<Point2>();

            for (int i = a; i < VertexTotal(); i++)
            {
                list.Add(new Point2(GetVertex(i).X, GetVertex(i).Y));
            }
            res.Vertices = list.ToArray();
            return res;
        }

        public Nesting.Bounds.Bounds2 GetBounds()
        {
            ComputeExtents(out var minX, out var maxY, out var minY, out var maxX);

            return new Nesting.Bounds.Bounds2() { Left = maxX, Top = minX, Right = maxY, Bottom = minY };
        }

        public void UpdateExtents()
        {
            // Stores placed width and height so later GetExtentX and GetExtentY calls skip the
            // transform.
            ComputeExtents(out var minX, out var maxY, out var minY, out var maxX);
            SetExtentX(maxX - minX);
            SetExtentY(maxY - minY);
        }

        public double GetExtentX()
        {
            return _extentX;
        }



        private void SetExtentX(double h)
        {
            _extentX = h;
        }

        public double GetExtentY()
        {
            return _extentY;
        }



        private void SetExtentY(double h)
        {
            _extentY = h;
        }
    }
}
