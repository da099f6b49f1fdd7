using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Melvidor.Data;

namespace Melvidor.Tests.Models
{
    /// <summary>
    /// Meshes and model files the model tests write: a cube of a given size, outward winding, and
    /// the cube in each file format the loader table reads.
    /// </summary>
    internal static class TestMeshes
    {
        internal static readonly int[][] CubeFaces =
        {
            new[] { 0, 2, 1 }, new[] { 0, 3, 2 }, new[] { 4, 5, 6 }, new[] { 4, 6, 7 },
            new[] { 0, 1, 5 }, new[] { 0, 5, 4 }, new[] { 1, 2, 6 }, new[] { 1, 6, 5 },
            new[] { 2, 3, 7 }, new[] { 2, 7, 6 }, new[] { 3, 0, 4 }, new[] { 3, 4, 7 },
        };

        internal static List<Point3> CubePoints(double size, double x = 0, double y = 0, double z = 0) => new()
        {
            new Point3(x, y, z), new Point3(x + size, y, z), new Point3(x + size, y + size, z), new Point3(x, y + size, z),
            new Point3(x, y, z + size), new Point3(x + size, y, z + size), new Point3(x + size, y + size, z + size), new Point3(x, y + size, z + size),
        };

        internal static Model3 Cube(double size, string name = "cube")
        {
            return new Model3(CubePoints(size), CubeFaces.SelectMany(f => f)) { Name = name };
        }

        /// <summary>
        /// A prism of the given number of sides around (x, y), standing on Z 0, outward winding.
        /// </summary>
        internal static Model3 Prism(int sides, double radius, double height, double x, double y)
        {
            var points = Enumerable.Range(0, sides * 2).Select(i => new Point3(x + radius * Math.Cos(2 * Math.PI * i / sides), y + radius * Math.Sin(2 * Math.PI * i / sides), i < sides ? 0 : height)).ToList();
            var faces = Enumerable.Range(0, sides).SelectMany(i => new[] { i, (i + 1) % sides, (i + 1) % sides + sides, i, (i + 1) % sides + sides, i + sides })
                .Concat(Enumerable.Range(1, sides - 2).SelectMany(i => new[] { 0, i + 1, i, sides, sides + i, sides + i + 1 }));
            return new Model3(points, faces);
        }

        /// <summary>
        /// A 20 x 20 mm plate of the given thickness, 10 mm up on a 4 x 4 x 10.4 mm post: one model
        /// of two shells whose plate overhangs the post, centred on its own origin.
        /// </summary>
        internal static Model3 PlateOnPost(double plateThickness)
        {
            var points = CubePoints(4, 8, 8).Select(p => new Point3(p.X, p.Y, p.Z * 2.6))
                .Concat(CubePoints(20).Select(p => new Point3(p.X, p.Y, p.Z * plateThickness / 20 + 10))).ToList();
            var model = new Model3(points, CubeFaces.SelectMany(f => f).Concat(CubeFaces.SelectMany(f => f.Select(i => i + 8))));
            model.CenterMesh();
            return model;
        }

        /// <summary>
        /// True when every edge is shared by exactly two triangles that run it in opposite
        /// directions: a closed, consistently wound surface.
        /// </summary>
        internal static bool IsClosed(List<TriangleIndices> triangles)
        {
            var edges = new Dictionary<(int, int), int>();
            foreach (var t in triangles)
            {
                foreach (var e in new[] { (t.V1, t.V2), (t.V2, t.V3), (t.V3, t.V1) })
                {
                    edges[e] = edges.TryGetValue(e, out int n) ? n + 1 : 1;
                }
            }
            return edges.All(e => e.Value == 1 && edges.ContainsKey((e.Key.Item2, e.Key.Item1)));
        }

        private static string F(double v) => v.ToString(CultureInfo.InvariantCulture);

        internal static byte[] BinaryStl(double size)
        {
            var points = CubePoints(size);
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(new byte[80]);
            w.Write(CubeFaces.Length);
            foreach (var f in CubeFaces)
            {
                // The facet normal (a unit axis, -1 on three faces) gives the bytes above 127
                // that tell a binary file from a text one.
                var n = Point3.TriangleNormal(points[f[0]], points[f[1]], points[f[2]]);
                w.Write((float)n.X); w.Write((float)n.Y); w.Write((float)n.Z);
                foreach (int i in f)
                {
                    w.Write((float)points[i].X); w.Write((float)points[i].Y); w.Write((float)points[i].Z);
                }
                w.Write((short)0);
            }
            return ms.ToArray();
        }

