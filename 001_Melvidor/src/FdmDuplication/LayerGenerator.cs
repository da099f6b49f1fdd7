/*
 * Builds a print file that repeats the already sliced Project at several copy offsets computed
 * from a cell level and a layer count. GenerateShiftedLayers drives the work: it computes the
 * offsets and may derive a placement from a cooling profile and the first-layer bounds.
 * BuildShiftedFile then splits Project into per-layer planners through SplitLayers and emits each
 * layer's blocks once per offset. CollectCommands prepends startup and raft commands, and
 * PrepareZCode fills in the header. The fields plannedLayers and copyPositions are filled during
 * generation and read later by CreateRaftBase, so raft creation works only after BuildShiftedFile
 * has run.
 */
using Clipping;
using System;
using System.Collections.Generic;
using System.Linq;
using App.FilamentProfiles;
using App.Slicing.Session;
using BinaryPacking;
using ByteEnumMessages;
using FootprintBounds;
using PolygonPaths;
using LayerSlicing;
using LongGeometry;
using Messages.ByteInt;
using Messages.Filament;
using Messages.Index;
using Messages.Numeric;
using Messages.Size;
using Messaging.Flags;
using Messaging.Optional;
using NullableMessages;
using Pipelines.Chains;
using PrinterControl;
using Printing.Enums;
using Printing.Retraction;
using Printing.Sections;
using PolygonSets;
using Raft.Generation;
using RaftPlanning;
using ShapeKinds;
using FdmSlicing;
using Validation.Models;
using ViewportSettings;
using Melvidor.Data;
using Melvidor.PrintFeatures;
using Melvidor.ZCode.Implementation.Calculators;

namespace FdmDuplication {
    /// <summary>
    /// Slicer that turns one sliced model into a multi-copy print by replaying each layer's command
    /// blocks at every copy offset.
    /// </summary>
    public class LayerGenerator : LayerSlicer
    {
        /// <summary>
        /// Leaves printerContext unassigned, so a derived type using this constructor must set it
        /// before any method that reads the session runs.
        /// </summary>
        protected LayerGenerator()
        {
        }

        /// <summary>
        /// Keeps the session, which every later step reads for the printer kind, the configuration
        /// and the hardware version.
        /// </summary>
        public LayerGenerator(PrintFile printFile, float shrinkageCompensation, ISlicingSession session) : base(printFile, shrinkageCompensation, false)
        {
            printerContext = session;
        }

