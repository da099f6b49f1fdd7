/*
 * Extends the layered raft so that small-bottom and interface layers are each printed as whole
 * layers from fixed entries of the ordered input, and every other area is left to the base
 * generator. The inherited raft routine calls Generate, which routes those two areas here. Each
 * layer advances the shared layer index and Z by the default raft height before its paths are
 * planned.
 */
using System.Collections.Generic;
using System.Linq;
using Melvidor.Printers.Enums;
using RaftGenerationLayered;
using RaftGeneration;
namespace RaftGenerationBasic
{
    public class BasicRaftGenerator: LayeredRaftGenerator, udbcG9UMGhPrYfcwVDh.ISliceGenerator
    {
        public BasicRaftGenerator(List<SliceLayer> a, PlannerContext b, QueueSlots.ModelSource c): base(a, b, c)
        {
        }

        /// <summary>
        /// Both overridden areas return early. For interface layers this bypasses the layered
        /// base's split first layer, so no extruder change is made for them here.
        /// </summary>
        protected override void Generate(MoveType area, int layers, int totalRaftLayers)
        {
            if (area == MoveType.RaftBottomSmall)
            {
                GenerateSmallRaftBottom(layers, totalRaftLayers);
                return;
            }
            if (area == MoveType.RaftInterface)
            {
                GenerateInterfaceLayers(layers, totalRaftLayers);
                return;
            }
            base.Generate(area, layers, totalRaftLayers);
        }

        protected virtual void AddRaftLayer(int a)
        {
            LayerIndex++;
            CurrentZ += GetConfiguration().RB_RaftDefaultHeight;
            _procedures.SetLayerStart(string.Concat(MoveType.RaftBottomSmall.ToString(), " ", LayerIndex.ToString()));
            // Layer numbers count up from the negative raft total, e.g. LayerIndex 4 with 6 raft
            // layers gives -2.
            _procedures.SetLayerNumber(LayerIndex - a);
            if (_orderedInput != null)
            {
                GenerateAreaPaths(_orderedInput[1], MoveType.RaftBottomSmall, true, true);
            }
        }

        protected virtual void GenerateSmallRaftBottom(int a, int b)
        {
            // With differing extruders, all but the last layer use the current extruder and the
            // last uses the surface extruder; for a of 3 that is two layers, a switch, then one
            // more layer.
            if (GetConfiguration().ES_ExtruderNrRaft != GetConfiguration().ES_ExtruderNrRaftSurface)
            {
                int i;
                for (i = 0; i < a - 1; i++)
                {
                    AddRaftLayer(b);
                }
                _procedures.SetExtruder(GetConfiguration().ES_ExtruderNrRaftSurface);
                for (i = a - 1; i < a; i++)
                {
                    AddRaftLayer(b);
                }
            }
            else
            {
                int j;
                for (j = 0; j < a; j++)
                {
                    AddRaftLayer(b);
                }
            }
        }

        /// <summary>
        /// Unlike the base version, every layer prints the full interface input and the extruder is
        /// left as it is.
        /// </summary>
        protected override void GenerateInterfaceLayers(int a, int b)
        {
            for (int i = 0; i < a; i++)
            {
                LayerIndex++;
                CurrentZ += GetConfiguration().RB_RaftDefaultHeight;
                _procedures.SetLayerStart(string.Concat(MoveType.RaftInterface.ToString(), " ", LayerIndex.ToString()));
                _procedures.SetLayerNumber(LayerIndex - b);
                if (_orderedInput != null)
                {
                    GenerateAreaPaths(_orderedInput[2], MoveType.RaftInterface, true, true);
                }
            }
        }
    }

}
