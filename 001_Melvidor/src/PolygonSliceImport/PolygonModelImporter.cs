/*
 * Builds a solid slab from 2D outlines read by PathLoader, where the first outline is the boundary
 * and any later ones are holes. Poly2Tri triangulates the outline at z = 0. Each triangle is
 * copied at z = depth as a top face and then reversed in place, which flips its winding to form
 * the bottom face. Edges that belong to only one triangle form the boundary, and each such edge
 * becomes two wall triangles. Progress runs 0–50 during the path read and then rises in steps to
 * 100. Cancellation throws OperationCanceledException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Melvidor.Data;
using Poly2Tri;
using System.ComponentModel;
using ModelLoaders;
using PathImport;

namespace PolygonSliceImport
{
    public class PolygonModelImporter : ModelLoader
    {
        /// <summary>
        /// The slab thickness, used as the z of the top face and the top of the walls.
        /// </summary>
        private readonly float depth;

        public PolygonModelImporter()
        {
            depth = 1.0f;
        }

        public override bool IsLoaded => false;


        public override List<Model3> Load(Stream stream)
        {
            ReportProgress(0);
            PathLoader edgeParams = new PathLoader();

            edgeParams.CancelToken = this.CancelToken;
            // Routes the loader's progress through OnChanged, which halves it so reading fills
            // 0–50.
            edgeParams.ProgressChanged += new EventHandler<ProgressChangedEventArgs>(OnChanged);
            edgeParams.ReadFromStream(stream);

            List<List<Point3>> polyPoint3List = edgeParams.GetLayers();
            List<List<PolygonPoint>> polyList = new List<List<PolygonPoint>>();
            List<List<Point3>> triangles = new List<List<Point3>>();

            // Keeps only X and Y, because Poly2Tri works in the plane.
            polyList = polyPoint3List.Select(q => q.Select(o => new PolygonPoint(o.X, o.Y)).ToList()).ToList();
            checkCancel();
            ReportProgress(60);

            // Create a polygon from the outline
            Polygon poly = null;

            try
            {
                var outline = polyList.FirstOrDefault();
                if (outline == null)
                    throw new XmlException("bodyparams: Outline not present");
                poly = new Polygon(outline);

                if (polyList.Count > 1)
                {
                    for (int i = 1; i < polyList.Count; i++)
                    {
                        // Every layer after the first is added as a hole in the outline.
                        poly.AddHole(new Polygon(polyList[i]));
                    }
                }

                // A repeated point among the outline and holes is rejected before triangulation.
                if (checkPolygon(poly))
                {
                    throw new XmlException("bodyparams: Overlapping of holes or outline points not allowed");
                }

                P2T.Triangulate(poly);
            }
            catch
            {
                triangles = null;
                throw;
            }
            checkCancel();
            ReportProgress(70);
            if (triangles == null)
                return null;
            if (poly?.Triangles != null)
                foreach (var t in poly.Triangles)
                {
                    var tri = new List<Point3>
                    {
                       ValidatePoint(new Point3((float)t.Points._0.X, (float)t.Points._0.Y, 0)),
                       ValidatePoint(new Point3((float)t.Points._1.X, (float)t.Points._1.Y, 0)),
                       ValidatePoint(new Point3((float)t.Points._2.X, (float)t.Points._2.Y, 0))
                    };
                    triangles.Add(tri);
                }
            // Create the top and bottom facets
            var topTri = new List<List<Point3>>();
            var edges = new List<PathSegment>();

            foreach (var t in triangles)
            {
                var trib = new List<Point3>();
                for (int i = 0; i < 3; i++)
                {
                    // Edges are taken before the reverse below, so they follow the triangulated
                    // winding. Each triangle contributes three edges, with (i + 1) % 3 closing the
                    // loop from the last vertex back to the first.
                    var e = new PathSegment(t[i], t[(i + 1) % 3]);
                    edges.Add(e);
                    trib.Add(new Point3(t[i].X, t[i].Y, depth));
                }

                topTri.Add(trib);
                // Reverses the z = 0 triangle in place so its winding is opposite to its top copy.
                t.Reverse();
            }
            checkCancel();
            ReportProgress(80);

            // Edges shared by two triangles cancel out, leaving the outline and hole boundaries.
            edges = removeInnerEdges(edges);

            foreach (var edge in edges)
            {
                var tr1 = new Point3(edge.StartPoint.X, edge.StartPoint.Y, depth);
                var tr2 = new Point3(edge.EndPoint.X, edge.EndPoint.Y, depth);

                // Each boundary edge becomes a quad from z = 0 to depth, split into two triangles
                // along the start-to-top-end diagonal.
                triangles.Add(new List<Point3> { edge.StartPoint, edge.EndPoint, tr2 });
                triangles.Add(new List<Point3> { tr2, tr1, edge.StartPoint });
            }

            checkCancel();
            ReportProgress(90);

            // Create a Model3 using all the triangles and vertices

            var model = new Model3();
            // One vertex dictionary is passed to both AddTriangles calls, so both work against the
            // same Point3-to-index map.
            var vh = new Dictionary<Point3, int>();
            model.AddTriangles(triangles, ref vh);
            model.AddTriangles(topTri, ref vh);
            ReportProgress(100);
            if (model.Vertices.Count == 0 || model.Triangles.Count == 0)
            {
                throw new Exception("Error: No geometry");
            }
            return new List<Model3> { model };
        }

        /// <summary>
        /// Feeds hole points and then outline points into one set after float conversion. It
        /// returns true as soon as Add reports a point already present, because All stops at the
        /// first false.
        /// </summary>
        private bool checkPolygon(Polygon poly)
        {
            var hash = new HashSet<Point3>();
            bool holesCheck = true;
            if (poly.Holes != null)
                holesCheck = poly.Holes.All(x => x.Points.All(y => hash.Add(new Point3((float)y.X, (float)y.Y, 0))));

            return !holesCheck || !poly.Points.All(y => hash.Add(new Point3((float)y.X, (float)y.Y, 0)));
        }

        /// <summary>
        /// Toggles membership under SegmentEndpointComparer: an edge seen twice is removed, so only
        /// edges seen an odd number of times remain.
        /// </summary>
        private List<PathSegment> removeInnerEdges(List<PathSegment> edges)
        {
            var outEdgesSet = new HashSet<PathSegment>(new SegmentEndpointComparer());

            foreach (var edge in edges)
            {
                if (outEdgesSet.Contains(edge))
                {
                    outEdgesSet.Remove(edge);
                }
                else
                {
                    outEdgesSet.Add(edge);

                }
            }
            return outEdgesSet.ToList();
        }

        /// <summary>
        /// Works on points in pairs, so an odd last point is ignored. It shifts the X/Y
        /// bounding-box centre to the origin and scales the larger extent to 2. For example, with X
        /// in 0..10 and Y in 0..4, the displacement is (5, 2) and the scale is 0.2, so (10, 4) maps
        /// to (1, 0.4). Z is set to 0.
        /// </summary>
        public List<Point3> Center(List<Point3> array)
        {
            double scaleFactor;

            double[] minmax = { Double.MaxValue, Double.MinValue, Double.MaxValue, Double.MinValue };
            double[] displacement = new double[2];

            List<Point3> arrayOut = new List<Point3>();

            for (int i = 0; i < array.Count - 1; i += 2)
            {
                minmax[0] = Math.Min(minmax[0], Math.Min(array[i].X, array[i + 1].X));   // 0 = min 
                minmax[1] = Math.Max(minmax[1], Math.Max(array[i].X, array[i + 1].X));   // 1 = max
                minmax[2] = Math.Min(minmax[2], Math.Min(array[i].Y, array[i + 1].Y));
                minmax[3] = Math.Max(minmax[3], Math.Max(array[i].Y, array[i + 1].Y));
            }

            displacement[0] = (minmax[0] + minmax[1]) / 2;
            displacement[1] = (minmax[2] + minmax[3]) / 2;
            if ((minmax[1] - minmax[0]) > (minmax[3] - minmax[2]))
            {
                scaleFactor = 2 / (minmax[1] - minmax[0]);
            }
            else
            {
                scaleFactor = 2 / (minmax[3] - minmax[2]);
            }
            for (int i = 0; i < array.Count - 1; i += 2)
            {

                arrayOut.Add(new Point3((float)(scaleFactor * (array[i].X - displacement[0])), (float)((scaleFactor * (array[i].Y - displacement[1]))), 0));
                arrayOut.Add(new Point3((float)(scaleFactor * (array[i + 1].X - displacement[0])), (float)((scaleFactor * (array[i + 1].Y - displacement[1]))), 0));
            }

            return arrayOut;
        }
        void OnChanged(object sender, ProgressChangedEventArgs e)
        {
            // Halving maps the loader's 0–100 onto 0–50, leaving the later steps for triangulation
            // and model building.
            ReportProgress(e.ProgressPercentage / 2);
        }
        private void checkCancel()
        {
            if (CancelToken != null && CancelToken.IsCancellationRequested)
            {
                throw new OperationCanceledException(CancelToken.Token);
            }
        }
    }

}
