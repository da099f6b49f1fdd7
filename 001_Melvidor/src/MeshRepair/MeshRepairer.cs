/*
 * Cleans up a triangle mesh, held as a point list plus triangles of three point indices, and then
 * closes its holes. RepairMesh runs the steps in a fixed order: it merges equal points, drops
 * degenerate triangles and loose geometry, builds per-triangle edge neighbours and boundary loops,
 * and makes winding consistent. It then flips the whole mesh when its signed volume is negative,
 * untangles folds in the boundary loops and tessellates the remaining loops into new triangles.
 * The steps share the points, triangles, triangleNeighbors and boundaryLoops fields. The removal
 * steps renumber points and triangles, so they run before BuildNeighbors. The hole-filling steps
 * add points and triangles without touching the neighbour table or the loops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LibTessDotNet.Double;
using Melvidor.Data;

namespace MeshRepair
{
    public class MeshRepairer
    {
        /// <summary>
        /// Shared vertex list. The compacting steps replace it with a new list, while hole filling
        /// appends to it in place.
        /// </summary>
        private List<Point3> points;
        /// <summary>
        /// Triangles as three indices into points. Steps either edit the TriangleIndices objects in
        /// place, by remapping or flipping them, or swap in a filtered list.
        /// </summary>
        private List<TriangleIndices> triangles;
        /// <summary>
        /// Boundary edges chained into loops by BuildNeighbors. Each edge's cost holds the index of
        /// the triangle it borders, and KeepMainShell and RepairBoundaryLoops read it back that
        /// way.
        /// </summary>
        private List<MeshRepair.BoundaryChains.RouteSegment> boundaryLoops;
        /// <summary>
        /// One entry per triangle, at the same index as in Triangles(). Primary, Secondary and
        /// Tertiary list the triangles sharing its V1–V2, V2–V3 and V3–V1 edge.
        /// </summary>
        private Adjacency.ToolpathSet[] triangleNeighbors;

        /// <summary>
        /// Returns the live list, not a copy. Several steps replace the list, so read it again
        /// after a repair instead of keeping the list that was passed in.
        /// </summary>
        public List<Point3> Points()
        {
            return points;
        }

        private void SetPoints(List<Point3> value)
        {
            points = value;
        }

        /// <summary>
        /// Returns the live list, like Points(). The removal steps replace it and hole filling
        /// extends it.
        /// </summary>
        public List<TriangleIndices> Triangles()
        {
            return triangles;
        }

        private void SetTriangles(List<TriangleIndices> value)
        {
            triangles = value;
        }

        internal List<MeshRepair.BoundaryChains.RouteSegment> BoundaryLoops()
        {
            return boundaryLoops;
        }

        private void SetBoundaryLoops(List<MeshRepair.BoundaryChains.RouteSegment> value)
        {
            boundaryLoops = value;
        }

        /// <summary>
        /// Keeps references to the given lists. RemoveDuplicateVertices renumbers the caller's
        /// TriangleIndices objects in place but stores a new point list, so afterwards the caller's
        /// triangles refer to Points(), not to the caller's point list.
        /// </summary>
        public MeshRepairer(List<Point3> meshPoints, List<TriangleIndices> meshTriangles)
        {
            SetPoints(meshPoints);
            SetTriangles(meshTriangles);
            SetBoundaryLoops(new List<MeshRepair.BoundaryChains.RouteSegment>());
        }

        /// <summary>
        /// Returns null when cancellation is seen or when any step throws. It returns true when no
        /// step found anything to change, and false when at least one did. Cancellation is only
        /// checked between steps, so a running step finishes first. reportProgress receives
        /// non-decreasing percentages from 5 up to 100.
        /// </summary>
        public bool? RepairMesh(Action<int> reportProgress, CancellationTokenSource cancellation)
        {
            try
            {
                int removedVertexCount = RemoveDuplicateVertices();
                reportProgress.Invoke(5);
                if (cancellation.IsCancellationRequested) return null;

                int degenerateTriangleCount = RemoveDegenerateTriangles();
                reportProgress.Invoke(15);
                if (cancellation.IsCancellationRequested) return null;

                int orphanedPointCount = RemoveOrphanedGeometry();
                reportProgress.Invoke(20);
                if (cancellation.IsCancellationRequested) return null;

                // BuildNeighbors reports 0 to 100, and 20 + p * 0.5 maps that onto 20–70. For
                // example, its 25 after the vertex pass shows as 32.
                BuildNeighbors(p =>
                {
                    reportProgress.Invoke((int)(20 + p * 0.5));
                });
                reportProgress.Invoke(70);
                if (cancellation.IsCancellationRequested) return null;

                // Winding is made consistent before the volume test, because the summed signed
                // volume only separates inside from outside once every triangle winds the same
                // way.
                int flipCount = OrientTriangles();
                reportProgress.Invoke(80);
                if (cancellation.IsCancellationRequested) return null;

                bool triangleNormalsInverted = FixInvertedNormals();
                reportProgress.Invoke(90);
                if (cancellation.IsCancellationRequested) return null;

                // The loop count is taken after fold repair, which may drop loops. It gates
                // FillHoles and also counts toward the result, so a mesh that had holes returns
                // false even after they are filled.
                int foldCount = RepairBoundaryLoops();

                int temp = BoundaryLoopCount();
                if (temp > 0)
                {
                    FillHoles();
                }
                reportProgress.Invoke(100);
                if (cancellation.IsCancellationRequested) return null;

                return removedVertexCount == 0 && degenerateTriangleCount == 0 && orphanedPointCount == 0 && flipCount == 0 && !triangleNormalsInverted && foldCount == 0 && temp == 0;
            }
            catch
            {
                // An exception from any step, including a null progress callback, is reported as
                // null like a cancellation. The fields may then hold the state left by the step
                // that failed.
                return null;
            }
        }

        #region fixTRIANGLES

        /// <summary>
        /// Merges points that Point3EqualityComparer treats as equal and returns how many were
        /// removed. Each distinct point gets the next index in first-seen order, neWIndices maps
        /// every old index to that compact index, and the triangles are then renumbered through the
        /// map.
        /// </summary>
        internal int RemoveDuplicateVertices()
        {
            int[] neWIndices = new int[Points().Count];
            // This local dictionary hides the points field, so the list is reached only through
            // Points().
            Dictionary<Point3, int> points = new Dictionary<Point3, int>(Points().Count, new PointComparison.Point3EqualityComparer());
            for (int i = 0; i < Points().Count; i++)
            {
                // The stored value is the count before insertion, which is the new point's compact
                // index. A failed TryAdd means an equal point came earlier, so its index is
                // reused.
                if (points.TryAdd(Points()[i], points.Count))
                {
                    neWIndices[i] = points.Count - 1;
                }
                else
                {
                    if (points.TryGetValue(Points()[i], out int value))
                    {
                        neWIndices[i] = value;
                    }
                }
            }

            int val = Points().Count - points.Count;
            if (val < 1)
            {
                return 0;
            }

            List<Point3> list = new List<Point3>(points.Count);
            // Compact indices are handed out in first-seen order, so neWIndices[j] equals
            // list.Count exactly at the first occurrence of each point. Example: points A, B, A, C
            // give the map 0, 1, 0, 2. Then j=0 and j=1 add A and B, j=2 is skipped because 0 ≠ 2,
            // and j=3 adds C.
            for (int j = 0; j < Points().Count; j++)
            {
                if (neWIndices[j] == list.Count)
                {
                    list.Add(Points()[j]);
                }
            }

            SetPoints(list);
            // The TriangleIndices objects are changed in place rather than copied.
            foreach (TriangleIndices item in Triangles())
            {
                item.V1 = neWIndices[item.V1];
                item.V2 = neWIndices[item.V2];
                item.V3 = neWIndices[item.V3];
            }

            return val;
        }

        /// <summary>
        /// Drops triangles that cannot form a real face and returns how many were dropped. Only
        /// Triangles() changes. Points left unused are picked up by RemoveOrphanedGeometry, which
        /// runs next.
        /// </summary>
        internal int RemoveDegenerateTriangles()
        {
            int degeneratedCount = 0;
            int maxVertexIndex = Points().Count;
            bool[] degeneratedTriangles = new bool[Triangles().Count];
            Parallel.ForEach(Triangles(), ParallelLinqExtensions.ParallelQueryExtensions.CreateParallelOptions(CancellationToken.None), delegate(TriangleIndices triangle, ParallelLoopState state, long i)
            {
                // A triangle survives only if all three indices are in range, all three differ,
                // every side is longer than 1e-9 and the sides pass the triangle inequality.
                // Failing any test falls through to the marking below.
                if (triangle.V1 > -1 && triangle.V1 < maxVertexIndex && triangle.V2 > -1 && triangle.V2 < maxVertexIndex && triangle.V3 > -1 && triangle.V3 < maxVertexIndex && triangle.V1 != triangle.V2 && triangle.V2 != triangle.V3 && triangle.V3 != triangle.V1)
                {
                    double side12 = Points()[triangle.V1].Distance(Points()[triangle.V2]);
                    double side23 = Points()[triangle.V2].Distance(Points()[triangle.V3]);
                    double side31 = Points()[triangle.V3].Distance(Points()[triangle.V1]);
                    if (side12 > 1E-09 && side23 > 1E-09 && side31 > 1E-09)
                    {
                        List<double> sides = new List<double> { side12, side23, side31 };
                        sides.Sort();
                        // Sorting puts the two shortest sides first. Collinear corners fail: sides
                        // 1, 2 and 3 give 1 + 2 = 3, which is not above 3 + 1e-9, so the triangle
                        // is marked.
                        if (sides[0] + sides[1] > sides[2] + 1E-09)
                        {
                            return;
                        }
                    }
                }

                // The counter is shared between threads, hence Interlocked. Each iteration writes
                // only its own slot of degeneratedTriangles, so the array needs no lock.
                Interlocked.Increment(ref degeneratedCount);
                degeneratedTriangles[i] = true;
            });
            if (degeneratedCount < 1)
            {
                return 0;
            }

            List<TriangleIndices> keptTriangles = new List<TriangleIndices>(Triangles().Count - degeneratedCount);
            for (int j = 0; j < Triangles().Count; j++)
            {
                if (!degeneratedTriangles[j])
                {
                    keptTriangles.Add(Triangles()[j]);
                }
            }

            SetTriangles(keptTriangles);
            return degeneratedCount;
        }

        /// <summary>
        /// Removes points that no triangle uses, plus triangles that hang on by at most one shared
        /// corner, and returns the number of points removed. A point used once belongs to a single
        /// triangle. A triangle with two or three such corners is removed together with those
        /// corners. Use counts are taken only once, so removals do not cascade within one call.
        /// </summary>
        internal int RemoveOrphanedGeometry()
        {
            int[] useCounts = new int[Points().Count];
            foreach (TriangleIndices item in Triangles())
            {
                useCounts[item.V1]++;
                useCounts[item.V2]++;
                useCounts[item.V3]++;
            }

            bool[] removedPoints = new bool[Points().Count];
            int removedPointCount = 0;
            for (int i = 0; i < Points().Count; i++)
            {
                if (useCounts[i] < 1)
                {
                    removedPoints[i] = true;
                    removedPointCount++;
                }
            }

            bool[] removedTriangles = new bool[Triangles().Count];
            int removedTriangleCount = 0;
            for (int j = 0; j < Triangles().Count; j++)
            {
                TriangleIndices triangle = Triangles()[j];
                int loneCornerCount = 0;
                if (useCounts[triangle.V1] < 2)
                {
                    loneCornerCount++;
                }

                if (useCounts[triangle.V2] < 2)
                {
                    loneCornerCount++;
                }

                if (useCounts[triangle.V3] < 2)
                {
                    loneCornerCount++;
                }

                if (loneCornerCount <= 1)
                {
                    continue;
                }

                removedTriangles[j] = true;
                removedTriangleCount++;
                // A corner whose count is below 2 has a count of exactly 1, namely this triangle.
                // No other triangle can therefore mark and count it a second time.
                if (useCounts[triangle.V1] < 2)
                {
                    removedPoints[triangle.V1] = true;
                    removedPointCount++;
                }

                if (useCounts[triangle.V2] < 2)
                {
                    removedPoints[triangle.V2] = true;
                    removedPointCount++;
                }

                if (useCounts[triangle.V3] < 2)
                {
                    removedPoints[triangle.V3] = true;
                    removedPointCount++;
                }
            }

            // Every removed triangle also removes at least two points, so a zero point count means
            // nothing changed, and both lists are kept as they are.
            if (removedPointCount < 1)
            {
                return 0;
            }

            // compactIndex maps old point indices to compact ones. It is only valid for kept points,
            // which is enough because removed triangles are skipped below.
            List<Point3> keptPoints = new List<Point3>(Points().Count - removedPointCount);
            int[] compactIndex = new int[Points().Count];
            for (int k = 0; k < Points().Count; k++)
            {
                if (!removedPoints[k])
                {
                    compactIndex[k] = keptPoints.Count;
                    keptPoints.Add(Points()[k]);
                }
            }

            SetPoints(keptPoints);
            List<TriangleIndices> keptTriangles = new List<TriangleIndices>(Triangles().Count - removedTriangleCount);
            for (int l = 0; l < Triangles().Count; l++)
            {
                if (!removedTriangles[l])
                {
                    TriangleIndices keptTriangle = Triangles()[l];
                    keptTriangle.V1 = compactIndex[keptTriangle.V1];
                    keptTriangle.V2 = compactIndex[keptTriangle.V2];
                    keptTriangle.V3 = compactIndex[keptTriangle.V3];
                    keptTriangles.Add(keptTriangle);
                }
            }

            SetTriangles(keptTriangles);
            return removedPointCount;
        }

        /// <summary>
        /// Builds triangleNeighbors and boundaryLoops from the current triangles. It reports
        /// progress 0–25 for the vertex pass, 25–95 for the neighbour pass and 100 at the end. Both
        /// results are indexed by triangle position, so they describe the triangle list only as it
        /// stood at this call.
        /// </summary>
        internal void BuildNeighbors(Action<int> reportProgress)
        {
            // For each vertex, this holds the directed edges leaving it as (other end, triangle
            // index, side of that triangle). Every corner of every triangle gets an entry, so the
            // lists read in the next pass are never null for a triangle's own vertices.
            List<Tuple<int, int, TriangleEdges.EdgeSide>>[] verticesNeighbors = new List<Tuple<int, int, TriangleEdges.EdgeSide>>[Points().Count];
            int progressCounter = 0;
            int progressCurrent = 0;
            for (int i = 0; i < Triangles().Count; i++)
            {
                TriangleIndices triangleIndices = Triangles()[i];
                if (verticesNeighbors[triangleIndices.V1] == null)
                {
                    verticesNeighbors[triangleIndices.V1] = new List<Tuple<int, int, TriangleEdges.EdgeSide>>
                    {
                        new Tuple<int, int, TriangleEdges.EdgeSide>(triangleIndices.V2, i, TriangleEdges.EdgeSide.AB)
                    };
                }
                else
                {
                    verticesNeighbors[triangleIndices.V1].Add(new Tuple<int, int, TriangleEdges.EdgeSide>(triangleIndices.V2, i, TriangleEdges.EdgeSide.AB));
                }

                if (verticesNeighbors[triangleIndices.V2] == null)
                {
                    verticesNeighbors[triangleIndices.V2] = new List<Tuple<int, int, TriangleEdges.EdgeSide>>
                    {
                        new Tuple<int, int, TriangleEdges.EdgeSide>(triangleIndices.V3, i, TriangleEdges.EdgeSide.BC)
                    };
                }
                else
                {
                    verticesNeighbors[triangleIndices.V2].Add(new Tuple<int, int, TriangleEdges.EdgeSide>(triangleIndices.V3, i, TriangleEdges.EdgeSide.BC));
                }

                if (verticesNeighbors[triangleIndices.V3] == null)
                {
                    verticesNeighbors[triangleIndices.V3] = new List<Tuple<int, int, TriangleEdges.EdgeSide>>
                    {
                        new Tuple<int, int, TriangleEdges.EdgeSide>(triangleIndices.V1, i, TriangleEdges.EdgeSide.CA)
                    };
                }
                else
                {
                    verticesNeighbors[triangleIndices.V3].Add(new Tuple<int, int, TriangleEdges.EdgeSide>(triangleIndices.V1, i, TriangleEdges.EdgeSide.CA));
                }

                // Progress is reported only when the integer percentage rises, so this pass fires
                // the callback at most 25 times.
                int progress = (int)(25.0 * ++progressCounter / Triangles().Count);
                if (progress > progressCurrent)
                {
                    progressCurrent = progress;
                    reportProgress.Invoke(progressCurrent);
                }
            }
            reportProgress.Invoke(25);

            object locker = new object();
            progressCounter = 0;
            triangleNeighbors = new Adjacency.ToolpathSet[Triangles().Count];
            // For each side, a neighbour that runs the shared edge the opposite way is recorded
            // with its side value. Only if there is none are triangles running it the same way
            // recorded, with the side value plus 3. OrientTriangles reads values of 3 or more as
            // these same-direction matches. Several entries on one side mean the edge is shared by
            // more than two triangles.
            Parallel.ForEach(Triangles(), ParallelLinqExtensions.ParallelQueryExtensions.CreateParallelOptions(CancellationToken.None), delegate(TriangleIndices triangle, ParallelLoopState state, long index)
            {
                Adjacency.ToolpathSet neighbors = new Adjacency.ToolpathSet();
                // For edge V1→V2 this looks for edges V2→V1. The triangle itself never holds that
                // edge, so no exclusion is needed here.
                IEnumerable<Tuple<int, int, TriangleEdges.EdgeSide>> source = verticesNeighbors[triangle.V2].Where((Tuple<int, int, TriangleEdges.EdgeSide> x) => x.Item1 == triangle.V1);
                if (source.Any())
                {
                    foreach (Tuple<int, int, TriangleEdges.EdgeSide> edge in source)
                    {
                        neighbors.Primary.Add(new Connectivity.IndexedEntry(edge.Item2, edge.Item3));
                    }
                }
                else
                {
                    // The same-direction search must skip this triangle, because its own V1→V2
                    // edge would otherwise match.
                    source = verticesNeighbors[triangle.V1].Where((Tuple<int, int, TriangleEdges.EdgeSide> x) => x.Item1 == triangle.V2 && x.Item2 != index);
                    if (source.Any())
                    {
                        foreach (Tuple<int, int, TriangleEdges.EdgeSide> edge in source)
                        {
                            neighbors.Primary.Add(new Connectivity.IndexedEntry(edge.Item2, edge.Item3 + 3));
                        }
                    }
                }

                source = verticesNeighbors[triangle.V3].Where((Tuple<int, int, TriangleEdges.EdgeSide> x) => x.Item1 == triangle.V2);
                if (source.Any())
                {
                    foreach (Tuple<int, int, TriangleEdges.EdgeSide> edge in source)
                    {
                        neighbors.Secondary.Add(new Connectivity.IndexedEntry(edge.Item2, edge.Item3));
                    }
                }
                else
                {
                    source = verticesNeighbors[triangle.V2].Where((Tuple<int, int, TriangleEdges.EdgeSide> x) => x.Item1 == triangle.V3 && x.Item2 != index);
                    if (source.Any())
                    {
                        foreach (Tuple<int, int, TriangleEdges.EdgeSide> edge in source)
                        {
                            neighbors.Secondary.Add(new Connectivity.IndexedEntry(edge.Item2, edge.Item3 + 3));
                        }
                    }
                }

                source = verticesNeighbors[triangle.V1].Where((Tuple<int, int, TriangleEdges.EdgeSide> x) => x.Item1 == triangle.V3);
                if (source.Any())
                {
                    foreach (Tuple<int, int, TriangleEdges.EdgeSide> edge in source)
                    {
                        neighbors.Tertiary.Add(new Connectivity.IndexedEntry(edge.Item2, edge.Item3));
                    }
                }
                else
                {
                    source = verticesNeighbors[triangle.V3].Where((Tuple<int, int, TriangleEdges.EdgeSide> x) => x.Item1 == triangle.V1 && x.Item2 != index);
                    if (source.Any())
                    {
                        foreach (Tuple<int, int, TriangleEdges.EdgeSide> edge in source)
                        {
                            neighbors.Tertiary.Add(new Connectivity.IndexedEntry(edge.Item2, edge.Item3 + 3));
                        }
                    }
                }

                triangleNeighbors[index] = neighbors;
                // progressCounter, progressCurrent and the callback are shared by all iterations,
                // so they are updated under one lock. triangleNeighbors[index] is written by a
                // single iteration and stays outside the lock.
                lock (locker)
                {
                    int progress = 25 + (int)(70.0 * ++progressCounter / Triangles().Count);
                    if (progress > progressCurrent)
                    {
                        progressCurrent = progress;
                        reportProgress.Invoke(progressCurrent);
                    }
                }
            });
            reportProgress.Invoke(95);

            // Clearing first keeps a repeated call from stacking old loops on top of new ones.
            BoundaryLoops().Clear();
            for (int j = 0; j < triangleNeighbors.Length; j++)
            {
                Adjacency.ToolpathSet neighbors = triangleNeighbors[j];
                TriangleIndices triangle = Triangles()[j];
                // A side with no neighbour of either kind is a boundary edge. It becomes a segment
                // from its start to its end vertex, carrying its length and the triangle index j,
                // which is read back later as the edge's cost.
                if (!neighbors.Primary.Any())
                {
                    BoundaryLoops().Add(new MeshRepair.BoundaryChains.RouteSegment(triangle.V1, triangle.V2, Points()[triangle.V1].Distance(Points()[triangle.V2]), j));
                }

                if (!neighbors.Secondary.Any())
                {
                    BoundaryLoops().Add(new MeshRepair.BoundaryChains.RouteSegment(triangle.V2, triangle.V3, Points()[triangle.V2].Distance(Points()[triangle.V3]), j));
                }

                if (!neighbors.Tertiary.Any())
                {
                    BoundaryLoops().Add(new MeshRepair.BoundaryChains.RouteSegment(triangle.V3, triangle.V1, Points()[triangle.V3].Distance(Points()[triangle.V1]), j));
                }
            }

            // Segments are joined pairwise with TryJoin until no pair joins any more. After a
            // join, the absorbed segment is removed and k is set to -1 so the outer loop restarts
            // at 0, because the grown segment may now join one already passed.
            for (int k = 0; k < BoundaryLoops().Count; k++)
            {
                for (int l = k + 1; l < BoundaryLoops().Count; l++)
                {
                    if (BoundaryLoops()[k].TryJoin(BoundaryLoops()[l]))
                    {
                        BoundaryLoops().Remove(BoundaryLoops()[l]);
                        k = -1;
                        break;
                    }
                }
            }

            // Loops are ordered with the largest GetLength() first. FirstBoundaryLoop and
            // FillHoles(skipFirst) depend on this order.
            SetBoundaryLoops(BoundaryLoops().OrderByDescending((MeshRepair.BoundaryChains.RouteSegment h) => h.GetLength()).ToList());
            reportProgress.Invoke(100);
        }

        /// <summary>
        /// Labels the connected pieces (shells) of the mesh by walking neighbour links and returns
        /// how many there are. With keepOnlyMainShell, more than one shell and at least one loop,
        /// it removes everything outside the shell bordering the first boundary loop and renumbers
        /// the triangles, neighbours, points and loops. It needs BuildNeighbors first and at least
        /// one triangle, since triangle 0 seeds shell 1.
        /// </summary>
        internal int KeepMainShell(bool keepOnlyMainShell)
        {
            int shellCount = 1;
            int[] shellIndex = new int[Triangles().Count];
            int currentTriangle = 0;
            shellIndex[currentTriangle] = shellCount;
            Stack<int> stack = new Stack<int>();
            while (currentTriangle > -1)
            {
                for (int i = 0; i < 3; i++)
                {
                    IEnumerable<Connectivity.IndexedEntry> enumerable = GetNeighborsOnSide(triangleNeighbors[currentTriangle], i);
                    foreach (Connectivity.IndexedEntry neighbor in enumerable)
                    {
                        if (shellIndex[neighbor.Index] == 0)
                        {
                            stack.Push(neighbor.Index);
                        }
                    }
                }

                // Triangles are labelled when popped, not when pushed, so the stack may hold one
                // triangle several times, and popping skips the labelled ones. If the stack runs
                // out without an unlabelled triangle, the current shell is complete.
                if (stack.Any())
                {
                    do
                    {
                        currentTriangle = stack.Pop();
                    }
                    while (shellIndex[currentTriangle] != 0 && stack.Any());

                    if (shellIndex[currentTriangle] == 0)
                    {
                        shellIndex[currentTriangle] = shellCount;
                        continue;
                    }
                }

                // The first unlabelled triangle starts the next shell with label shellCount + 1,
                // and -1 ends the walk. FindIndex scans from the start, so each new shell costs a
                // pass over shellIndex.
                currentTriangle = Array.FindIndex(shellIndex, (int x) => x == 0);
                if (currentTriangle > -1)
                {
                    shellIndex[currentTriangle] = ++shellCount;
                }
            }

            if (keepOnlyMainShell && shellCount > 1 && BoundaryLoops().Any())
            {
                // An edge's cost is its triangle index, so this picks the shell that holds the
                // triangle under the first edge of the first loop.
                int mainShellIndex = shellIndex[FirstBoundaryLoop().GetEdges().First().GetCost()];
                int mainShellTriangleCount = shellIndex.Count((int x) => x == mainShellIndex);
                bool[] mainShellPoints = new bool[Points().Count];
                for (int j = 0; j < Triangles().Count; j++)
                {
                    TriangleIndices triangle = Triangles()[j];
                    if (shellIndex[j] == mainShellIndex)
                    {
                        mainShellPoints[triangle.V1] = true;
                        mainShellPoints[triangle.V2] = true;
                        mainShellPoints[triangle.V3] = true;
                    }
                }

                List<TriangleIndices> keptTriangles = new List<TriangleIndices>(mainShellTriangleCount);
                Adjacency.ToolpathSet[] keptNeighbors = new Adjacency.ToolpathSet[mainShellTriangleCount];
                int[] compactTriangleIndex = new int[Triangles().Count];
                int keptCount = 0;
                // Only points used by other shells and not by the main shell are removed. A point
                // used by no triangle at all is kept.
                bool[] removedPoints = new bool[Points().Count];
                for (int k = 0; k < Triangles().Count; k++)
                {
                    TriangleIndices triangle = Triangles()[k];
                    if (shellIndex[k] == mainShellIndex)
                    {
                        keptTriangles.Add(triangle);
                        keptNeighbors[keptCount] = triangleNeighbors[k];
                        compactTriangleIndex[k] = keptCount;
                        keptCount++;
                    }
                    else
                    {
                        if (!mainShellPoints[triangle.V1])
                        {
                            removedPoints[triangle.V1] = true;
                        }

                        if (!mainShellPoints[triangle.V2])
                        {
                            removedPoints[triangle.V2] = true;
                        }

                        if (!mainShellPoints[triangle.V3])
                        {
                            removedPoints[triangle.V3] = true;
                        }
                    }
                }

                SetTriangles(keptTriangles);
                triangleNeighbors = keptNeighbors;
                List<Point3> keptPoints = new List<Point3>(removedPoints.Count((bool x) => !x));
                int[] compactPointIndex = new int[Points().Count];
                for (int l = 0; l < Points().Count; l++)
                {
                    if (!removedPoints[l])
                    {
                        compactPointIndex[l] = keptPoints.Count;
                        keptPoints.Add(Points()[l]);
                    }
                }

                SetPoints(keptPoints);
                foreach (TriangleIndices triangle in Triangles())
                {
                    triangle.V1 = compactPointIndex[triangle.V1];
                    triangle.V2 = compactPointIndex[triangle.V2];
                    triangle.V3 = compactPointIndex[triangle.V3];
                }

                foreach (Adjacency.ToolpathSet neighbors in keptNeighbors)
                {
                    foreach (Connectivity.IndexedEntry entry in neighbors.Primary)
                    {
                        // compactTriangleIndex is only valid for main-shell triangles. This assumes neighbours
                        // never cross shells, which holds because shells were built from these
                        // same links.
                        entry.Index = compactTriangleIndex[entry.Index];
                    }

                    foreach (Connectivity.IndexedEntry entry in neighbors.Secondary)
                    {
                        entry.Index = compactTriangleIndex[entry.Index];
                    }

                    foreach (Connectivity.IndexedEntry entry in neighbors.Tertiary)
                    {
                        entry.Index = compactTriangleIndex[entry.Index];
                    }
                }

                // Loops of other shells are discarded. The kept loops move to the new numbering:
                // edge ends go through compactPointIndex, and the cost, being a triangle index,
                // goes through compactTriangleIndex.
                SetBoundaryLoops(BoundaryLoops().Where((MeshRepair.BoundaryChains.RouteSegment x) => shellIndex[x.GetEdges().First().GetCost()] == mainShellIndex).ToList());
                foreach (MeshRepair.BoundaryChains.RouteSegment loop in BoundaryLoops())
                {
                    foreach (Loops.Edge edge in loop.GetEdges())
                    {
                        edge.SetStartNode(compactPointIndex[edge.GetStartNode()]);
                        edge.SetEndNode(compactPointIndex[edge.GetEndNode()]);
                        edge.SetCost(compactTriangleIndex[edge.GetCost()]);
                    }
                }
            }

            return shellCount;
        }

        /// <summary>
        /// Makes winding consistent across each connected piece and returns how many triangles were
        /// flipped. The walk matches KeepMainShell's: triangles are marked when popped, and each
        /// piece starts at its lowest unmarked index, whose winding becomes the reference for that
        /// piece. It needs triangleNeighbors and at least one triangle.
        /// </summary>
        internal int OrientTriangles()
        {
            int result = 0;
            bool[] trianglesChecked = new bool[Triangles().Count];
            int num = 0;
            trianglesChecked[num] = true;
            Stack<int> stack = new Stack<int>();
            while (num > -1)
            {
                for (int i = 0; i < 3; i++)
                {
                    List<Connectivity.IndexedEntry> neighbors = GetNeighborsOnSide(triangleNeighbors[num], i);
                    // On each side, the first unchecked neighbour recorded as running the shared
                    // edge the same way is flipped. Checked triangles are never flipped, so a
                    // winding already settled stays. Only one neighbour per side is flipped, even
                    // if several match.
                    Connectivity.IndexedEntry triangleDataNeighbor = neighbors.FirstOrDefault((Connectivity.IndexedEntry x) => (int)x.Value >= 3 && !trianglesChecked[x.Index]);
                    if (triangleDataNeighbor != null)
                    {
                        FlipTriangle(triangleDataNeighbor.Index);
                        result++;
                    }

                    foreach (Connectivity.IndexedEntry item in neighbors)
                    {
                        if (!trianglesChecked[item.Index])
                        {
                            stack.Push(item.Index);
                        }
                    }
                }

                if (stack.Any())
                {
                    do
                    {
                        num = stack.Pop();
                    }
                    while (trianglesChecked[num] && stack.Any());

                    if (!trianglesChecked[num])
                    {
                        trianglesChecked[num] = true;
                        continue;
                    }
                }

                // With the stack empty, the lowest unchecked triangle starts the next piece
                // without being flipped, and -1 ends the loop.
                num = Array.FindIndex(trianglesChecked, (bool x) => !x);
                if (num > -1)
                {
                    trianglesChecked[num] = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reverses one triangle's winding and keeps the neighbour table in step, both in the
        /// triangle's own entries and in the entries its neighbours hold for it.
        /// </summary>
        private void FlipTriangle(int triangleIndex)
        {
            int currentTriangle = triangleIndex;
            TriangleIndices triangle = Triangles()[currentTriangle];
            int oldV2 = triangle.V2;
            int oldV3 = triangle.V3;
            // Swapping V2 and V3 turns (a,b,c) into (a,c,b). Old edge a→b becomes the new V3–V1
            // side b→a, old c→a becomes the new V1–V2 side a→c, and b→c stays on the V2–V3 side,
            // reversed.
            triangle.V3 = oldV2;
            triangle.V2 = oldV3;
            Adjacency.ToolpathSet neighbors = triangleNeighbors[currentTriangle];
            List<Connectivity.IndexedEntry> primary = neighbors.Primary;
            List<Connectivity.IndexedEntry> tertiary = neighbors.Tertiary;
            // For that reason Primary and Tertiary trade lists while Secondary stays where it is.
            neighbors.Tertiary = primary;
            neighbors.Primary = tertiary;
            foreach (Connectivity.IndexedEntry entry in triangleNeighbors[currentTriangle].Primary)
            {
                // Adding 3 mod 6 moves a value between the below-3 range and the 3-or-more range
                // while keeping its remainder mod 3. The side used for the lookup just below is
                // therefore the same as before the shift.
                entry.Value = (TriangleEdges.EdgeSide)(((int)entry.Value + 3) % 6);
                IEnumerable<Connectivity.IndexedEntry> sideEntries = GetNeighborsOnSide(triangleNeighbors[entry.Index], (int)entry.Value + 1);
                Connectivity.IndexedEntry backReference = sideEntries.FirstOrDefault((Connectivity.IndexedEntry x) => x.Index == currentTriangle);
                if (backReference != null)
                {
                    // The neighbour's entry pointing back at this triangle shifts by 4 here, by 3
                    // for Secondary and by 2 for Tertiary, one fixed amount per list. If the
                    // neighbour holds no such entry, nothing changes.
                    backReference.Value = (TriangleEdges.EdgeSide)(((int)backReference.Value + 4) % 6);
                }
            }

            foreach (Connectivity.IndexedEntry entry in triangleNeighbors[currentTriangle].Secondary)
            {
                entry.Value = (TriangleEdges.EdgeSide)(((int)entry.Value + 3) % 6);
                IEnumerable<Connectivity.IndexedEntry> sideEntries = GetNeighborsOnSide(triangleNeighbors[entry.Index], (int)entry.Value + 1);
                Connectivity.IndexedEntry backReference = sideEntries.FirstOrDefault((Connectivity.IndexedEntry x) => x.Index == currentTriangle);
                if (backReference != null)
                {
                    backReference.Value = (TriangleEdges.EdgeSide)(((int)backReference.Value + 3) % 6);
                }
            }

            foreach (Connectivity.IndexedEntry entry in triangleNeighbors[currentTriangle].Tertiary)
            {
                entry.Value = (TriangleEdges.EdgeSide)(((int)entry.Value + 3) % 6);
                IEnumerable<Connectivity.IndexedEntry> sideEntries = GetNeighborsOnSide(triangleNeighbors[entry.Index], (int)entry.Value + 1);
                Connectivity.IndexedEntry backReference = sideEntries.FirstOrDefault((Connectivity.IndexedEntry x) => x.Index == currentTriangle);
                if (backReference != null)
                {
                    backReference.Value = (TriangleEdges.EdgeSide)(((int)backReference.Value + 2) % 6);
                }
            }
        }

        /// <summary>
        /// Maps a side number to its list after taking it mod 3, so callers can pass a stored value
        /// plus 1 without a range check. 0 gives Primary, 1 gives Secondary, and any other
        /// remainder, negative ones included, gives Tertiary. The list itself is returned, so edits
        /// to its entries change the table.
        /// </summary>
        private List<Connectivity.IndexedEntry> GetNeighborsOnSide(Adjacency.ToolpathSet neighbors, int side)
        {
            side %= 3;
            return side switch
            {
                1 => neighbors.Secondary,
                0 => neighbors.Primary,
                _ => neighbors.Tertiary,
            };
        }

        /// <summary>
        /// Sums the signed volumes of the tetrahedra spanned by the origin and each triangle. For a
        /// closed mesh with consistent winding this is the enclosed volume, negative when the
        /// normals point inward. A negative sum flips every triangle, reverses the boundary loops
        /// and returns true, while zero or a positive sum returns false. For an open mesh the sum
        /// depends on where the origin lies.
        /// </summary>
        internal bool FixInvertedNormals()
        {
            double volume = 0.0;
            foreach (TriangleIndices item in Triangles())
            {
                volume += SignedVolume(Points()[item.V1], Points()[item.V2], Points()[item.V3]);
            }

            if (volume >= 0.0)
            {
                return false;
            }

            for (int i = 0; i < Triangles().Count; i++)
            {
                FlipTriangle(i);
            }

            foreach (MeshRepair.BoundaryChains.RouteSegment item in BoundaryLoops())
            {
                // Each boundary edge follows its triangle's winding, so after the flip every loop
                // is reversed as well. List.Reverse reorders the edges in place, and each edge's
                // start and end are swapped.
                item.GetEdges().Reverse();
                foreach (Loops.Edge edge in item.GetEdges())
                {
                    int oldEnd = edge.GetEndNode();
                    int oldStart = edge.GetStartNode();
                    edge.SetStartNode(oldEnd);
                    edge.SetEndNode(oldStart);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns one sixth of the scalar triple product a · (b × c), the signed volume of the
        /// tetrahedron with corners at the origin, a, b and c. Example: a=(1,0,0), b=(0,1,0),
        /// c=(0,0,1) leave only value6 = 1, so the result is 1/6.
        /// </summary>
        private double SignedVolume(Point3 a, Point3 b, Point3 c)
        {
            double value = c.X * b.Y * a.Z;
            double value2 = b.X * c.Y * a.Z;
            double value3 = c.X * a.Y * b.Z;
            double value4 = a.X * c.Y * b.Z;
            double value5 = b.X * a.Y * c.Z;
            double value6 = a.X * b.Y * c.Z;
            return 0.16666666666666666 * (-value + value2 + value3 - value4 - value5 + value6);
        }

        internal int BoundaryLoopCount()
        {
            return BoundaryLoops().Count;
        }

        /// <summary>
        /// Returns null when there are no loops. Otherwise it returns the first loop in the order
        /// set by BuildNeighbors.
        /// </summary>
        internal MeshRepair.BoundaryChains.RouteSegment FirstBoundaryLoop()
        {
            return BoundaryLoops().FirstOrDefault();
        }

        /// <summary>
        /// Walks each loop of three or more edges pair by pair, wrapping around, and removes two
        /// kinds of back-and-forth. The first is an edge followed by its own reverse. The second is
        /// two edges pointing opposite ways along one line, which is zipped by splitting a
        /// triangle. Only the splits are counted in the return value.
        /// </summary>
        internal int RepairBoundaryLoops()
        {
            int foldCount = 0;
            bool[] droppedLoops = new bool[BoundaryLoops().Count];
            for (int i = 0; i < BoundaryLoops().Count; i++)
            {
                MeshRepair.BoundaryChains.RouteSegment loop = BoundaryLoops()[i];
                if (loop.GetEdges().Count < 3)
                {
                    continue;
                }

                for (int j = 0; j < loop.GetEdges().Count; j++)
                {
                    Loops.Edge edge = loop.GetEdges()[j];
                    Loops.Edge nextEdge = loop.GetEdges()[(j + 1) % loop.GetEdges().Count];
                    // Edge a→b is followed by b→a, so both are removed, and j steps back so the
                    // pair now at this position is checked again.
                    if (edge.GetStartNode() == nextEdge.GetEndNode())
                    {
                        loop.GetEdges().RemoveAt(j);
                        // After the first removal, the next edge sits at index j unless the
                        // removed edge was last, in which case the next edge was index 0. Example:
                        // with 5 edges and j=4, the count drops to 4 and 4 % 4 = 0 removes the
                        // first edge.
                        loop.GetEdges().RemoveAt(j % loop.GetEdges().Count);
                        j--;
                        if (loop.GetEdges().Count >= 3)
                        {
                            continue;
                        }

                        droppedLoops[i] = true;
                        break;
                    }

                    Point3 direction = (Points()[edge.GetEndNode()] - Points()[edge.GetStartNode()]).Normalize();
                    Point3 nextDirection = (Points()[nextEdge.GetEndNode()] - Points()[nextEdge.GetStartNode()]).Normalize();
                    // Two unit directions summing to nearly zero (length below 1e-4) point
                    // opposite ways, so the boundary runs out and back along one line.
                    if (!((direction + nextDirection).Length < 0.0001))
                    {
                        continue;
                    }

                    var edgeLength = (Points()[edge.GetEndNode()] - Points()[edge.GetStartNode()]).Length;
                    double nextEdgeLength = (Points()[nextEdge.GetEndNode()] - Points()[nextEdge.GetStartNode()]).Length;
                    // With edge s→m and next edge m→e, the longer edge's triangle is split at the
                    // inner point. Example: s=(0,0,0), m=(2,0,0), e=(1,0,0). The edge is 2 long
                    // and next is 1, so the edge's triangle is used, with oldIndex s and newIndex
                    // e.
                    int splitTriangleIndex = ((edgeLength > nextEdgeLength) ? edge.GetCost() : nextEdge.GetCost());
                    int oldIndex = ((edgeLength > nextEdgeLength) ? edge.GetStartNode() : nextEdge.GetEndNode());
                    int newIndex = ((edgeLength > nextEdgeLength) ? nextEdge.GetEndNode() : edge.GetStartNode());
                    TriangleIndices splitTriangle = Triangles()[splitTriangleIndex];
                    // The split triangle loses its outer corner, so (s,m,x) becomes (e,m,x).
                    ReplaceVertex(splitTriangle, oldIndex, newIndex);
                    // The clone covers the remaining part. Replacing m with the old corner gives
                    // (e,s,x), and swapping V2 and V3 gives (e,x,s), which winds like s→e→x in the
                    // original triangle.
                    TriangleIndices newTriangle = splitTriangle.Clone();
                    ReplaceVertex(newTriangle, edge.GetEndNode(), oldIndex);
                    int oldV2 = newTriangle.V2;
                    int oldV3 = newTriangle.V3;
                    newTriangle.V3 = oldV2;
                    newTriangle.V2 = oldV3;
                    Triangles().Add(newTriangle);
                    // The two edges merge into one edge s→e owned by the new triangle. The
                    // shortened triangle now meets the other edge's triangle along the span of the
                    // shorter edge.
                    edge.SetEndNode(nextEdge.GetEndNode());
                    edge.SetCost(Triangles().Count - 1);
                    loop.GetEdges().RemoveAt((j + 1) % loop.GetEdges().Count);
                    j--;
                    foldCount++;
                    if (loop.GetEdges().Count < 3)
                    {
                        droppedLoops[i] = true;
                        break;
                    }
                }
            }

            // With no split, the loop list is returned unchanged. Loops marked as dropped by
            // edge-pair removal alone therefore stay in it, but they have fewer than three edges,
            // which FillHoles skips.
            if (foldCount < 1)
            {
                return 0;
            }

            List<MeshRepair.BoundaryChains.RouteSegment> keptLoops = new List<MeshRepair.BoundaryChains.RouteSegment>();
            for (int k = 0; k < BoundaryLoops().Count; k++)
            {
                if (!droppedLoops[k])
                {
                    keptLoops.Add(BoundaryLoops()[k]);
                }
            }

            SetBoundaryLoops(keptLoops);
            return foldCount;
        }

        /// <summary>
        /// Replaces every corner equal to oldIndex, editing the triangle in place. A triangle
        /// without that corner is left unchanged.
        /// </summary>
        private void ReplaceVertex(TriangleIndices triangle, int oldIndex, int newIndex)
        {
            if (triangle.V1 == oldIndex)
            {
                triangle.V1 = newIndex;
            }

            if (triangle.V2 == oldIndex)
            {
                triangle.V2 = newIndex;
            }

            if (triangle.V3 == oldIndex)
            {
                triangle.V3 = newIndex;
            }
        }

        /// <summary>
        /// Tessellates each loop of three or more edges into a patch of new triangles, optionally
        /// skipping the first loop. The loops are not cleared afterwards.
        /// </summary>
        internal void FillHoles(bool skipFirst = false)
        {
            // The map is built once, so points added while filling one loop are not looked up when
            // later loops are filled.
            Dictionary<Point3, int> points = BuildPointIndexMap();
            for (int i = (skipFirst ? 1 : 0); i < BoundaryLoops().Count; i++)
            {
                MeshRepair.BoundaryChains.RouteSegment loop = BoundaryLoops()[i];
                if (loop.GetEdges().Count >= 3)
                {
                    ContourVertex[] array = new ContourVertex[loop.GetEdges().Count];
                    for (int j = 0; j < loop.GetEdges().Count; j++)
                    {
                        Point3 point = Points()[loop.GetEdges()[j].GetStartNode()];
                        // The array is filled back to front, so the contour runs opposite to the
                        // loop. Boundary edges follow their triangles' winding, so the patch is
                        // laid against that direction.
                        array[loop.GetEdges().Count - j - 1].Position = new Vec3(point.X, point.Y, point.Z);
                    }

                    Tess tess = new Tess();
                    tess.AddContour(array, ContourOrientation.Original);
                    try
                    {
                        // AppendTessellation throws ArgumentException when the tessellation comes
                        // out empty. That loop is then skipped, and the remaining loops are still
                        // filled.
                        AppendTessellation(points, tess, false);
                    }
                    catch (ArgumentException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Tessellates the region between a boundary loop, taken in its own order, and a second
        /// contour given as raw points, then appends the result with reverse choosing the winding.
        /// Unlike FillHoles, this method does not catch a failed tessellation.
        /// </summary>
        internal void TessellateWithHole(MeshRepair.BoundaryChains.RouteSegment loop, List<Point3> hole, bool reverse)
        {
            Tess tess = new Tess();
            ContourVertex[] loopContour = new ContourVertex[loop.GetEdges().Count];
            for (int i = 0; i < loop.GetEdges().Count; i++)
            {
                Point3 loopPoint = Points()[loop.GetEdges()[i].GetStartNode()];
                loopContour[i].Position = new Vec3(loopPoint.X, loopPoint.Y, loopPoint.Z);
            }

            tess.AddContour(loopContour, ContourOrientation.Original);

            ContourVertex[] holeContour = new ContourVertex[hole.Count];
            for (int j = 0; j < hole.Count; j++)
            {
                Point3 holePoint = hole[j];
                holeContour[j].Position = new Vec3(holePoint.X, holePoint.Y, holePoint.Z);
            }

            tess.AddContour(holeContour, ContourOrientation.Original);
            Dictionary<Point3, int> points = BuildPointIndexMap();
            AppendTessellation(points, tess, reverse);
        }

        /// <summary>
        /// Maps each point to the index of its first occurrence. It uses Point3's default equality
        /// rather than Point3EqualityComparer, so only points equal under that default are reused.
        /// </summary>
        internal Dictionary<Point3, int> BuildPointIndexMap()
        {
            Dictionary<Point3, int> dictionary = new Dictionary<Point3, int>(Points().Count);
            for (int i = 0; i < Points().Count; i++)
            {
                dictionary.TryAdd(Points()[i], i);
            }

            return dictionary;
        }

        /// <summary>
        /// Runs the tessellator and adds its output to the mesh. Each output vertex, with zOffset
        /// added to Z when given, either reuses the index of an equal point from pointIndices or is
        /// appended as a new point. Elements are read three at a time as triangles, and reverse
        /// writes each one as (c, b, a) to invert its winding. Only Points() and Triangles() grow,
        /// and pointIndices is not updated.
        /// </summary>
        internal void AppendTessellation(Dictionary<Point3, int> pointIndices, Tess tess, bool reverse = false, double? zOffset = null)
        {
            tess.Tessellate();
            // An empty result is signalled by ArgumentException, which FillHoles catches loop by
            // loop.
            if (tess.VertexCount == 0 || tess.ElementCount == 0)
            {
                throw new ArgumentException("Tessellation");
            }

            int[] array = new int[tess.VertexCount];
            for (int i = 0; i < tess.VertexCount; i++)
            {
                Point3 point = new Point3(tess.Vertices[i].Position.X, tess.Vertices[i].Position.Y, tess.Vertices[i].Position.Z);
                if (zOffset.HasValue)
                {
                    point.Z += zOffset.Value;
                }

                if (pointIndices.TryGetValue(point, out int value))
                {
                    array[i] = value;
                    continue;
                }

                array[i] = Points().Count;
                Points().Add(point);
            }

            if (reverse)
            {
                for (int j = 0; j < tess.ElementCount; j++)
                {
                    Triangles().Add(new TriangleIndices(array[tess.Elements[j * 3 + 2]], array[tess.Elements[j * 3 + 1]], array[tess.Elements[j * 3]]));
                }
            }
            else
            {
                for (int k = 0; k < tess.ElementCount; k++)
                {
                    Triangles().Add(new TriangleIndices(array[tess.Elements[k * 3]], array[tess.Elements[k * 3 + 1]], array[tess.Elements[k * 3 + 2]]));
                }
            }
        }

        #endregion
    }
}