        #region Methods
        public override object GenerateShiftedLayers(double celllevel, int numberOfLayers, out Point3[] planePoints, bool enableRaft, bool preview)
        {
            ReportProgress(this, 0);
            BoundingBox bounds;
            // The offsets are kept in copyPositions because CreateRaftBase later shifts the
            // first-layer footprint by each of them.
            copyPositions = CalculateVectors(celllevel, numberOfLayers, out bounds);
            // One rectangle spanning the copy bounds, with corners in the order Max, (Max.X,
            // Min.Y), Min, (Min.X, Max.Y); it is passed as both area arguments of the cooling
            // profile.
            List<PolygonSet> area = new List<PolygonSet>
            {
                new PolygonSet(0)
                {
                    new Polygon2(0)
                    {
                        bounds.Max.ToIntPoint(),
                        new Point3(bounds.Max.X, bounds.Min.Y, 0d).ToIntPoint(),
                        bounds.Min.ToIntPoint(),
                        new Point3(bounds.Min.X, bounds.Max.Y, 0d).ToIntPoint()
                    }
                }
            };
            IViewportSettings viewport = null;
            if (!preview)
            {
                // In preview the viewport stays null, which also skips the placement block below
                // and clipping of the raft in CollectCommands.
                viewport = WasteTowerSelection.PrinterProfileFactory.CreateCoolingProfile(area, area, printerContext);
            }
            Point3 supportStart = null;
            Point3 scale = null;
            Point3 transform = null;
            PrintFile file;
            List<IBinaryPacked> commands;
            if (!preview && viewport != null)
            {
                // GetFirstLayerBounds returns coordinates divided by the printer kind's Left and
                // Top, so the lines below multiply them back into machine units.
                BoundingBox modelBounds = GetFirstLayerBounds(Project);
                transform = new Point3(modelBounds.Min.X * Printer.PrinterKind().Left, modelBounds.Min.Y * Printer.PrinterKind().Top, 0d);
                // Per-axis ratio of the viewport offset to the model size; for example, OffsetX 30
                // over a model width of 20 gives scale.X = 1.5, which makes BuildShiftedFile
                // rescale waste tower blocks.
                scale = new Point3(viewport.OffsetX / modelBounds.Size.X, viewport.OffsetY / modelBounds.Size.Y, 0d);
                // supportStart becomes non-null only here; BuildShiftedFile reads a null value as
                // the request to ensure a cooled first layer.
                supportStart = new Point3(
                    modelBounds.Min.X * Printer.PrinterKind().Left - (viewport.Zoom - viewport.OffsetX / 2d) * Printer.PrinterKind().Left,
                    modelBounds.Min.Y * Printer.PrinterKind().Top - (viewport.Rotation - viewport.OffsetY / 2d) * Printer.PrinterKind().Top,
                    0d);
            }
            // planePoints is handed out before the file is built and is emptied again only if
            // generation is cancelled.
            planePoints = copyPositions.ToArray();
            file = BuildShiftedFile(copyPositions, supportStart, enableRaft, scale, transform);
            // BuildShiftedFile returns null when cancelled, and this check returns the unchanged
            // Project before that null can reach the command merge below.
            if (GetCancellationSource() != null && GetCancellationSource().IsCancellationRequested)
            {
                planePoints = Array.Empty<Point3>();
                return Project;
            }
            // Startup and raft commands go first and the copied layers follow; the start
            // configuration that SplitLayers splits off is not reused, and this list takes its
            // place.
            commands = CollectCommands(viewport, false);
            commands.AddRange(file.GetLayers());
            file.SetLayers(commands);
            PrepareZCode(file);
            return file;
        }

        /// <summary>
        /// Finalizes a built file: export preparation and temperature changes come first, so the
        /// command count set afterwards matches the final list.
        /// </summary>
        protected void PrepareZCode(PrintFile result)
        {
            result.PrepareForExport();
            result.InsertTemperatureChanges(printerContext.Configuration);
            Listener?.OnItemAdded(result);
            // The header is taken from Project, and its command count and usage fields are then
            // overwritten for the new file.
            result.Header = Project.Header;
            result.Header.SetCommandCount(result.GetLayers().Count);
            // usage must contain a Material entry, since the dictionary indexer throws
            // KeyNotFoundException otherwise; a Support entry is optional.
            IDictionary<FilamentType, FilamentProfile> usage = App.PrinterProfiles.PrinterProfileFactory.CreateProfile(printerContext.Printer.HardwareVersion).Calculate(result, printerContext.Printer.IsLegacy());
            // Usage is stored in thousandths as an int; for example, a coefficient of 1.2345
            // becomes 1234 after truncation.
            result.Header.SetMaterialUsage((int)(usage[FilamentType.Material].GetCoefficient1() * 1000d));
            FilamentProfile support;
            result.Header.SetSupportUsage(usage.TryGetValue(FilamentType.Support, out support) ? (int)(support.GetCoefficient1() * 1000d) : 0);
        }

