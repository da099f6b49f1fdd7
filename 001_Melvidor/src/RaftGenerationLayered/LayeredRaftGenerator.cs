/*
 * Builds the raft as groups of layers: one first layer, then bottom, small-bottom and interface
 * layers, with counts fitted to the configured total. GenerateRaft sets up the extruder and raft
 * parameters, may add a brim, then calls the virtual Generate once per group so a subclass can
 * replace any group. With two extruders, SplitInterfaceFill splits the first interface layer into
 * alternating line bands, one list printed per extruder. LayerIndex and CurrentZ advance once per
 * layer and are shared with the base generator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Printers;
using Melvidor.Printers.Enums;
using SliceRegions;
namespace RaftGenerationLayered
{
    public class LayeredRaftGenerator: RaftGeneration.RaftGenerator, udbcG9UMGhPrYfcwVDh.ISliceGenerator
    {
        public LayeredRaftGenerator(List<SliceLayer> a, PlannerContext b, QueueSlots.ModelSource c): base(a, b, c)
        {
        }

        public override void GenerateRaft()
        {
            int bottomLayers = GetConfiguration().R2_Quantity;
            int bottomSmallLayers = GetConfiguration().RG_Quantity;
            int interfaceLayers = GetConfiguration().RS_Quantity;
            // The leading 1 counts the single first raft layer. Any shortfall against the
            // configured total goes to the interface layers.
            if (1 + bottomLayers + bottomSmallLayers + interfaceLayers < Context.Settings.RaftLayers)
            {
                interfaceLayers = Context.Settings.RaftLayers - (1 + bottomLayers + bottomSmallLayers);
            }
            // Excess is removed from interface, then small-bottom, then bottom layers, each kept
            // at 1 or more; e.g. a total of 5 with counts 2, 2, 3 gives 8, then interface drops to
            // 1 (6) and small-bottom to 1 (5). If all reach 1 the loop stops and the total can
            // stay above the setting.
            while (1 + bottomLayers + bottomSmallLayers + interfaceLayers > Context.Settings.RaftLayers)
            {
                if (interfaceLayers > 1)
                {
                    interfaceLayers--;
                    continue;
                }
                if (bottomSmallLayers > 1)
                {
                    bottomSmallLayers--;
                    continue;
                }
                if (bottomLayers <= 1)
                {
                    break;
                }
                bottomLayers--;
            }
            int raftLayers = 1 + bottomLayers + bottomSmallLayers + interfaceLayers;
            _procedures.SetLayerNumber(-raftLayers - 1);
            _procedures.SetExtruder(GetConfiguration().ES_ExtruderNrRaft);
            _procedures.SetNozzlCoordinateSystem();
            _procedures.SetRaftLayerParameters(true, true, false);
            if (_procedures.GetPrinter().Printer.PrinterModel != PrinterModel.Endureal)
            {
                AddBrim();
            }
            Generate(MoveType.Raft, 1, raftLayers);
            Generate(MoveType.RaftBottom, bottomLayers, raftLayers);
            // The raft parameters enabled above cover only the first and bottom groups; from the
            // small-bottom group on, all three flags are off.
            _procedures.SetRaftLayerParameters(false, false, false);
            Generate(MoveType.RaftBottomSmall, bottomSmallLayers, raftLayers);
            SetFanSpeedForRaftInterface();
            Generate(MoveType.RaftInterface, interfaceLayers, raftLayers);
        }

        protected override void Generate(MoveType area, int layers, int totalRaftLayers)
        {
            if (area != MoveType.RaftInterface)
            {
                base.Generate(area, layers, totalRaftLayers);
                return;
            }
            GenerateInterfaceLayers(layers, totalRaftLayers);
        }

        protected virtual void GenerateInterfaceLayers(int a, int b)
        {
            int num = 0;
            // A split first layer needs more than one interface layer and two distinct extruders.
            // Otherwise the surface extruder is selected once and every layer prints the full
            // interface fill.
            if (a > 1 && GetConfiguration().ES_ExtruderNrRaft != GetConfiguration().ES_ExtruderNrRaftSurface)
            {
                LayerIndex++;
                CurrentZ += GetConfiguration().RB_RaftDefaultHeight;
                _procedures.SetLayerStart(string.Concat(MoveType.RaftInterface.ToString(), " ", LayerIndex.ToString()));
                _procedures.SetLayerNumber(LayerIndex - b);
                List<ExtrusionSegment> outside = new List<ExtrusionSegment>();
                List<ExtrusionSegment> inside = new List<ExtrusionSegment>();
                SplitInterfaceFill(_orderedInput[2], outside, inside);
                // The first list is planned on the raft extruder that is still active. Then the
                // extruder switches and the second list is planned, which leaves the surface
                // extruder for the remaining layers.
                PlanPaths(outside, MoveType.RaftInterface, false);
                _procedures.SetExtruder(GetConfiguration().ES_ExtruderNrRaftSurface);
                PlanPaths(inside, MoveType.RaftInterface, false);
                num++;
            }
            else
            {
                _procedures.SetExtruder(GetConfiguration().ES_ExtruderNrRaftSurface);
            }
            while (num < a)
            {
                LayerIndex++;
                CurrentZ += GetConfiguration().RB_RaftDefaultHeight;
                _procedures.SetLayerStart(string.Concat(MoveType.RaftInterface.ToString(), " ", LayerIndex.ToString()));
                _procedures.SetLayerNumber(LayerIndex - b);
                if (_orderedInput[2] != null)
                {
                    GenerateAreaPaths(_orderedInput[2], MoveType.RaftInterface, true, true);
                }
                num++;
            }
        }

        private void SplitInterfaceFill(SliceLayer a, List<ExtrusionSegment> b, List<ExtrusionSegment> c)
        {
            // Segments are sorted by start X after rotation by the infill angle, so segments on
            // the same rotated line share a key.
            double angleRad = GetConfiguration().RS_InfillRotate * 3.1415926535897931 / 180.0;
            double lineLimit = double.MinValue;
            bool toFirstList = false;
            bool reverseInSecond = false;
            bool reverseInFirst = false;
            IOrderedEnumerable<Tuple<double, ExtrusionSegment>> source = a.Fill.Where((ExtrusionSegment s) => s.GetRegion() == SliceRegion.Fill).Select((ExtrusionSegment s) => new Tuple<double, ExtrusionSegment>(s.Start.RotatedX(angleRad), s)).OrderBy((Tuple<double, ExtrusionSegment> tup) => tup.Item1);
            foreach (Tuple<double, ExtrusionSegment> item in source)
            {
                if (item.Item1 > lineLimit)
                {
                    // A new band starts once a key exceeds the band's first key by more than
                    // 0.001, and bands alternate between the lists; e.g. keys 0, 0.0005, 1 and 2
                    // put the first two and the last into b, and 1 into c.
                    lineLimit = item.Item1 + 0.0010000000474974513;
                    toFirstList = !toFirstList;
                }
                if (toFirstList)
                {
                    // Each list reverses every second segment it receives, so consecutive segments
                    // in that list run in opposite directions.
                    if (reverseInFirst)
                    {
                        item.Item2.Reverse();
                    }
                    b.Add(item.Item2);
                    reverseInFirst = !reverseInFirst;
                }
                else
                {
                    if (reverseInSecond)
                    {
                        item.Item2.Reverse();
                    }
                    c.Add(item.Item2);
                    reverseInSecond = !reverseInSecond;
                }
            }
        }
    }
}
