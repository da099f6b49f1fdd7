/*
 * Writes the raft under a print as printer commands, layer by layer, through a PrinterController.
 * Release runs the whole sequence: it selects the raft extruder, sets the fans and may queue a
 * move to the raft start. It then emits the Raft, RaftBottom, RaftGrid and RaftInterface runs in
 * that order, switching extruder before the last grid layer and before the interface. Generate
 * raises the shared currentHeight and passes each layer to EmitSlice, which orders paths by
 * distance from the controller's Cursor and sends each segment to EmitPath for travel, retraction,
 * priming and extrusion. Release needs the constructor that takes the layer list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Slicing.Session;
using Raft.Layers;
using Printing.Enums;
using PrinterControl;
using Lifecycle.Disposal;
using PolygonGeometry;
using PolygonSets;
using Melvidor.PrintFeatures;

namespace RaftPlanning
{
    public class RaftGenerator : IDisposalHook
    {
        protected PrinterController gcodeWriter;
        protected List<Layer> slices;
        /// <summary>
        /// Z height used for every emitted move. It starts at the first layer's Depth and rises by
        /// RB_RaftDefaultHeight for each generated layer except Raft layers.
        /// </summary>
        protected double currentHeight;
        protected Melvidor.Configuration.Configuration Settings()
        {
            return context.Configuration;
        }
        protected ISlicingSession context;
        /// <summary>
        /// Kept squared so it compares directly with squared distances. For example, R_MinLength 2
        /// gives 4.
        /// </summary>
        private readonly float minTravelLengthSquared;

        /// <summary>
        /// Sets only the controller and session, so slices stays null and minTravelLengthSquared
        /// stays zero.
        /// </summary>
        public RaftGenerator(PrinterController controller, ISlicingSession session)
        {
            gcodeWriter = controller;
            context = session;
        }

        public RaftGenerator(List<Layer> layers, PrinterController controller, ISlicingSession session)
        {
            // Reads layers[0], so the list needs at least one layer.
            currentHeight = layers[0].Depth;
            slices = layers;
            gcodeWriter = controller;
            context = session;
            minTravelLengthSquared = Settings().R_MinLength * Settings().R_MinLength;
        }

        public virtual void Release()
        {
            // Every Generate call increments this first. With 3 slices the setup layer is -4 and
            // the slices become -3, -2 and -1.
            var layerNr = -slices.Count - 1;
            gcodeWriter.SetLayer(layerNr);
            gcodeWriter.CanSelectExtruder(Settings().ES_ExtruderNrRaft);
            gcodeWriter.IsExtruderSwitched();
            // The fan is on for raft and bottom layers, off for grid layers, and set again before
            // the interface.
            gcodeWriter.SetFanState(true, true);

            ApplyFanSpeed();

            if (gcodeWriter.GetPrinterProfile().Printer.GetPrinterModel() != Melvidor.Printers.Enums.PrinterModel.Endureal)
            {
                MoveToRaftStart();
            }

            // Shared index into slices. Each Generate method consumes one contiguous run of its
            // style from here, so slices that break the Raft, Bottom, Grid, Interface order stop
            // later runs from being emitted.
            int i = 0;

            GenerateRaftLayers(ref i, ref layerNr);
            GenerateBottomLayers(ref i, ref layerNr);

            gcodeWriter.SetFanState(false, false);
            GenerateGridLayers(ref i, ref layerNr);

            ApplyFanSpeed();

            gcodeWriter.CanSelectExtruder(Settings().ES_ExtruderNrRaftSurface);

            GenerateInterfaceLayers(i, layerNr);
        }

        protected virtual void GenerateInterfaceLayers(int i, int layerNr)
        {
            while (i < slices.Count && slices[i].Style == ContourType.RaftInterface)
            {
                layerNr++;
                Generate(layerNr, i++);
            }
        }

        protected virtual void GenerateGridLayers(ref int i, ref int layerNr)
        {
            // When the last grid layer uses the raft extruder too, no switch is needed and the
            // whole grid run is emitted in one loop.
            if (Settings().ES_ExtruderNrRaft == Settings().ES_ExtruderNrRaftLastGrid)
            {
                while (i < slices.Count && slices[i].Style == ContourType.RaftGrid)
                {
                    ++layerNr;
                    Generate(layerNr, i++);
                }
                return;
            }

            // Otherwise the last RaftGrid index in the whole list marks where the extruder switch
            // happens.
            var lastGridIndex = slices.FindLastIndex(w => w.Style == ContourType.RaftGrid);

            if (lastGridIndex < 0)
            {
                return;
            }

            // For grid slices at 2, 3 and 4 with i at 2, this emits 2 and 3, then the switch
            // follows and 4 is emitted below.
            while (i < lastGridIndex && slices[i].Style == ContourType.RaftGrid)
            {
                layerNr++;
                Generate(layerNr, i++);
            }

            gcodeWriter.CanSelectExtruder(Settings().ES_ExtruderNrRaftLastGrid);

            // Emits the slice at i, which equals lastGridIndex when the grid run is contiguous.
            layerNr++;
            Generate(layerNr, i++);
        }

        protected virtual void GenerateBottomLayers(ref int i, ref int layerNr)
        {
            while (i < slices.Count && slices[i].Style == ContourType.RaftBottom)
            {
                Generate(++layerNr, i++);
            }
        }

        protected virtual void GenerateRaftLayers(ref int i, ref int layerNr)
        {
            while (i < slices.Count && slices[i].Style == ContourType.Raft)
            {
                Generate(++layerNr, i++);
            }
        }

        protected virtual void ApplyFanSpeed()
        {
            if (Settings().AutofanEnable)
            {
                if (Settings().Raft_FanSpeed != null)
                {
                    // Raft_FanSpeed is a percentage scaled to 0–255. For example, 50 gives 127
                    // after truncation.
                    gcodeWriter.SetFanSpeed((Byte)(Settings().Raft_FanSpeed * 255 / 100), true);
                }
            }
            else
            {
                gcodeWriter.SetFanSpeed(Settings().ADDITIONAL_FAN_SPEED);
            }
        }

        protected virtual void Generate(int layerNumber, int sliceIdx)
        {
            // Raising the height before the layer and undoing it for Raft layers keeps Raft layers
            // at the starting Depth. With depth 0.2 and height 0.3, Raft layers print at 0.2 and
            // the first bottom layer at 0.5.
            currentHeight += Settings().RB_RaftDefaultHeight;

            // Marker command carrying the style and slice index, sent ahead of the layer's moves.
            gcodeWriter.SendRawCommand(slices[sliceIdx].Style + "::idx::" + sliceIdx);

            gcodeWriter.SetLayer(layerNumber);

            if (slices[sliceIdx].Style == ContourType.Raft)
            {
                currentHeight -= Settings().RB_RaftDefaultHeight;
            }

            // Grid and interface layers skip the Rotation and Scale contours and emit fill only.
            EmitSlice(slices[sliceIdx], slices[sliceIdx].Style, (slices[sliceIdx].Style == ContourType.RaftGrid || slices[sliceIdx].Style == ContourType.RaftInterface));
        }

        /// <summary>
        /// Chains paths end to end. The first is emitted as first, and after that only a path
        /// touching the cursor exactly is taken. With no match, pathSegment becomes null and the
        /// next pass restarts from the first remaining path, so the loop always progresses.
        /// </summary>
        protected virtual void OrderAndEmitPaths(List<PathSegment> paths, ContourType type, bool useZaPrime)
        {
            List<PathSegment> list = new List<PathSegment>();
            list.AddRange(paths);
            PathSegment pathSegment = null;
            while (list.Count > 0)
            {
                bool flag;
                if (pathSegment == null)
                {
                    pathSegment = list.First();
                    flag = true;
                }
                else
                {
                    pathSegment = FindPathAtCursor(list, gcodeWriter.Cursor);
                    flag = false;
                }
                if (pathSegment != null)
                {
                    EmitPath(pathSegment, flag, type, cycleEndLayer: false, useZaPrime: useZaPrime);
                    list.Remove(pathSegment);
                }
            }
        }

        protected void EmitSlice(Layer layer, ContourType type, bool skipContours = false, bool useZaPrime = true)
        {
            if (layer == null)
                return;
            // Copies only the outer list, so the removal below leaves layer.Fill intact. The inner
            // lists are shared, though, so reversals in SelectNextSnake change the layer's own
            // runs.
            var fillSnakes = layer.Fill?.Select(w => w).ToList() ?? new List<List<PathSegment>>();
            if (!skipContours)
            {
                if (layer.Rotation != null && layer.Rotation.Any())
                {
                    foreach (var polygon in layer.Rotation)
                    {
                        // Each contour segment becomes a one-segment run, so it is ordered
                        // together with the fill runs.
                        fillSnakes.AddRange(polygon.ToSegments3D(currentHeight).Select(s => new List<PathSegment> { s }));
                    }
                }
                if (layer.Scale != null && layer.Scale.Any())
                {
                    foreach (var polygon in layer.Scale)
                    {
                        fillSnakes.AddRange(polygon.ToSegments3D(currentHeight).Select(s => new List<PathSegment> { s }));
                    }
                }
            }
            while (fillSnakes.Any())
            {
                if (gcodeWriter.IsExtruderReady())
                {
                    // A negative cursor makes SelectNextSnake pick by height instead of distance.
                    gcodeWriter.Cursor = new Melvidor.Data.Point3(-1.0, -1.0, 0.0);
                }

                var snake = SelectNextSnake(fillSnakes, out bool flag);

                foreach (var point in snake)
                {
                    EmitPath(point, flag, type, cycleEndLayer: false, useZaPrime: useZaPrime);
                    // Only a run's first segment can carry the travel flag; the rest continue from
                    // the previous end.
                    flag = false;
                }

                fillSnakes.Remove(snake);
            }
        }

        private List<PathSegment> SelectNextSnake(IEnumerable<List<PathSegment>> fillSnakes, out bool flag)
        {
            flag = true;

            if (gcodeWriter.Cursor.X < 0.0 || gcodeWriter.Cursor.Y < 0.0)
            {
                // With no usable cursor, the run reaching the highest Y at either end is chosen
                // and drawn in its stored direction.
                return fillSnakes.ToList().MaxBy(s => Math.Max(s.First().StartPoint.Y, s.Last().EndPoint.Y));
            }

            List<PathSegment> snake = null;
            var minDists = double.MaxValue;
            var revert = false;
            foreach (var s in fillSnakes)
            {
                // Compares squared XY distance from the cursor to both ends of each run. When the
                // end is nearer, the run is drawn backwards.
                var startDistance = gcodeWriter.Cursor.Distance2Squared(s.First().StartPoint);
                if (startDistance < minDists)
                {
                    minDists = startDistance;
                    snake = s;
                    revert = false;
                }

                var endDistance = gcodeWriter.Cursor.Distance2Squared(s.Last().EndPoint);

                if (endDistance < minDists)
                {
                    minDists = endDistance;
                    snake = s;
                    revert = true;
                }

                // Stops searching once a run is within SimplifyPolygonSupport. With 0.5 the limit
                // is 0.25 squared. If the cursor is also at the current Z, no forced travel is
                // requested.
                if (Math.Abs(minDists) <= Settings().SimplifyPolygonSupport * Settings().SimplifyPolygonSupport)
                {
                    if (Math.Abs(gcodeWriter.Cursor.Z - currentHeight) < 0.01)
                    {
                        flag = false;
                    }
                    break;
                }
            }
            if (revert)
            {
                // Reverses both the segment order and each segment, so drawing starts at the
                // former last end point.
                snake.Reverse();
                snake.ForEach(s => s.Reverse());
            }

            return snake;
        }

        protected virtual PathSegment FindPathAtCursor(List<PathSegment> paths, Melvidor.Data.Point3 cursor)
        {
            PathSegment result = null;
            foreach (PathSegment item in paths)
            {
                // Uses exact point equality. A match at EndPoint reverses that segment in place so
                // it starts at the cursor.
                if (item.StartPoint == cursor)
                {
                    result = item;
                    break;
                }
                if (item.EndPoint == cursor)
                {
                    result = item;
                    result.Reverse();
                    break;
                }
            }

            return result;
        }

        protected virtual void EmitPath(PathSegment context, bool isFirst, ContourType type, bool cycleEndLayer = true, bool useZaPrime = false)
        {
            // Splits a segment that crosses Y = 100 at its crossing point. Only the first piece
            // keeps isFirst and the lift option. Every call in this class passes false here.
            if (cycleEndLayer && ((context.StartPoint.Y < 100 && context.EndPoint.Y > 100) || (context.EndPoint.Y < 100 && context.StartPoint.Y > 100)))
            {
                var pp = new Melvidor.Data.Point3(context.XAtY(100), 100, context.EndPoint.Z);
                var firstPiece = new PathSegment(context.StartPoint, pp);
                var secondPiece = new PathSegment(pp, context.EndPoint);
                EmitPath(firstPiece, isFirst, type, cycleEndLayer: false, useZaPrime: useZaPrime);
                EmitPath(secondPiece, isFirst: false, type, cycleEndLayer: false, useZaPrime: false);
                return;
            }
            bool extruderReady = gcodeWriter.IsExtruderReady();
            double squaredGap = gcodeWriter.Cursor.Distance2Squared(context.StartPoint);
            // Travels when the extruder is ready, when the gap exceeds about 0.1 mm (0.01
            // squared), or for a run's first segment.
            if (extruderReady || squaredGap > 0.009999999776482582 || isFirst)
            {
                // With R_MinLength 2, a 1.5 mm gap travels without retracting and a 3 mm gap
                // retracts.
                bool retract = extruderReady || squaredGap > minTravelLengthSquared;
                if (retract)
                {
                    gcodeWriter.Retract();
                }
                if (useZaPrime && retract)
                {
                    // Lifts 0.4 above the layer, travels, then lowers back down.
                    gcodeWriter.MoveIdle(null, null, currentHeight + (double)0.4f);
                    gcodeWriter.IsExtruderSwitched();
                    gcodeWriter.MoveIdle(context.StartPoint.X, context.StartPoint.Y, currentHeight + (double)0.4f);
                    gcodeWriter.MoveIdle(null, null, currentHeight);
                }
                else
                {
                    gcodeWriter.IsExtruderSwitched();
                    gcodeWriter.MoveIdle(context.StartPoint.X, context.StartPoint.Y, currentHeight);
                }
                // After travel, the extruder is restored by ExtrudeIdle or by Prime, matching how
                // it was left.
                if (extruderReady)
                {
                    gcodeWriter.ExtrudeIdle();
                }
                else if (retract)
                {
                    gcodeWriter.Prime();
                }
            }
            var flowFromType = PrintFeatureExtensions.GetSpeed(type, gcodeWriter.GetPrinterProfile().Configuration);
            var feed = PrintFeatureExtensions.GetFeed(type, gcodeWriter.GetPrinterProfile().Configuration);

            if (gcodeWriter.IsPrinterBusy())
            {
                // When the printer is busy, the move carries only this segment's amount. Otherwise
                // the amount is added to the running ExtrusionLength and the total is sent: 10 mm
                // at feed 0.05 adds 0.5.
                gcodeWriter.SendMove(context.EndPoint.X, context.EndPoint.Y, currentHeight, flowFromType, context.Length() * feed, type);
            }
            else
            {
                gcodeWriter.ExtrusionLength += context.Length() * feed;
                gcodeWriter.SendMove(context.EndPoint.X, context.EndPoint.Y, currentHeight, flowFromType, gcodeWriter.ExtrusionLength, type);
            }
            // Later ordering and gap checks measure from this end point.
            gcodeWriter.Cursor = context.EndPoint;
        }

        protected virtual void MoveToRaftStart()
        {
            // Skips the move when slices is null or the first slice has no Position.
            if (slices?[0]?.Position == null)
            {
                return;
            }

            var polis = new PolygonSet(0);
            polis.AddRange(slices[0].Rotation);
            // Start of the first fill segment, or null when the first slice has no fill.
            var startPoint = slices[0]?.Fill?.FirstOrDefault()?.FirstOrDefault()?.StartPoint;
            gcodeWriter.QueueMove(currentHeight, polis, startPoint);
        }
    }
}