        /// <summary>
        /// Runs a fresh printer controller through first-layer processing and an optional raft,
        /// then converts the controller's commands to binary messages for the head of the file.
        /// </summary>
        protected List<IBinaryPacked> CollectCommands(IViewportSettings raftArea = null, bool preview = false)
        {
            PrinterController controller = new PrinterController(printerContext, 0f, -1);
            controller.SetState(new PrinterController.PrintFlags { IsPrepared = true, IsFinished = true });
            SlicingWorker.ProcessFirstLayer(controller, printerContext);
            // The raft is built only when the configuration enables it and this is not a preview;
            // a multi-extruder printer without a raft gets extruder and fan setup for layer 0
            // instead.
            if (printerContext.Configuration.EnableRaft && !preview)
            {
                // CreateRaftLayer defaults to CreateRaftBase, which needs plannedLayers and
                // copyPositions, so it depends on BuildShiftedFile having run first.
                PolygonSet raft = CreateRaftLayer();
                if (raftArea != null)
                {
                    // The raft is clipped with the nonzero fill rule to the viewport snapshot, so
                    // no raft is laid outside that area.
                    Polygon2 snapshot = raftArea.GetSnapshot(0L);
                    raft = Geometry.Polygons.PolygonExtensions.Intersect(raft, new PolygonSet(0) { snapshot }, Clipper2Lib.FillRule.NonZero);
                }
                controller.SendExtruderStatus(SectionKind.RaftStart);
                RaftBuilder builder = new RaftBuilder(printerContext);
                // The locked flag comes from the viewport when there is one and is false
                // otherwise.
                builder.BuildRaft(raft, raftArea != null ? raftArea.IsLocked : false, null);
                new RaftGenerator(builder.Surfaces.ToList(), controller, printerContext).Release();
                // The raft generation is bracketed by the RaftStart and RaftEnd extruder statuses
                // on the same controller.
                controller.SendExtruderStatus(SectionKind.RaftEnd);
            }
            else if (!printerContext.Printer.IsSingleExtruder)
            {
                controller.SetLayer(0);
                controller.CanSelectExtruder(printerContext.Configuration.ES_ExtruderNrRaft);
                controller.IsExtruderSwitched();
                controller.SetFanState(true, true, false);
            }
            // Each controller command can expand into several binary commands, and they are
            // flattened in order.
            return controller.ZCode.SelectMany(command => ToBinaryCommands(command)).ToList();
        }

        /// <summary>
        /// Returns the XY extent of the special-range moves in layer 0, in coordinates divided by
        /// the printer kind's Left and Top.
        /// </summary>
        private BoundingBox GetFirstLayerBounds(PrintFile result)
        {
            // The extremes start inverted, so a layer with no matching move returns a box with min
            // above max.
            Point3 min = new Point3(double.MaxValue, double.MaxValue, 0d);
            Point3 max = new Point3(double.MinValue, double.MinValue, 0d);
            // Non-index commands have a null index, which differs from both 0 and 1; the slice
            // therefore starts at the index-0 message and keeps everything up to the index-1
            // message.
            List<IBinaryPacked> firstLayer = result.GetLayers()
                .SkipWhile(command => (command as IndexMessage)?.GetIndex() != 0)
                .TakeWhile(command => (command as IndexMessage)?.GetIndex() != 1)
                .ToList();
            RetractionPlanner.PrintState state = new RetractionPlanner.PrintState();
            foreach (IBinaryPacked command in firstLayer)
            {
                OptionalFieldsMessage move = command as OptionalFieldsMessage;
                if (move != null)
                {
                    if (PrintFeatureExtensions.IsSpecialRange(move.GetMessageType()))
                    {
                        // A missing coordinate falls back to the tracked position, which at this
                        // point still holds the value from before this command.
                        Point3 point = new Point3(
                            (move.Primary ?? state.PositionX) / (double)printerContext.Printer.PrinterKind().Left,
                            (move.Secondary ?? state.PositionY) / (double)printerContext.Printer.PrinterKind().Top,
                            0d);
                        min = new Point3(Math.Min(point.X, min.X), Math.Min(point.Y, min.Y), 0d);
                        max = new Point3(Math.Max(point.X, max.X), Math.Max(point.Y, max.Y), 0d);
                    }
                }
                else
                {
                    NullableMessage nullableMove = command as NullableMessage;
                    if (nullableMove != null && PrintFeatureExtensions.IsSpecialRange(nullableMove.GetKind()))
                    {
                        Point3 point = new Point3(
                            (nullableMove.FirstValue ?? state.PositionX) / (double)printerContext.Printer.PrinterKind().Left,
                            (nullableMove.SecondValue ?? state.PositionY) / (double)printerContext.Printer.PrinterKind().Top,
                            0d);
                        min = new Point3(Math.Min(point.X, min.X), Math.Min(point.Y, min.Y), 0d);
                        max = new Point3(Math.Max(point.X, max.X), Math.Max(point.Y, max.Y), 0d);
                    }
                }
                // The state is advanced after the bounds update for every command, including ones
                // that do not count toward the bounds.
                state.ApplyCommand(command);
            }
            return new BoundingBox(min, max);
        }

