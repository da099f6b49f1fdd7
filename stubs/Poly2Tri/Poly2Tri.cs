// Stand-in for Poly2Tri, a constrained Delaunay triangulator that no registry serves. It has only
// the members the program calls and hands the work on to the served NetTopologySuite: the outline
// and its holes make one polygon, which is triangulated (constrained Delaunay) when it is valid.
// The triangles hold the caller's own points, counter-clockwise.
using System;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.Triangulate.Polygon;

namespace Poly2Tri
{
    public class PolygonPoint
    {
        public PolygonPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }
    }

    /// <summary>The three corners of a triangle.</summary>
    public struct TrianglePoints
    {
        public PolygonPoint _0;
        public PolygonPoint _1;
        public PolygonPoint _2;
    }

    public class DelaunayTriangle
    {
        public TrianglePoints Points;
    }

    public class Polygon
    {
        public Polygon(IList<PolygonPoint> points)
        {
            Points = points.ToList();
        }

        public IList<PolygonPoint> Points { get; }

        /// <summary>Null until a hole is added.</summary>
        public IList<Polygon> Holes { get; private set; }

        /// <summary>Null until the polygon is triangulated.</summary>
        public IList<DelaunayTriangle> Triangles { get; internal set; }

        public void AddHole(Polygon hole)
        {
            (Holes ??= new List<Polygon>()).Add(hole);
        }
    }

    public static class P2T
    {
        /// <summary>
        /// Fills polygon.Triangles. Throws an ArgumentException when the outline and holes don't
        /// make a valid polygon (a crossing ring, a hole outside the outline or over another).
        /// </summary>
        public static void Triangulate(Polygon polygon)
        {
            var points = new Dictionary<(double, double), PolygonPoint>();
            GeometryFactory factory = GeometryFactory.Default;
            LinearRing Ring(Polygon p)
            {
                var coordinates = new Coordinate[p.Points.Count + 1];
                for (int i = 0; i < p.Points.Count; i++)
                {
                    coordinates[i] = new Coordinate(p.Points[i].X, p.Points[i].Y);
                    points.TryAdd((p.Points[i].X, p.Points[i].Y), p.Points[i]);
                }
                coordinates[p.Points.Count] = coordinates[0].Copy();
                return factory.CreateLinearRing(coordinates);
            }
            NetTopologySuite.Geometries.Polygon shape = factory.CreatePolygon(Ring(polygon), polygon.Holes?.Select(Ring).ToArray());
            if (!shape.IsValid)
            {
                throw new ArgumentException("The outline and holes don't make a valid polygon.", nameof(polygon));
            }
            Geometry triangles = ConstrainedDelaunayTriangulator.Triangulate(shape);
            var result = new List<DelaunayTriangle>(triangles.NumGeometries);
            for (int i = 0; i < triangles.NumGeometries; i++)
            {
                Coordinate[] t = triangles.GetGeometryN(i).Coordinates;
                bool clockwise = (t[1].X - t[0].X) * (t[2].Y - t[0].Y) - (t[2].X - t[0].X) * (t[1].Y - t[0].Y) < 0;
                result.Add(new DelaunayTriangle
                {
                    Points = new TrianglePoints
                    {
                        _0 = points[(t[0].X, t[0].Y)],
                        _1 = points[clockwise ? (t[2].X, t[2].Y) : (t[1].X, t[1].Y)],
                        _2 = points[clockwise ? (t[1].X, t[1].Y) : (t[2].X, t[2].Y)]
                    }
                });
            }
            polygon.Triangles = result;
        }
    }
}
