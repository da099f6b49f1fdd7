// Stand-in for LibTessDotNet.Double.Tess, a polygon tessellator that no registry serves. It has
// only the members the program calls and hands the work on to the served NetTopologySuite: the
// contours are projected onto their plane, noded and split into faces, the faces that the winding
// rule fills are triangulated (constrained Delaunay), and the triangles come back as indices into
// Vertices, counter-clockwise about the normal. A vertex keeps the exact position it was given; a
// vertex made where contours cross is put on the contours' plane.
using System;
using System.Collections.Generic;
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.OverlayNG;
using NetTopologySuite.Operation.Polygonize;
using NetTopologySuite.Triangulate.Polygon;

namespace LibTessDotNet.Double
{
    public class Tess
    {
        private readonly List<(ContourVertex[] Vertices, ContourOrientation Orientation)> _contours = new List<(ContourVertex[], ContourOrientation)>();

        public ContourVertex[] Vertices { get; private set; } = new ContourVertex[0];

        public int VertexCount { get; private set; }

        /// <summary>Three vertex indices per triangle.</summary>
        public int[] Elements { get; private set; } = new int[0];

        public int ElementCount { get; private set; }

        public void AddContour(ContourVertex[] vertices, ContourOrientation forceOrientation = ContourOrientation.Original)
        {
            _contours.Add((vertices, forceOrientation));
        }

        /// <summary>
        /// Triangulates the contours added so far. Without a normal, the contours' own (Newell)
        /// normal is used, so the triangles wind as the contours do; polySize 3 or more is met by
        /// triangles. No caller passes a combine callback.
        /// </summary>
        public void Tessellate(WindingRule windingRule = WindingRule.EvenOdd, ElementType elementType = ElementType.Polygons, int polySize = 3, CombineCallback combineCallback = null, Vec3 normal = default(Vec3))
        {
            double[] n = { normal.X, normal.Y, normal.Z };
            if (n[0] == 0 && n[1] == 0 && n[2] == 0)
            {
                n = NewellNormal();
            }
            int axis = Math.Abs(n[0]) > Math.Abs(n[1]) ? (Math.Abs(n[0]) > Math.Abs(n[2]) ? 0 : 2) : (Math.Abs(n[1]) > Math.Abs(n[2]) ? 1 : 2);
            if (n[axis] == 0)
            {
                n = new double[] { 0, 0, 1 };
                axis = 2;
            }
            // (u, v) are the two other axes in right-handed order, v negated when the normal points
            // down its axis, so that a contour counter-clockwise about the normal is so in (u, v).
            int ua = (axis + 1) % 3, va = (axis + 2) % 3;
            double vs = n[axis] < 0 ? -1 : 1;
            double planeOffset = 0;
            int pointCount = 0;
            var given = new Dictionary<(double, double), Vec3>();
            var rings = new List<Coordinate[]>();
            foreach (var (contour, orientation) in _contours)
            {
                if (contour == null || contour.Length < 3)
                {
                    continue;
                }
                var ring = new Coordinate[contour.Length + 1];
                for (int i = 0; i < contour.Length; i++)
                {
                    Vec3 p = contour[i].Position;
                    double[] c = { p.X, p.Y, p.Z };
                    ring[i] = new Coordinate(c[ua], vs * c[va]);
                    given.TryAdd((ring[i].X, ring[i].Y), p);
                    planeOffset += n[0] * p.X + n[1] * p.Y + n[2] * p.Z;
                    pointCount++;
                }
                ring[contour.Length] = ring[0].Copy();
                if (orientation == ContourOrientation.CounterClockwise && SignedArea(ring) < 0)
                {
                    Array.Reverse(ring);
                }
                rings.Add(ring);
            }
            planeOffset /= Math.Max(pointCount, 1);

            var vertices = new List<ContourVertex>();
            var elements = new List<int>();
            var indices = new Dictionary<(double, double), int>();
            int IndexOf(Coordinate c)
            {
                if (!indices.TryGetValue((c.X, c.Y), out int index))
                {
                    if (!given.TryGetValue((c.X, c.Y), out Vec3 p))
                    {
                        double[] q = new double[3];
                        q[ua] = c.X;
                        q[va] = vs * c.Y;
                        q[axis] = (planeOffset - n[ua] * q[ua] - n[va] * q[va]) / n[axis];
                        p = new Vec3(q[0], q[1], q[2]);
                    }
                    index = vertices.Count;
                    indices.Add((c.X, c.Y), index);
                    vertices.Add(new ContourVertex { Position = p });
                }
                return index;
            }

            if (rings.Count > 0)
            {
                GeometryFactory factory = GeometryFactory.Default;
                var lines = new LineString[rings.Count];
                for (int i = 0; i < rings.Count; i++)
                {
                    lines[i] = factory.CreateLineString(rings[i]);
                }
                // The union nodes the contours where they cross; the polygonizer splits the plane
                // into faces, and each face is in or out by its winding number.
                var polygonizer = new Polygonizer();
                polygonizer.Add(OverlayNGRobust.Union((Geometry)factory.CreateMultiLineString(lines)));
                foreach (Geometry face in polygonizer.GetPolygons())
                {
                    Coordinate inside = face.InteriorPoint.Coordinate;
                    int winding = 0;
                    foreach (Coordinate[] ring in rings)
                    {
                        winding += WindingNumber(inside, ring);
                    }
                    if (windingRule == WindingRule.EvenOdd ? (winding & 1) == 0 : winding == 0)
                    {
                        continue;
                    }
                    Geometry triangles = ConstrainedDelaunayTriangulator.Triangulate(face);
                    for (int i = 0; i < triangles.NumGeometries; i++)
                    {
                        Coordinate[] t = triangles.GetGeometryN(i).Coordinates;
                        bool clockwise = SignedArea(t) < 0;
                        elements.Add(IndexOf(t[0]));
                        elements.Add(IndexOf(clockwise ? t[2] : t[1]));
                        elements.Add(IndexOf(clockwise ? t[1] : t[2]));
                    }
                }
            }
            Vertices = vertices.ToArray();
            VertexCount = Vertices.Length;
            Elements = elements.ToArray();
            ElementCount = Elements.Length / 3;
        }

