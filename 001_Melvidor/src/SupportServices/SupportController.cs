/*
 * Keeps the per-model support data from the last successful build and passes it to the automatic
 * support generator. A build must succeed before AutomaticSupport is called, or the generator
 * receives whatever ModelSupports currently holds, which is null until the first success.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Threading;
using ResinSupportGeneration;
using Supports;
using Slicing.Model;
using Melvidor.Data;
using Melvidor.Data.Structs;

namespace SupportServices
{
    internal class SupportController
    {
        private List<ModelData> ModelSupports { get; set; }

        internal List<ModelData> GetModelSupports()
        {
            return ModelSupports;
        }

        private void SetModelSupports(List<ModelData> modelSupports)
        {
            ModelSupports = modelSupports;
        }

        internal bool TryBuildModelSupports(List<Model3> models, Action<int> progressChanged, CancellationTokenSource cancellationTokenSource)
        {
            var builder =
                new OverhangDetection.ModelSupportBuilder(models, progressChanged, cancellationTokenSource);
            // A null result means the build was cancelled.
            var list = builder.BuildModelSupports();
            if (list == null)
            {
                // On cancellation the previously stored data is left in place.
                return false;
            }

            SetModelSupports(list);
            return true;
        }

        internal List<SupportGeneratorBase> AutomaticSupport(List<Guid> selectedModelsIds, int supportAngleThreshold,
            bool supportFromPlate, float pillarDensity, float ballSize, float tipDepth, float tipSize,
            float tipLength, float pillarSize, float branchSize, int numberBottomTips, float tipLengthDown,
            bool useTrees, int presetId, PlatformSize platformSize, Action<int> progressChanged,
            CancellationTokenSource cancellationTokenSource)
        {
            // Every parameter passes straight to the generator, together with the stored model
            // data.
            var supportGenerator = new SupportGenerator(GetModelSupports(),
                selectedModelsIds, supportAngleThreshold, supportFromPlate, pillarDensity, ballSize, tipDepth,
                tipSize, tipLength, pillarSize, branchSize, numberBottomTips, tipLengthDown, useTrees, presetId,
                platformSize, progressChanged, cancellationTokenSource);
            return supportGenerator.GenerateSupports();
        }

        /// <summary>
        /// These lists are getter-only and created once, so callers change their contents rather
        /// than replace them.
        /// </summary>
        internal List<SupportGeneratorBase> SupportStructures { get; } = new();


        internal List<Tuple<Vector3, Vector3, Guid>> PillarSegments { get; } = new();
    }
}
