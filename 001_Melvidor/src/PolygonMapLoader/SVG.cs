/*
 * Reads an SVG file into a MapData of Shapes.Polygon2 outlines, and writes nesting polygons back
 * out as SVG polygon elements. LoadMap turns each rect into a four-corner polygon and each polygon
 * element's points list into vertices. SaveShapes moves and rotates each exported shape, then
 * writes one polygon element for its outline and one for each of its holes. Selected shapes get a
 * different class from the others. Shapes.Polygon2 holds a vertex list and measures its closed
 * perimeter.
 */
using PolygonPaths;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.IO;
using System.Numerics;
using System.Globalization;
using Nesting.Points;
using Qe4NQmvV7i5lhhyFYs9;

namespace PolygonMapLoader
{
    public class MapReader
    {
        public MapData LoadMap(string fileName)
        {
            XDocument doc = XDocument.Load(fileName);
            FileInfo info = new FileInfo(fileName);

            // FileInfo.Name gives the file name with its extension but without the directory.
            MapData tPath = new MapData { Name = info.Name };

            // Namespace of the first element, used for the rect and polygon lookups; the path
            // lookup uses no namespace, so it matches only unqualified elements.
            string ns = doc.Descendants().First().Name.Namespace.NamespaceName;

            foreach (var path in doc.Descendants("path"))
            {
                string value = path.Attribute("d").Value;

                //Split the data element to retrieve it
                List<string> commands = new List<string>();
                StringBuilder currentCommand = new StringBuilder();
                for (int i = 0; i < value.Length; i++)
                {
                    if (char.IsLetter(value[i]))
                    {
                        if (currentCommand.Length > 0)
                        {
                            commands.Add(currentCommand.ToString());
                        }
                        currentCommand = new StringBuilder();
                    }
                    currentCommand.Append(value[i]);
                }
                if (currentCommand.Length > 0)
                {
                    commands.Add(currentCommand.ToString());
                }
            }
            foreach (var rect in doc.Descendants(XName.Get("rect", ns)))
            {
                // x and y default to 0 when the attribute is absent, but width and height are read
                // unconditionally, so a rect missing either throws from .Value on a null
                // attribute.
                float x = 0;
                float y = 0;
                if (rect.Attribute("x") != null)
                {
                    x = float.Parse(rect.Attribute("x").Value, CultureInfo.InvariantCulture);
                }
                if (rect.Attribute("y") != null)
                {
                    y = float.Parse(rect.Attribute("y").Value, CultureInfo.InvariantCulture);
                }
                float width = float.Parse(rect.Attribute("width").Value, CultureInfo.InvariantCulture);
                float height = float.Parse(rect.Attribute("height").Value, CultureInfo.InvariantCulture);
                // Corners go clockwise in SVG's y-down space; for example x=10, y=5, width=20,
                // height=4 gives (10,5), (30,5), (30,9), (10,9).
                tPath.Polygons.Add(new Shapes.Polygon2
                {
                    Vertices = new List<Vector2> {
                        new Vector2(x, y),
                        new Vector2(x + width, y),
                        new Vector2(x + width, y + height),
                        new Vector2(x, y + height)
                    }
                });
            }
            foreach(var polyPath in doc.Descendants(XName.Get("polygon", ns)))
            {
                // The points attribute is split on spaces into "x,y" tokens; for example "0,0 10,0
                // 10,5" gives three vertices, and a token without a comma leaves c with one
                // element, so c[1] throws.
                string[] data = polyPath.Attribute("points").Value.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                List<Vector2> p = new List<Vector2>();
                foreach (string pointsCouple in data)
                {
                    float[] c = pointsCouple.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Select(z => float.Parse(z, CultureInfo.InvariantCulture)).ToArray();
                    p.Add(new Vector2(c[0], c[1]));
                }
                tPath.Polygons.Add(new Shapes.Polygon2()
                {
                    Vertices = p.ToList()
                });
            }

            return tPath;
        }