        private double[] NewellNormal()
        {
            double[] n = new double[3];
            foreach (var (contour, _) in _contours)
            {
                for (int i = 0; contour != null && i < contour.Length; i++)
                {
                    Vec3 a = contour[i].Position, b = contour[(i + 1) % contour.Length].Position;
                    n[0] += (a.Y - b.Y) * (a.Z + b.Z);
                    n[1] += (a.Z - b.Z) * (a.X + b.X);
                    n[2] += (a.X - b.X) * (a.Y + b.Y);
                }
            }
            return n;
        }

        /// <summary>Twice the signed area of a closed ring, positive when counter-clockwise.</summary>
        private static double SignedArea(Coordinate[] ring)
        {
            double sum = 0;
            for (int i = 0; i + 1 < ring.Length; i++)
            {
                sum += ring[i].X * ring[i + 1].Y - ring[i + 1].X * ring[i].Y;
            }
            return sum;
        }

        /// <summary>How many times a closed ring winds counter-clockwise around p.</summary>
        private static int WindingNumber(Coordinate p, Coordinate[] ring)
        {
            int winding = 0;
            for (int i = 0; i + 1 < ring.Length; i++)
            {
                Coordinate a = ring[i], b = ring[i + 1];
                double side = (b.X - a.X) * (p.Y - a.Y) - (p.X - a.X) * (b.Y - a.Y);
                if (a.Y <= p.Y && b.Y > p.Y && side > 0)
                {
                    winding++;
                }
                else if (a.Y > p.Y && b.Y <= p.Y && side < 0)
                {
                    winding--;
                }
            }
            return winding;
        }
    }
}
