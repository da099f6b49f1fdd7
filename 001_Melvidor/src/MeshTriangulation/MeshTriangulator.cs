/*
 * Turns a list of indexed triangle meshes into SupportModel2 records. For each model, a parallel
 * pass converts vertex-index triangles into Facet objects with normal, angle and area, dropping
 * near-zero-area ones. A sequential pass then collects the kept facets, picks overhang candidates,
 * builds a per-vertex neighbour and weight map, and finally a bounding box. A shared counter feeds
 * ReportProgress, which forwards whole-percentage changes to the caller's callback. Cancellation
 * is polled between and inside both passes and makes Triangulate return null.
 */
using FacetModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Threading.Tasks;
using FT4BvEZs7IsTddgDN8w;
using Hpm6XjZUN8X9iWOPHL0;
using nxZoEvZp65WRhESwZcC;
using ovBVHXqpI6iHZUwtWpT;
using SNYKO3qRlc8diIU3J5T;
using Melvidor.Data;
using UZueynqf7Fr0JiijSMu;

namespace MeshTriangulation
{
    internal partial class MeshTriangulator
    {
        /// <summary>
        /// Progress denominator: three units per triangle across all models, one earned in the
        /// parallel pass and two in the sequential pass, so a completed run reaches exactly 100.
        /// </summary>
        readonly int nrOfTrianglesDoubled;
        private readonly Action<int> action;
        /// <summary>
        /// Updated from worker threads under the lock during the parallel pass, and only from the
        /// calling thread once Parallel.ForEach has returned.
        /// </summary>
        int nrOfTrianglesProcessed;
        /// <summary>
        /// Starts at -1 so the first report, even one of 0, is always delivered.
        /// </summary>
        int prevPercentageCompleted;

        /// <summary>
        /// Example: two models with 4 and 6 triangles give nrOfTrianglesDoubled = 30, so each unit
        /// moves progress by about 3.3 percent.
        /// </summary>
        internal MeshTriangulator(List<Model3> ms, Action<int> action, CancellationTokenSource cancellationToken)
        {
            nrOfTrianglesDoubled = ms.Sum(m => m.Triangles.Count) * 3;
            prevPercentageCompleted = -1;
            this.modelList = ms;
            this.action = action;
            this.cancellationToken = cancellationToken;
        }

        /// <summary>
        /// Returns null on cancellation, discarding models already finished, but an empty list when
        /// no model keeps any triangle; callers must tell the two apart.
        /// </summary>
        internal List<SupportModel2> Triangulate()
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The options carry CancellationToken.None, so the parallel loop halts only through
            // the IsCancellationRequested check in its body.
            var po = FluentFoundation.ParallelOptions(CancellationToken.None);
            var extractedModels = new List<SupportModel2>();

            var locker = new object();

            foreach(var model in modelList)
            {
                if(cancellationToken.IsCancellationRequested)
                {
                    return null;
                }

                // Each parallel iteration writes only its own index, so the array needs no lock;
                // slots of dropped triangles stay null.
                var triangles = new Facet[model.Triangles.Count];

                Parallel.ForEach(model.Triangles, po, (modelTriangle, state, i) =>
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        state.Stop();
                    }

                    triangles[i] = CreateTriangle(
                        PointConverter.ToVector3(model.Vertices[modelTriangle.V1]),
                        PointConverter.ToVector3(model.Vertices[modelTriangle.V2]),
                        PointConverter.ToVector3(model.Vertices[modelTriangle.V3]));

                    // The lock serialises the shared counter and the callback, so the action runs
                    // on worker threads but never concurrently with itself.
                    lock (locker)
                    {
                        ++nrOfTrianglesProcessed;
                        ReportProgress();
                    }
                });

                var processedTriangles = new List<Facet>();

                var edgeWeightMap = new Dictionary<Vector3, EdgeWeight>(model.Triangles.Count);

                var overhangTriangles = new List<Facet>();

