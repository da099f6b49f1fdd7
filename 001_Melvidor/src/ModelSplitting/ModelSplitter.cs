/*
 * Cuts selected models in two with an axis-aligned plane and returns the new pieces along with the
 * models that were actually cut. Split transforms each selected model and fixes the plane once for
 * all of them via SetupPlane. It then runs CreateParts, SplitMesh and PlaceParts per model in that
 * order, because all three share the parts field. SplitMesh sorts triangles to either side and
 * lets SlicePlane cut the triangles that straddle the plane, and CapCut closes each open cut with
 * triangulated faces built from the chained cut segments. PlaceParts turns each side into a model
 * and moves the two pieces apart.
 */
using Clipping;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Poly2Tri;
using Melvidor.Data;
using LongGeometry;
using Slicing;
using PolygonPaths;
using PolygonGeometry;
using PolygonSets;
using StringResources;

namespace ModelSplitting
{ 
    public class ModelSplitter
    {
        /// <summary>
        /// Unit normals for the three cut planes; SetupPlane only ever assigns one of these, so the
        /// == comparisons elsewhere identify the cut axis.
        /// </summary>
        private static class AxisDirections
        {
            public static readonly Point3 AxisX = new Point3(1.0, 0.0, 0.0);

            public static readonly Point3 AxisY = new Point3(0.0, 1.0, 0.0);

            public static readonly Point3 AxisZ = new Point3(0.0, 0.0, 1.0);
        } 

        /// <summary>
        /// Accumulates one side of the cut as a flat index list, three entries per triangle, over a
        /// deduplicated vertex list, so pieces that share a corner point share one vertex.
        /// </summary>
        private class MeshPart
        {
            public readonly List<Point3> Vertices = new List<Point3>();

            internal readonly List<int> Indices = new List<int>();

            /// <summary>
            /// Maps each point to its position in Vertices; points equal as dictionary keys
            /// collapse to one vertex.
            /// </summary>
            private readonly Dictionary<Point3, int> indexByPoint = new Dictionary<Point3, int>();

            internal void AddTriangle(IEnumerable<Point3> points)
            {
                foreach (Point3 item in points)
                {
                    // A new point gets the next free index, Vertices.Count, before being appended,
                    // so index and list position stay in step; with 4 vertices a new point gets
                    // index 4.
                    if (!indexByPoint.ContainsKey(item))
                    {
                        indexByPoint.Add(item, Vertices.Count);
                        Vertices.Add(item);
                    }
                    Indices.Add(indexByPoint[item]);
                }
            }

            /// <summary>
            /// Appends an indexed mesh from another vertex list, re-indexing each referenced point
            /// into this part's own vertex list.
            /// </summary>
            internal void AddIndexedTriangles(List<int> indices, List<Point3> vertices)
            {
                foreach (int item in indices)
                {
                    Point3 point = vertices[item];
                    if (!indexByPoint.ContainsKey(point))
                    {
                        // indexByPoint.Count equals Vertices.Count here because both grow
                        // together, so this is the same next-index rule as AddTriangle.
                        indexByPoint.Add(point, indexByPoint.Count);
                        Vertices.Add(point);
                    }
                    Indices.Add(indexByPoint[point]);
                }
            }
        }

        /// <summary>
        /// True when position is a world coordinate; false when it is measured from the selected
        /// models' lowest bound on the axis.
        /// </summary>
        private bool absolutePosition;

        /// <summary>
        /// A point on the cut plane; only its component along the cut axis is nonzero.
        /// </summary>
        private Point3 planeOrigin;

        private Point3 planeNormal;

        /// <summary>
        /// The two output models for the model being split, index 0 collecting triangles classified
        /// -1 and index 1 those classified 1; rebuilt by CreateParts per model and filled by
        /// SliceTriangle and PlaceParts.
        /// </summary>
        private Model3[] parts;

        /// <summary>
        /// Reset by each Split call; PlaceParts appends every placed piece.
        /// </summary>
        private List<Model3> createdModels;

        /// <summary>
        /// Reset by each Split call; holds each model whose mesh had triangles on both sides.
        /// </summary>
        private List<Model3> splitModels;

