/*
 * Builds the raft printed under a model, turning the first three slice layers into planner moves.
 * GenerateRaft settles how many layers each raft stage gets and sets the extruder and fan. It then
 * calls Generate once per stage, and each stage raises CurrentZ and advances LayerIndex.
 * GenerateAreaPaths joins touching fill segments into chains and adds outline segments. It then
 * visits the chains greedily by distance from Planner.Cursor, and AddPath emits the travel and
 * extrusion moves and advances the cursor. Raft layers get negative layer numbers, counting up to
 * -1 just below the model.
 */
using LongGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using ListComparison.Classic;
using Melvidor.Data;
using Melvidor.Printers.Enums;

namespace RaftGeneration
{
    public class RaftGenerator : udbcG9UMGhPrYfcwVDh.ISliceGenerator
    {
        /// <summary>
        /// Shared by every raft stage, so the stages must run in order: each Generate call
        /// continues from the Z and layer index left by the previous one.
        /// </summary>
        protected xePjPQUS7WG29jVDVKC.PlannerContext Planner;
        protected double CurrentZ;
        /// <summary>
        /// Starts at -1 in the constructor that takes layers, so the first layer generated gets
        /// index 0.
        /// </summary>
        protected int LayerIndex;
        protected QueueSlots.ModelSource Context;

        /// <summary>Squared raft generation minimal move length, above which a jump is treated as long</summary>
        private float minMoveLengthSquared;

        protected Melvidor.Configuration.Configuration GetConfiguration()
        {
            return Context.Configuration;
        }

        /// <summary>
        /// Leaves CurrentZ, LayerIndex and minMoveLengthSquared at their defaults, so every travel
        /// that AddPath performs counts as long there.
        /// </summary>
        public RaftGenerator(xePjPQUS7WG29jVDVKC.PlannerContext planner, QueueSlots.ModelSource context)
        {
            Planner = planner;
            Context = context;
        }

        /// <summary>
        /// Needs a non-empty list because CurrentZ is read from layers[0]; Generate also indexes
        /// layers 1 and 2 for the later stages.
        /// </summary>
        public RaftGenerator(List<SliceLayer> layers, xePjPQUS7WG29jVDVKC.PlannerContext planner, QueueSlots.ModelSource context)
        {
            CurrentZ = layers[0].Z;
            Layers = layers;
            LayerIndex = -1;

            Planner = planner;
            Context = context;

            // Stored squared so it can be compared with Distance2Squared without a square root;
            // for example, an R_MinLength of 2 gives 4.
            minMoveLengthSquared = GetConfiguration().R_MinLength * GetConfiguration().R_MinLength;
        }