        /// <summary>
        /// Hook that lets a derived type supply a different raft outline.
        /// </summary>
        protected virtual PolygonSet CreateRaftLayer()
        {
            return CreateRaftBase();
        }

        /// <summary>
        /// The caller passes its enableRaft flag as getPreview, and this method forwards it to
        /// SplitLayers as that method's preview flag.
        /// </summary>
        private PrintFile BuildShiftedFile(List<Point3> supportPoints, Point3 supportStart = null, bool getPreview = false, Point3 scale = null, Point3 transform = null)
        {
            int progress = 0;
            ReportProgress(this, progress);
            List<IBinaryPacked> endConfiguration;
            int layerIndex;
            List<IBinaryPacked> commands;
            RetractionPlanner.PrintState state;
            PrintFile file;
            List<IBinaryPacked> startConfiguration;
            // ensureCooledFirstLayer is true exactly when no supportStart was computed, which
            // happens in preview or when there is no viewport.
            plannedLayers = SplitLayers(Project, out startConfiguration, out endConfiguration, getPreview, null, supportStart == null);
            // Rescaling runs only when both vectors exist and scale lies more than 0.01 away from
            // (1, 1); smaller deviations leave the waste tower unchanged.
            if (scale != null && transform != null && scale.Distance(new Point3(1d, 1d, 0d)) > 0.01)
            {
                // Only waste tower blocks are rescaled about transform: x' = (x - tx) * sx + tx,
                // so x 1200 with tx 1000 and sx 1.5 becomes 1300.
                foreach (RetractionPlanner.PlanBlock block in from layer in plannedLayers
                                                             from commandGroup in layer.Blocks
                                                             where commandGroup.IsWasteTower
                                                             select commandGroup)
                {
                    // previousSource tracks the original path and previousTarget the rescaled one,
                    // and both start at the block's starting position.
                    Point3 previousSource = new Point3(block.State.PositionX, block.State.PositionY, 0d);
                    block.State.PositionX = (int)((block.State.PositionX - transform.X) * scale.X + transform.X);
                    block.State.PositionY = (int)((block.State.PositionY - transform.Y) * scale.Y + transform.Y);
                    Point3 previousTarget = new Point3(block.State.PositionX, block.State.PositionY, 0d);
                    // lastExtrusion is the extrusion value the next segment is measured from.
                    int lastExtrusion = block.State.ExtrusionAmount;
                    for (int index = 0; index < block.Commands.Count; index++)
                    {
                        IBinaryPacked command = block.Commands[index];
                        OptionalFieldsMessage move = command as OptionalFieldsMessage;
                        if (move != null)
                        {
                            // The original endpoint uses the previous original position for any
                            // missing coordinate, mirroring how target is built from
                            // previousTarget.
                            Point3 source = new Point3(move.Primary ?? previousSource.X, move.Secondary ?? previousSource.Y, 0d);
                            // A new message replaces the original rather than changing it, and
                            // every field except the two coordinates and possibly Quaternary is
                            // copied unchanged.
                            OptionalFieldsMessage shifted = new OptionalFieldsMessage();
                            shifted.SetMessageType(move.GetMessageType());
                            shifted.Primary = move.Primary.HasValue ? (int)((move.Primary.Value - transform.X) * scale.X + transform.X) : null;
                            shifted.Secondary = move.Secondary.HasValue ? (int)((move.Secondary.Value - transform.Y) * scale.Y + transform.Y) : null;
                            shifted.Tertiary = move.Tertiary;
                            shifted.Tmp4 = move.Tmp4;
                            shifted.FanOne = move.FanOne;
                            shifted.FanTwo = move.FanTwo;
                            shifted.SecondZ = move.SecondZ;
                            shifted.Quaternary = move.Quaternary;
                            // Extrusion is adjusted only for moves that carry Quaternary and are
                            // not end-of-range; the other moves also leave the previous positions
                            // untouched.
                            if (!PrintFeatureExtensions.IsEndOfRange(move.GetMessageType()) && move.Quaternary.HasValue)
                            {
                                Point3 target = new Point3(shifted.Primary ?? previousTarget.X, shifted.Secondary ?? previousTarget.Y, 0d);
                                // The ratio compares the Distance2 values of the rescaled and
                                // original segments, and ratios within 0.001 of 1 leave the
                                // extrusion value as it was.
                                double ratio = previousTarget.Distance2(target) / previousSource.Distance2(source);
                                if (Math.Abs(ratio - 1d) > 0.001)
                                {
                                    if (Printer.IsLegacy())
                                    {
                                        // On legacy printers the value itself is multiplied by the
                                        // ratio.
                                        shifted.Quaternary = (int)(ratio * move.Quaternary.Value);
                                    }
                                    else
                                    {
                                        // Otherwise the extrusion delta is scaled from
                                        // lastExtrusion; for example, last 100, Quaternary 140 and
                                        // ratio 1.5 give 100 + 40 * 1.5 = 160.
                                        int extrusion = (int)Math.Round(lastExtrusion + (move.Quaternary.Value - lastExtrusion) * ratio);
                                        if (extrusion != move.Quaternary.Value)
                                        {
                                            // An inserted message carrying the original value (140
                                            // in the example) follows the move; the loop visits it
                                            // next, and the OptionalIntsMessage branch resets
                                            // lastExtrusion to 140.
                                            block.Commands.Insert(index + 1, new OptionalIntsMessage { FourthValue = move.Quaternary });
                                        }
                                        shifted.Quaternary = extrusion;
                                    }
                                }
                                // Quaternary is non-null here because the check above needs
                                // move.Quaternary.
                                lastExtrusion = shifted.Quaternary.Value;
                                previousSource = source;
                                previousTarget = target;
                            }
                            block.Commands[index] = shifted;
                            continue;
                        }
                        // Moves of this kind only get their XY rescaled and their ThirdValue
                        // copied; their extrusion is not adjusted.
                        NullableMessage nullableMove = command as NullableMessage;
                        if (nullableMove != null)
                        {
                            NullableMessage shiftedMove = new NullableMessage();
                            shiftedMove.SetKind(nullableMove.GetKind());
                            shiftedMove.FirstValue = nullableMove.FirstValue.HasValue ? (int)((nullableMove.FirstValue.Value - transform.X) * scale.X + transform.X) : null;
                            shiftedMove.SecondValue = nullableMove.SecondValue.HasValue ? (int)((nullableMove.SecondValue.Value - transform.Y) * scale.Y + transform.Y) : null;
                            shiftedMove.ThirdValue = nullableMove.ThirdValue;
                            block.Commands[index] = shiftedMove;
                            continue;
                        }
                        // Covers both existing messages and those inserted above, keeping
                        // lastExtrusion in line with the unscaled stream.
                        OptionalIntsMessage extrusionReset = command as OptionalIntsMessage;
                        if (extrusionReset != null)
                        {
                            if (extrusionReset.FourthValue.HasValue)
                            {
                                lastExtrusion = extrusionReset.FourthValue.Value;
                            }
                            continue;
                        }
                        FlagsMessage flags = command as FlagsMessage;
                        // A ResetE flag zeroes the extrusion base for the next segments.
                        if (flags != null && flags.GetFlags2().ResetE)
                        {
                            lastExtrusion = 0;
                        }
                    }
                }
            }
            // Rescaling accounts for the first 3 percent of progress.
            progress += 3;
            ReportProgress(this, progress);
            layerIndex = 0;
            commands = new List<IBinaryPacked>();
            state = new RetractionPlanner.PrintState();
            // Layers whose job index is negative are dropped from the output entirely.
            while (layerIndex < plannedLayers.Count)
            {
                if (plannedLayers[layerIndex].Job.GetIndex() < 0)
                {
                    layerIndex++;
                }
                else
                {
                    commands.Add(plannedLayers[layerIndex].Job);
                    // Blocks form the outer loop and copies the inner one, so each block is
                    // printed at every offset before the next block starts.
                    for (int blockCount = plannedLayers[layerIndex].Blocks.Count, blockIndex = 0; blockIndex < blockCount; blockIndex++)
                    {
                        for (int copyIndex = 0; copyIndex < supportPoints.Count; copyIndex++)
                        {
                            RetractionPlanner.PlanBlock block = plannedLayers[layerIndex].Blocks[blockIndex];
                            // Wipe blocks are emitted only for the first copy offset.
                            if (copyIndex == 0 || !block.IsWipeBlock)
                            {
                                // The state is passed by ref and shared across every block and
                                // copy, so each block's output follows on from whatever was
                                // emitted just before it.
                                IEnumerable<IBinaryPacked> blockCommands = block.GetCommands(printerContext, ref state, supportStart, supportPoints[copyIndex]);
                                commands.AddRange(blockCommands);
                                // Layer progress maps to 3 through 92; for example, layer 45 of
                                // 100 gives (int)40.5 + 3 = 43, and progress is reported only when
                                // it rises.
                                int current = (int)(layerIndex / (double)plannedLayers.Count * 90d) + 3;
                                if (current > progress)
                                {
                                    progress = current;
                                    ReportProgress(this, progress);
                                }
                                if (GetCancellationSource() != null && GetCancellationSource().IsCancellationRequested)
                                {
                                    return null;
                                }
                            }
                        }
                    }
                    layerIndex++;
                }
            }
            // The end configuration follows the last layer; it holds no index messages, since
            // SplitLayers removed them.
            commands.AddRange(endConfiguration);
            file = new PrintFile(null) { Header = Project.Header };
            file.SetLayers(commands);
            // The final step adds 6, so progress finishes at 98 or below.
            progress += 6;
            ReportProgress(this, progress);
            if (GetCancellationSource() != null && GetCancellationSource().IsCancellationRequested)
            {
                return null;
            }
            return file;
        }