        /// <summary>
        /// Returns (created pieces, models that were split); a model lying wholly on one side
        /// produces no pieces and appears in neither list.
        /// </summary>
        public Tuple<List<Model3>, List<Model3>> Split(string axis, double position, List<Guid> selectedObjectIds, List<Model3> tabModels, bool splitOnlySelected)
        {
            createdModels = new List<Model3>();
            splitModels = new List<Model3>();

            // The flag only changes how position is read; the models split are the selected ones
            // in either case.
            absolutePosition = !splitOnlySelected;

            // Uses the transformed versions of the selected models, so mesh bounds and the plane
            // refer to transformed geometry.
            List<Model3> list = tabModels
                .Where(m => selectedObjectIds.Contains(m.Id))
                .Select(model => model.GetTransformedModel(true, true, true))
                .ToList();

            // The plane is fixed once from all selected models together, so every model is cut at
            // the same coordinate.
            SetupPlane(axis, position, list);

            foreach (Model3 item in list)
            {
                // CreateParts must run before SplitMesh, which hands parts to SlicePlane, and
                // before PlaceParts, which fills them.
                parts = CreateParts(item);
                Model3 copy = item.DeepCopy(true);
                MeshPart[] meshParts = SplitMesh(copy);
                // Only a model with triangles on both sides is recorded and placed; otherwise
                // parts is dropped.
                if (meshParts[0].Indices.Count != 0 && meshParts[1].Indices.Count != 0)
                {
                    splitModels.Add(item);
                    PlaceParts(meshParts, item, position);
                }
            }
            return new Tuple<List<Model3>, List<Model3>>(createdModels, splitModels);
        }

        /// <summary>
        /// In relative mode, a lowest MeshMinPoint.X of -20 with position 5 puts an X plane at x =
        /// -15, and models.Min needs at least one model. An axis string matching none of the three
        /// leaves the previous plane unchanged.
        /// </summary>
        private void SetupPlane(string axis, double position, IEnumerable<Model3> models)
        {
            if (axis == StringTable.GetMessage(18192))
            {
                double planeX = ((!absolutePosition) ? (position + models.Min((Model3 m) => m.MeshMinPoint.X)) : position);
                planeOrigin = new Point3(planeX, 0.0, 0.0);
                planeNormal = AxisDirections.AxisX;
            }
            else if (axis == StringTable.GetMessage(21222))
            {
                double planeY = ((!absolutePosition) ? (position + models.Min((Model3 m) => m.MeshMinPoint.Y)) : position);
                planeOrigin = new Point3(0.0, planeY, 0.0);
                planeNormal = AxisDirections.AxisY;
            }
            else if (axis == StringTable.GetMessage(21228))
            {
                double planeZ = ((!absolutePosition) ? (position + models.Min((Model3 m) => m.MeshMinPoint.Z)) : position);
                planeOrigin = new Point3(0.0, 0.0, planeZ);
                planeNormal = AxisDirections.AxisZ;
            }
        }

        /// <summary>
        /// Concatenates each triangle's vertex indices in triangle order, giving the flat list
        /// AddIndexedTriangles expects.
        /// </summary>
        private List<int> GetIndices(Model3 model)
        {
            List<int> list = new List<int>();
            foreach (TriangleIndices triangle in model.Triangles)
            {
                list.AddRange(triangle.Vertices());
            }
            return list;
        }

        /// <summary>
        /// Builds both sides in a fixed order: the pieces SliceTriangle left in parts, then the
        /// caps, then the whole triangles.
        /// </summary>
        private MeshPart[] SplitMesh(Model3 model)
        {
            List<List<Point3>> cutSegments = new List<List<Point3>>();
            SlicePlane plane = new SlicePlane(planeNormal);
            // Plane distance is origin · normal; origin (-15, 0, 0) with normal (1, 0, 0) gives
            // -15.
            plane.SetDistance(planeOrigin.DotProduct(planeNormal));
            MeshPart[] meshParts = new MeshPart[2]
            {
                new MeshPart(),
                new MeshPart()
            };
            List<List<Point3>> sideTriangles = new List<List<Point3>>
            {
                new List<Point3>(),
                new List<Point3>()
            };
            for (int triangleIndex = 0; triangleIndex < model.Triangles.Count(); triangleIndex++)
            {
                Point3[] triangle = GetTriangle(model, triangleIndex);
                // -1 puts the whole triangle on side 0, 1 on side 1, and 0 means it straddles; any
                // other value drops the triangle.
                switch (plane.ClassifyTriangle(triangle))
                {
                    case -1:
                        // Corners are stored flat, three per triangle, and added only after the
                        // caps below.
                        sideTriangles[0].AddRange(triangle);
                        break;
                    case 1:
                        sideTriangles[1].AddRange(triangle);
                        break;
                    case 0:
                        // SliceTriangle receives both parts and returns a segment whose two end
                        // points CapCut later chains into cap outlines.
                        cutSegments.Add(plane.SliceTriangle(parts[0], parts[1], triangle));
                        break;
                }
            }
            for (int i = 0; i < 2; i++)
            {
                // Copies whatever SliceTriangle left in parts[i] into meshParts[i].
                meshParts[i].AddIndexedTriangles(GetIndices(parts[i]), parts[i].Vertices);
            }
            // meshParts is passed by ref, but CapCut only adds triangles to it.
            CapCut(planeNormal, cutSegments, ref meshParts);
            for (int j = 0; j < 2; j++)
            {
                for (int k = 0; k < sideTriangles[j].Count(); k += 3)
                {
                    meshParts[j].AddTriangle(new Point3[3]
                    {
                        sideTriangles[j][k],
                        sideTriangles[j][k + 1],
                        sideTriangles[j][k + 2]
                    });
                }
            }
            return meshParts;
        }