        /// <summary>
        /// Counts one base layer plus the bottom, small-bottom and interface stages. Any shortfall
        /// against Settings.RaftLayers goes to the interface stage. Any excess is removed from
        /// interface first, then small-bottom, then bottom, never taking a stage below 1.
        /// </summary>
        public virtual void GenerateRaft()
        {
            var bottomLayers = GetConfiguration().R2_Quantity;
            var bottomSmallLayers = GetConfiguration().RG_Quantity;
            var interfaceLayers = GetConfiguration().RS_Quantity;

            if (1 + bottomLayers + bottomSmallLayers + interfaceLayers < Context.Settings.RaftLayers)
            {
                interfaceLayers = Context.Settings.RaftLayers - (1 + bottomLayers + bottomSmallLayers);
            }

            // Example: bottom 2, small 2, interface 3 with RaftLayers 5 gives 8; interface drops
            // to 1 (total 6), then small drops to 1 (total 5). When every stage is at 1 or less
            // the loop stops, and the raft keeps more layers than requested.
            while ((1 + bottomLayers + bottomSmallLayers + interfaceLayers) > Context.Settings.RaftLayers)
            {
                if (interfaceLayers > 1)
                {
                    interfaceLayers--;
                }
                else if (bottomSmallLayers > 1)
                {
                    bottomSmallLayers--;
                }
                else if (bottomLayers > 1)
                {
                    bottomLayers--;
                }
                else
                {
                    break;
                }
            }

            int raftLayers = 1 + bottomLayers + bottomSmallLayers + interfaceLayers;

            // Generate later numbers layers LayerIndex minus raftLayers; with 5 raft layers these
            // run from -5 to -1, and this call sets -6 before any of them.
            Planner.SetLayer(-raftLayers - 1);

            // Only the single base layer uses the model extruder; every later stage is printed
            // with the raft extruder selected below.
            Planner.SelectExtruder(GetConfiguration().ES_ExtruderNrModel);
            Planner.IsExtruderSwitched();
            Planner.n5omtHD2cnM(true, true, false);
            SetRaftFanSpeed();

            if (Planner.GetPrinterProfile().Printer.PrinterModel != PrinterModel.Endureal)
            {
                AddBrim();
            }

            // The stage order matters because CurrentZ and LayerIndex accumulate across these
            // calls.
            Generate(MoveType.Raft, 1, raftLayers);
            Planner.SelectExtruder(GetConfiguration().ES_ExtruderNrRaft);
            Generate(MoveType.RaftBottom, bottomLayers, raftLayers);

            Planner.n5omtHD2cnM(false, false, false);
            Generate(MoveType.RaftBottomSmall, bottomSmallLayers, raftLayers);

            SetFanSpeedForRaftInterface();

            Generate(MoveType.RaftInterface, interfaceLayers, raftLayers);
        }

        /// <summary>
        /// Converts a percentage to the 0–255 byte range; for example, 50 gives 50*255/100 = 127.5,
        /// stored as 127.
        /// </summary>
        protected virtual void SetRaftFanSpeed()
        {
            if (GetConfiguration().Raft_FanSpeed.HasValue)
            {
                Planner.SetFanSpeed((byte)((GetConfiguration().Raft_FanSpeed * 255 / 100) ?? 0), true);
            }
        }

        /// <summary>
        /// An explicit Raft_FanSpeed always wins. Otherwise RAFT_FAN_SPEED is applied only when the
        /// scaled area is at or below RAFT_FAN_ENABLE_AREA. If neither applies, the fan keeps the
        /// speed set earlier.
        /// </summary>
        protected virtual void SetFanSpeedForRaftInterface()
        {
            var totalArea = 0.0;

            // Calculate total area only if there is at least one layer with polygons
            if (Layers.LastOrDefault(layer => layer.GetPolygons() != null) != null)
            {
                // Area comes from the last layer with a non-null GetPolygons. With none, totalArea
                // stays 0 and the threshold branch is taken for any non-negative
                // RAFT_FAN_ENABLE_AREA.
                totalArea = Layers.LastOrDefault(layer => layer.GetPolygons() != null)!.GetPolygons()!.Select(s => s.Area()).Sum() / 100000000000000.0;
            }

            if (GetConfiguration().Raft_FanSpeed.HasValue)
            {
                Planner.SetFanSpeed((byte)((GetConfiguration().Raft_FanSpeed * 255 / 100) ?? 0), true);
            }
            else if (totalArea <= GetConfiguration().RAFT_FAN_ENABLE_AREA)
            {
                Planner.SetFanSpeed(GetConfiguration().RAFT_FAN_SPEED, true);
            }
        }

