/*
 * Repairs a triangle mesh, then turns one model or a pair of models so that a fixed set of
 * template points touches as much of their voxelized surface as possible. RepairModel can first
 * drop listed triangles, then runs a MeshRepairer pipeline in a fixed order and writes the
 * repaired vertices and triangles back to the model. AlignModels builds 72³ candidate rotations
 * and the template. FindBestRotation voxelizes a model at unit cell size, thins the voxels into
 * 2×2×2 blocks to centre each rotation, and scores every rotation by how many template points land
 * near a filled cell. The chosen axes rotate the vertices, and Move is reset so the lowest point
 * rests at Z = 0 and a pair is centred together in X and Y.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Threading.Tasks;
using App.Errors.Layout;
using App.Grid3;
using App.Layout.Grid;
using MeshRepair;
using ParallelLinqExtensions;
using Melvidor.Data;

namespace MeshOrientation
{
    public class OrientationOptimizer
    {
        /// <summary>
        /// Progress goes out through reportProgress as integer percentages, ending at 100 on
        /// success; an unusable boundary-loop count throws LayoutException instead.
        /// </summary>
        public void RepairModel(Model3 model, List<object> modifedTriangles, Action<int> reportProgress)
        {
            var timer = Stopwatch.StartNew();

            // An empty list leaves the triangles untouched. Otherwise triangle i is dropped only
            // when the set holds the boxed int i * 3; a value of another type, such as a long,
            // never matches.
            if (modifedTriangles.Any())
            {
                var modifedSet = new HashSet<object>(modifedTriangles);
                // The capacity is only a hint; it assumes each set entry removes one triangle.
                var newTiangles = new List<TriangleIndices>(model.Triangles.Count - modifedSet.Count);

                for (var i = 0; i < model.Triangles.Count; i++)
                {
                    if (!modifedSet.Contains(i * 3))
                        newTiangles.Add(model.Triangles[i]);
                }

                model.Triangles = newTiangles;
            }

            reportProgress(10);


            // The repairer gets the model's current lists, and its results are read back only at
            // the end through Points and Triangles, so the model keeps its old geometry if any
            // step throws.
            var buildSupportAlgoritm = new MeshRepairer(model.Vertices, model.Triangles);
            buildSupportAlgoritm.RemoveDuplicateVertices();
            reportProgress(15);

            buildSupportAlgoritm.RemoveDegenerateTriangles();
            reportProgress(25);

            buildSupportAlgoritm.RemoveOrphanedGeometry();
            reportProgress(30);

            // The repairer's 0–100 progress is scaled into the 30–60 band, for example 50 becomes
            // 30 + (int)(0.30 * 50) = 45.
            buildSupportAlgoritm.BuildNeighbors(progress => reportProgress(30 + (int)(0.30 * progress)));
            reportProgress(60);

            buildSupportAlgoritm.KeepMainShell(true);
            reportProgress(70);

            buildSupportAlgoritm.OrientTriangles();
            reportProgress(80);

            buildSupportAlgoritm.FixInvertedNormals();
            reportProgress(90);

            buildSupportAlgoritm.RepairBoundaryLoops();

            // More than one loop triggers hole filling and exactly one is accepted as is; zero (or
            // any other value) throws before the model is overwritten.
            var findReliefPoints = buildSupportAlgoritm.BoundaryLoopCount();
            if (findReliefPoints > 1)
            {
                buildSupportAlgoritm.FillHoles(true);
            }
            else if (findReliefPoints != 1)
            {
                throw new LayoutException();
            }

            model.Vertices = buildSupportAlgoritm.Points();
            model.Triangles = buildSupportAlgoritm.Triangles();

            reportProgress(100);
        }

        /// <summary>
        /// Either model may be null. With both null, only the rotations and template are built,
        /// progress reaches 10, and nothing is changed.
        /// </summary>
        public void AlignModels(Model3? main, Model3? after, Action<int> reportProgress)
        {
            var timer = Stopwatch.StartNew();
            var rotations = CreateRotations();
            var templateGrid = CreateTemplateGrid();

            reportProgress(10);

            Point3 xAxes = new(1, 0, 0);
            Point3 yAxes = new(0, 1, 0);
            Point3 zAxes = new(0, 0, 1);

            if (main != null && after != null)
            {
                // The two searches share the progress range: main reports into 10–55 and after
                // into 55–100.
                var evaluationMainResults = FindBestRotation(rotations, templateGrid, main, progress => reportProgress(10 + (int)(0.45 * progress)));

                // Index holds each rotation's contact score and the same set is reused, so without
                // this reset the second search would add its counts onto the first.
                foreach (var rotation in rotations)
                    rotation.Index = 0;

                var evaluationAfterResults = FindBestRotation(rotations, templateGrid, after, progress => reportProgress(55 + (int)(0.45 * progress)));

                Quaternion firstRotQ = Quaternion.Identity;
                Quaternion secondRotQ = Quaternion.Identity;

                // The constant matrix is diag(-1, 1, -1, 1), a half turn about Y applied to main's
                // best transform before only its rotation part is extracted.
                var mainMatrix = Matrix4x4.Multiply(evaluationMainResults.Transform, new Matrix4x4(-1, 0, 0, 0, 0, 1, 0, 0, 0, 0, -1, 0, 0, 0, 0, 1));
                Matrix4x4.Decompose(mainMatrix, out _, out firstRotQ, out _); // X and Z axes must be flipped. 

                Matrix4x4.Decompose(evaluationAfterResults.Transform, out _, out secondRotQ, out _);

                // Slerp at 0.5 gives the rotation halfway between the two results, so both models
                // get one shared set of axes.
                Quaternion midRotation = Quaternion.Slerp(firstRotQ, secondRotQ, 0.5f);

                Matrix4x4 midRotationMatrix = Matrix4x4.CreateFromQuaternion(midRotation);

                // The axes are the matrix columns; rounding to five decimals turns float noise
                // such as 1e-8 into 0.
                xAxes = new Point3(Math.Round(midRotationMatrix.M11, 5), Math.Round(midRotationMatrix.M21, 5), Math.Round(midRotationMatrix.M31, 5));
                yAxes = new Point3(Math.Round(midRotationMatrix.M12, 5), Math.Round(midRotationMatrix.M22, 5), Math.Round(midRotationMatrix.M32, 5));
                zAxes = new Point3(Math.Round(midRotationMatrix.M13, 5), Math.Round(midRotationMatrix.M23, 5), Math.Round(midRotationMatrix.M33, 5));
            }
            else if (main != null)
            {
                var rotationResults = FindBestRotation(rotations, templateGrid, main, progress => reportProgress(10 + (int)(0.9 * progress)));
                // The three stored vectors are read component-wise, which gives the transposed
                // axes; the X and Z axes are negated, the same half turn about Y that main gets in
                // the paired branch.
                xAxes = new Point3(-rotationResults.Center.X, -rotationResults.Size.X, -rotationResults.Direction.X);
                yAxes = new Point3(rotationResults.Center.Y, rotationResults.Size.Y, rotationResults.Direction.Y);
                zAxes = new Point3(-rotationResults.Center.Z, -rotationResults.Size.Z, -rotationResults.Direction.Z);
            }
            else if (after != null)
            {
                var rotationResults = FindBestRotation(rotations, templateGrid, after, progress => reportProgress(10 + (int)(0.9 * progress)));
                // After gets the transposed axes without negation.
                xAxes = new Point3(rotationResults.Center.X, rotationResults.Size.X, rotationResults.Direction.X);
                yAxes = new Point3(rotationResults.Center.Y, rotationResults.Size.Y, rotationResults.Direction.Y);
                zAxes = new Point3(rotationResults.Center.Z, rotationResults.Size.Z, rotationResults.Direction.Z);
            }

            if (main != null)
            {
                for (var i = 0; i < main.Vertices.Count; i++)
                {
                    // Each vertex becomes its dot products with the three axes, for example xAxes
                    // = (0, 1, 0) sends (3, 4, 5) to x = 4.
                    main.Vertices[i] = new(main.Vertices[i].DotProduct(xAxes), main.Vertices[i].DotProduct(yAxes), main.Vertices[i].DotProduct(zAxes));
                }
            }

            if (after != null)
            {
                for (var i = 0; i < after.Vertices.Count; i++)
                {
                    after.Vertices[i] = new(after.Vertices[i].DotProduct(xAxes), after.Vertices[i].DotProduct(yAxes), after.Vertices[i].DotProduct(zAxes));
                }
            }

            if (main != null && after != null)
            {
                // Bounding boxes are refreshed so MeshMinPoint and MeshMaxPoint describe the
                // rotated vertices.
                main.UpdateBoundingBox();
                after.UpdateBoundingBox();

                // Move is rotated into the same frame as the vertices so each model's offset still
                // matches its geometry.
                var MainCurMove = new Point3(main.Move.DotProduct(xAxes), main.Move.DotProduct(yAxes), main.Move.DotProduct(zAxes));
                var AfterCurMove = new Point3(after.Move.DotProduct(xAxes), after.Move.DotProduct(yAxes), after.Move.DotProduct(zAxes));
                // The difference between the two offsets is kept so the pair stays in the same
                // relative position after re-centring.
                var oldDelta = MainCurMove - AfterCurMove;

                // These hold the combined X/Y footprint of both placed meshes; Z is unused and set
                // to 0.
                var minPoint = new Point3(Math.Min(main.MeshMinPoint.X + MainCurMove.X, after.MeshMinPoint.X + AfterCurMove.X), Math.Min(main.MeshMinPoint.Y + MainCurMove.Y, after.MeshMinPoint.Y + AfterCurMove.Y), 0);
                var maxPoint = new Point3(Math.Max(main.MeshMaxPoint.X + MainCurMove.X, after.MeshMaxPoint.X + AfterCurMove.X), Math.Max(main.MeshMaxPoint.Y + MainCurMove.Y, after.MeshMaxPoint.Y + AfterCurMove.Y), 0);

                // The footprint centre is moved to the origin in X and Y. Z lifts the lower model
                // to 0, for example after.min.Z = -3, main.min.Z = -5, oldDelta.Z = 1 gives max(3,
                // 4) = 4, so after's lowest point is at 1 and main's at -5 + 4 + 1 = 0.
                after.Move = new(AfterCurMove.X - ((minPoint.X + maxPoint.X) / 2), AfterCurMove.Y - ((minPoint.Y + maxPoint.Y) / 2), Math.Max(-after.MeshMinPoint.Z, -main.MeshMinPoint.Z - oldDelta.Z));
                main.Move = after.Move + oldDelta;
            }
            else if (main != null)
            {
                main.UpdateBoundingBox();
                // A single model is only lifted so its lowest point is at Z = 0; its X and Y
                // offsets become 0.
                main.Move = new(0, 0, -main.MeshMinPoint.Z);
            }
            else if (after != null)
            {
                after.UpdateBoundingBox();
                after.Move = new(0, 0, -after.MeshMinPoint.Z);
            }
        }

        /// <summary>
        /// Seventy-two 5-degree steps per axis cover 0–355 degrees, giving 373,248 yaw/pitch/roll
        /// combinations. Pitch comes from xAngle, yaw from yAngle and roll from zAngle. The rows of
        /// each matrix are rounded to five decimals before they are stored.
        /// </summary>
        private HashSet<GridCell> CreateRotations()
        {
            int angleIncrement = 72;
            double toDegree = Math.PI / 180;
            HashSet<GridCell> rotations = new(angleIncrement * angleIncrement * angleIncrement);

            for (int xAngle = 0; xAngle < angleIncrement; xAngle++)
            {
                for (int yAngle = 0; yAngle < angleIncrement; yAngle++)
                {
                    for (int zAngle = 0; zAngle < angleIncrement; zAngle++)
                    {
                        var rotation = Matrix4x4.CreateFromYawPitchRoll((float)(yAngle * 5 * toDegree), (float)(xAngle * 5 * toDegree), (float)(zAngle * 5 * toDegree));

                        Vector3 xAxes = new((float)Math.Round(rotation.M11, 5), (float)Math.Round(rotation.M12, 5), (float)Math.Round(rotation.M13, 5));
                        Vector3 yAxes = new((float)Math.Round(rotation.M21, 5), (float)Math.Round(rotation.M22, 5), (float)Math.Round(rotation.M23, 5));
                        Vector3 zAxes = new((float)Math.Round(rotation.M31, 5), (float)Math.Round(rotation.M32, 5), (float)Math.Round(rotation.M33, 5));

                        rotations.Add(new GridCell(xAxes, yAxes, zAxes, xAngle * 5, yAngle * 5, zAngle * 5, rotation));
                    }
                }
            }

            return rotations;
        }

        /// <summary>
        /// The cell size is one unit. The extent is rounded to two decimals before the ceiling, so
        /// 10.004 gives 10 cells and 10.3 gives 11. A flat extent gives 0 cells, no contacts, and
        /// the exception below.
        /// </summary>
        private GridCell FindBestRotation(HashSet<GridCell> rotations, List<GridPoint3> templateGrid, Model3 model, Action<int> reportProgress)
        {
            model.UpdateBoundingBox();

            int xStepsCount = (int)Math.Ceiling(Math.Round(model.MeshMaxPoint.X - model.MeshMinPoint.X, 2) / 1);
            int yStepsCount = (int)Math.Ceiling(Math.Round(model.MeshMaxPoint.Y - model.MeshMinPoint.Y, 2) / 1);
            int zStepsCount = (int)Math.Ceiling(Math.Round(model.MeshMaxPoint.Z - model.MeshMinPoint.Z, 2) / 1);

            var gridPoints = BuildVoxelGrid(model, xStepsCount, yStepsCount, zStepsCount);
            var simpleGridPoints = SimplifyGrid(gridPoints, xStepsCount, yStepsCount, zStepsCount);
            object locker = new object();
            int counterProgress = 0;
            int progressCurrent = 0;

            // Each iteration writes only its own rotation's Index, so scoring needs no lock. Only
            // the shared progress counter is guarded.
            Parallel.ForEach(rotations, ParallelQueryExtensions.CreateParallelOptions(new CancellationToken(false)), rotation =>
            {
                CalculateShift(rotation, simpleGridPoints, out float xShift, out float yShift, out float zShift);

                foreach (var gridPoint in templateGrid)
                {
                    bool isContact = false;

                    // Each template point is tested at its own height and one unit below.
                    for (int sz = 0; sz < 2; sz++)
                    {
                        var tempPoint = new Vector3(gridPoint.X, gridPoint.Y, gridPoint.Z - sz);

                        // Template point p maps to grid indices dot(p, vector) + shift, rounded to
                        // the nearest cell.
                        int x = (int)Math.Round(Vector3.Dot(tempPoint, rotation.Center) + xShift);
                        int y = (int)Math.Round(Vector3.Dot(tempPoint, rotation.Size) + yShift);
                        int z = (int)Math.Round(Vector3.Dot(tempPoint, rotation.Direction) + zShift);

                        // A 3×3×3 neighbourhood around that cell is searched, and indices outside
                        // the grid are skipped.
                        for (int ox = -1; ox <= 1; ox++)
                        {
                            int fx = x + ox;
                            if (fx < 0 || fx >= xStepsCount)
                                continue;

                            for (int oy = -1; oy <= 1; oy++)
                            {
                                int fy = y + oy;
                                if (fy < 0 || fy >= yStepsCount)
                                    continue;

                                for (int oz = -1; oz <= 1; oz++)
                                {
                                    int fz = z + oz;
                                    if (fz < 0 || fz >= zStepsCount)
                                        continue;

                                    if (gridPoints[fx, fy, fz])
                                        isContact = true;
                                }
                            }
                        }
                    }

                    // A template point adds at most one to the score, so a rotation can score at
                    // most the 54 template points.
                    if (isContact)
                        rotation.Index = rotation.Index + 1;
                }

                lock (locker)
                {
                    counterProgress++;
                    // Progress is only reported when the integer percentage rises. With 373,248
                    // rotations, that happens roughly every 3,733 completed rotations.
                    var progress = (int)(100.0 * counterProgress / rotations.Count);

                    if (progress > progressCurrent)
                    {
                        progressCurrent = progress;
                        reportProgress(progressCurrent);
                    }
                }
            });

            // The strict > keeps the earlier rotation on a tie, so equal scores resolve by the
            // set's enumeration order.
            var best = rotations.Aggregate((rotation, next) => next.Index > rotation.Index ? next : rotation);

            // Fewer than 10 contacts counts as no usable orientation.
            if (best.Index < 10)
                throw new LayoutException();

            return best;
        }

        /// <summary>
        /// The shift centres the whole-cell grid on the bounding box, for example min.X = 0, max.X
        /// = 10.3 and 11 steps give 0 + (10.3 - 11) / 2 = -0.35.
        /// </summary>
        private bool[,,] BuildVoxelGrid(Model3 model, int xStepsCount, int yStepsCount, int zStepsCount)
        {
            // Przesunięcie siatki co do obwiedni modelu
            var xGridShift = model.MeshMinPoint.X + (((model.MeshMaxPoint.X - model.MeshMinPoint.X) - (xStepsCount * 1)) / 2);
            var yGridShift = model.MeshMinPoint.Y + (((model.MeshMaxPoint.Y - model.MeshMinPoint.Y) - (yStepsCount * 1)) / 2);
            var zGridShift = model.MeshMinPoint.Z + (((model.MeshMaxPoint.Z - model.MeshMinPoint.Z) - (zStepsCount * 1)) / 2);

            var gridPoints = new bool[xStepsCount, yStepsCount, zStepsCount];

            var currVertices = model.Vertices;

            //Każdy trójkąt sprawdzany po kolei
            foreach (var triangle in model.Triangles)
            {
                Point3 v1 = currVertices[triangle.V1];
                Point3 v2 = currVertices[triangle.V2];
                Point3 v3 = currVertices[triangle.V3];

                // Triangles whose normal lies within 1.3 of the unit direction of their centre are
                // skipped; only the rest mark cells.
                var normal = Point3.TriangleNormal(v1, v2, v3);
                var center = Point3.TriangleCenter(v1, v2, v3).Normalize();

                if (normal.Distance(center) < 1.3)
                    continue;

                // The cell index is the floor of the offset rounded to two decimals and clamped to
                // the top cell, so a vertex exactly on the far edge still lands inside.
                var indexXStartV1 = (int)Math.Min(Math.Floor(Math.Round((v1.X - xGridShift), 2) / 1), xStepsCount - 1); //V1
                var indexYStartV1 = (int)Math.Min(Math.Floor(Math.Round((v1.Y - yGridShift), 2) / 1), yStepsCount - 1);
                var indexZStartV1 = (int)Math.Min(Math.Floor(Math.Round((v1.Z - zGridShift), 2) / 1), zStepsCount - 1);

                var indexXStartV2 = (int)Math.Min(Math.Floor(Math.Round((v2.X - xGridShift), 2) / 1), xStepsCount - 1); //V2
                var indexYStartV2 = (int)Math.Min(Math.Floor(Math.Round((v2.Y - yGridShift), 2) / 1), yStepsCount - 1);
                var indexZStartV2 = (int)Math.Min(Math.Floor(Math.Round((v2.Z - zGridShift), 2) / 1), zStepsCount - 1);

                var indexXStartV3 = (int)Math.Min(Math.Floor(Math.Round((v3.X - xGridShift), 2) / 1), xStepsCount - 1); //V3
                var indexYStartV3 = (int)Math.Min(Math.Floor(Math.Round((v3.Y - yGridShift), 2) / 1), yStepsCount - 1);
                var indexZStartV3 = (int)Math.Min(Math.Floor(Math.Round((v3.Z - zGridShift), 2) / 1), zStepsCount - 1);

                // The cells of the three vertices span an axis-aligned box, and every cell in that
                // box is marked, so a large triangle fills a block rather than a thin surface.
                int indexXStart = Math.Min(indexXStartV1, Math.Min(indexXStartV2, indexXStartV3));
                int indexYStart = Math.Min(indexYStartV1, Math.Min(indexYStartV2, indexYStartV3));
                int indexZStart = Math.Min(indexZStartV1, Math.Min(indexZStartV2, indexZStartV3));

                int indexXEnd = Math.Max(indexXStartV1, Math.Max(indexXStartV2, indexXStartV3));
                int indexYEnd = Math.Max(indexYStartV1, Math.Max(indexYStartV2, indexYStartV3));
                int indexZEnd = Math.Max(indexZStartV1, Math.Max(indexZStartV2, indexZStartV3));

                // The loop names do not match the axes; the indices run X, Y, Z in order, as the
                // array expects.
                for (int oz = indexXStart; oz <= indexXEnd; oz++)
                {
                    for (int oy = indexYStart; oy <= indexYEnd; oy++)
                    {
                        for (int ox = indexZStart; ox <= indexZEnd; ox++)
                        {
                            gridPoints[oz, oy, ox] = true;
                        }
                    }
                }
            }

            return gridPoints;
        }

        /// <summary>
        /// Each 2×2×2 block with any filled cell yields one point at its lower corner. For example,
        /// x = 5 gives 3 blocks, and the last covers only index 4 because the breaks stop at the
        /// grid edge.
        /// </summary>
        private List<GridPoint3> SimplifyGrid(bool[,,] gridPoints, int x, int y, int z)
        {
            var simpleGridPoints = new List<GridPoint3>((int)Math.Ceiling(x / 2d) * (int)Math.Ceiling(y / 2d) * (int)Math.Ceiling(z / 2d));

            int simplePointX = (int)Math.Ceiling(x / 2d);
            int simplePointY = (int)Math.Ceiling(y / 2d);
            int simplePointZ = (int)Math.Ceiling(z / 2d);

            for (int ox = 0; ox < simplePointX; ox++)
            {
                int startX = ox * 2;

                for (int oy = 0; oy < simplePointY; oy++)
                {
                    int startY = oy * 2;

                    for (int oz = 0; oz < simplePointZ; oz++)
                    {
                        int startZ = oz * 2;

                        bool hasValue = false;

                        for (int sx = 0; sx < 2; sx++)
                        {
                            if (startX + sx >= x)
                                break;

                            for (int sy = 0; sy < 2; sy++)
                            {
                                if (startY + sy >= y)
                                    break;

                                for (int sz = 0; sz < 2; sz++)
                                {
                                    if (startZ + sz >= z)
                                        break;

                                    if (gridPoints[startX + sx, startY + sy, startZ + sz])
                                        hasValue = true;
                                }
                            }
                        }

                        if (hasValue)
                            simpleGridPoints.Add(new GridPoint3(startX, startY, startZ));
                    }
                }
            }

            return simpleGridPoints;
        }

        /// <summary>
        /// The points are projected onto the transposed axes. The reference point takes the middle
        /// of the X range but the maximum in Y and Z. Mapping it back through the stored vectors
        /// makes template point p land at dot(p + midPoint, vector), so the template origin sits at
        /// that reference point.
        /// </summary>
        private void CalculateShift(GridCell rotation, List<GridPoint3> simpleGridPoints, out float xShift, out float yShift, out float zShift)
        {
            float xGridPointMin = float.MaxValue;
            float xGridPointMax = float.MinValue;
            float yGridPointMax = float.MinValue;
            float zGridPointMax = float.MinValue;

            // Rzutowanie wszystkich punktów na osie obrotu
            var rotationXAxes = new Vector3(rotation.Center.X, rotation.Size.X, rotation.Direction.X);
            var rotationYAxes = new Vector3(rotation.Center.Y, rotation.Size.Y, rotation.Direction.Y);
            var rotationZAxes = new Vector3(rotation.Center.Z, rotation.Size.Z, rotation.Direction.Z);

            foreach (var point in simpleGridPoints)
            {
                var vec = new Vector3(point.X, point.Y, point.Z);

                var xProject = Vector3.Dot(vec, rotationXAxes);

                if (xProject < xGridPointMin)
                    xGridPointMin = xProject;

                if (xProject > xGridPointMax)
                    xGridPointMax = xProject;

                var yProject = Vector3.Dot(vec, rotationYAxes);

                if (yProject > yGridPointMax)
                    yGridPointMax = yProject;

                var zProject = Vector3.Dot(vec, rotationZAxes);

                if (zProject > zGridPointMax)
                    zGridPointMax = zProject;
            }

            // Only the X minimum is tracked, because Y and Z use just their maxima.
            var midPoint = new Vector3((xGridPointMax + xGridPointMin) / 2, yGridPointMax, zGridPointMax);

            xShift = Vector3.Dot(midPoint, rotation.Center);
            yShift = Vector3.Dot(midPoint, rotation.Size);
            zShift = Vector3.Dot(midPoint, rotation.Direction);
        }

        /// <summary>
        /// Returns 54 fixed points in grid units: 30 at z = 0, then three layers of 8 at z = -2, -4
        /// and -6.
        /// </summary>
        private List<GridPoint3> CreateTemplateGrid()
        {
            return new()
            {
            new (-27, -43, 0),
            new (-26, -40, 0),
            new (-25, -37, 0),
            new (-24, -34, 0),
            new (-23, -30, 0),
            new (-22, -26, 0),
            new (-21, -22, 0),
            new (-20, -18, 0),
            new (-19, -14, 0),
            new (-17, -10, 0),
            new (-15, -7, 0),
            new (-12, -5, 0),
            new (-9, -4, 0),
            new (-6, -3, 0),
            new (-3, -2, 0),
            new (2, -2, 0),
            new (5, -3, 0),
            new (8, -4, 0),
            new (11, -5, 0),
            new (14, -7, 0),
            new (16, -10, 0),
            new (18, -14, 0),
            new (19, -18, 0),
            new (20, -22, 0),
            new (21, -26, 0),
            new (22, -30, 0),
            new (23, -34, 0),
            new (24, -37, 0),
            new (25, -40, 0),
            new (26, -43, 0),

            //Pierwsza warstwa
            new (-12, -6, -2),
            new (-9, -5, -2),
            new (-6, -4, -2),
            new (-3, -3, -2),
            new (2, -3, -2),
            new (5, -4, -2),
            new (8, -5, -2),
            new (11, -6, -2),
            //Druga warstwa
            new (-12, -8, -4),
            new (-9, -7, -4),
            new (-6, -6, -4),
            new (-3, -5, -4),
            new (2, -5, -4),
            new (5, -6, -4),
            new (8, -7, -4),
            new (11, -8, -4),
            //Trzecia warstwa
            new (-12, -10, -6),
            new (-9, -9, -6),
            new (-6, -8, -6),
            new (-3, -7, -6),
            new (2, -7, -6),
            new (5, -8, -6),
            new (8, -9, -6),
            new (11, -10, -6),
            };
        }
    }
}
