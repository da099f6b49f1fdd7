/*
 * Turns each mesh in the list into per-model support data: facets with their normal, rounded angle
 * and area, a map from each vertex to its neighbouring vertices, the facets counted as overhangs,
 * and the combined bounds. Facets are built in parallel into an array indexed like the source
 * triangles, then a sequential pass fills the neighbour map. A shared step counter, guarded by a
 * lock during the parallel pass, drives percentage progress. Cancellation is checked between
 * models and per triangle, and a cancelled build returns null rather than a partial list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Threading.Tasks;
using Selection;
using VectorMath;
using FacetModel;
using VectorBounds;
using Melvidor.Data;
using Slicing.Model;

namespace OverhangDetection
{
    internal class ModelSupportBuilder
    {
        internal ModelSupportBuilder(List<Model3> models, Action<int> progressChanged, CancellationTokenSource cancellationTokenSource)
        {
            this.models = models;
            // Each triangle costs three steps: one when its facet is built and two when its
            // neighbours are added. For example, 100 triangles give 300 steps, so the facet pass
            // alone ends at 33%.
            totalSteps = 3 * models.Sum(m => m.Triangles.Count);
            this.progressChanged = progressChanged;
            this.cancellationTokenSource = cancellationTokenSource;
        }

        internal List<ModelData> BuildModelSupports()
        {
            var opts = ParallelLinqExtensions.ParallelQueryExtensions.CreateParallelOptions(default);
            var locker = new object();
            var modelDataList = new List<ModelData>();
            foreach (var model in models)
            {
                if (cancellationTokenSource.IsCancellationRequested)
                {
                    return null;
                }

                var triangles = new Facet[model.Triangles.Count];

                // The overload with an index lets each iteration write its own slot, so facet
                // order matches triangle order without locking the array.
                Parallel.ForEach(model.Triangles, opts, (modelTriangle, state, i) =>
                {
                    if (cancellationTokenSource.IsCancellationRequested)
                    {
                        // Stop only prevents new iterations. The cancellation check at the top of
                        // the following loop then turns a cancel during this pass into a null
                        // return.
                        state.Stop();
                    }

                    triangles[i] = CreateFacet(VectorExtensions
                            .ToVector3(model.Vertices[modelTriangle.V1]),
                        VectorExtensions.ToVector3(model.Vertices[modelTriangle.V2]),
                        VectorExtensions.ToVector3(model.Vertices[modelTriangle.V3]));
                    // The lock serialises the shared counter and the progress callback across
                    // worker threads.
                    lock (locker)
                    {
                        completedSteps++;
                        ReportProgress();
                    }
                });

                // Keys compare by exact Vector3 value, so triangles share a vertex here only when
                // its coordinates are bit-for-bit equal. The map is filled from all facets,
                // including those later dropped for small area.
                var dictionary = new Dictionary<Vector3, VertexSelection>(model.Triangles.Count);

                foreach (Facet triangle in triangles)
                {
                    if (cancellationTokenSource.IsCancellationRequested)
                    {
                        return null;
                    }

                    AddEdgeNeighbours(triangle, dictionary);
                    completedSteps += 2;
                    ReportProgress();
                }

                // Facets with area at or below 5E-05 are dropped from the kept list, the overhang
                // list and the bounds.
                var keptFacets = (from t in triangles
                    where t.Area > 5E-05f
                    select t).ToList();

                // A facet counts as an overhang when its angle is below 90 and at least one vertex
                // lies above Z 0.2. For example, vertices at Z 0.1, 0.1 and 0.5 qualify, but 0.1,
                // 0.2 and 0.0 do not.
                var overhangs = (from t in keptFacets
                    where t.Angle < 90 && (!(t.GetVertexA().Z <= 0.2f) || !(t.GetVertexB().Z <= 0.2f) || !(t.GetVertexC().Z <= 0.2f))
                    select t).ToList();

                // The box starts from the first kept facet's bounds and the loop below grows it by
                // each remaining facet.
                var bounds = new BoundingBox(new Vector3(keptFacets[0].GetBounds().MinX,
                    keptFacets[0].GetBounds().MinY, keptFacets[0].GetBounds().MinZ), new Vector3(
                    keptFacets[0].GetBounds().MaxX,
                    keptFacets[0].GetBounds().MaxY, keptFacets[0].GetBounds().MaxZ));


                for (int z = 1; z < keptFacets.Count; z++)
                {
                    bounds.Merge(keptFacets[z].GetBounds());
                }

                modelDataList.Add(new ModelData(model.Id, keptFacets, dictionary, overhangs,
                    bounds));
            }

            return modelDataList;
        }


        internal Facet CreateFacet(Vector3 a, Vector3 b, Vector3 c)
        {
            var normal = VectorExtensions.TriangleNormal(a, b, c);
            // The angle is measured from the negated normal to the up vector and rounded to a
            // whole number. The overhang filter compares this value against 90.
            var angle = (int) Math.Round(VectorExtensions.AngleBetween(-normal, VectorExtensions.UpVector()));
            var area = VectorExtensions.TriangleArea(a, b, c);
            return new Facet( a, b, c, normal, angle, area);
        }

        internal void AddEdgeNeighbours(Facet facet, Dictionary<Vector3, VertexSelection> vertexMap)
        {
            // Each of the three vertices accumulates normal Z times area into its entry's
            // tolerance. This sums over every facet that touches the vertex.
            var num = facet.Normal.Z * facet.Area;
            // The set keeps each neighbour once. For two triangles ABC and ABD, A ends with {B, C,
            // D} and B with {A, C, D}.
            if (vertexMap.TryGetValue(facet.GetVertexA(), out var selection))
            {
                selection.GetVertexSet().Add(facet.GetVertexB());
                selection.GetVertexSet().Add(facet.GetVertexC());
                selection.SetTolerance(selection.GetTolerance() + num);
            }
            else
            {
                vertexMap.Add(facet.GetVertexA(), new VertexSelection(new HashSet<Vector3>
                {
                    facet.GetVertexB(),
                    facet.GetVertexC()
                }, num));
            }

            if (vertexMap.TryGetValue(facet.GetVertexB(), out selection))
            {
                selection.GetVertexSet().Add(facet.GetVertexA());
                selection.GetVertexSet().Add(facet.GetVertexC());
                selection.SetTolerance(selection.GetTolerance() + num);
            }
            else
            {
                vertexMap.Add(facet.GetVertexB(), new VertexSelection(new HashSet<Vector3>
                {
                    facet.GetVertexA(),
                    facet.GetVertexC()
                }, num));
            }

            if (vertexMap.TryGetValue(facet.GetVertexC(), out selection))
            {
                selection.GetVertexSet().Add(facet.GetVertexA());
                selection.GetVertexSet().Add(facet.GetVertexB());
                selection.SetTolerance(selection.GetTolerance() + num);
                return;
            }

            vertexMap.Add(facet.GetVertexC(), new VertexSelection(new HashSet<Vector3>
            {
                facet.GetVertexA(),
                facet.GetVertexB()
            }, num));
        }

        private void ReportProgress()
        {
            // Only a change in the rounded percentage is reported. Because the last value starts
            // at -1, the first call always reports. With 300 steps, step 1 gives 0 and is
            // reported, and step 2 gives 1.
            var num = (int) Math.Round(completedSteps / (float)totalSteps * 100f);
            if (num == lastReportedProgress)
            {
                return;
            }

            lastReportedProgress = num;
            progressChanged(num);
        }

        private readonly List<Model3> models;

        private readonly int totalSteps;

        private readonly Action<int> progressChanged;

        private readonly CancellationTokenSource cancellationTokenSource;

        private int completedSteps;

        private int lastReportedProgress = -1;
    }
}