        /// <summary>
        /// Emits a raw marker such as "RaftBottom_L1" for each layer. If Layers is null, only the
        /// markers, layer numbers and Z steps are produced.
        /// </summary>
        protected virtual void Generate(MoveType area, int layers, int totalRaftLayers)
        {
            for (var i = 0; i < layers; i++)
            {
                LayerIndex++;
                // Example: layers[0].Z = 0.3 and a height of 0.2 put the base layer at 0.3 (the
                // Raft case subtracts the step again) and the first bottom layer at 0.5.
                CurrentZ = CurrentZ + GetConfiguration().RB_RaftDefaultHeight;
                Planner.SendRawCommand(area + "_L" + LayerIndex);

                Planner.SetLayer(LayerIndex - totalRaftLayers);

                if (Layers != null)
                {
                    switch (area)
                    {
                        case MoveType.Raft:
                            CurrentZ -= GetConfiguration().RB_RaftDefaultHeight;
                            GenerateAreaPaths(Layers[0], area);
                            break;
                        case MoveType.RaftBottom:
                            GenerateAreaPaths(Layers[0], area);
                            break;
                        case MoveType.RaftBottomSmall:
                            // Small-bottom and interface layers draw only the fill of slice layers
                            // 1 and 2; the base and bottom stages also draw the outlines of layer
                            // 0.
                            GenerateAreaPaths(Layers[1], area, true);
                            break;
                        case MoveType.RaftInterface:
                            GenerateAreaPaths(Layers[2], area, true);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("area");
                    }
                }
            }
        }

        /// <summary>
        /// Takes the first segment in list order, then repeatedly the segment sharing an exact
        /// endpoint with Planner.Cursor. When none touches, FindNearestSegment returns null and the
        /// next pass restarts from the first remaining segment with start set.
        /// </summary>
        protected virtual void PlanPaths(List<ExtrusionSegment> segments, MoveType moveType, bool liftOnJump)
        {
            var copy = new List<ExtrusionSegment>();

            copy.AddRange(segments);

            ExtrusionSegment? starting = null;

            while (copy.Count > 0)
            {
                var start = false;

                if (starting == null)
                {
                    starting = copy.First();
                    start = true;
                }
                else
                {
                    starting = FindNearestSegment(copy, Planner.Cursor);
                }

                if (starting != null)
                {
                    AddPath(starting, start, moveType, false, liftOnJump);
                    copy.Remove(starting);
                }
            }
        }

        /// <param name="fillOnly">Generates fill only, without outline polygons</param>
        /// <param name="liftOnJump">Lifts head above the layer on long jumps</param>
        protected void GenerateAreaPaths(SliceLayer? layer, MoveType area, bool fillOnly = false, bool liftOnJump = true)
        {
            if (layer == null)
            {
                return;
            }

            // Fill chains come first; each outline segment is added below as a one-segment path at
            // the current Z.
            var list = GroupConnectedSegments(layer.Fill ?? new List<ExtrusionSegment>());

            if (fillOnly == false && layer.GetOutlines() != null && layer.GetOutlines()!.Any())
            {
                foreach (var polygon in layer.GetOutlines()!)
                {
                    list.AddRange(polygon.ToSegments3D(CurrentZ).Select(s => new List<ExtrusionSegment>() { s }));
                }
            }

            if (fillOnly == false && layer.lvmagy6nayw() != null && layer.lvmagy6nayw()!.Any())
            {
                foreach (var polygon in layer.lvmagy6nayw()!)
                {
                    list.AddRange(polygon.ToSegments3D(CurrentZ).Select(s => new List<ExtrusionSegment>() { s }));
                }
            }

            // Only the first segment of each chosen path may travel as a jump; later segments of
            // the chain continue from the previous end point.
            while (list.Any())
            {
                var path = FindClosestPath(list, out var jump);
                list.Remove(path);

                foreach (var segment in path)
                {
                    AddPath(segment, jump, area, false, liftOnJump);
                    jump = false;
                }
            }
        }