        /// <summary>
        /// Divides a file into its leading commands, one RetractionPlanner per index message, and
        /// the trailing commands after the last model command.
        /// </summary>
        protected List<RetractionPlanner> SplitLayers(PrintFile result, out List<IBinaryPacked> startConfiguration, out List<IBinaryPacked> endConfiguration, bool preview = false, Point3 origin = null, bool ensureCooledFirstLayer = false)
        {
            RetractionPlanner.PrintState state = new RetractionPlanner.PrintState();
            List<RetractionPlanner> planners = new List<RetractionPlanner>();
            // A null file yields no planners and null configuration lists.
            if (result == null)
            {
                startConfiguration = null;
                endConfiguration = null;
                return planners;
            }
            Listener?.OnItemRemoved(result);
            // The file must contain an IndexMessage: with none, FindIndex returns -1 and GetRange
            // throws ArgumentOutOfRangeException.
            int firstLayerStart = result.GetLayers().FindIndex(command => command is IndexMessage);
            startConfiguration = result.GetLayers().GetRange(0, firstLayerStart);
            // modelEnd is one past the last ByteEnumMessage or standard-type move; with no such
            // command it is 0, and the end configuration is then the whole list.
            int modelEnd = result.GetLayers().FindLastIndex(command =>
            {
                if (!(command is ByteEnumMessage))
                {
                    OptionalFieldsMessage move = command as OptionalFieldsMessage;
                    return move != null && PrintFeatureExtensions.IsStandard(move.GetMessageType());
                }
                return true;
            }) + 1;
            endConfiguration = result.GetLayers().Skip(modelEnd).ToList();
            endConfiguration.RemoveAll(command => command is IndexMessage);
            bool isFirstLayer = true;
            for (int i = 0; i < result.GetLayers().Count; i++)
            {
                IBinaryPacked command = result.GetLayers()[i];
                // FilamentUsage, Size and ByteInt messages are skipped entirely and never reach
                // the state.
                if (!(command is FilamentUsageMessage) && !(command is SizeMessage) && !(command is ByteIntMessage))
                {
                    IndexMessage layerStart = command as IndexMessage;
                    if (layerStart != null)
                    {
                        // In preview, index messages with negative values start no planner, though
                        // their commands still update the state.
                        if (!preview || layerStart.GetIndex() >= 0)
                        {
                            // A layer's commands run from just after its index message to the next
                            // index message, capped at modelEnd so trailing commands stay out of
                            // every layer.
                            List<IBinaryPacked> layerCommands = result.GetLayers().Take(modelEnd).Skip(i + 1).TakeWhile(layerCommand => !(layerCommand is IndexMessage)).ToList();
                            // The state passed here reflects all commands before this index
                            // message; the fifth argument is true only if the first planner
                            // created has a negative index.
                            planners.Add(new RetractionPlanner(layerStart, layerCommands, state, origin, isFirstLayer && layerStart.GetIndex() < 0, ensureCooledFirstLayer));
                            isFirstLayer = false;
                        }
                    }
                    state.ApplyCommand(command);
                }
            }
            return planners;
        }

