/*
 * Slices a set of meshes into layers and wraps each layer in an InfillGenerator whose outline is
 * the union of all meshes' cross-sections at that height. The constructor fixes a Z offset and the
 * layer count; GetTools builds the layers in parallel, merges the first two outlines and drops
 * trailing empty layers.
 */
using ToolSets;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Melvidor.Configuration;
using PrintInfill;
using System.Collections.Concurrent;
using Meshing;
using PolygonSlicing;
using Clipping;
using Geometry.Polygons;
using LayerModel;
using ParallelLinqExtensions;

namespace MeshSlicing
{
    public class SliceBuilder : IToolSet
    {
        private readonly List<MeshTopology> meshes;

        private readonly Configuration configuration;

        private readonly CancellationToken cancellationToken;

        private readonly Action<int> progressCallback;

        /// <summary>
        /// Z base for layers above the first: FL_ModelSpace, lowered by FL_SecondLayerLower when
        /// SHELL_BOTTOM is set.
        /// </summary>
        private readonly float modelSpaceOffset;

        private readonly short sliceCount;

        public SliceBuilder(List<MeshTopology> meshes, Configuration configuration, CancellationToken cancellationToken, Action<int> progressCallback)
        {
            this.meshes = meshes;
            this.configuration = configuration;
            this.cancellationToken = cancellationToken;
            this.progressCallback = progressCallback;
            modelSpaceOffset = (configuration.SHELL_BOTTOM ? this.configuration.FL_ModelSpace - this.configuration.FL_SecondLayerLower : this.configuration.FL_ModelSpace);
            // The largest per-mesh value becomes the layer count and negatives are clamped to
            // zero; an empty mesh list makes Max throw.
            short maxSlice = (short)this.meshes.Max(new Func<MeshTopology, double>(GetSliceCount));
            sliceCount = Math.Max(maxSlice, (short)0);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public short SliceCount()
        {
            return sliceCount;
        }

        public InfillGenerator[] GetTools()
        {
            // At least two layers are required because layers 0 and 1 are combined after the
            // parallel pass.
            if (SliceCount() <= 1)
            {
                Exception exception = new Exception(StringResources.StringTable.GetMessage(33600));
                exception.Data.Add(StringResources.StringTable.GetMessage(33530), true);
                throw exception;
            }
            LayerSlicer[] slicers = (from s in meshes
                                     select new LayerSlicer(s, configuration)).ToArray();
            InfillGenerator[] slices = new InfillGenerator[SliceCount()];
            ParallelOptions parallelOptions = ParallelLinqExtensions.ParallelQueryExtensions.CreateParallelOptions(default(CancellationToken));
            parallelOptions.CancellationToken = cancellationToken;
            // Each index writes only its own array entry; progressCallback is invoked once per
            // layer from worker threads, and cancellation makes Parallel.For throw
            // OperationCanceledException.
            System.Threading.Tasks.Parallel.For(0, slices.Length, parallelOptions, (int sliceNr) =>
            {
                float layerZ;
                float zForSlicing;
                int s = sliceNr;
                // Cuts are taken half a thickness above each layer's base. E.g. FL_ModelSpace 0.5,
                // offset 0.4, thickness 0.2: layer 0 base 0.5 cut 0.6, layer 1 base 0.6 cut 0.7,
                // layer 2 base 0.8 cut 0.9.
                switch (s)
                {
                    case 0:
                        {
                            layerZ = configuration.FL_ModelSpace;
                            zForSlicing = layerZ + configuration.SliceThickness / 2f;
                            break;
                        }
                    case 1:
                        {
                            layerZ = configuration.SliceThickness + modelSpaceOffset;
                            zForSlicing = layerZ + configuration.SliceThickness / 2f;
                            break;
                        }
                    default:
                        {
                            layerZ = modelSpaceOffset + sliceNr * configuration.SliceThickness;
                            zForSlicing = modelSpaceOffset + sliceNr * configuration.SliceThickness + configuration.SliceThickness / 2f;
                            break;
                        }
                }
                slices[sliceNr] = new InfillGenerator(sliceNr, layerZ, new PolygonSets.PolygonSet(0), configuration);
                LayerData[] layers = (from s1 in slicers.AsParallelWithOptionalOrdering<LayerSlicer>(false)
                                      select s1.SliceLayer(zForSlicing, sliceNr, true)).ToArray();
                PathBuilder pathBuilder = new PathBuilder();
                for (int i = 0; i < layers.Length; i++)
                {
                    LayerData layer = layers[i];
                    pathBuilder.AddPaths(layer.Outline);
                }
                // NonZero union merges overlapping outlines from different meshes into the layer's
                // single outline.
                pathBuilder.Execute(Clipper2Lib.ClipType.Union, slices[sliceNr].GetOutline(), Clipper2Lib.FillRule.NonZero);
                progressCallback(1);
            }
            );
            // Layer 0 keeps only the area also present in layer 1, and layer 1 is then given that
            // same intersected outline.
            slices[0].SetOutline(slices[0].GetOutline().Intersect(slices[1].GetOutline(), Clipper2Lib.FillRule.NonZero));
            slices[1].SetOutline(slices[0].GetOutline());
            // Keeps layers up to the last one with a non-empty outline; if all are empty,
            // FindLastIndex gives -1 and the result is an empty array.
            return (from s3 in slices.Take<InfillGenerator>(Array.FindLastIndex<InfillGenerator>(slices, (InfillGenerator s) => s.GetOutline().Count > 0) + 1)
                    select s3).ToArray<InfillGenerator>();
        }

        private double GetSliceCount(MeshTopology mesh)
        {
            // Rounds the mesh's GetMinZ height above the offset to whole thicknesses; e.g. (2.0 -
            // 0.4) / 0.2 rounds to 8.
            return Math.Round((mesh.GetMinZ() - modelSpaceOffset) / configuration.SliceThickness) + 4.94065645841247E-324;
        }
    }
}
