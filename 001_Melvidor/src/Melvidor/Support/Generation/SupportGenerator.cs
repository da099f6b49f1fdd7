/*
 * Loads a model once and caches what the loader derives from it (edges, total area, unique
 * triangles, triangles, outlines, meshes and hot spots), then hands that cache to SupportBuilder
 * to generate supports. PrepareModel must succeed before AutomaticSupport, which reads only those
 * cached fields plus the support model's vertices and triangles.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using EventBinding;
using Melvidor.Data;
using Melvidor.Support.Classic;
using Melvidor.Support.Meshing;

namespace Melvidor.Support.Generation
{
    internal partial class SupportGenerator
    {
        /// <summary>
        /// These getters return the stored lists themselves, so callers share them with the
        /// generator.
        /// </summary>
        internal List<ModelTriangle> GetTriangles()
        {
            return m_Triangles;
        }

        private void SetTriangles(List<ModelTriangle> triangles)
        {
            m_Triangles = triangles;
        }

        internal List<ModelTriangle> GetOutlines()
        {
            return m_Outlines;
        }

        private void SetOutlines(List<ModelTriangle> outlines)
        {
            m_Outlines = outlines;
        }

        internal List<SupportMeshBuilder> GetMeshes()
        {
            return m_Meshes;
        }

        private void SetMeshes(List<SupportMeshBuilder> meshes)
        {
            m_Meshes = meshes;
        }

        internal bool PrepareModel(Model3 model, Action<int, string> progressChanged, CancellationTokenSource cancellationTokenSource)
        {
            ModelLoader loader = new ModelLoader(model.Vertices, model.Triangles, progressChanged, cancellationTokenSource);
            LoadResult result = loader.Load();
            // A null load result leaves every cached field as it was and reports false.
            if (result == null)
            {
                return false;
            }
            m_ModelGrossEdges = result.GetEdges();
            m_ModelTotalArea = result.GetTotalArea();
            m_UniqueTriangles = result.GetUniqueTriangles();
            SetTriangles(result.GetTriangles());
            SetOutlines(result.GetOutlines());
            SetMeshes(result.GetMeshes());
            m_LocalHotSpots = result.GetHotSpots();
            return true;
        }

        /// <summary>
        /// Creates a new SupportBuilder on each call from the cached preparation data and the given
        /// settings. It returns the supports that RunAlgorithm produces, with the progress,
        /// cancellation and error callbacks passed through unchanged.
        /// </summary>
        internal List<SupportStructure> AutomaticSupport(Model3 supportModel, int supportAngleThreshold, bool supportOffset, bool supportFromPlate,
            Action<int, string> progressChanged, CancellationTokenSource cancellationTokenSource,
            ErrorSubscriptions wrapper)
        {
            SupportBuilder triAlg = new SupportBuilder(supportModel.Vertices, supportModel.Triangles,
                m_ModelGrossEdges, m_ModelTotalArea, m_UniqueTriangles, GetTriangles(),
                GetOutlines(), m_LocalHotSpots, supportAngleThreshold, supportOffset, supportFromPlate, progressChanged,
                cancellationTokenSource, wrapper);

            return triAlg.RunAlgorithm();
        }
    }
}