        /// <summary>
        /// Unions the layer-0 footprint, then unions copies of it shifted by each copy offset into
        /// one raft outline.
        /// </summary>
        protected PolygonSet CreateRaftBase()
        {
            RetractionPlanner firstLayer = plannedLayers.FirstOrDefault(layer => layer.Job.GetIndex() == 0);
            // Without a layer of index 0, the raft outline is empty.
            if (firstLayer == null)
            {
                return new PolygonSet(0);
            }
            // Wipe and waste tower blocks are excluded, so the raft follows only the model's own
            // first-layer paths.
            IEnumerable<PolygonSet> supportAreas = firstLayer.Blocks
                .Where(block => !block.IsWipeBlock && !block.IsWasteTower)
                .Select(block => CreateSupportArea(block.Commands, null, block.State));
            PathBuilder clipper = new PathBuilder();
            PolygonSet result;
            foreach (PolygonSet supportArea in supportAreas)
            {
                clipper.AddPaths(supportArea);
            }
            PolygonSet firstLayerArea = new PolygonSet(0);
            clipper.Execute(Clipper2Lib.ClipType.Union, firstLayerArea, Clipper2Lib.FillRule.NonZero);
            // The enumeration is lazy and is materialized by ToList only after the clipper has
            // been cleared, just before the second union.
            IEnumerable<PolygonSet> shiftedAreas = copyPositions.Select(position => ShiftPaths(firstLayerArea, position));
            clipper.Clear();
            shiftedAreas.ToList().ForEach(shiftedArea => clipper.AddPaths(shiftedArea));
            result = new PolygonSet(0);
            clipper.Execute(Clipper2Lib.ClipType.Union, result, Clipper2Lib.FillRule.NonZero);
            return result;
        }

