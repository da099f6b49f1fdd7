/*
 * Builds a base under a mesh. It extrudes a smoothed outline, taken from the model's contour
 * points, down to a floor below the lowest vertex. It can also carve a hollow whose ceiling
 * follows the lowest surface of the model at a wall-thickness offset. The constructor copies the
 * model's vertices and triangles into working lists and derives a contour set from them.
 * GenerateBase then appends skirt, ceiling, inner-wall and floor triangles to those lists, and
 * runs a MeshRepairFactory session twice: once after the skirt and once at the end. The final
 * result is written back into the Model3 that was passed in, while progress is reported as a
 * rising percentage from 11 to 100.
 */
using FacetModel;
using LongGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LibTessDotNet.Double;
using Melvidor.Data;

namespace MeshBase
{
    public class ModelBaseGenerator
    {
        Model3 Model;
        /// <summary>
        /// Contour set built in the constructor. Its contour points seed both the skirt outline and
        /// the nearest-point lookup that gives skirt tops their height.
        /// </summary>
        ContourSet Triangulation;
        /// <summary>
        /// Set at the start of GenerateBase. The constructor's callback is only handed to
        /// BuildContours, so ReportFixProgress and ReportFillProgress depend on GenerateBase having
        /// assigned this.
        /// </summary>
        Action<int> ReportProgress;

        public ModelBaseGenerator(Model3 model, Action<int> reportProgress)
        {
            Model = model;
            // Vertices and triangles are copied out of the transformed model, so every stage works
            // in that placement. GenerateBase later resets the model's transform list to match.
            var m = Model.GetTransformedModel(false, false);
            ModelPoints = m.Vertices;
            ModelTriangles = m.Triangles;
            Triangulation = ContourBuilder.BuildContours(ModelPoints, ModelTriangles, reportProgress);
            // Construction aborts if any contour point lies below Z = 0.
            if (Triangulation.GetMinPoint().Z < 0)
            {
                throw new NegativeHeightException();
            }
        }

        /// <summary>
        /// The contour points' positions, searched linearly to find the nearest point for each
        /// skirt vertex.
        /// </summary>
        List<Melvidor.Data.Point3> cadPoints;
        /// <summary>
        /// Working vertex list. Each stage appends to it, and the first repair's output replaces it
        /// entirely.
        /// </summary>
        List<Point3> ModelPoints;
        List<TriangleIndices> ModelTriangles;
        List<Melvidor.Data.Point3> hollowPoints;
        /// <summary>
        /// Facets of the repaired mesh, used only for hollowing. They are bucketed into
        /// boundSectors to cut down the facets tested per grid point.
        /// </summary>
        List<Facet> modelTriangles;
        List<Tuple<BoundSector, List<Facet>>> boundSectors;
        /// <summary>
        /// Inner outlines lying wallThickness inside the skirt outline, in fixed-point units of
        /// 1e-7. They limit both the ceiling grid and the inner walls.
        /// </summary>
        List<List<LongPair>> hollowPolygons;

        double minZ;
        double xStart;
        double yStart;
        /// <summary>
        /// Height grid with 0.2-unit spacing, indexed [x, y] from (xStart, yStart). Null marks
        /// cells with no surface hit, or cells outside the inner outline.
        /// </summary>
        System.Numerics.Vector3?[,] gridPoints;
        int xStepsCount;
        int yStepsCount;

