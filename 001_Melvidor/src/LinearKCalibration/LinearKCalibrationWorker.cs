/*
 * Generates G-code for a linear-advance calibration print: a column of parallel test lines, each
 * printed at its own K value with a slow, fast, slow speed profile, optionally flanked by two
 * rectangular anchor frames. The constructor lays out line starts in pattern coordinates and
 * derives the rotation and offset that every travel and extrusion uses to place those points on
 * the platform, plus the rotated outline the raft is built under. PrepareSlicesAndGenerateGCode
 * runs the work on a background worker: the raft is built, then the calibration moves are
 * generated, then every controller command is forwarded to the supplied commands object. Progress
 * counters are shared under a lock, and cancellation surfaces as OperationCanceledException from
 * AdvanceProgress.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using App.Slicing.Session;
using PolygonPaths;
using Naming.Models;
using PolygonGeometry;
using PreheatFactories;
using Printing.Commands;
using Printing.Enums;
using Printing.Sections;
using ProgressTracking;
using PolygonSets;
using Raft.Generation;
using RaftPlanning;
using Slicer.Config;
using Slicer.Generation;
using Melvidor.Data;
using Melvidor.Data.Structs;
using Melvidor.GCode.Calibration;
using Melvidor.PrintFeatures;

namespace LinearKCalibration
{
    public class LinearKCalibrationWorker : GCodeWorkerBase
    {
        private readonly LinearKData calibrationData;
        private readonly RaftBuilder raftBuilder;
        private IPrintCommands commands;
        private readonly object progressLock;
        /// <summary>
        /// Reuses PrintSettings3 fields as progress counters: ShellCount is steps done,
        /// BottomLayers the stage total, TopLayers the current percent and InfillPercent the last
        /// reported percent.
        /// </summary>
        private PrintSettings3 progressState;
        private readonly Polygon2 outline;
        /// <summary>
        /// X and Y are pattern coordinates; Z carries the line's K value, not a height.
        /// </summary>
        private readonly List<Point3> lineStarts;
        private readonly double rotationAngle;
        /// <summary>
        /// Works out to half the platform size, so the pattern center lands on the platform center;
        /// for platform X 200 and max X 60, (200 - 60) / 2 + 30 = 100.
        /// </summary>
        private readonly Point3 platformOffset;
        /// <summary>
        /// Half of max, not the midpoint of min and max, so an anchor frame's negative min does not
        /// move it.
        /// </summary>
        private readonly Point3 patternCenter;

        public LinearKCalibrationWorker(ISlicingSession session, LinearKData data) : base(session)
        {
            calibrationData = data;
            printer = session;
            raftBuilder = new RaftBuilder(printer);
            WorkerReportsProgress = true;
            progressLock = new object();
            progressState = new PrintSettings3();

            // Rounding the quotient to 4 decimals before truncation keeps an exact endpoint from being lost to
            // rounding. For example, StartK 0, EndK 0.1 and Step 0.02 give 5 intervals and so 6
            // lines. If EndK is below StartK the count drops to zero or below, and First() and
            // Last() then throw.
            int lineCount = (int) Math.Round((double) ((calibrationData.EndK - calibrationData.StartK) / calibrationData.Step), 4) + 1;
            lineStarts = Enumerable.Range(0, lineCount).Select(CreateLineStart).ToList();

            Point3 min = lineStarts.First();
            // Lines start at X 0, so max X is the full line length: slow, fast, then slow again.
            Point3 max = new Point3(
                lineStarts.Last().X + calibrationData.SlowSpeedLength * 2 + calibrationData.FastSpeedLength,
                lineStarts.Last().Y, 0);

            if (calibrationData.PrintAnchorFrame)
            {
                // The frames sit two contour offsets wide beyond each end of the lines and half a
                // line spacing above and below them.
                Point3 frameMargin = new Point3(2 * printer.Configuration.SL_ContourOffset, calibrationData.LineSpacing / 2, 0);
                min -= frameMargin;
                max += frameMargin;
            }

            // Degrees to radians, for example 90 becomes π/2.
            rotationAngle = calibrationData.PrintingDirAngle * Math.PI / 180;
            patternCenter = new Point3(max.X / 2, max.Y / 2, 0);
            PlatformSize platform = printer.Printer.GetEffectivePlatform(printer.Settings.PrintingProfile);
            platformOffset = new Point3((platform.X - max.X) / 2, (platform.Y - max.Y) / 2, 0) + patternCenter;
            // Corners are taken in order min, bottom-right, max, top-left, each rotated about
            // patternCenter and moved to the platform before conversion to integer points.
            outline = new Polygon2(0)
            {
                ((min - patternCenter).RotateZ(rotationAngle) + platformOffset).ToIntPoint(),
                ((new Point3(max.X, min.Y, 0) - patternCenter).RotateZ(rotationAngle) + platformOffset).ToIntPoint(),
                ((max - patternCenter).RotateZ(rotationAngle) + platformOffset).ToIntPoint(),
                ((new Point3(min.X, max.Y, 0) - patternCenter).RotateZ(rotationAngle) + platformOffset).ToIntPoint()
            };
        }

        public override void PrepareSlicesAndGenerateGCode(IPrintCommands commands)
        {
            this.commands = commands;
            // OnDoWork removes itself when it finishes, so a later call does not attach it twice.
            DoWork += OnDoWork;
            RunWorkerCompleted += OnRunWorkerCompleted;
            RunWorkerAsync();
        }

        private void OnDoWork(object sender, DoWorkEventArgs args)
        {
            try
            {
                printer.Slicing = true;
                if (CancellationPending)
                    return;
                BuildRaft();
                if (CancellationPending)
                    return;
                GenerateCalibration();
            }
            catch (AggregateException ex)
            {
                // Only the exact type OperationCanceledException counts as cancellation; an
                // aggregate made up only of cancellations is swallowed like a plain one.
                Exception exc = ex.InnerExceptions.FirstOrDefault(inner => inner.GetType() != typeof(OperationCanceledException));
                if (exc != null)
                {
                    // Rethrown errors reach OnRunWorkerCompleted through args.Error.
                    throw;
                }
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                DoWork -= OnDoWork;
            }
        }

        private void GenerateCalibration()
        {
            // The total matches the steps advanced below: 1, then 2, then one per line, then 1,
            // giving 4 plus the line count.
            StartProgressStage("Generate nozzle calibrations ...", 4 + lineStarts.Count);

            PrinterControl.PrinterController controller = new PrinterControl.PrinterController(printer, 0f, -1);
            controller.SetState(new PrinterControl.PrinterController.PrintFlags
            {
                IsPrepared = true,
                IsFinished = true
            });

            ApplyPathSettings(controller, printer);

            AdvanceProgress(1);

            if (printer.Configuration.EnableRaft)
            {
                controller.SendExtruderStatus(SectionKind.RaftStart);
                new RaftGenerator(raftBuilder.Surfaces.ToList(), controller, printer).Release();
                controller.SendExtruderStatus(SectionKind.RaftEnd);
            }

            AdvanceProgress(2);

            // A cancellation set between progress calls is caught here rather than by
            // AdvanceProgress.
            if (CancellationPending)
                return;

            controller.SetLayer(0);
            controller.CanSelectExtruder(calibrationData.ExtruderNr);

            // Working height of the single calibration layer; all travels return to it after
            // lifting.
            float layerZ = ReadZIncrease() + printer.Configuration.FL_ModelSpace;
            controller.MoveIdle(null, null, layerZ + printer.Configuration.R_JumpLiftZ);
            controller.IsExtruderSwitched();

            if (calibrationData.PrintAnchorFrame)
            {
                // Each frame corner is half a line spacing below the first line or above the last,
                // with the left edge two contour offsets before the line starts.
                Point3 bottomRight = lineStarts.First() - new Point3(0, calibrationData.LineSpacing / 2, 0);
                Point3 bottomLeft = bottomRight - new Point3(2 * printer.Configuration.SL_ContourOffset, 0, 0);
                Point3 topRight = lineStarts.Last() + new Point3(0, calibrationData.LineSpacing / 2, 0);
                Point3 topLeft = topRight - new Point3(2 * printer.Configuration.SL_ContourOffset, 0, 0);

                TravelTo(controller, layerZ, bottomRight);
                ExtrudeTo(controller, bottomLeft, printer.Configuration.SL_ContourSpeed, ContourType.ModelContour);
                ExtrudeTo(controller, topLeft, printer.Configuration.SL_ContourSpeed, ContourType.ModelContour);
                ExtrudeTo(controller, topRight, printer.Configuration.SL_ContourSpeed, ContourType.ModelContour);
                ExtrudeTo(controller, bottomRight, printer.Configuration.SL_ContourSpeed, ContourType.ModelContour);

                // Moves the same rectangle past the far end of the lines, so its left edge meets
                // the line ends.
                Point3 shift = new Point3(2 * calibrationData.SlowSpeedLength + calibrationData.FastSpeedLength +
                    2 * printer.Configuration.SL_ContourOffset, 0, 0);

                TravelTo(controller, layerZ, bottomRight + shift);
                ExtrudeTo(controller, bottomLeft + shift, printer.Configuration.SL_ContourSpeed, ContourType.ModelContour);
                ExtrudeTo(controller, topLeft + shift, printer.Configuration.SL_ContourSpeed, ContourType.ModelContour);
                ExtrudeTo(controller, topRight + shift, printer.Configuration.SL_ContourSpeed, ContourType.ModelContour);
                ExtrudeTo(controller, bottomRight + shift, printer.Configuration.SL_ContourSpeed, ContourType.ModelContour);
            }

            foreach (Point3 lineStart in lineStarts)
            {
                // The K value is set before the travel, so each line prints wholly at its own
                // value.
                controller.SetLinearAdvance((float) lineStart.Z, calibrationData.ExtruderNr);
                TravelTo(controller, layerZ, lineStart);
                // Slow lead-in, fast middle and slow tail; the speed changes are what the K value
                // has to handle.
                ExtrudeTo(controller, lineStart + new Point3(calibrationData.SlowSpeedLength, 0, 0), calibrationData.SlowSpeed,
                    ContourType.ModelContourBottom);
                ExtrudeTo(controller, lineStart + new Point3(calibrationData.SlowSpeedLength + calibrationData.FastSpeedLength, 0, 0),
                    calibrationData.FastSpeed, ContourType.ModelContourOut);
                ExtrudeTo(controller, lineStart + new Point3(2 * calibrationData.SlowSpeedLength + calibrationData.FastSpeedLength, 0, 0),
                    calibrationData.SlowSpeed, ContourType.ModelContourBottom);
                AdvanceProgress(1);
            }

            // The cursor keeps the layer height before the controller finishes its output.
            controller.Cursor.Z = layerZ;
            FinishWriting(controller);
            AdvanceProgress(1);

            StartProgressStage("Optimizing g-codes", 1);
            controller.ZCode.ForEach(AddCommand);

            AdvanceProgress(1);
        }

        /// <summary>
        /// Targets are in pattern coordinates and go through the same rotation and placement as
        /// TravelTo. The feed is always taken for ModelContour; type only labels the move. The
        /// amount sent is the segment's own extrusion when IsPrinterBusy is true, otherwise the
        /// running total.
        /// </summary>
        private void ExtrudeTo(
            PrinterControl.PrinterController controller,
            Point3 target,
            int speed,
            ContourType type = ContourType.ModelContour)
        {
            Point3 position = (target - patternCenter).RotateZ(rotationAngle) + platformOffset;
            double extrusion = controller.Cursor.Distance2(position) * PrintFeatureExtensions.GetFeed(ContourType.ModelContour, printer.Configuration);
            controller.ExtrusionLength += extrusion;
            controller.SendMove(position.X, position.Y, null, speed, controller.IsPrinterBusy() ? extrusion : controller.ExtrusionLength, type,
                null, null, null, null, null, null, 1);
            // The next segment's length is measured from this point.
            controller.Cursor = position;
        }

        /// <summary>
        /// Retracts, lifts to jump height, moves in X and Y, drops to the layer and primes, so no
        /// material is laid during the travel.
        /// </summary>
        private void TravelTo(PrinterControl.PrinterController controller, float layerZ, Point3 target)
        {
            controller.Retract();
            controller.MoveAtSpeed(PrintFeatureExtensions.GetSpeed(ContourType.Jump, printer.Configuration), null, null,
                layerZ + printer.Configuration.R_JumpLiftZ);
            Point3 position = (target - patternCenter).RotateZ(rotationAngle) + platformOffset;
            controller.MoveIdle(position.X, position.Y, null);
            controller.MoveIdle(null, null, layerZ);
            controller.Prime();
            controller.Cursor = position;
        }

        public static void ApplyPathSettings(PrinterControl.PrinterController controller, ISlicingSession session)
        {
            PreheatSequenceFactory.CreatePreheatSequence(controller, session).PreheatBeforePrint();
        }

        protected override float GetZIncrease()
        {
            // Raft height is the base layer plus one default height per further raft layer; with
            // RB_Height 0.3, default 0.2 and 3 layers that is 0.7, plus a 0.2 slice gives 0.9.
            float raftHeight = printer.Configuration.RB_Height +
                      printer.Configuration.RB_RaftDefaultHeight * (printer.Settings.RaftLayers - 1);
            raftHeight = printer.Configuration.EnableRaft ? raftHeight : 0;
            // Model lift is used only when there is no raft.
            float modelLift = printer.Configuration.EnableRaft ? 0 : printer.Settings.ModelLift;
            return (float) Math.Round(raftHeight + printer.Configuration.SliceThickness + modelLift, 4);
        }

        private void StartProgressStage(string state, int total)
        {
            lock (progressLock)
            {
                progressState = new PrintSettings3()
                {
                    ShellCount = 0,
                    BottomLayers = total,
                    TopLayers = 0,
                    InfillPercent = 0,
                    ProfileName = state
                };

                // Opens each stage at 0 percent, with the total reported one lower than the step
                // count.
                ReportProgress(0, new ProgressEventArgs
                {
                    State = progressState.ProfileName,
                    Current = progressState.ShellCount,
                    Total = progressState.BottomLayers - 1,
                    Progress = progressState.TopLayers
                });
            }
        }

        private void AdvanceProgress(int steps = 1)
        {
            // The exception unwinds to OnDoWork, which ends the work quietly.
            if (CancellationPending)
                throw new OperationCanceledException();

            lock (progressLock)
            {
                progressState.ShellCount += steps;
                // Integer percent, for example 3 of 10 steps gives 30; a report is sent only when
                // this rises above the last one sent.
                progressState.TopLayers = 100 * progressState.ShellCount / progressState.BottomLayers;

                if (progressState.TopLayers > progressState.InfillPercent)
                {
                    ReportProgress(0, new ProgressEventArgs
                    {
                        State = progressState.ProfileName,
                        Current = progressState.ShellCount,
                        Total = progressState.BottomLayers - 1,
                        Progress = progressState.TopLayers
                    });

                    progressState.InfillPercent = progressState.TopLayers;
                }
            }
        }

        private void BuildRaft()
        {
            // The raft is sized to the rotated outline of the whole pattern, frames included.
            PolygonSet polygons = PolygonExtensions.ToPaths(new List<Polygon2> {outline});
            raftBuilder.BuildRaft(polygons, false, null);
        }

        private Point3 CreateLineStart(int index)
        {
            // For index 2 with StartK 0, Step 0.02 and spacing 5, this gives Y 10 and K 0.04.
            return new Point3(0, calibrationData.LineSpacing * index, calibrationData.StartK + index * calibrationData.Step);
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            if (args.Error != null)
            {
                // Errors from OnDoWork are passed on as terminating unhandled errors.
                OnUnhandledError(new UnhandledExceptionEventArgs(args.Error, true));
            }
        }

        private void AddCommand(GCodeCommand command)
        {
            commands.SetLabel(command);
        }
    }
}