        /// <summary>
        /// Traces the standard, non-raft, non-special moves of a command sequence into paths, then
        /// grows them with SupportBuilder.
        /// </summary>
        protected PolygonSet CreateSupportArea(IEnumerable<IBinaryPacked> commands, Point3 movementOrigin = null, RetractionPlanner.PrintState layerState = null)
        {
            PolygonSet paths = new PolygonSet(0);
            // The walk works on Clone2 of the given state, or on a fresh state when none is given.
            layerState = layerState?.Clone2() ?? new RetractionPlanner.PrintState();
            Polygon2 path = new Polygon2(0);
            ContourType contourType = ContourType.Unknown;
            foreach (IBinaryPacked command in commands)
            {
                OptionalFieldsMessage move = command as OptionalFieldsMessage;
                if (move != null && PrintFeatureExtensions.IsStandard(move.GetMessageType()) && !PrintFeatureExtensions.IsRaftLike(move.GetMessageType()) && !PrintFeatureExtensions.IsSpecialRange(move.GetMessageType()))
                {
                    if (contourType != move.GetMessageType())
                    {
                        path = new Polygon2(0);
                        paths.Add(path);
                    }
                    if (!path.Any())
                    {
                        // A new path starts at the current position, so it begins where the
                        // preceding move ended; coordinates scale as value * 10^7 / Left, so 500
                        // with Left 100 gives 50,000,000.
                        path.Add(new LongPair(layerState.PositionX * 10000000L / printerContext.Printer.PrinterKind().Left, layerState.PositionY * 10000000L / printerContext.Printer.PrinterKind().Top));
                    }
                    // Missing coordinates fall back to the state position, which is advanced only
                    // after this command.
                    path.Add(new LongPair(
                        (move.Primary ?? layerState.PositionX) * 10000000L / printerContext.Printer.PrinterKind().Left,
                        (move.Secondary ?? layerState.PositionY) * 10000000L / printerContext.Printer.PrinterKind().Top));
                }
                NullableMessage nullableMove = command as NullableMessage;
                if (nullableMove != null && PrintFeatureExtensions.IsStandard(nullableMove.GetKind()) && !PrintFeatureExtensions.IsRaftLike(nullableMove.GetKind()) && !PrintFeatureExtensions.IsSpecialRange(nullableMove.GetKind()))
                {
                    if (contourType != nullableMove.GetKind())
                    {
                        path = new Polygon2(0);
                        paths.Add(path);
                    }
                    if (!path.Any())
                    {
                        path.Add(new LongPair(layerState.PositionX * 10000000L / printerContext.Printer.PrinterKind().Left, layerState.PositionY * 10000000L / printerContext.Printer.PrinterKind().Top));
                    }
                    path.Add(new LongPair(
                        (nullableMove.FirstValue ?? layerState.PositionX) * 10000000L / printerContext.Printer.PrinterKind().Left,
                        (nullableMove.SecondValue ?? layerState.PositionY) * 10000000L / printerContext.Printer.PrinterKind().Top));
                }
                layerState.ApplyCommand(command);
            }
            if (path.Any())
            {
                paths.Add(path);
            }
            SupportBuilder offset = new SupportBuilder(2d, 0.25, false, false);
            offset.AddPaths(paths, Printing.Plates.PlateShape.Round, ShapeKind.Square);
            paths = offset.Execute(1e+07);
            if (movementOrigin != null)
            {
                paths = ShiftPaths(paths, movementOrigin);
            }
            return Geometry.Polygons.PolygonExtensions.Intersect(paths, new PolygonSet(0), Clipper2Lib.FillRule.NonZero);
        }