        /// <summary>
        /// Turns each nonempty side into parts[i] and positions it beside the cut.
        /// </summary>
        private void PlaceParts(IReadOnlyList<MeshPart> meshParts, Model3 source, double position)
        {
            for (int i = 0; i < meshParts.Count; i++)
            {
                if (!meshParts[i].Vertices.Any())
                {
                    continue;
                }
                parts[i].Vertices = meshParts[i].Vertices
                    .Select(v => v.Clone())
                    .ToList();
                parts[i].Triangles = TriangleIndices.IndicesFromArray(meshParts[i].Indices.ToArray());
                // Offset 0 for part 0 and 5 for part 1 along the cut axis.
                OffsetPart(parts[i], planeNormal, i * 5);
                parts[i].CenterMesh();
                parts[i].Land();
                // On an X cut each part sits half its width plus 1 off the plane; with the plane
                // at -15 and a 10-wide part, part 1 gets -15 + 6 = -9 and part 0 gets -21.
                if (planeNormal == AxisDirections.AxisX)
                {
                    parts[i].Move.X = planeOrigin.X + ((i == 0) ? (-1) : 1) * ((parts[i].MeshMaxPoint.X - parts[i].MeshMinPoint.X) / 2.0 + 1.0);
                }
                else
                {
                    parts[i].Move.X = source.Move.X;
                }
                if (planeNormal == AxisDirections.AxisY)
                {
                    parts[i].Move.Y = planeOrigin.Y + ((i == 0) ? (-1) : 1) * ((parts[i].MeshMaxPoint.Y - parts[i].MeshMinPoint.Y) / 2.0 + 1.0);
                }
                else
                {
                    parts[i].Move.Y = source.Move.Y;
                }
                // On a Z cut part 0 sits at Z 0 and part 1 at position + 1, e.g. 6 for position 5;
                // other cuts put both at Z 0.
                if (planeNormal == AxisDirections.AxisZ)
                {
                    parts[i].Move.Z = i * (position + 1.0);
                }
                else
                {
                    parts[i].Move.Z = 0.0;
                }
                createdModels.Add(parts[i]);
            }
        }