        public void GenerateBase(bool hollow, double wallThickness, double baseHeight, MeshRepairFactory repairer, Action<int> reportProgress)
        {
            this.ReportProgress = reportProgress;

            // Floor height is baseHeight below the lowest model vertex. For example, a lowest Z of
            // 1.5 and a baseHeight of 2 give minZ = -0.5.
            minZ = ModelPoints.Min(v => v.Z) - baseHeight;
            cadPoints = new List<Melvidor.Data.Point3>(Triangulation.GetContourPoints().Count);
            var boundary = new List<LongPair>(Triangulation.GetContourPoints().Count);

            // Coordinates become fixed-point integers scaled by 1e7 for the polygon offset and
            // smoothing routines, so 1.25 becomes 12500000.
            foreach (var p in Triangulation.GetContourPoints())
            {
                cadPoints.Add(p.GetPosition());
                boundary.Add(new LongPair((long)(p.GetPosition().X * 1e7),
                    (long)(p.GetPosition().Y * 1e7)));
            }

            // The outline is offset outward by 2 units here and, after smoothing, back inward by
            // 1.9 units, which leaves it roughly 0.1 outside the contour. Only the first resulting
            // path is kept each time.
            boundary = PolygonOperations.PolygonExtensions.OffsetPaths(boundary, 2e7, 5000.0).First();
            boundary = PolygonSimplifier.SmoothContour(boundary, 100000.0, 100000.0, false);
            // Circular moving average over 2t+1 = 7 points. Indices wrap, so point 0 averages the
            // last three points, itself and the next three. Integer division truncates each mean.
            int t = 3;
            int m = 2 * t + 1;
            var sm = new List<LongPair>(boundary.Count);
            for (int i = 0; i < boundary.Count; i++)
            {
                long sx = 0, sy = 0;
                for (int j = -t; j <= t; j++)
                {
                    int k = i + j;
                    if (k < 0)
                    {
                        k += boundary.Count;
                    }
                    if (k >= boundary.Count)
                    {
                        k -= boundary.Count;
                    }
                    sx += boundary[k].X;
                    sy += boundary[k].Y;
                }
                sm.Add(new LongPair(sx / m, sy / m));
            }
            boundary = sm;
            boundary = PolygonOffsetter.OffsetWithJoinType(boundary, -19000000, OffsetJoinType.ClipJoinType.Miter).First();
            var boundaryPoints = new List<Melvidor.Data.Point3>(boundary.Count);

            foreach (var p in boundary)
            {
                boundaryPoints.Add(new Melvidor.Data.Point3(p.X / 1e7, p.Y / 1e7, 0));
            }

            var boundaryPointsSm = new List<Melvidor.Data.Point3>(boundaryPoints.Count);
            var cvPoints = new ContourVertex[boundaryPoints.Count];
            // A second 7-point circular average, this time in model units, produces the final
            // skirt outline. The same loop also fills in the floor contour.
            for (int i = 0; i < boundaryPoints.Count; i++)
            {
                double x = 0, y = 0;
                for (int j = -t; j <= t; j++)
                {
                    int k = i + j;
                    if (k < 0)
                    {
                        k += boundaryPoints.Count;
                    }
                    if (k >= boundaryPoints.Count)
                    {
                        k -= boundaryPoints.Count;
                    }
                    x += boundaryPoints[k].X;
                    y += boundaryPoints[k].Y;
                }
                var p = new Point3(x / m, y / m, 0);
                double dist = double.MaxValue;
                Point3 closest = null;
                // Linear search over every contour point for the one with the smallest
                // Distance2Squared. The value in dist stays squared until the Z step.
                foreach (var q in cadPoints)
                {
                    var distSq = q.Distance2Squared(p);
                    if (distSq < dist)
                    {
                        dist = distSq;
                        closest = q;
                    }
                }

                // The skirt top sits below the nearest contour point by the distance to it, but by
                // at least 0.2. A point 0.1 away from a contour point at Z 5 gets 4.8; one 0.5
                // away gets 4.5.
                p.Z = closest.Z - Math.Max(Math.Sqrt(dist), 0.2);
                boundaryPointsSm.Add(p);
                // The same outline, flattened to minZ, becomes the outer contour for the floor
                // tessellation.
                cvPoints[i].Position = new LibTessDotNet.Double.Vec3 { X = p.X, Y = p.Y, Z = minZ };
            }
            boundaryPoints = boundaryPointsSm;
            var hollowTriangulation = new LibTessDotNet.Double.Tess();
            hollowTriangulation.AddContour(cvPoints);

            // Skirt vertices are appended after the existing ones, two per outline point: the top
            // at index trPointCount + 2i and the bottom at index +1.
            var trPointCount = ModelPoints.Count;

            // Each pair of neighbouring outline points forms a vertical quad of two triangles, and
            // the last quad wraps back to the first pair. With trPointCount 100 and 3 points, i =
            // 2 yields (104, 105, 100) and (101, 100, 105).
            for (int i = 0; i < boundaryPoints.Count; i++)
            {
                var p1 = boundaryPoints[i];
                ModelPoints.Add(new Point3(p1.X, p1.Y, p1.Z));
                ModelPoints.Add(new Point3(p1.X, p1.Y, minZ));
                var ti = 2 * i + trPointCount;
                if (i < boundaryPoints.Count - 1)
                {
                    ModelTriangles.Add(new TriangleIndices(0 + ti, 1 + ti, 2 + ti));
                    ModelTriangles.Add(new TriangleIndices(3 + ti, 2 + ti, 1 + ti));
                }
                else
                {
                    ModelTriangles.Add(new TriangleIndices(0 + ti, 1 + ti, trPointCount));
                    ModelTriangles.Add(new TriangleIndices(1 + trPointCount, trPointCount, 1 + ti));
                }
            }
            var indices = TriangleIndices.IndicesToArray(ModelTriangles);
            var points = Point3.VerticesToArray(ModelPoints);

            MeshRepairSession repairSession = repairer.CreateSession(false);
            MeshRepairJob repairerWrapper = repairSession.CreateForTriangles(points, indices, ModelTriangles.Count);
            // First repair pass, over the model plus the skirt. The floor height is passed to the
            // job before Repair runs, and the output replaces both working lists.
            repairerWrapper.SetMinZ(minZ);
            var ret = repairerWrapper.Repair();
            repairSession.Destroy();
            ModelPoints = Point3.VerticesFromArray(ret.GetPoints());
            ModelTriangles = TriangleIndices.IndicesFromArray(ret.GetTriangles());
            reportProgress(11);

            if (hollow)
            {

                // Hollowing starts from the repaired mesh, so the grid samples the skirt as well
                // as the model.
                modelTriangles = new List<Facet>(ModelTriangles.Count);

                foreach (var tri in ModelTriangles)
                {
                    modelTriangles.Add(new Facet(
                        VectorConverter.ToVector3(ModelPoints[tri.V1]),
                        VectorConverter.ToVector3(ModelPoints[tri.V2]),
                        VectorConverter.ToVector3(ModelPoints[tri.V3])));
                }

                // A 20×20 grid of XY sectors with unbounded Z spans the mesh bounding box. Each
                // sector collects every facet whose bounds intersect it, so a grid point is only
                // tested against facets in sectors that contain it.
                var bb = new BoundingBox(ModelPoints.ToArray());
                double dx = bb.Width() / 20;
                double dy = bb.Height() / 20;
                boundSectors = new List<Tuple<BoundSector, List<Facet>>>(400);

                for (int i = 0; i < 20; i++)
                {
                    for (int j = 0; j < 20; j++)
                    {
                        var min = new System.Numerics.Vector3((float)(bb.MinX + i * dx), (float)(bb.MinY + j * dy), float.MinValue);
                        var max = new System.Numerics.Vector3((float)(bb.MinX + (i + 1) * dx), (float)(bb.MinY + (j + 1) * dy), float.MaxValue);
                        boundSectors.Add(new Tuple<BoundSector, List<Facet>>(
                            new BoundSector(min, max), new List<Facet>()));
                    }
                }
                var parallelOptions = ParallelOptionsProvider.GetParallelOptions(CancellationToken.None);
                // Each parallel iteration adds only to its own sector's list, so the facet lists
                // need no locking.
                System.Threading.Tasks.Parallel.ForEach(boundSectors, parallelOptions, boundSector =>
                {
                    foreach (var modelTriangle in modelTriangles)
                    {
                        if (boundSector.Item1.Intersects(modelTriangle.GetBounds()))
                        {
                            boundSector.Item2.Add(modelTriangle);
                        }
                    }
                });

                // Grid steps are 0.2 units, and the leftover width is split evenly on both sides.
                // A width of 10.37 gives 51 steps covering 10.2, so xStart = MinX + 0.085.
                xStepsCount = (int)Math.Floor(Math.Round(bb.Width(), 2) / 0.2);
                xStart = bb.MinX + (bb.Width() - xStepsCount * 0.2) / 2;
                yStepsCount = (int)Math.Floor(Math.Round(bb.Height(), 2) / 0.2);
                yStart = bb.MinY + (bb.Height() - yStepsCount * 0.2) / 2;

                gridPoints = new System.Numerics.Vector3?[xStepsCount + 1, yStepsCount + 1];
                object locker = new object();
                int counterProgress = 0;

                // Rows are sampled in parallel, and each task writes only its own row of
                // gridPoints. The lowest intersection found for a point becomes its height; points
                // with no intersection stay null.
                System.Threading.Tasks.Parallel.For(0, yStepsCount + 1, parallelOptions, y =>
                {
                    for (int i = 0; i <= xStepsCount; i++)
                    {
                        var p = new System.Numerics.Vector3((float)(xStart + i * 0.2), (float)(yStart + y * 0.2), (float)minZ);
                        var zList = new List<float>();
                        foreach (var boundSector in boundSectors)
                        {
                            if (boundSector.Item1.Contains(p))
                            {
                                foreach (var modelTriangle in boundSector.Item2)
                                {
                                    if (modelTriangle.GetBounds().Contains(p))
                                    {
                                        ContourBuilder.PointTriangleIntersection(modelTriangle, p, VectorConverter.GetTriangleNormal(), zList);
                                    }
                                }
                            }
                        }
                        if (zList.Any())
                        {
                            gridPoints[i, y] = new System.Numerics.Vector3(p.X, p.Y, zList.Min());
                        }
                    }
                    // The row counter is shared between tasks, so it is incremented under the
                    // lock. Progress runs from 11 to 22.
                    lock (locker)
                    {
                        float progress = (float)(++counterProgress) / (float)(yStepsCount + 1);
                        reportProgress(11 + (int)((11.0) * progress));
                    }
                });

                reportProgress(22);
                var grids = new List<Tuple<int, int, float>>();
                for (int i = 0; i <= xStepsCount; i++)
                {
                    for (int j = 0; j <= yStepsCount; j++)
                    {
                        var p = gridPoints[i, j];
                        if (p.HasValue)
                        {
                            grids.Add(new Tuple<int, int, float>(i, j, p.Value.Z));
                        }
                    }
                }
                // Cells are processed from lowest to highest, using the heights captured in this
                // snapshot rather than the lowered ones.
                grids = grids.OrderBy(p => p.Item3).ToList();
                counterProgress = 0;
                // Cone-shaped push-down, where grid is the wall thickness in cells. Each cell caps
                // every valid cell within that radius at its own height minus (grid − d)/grid ×
                // wallThickness, never below minZ. With wallThickness 1 (grid 5), the cell itself
                // is capped at Z − 1 and a cell 3 cells away at Z − 0.4.
                int grid = (int)Math.Round(wallThickness / 0.2);
                var set = new bool?[xStepsCount + 1, yStepsCount + 1];
                foreach (var g in grids)
                {
                    for (int i = -grid; i <= grid; i++)
                    {
                        int x = g.Item1 + i;
                        if (x < 0 || x > xStepsCount) continue;
                        for (int j = -grid; j <= grid; j++)
                        {
                            int y = g.Item2 + j;
                            if (y < 0 || y > yStepsCount) continue;
                            var gp = gridPoints[x, y];
                            if (gp.HasValue)
                            {
                                var dist = (float)Math.Sqrt(i * i + j * j);
                                if (dist <= grid)
                                {
                                    var newZ = (grid - dist) / grid * (float)wallThickness;
                                    if (gp.Value.Z > g.Item3 - newZ)
                                    {
                                        gridPoints[x, y] = new System.Numerics.Vector3(gp.Value.X, gp.Value.Y,
                                            (float)Math.Max(g.Item3 - newZ, minZ));
                                    }
                                }
                            }
                        }
                    }

                    // Every cell with a height gets set = false here, while cells without one stay
                    // null. The ring pass relies on this, because it reads .Value only where a
                    // height exists.
                    set[g.Item1, g.Item2] = false;
                    counterProgress++;
                    float progress = (float)counterProgress / (float)grids.Count;
                    ReportProgress(22 + (int)((11.0) * progress));
                }

                ReportProgress(33);
                // Peels the valid cells into rings. The first pass collects valid cells within one
                // cell (8-neighbourhood) of an empty interior cell. Each later pass collects
                // unassigned valid cells next to any already assigned cell, and the loop stops
                // when a pass finds none. Only interior cells are scanned, so i ± 1 and j ± 1 stay
                // in range.
                int v = 1;
                bool first = true;
                var layer = new HashSet<GridCell>();
                var layers = new List<HashSet<GridCell>>();
                do
                {
                    // A finished ring is stored at the start of the next pass. As a result, the
                    // final empty ring is never stored, and layers[0] is the ring touching empty
                    // cells.
                    if (layer.Any())
                    {
                        layers.Add(layer);
                        layer = new HashSet<GridCell>();
                    }

                    for (int i = 1; i < xStepsCount; i++)
                    {
                        for (int j = 1; j < yStepsCount; j++)
                        {
                            var p = gridPoints[i, j];
                            if (first && !p.HasValue || !first && p.HasValue && set[i, j].Value)
                            {
                                for (int di = -v; di <= v; di++)
                                {
                                    for (int dj = -v; dj <= v; dj++)
                                    {
                                        if (gridPoints[i + di, j + dj].HasValue && !set[i + di, j + dj].Value)
                                        {
                                            layer.Add(new GridCell(i + di, j + dj));
                                        }
                                    }
                                }
                            }
                        }
                    }

                    foreach (var cell in layer)
                    {
                        set[cell.X, cell.Y] = true;
                    }

                    if (first)
                    {
                        first = false;
                    }
                } while (layer.Any());

                ReportProgress(38);
                v = 2;
                int vGapSize = 3;

                // Walking from the innermost ring outward, with ring 0 excluded, each cell caps
                // its valid neighbours that belong to other rings. This applies within Manhattan
                // distance 3, and the cap is 0.2 below the cell's current height, or minZ once
                // that would fall under minZ + 0.2. A cell at Z 3.0 caps them at 2.8; one at minZ
                // + 0.3 caps them at minZ.
                for (int i = layers.Count - 1; i > 0; i--)
                {
                    var layerCells = layers[i];
                    foreach (var cell in layerCells)
                    {
                        var dev = (float)(gridPoints[cell.X, cell.Y].Value.Z - 0.2);
                        if (dev < minZ + 0.2)
                        {
                            dev = (float)minZ;
                        }
                        for (int j = -v; j <= v; j++)
                        {
                            int x = cell.X + j;
                            if (x < 0 || x > xStepsCount) continue;
                            for (int k = -v; k <= v; k++)
                            {
                                int y = cell.Y + k;
                                if (y < 0 || y > yStepsCount) continue;
                                if (Math.Abs(j) + Math.Abs(k) > vGapSize) continue;
                                if (layerCells.Contains(new GridCell(x, y))) continue;
                                var point = gridPoints[x, y];
                                if (point != null && point.Value.Z > dev)
                                {
                                    gridPoints[x, y] = new System.Numerics.Vector3(point.Value.X, point.Value.Y, dev);
                                }
                            }
                        }
                    }
                }

                grids.Clear();
                for (int i = 0; i <= xStepsCount; i++)
                {
                    for (int j = 0; j <= yStepsCount; j++)
                    {
                        var p = gridPoints[i, j];
                        if (p.HasValue)
                        {
                            grids.Add(new Tuple<int, int, float>(i, j, p.Value.Z));
                        }
                    }
                }
                // Highest cells are processed first. A cell above minZ with any higher neighbour
                // is replaced by the mean of itself and its valid neighbours; for example, 2.0
                // with only two valid neighbours at 2.6 and 2.2 becomes about 2.27. Local peaks
                // and floor cells are left unchanged, and updates happen in place, so later cells
                // see earlier results.
                grids = grids.OrderByDescending(p => p.Item3).ToList();

                v = 1;

                foreach (var p in grids)
                {
                    var point = gridPoints[p.Item1, p.Item2];
                    var z = point.Value.Z;
                    int c = 1;
                    var ok = true;
                    if (!(Math.Abs(z - minZ) < 0.00001))
                    {
                        for (int di = -v; di <= v; di++)
                        {
                            int gx = p.Item1 + di;
                            if (gx < 0 || gx > xStepsCount) continue;
                            for (int dj = -v; dj <= v; dj++)
                            {
                                int gy = p.Item2 + dj;
                                if (gy < 0 || gy > yStepsCount) continue;
                                if (di == 0 && dj == 0)
                                {
                                    continue;
                                }

                                var pe = gridPoints[gx, gy];
                                if (pe.HasValue)
                                {
                                    z += pe.Value.Z;
                                    c++;
                                    if (pe.Value.Z > point.Value.Z)
                                    {
                                        ok = false;
                                    }
                                }
                            }
                        }
                        if (!ok)
                        {
                            gridPoints[p.Item1, p.Item2] = new System.Numerics.Vector3(point.Value.X,
                                point.Value.Y, z / c);
                        }
                    }
                }

                // The inner outline is the fixed-point skirt outline moved inward by
                // wallThickness. Grid cells whose XY falls outside it are cleared, with each
                // parallel task clearing only its own cell.
                hollowPolygons = PolygonOperations.PolygonExtensions.OffsetPaths(boundary, -wallThickness * 1e7, 500000.0);

                System.Threading.Tasks.Parallel.ForEach(grids, parallelOptions, gridPoint =>
                {
                    var gp = gridPoints[gridPoint.Item1, gridPoint.Item2];
                    if (!GeometryHelper.IsPointInside(hollowPolygons,
                        new LongPair((long)(gp.Value.X * 1e7f), (long)(gp.Value.Y * 1e7f))))
                    {
                        gridPoints[gridPoint.Item1, gridPoint.Item2] = null;
                    }
                });

                ReportProgress(41);
                // Ceiling: each grid square whose four corners all have heights becomes four new
                // vertices, not shared with neighbouring squares, and two triangles.
                int vcount = ModelPoints.Count;

                for (int x = 1; x <= xStepsCount; x++)
                {
                    for (int y = 1; y <= yStepsCount; y++)
                    {
                        var p1 = gridPoints[x, y];
                        var p2 = gridPoints[x, y - 1];
                        var p3 = gridPoints[x - 1, y - 1];
                        var p4 = gridPoints[x - 1, y];
                        if (p1 != null && p2 != null && p3 != null && p4 != null)
                        {
                            ModelPoints.Add(VectorConverter.ToPoint3(p1.Value));
                            ModelPoints.Add(VectorConverter.ToPoint3(p2.Value));
                            ModelPoints.Add(VectorConverter.ToPoint3(p3.Value));
                            ModelPoints.Add(VectorConverter.ToPoint3(p4.Value));

                            // Corners run p1 (x, y), p2 (x, y−1), p3 (x−1, y−1), p4 (x−1, y). When
                            // p1 and p3 differ more in height than p2 and p4, the square is split
                            // along p1–p3; otherwise it is split along p2–p4. For example, heights
                            // 2, 1.5, 1, 1.5 split along p1–p3.
                            if (Math.Abs(p1.Value.Z - p3.Value.Z) > Math.Abs(p2.Value.Z - p4.Value.Z))
                            {
                                ModelTriangles.Add(new TriangleIndices(0 + vcount, 1 + vcount, 2 + vcount));
                                ModelTriangles.Add(new TriangleIndices(0 + vcount, 2 + vcount, 3 + vcount));
                            }
                            else
                            {
                                ModelTriangles.Add(new TriangleIndices(0 + vcount, 1 + vcount, 3 + vcount));
                                ModelTriangles.Add(new TriangleIndices(1 + vcount, 2 + vcount, 3 + vcount));
                            }

                            vcount += 4;
                        }
                    }
                }

                var size = hollowPolygons.Sum(x => x.Count);

                // Each point object is stored both in this flat list, which the parallel step
                // updates, and in its polygon's list, which the walls and floor read. Both
                // therefore see the same Z.
                hollowPoints = new List<Point3>(size);
                var listPoints = new List<List<Point3>>(hollowPolygons.Count);
                foreach (var hp in hollowPolygons)
                {
                    var l = new List<Point3>(hp.Count);
                    foreach (var hpp in hp)
                    {
                        var pt = new Point3(hpp.X / 1e7, hpp.Y / 1e7, minZ);
                        hollowPoints.Add(pt);
                        l.Add(pt);
                    }
                    listPoints.Add(l);

                    // Three-point circular smoothing, done in place. Each point therefore averages
                    // its already-smoothed predecessor, and the last point uses the
                    // already-smoothed first one.
                    for (int i = 0; i < l.Count; i++)
                    {
                        Point3 p1;
                        if (i > 0)
                        {
                            p1 = l[i - 1];
                        }
                        else
                        {
                            p1 = l[l.Count - 1];
                        }

                        var p2 = l[i];

                        Point3 p3;
                        if (i < l.Count - 1)
                        {
                            p3 = l[i + 1];
                        }
                        else
                        {
                            p3 = l[0];
                        }

                        l[i].X = (p1.X + p2.X + p3.X) / 3;
                        l[i].Y = (p1.Y + p2.Y + p3.Y) / 3;
                    }
                }

                // Each inner-outline point takes the height of the nearest valid grid point,
                // measured in 3D from the floor, minus 0.1 and clamped at minZ. Every point scans
                // the whole grid.
                System.Threading.Tasks.Parallel.ForEach(hollowPoints, parallelOptions, hollowPoint =>
                {
                    var p = VectorConverter.ToVector3(hollowPoint);
                    var dist = float.MaxValue;
                    System.Numerics.Vector3? closest = null;
                    for (int x = 0; x <= xStepsCount; x++)
                    {
                        for (int y = 0; y <= yStepsCount; y++)
                        {
                            var gp = gridPoints[x, y];
                            if (gp.HasValue)
                            {
                                var val = VectorConverter.DistanceSquared(gp.Value, p);
                                if (val < dist)
                                {
                                    dist = val;
                                    closest = gp;
                                }
                            }
                        }
                    }

                    hollowPoint.Z = Math.Max(closest.Value.Z - 0.1, minZ);
                });

                // Inner wall: each inner-outline edge becomes a vertical quad down to minZ. Edges
                // lying entirely on the floor are skipped.
                vcount = ModelPoints.Count;

                foreach (var hp in listPoints)
                {
                    for (int i = 0; i < hp.Count; i++)
                    {
                        var h0 = hp[i];
                        var h1 = i < hp.Count - 1 ? hp[i + 1] : hp[0];

                        if (Math.Abs(h0.Z - minZ) < 0.00001 && Math.Abs(h1.Z - minZ) < 0.00001)
                        {
                            continue;
                        }

                        ModelPoints.Add(new Point3(h0.X, h0.Y, h0.Z));
                        ModelPoints.Add(new Point3(h1.X, h1.Y, h1.Z));
                        ModelPoints.Add(new Point3(h0.X, h0.Y, minZ));
                        ModelPoints.Add(new Point3(h1.X, h1.Y, minZ));

                        ModelTriangles.Add(new TriangleIndices(0 + vcount, 1 + vcount, 2 + vcount));
                        ModelTriangles.Add(new TriangleIndices(3 + vcount, 2 + vcount, 1 + vcount));

                        vcount += 4;
                    }
                }

                // Inner outlines join the floor tessellation as counter-clockwise contours at
                // minZ, alongside the outer skirt contour.
                foreach (var h in listPoints)
                {
                    var contour = new ContourVertex[h.Count];
                    for (int i = 0; i < h.Count; i++)
                    {
                        contour[i].Position = new LibTessDotNet.Double.Vec3 { X = h[i].X, Y = h[i].Y, Z = minZ };
                    }
                    hollowTriangulation.AddContour(contour, ContourOrientation.CounterClockwise);
                }
            }

            // The floor is tessellated into triangles using the NonZero winding rule. Without
            // hollowing, only the outer contour is present.
            hollowTriangulation.Tessellate(WindingRule.NonZero, ElementType.Polygons, 3);

            var elStart = ModelPoints.Count;

            for (int i = 0; i < hollowTriangulation.VertexCount; i++)
            {
                ModelPoints.Add(new Point3(hollowTriangulation.Vertices[i].Position.X,
                    hollowTriangulation.Vertices[i].Position.Y, hollowTriangulation.Vertices[i].Position.Z));
            }

            for (int i = 0; i < hollowTriangulation.ElementCount; i++)
            {
                // Tessellator indices are offset by elStart and written in reverse order, which
                // flips the winding of every floor triangle.
                ModelTriangles.Add(new TriangleIndices(hollowTriangulation.Elements[i * 3 + 2] + elStart,
                    hollowTriangulation.Elements[i * 3 + 1] + elStart, hollowTriangulation.Elements[i * 3] + elStart));
            }

            indices = TriangleIndices.IndicesToArray(ModelTriangles);
            points = Point3.VerticesToArray(ModelPoints);

            // Final repair pass: open edges are fixed (progress 44–78), then filling is tried
            // (78–100), and the result replaces the model's geometry.
            repairSession = repairer.CreateSession(false);
            repairerWrapper = repairSession.CreateForTriangles(points, indices, ModelTriangles.Count);
            reportProgress(44);
            repairerWrapper.FixOpenEdges(new ProgressHandler(ReportFixProgress), false);
            reportProgress(78);
            repairerWrapper.TryToFill(new ProgressHandler(ReportFillProgress));
            var ret2 = repairerWrapper.Repair();

            repairSession.Destroy();

            Model.Vertices = Melvidor.Data.Point3.VerticesFromArray(ret2.GetPoints());
            Model.Triangles = TriangleIndices.IndicesFromArray(ret2.GetTriangles());
            // The vertices already include the transform taken in the constructor. The mesh is
            // therefore recentred, its transform list is replaced by a single new Matrix4, and the
            // mirror flag is cleared.
            Model.Move = Model.CenterMesh();
            Model.TransformationMatrixes = new List<Matrix4>() { new Matrix4() };
            Model.MirrorFlip = false;
            Model.Unrepaired = false;

            // Vertices within 0.1 of the lowest Z are snapped to it. With a lowest Z of -3, a
            // vertex at -2.95 moves to -3.
            var minZA = Model.Vertices.Min(v => v.Z);
            foreach (var v in Model.Vertices)
            {
                if (v.Z < minZA + 0.1)
                {
                    v.Z = minZA;
                }
            }
        }

        /// <summary>
        /// Maps the open-edge pass's 0–100 onto 44–78; for example, 50 reports 61. Always returns
        /// true.
        /// </summary>
        private bool ReportFixProgress(int percent)
        {
            ReportProgress(44 + (int)(0.34 * percent));
            return true;
        }

        /// <summary>
        /// Maps the fill pass's 0–100 onto 78–100; for example, 50 reports 89. Always returns true.
        /// </summary>
        private bool ReportFillProgress(int percent)
        {
            ReportProgress(78 + (int)(0.22 * percent));
            return true;
        }
    }


}