        /// <summary>Groups segments into chains where each segment starts at the end of the previous one</summary>
        private List<List<ExtrusionSegment>> GroupConnectedSegments(List<ExtrusionSegment> segments)
        {
            var list = new List<List<ExtrusionSegment>>();

            var copy = new List<ExtrusionSegment>();

            copy.AddRange(segments);

            ExtrusionSegment? starting = null;
            while (copy.Count > 0)
            {
                if (starting == null)
                {
                    starting = copy.First();

                    // With one segment left the second is null and the first stays as is.
                    // FindNearestSegment makes the same Reverse call before a chain goes on
                    // from a segment matched by its EndPoint.
                    if (starting.StartPoint == copy.ElementAtOrDefault(1)?.EndPoint)
                    {
                        starting.Reverse();
                    }

                    list.Add(new List<ExtrusionSegment>());
                }
                else
                {
                    // A null result breaks the chain; the next pass sees starting as null and
                    // opens a new chain from the first remaining segment.
                    starting = FindNearestSegment(copy, starting.EndPoint);
                }

                if (starting != null)
                {
                    list.Last().Add(starting);
                    copy.Remove(starting);
                }
            }

            return list;
        }

        /// <summary>Finds best path for current position, counting jumps and distance</summary>
        private List<ExtrusionSegment>? FindClosestPath(IEnumerable<List<ExtrusionSegment>> paths, out bool jump)
        {
            jump = true;

            var distance = double.MaxValue;

            var reverse = false;

            List<ExtrusionSegment>? closest = null;

            foreach (var polygon in paths)
            {
                var distanceToLatestPointFromFirst = Planner.Cursor.Distance2Squared(polygon.First().StartPoint);
                if (distanceToLatestPointFromFirst < distance)
                {
                    distance = distanceToLatestPointFromFirst;
                    closest = polygon;
                    reverse = false;
                }

                var distanceToLatestPointFromLast = Planner.Cursor.Distance2Squared(polygon.Last().EndPoint);
                if (distanceToLatestPointFromLast < distance)
                {
                    distance = distanceToLatestPointFromLast;
                    closest = polygon;
                    reverse = true;
                }

                // Don't jump to next polygon by hovering if it is close enough to not cause material stringing
                if (Math.Abs(distance) <= GetConfiguration().SimplifyPolygonSupport * GetConfiguration().SimplifyPolygonSupport)
                {
                    if (Math.Abs(Planner.Cursor.Z - CurrentZ) < 0.01)
                    {
                        jump = false;
                    }

                    break;
                }
            }

            // Reaching a path from its end flips both the segment order and each segment, so
            // extrusion runs continuously from the near end.
            if (reverse)
            {
                closest!.Reverse();
                closest.ForEach(s => s.Reverse());
            }

            return closest;
        }

        /// <summary>
        /// Returns the first segment in list order whose StartPoint or EndPoint equals the point
        /// exactly, or null. Reversing a segment changes the object that is still held in the
        /// caller's list.
        /// </summary>
        protected virtual ExtrusionSegment? FindNearestSegment(List<ExtrusionSegment> segments, Point3 point)
        {
            ExtrusionSegment? found = null;

            foreach (var segment in segments)
            {
                // A match by EndPoint calls Reverse before returning, so callers continue
                // from the other end.
                if (segment.StartPoint == point)
                {
                    found = segment;
                    break;
                }
                else if (segment.EndPoint == point)
                {
                    found = segment;
                    found.Reverse();
                    break;
                }
            }

            return found;
        }

