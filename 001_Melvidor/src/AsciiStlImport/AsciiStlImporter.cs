/*
 * Reads a text model line by line, collecting vertex lines as points and face lines as 1-based
 * index lists that are fan-triangulated into index triples. Face indices are resolved against the
 * vertex list only after the whole stream has been read, so a face may refer to vertices that
 * appear later in the file. The resolved triangles go into a single Model3, which is returned in a
 * one-element list. Cancellation returns null, and input that yields no vertices or triangles
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Melvidor.Data;
using ModelLoaders;

namespace AsciiStlImport
{
    /// <summary>
    /// Loads a model from a text file of vertex and face lines
    /// </summary>
    public class AsciiStlImporter : ModelLoader
    {
        public override bool IsLoaded => false;

        public override List<Model3> Load(Stream stream)
        {
            var vList = new List<Point3>();
            // A set, so duplicate index triples are dropped according to TriangleIndices equality.
            var triangles = new HashSet<TriangleIndices>();
            ReportProgress(1);

            using (var reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Checked once per line, so cancellation returns null rather than throwing.
                    if (CancelToken != null && CancelToken.IsCancellationRequested)
                    {
                        return null;
                    }
                    // The line is lowercased before it is matched against the Commands constants.
                    string streamLine = line.Trim().ToLower();
                    if (streamLine.Length == 0 || streamLine.StartsWith(Commands.COMMENT))
                    {
                        continue;
                    }
                    int index = streamLine.IndexOf(Commands.SEPARATOR[0], StringComparison.Ordinal);
                    // A line without the first separator has no command word and is skipped.
                    if (index < 0)
                    {
                        continue;
                    }
                    string command = streamLine.Substring(0, index);
                    switch (command)
                    {
                        case Commands.VERTEX:
                            {
                                // Everything after the first separator is handed to parsePoint,
                                // which needs at least three fields.
                                var p = parsePoint(streamLine.Substring(index + 1));
                                vList.Add(p);
                                break;
                            }
                        case Commands.FACET:
                            {
                                streamLine = streamLine.Trim().Replace(Commands.SEPARATOR[1], Commands.SEPARATOR[0]);
                                var vertexStringList = streamLine.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Where(vertexString => vertexString != Commands.FACET).ToList();
                                // Subtracting one turns the file's 1-based indices into 0-based
                                // positions in vList; for example "facet 3 4 5" gives 2, 3, 4.
                                var verticesPerPolygon = vertexStringList.Select(vertexString => parseInt(vertexString) - 1).ToList();
                                var triangleIndices = TriangulateFan(verticesPerPolygon);
                                foreach (var t in triangleIndices)
                                {
                                    triangles.Add(t);
                                }
                                break;
                            }
                    }
                }
                // The StreamReader has consumed the stream at this point, so a position short of
                // the end is reported as an error.
                if (stream.Position < stream.Length)
                {
                    throw new Exception("Error Position=" + stream.Position + ", length=" + stream.Length);
                }
            }
            ReportProgress(100);
            // An index outside vList throws here, after reading has finished.
            var triangles3 = triangles.Select(t => new[] { vList[t.V1], vList[t.V2], vList[t.V3] }).ToList();
            var shape = new Model3();
            shape.AddTriangles(triangles3);
            if (shape.Vertices.Count == 0 || shape.Triangles.Count == 0)
            {
                throw new Exception("Error: No geometry");
            }

            return new List<Model3> { shape };
        }

        /// <summary>
        /// Splits off x and y at single spaces after the second separator is normalised to the
        /// first, then takes z up to the next space or to the end. For example, "1.5 2 3 7" gives
        /// (1.5, 2, 3), and the extra field is ignored.
        /// </summary>
        private Point3 parsePoint(string vertexString)
        {
            var ip = System.Globalization.CultureInfo.InvariantCulture.NumberFormat;
            var vertex = new Point3(0, 0, 0);
            vertexString = vertexString.Trim().Replace(Commands.SEPARATOR[1], Commands.SEPARATOR[0]);
            int index = vertexString.IndexOf(' ');
            if (index < 0)
            {
                // Fewer than two spaces means x and y cannot both be separated.
                throw new Exception("No separator found");
            }

            Single.TryParse(vertexString.Substring(0, index), NumberStyles.Float, ip, out float x);
            vertex.X = x;
            vertexString = vertexString.Substring(index).Trim();
            index = vertexString.IndexOf(' ');
            if (index < 0)
            {
                throw new Exception("No separator found");
            }

            Single.TryParse(vertexString.Substring(0, index), NumberStyles.Float, ip, out float y);
            vertex.Y = y;
            vertexString = vertexString.Substring(index).Trim();
            index = vertexString.IndexOf(' ');
            float z0;
            if (index > 0)
            {
                Single.TryParse(vertexString.Substring(0, index), NumberStyles.Float, ip, out z0);
            }
            else
            {
                Single.TryParse(vertexString, NumberStyles.Float, ip, out z0);
            }
            vertex.Z = z0;
            return ValidatePoint(vertex);
        }

        private int parseInt(string vertexString)
        {
            // Only the part before the first '/' counts, so "5/2/3" yields 5.
            string pureVertex = vertexString.Split('/')[0];
            return Int32.Parse(pureVertex, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Fans out from the first vertex: [a, b, c, d] becomes (a, b, c) and (a, c, d), so n
        /// vertices give n - 2 triangles in the polygon's order.
        /// </summary>
        public static List<TriangleIndices> TriangulateFan(List<int> verticesInPolygon)
        {
            var triangleIndicesList = new List<TriangleIndices>();

            if (verticesInPolygon.Count < 3)
            {
                throw new Exception("Polygon with less than 3 vertices");
            }
            int a = verticesInPolygon[0];
            int b = verticesInPolygon[1];
            for (int i = 2; i < verticesInPolygon.Count; i++)
            {
                var t = new TriangleIndices
                {
                    V1 = a,
                    V2 = b,
                    V3 = verticesInPolygon[i]
                };
                // Each new triangle starts from the previous triangle's last vertex, which keeps
                // the fan contiguous.
                b = verticesInPolygon[i];
                triangleIndicesList.Add(t);
            }
            return triangleIndicesList;
        }
    }
}
