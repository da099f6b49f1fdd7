/*
 * Estimates how long a command package takes to print and builds a timeline of timed entries for
 * it. The command list is cut into equal chunks, one per processor, and each chunk runs in
 * parallel through its own extruder planner and block calculator. The per-chunk timelines are then
 * shifted so their times add up, joined into one list, and the index of each layer's last entry is
 * written back into the package. Where selects the package and clears cached results. Priority and
 * Items compute lazily, and Where must be called before either. The header's schema version picks
 * the planner profile and timing calculator.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ExtruderCommands;
using FilterQueries;

namespace GCodePlanning
{
    public sealed class GcodePlanner : IFilterQuery
    {
        /// <summary>
        /// Set by Where and read by every calculation; it stays null until Where has been called.
        /// </summary>
        FilterOptions package;
        /// <summary>
        /// Cached estimate; null means it must be recomputed on the next Priority call.
        /// </summary>
        uint? estimatedPrintTimeSeconds;
        /// <summary>
        /// Read from the package header in Where; selects the profile and timing calculator.
        /// </summary>
        PrinterModel2 schemaVersion;

        public GcodePlanner()
        {
            calculatingPackages = new List<ListItem>();
        }

        /// <summary>
        /// Computes on first use, then returns the cache; computing also fills calculatingPackages
        /// as a side effect.
        /// </summary>
        public uint Priority()
        {
            if (estimatedPrintTimeSeconds is null)
            {
                estimatedPrintTimeSeconds = CalculatePrintTimeWithMulticore();
            }
            return estimatedPrintTimeSeconds.Value;
        }

        public IEnumerable<ListItem> Items()
        {
            // An empty list means nothing has been computed for the current package, so the
            // computation runs now and refreshes the cached estimate too.
            if (calculatingPackages.Count == 0)
                estimatedPrintTimeSeconds = CalculatePrintTimeWithMulticore();

            return calculatingPackages;
        }

        public IFilterQuery Where(FilterOptions package)
        {
            // The test is by reference, so passing the same object keeps cached results, while a
            // different object with equal content forces a reset.
            if (ReferenceEquals(this.package, package))
                return this;

            // The cache and the list are cleared together because the computation appends with
            // AddRange and would otherwise mix old and new entries.
            estimatedPrintTimeSeconds = null;
            calculatingPackages.Clear();
            this.package = package;
            var header = package.Header;
            schemaVersion = header.GetSchemaVersion();

            return this;
        }

        /// <summary>
        /// Both M200 versions share one profile. An unrecognised version yields null, which is
        /// passed on to the ExtruderPlanner constructor.
        /// </summary>
        private PrinterSensors.PrinterSensorBase GetPlannerProfile()
        {
            switch (schemaVersion)
            {
                case PrinterModel2.M200_V01:
                case PrinterModel2.M200_V02:
                    return new DefaultPlannerProfile();

                case PrinterModel2.M120_V01:
                    return new Model120PlannerProfile();

                case PrinterModel2.M300_V01:
                    return new Model300PlannerProfile();
            }
            return null;
        }

        /// <summary>
        /// Mirrors GetPlannerProfile: one timing calculator per schema version, null for an
        /// unrecognised one.
        /// </summary>
        private TimingCalculatorBase GetTimingCalculator()
        {
            switch (schemaVersion)
            {
                case PrinterModel2.M200_V01:
                case PrinterModel2.M200_V02:
                    return new PulseTiming.PulseTimingCalculator();

                case PrinterModel2.M120_V01:
                    return new Model120BlockProfile();

                case PrinterModel2.M300_V01:
                    return new Model300BlockProfile();
            }
            return null;
        }

        uint CalculatePrintTimeWithMulticore()
        {
            ConcurrentQueue<Exception> exceptions = new ConcurrentQueue<Exception>();
            int threadCount = Environment.ProcessorCount;
            // Chunk size is the command count divided by the thread count, rounded up. For
            // example, 10 commands on 4 threads give part 3 and the ranges [0,3), [3,6), [6,9) and
            // [9,10).
            int part = (int)Math.Ceiling((float)package.GetCommands().Count
                / (float)threadCount);
            List<ListItem>[] cpts = new List<ListItem>[threadCount];
            ExtruderPlanner[] planners = new ExtruderPlanner[threadCount];
            BlockCalculator[] blockCalcs = new BlockCalculator[threadCount];
            uint[] times = new uint[threadCount];
            // Each iteration builds its own planner, calculator and list and writes only to slot i
            // of the arrays, so the workers share no mutable state.
            Parallel.For(0, threadCount, i =>
            {
                try
                {
                    ExtruderPlanner planner = new ExtruderPlanner(GetPlannerProfile());
                    planners[i] = planner;
                    BlockCalculator blockCalc = new BlockCalculator(GetTimingCalculator());
                    blockCalcs[i] = blockCalc;
                    List<ListItem> cpt = new List<ListItem>();
                    cpts[i] = cpt;
                    int startIndex = i * part;
                    int stopIndex = startIndex + part;
                    uint lastTs = 0;
                    if (stopIndex > package.GetCommands().Count)
                        stopIndex = package.GetCommands().Count;
                    // A chunk may begin mid-layer, so the layer is seeded from the nearest layer
                    // command at or before its first index.
                    int currentLayer = GetLastLayer(package.GetCommands(), startIndex);
                    for (; startIndex < stopIndex; startIndex++)
                    {
                        // While the planner is extruding, one pending block is timed before each
                        // new command is added.
                        if (planner.CurrentlyExtruding())
                            FillBlocks(planner, blockCalc, cpt, ref lastTs);
                        ProcessCommand(startIndex, planner, blockCalc, cpt, ref currentLayer, ref lastTs);
                    }
                    // Drains the segments still queued once the chunk's commands are used up, so
                    // the chunk's final time is complete.
                    PureLinearSegments(planner, blockCalc, cpt, ref lastTs);
                    // Each chunk's clock starts at 0, so times[i] is that chunk's duration alone.
                    times[i] = lastTs;
                }
                catch (Exception e)
                {
                    // A failure is stored rather than thrown, so the other chunks still run to
                    // completion.
                    exceptions.Enqueue(e);
                }
            });

            // All collected failures are raised together, before calculatingPackages is touched.
            if (exceptions.Count() > 0)
                throw new AggregateException(exceptions);

            for (int i = 0; i < cpts.Length; i++)
            {
                if (i > 0)
                    cpts[i].ForEach(x => x.SetTime(x.GetTime() + (cpts[i - 1].LastOrDefault()?.GetTime() ?? 0u)));

                calculatingPackages.AddRange(cpts[i]);
            }
            // Maps each layer number to the index of its last entry. Layers [1,1,2,2,2,3] give
            // {1:1, 2:4} in the loop, and then 3:5 below. Layers must appear in contiguous runs,
            // because a layer that comes back after a different one makes Add throw on the
            // duplicate key.
            Dictionary<int, int> layers = new Dictionary<int, int>();
            // First throws when no entries were produced at all.
            int currLayer = calculatingPackages.First().Layer;
            for (int i = 0; i < calculatingPackages.Count; i++)
            {
                ListItem cpt = calculatingPackages[i];
                if (currLayer != cpt.Layer)
                {
                    layers.Add(currLayer, i - 1);
                    currLayer = cpt.Layer;
                }
            }
            // The final run of layers never reaches the change branch, so it is closed here.
            if (!layers.ContainsKey(calculatingPackages.Last().Layer))
                layers.Add(calculatingPackages.Last().Layer, calculatingPackages.Count - 1);

            // Enumerable.Sum has no uint overload, so the values are widened to long for the sum.
            uint totalTime = (uint)times.Sum(x => (long)x);

            package.SetLayerCommandsIndexes(layers);

            // Integer division truncates; for example, 12345 becomes 12.
            return totalTime / 1000;
        }

        /// <summary>
        /// Scans backward from index, including index itself, down to element 0. Returns
        /// int.MinValue when no layer command is found.
        /// </summary>
        int GetLastLayer(List<ModelItem> commands, int index)
        {
            for (; index >= 0; index--)
            {
                LayerHeightCommand cmd = commands[index] as LayerHeightCommand;
                if (cmd != null)
                    return cmd.GetLayerNumber();
            }
            return int.MinValue;
        }

        /// <summary>
        /// Takes the planner's next moving segment, adds its computed duration to the running time
        /// and records an entry stamped with time / 1000. It returns null when nothing is queued,
        /// which ends the loop in PureLinearSegments.
        /// </summary>
        private static PlanStep FillBlocks(ExtruderPlanner planner, BlockCalculator blockCalc, List<ListItem> cpts, ref uint time)
        {
            PlanStep block = planner.GetNextMovingSegment();
            if (block == null)
                return null;
            planner.ResetExtrudePartToZero();
            time += blockCalc.Calc(block);
            ListItem entry = new ListItem();
            entry.SetCommandIndex(block.CommandIndex);
            entry.SetTime(time / 1000);
            entry.Layer = block.Layer;
            cpts.Add(entry);
            return block;
        }

        /// <summary>
        /// Calls FillBlocks repeatedly until the planner has no segment left.
        /// </summary>
        private void PureLinearSegments(ExtruderPlanner planner, BlockCalculator blockCalc, List<ListItem> cpts, ref uint time)
        {
            PlanStep block = null;
            do
            {
                block = FillBlocks(planner, blockCalc, cpts, ref time);
            } while (block != null);
        }

        /// <summary>
        /// Sends a purge program to a fixed X/Y point in the profile's scaled units, then queues a
        /// linear move there, keeping Z, E and feed rate. Unknown program types return false and
        /// queue nothing. Casting truncates toward zero, so a scale of 1 turns -2.5 into -2.
        /// </summary>
        private bool ProcessCommand(ExtruderPlanner planner, PurgeCommand purge, int index, int layer)
        {
            float tilesLargeX = planner.GetProfile().VelocityX();
            float tilesLargeY = planner.GetProfile().VelocityY();
            float parkingf = 67.5F;
            float wipingXf = 150;
            float wipingYf = 149.5F;
            float fastWipingXf = -2.5F;
            float fastWipingOffsetF = 15F;
            float splineGarbageYOffset = 36;
            switch (purge.GetProgramType())
            {
                case ExtruderCommand.GarbageCenter:
                    planner.X = (int)(parkingf * tilesLargeX);
                    planner.Y = (int)(wipingXf * tilesLargeY);
                    break;

                case ExtruderCommand.ExtruderSwitchingToModelSlow:
                    planner.X = (int)(wipingYf * tilesLargeX);
                    planner.Y = (int)(154.50F * tilesLargeY);
                    break;

                case ExtruderCommand.ExtruderSwitchingToSupportSlow:
                    planner.X = (int)(fastWipingXf * tilesLargeX);
                    planner.Y = (int)(154.50F * tilesLargeY);
                    break;

                case ExtruderCommand.ExtruderSwitchingToModelFast:
                    // The fast variants sit 15 units inward of the slow ones: 149.5 - 15 = 134.5
                    // for model and -2.5 + 15 = 12.5 for support.
                    planner.X = (int)((wipingYf - fastWipingOffsetF) * tilesLargeX);
                    planner.Y = (int)(154.50F * tilesLargeY);
                    break;

                case ExtruderCommand.ExtruderSwitchingToSupportFast:
                    planner.X = (int)((fastWipingXf + fastWipingOffsetF) * tilesLargeX);
                    planner.Y = (int)(154.50F * tilesLargeY);
                    break;

                case ExtruderCommand.ExtruderSwitchingToModelBrushAvoid:
                    planner.X = (int)((parkingf + 30) * tilesLargeX);
                    planner.Y = (int)((wipingXf - 10) * tilesLargeY);
                    break;

                case ExtruderCommand.ExtruderSwitchingToSupportBrushAvoid:
                    planner.X = (int)((parkingf - 30) * tilesLargeX);
                    planner.Y = (int)((wipingXf - 10) * tilesLargeY);
                    break;

                case ExtruderCommand.ExtruderSwitchingToModelGarbageSide:
                    planner.X = (int)((parkingf - splineGarbageYOffset) * tilesLargeX);
                    planner.Y = (int)(wipingXf * tilesLargeY);
                    break;

                case ExtruderCommand.ExtruderSwitchingToSupportGarbageSide:
                    planner.X = (int)((parkingf + splineGarbageYOffset) * tilesLargeX);
                    planner.Y = (int)(wipingXf * tilesLargeY);
                    break;

                case ExtruderCommand.ExtruderSwitchingToModelGarbageOutSide:
                    planner.X = (int)((parkingf - 50) * tilesLargeX);
                    planner.Y = (int)(wipingXf * tilesLargeY);
                    break;

                case ExtruderCommand.ExtruderSwitchingToSupportGarbageOutSide:
                    planner.X = (int)((parkingf + 50) * tilesLargeX);
                    planner.Y = (int)(wipingXf * tilesLargeY);
                    break;

                case ExtruderCommand.HotendCleaningPosition:
                    planner.X = (int)((parkingf) * tilesLargeX);
                    planner.Y = (int)(13 * tilesLargeY);
                    break;

                case ExtruderCommand.LoadingModelMaterial:
                    planner.X = (int)((parkingf + 50) * tilesLargeX);
                    planner.Y = (int)(15.5F * tilesLargeY);
                    break;

                case ExtruderCommand.LoadingSupportMaterial:
                    planner.X = (int)((parkingf - 50) * tilesLargeX);
                    planner.Y = (int)(15.5F * tilesLargeY);
                    break;

                default:
                    return false;
            }
            return planner.AddLinear(planner.X,
                planner.Y,
                planner.Z,
                planner.E,
                planner.CurrentFeedRate,
                planner.SpeedLimit,
                index,
                layer);
        }

        /// <summary>
        /// Applies the command at index to this worker's planner and returns what AddLinear
        /// returns, or false for commands that queue no move. It may also advance currentLayer and
        /// the running time through the ref parameters.
        /// </summary>
        private bool ProcessCommand(int index, ExtruderPlanner planner, BlockCalculator blockCalc, List<ListItem> cpts, ref int currentLayer, ref uint time)
        {
            ModelItem cmd = package.GetCommands()[index];
            switch (cmd.GetCommandType())
            {
                case 1:
                    MoveCommand moveCommand = cmd as MoveCommand;
                    // Axes missing from the command keep the planner's previous value.
                    planner.X = moveCommand.X ?? planner.X;
                    planner.Y = moveCommand.Y ?? planner.Y;
                    planner.Z = moveCommand.Z ?? planner.Z;
                    planner.E = moveCommand.E ?? planner.E;
                    return planner.AddLinear(planner.X,
                        planner.Y,
                        planner.Z,
                        planner.E,
                        planner.CurrentFeedRate,
                        planner.SpeedLimit,
                        index,
                        currentLayer);

                case 2:
                    SpeedCommand speedCommand = cmd as SpeedCommand;
                    // The new feed rate takes effect through a linear step added at the unchanged
                    // position.
                    planner.CurrentFeedRate = (uint)speedCommand.Value;
                    return planner.AddLinear(planner.X,
                        planner.Y,
                        planner.Z,
                        planner.E,
                        planner.CurrentFeedRate,
                        planner.SpeedLimit,
                        index,
                        currentLayer);

                case 3:
                    HomeCommand homeCommand = cmd as HomeCommand;
                    // Each homed axis is set to 0, and the others stay where they are.
                    planner.X = homeCommand.GetAxes().X ? 0 : planner.X;
                    planner.Y = homeCommand.GetAxes().Y ? 0 : planner.Y;
                    planner.Z = homeCommand.GetAxes().Z ? 0 : planner.Z;
                    planner.E = homeCommand.GetAxes().E ? 0 : planner.E;
                    return planner.AddLinear(planner.X,
                        planner.Y,
                        planner.Z,
                        planner.E,
                        planner.CurrentFeedRate,
                        planner.SpeedLimit,
                        index,
                        currentLayer);

                case 4:
                    RelativeMoveCommand relativeMoveCommand = cmd as RelativeMoveCommand;
                    planner.X = relativeMoveCommand.X ?? planner.X;
                    planner.Y = relativeMoveCommand.Y ?? planner.Y;
                    planner.Z = relativeMoveCommand.Z ?? planner.Z;
                    planner.E = relativeMoveCommand.E ?? planner.E;
                    return planner.AddLinear(planner.X,
                        planner.Y,
                        planner.Z,
                        planner.E,
                        planner.CurrentFeedRate,
                        planner.SpeedLimit,
                        index,
                        currentLayer);

                case 5:
                    // The current segment is closed without queuing a move.
                    planner.EndSegment();
                    return false;

                case 7:
                    SpeedLimitCommand speedLimitCommand = cmd as SpeedLimitCommand;
                    // The limit is stored for later moves, and no step is queued.
                    planner.SpeedLimit = speedLimitCommand.GetLimit();
                    return false;

                case 12:
                    // Pending motion is drained first so the entry's time includes everything
                    // before the hold; then the hold time is added and the wait gets its own
                    // timeline entry.
                    planner.EndSegment();
                    PureLinearSegments(planner, blockCalc, cpts, ref time);
                    WaitCommand waitCommand = cmd as WaitCommand;
                    time += waitCommand.GetHoldTime();
                    ListItem entry = new ListItem();
                    entry.SetCommandIndex(index);
                    entry.SetTime(time / 1000);
                    entry.Layer = currentLayer;
                    cpts.Add(entry);
                    return false;

                case 16:
                    // Updates the caller's layer through ref, so later entries in this chunk carry
                    // the new number.
                    currentLayer = (cmd as LayerHeightCommand).GetLayerNumber();
                    return false;

                case 17:
                    return ProcessCommand(planner, cmd as PurgeCommand, index, currentLayer);

                // These command types do not affect the timing and are skipped.
                case 6:
                case 8:
                case 9:
                case 10:
                case 11:
                case 13:
                case 14:
                case 15:
                case 18:
                case 19:
                case 20:
                    return false;

                default:
                    // An unrecognised type throws here; the worker catches it and
                    // CalculatePrintTimeWithMulticore re-raises it inside an AggregateException.
                    throw new ArgumentException(StringLookup.StringTable.Get(34894));
            }
        }

        /// <summary>
        /// The joined, time-shifted timeline. Where clears it, CalculatePrintTimeWithMulticore
        /// fills it, and Items returns this same list.
        /// </summary>
        List<ListItem> calculatingPackages;
    }
}
