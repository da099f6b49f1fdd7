/*
 * Wraps a Melvidor support generator and keeps a running list of the support structures built for
 * a model. Initialize must run first, because every call that reaches the inner generator reads a
 * field that stays null until then. Automatic supports come from the inner generator in one batch.
 * Manual supports start from a picked point, which is lowered slightly and probed with upward rays
 * against the generator's outline triangles to find the surface above it. The lowest hit becomes a
 * point, edge or face support, which can be generated, mesh-repaired and clipped against the
 * generator's triangles before it joins the list; recorded supports can later be regenerated by id
 * or removed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Melvidor.Data;
using Melvidor.Support.Classic;
using Melvidor.Support.Meshing;

namespace SupportGeneration
{
    public partial class SupportGenerator
    {
        /// <summary>
        /// Each Initialize call replaces this with a new engine instance, dropping whatever the
        /// previous one held.
        /// </summary>
        private Melvidor.Support.Generation.SupportGenerator generator;

        public SupportGenerator()
        {
            Supports = new List<SupportStructure>();
        }

        private Melvidor.Support.Generation.SupportGenerator GetGenerator()
        {
            return generator;
        }

        private void SetGenerator(Melvidor.Support.Generation.SupportGenerator value)
        {
            generator = value;
        }

        public void ClearSupports()
        {
            Supports.Clear();
        }

        public void Initialize()
        {
            SetGenerator(new Melvidor.Support.Generation.SupportGenerator());
        }

        /// <summary>
        /// Passes the model, progress callback and cancellation source straight to the engine's
        /// PrepareModel and returns its success flag unchanged; nothing is added to Supports here.
        /// </summary>
        public bool RunSupportPass(Melvidor.Data.Model3 model, Action<int, string> progressChanged,
            System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            return GetGenerator().PrepareModel(model, progressChanged, cancellationTokenSource);
        }
            
        public List<SupportStructure> AutomaticSupport(Melvidor.Data.Model3 supportModel, int supportAngleThreshold, bool supportOffset, bool supportFromPlate, Action<int, string> progressChanged,
            System.Threading.CancellationTokenSource cancellationTokenSource, EventBinding.ErrorSubscriptions wrapper)
        {
            List<SupportStructure> supportStructures = GetGenerator().AutomaticSupport(supportModel, supportAngleThreshold,
                supportOffset, supportFromPlate, progressChanged, cancellationTokenSource, wrapper);
                
            // A null result leaves Supports untouched and is still returned, so callers must check
            // for it. A non-null list is both appended to Supports and handed back, so the caller
            // and Supports hold the same structure objects.
            if (supportStructures != null)
                Supports.AddRange(supportStructures);
                
            return supportStructures;
        }

        /// <summary>
        /// Builds and generates a support of the requested kind with offset off, but neither
        /// repairs, clips nor records it in Supports, unlike CreateClippedSupport.
        /// </summary>
        public SupportStructure CreateSupport(double x, double y, double z, CFshtLh5q2EqSFxKGiY.SupportKind type, float size)
        {
            Point3 point = new Point3(x, y, z);
            SupportStructure supportStructure;
            
            switch (type)
            {
                case CFshtLh5q2EqSFxKGiY.SupportKind.Point:
                    supportStructure = CreatePointSupport(point, size);
                    break;
                case CFshtLh5q2EqSFxKGiY.SupportKind.Edge:
                    supportStructure = CreateEdgeSupport(point, size);
                    break;
                case CFshtLh5q2EqSFxKGiY.SupportKind.Face:
                    // Face supports take no size; the size used for generation below comes from
                    // the structure's own Size.
                    supportStructure = CreateTriangleSupport(point);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }

            // Each builder returns null when no usable surface lies above the point, and that null
            // is returned without generating anything.
            if (supportStructure != null)
            {
                supportStructure.Generate(supportStructure.Size, false);
            }

            return supportStructure;
        }
        
        /// <summary>
        /// Cancellation is checked between each stage and yields null, the same value returned when
        /// no surface is found, so a null result does not tell the two cases apart.
        /// </summary>
        public SupportStructure CreateClippedSupport(double x, double y, double z, CFshtLh5q2EqSFxKGiY.SupportKind type, float size, bool offset,
            EventBinding.ErrorSubscriptions wrapper, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            Point3 point = new Point3(x, y, z);
            SupportStructure supportStructure;
            
            switch (type)
            {
                case CFshtLh5q2EqSFxKGiY.SupportKind.Point:
                    supportStructure = CreatePointSupport(point, size);
                    break;
                case CFshtLh5q2EqSFxKGiY.SupportKind.Edge:
                    supportStructure = CreateEdgeSupport(point, size);
                    break;
                case CFshtLh5q2EqSFxKGiY.SupportKind.Face:
                    supportStructure = CreateTriangleSupport(point);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }

            if (supportStructure != null)
            {
                if (cancellationTokenSource.IsCancellationRequested) { return null; }
                
                supportStructure.Generate(supportStructure.Size, offset);

                if (cancellationTokenSource.IsCancellationRequested) { return null; }
                
                v8ADmWRYWfcOvpc8nMy.ClipContext supportDataConduit = wrapper.CreateSubscription(true);

                GjwCi6RVDq537b8mdPg.MeshResult triangleMesh = supportStructure.FixMesh(supportDataConduit, 0, null, cancellationTokenSource);
                
                // A null repaired mesh stops the process before clipping, which needs that mesh.
                if(cancellationTokenSource.IsCancellationRequested || triangleMesh == null) { return null; }
                
                supportStructure.Clip(GetGenerator().GetTriangles(), supportDataConduit, triangleMesh, 0, null, cancellationTokenSource);

                supportDataConduit.Release();

                if (cancellationTokenSource.IsCancellationRequested) { return null; }

                // Only a support that got through every stage without cancellation is recorded.
                Supports.Add(supportStructure);    
            }
            
            return supportStructure;
        }

        /// <summary>
        /// Returns a single-point support at the lowest surface found above the picked point, or
        /// null when nothing is hit or the lowest hit is too close to the plate.
        /// </summary>
        private SupportPointStructure CreatePointSupport(Point3 center, float size)
        {
            List<Point3> intersections = new List<Point3>();
            
            // Rays start 0.2 below the pick so that a pick lying on a surface still hits it going
            // up; a pick at Z 5.0 casts from Z 4.8, and the four corner rays start from (x±0.1,
            // y±0.1, 4.8).
            center += new Point3(0, 0, -0.2);
            Point3 px1Py1 = center + new Point3(-0.1, -0.1, 0);
            Point3 px1Ny1 = center + new Point3(-0.1, 0.1, 0);
            Point3 nx1Ny1 = center + new Point3(0.1, 0.1, 0);
            Point3 nx1Py1 = center + new Point3(0.1, -0.1, 0);
            
            foreach (oZp6ALHPlUKPAMBTvN8.ModelTriangle modelTriangle in GetGenerator().GetOutlines())
            {
                // Only the lowered center is tested against Range, so corner rays are cast only at
                // triangles whose Range holds that center.
                if(!modelTriangle.Range.ContainsPoint(center))
                    continue;

                Action<Point3> calculateIntersection = o =>
                {
                    Point3 intersect =
                        Point3.TriangleRayIntersect(modelTriangle.Points[0], modelTriangle.Points[1],
                            modelTriangle.Points[2], o, Point3.Up);

                    if (intersect != null)
                        intersections.Add(intersect);
                };
                
                //check center ray
                calculateIntersection(center);
                
                //check offseted rays
                calculateIntersection(px1Py1);
                calculateIntersection(px1Ny1);
                calculateIntersection(nx1Ny1);
                calculateIntersection(nx1Py1);
            }

            if (intersections.Any())
            {
                // The strict comparison lets the later hit win on equal Z; hits at Z 3.0, 2.5 and
                // 2.5 yield the last 2.5.
                Point3 minZIntersect = intersections
                    .Aggregate((x, y) => x.Z < y.Z ? x : y);
                
                // A lowest hit at or below 0.2 gives no support; a lowest hit at Z 0.15 returns
                // null even if higher hits exist.
                if(minZIntersect.Z <= 0.2f)
                    return null;

                return new SupportPointStructure(new[] { minZIntersect }, size);
            }

            return null;
        }

        /// <summary>
        /// Finds the lowest upward hit in the same way, then turns the edge nearest to it, taken
        /// from the mesh that holds the hit triangle, into a two-point support.
        /// </summary>
        private SupportEdgeStructure CreateEdgeSupport(Point3 center, float size)
        {
            List<Tuple<Point3, oZp6ALHPlUKPAMBTvN8.ModelTriangle>> intersections = new List<Tuple<Point3, oZp6ALHPlUKPAMBTvN8.ModelTriangle>>();
            
            center += new Point3(0, 0, -0.2);
            Point3 px1Py1 = center + new Point3(-0.1, -0.1, 0);
            Point3 px1Ny1 = center + new Point3(-0.1, 0.1, 0);
            Point3 nx1Ny1 = center + new Point3(0.1, 0.1, 0);
            Point3 nx1Py1 = center + new Point3(0.1, -0.1, 0);

            foreach (oZp6ALHPlUKPAMBTvN8.ModelTriangle modelTriangle in GetGenerator().GetOutlines())
            {
                if (!modelTriangle.Range.ContainsPoint(center))
                    continue;

                Action<Point3> calculateIntersection = o =>
                {
                    Point3 intersect = Point3.TriangleRayIntersect(modelTriangle.Points[0],
                        modelTriangle.Points[1], modelTriangle.Points[2], o, Point3.Up);

                    if (intersect != null)
                        intersections.Add(new Tuple<Point3, oZp6ALHPlUKPAMBTvN8.ModelTriangle>(intersect, modelTriangle));
                };

                //check center ray
                calculateIntersection(center);
                
                //check offseted rays
                calculateIntersection(px1Py1);
                calculateIntersection(px1Ny1);
                calculateIntersection(nx1Ny1);
                calculateIntersection(nx1Py1);
            }

            if (intersections.Any())
            {
                Tuple<Point3, oZp6ALHPlUKPAMBTvN8.ModelTriangle> minZIntersect = intersections
                    .Aggregate((x, y) => x.Item1.Z < y.Item1.Z ? x : y);

                // The mesh chosen is the first whose Grosss collection holds the hit triangle; if
                // none does, null is returned.
                SupportMeshBuilder mesh = GetGenerator().GetMeshes().FirstOrDefault(x => x.Grosss.Contains(minZIntersect.Item2));

                if (mesh != null)
                {
                    List<Tuple<double, pDdSe4HTwy3TGyQ3Z2q.EdgeKey>> distance = new List<Tuple<double, pDdSe4HTwy3TGyQ3Z2q.EdgeKey>>();
                    
                    foreach (pDdSe4HTwy3TGyQ3Z2q.EdgeKey pair in mesh.EdgeSet)
                    {
                        distance.Add(new Tuple<double, pDdSe4HTwy3TGyQ3Z2q.EdgeKey>(
                            Point3.LinePointDistance(pair.GetFirstPoint(), pair.GetPoint2(), minZIntersect.Item1), pair));
                    }

                    // Aggregate throws on an empty sequence, so this step needs the mesh's EdgeSet
                    // to hold at least one edge; on equal distances the later edge is kept.
                    pDdSe4HTwy3TGyQ3Z2q.EdgeKey closest = distance.Aggregate((x, y) => x.Item1 < y.Item1 ? x : y).Item2;
                    
                    // The edge is rejected only when both ends sit at or below 0.2, so an edge
                    // running from Z 0.1 to Z 0.5 is kept.
                    if(closest.GetFirstPoint().Z <= 0.2f && closest.GetPoint2().Z <= 0.2f)
                        return null;

                    return new SupportEdgeStructure(new[] { closest.GetFirstPoint(), closest.GetPoint2() }, size);
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the same upward probe, but supports every triangle of the mesh that owns the lowest
        /// hit, not only the triangle that was hit.
        /// </summary>
        private SupportTriangleStructure CreateTriangleSupport(Point3 center)
        {
            List<Tuple<Point3, oZp6ALHPlUKPAMBTvN8.ModelTriangle>> intersections = new List<Tuple<Point3, oZp6ALHPlUKPAMBTvN8.ModelTriangle>>();
            
            center += new Point3(0, 0, -0.2);
            Point3 px1Py1 = center + new Point3(-0.1, -0.1, 0);
            Point3 px1Ny1 = center + new Point3(-0.1, 0.1, 0);
            Point3 nx1Ny1 = center + new Point3(0.1, 0.1, 0);
            Point3 nx1Py1 = center + new Point3(0.1, -0.1, 0);

            foreach (oZp6ALHPlUKPAMBTvN8.ModelTriangle modelTriangle in GetGenerator().GetOutlines())
            {
                if (!modelTriangle.Range.ContainsPoint(center))
                    continue;

                Action<Point3> calculateIntersection = o =>
                {
                    Point3 intersect = Point3.TriangleRayIntersect(modelTriangle.Points[0],
                        modelTriangle.Points[1], modelTriangle.Points[2], o, Point3.Up);

                    if (intersect != null)
                        intersections.Add(new Tuple<Point3, oZp6ALHPlUKPAMBTvN8.ModelTriangle>(intersect, modelTriangle));
                };

                //check center ray
                calculateIntersection(center);
                
                //check offseted rays
                calculateIntersection(px1Py1);
                calculateIntersection(px1Ny1);
                calculateIntersection(nx1Ny1);
                calculateIntersection(nx1Py1);
            }

            if (intersections.Any())
            {
                Tuple<Point3, oZp6ALHPlUKPAMBTvN8.ModelTriangle> minZIntersect = intersections
                    .Aggregate((x, y) => x.Item1.Z < y.Item1.Z ? x : y);

                SupportMeshBuilder mesh = GetGenerator().GetMeshes().FirstOrDefault(x => x.Grosss.Contains(minZIntersect.Item2));
                
                if (mesh != null)
                {
                    // Starts empty and absorbs one single-triangle structure per mesh triangle
                    // through Join, so a three-triangle mesh takes three joins; unlike the point
                    // and edge paths, no height check applies here.
                    SupportTriangleStructure result = new SupportTriangleStructure();
                    
                    foreach (oZp6ALHPlUKPAMBTvN8.ModelTriangle triangle in mesh.Grosss)
                    {
                        SupportTriangleStructure newStructure = new SupportTriangleStructure(new[] { triangle.Points[0], triangle.Points[1], triangle.Points[2] });
                        
                        result.Join(newStructure);
                    }

                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Rebuilds a recorded support with a new size and offset, then repairs and clips it in the
        /// same order as CreateClippedSupport; an unknown id gives null.
        /// </summary>
        public SupportStructure RegenerateSupport(Guid id, float size, bool offset, 
            EventBinding.ErrorSubscriptions wrapper, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            SupportStructure supportStructure =
                Supports.FirstOrDefault(x => x.Id == id);

            if (supportStructure != null)
            {
                // A size change under 0.01 with the same offset counts as no change and returns
                // null; a support of size 2.0 asked for 2.005 is left as it is.
                if (Math.Abs(size - supportStructure.Size) < 0.01 && offset == supportStructure.SupportOffset)
                    return null;
                
                // Generate updates the existing object, which keeps its place in Supports.
                supportStructure.Generate(size, offset);
                
                v8ADmWRYWfcOvpc8nMy.ClipContext supportDataConduit = wrapper.CreateSubscription(true);

                GjwCi6RVDq537b8mdPg.MeshResult triangleMesh = supportStructure.FixMesh(supportDataConduit, 0, null, cancellationTokenSource);
                
                supportStructure.Clip(GetGenerator().GetTriangles(), supportDataConduit, triangleMesh, 0, null, cancellationTokenSource);

                supportDataConduit.Release();

                return supportStructure;
            }

            return null;
        }

        public void RemoveSupports(List<Guid> ids)
        {
            // Every support whose Id appears in ids is removed; ids with no matching support are
            // ignored.
            Supports.RemoveAll(m => ids.Contains(m.Id));
        }
    }
}