        /// <summary>Adds an extrusion move along the segment, splitting it where it crosses the edge offset</summary>
        /// <param name="segment"></param>
        /// <param name="first">Is jump from anything to its starting-point</param>
        protected virtual void AddPath(ExtrusionSegment segment, bool first, MoveType moveType, bool splitAtEdge = true, bool liftOnJump = false)
        {
            // Splits only on a strict crossing of Y = 100; an endpoint lying exactly on 100 is not
            // split. Example: Y 90→110 becomes two moves meeting at (XAtY(100), 100).
            if (
                splitAtEdge == true &&
                (
                    (segment.StartPoint.Y < 100d && segment.EndPoint.Y > 100d) ||
                    (segment.EndPoint.Y < 100d && segment.StartPoint.Y > 100d)
                )
            )
            {
                var fixedPoint = new Point3(segment.XAtY(100d), 100d, segment.EndPoint.Z);

                var fixSegment = new ExtrusionSegment(segment.StartPoint, fixedPoint);
                var restSegment = new ExtrusionSegment(fixedPoint, segment.EndPoint);

                AddPath(fixSegment, first, moveType, false, liftOnJump);
                // The second half continues from the split point, so it never jumps or lifts.
                AddPath(restSegment, false, moveType, false, false);

                return;
            }

            var mustJump = Planner.yGgmRZDVOeq();
            var sqrDistance = Planner.Cursor.Distance2Squared(segment.StartPoint);

            // Travel happens when the planner demands it, when the cursor is more than 0.1 away
            // (0.01 squared), or on the first segment. A cursor 0.05 away gives 0.0025, so the
            // segment is extruded in place.
            if ((mustJump || sqrDistance > 0.01f) || first == true)
            {
                var longJump = mustJump || sqrDistance > minMoveLengthSquared;

                if (longJump)
                {
                    Planner.EBymRzghGTX();
                }

                // Lifting 0.4 before the horizontal move and lowering afterwards keeps the nozzle
                // off the printed layer during long travels.
                if (liftOnJump == true && longJump)
                {
                    Planner.MoveIdle(z: CurrentZ + 0.4f);

                    Planner.IsExtruderSwitched();
                    Planner.MoveIdle(segment.StartPoint.X, segment.StartPoint.Y, CurrentZ + 0.4f);
                    Planner.MoveIdle(z: CurrentZ); // Fix, for printer to lower head to desired height
                }
                else
                {
                    Planner.IsExtruderSwitched();
                    Planner.MoveIdle(segment.StartPoint.X, segment.StartPoint.Y, CurrentZ);
                }

                // A forced jump calls ExtrudeIdle afterwards and an ordinary long jump calls
                // BpbmtmDHJft. Short moves call neither.
                if (mustJump)
                {
                    Planner.ExtrudeIdle();
                }
                else if (longJump)
                {
                    Planner.BpbmtmDHJft();
                }
            }

            // Both values come from the printer profile's configuration for the given move type,
            // so each raft stage can print at its own speed and flow.
            var feedRate = c8hGtMe3x4wAAuQUvhO.MoveSettings.GetFeedRate(moveType, Planner.GetPrinterProfile().Configuration);
            var extrusionMultiplier = c8hGtMe3x4wAAuQUvhO.MoveSettings.GetExtrusionMultiplier(moveType, Planner.GetPrinterProfile().Configuration);

            // One branch passes the segment's own amount. The other adds it to ExtrusionLength and
            // passes the running total.
            if (Planner.IsPrinterBusy())
            {
                Planner.SendMove(segment.EndPoint.X, segment.EndPoint.Y, CurrentZ, feedRate, segment.Length() * extrusionMultiplier, moveType);
            }
            else
            {
                Planner.ExtrusionLength += segment.Length() * extrusionMultiplier;
                Planner.SendMove(segment.EndPoint.X, segment.EndPoint.Y, CurrentZ, feedRate, Planner.ExtrusionLength, moveType);
            }

            // Later nearest-segment and nearest-path lookups start from this point, so the cursor
            // must be updated after every move.
            Planner.Cursor = segment.EndPoint;
        }

        /// <summary>
        /// Gated on GetPolygons but queues GetOutlines of layer 0 at the current Z. It starts at
        /// the first fill segment's start when one exists and passes null otherwise.
        /// </summary>
        protected virtual void AddBrim()
        {
            if (Layers?[0]?.GetPolygons() == null)
            {
                return;
            }

            var list = new List<List<LongPair>>();

            list.AddRange(Layers[0].GetOutlines()!);

            var startPoint = Layers[0]?.Fill?.FirstOrDefault()?.StartPoint;

            Planner.QueueMove(CurrentZ, list, startPoint);
        }
    }
}