                foreach (var triangle in triangles)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return null;
                    }

                    if (triangle != null)
                    {
                        processedTriangles.Add(triangle);

                        // Overhang candidates are faces with an angle under 90, except those whose
                        // three vertices all sit at Z 0.2 or lower.
                        if (triangle.Angle < 90.0f)
                        {
                            if(!(triangle.GetVertexA().Z <= 0.2f && triangle.GetVertexB().Z <= 0.2f && triangle.GetVertexC().Z <= 0.2f))
                            {
                                overhangTriangles.Add(triangle);
                            }
                        }

                        // Only kept facets feed the vertex map, so dropped slivers add neither
                        // neighbours nor weight.
                        AccumulateEdges(triangle, edgeWeightMap);
                    }

                    // Counted for every slot, dropped ones included, so progress still totals
                    // three units per triangle.
                    nrOfTrianglesProcessed += 2;
                    ReportProgress();
                }

                // The box is seeded from the first kept triangle. A model with no triangle left
                // after degenerate ones are dropped is skipped.
                if (processedTriangles.Count == 0)
                {
                    continue;
                }

                // The box starts from the two corners of the first facet's Seg() and grows with
                // each later facet.
                var boundingBox = new BoundingBox(new Vector3(processedTriangles[0].Seg().X1, processedTriangles[0].Seg().Y1, processedTriangles[0].Seg().Z1), new Vector3(processedTriangles[0].Seg().X2, processedTriangles[0].Seg().Y2, processedTriangles[0].Seg().Z2));
                for (int i = 1; i < processedTriangles.Count; i++)
                {
                    boundingBox.Update(processedTriangles[i].Seg());
                }

                extractedModels.Add(new SupportModel2(model.Id, processedTriangles, edgeWeightMap, overhangTriangles, boundingBox));
            }

            return extractedModels;
        }

        internal Facet CreateTriangle(Vector3 v1, Vector3 v2, Vector3 v3)
        {
            var triangleNormal = PointConverter.GetSurfaceNormal(v1, v2, v3);
            // Angle between the reversed normal and PointConverter.Up(), rounded to an int;
            // Triangulate compares it with 90 to pick overhangs.
            int triangleAngle = (int)Math.Round(PointConverter.Angle(-triangleNormal, PointConverter.Up()));
            float triangleArea = PointConverter.GetAreaOfTriangle(v1, v2, v3);
            // Facets with area at or below 0.00002 are rejected as null, so Triangulate leaves
            // their slot empty.
            if (triangleArea <= 0.00002f)
            {
                return null;
            }
            return new Facet(v1, v2, v3, triangleNormal, triangleAngle, triangleArea);
        }

        /// <summary>
        /// Keys the map by exact vertex position: each corner's entry gains the other two corners
        /// as neighbours and adds Normal.Z times Area to its weight. The HashSet ignores repeats
        /// from adjacent facets, and downward-facing facets have negative Z and lower the sum.
        /// Example: a corner shared by facets weighing 0.5 and -0.2 ends at 0.3. Positions
        /// differing only by float rounding become separate keys.
        /// </summary>
        internal void AccumulateEdges(Facet triangle, Dictionary<Vector3, EdgeWeight> edgeDictionary)
        {
            float w = triangle.Normal.Z * triangle.Area;
            EdgeWeight ew;

            if (edgeDictionary.TryGetValue(triangle.GetVertexA(), out ew))
            {
                ew.Neighbours().Add(triangle.GetVertexB());
                ew.Neighbours().Add(triangle.GetVertexC());

                // The running total is read with EdgeSum and written back through WeightSum.
                ew.WeightSum(ew.EdgeSum() + w);
            }
            else
            {
                edgeDictionary.Add(triangle.GetVertexA(), new EdgeWeight(new HashSet<Vector3>() { triangle.GetVertexB(), triangle.GetVertexC() }, w));
            }

            if (edgeDictionary.TryGetValue(triangle.GetVertexB(), out ew))
            {
                ew.Neighbours().Add(triangle.GetVertexA());
                ew.Neighbours().Add(triangle.GetVertexC());

                ew.WeightSum(ew.EdgeSum() + w);
            }
            else
            {
                edgeDictionary.Add(triangle.GetVertexB(), new EdgeWeight(new HashSet<Vector3>() { triangle.GetVertexA(), triangle.GetVertexC() }, w));
            }

            if (edgeDictionary.TryGetValue(triangle.GetVertexC(), out ew))
            {
                ew.Neighbours().Add(triangle.GetVertexA());
                ew.Neighbours().Add(triangle.GetVertexB());

                ew.WeightSum(ew.EdgeSum() + w);
            }
            else
            {
                edgeDictionary.Add(triangle.GetVertexC(), new EdgeWeight(new HashSet<Vector3>() { triangle.GetVertexA(), triangle.GetVertexB() }, w));
            }
        }

        void ReportProgress()
        {
            // Example: 7 of 30 units gives 23.3, rounded to 23.
            var percentageCompleted = (int)Math.Round(((float)nrOfTrianglesProcessed / (float)nrOfTrianglesDoubled) * 100);

            // Only changes are forwarded, so the callback fires at most once per whole percent.
            if (percentageCompleted != prevPercentageCompleted)
            {
                prevPercentageCompleted = percentageCompleted;
                action.Invoke(percentageCompleted);
            }
        }
    }
}