        /// <summary>
        /// Closes the cut face: chains segments into loops, merges loops into regions with an XOR,
        /// triangulates each region and gives every cap triangle to both parts with opposite
        /// windings.
        /// </summary>
        private void CapCut(Point3 axis, List<List<Point3>> segments, ref MeshPart[] meshParts)
        {
            List<List<Point3>> loops = new List<List<Point3>>();
            if (segments.Any())
            {
                // Greedy chaining: start from the first segment and keep appending a segment that
                // touches the chain's end.
                List<Point3> chain = new List<Point3>();
                chain.AddRange(segments[0]);
                segments.RemoveAt(0);
                while (segments.Any())
                {
                    List<Point3> nextSegment = segments.Find((List<Point3> p) => p[0] == chain.Last());
                    if (nextSegment != null)
                    {
                        chain.Add(nextSegment[1]);
                        segments.Remove(nextSegment);
                    }
                    else
                    {
                        // A segment ending at the chain's end is used backwards, since segments
                        // need not all run the same way.
                        List<Point3> flippedSegment = segments.Find((List<Point3> p) => p[1] == chain.Last());
                        if (flippedSegment != null)
                        {
                            chain.Add(flippedSegment[0]);
                            segments.Remove(flippedSegment);
                        }
                        // With no connecting segment the open chain is dropped and a new one
                        // starts from the next remaining segment.
                        if (flippedSegment == null)
                        {
                            chain.Clear();
                            if (segments.Count > 0)
                            {
                                chain.AddRange(segments.ElementAt(0));
                                segments.RemoveAt(0);
                            }
                        }
                    }
                    // A chain whose last point returns to its first is a closed loop; segments
                    // a-b, b-c, c-a yield a, b, c, a.
                    if (chain.Any() && chain.First() == chain.Last())
                    {
                        loops.Add(chain);
                        chain = new List<Point3>();
                        if (segments.Count > 0)
                        {
                            chain.AddRange(segments.ElementAt(0));
                            segments.RemoveAt(0);
                        }
                    }
                }
                // A chain still open when the segments run out is kept as a loop too.
                if (chain.Any())
                {
                    loops.Add(chain);
                }
                // All cut points lie on the plane, so the first point's coordinate on the cut axis
                // gives the cap level.
                double level = 0.0;
                if (axis == AxisDirections.AxisX)
                {
                    level = loops.First()[0].X;
                }
                else if (axis == AxisDirections.AxisY)
                {
                    level = loops.First()[0].Y;
                }
                else if (axis == AxisDirections.AxisZ)
                {
                    level = loops.First()[0].Z;
                }
                PathBuilder pathBuilder = new PathBuilder();
                pathBuilder.SetPreserveCollinear(true);
                foreach (List<Point3> loop in loops)
                {
                    Polygon2 path = ToPolygon(loop, axis);
                    pathBuilder.AddSubject(path);
                }
                ClipResultTree solution = new ClipResultTree();
                // XOR with even-odd filling makes nested loops cancel, so an inner loop becomes a
                // hole in the outer region.
                pathBuilder.Execute(Clipper2Lib.ClipType.Xor, solution, Clipper2Lib.FillRule.EvenOdd);
                foreach (PolygonSet region in PolygonExtensions.FlattenTree(solution))
                {
                    Polygon2 firstOrDefault = region?.FirstOrDefault();
                    if (firstOrDefault == null)
                    {
                        continue;
                    }
                    List<Point3[]> capTriangles = Triangulate(region, axis, level);
                    // Null means triangulation failed; that region gets no cap.
                    if (capTriangles == null)
                    {
                        continue;
                    }
                    foreach (Point3[] capTriangle in capTriangles)
                    {
                        // A Y cut projects onto (X, Z), a mirrored basis compared with (Y, Z) for
                        // X and (X, Y) for Z. The same 2D winding therefore faces the other way,
                        // and the assignment swaps to keep the caps consistently oriented.
                        if (axis == AxisDirections.AxisX || axis == AxisDirections.AxisZ)
                        {
                            meshParts[0].AddTriangle(capTriangle);
                            meshParts[1].AddTriangle(capTriangle.Reverse().ToArray());
                        }
                        else
                        {
                            meshParts[0].AddTriangle(capTriangle.Reverse().ToArray());
                            meshParts[1].AddTriangle(capTriangle);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Projects points onto the plane's two other axes and scales by 10,000,000 for integer
        /// clipping; Y = 1.25 becomes 12,500,000.
        /// </summary>
        private Polygon2 ToPolygon(List<Point3> points, Point3 axis)
        {
            Polygon2 path = new Polygon2(0);
            for (int i = 0; i < points.Count(); i++)
            {
                if (axis == AxisDirections.AxisX)
                {
                    path.Add(new LongPair(points[i].Y * 10000000.0, points[i].Z * 10000000.0));
                }
                else if (axis == AxisDirections.AxisY)
                {
                    path.Add(new LongPair(points[i].X * 10000000.0, points[i].Z * 10000000.0));
                }
                else
                {
                    path.Add(new LongPair(points[i].X * 10000000.0, points[i].Y * 10000000.0));
                }
            }
            return path;
        }

        private Point3[] GetTriangle(Model3 model, int index)
        {
            return new Point3[3]
            {
                model.Vertices[model.Triangles[index].V1],
                model.Vertices[model.Triangles[index].V2],
                model.Vertices[model.Triangles[index].V3]
            };
        }

        /// <summary>
        /// Names come from localized format strings given the source name's base and extension; the
        /// Unrepaired flag carries over.
        /// </summary>
        private Model3[] CreateParts(Model3 model)
        {
            Model3[] array = new Model3[2]
            {
                new Model3(),
                new Model3()
            };
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(model.Name);
            string extension = Path.GetExtension(model.Name);
            array[0].Name = string.Format(StringTable.GetMessage(21234), fileNameWithoutExtension, extension);
            array[0].Unrepaired = model.Unrepaired;
            array[1].Name = string.Format(StringTable.GetMessage(21262), fileNameWithoutExtension, extension);
            array[1].Unrepaired = model.Unrepaired;
            return array;
        }

        /// <summary>
        /// Centers Move on the X and Y midpoints of the mesh bounds, then shifts it by offset along
        /// the cut axis, or by 0.01 in X and Y on a Z cut. X bounds -20..-15 with offset 5 give
        /// -17.5 + 5 = -12.5.
        /// </summary>
        private void OffsetPart(Model3 model, Point3 axis, int offset)
        {
            model.Move.X = (float)(model.MeshMinPoint.X + model.MeshMaxPoint.X) / 2f;
            model.Move.Y = (float)(model.MeshMinPoint.Y + model.MeshMaxPoint.Y) / 2f;
            if (axis == AxisDirections.AxisX)
            {
                model.Move.X += offset;
            }
            else if (axis == AxisDirections.AxisY)
            {
                model.Move.Y += offset;
            }
            else if (axis == AxisDirections.AxisZ)
            {
                model.Move.X += 0.01f;
                model.Move.Y += 0.01f;
            }
        }

        /// <summary>
        /// Treats the first outline as the outer boundary and the rest as holes, and lifts each
        /// resulting triangle back to 3D at level.
        /// </summary>
        private List<Point3[]> Triangulate(List<Polygon2> polygons, Point3 axis, double level)
        {
            List<List<Poly2Tri.PolygonPoint>> outlines = new List<List<Poly2Tri.PolygonPoint>>();
            List<Point3[]> triangles = new List<Point3[]>();
            foreach (Polygon2 outline in polygons)
            {
                List<Poly2Tri.PolygonPoint> outlinePoints = new List<Poly2Tri.PolygonPoint>();
                for (int i = 0; i < outline.Count; i++)
                {
                    // Divides out the 10,000,000 scale applied by ToPolygon.
                    Poly2Tri.PolygonPoint point = new Poly2Tri.PolygonPoint(outline[i].First / 10000000.0, outline[i].Second / 10000000.0);
                    outlinePoints.Add(point);
                }
                // Only outlines with at least three points are passed to Poly2Tri.
                if (outlinePoints.Count >= 3)
                {
                    outlines.Add(outlinePoints);
                }
            }
            // If no outline has three points, First throws before the polygon exists, polygon
            // stays null and null is returned.
            Poly2Tri.Polygon polygon = null;
            try
            {
                polygon = new Poly2Tri.Polygon(outlines.First());
                if (outlines.Count > 1)
                {
                    for (int j = 1; j < outlines.Count; j++)
                    {
                        polygon.AddHole(new Poly2Tri.Polygon(outlines[j]));
                    }
                }
                P2T.Triangulate(polygon);
            }
            catch (Exception)
            {
                triangles = null;
            }
            if (polygon != null && polygon.Triangles != null)
            {
                foreach (DelaunayTriangle triangle in polygon.Triangles)
                {
                    Point3[] corners = new Point3[3];
                    // Reverses ToPolygon's projection: 2D x and y go back to the same two axes,
                    // with level on the cut axis.
                    if (axis == AxisDirections.AxisX)
                    {
                        corners[0] = new Point3(level, triangle.Points._0.X, triangle.Points._0.Y);
                        corners[1] = new Point3(level, triangle.Points._1.X, triangle.Points._1.Y);
                        corners[2] = new Point3(level, triangle.Points._2.X, triangle.Points._2.Y);
                    }
                    else if (axis == AxisDirections.AxisY)
                    {
                        corners[0] = new Point3(triangle.Points._0.X, level, triangle.Points._0.Y);
                        corners[1] = new Point3(triangle.Points._1.X, level, triangle.Points._1.Y);
                        corners[2] = new Point3(triangle.Points._2.X, level, triangle.Points._2.Y);
                    }
                    else
                    {
                        corners[0] = new Point3(triangle.Points._0.X, triangle.Points._0.Y, level);
                        corners[1] = new Point3(triangle.Points._1.X, triangle.Points._1.Y, level);
                        corners[2] = new Point3(triangle.Points._2.X, triangle.Points._2.Y, level);
                    }
                    triangles.Add(corners);
                }
            }
            return triangles;
        }
    }
}