        /// <summary>
        /// p is the output file path; existing content is replaced by File.WriteAllText.
        /// </summary>
        public void SaveShapes(string p, IEnumerable<Nesting.Parts.Polygon2> LayersToExport, IEnumerable<Nesting.Parts.Polygon2> LayersSelected)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<svg xmlns=\"http://www.w3.org/2000/svg\">");
            // Union drops shapes present in both sets. A shape is then written only if it is
            // selected or has a parent, so unselected shapes without a parent are skipped.
            foreach (var g in LayersToExport.Union(LayersSelected))
            {
                if (LayersSelected.Contains(g) || g.HasParent())
                {
                    // System.Numerics uses row vectors, so translation times rotation moves a
                    // vertex by (x, y) first and then rotates it about the origin; with vertex
                    // (1,0), offset (1,0) and 90 degrees, (2,0) becomes roughly (0,2).
                    Matrix3x2 transform = Matrix3x2.CreateTranslation((float)g.x, (float)g.y) * Matrix3x2.CreateRotation((float)((g.GetRotation() / 180f) * Math.PI));
                    Point2[] points = g.Vertices.Select(z => new Vector2((float)z.X, (float)z.Y)).Select(v => Vector2.Transform(v, transform)).Select(z => new Point2(z.X, z.Y)).ToArray();
                    // st1 marks selected shapes and st0 marks shapes written only because they
                    // have a parent.
                    string className = "st0";
                    if (LayersSelected.Contains(g))
                    {
                        className = "st1";
                    }
                    sb.AppendLine($"<polygon class=\"{className}\" points=\"");


                    for (int i = 0; i < points.Count(); i++)
                    {
                        var point = points[i];
                        // Each vertex is written as "x,y" padded by spaces, so the points list
                        // stays space-separated.
                        string valueName = $"{point.X.ToString(CultureInfo.InvariantCulture).Replace(",", ".")}" + "," + $"{(point.Y).ToString(CultureInfo.InvariantCulture).Replace(",", ".")}";
                        if (i == 0)
                        {
                            sb.Append(" " + valueName + " ");
                        }
                        else
                        {
                            sb.Append(" " + valueName + " ");
                        }
                    }
                    sb.Append("\" />");
                    if (g.Holes != null)
                    {
                        foreach (var interior in g.Holes)
                        {
                            // Holes use the same transform as their outline, but their vertex
                            // order is reversed, so each hole element winds opposite to its stored
                            // order. Each hole gets its own element with the outline's class.
                            points = interior.Vertices.Select(v => new Vector2((float)v.X, (float)v.Y)).Select(v => Vector2.Transform(v, transform)).Reverse().Select(z => new Point2(z.X, z.Y)).ToArray();
                            sb.AppendLine($"<polygon class=\"{className}\" points=\"");
                            //Write inner point-by-point
                            for (int i = 0; i < points.Count(); i++)
                            {
                                var point = points[i];
                                string valueName = $"{point.X.ToString().Replace(",", ".")}" + "," + $"{(point.Y).ToString(CultureInfo.InvariantCulture).Replace(",", ".")}";
                                if (i == 0)
                                {
                                    sb.Append(" " + valueName + " ");
                                }
                                else
                                {
                                    sb.Append(" " + valueName + " ");
                                }
                            }
                            sb.Append("\" />");
                        }
                    }

                    // Ends the line after a shape's outline and hole elements.
                    sb.AppendLine();
                }
            }
            sb.AppendLine("</svg>");

            File.WriteAllText(p, sb.ToString());
        }
    }
}

namespace Shapes
{
    /// <summary>
    /// Vertex list in single-precision Vector2; new instances start empty and marked closed.
    /// </summary>
    public class Polygon2
    {
        public List<Vector2> Vertices;
        public bool IsClosed;

        public float ComputePerimeter()
        {
            var p = Vertices;
            float perimeter = 0;

            // i runs to Count inclusive, and i % Count wraps the last edge back to the first
            // vertex, so the edge list always closes regardless of IsClosed. A unit square gives
            // 4, an empty list 0, and a single vertex 0.
            for (int i = 1; i <= p.Count; i++)
            {
                var p1 = p[i - 1];
                var p2 = p[i % p.Count];

                perimeter += (float)Math.Sqrt(Math.Pow(p1.X - p2.X, 2) + Math.Pow(p1.Y - p2.Y, 2));
            }
            return perimeter;
        }

        public Polygon2()
        {
            Vertices = new List<Vector2>();
            IsClosed = true;
        }
    }
}