        internal static byte[] TextStl(double size)
        {
            var points = CubePoints(size);
            var sb = new StringBuilder("solid cube\n");
            foreach (var f in CubeFaces)
            {
                sb.Append("facet normal 0 0 0\nouter loop\n");
                foreach (int i in f)
                {
                    sb.Append($"vertex {F(points[i].X)} {F(points[i].Y)} {F(points[i].Z)}\n");
                }
                sb.Append("endloop\nendfacet\n");
            }
            sb.Append("endsolid cube\n");
            return Encoding.ASCII.GetBytes(sb.ToString());
        }

        internal static byte[] Obj(double size)
        {
            var sb = new StringBuilder("# cube\n");
            foreach (var p in CubePoints(size))
            {
                sb.Append($"v {F(p.X)} {F(p.Y)} {F(p.Z)}\n");
            }
            foreach (var f in CubeFaces)
            {
                sb.Append($"f {f[0] + 1} {f[1] + 1} {f[2] + 1}\n");
            }
            return Encoding.ASCII.GetBytes(sb.ToString());
        }

        internal static byte[] Ply(double size)
        {
            var sb = new StringBuilder("ply\nformat ascii 1.0\nelement vertex 8\nproperty float x\nproperty float y\nproperty float z\n");
            sb.Append("element face 12\nproperty list uchar int vertex_indices\nend_header\n");
            foreach (var p in CubePoints(size))
            {
                sb.Append($"{F(p.X)} {F(p.Y)} {F(p.Z)}\n");
            }
            foreach (var f in CubeFaces)
            {
                sb.Append($"3 {f[0]} {f[1]} {f[2]}\n");
            }
            return Encoding.ASCII.GetBytes(sb.ToString());
        }

        /// <summary>
        /// A 3MF package: the cube as a mesh object in the given unit, and a second object made
        /// of two components (the cube, and the cube moved by the given step on X).
        /// </summary>
        internal static byte[] ThreeMf(double size, string unit, double step)
        {
            var points = CubePoints(size);
            var sb = new StringBuilder($"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<model unit=\"{unit}\" xmlns=\"http://schemas.microsoft.com/3dmanufacturing/core/2015/02\">\n<resources>\n<object id=\"1\" type=\"model\"><mesh><vertices>\n");
            foreach (var p in points)
            {
                sb.Append($"<vertex x=\"{F(p.X)}\" y=\"{F(p.Y)}\" z=\"{F(p.Z)}\" />\n");
            }
            sb.Append("</vertices><triangles>\n");
            foreach (var f in CubeFaces)
            {
                sb.Append($"<triangle v1=\"{f[0]}\" v2=\"{f[1]}\" v3=\"{f[2]}\" />\n");
            }
            sb.Append("</triangles></mesh></object>\n");
            sb.Append($"<object id=\"2\"><components><component objectid=\"1\" /><component objectid=\"1\" transform=\"1 0 0 0 1 0 0 0 1 {F(step)} 0 0\" /></components></object>\n");
            sb.Append("</resources>\n<build><item objectid=\"1\" /><item objectid=\"2\" /></build>\n</model>\n");
            var ms = new MemoryStream();
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            using (var w = new StreamWriter(zip.CreateEntry("3D/3dmodel.model").Open()))
            {
                w.Write(sb.ToString());
            }
            return ms.ToArray();
        }

        /// <summary>
        /// The legacy binary project mesh: a 12-byte header, the model count, then per model its
        /// move, rotation and scale, indexed vertices and faces with normals.
        /// </summary>
        internal static byte[] LegacyBinary(double size, float scale)
        {
            var points = CubePoints(size);
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("solid ZModel"));
            w.Write(1);
            foreach (float v in new[] { 5f, 6f, 0f, 0f, 0f, 0f, scale, scale, scale })
            {
                w.Write(v);
            }
            w.Write(points.Count);
            for (int i = 0; i < points.Count; i++)
            {
                w.Write(i); w.Write(points[i].X); w.Write(points[i].Y); w.Write(points[i].Z);
            }
            w.Write(CubeFaces.Length);
            foreach (var f in CubeFaces)
            {
                w.Write(f[0]); w.Write(f[1]); w.Write(f[2]); w.Write(0.0); w.Write(0.0); w.Write(0.0);
            }
            return ms.ToArray();
        }
    }
}