        /// <summary>
        /// Moves every point against the offset: p.X of 2 with Left 100 becomes 2e7 / 100 = 200,000
        /// units, and that amount is subtracted.
        /// </summary>
        private PolygonSet ShiftPaths(PolygonSet path, Point3 p)
        {
            LongPair intVector = new LongPair(p.X * 1e+07 / printerContext.Printer.PrinterKind().Left, p.Y * 1e+07 / printerContext.Printer.PrinterKind().Top);
            path = PolygonGeometry.PolygonExtensions.ToPaths(path.Select(polygon =>
                PolygonGeometry.PolygonExtensions.ToPath(polygon.Select(point => new LongPair(point.First - intVector.First, point.Second - intVector.Second)))));
            return path;
        }

        /// <summary>
        /// Expands one controller command into the binary commands for this printer kind and
        /// exposes them as IBinaryPacked.
        /// </summary>
        private IEnumerable<IBinaryPacked> ToBinaryCommands(Naming.Models.GCodeCommand command)
        {
            return GCodeCommands.GCodeCommand.CreateCommands(command, printerContext.Printer.PrinterKind())
                .Select<GCodeCommands.GCodeCommand, IBinaryPacked>(created => created);
        }
        #endregion

        #region Fields
        /// <summary>
        /// The session shared with the controller, raft builder and usage calculation.
        /// </summary>
        protected ISlicingSession printerContext;
        /// <summary>
        /// Set by BuildShiftedFile and read by CreateRaftBase; it stays null until the first build.
        /// </summary>
        private List<RetractionPlanner> plannedLayers;
        /// <summary>
        /// Set by GenerateShiftedLayers before building; CreateRaftBase shifts the footprint by
        /// each entry.
        /// </summary>
        private List<Point3> copyPositions;
        #endregion
    }

}
