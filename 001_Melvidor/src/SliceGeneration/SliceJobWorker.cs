/*
 * Turns a list of model layers into printer moves on a background worker: it slices all models at
 * fixed heights, merges the models at each height, runs a raft or a first-slice runner, and then
 * sends each layer's contours through the printer object. The DoWork handler runs slice,
 * directRaft and printSliced in that order and checks for cancellation between them; directRaft
 * can insert a slice and raise sliceCount, so it must run before printing. Each layer is printed
 * by walking its nested shell levels depth first, choosing a seam start for every loop, trimming
 * the loop ends and sending moves. previousContour, currentContour and previousPath carry seam
 * positions from one layer to the next. Coordinates are held as longs scaled by 1E+07 and divided
 * back before they reach the printer, and each layer's estimated print time sets the fan and the
 * feedrate for the next layer.
 */
using LongGeometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Clipping;
using ClipKind;
using ContourGeneration;
using FillKind;
using Flattening;
using LegacyClipping;
using Infill;
using ListComparison;
using Models;
using PolyKind;
using RaftGeneration;
using RaftGenerationDualExtrusion;
using Reporting;
using Segments;
using ShellContours;
using Slicing.Layers;
using Workers;
using Melvidor.Classic.Configuration;
using Melvidor.Data;

namespace SliceGeneration
{
    /// <summary>
    /// Background worker for one job; the fields below are filled and changed during a run of
    /// BW_DoWork.
    /// </summary>
    public class SliceJobWorker : PageWorker
    {
        /// <summary>
        /// Reads the machine profile from the print job and builds the raft builder up front, so
        /// the later stages can use both directly. currentFeedrate starts at the contour speed and
        /// is changed afterwards only by getZOffsetTarget.
        /// </summary>
        public SliceJobWorker(List<Layer> models, Configuration settings, PrintSettings printSettings, InfillStrategy printJob)
        {
            this.rand = new Random();
            this.models = models;
            this.settings = settings;
            this.printSettings = printSettings;
            this.printJob = printJob;
            this.machineProfile = this.printJob.GetMachineProfile();
            this.raftBuilder = new RaftBuilder(this.settings, this.machineProfile, this.printSettings);
            this.currentFeedrate = this.settings.SL_ContourSpeed;
        }

        /// <summary>
        /// Runs the three stages in order: slice fills slices, directRaft may insert an extra first
        /// slice and gives the bottom layers to the raft builder, and printSliced sends the moves.
        /// A cancellation between stages returns early, which also skips the handler removal at the
        /// end, so in that case the handler stays attached.
        /// </summary>
        private void BW_DoWork(object sender, DoWorkEventArgs e)
        {
            this.slice();
            if (base.CancellationPending)
            {
                return;
            }
            this.directRaft();
            if (base.CancellationPending)
            {
                return;
            }
            this.printSliced();
            this.DoWork -= new DoWorkEventHandler(this.BW_DoWork);
        }

        /// <summary>
        /// Builds one merged ShellLayer per slice height across all models. Each model's layer
        /// count is ceil(maxZ / SliceThickness) and the tallest model sets the total. The list
        /// holds one entry fewer than that, since slice n sits at (n + 1) * SliceThickness.
        /// Example: a model 2.0 tall at thickness 0.5 gives 4 layers and 3 slices, at 0.5, 1.0 and
        /// 1.5.
        /// </summary>
        private void slice()
        {
            ContourBuilder[] slicer = this.models.Select((Layer s) => new ContourBuilder(s, this.settings)).ToArray<ContourBuilder>();
            int[] array = this.models.Select((Layer s) => (int)Math.Ceiling(s.GetMaxZ() / this.settings.SliceThickness)).ToArray<int>();
            int maxTotalLayers = array.Max();
            base.ReportProgress(0, new ProgressArgs
            {
                State = "Loading model".loc(),
                Current = 0,
                Total = maxTotalLayers - 1,
                Progress = 0
            });
            if (base.CancellationPending)
            {
                return;
            }
            // Fills the list with nulls first, so the parallel loop below can assign by index
            // without growing a list that several threads share.
            this.slices = (from nr in Enumerable.Range(1, maxTotalLayers - 1)
            select (ShellLayer)null).ToList<ShellLayer>();
            // Hands the slice list, the tallest model height and the job's maximum print height to
            // ValidateItems before any slicing work starts.
            this.ValidateItems<ShellLayer>(this.slices, this.models.Max((Layer m) => m.GetMaxZ()), this.printJob.GetMaxPrintHeight());
            this.sliceCount = this.slices.Count;
            ProgressCounter slicedCount = new ProgressCounter();
            // Each slice index is independent. Every model is cut at the same z, the model
            // contours are unioned with NonZero fill so that overlapping models merge into one
            // outline, and shells are built on the merged layer. Only the progress counter is
            // shared, hence the lock.
            Parallel.For(0, this.slices.Count, ParallelHelper.CreateOptions(default(CancellationToken)), delegate(int sliceNr)
            {
                if (this.CancellationPending)
                {
                    return;
                }
                // Heights start one thickness above zero, so index 0 is the slice at
                // SliceThickness, not at z = 0.
                float z = (sliceNr + 1) * this.settings.SliceThickness;
                ShellLayer[] modelSlices = slicer.Select((ContourBuilder s) => s.BuildContourPlan(z)).ToArray<ShellLayer>();
                ShellLayer slice = new ShellLayer(new List<List<LongPair>>(), z, this.settings);
                slice.SetContours(new List<List<LongPair>>());
                PolygonClipper clipper = new PolygonClipper(0);
                foreach (ShellLayer modelSlice in modelSlices)
                {
                    clipper.AddPaths(modelSlice.GetContours(), PolyType.Subject, true);
                }
                clipper.Execute(ClipOperation.Union, slice.GetContours(), ClipFillType.NonZero, ClipFillType.NonZero);
                this.slices[sliceNr] = slice;
                this.slices[sliceNr].SetLayerIndex(sliceNr);
                this.slices[sliceNr].BuildShells();
                // Progress is an integer percentage of maxTotalLayers - 1 and is reported only
                // when it rises, so there are at most about 100 reports whatever the slice count.
                // Example: 49 slices with 25 done gives 100 * 25 / 49 = 51.
                lock (slicedCount)
                {
                    slicedCount.Count++;
                    slicedCount.Progress = 100 * slicedCount.Count / (maxTotalLayers - 1);
                    if (slicedCount.Progress > slicedCount.LastReportedProgress)
                    {
                        this.ReportProgress(0, new ProgressArgs
                        {
                            State = "Loading model".loc(),
                            Current = slicedCount.Count,
                            Total = maxTotalLayers - 1,
                            Progress = slicedCount.Progress
                        });
                        slicedCount.LastReportedProgress = slicedCount.Progress;
                    }
                }
            });
            if (base.CancellationPending)
            {
                return;
            }
            // Only after all slicing has finished, each slice is raised by the value from
            // ReadZIncrease; the cutting heights above are unaffected.
            for (int i = 0; i < this.sliceCount; i++)
            {
                this.slices[i].LayerHeight += this.ReadZIncrease();
            }
        }

        /// <summary>
        /// Total upward offset for the sliced layers: model spacing plus one slice thickness plus
        /// either the raft stack or the model lift, never both, rounded to two decimals. Example:
        /// spacing 0, thickness 0.2, raft on with default height 0.3 and 3 raft layers gives 0.2 +
        /// 0.9 = 1.1.
        /// </summary>
        protected override float GetZIncrease()
        {
            float raftHeight = this.settings.EnableRaft ? (this.settings.RB_RaftDefaultHeight * (float)this.printSettings.RaftLayers) : 0f;
            float modelLift = this.settings.EnableRaft ? 0f : this.printSettings.ModelLift;
            return (float)Math.Round((double)(this.settings.FL_ModelSpace + this.settings.SliceThickness + raftHeight + modelLift), 2);
        }

        /// <summary>
        /// Builds the bottom-layer descriptors for the raft builder. When force is true it also
        /// changes slices: slice 0 is copied into index 1, sliceCount is raised to match, and slice
        /// 0 is moved down one thickness and then up by FL_SecondLayerLower. The print loop reads
        /// the changed list, so this has to run before printSliced.
        /// </summary>
        private List<LayerHeightSource> prepareShellBottomDescriptors(bool force)
        {
            if (force)
            {
                this.slices.Insert(1, this.slices[0].Copy());
                this.sliceCount++;
                this.slices[0].LayerHeight -= this.settings.SliceThickness;
                this.slices[0].LayerHeight += this.settings.FL_SecondLayerLower;
                // In shell-bottom mode, the outer contours of the first SHELL_BOTTOM_LAYERS slices
                // (counted after the insertion) are used; otherwise the infill contours of the
                // first three slices. Take stops early when there are fewer slices.
                return (from s in this.slices.Take(this.settings.SHELL_BOTTOM_LAYERS)
                select this.CreateShellDescriptor(s)).ToList<LayerHeightSource>();
            }
            return (from s in this.slices.Take(3)
            select this.CreateInfillDescriptor(s)).ToList<LayerHeightSource>();
        }

        private void directRaft()
        {
            List<LayerHeightSource> descriptors = this.prepareShellBottomDescriptors(this.settings.SHELL_BOTTOM);
            this.raftBuilder.CreateRaft(descriptors, new List<LayerHeightSource>(), null);
        }

        /// <summary>
        /// Sends the whole print: machine start (bed level, extruder temperatures, heating wait,
        /// start commands), then either the three raft layers or a first-slice runner, then every
        /// slice in order. After each layer, currentContour becomes previousContour, so the next
        /// layer can place its seam relative to the one below.
        /// </summary>
        private void printSliced()
        {
            if (this.printJob.IsInventure())
            {
                // On Inventure machines the back fan is set first, through a MoveWithParameters
                // call that carries only the fan value. The setting is scaled by 255 and truncated
                // to a byte, so 0.5 gives 127.
                this.printer.MoveWithParameters(null, null, null, null, null, FeedType.None, null, null, new double?((double)(byte)(this.settings.InventureBackFanSpeed * 255f)), null, null, null);
            }
            this.ApplyLevel(this.settings.TempBed);
            // With two extruders and SwitchExtruder on, the support extruder is heated as well.
            // The model extruder temperature is always set, and WaitForHeating is called after
            // both.
            if (FanSpeedRule.IsDualExtrusion(this.printJob.GetExtruderMode()) && this.settings.SwitchExtruder)
            {
                this.printer.SetPrintTemperature(this.settings.SupportTempExtruder, this.settings.ExtruderNrSupport);
            }
            this.printer.SetPrintTemperature(this.settings.TempExtruder, this.settings.ExtruderNrModel);
            this.printer.WaitForHeating();
            this.printer.SendPrintingCommands();
            if (this.settings.EnableRaft)
            {
                this.printer.Cursor = new Point3(0.0, 0.0, 15.0);
                // Raft layers are passed bottom to top: base, middle, top. The dual-extrusion case
                // uses RaftSupportGenerator in place of RaftRunner, and both are driven through
                // ILayerRunner.GenerateRaft.
                List<PrintLayer> raftLayers = new List<PrintLayer>
                {
                    this.raftBuilder.GetRaftBaseLayer(),
                    this.raftBuilder.GetRaftMiddleLayer(),
                    this.raftBuilder.GetRaftTopLayer()
                };
                RaftRunner raftRunner;
                if (!FanSpeedRule.IsDualExtrusion(this.printJob.GetExtruderMode()))
                {
                    raftRunner = new RaftRunner(raftLayers, this.printer, this.settings, this.printSettings);
                }
                else
                {
                    raftRunner = new RaftSupportGenerator(raftLayers, this.printer, this.settings, this.printSettings);
                }
                ((ILayerRunner)raftRunner).GenerateRaft();
            }
            else
            {
                // Without a raft, a SliceRunner built from the first slice runs in its place; the
                // null-conditional gives it null when slices is null.
                ShellLayer firstSlice = this.slices?[0];
                ((ILayerRunner)new SliceRunner(firstSlice, null, null, this.printer, this.settings, this.printSettings, this.printJob, true)).GenerateRaft();
            }
            // Seam history starts empty, so the first printed layer chooses its seams without a
            // layer below.
            this.previousContour = new List<LongPair>();
            this.currentContour = new List<LongPair>();
            this.printer.SetFanSpeed(51);
            float speedScale = 1f;
            // Spiral mode applies only when it is enabled and every slice has exactly one shell
            // level with exactly one loop. A single slice with two levels, or with two loops in
            // its first level, turns spiral mode off for the whole print.
            bool isSpiral = this.settings.SHELL_SPIRAL && !ParallelHelper.AsParallelQuery<ShellLayer>(this.slices, false).Any((ShellLayer slice) => slice.GetShellContours().Count > 1 || Enumerable.First<List<List<LongPair>>>(slice.GetShellContours()).Count > 1);
            // With two extruders: activate the support extruder when SwitchExtruder is set.
            // Without shell bottom layers, also switch to the model extruder and travel to slice
            // 0's height with a lifted jump.
            if (FanSpeedRule.IsDualExtrusion(this.printJob.GetExtruderMode()))
            {
                if (this.settings.SwitchExtruder)
                {
                    this.printer.ActivateExtruder(this.settings.ExtruderNrSupport);
                }
                if (!this.settings.SHELL_BOTTOM)
                {
                    this.printer.ToggleExtruderNr(this.settings.ExtruderNrModel);
                    this.PrintJumpZ(this.printer.Cursor, this.slices[0].LayerHeight);
                }
            }
            // For each layer, a fresh currentContour collects the seam start points chosen on that
            // layer. When shell bottom is on, the first SHELL_BOTTOM_LAYERS layers go through
            // PrintShellBottom; SetLayerNumber is called here only for the other layers.
            for (int x = 0; x < this.sliceCount; x++)
            {
                this.currentContour = new List<LongPair>();
                if (this.settings.SHELL_BOTTOM && x < this.settings.SHELL_BOTTOM_LAYERS)
                {
                    this.PrintShellBottom(x);
                }
                else
                {
                    this.printer.SetLayerNumber(x);
                    // speedScale (1) arrives in PrintPolygons as the radius argument, where it
                    // multiplies the contour speed.
                    this.PrintSingleLayer(ref speedScale, x, this.slices[x], isSpiral);
                }
                this.previousContour = this.currentContour;
            }
            this.ResetState();
        }

        /// <summary>
        /// Travels to point at height zPos over a lifted path: RetractForward, rise to zPos +
        /// R_JumpLiftZ, travel in XY, drop to zPos, RestoreRetraction. The cursor is then set to
        /// point exactly as passed, so its Z is the caller's, not zPos.
        /// </summary>
        private void PrintJumpZ(Point3 point, double zPos)
        {
            this.printer.RetractForward();
            this.printer.MoveWithConstZ(null, null, new double?(zPos + this.settings.R_JumpLiftZ));
            this.printer.MoveWithSpeed();
            this.printer.MoveWithConstZ(null, null, new double?(zPos + this.settings.R_JumpLiftZ));
            this.printer.MoveWithConstZ(new double?(point.X), new double?(point.Y), null);
            this.printer.MoveWithConstZ(null, null, new double?(zPos));
            this.printer.RestoreRetraction();
            this.printer.Cursor = point;
        }

        /// <summary>
        /// Linear interpolation in scaled integer coordinates: 0 returns point and 100 returns
        /// target. Multiplying before dividing keeps precision, and the long division truncates
        /// toward zero. Example: point (0, 0), target (100, 200) and 25 give (25, 50).
        /// </summary>
        private LongPair FixLineOrder(LongPair point, LongPair target, int percentage)
        {
            long deltaX = target.X - point.X;
            long deltaY = target.Y - point.Y;
            return new LongPair(point.X + deltaX * (long)percentage / 100L, point.Y + deltaY * (long)percentage / 100L);
        }

        /// <summary>
        /// Prints one spiral loop whose height rises along its length from Z - SliceThickness to Z.
        /// When a previous loop exists, up to five leading points are pulled toward it for the
        /// duration of the print and put back afterwards. Returns an estimated time: scaled
        /// perimeter / 1E+07 * 60 / SL_ContourSpeed.
        /// </summary>
        private double PrintSeam(List<LongPair> polygon, double Z, bool isShellBottomLayer)
        {
            // blendCount is at most five and never more than either loop's point count; with no
            // previous path it is min(5, polygon.Count).
            int blendCount = Math.Min(5, Math.Min(polygon.Count, (this.previousPath != null) ? this.previousPath.Count : int.MaxValue));
            LongPair[] originalPoints = new LongPair[blendCount];
            Dictionary<int, int> matches = new Dictionary<int, int>();
            if (this.previousPath != null)
            {
                for (int k = 0; k < blendCount; k++)
                {
                    originalPoints[k] = polygon[k];
                }
                this.FindClosestPoint(polygon, Z, blendCount, originalPoints, matches);
            }
            double perimeterLength = 0.0;
            int pointCount = polygon.Count;
            List<LineSegment> distances = new List<LineSegment>(pointCount);
            // Only the edges between consecutive points are collected here. The closing edge back
            // to the first point is handled separately below and is not part of perimeterLength.
            for (int j = 0; j < pointCount - 1; j++)
            {
                LongPair start = polygon[j];
                LongPair end = polygon[j + 1];
                LineSegment segment = new LineSegment(start, end);
                distances.Add(segment);
                perimeterLength += segment.Length();
            }
            LineSegment zSegment = new LineSegment();
            // zSegment's x runs over the open perimeter length and its y from the lower height to
            // Z, both scaled by 1E+07. Reading it at a walked distance gives the height for that
            // point.
            zSegment.SetStart(new LongPair(0L, (long)((Z - this.settings.SliceThickness) * 10000000.0)));
            zSegment.SetEnd(new LongPair((long)perimeterLength, (long)(Z * 10000000.0)));
            // On a first spiral layer, the nozzle first jumps to the loop start at the lower
            // height with the fan at 200. The loop is also not stored as previousPath, so the next
            // layer does not blend toward it.
            if (isShellBottomLayer && Enumerable.Any<LongPair>(polygon))
            {
                Point3 point = new Point3(Enumerable.First<LongPair>(polygon), 10000000.0, Z - this.settings.SliceThickness);
                this.printer.SetFanSpeed(200);
                this.PrintJump(point, false, null, this.settings.SHELL_BOTTOM);
            }
            // The feedrate is set once for the whole loop; getZOffsetTarget may have lowered
            // currentFeedrate after a short layer.
            this.printer.MoveWithParameters(null, null, null, new int?(this.currentFeedrate), null, FeedType.None, null, null, null, null, null, null);
            long processedLength = 0L;
            double lastExtrusion = 0.0;
            // Each move goes to an edge's start and carries the extrusion of the edge before it,
            // which is why lastExtrusion is passed along; the first move carries 0.
            foreach (LineSegment edge in distances)
            {
                double edgeLength = edge.Length();
                lastExtrusion = this.PrintBackwardsCompatibleDistances(zSegment, edge.GetStart(), edgeLength, processedLength, lastExtrusion);
                processedLength += (long)edgeLength;
            }
            // One more move goes to the last edge's end and extrudes that last edge; the closing
            // edge's length advances ExtrusionPosition.
            if (Enumerable.Any<LineSegment>(distances))
            {
                LineSegment firstSegment = Enumerable.First<LineSegment>(distances);
                LineSegment lastSegment = Enumerable.Last<LineSegment>(distances);
                double closingLength = new LineSegment(lastSegment.GetEnd(), firstSegment.GetStart()).Length();
                this.PrintBackwardsCompatibleDistances(zSegment, lastSegment.GetEnd(), closingLength, processedLength, lastExtrusion);
            }
            // The blended points are put back, so the caller's list keeps its real geometry.
            // previousPath refers to this same list.
            if (this.previousPath != null)
            {
                for (int k = 0; k < blendCount; k++)
                {
                    polygon[k] = originalPoints[k];
                }
            }
            if (!isShellBottomLayer)
            {
                this.previousPath = polygon;
            }
            return perimeterLength * 60.0 / 10000000.0 / this.settings.SL_ContourSpeed;
        }

        /// <summary>
        /// Sends one printing move to startPoint at the height read from zSegment for the distance
        /// already processed. In relative extrusion mode the E value is realTime, the extrusion of
        /// the previous edge; in absolute mode it is ExtrusionPosition before this edge is added.
        /// ExtrusionPosition then grows by length / 1E+07 * SL_ContourFeed, and that same amount is
        /// returned for the next call.
        /// </summary>
        private double PrintBackwardsCompatibleDistances(LineSegment zSegment, LongPair startPoint, double length, long processed, double realTime)
        {
            Point3 point = new Point3(startPoint, 10000000.0, 0.0)
            {
                Z = zSegment.GetZPosition(processed) / 10000000.0
            };
            this.printer.MoveWithParameters(new double?(point.X), new double?(point.Y), new double?(point.Z), null, new double?(this.printer.IsRelativeExtrusion() ? realTime : this.printer.ExtrusionPosition), FeedType.Print, null, null, null, null, null, null);
            this.printer.ExtrusionPosition += length / 10000000.0 * this.settings.SL_ContourFeed;
            this.printer.Cursor = point;
            return length / 10000000.0 * this.settings.SL_ContourFeed;
        }

        /// <summary>
        /// Pairs the first count points of polygon with points of previousPath, walking both from
        /// index 0. A pair farther apart than 1E+07 (one unit after scaling) is retried once by
        /// skipping a point in previousPath, then by skipping one in polygon. If neither attempt
        /// brings the pair under 1E+07, the walk stops. The matched polygon points are then moved
        /// toward their partners.
        /// </summary>
        private void FindClosestPoint(List<LongPair> polygon, double maxFill, int count, LongPair[] lastSeam, Dictionary<int, int> points)
        {
            int previousIndex = 0;
            for (int i = 0; i < count && previousIndex < count; i++, previousIndex++)
            {
                lastSeam[i] = polygon[i];
                if (ListComparers.Distance(polygon[i], this.previousPath[previousIndex]) > 1.0E+07)
                {
                    if (this.previousPath.Count <= previousIndex + 1 && polygon.Count <= i + 1)
                    {
                        break;
                    }
                    bool recovered = false;
                    if (this.previousPath.Count > previousIndex + 1 && ListComparers.Distance(polygon[i], this.previousPath[previousIndex + 1]) < 1.0E+07)
                    {
                        previousIndex++;
                        recovered = true;
                    }
                    if (!recovered && polygon.Count > i + 1 && ListComparers.Distance(polygon[i + 1], this.previousPath[previousIndex]) < 1.0E+07)
                    {
                        i++;
                        recovered = true;
                    }
                    if (!recovered)
                    {
                        break;
                    }
                }
                // i only ever increases, so each key is new and Add never meets a duplicate.
                points.Add(i, previousIndex);
            }
            // The nth match in enumeration order (counting from 1) moves 100 - n * 100 /
            // matchCount percent toward its previous point. Example with 4 matches: 75, 50, 25 and
            // 0, so the last matched point stays where it is.
            int matchCount = points.Count;
            int matchNumber = 1;
            foreach (KeyValuePair<int, int> keyValuePair in points)
            {
                polygon[keyValuePair.Key] = this.FixLineOrder(polygon[keyValuePair.Key], this.previousPath[keyValuePair.Value], 100 - matchNumber++ * 100 / matchCount);
            }
        }

        /// <summary>
        /// Prints one layer that is not a shell-bottom layer. Outside spiral mode, the nozzle first
        /// jumps to the layer height at its current XY; in spiral mode there is no separate Z move,
        /// because PrintSeam ramps Z along the loop. From index 1 onwards, the layer's print time
        /// sets the fan and the next feedrate through getZOffsetTarget.
        /// </summary>
        private void PrintSingleLayer(ref float effectiveRetr, int i, ShellLayer l, bool forceCalcNearestPoints)
        {
            if (!forceCalcNearestPoints)
            {
                this.CursorToOrigin(new Point3(this.printer.Cursor.X, this.printer.Cursor.Y, (double)l.LayerHeight), 0f, this.settings.IdleMoveSpeed, true, true);
            }
            // The Z passed down is one thickness below the layer height; in spiral mode, PrintSeam
            // ramps from Z - SliceThickness up to this Z.
            double num = this.PrintNestedContours(l.GetShellContours(), l.LayerHeight - this.settings.SliceThickness, l.GetLayerIndex(), effectiveRetr, forceCalcNearestPoints);
            if (i > 0)
            {
                this.currentFeedrate = this.getZOffsetTarget(num, this.settings.SL_ContourSpeed);
            }
        }

        /// <summary>
        /// Plans one shell-bottom layer through LayerPlanner rather than the contour printer. The
        /// layer's contours, offset by -SL_ContourOffset scaled by 1E+07 with mitered joins, become
        /// its paths. Layer 0 gets fill paths from SubtractPaths against the outline of a fresh
        /// height-0 descriptor. Layer 1 takes slice 0's outline as its lower paths. Later layers
        /// intersect their lower paths with the previous slice's outline. Fill paths are non-empty
        /// only for layer 0.
        /// </summary>
        private void PrintShellBottom(int layer)
        {
            if (layer > 2 && this.settings.ADDITIONAL_FAN_SPEED > 0)
            {
                this.printer.SetFanSpeed(this.settings.ADDITIONAL_FAN_SPEED);
            }
            // Asking for the index just past the end raises a WarningException with the message
            // "Nothing to print".
            if (layer == this.slices.Count)
            {
                throw new WarningException("Nothing to print".loc());
            }
            LayerHeightSource slice = this.slices[layer];
            slice.SetPaths(PolygonOperations.PolygonExtensions.OffsetPaths(this.slices[layer].GetContours(), -this.settings.SL_ContourOffset * 1E+07f, JoinKind.JoinKind.Miter));
            slice.Z = this.slices[layer].LayerHeight;
            if (layer == 0)
            {
                slice.SetFillPaths(slice.SubtractPaths(new LayerHeightSource(0f, this.settings).GetOutline(), true));
            }
            else if (layer == 1)
            {
                slice.SetLowerPaths(this.slices[layer - 1].GetOutline());
                slice.SetFillPaths(new List<List<LongPair>>());
            }
            else
            {
                slice.IntersectLowerPaths(this.slices[layer - 1].GetOutline());
                slice.SetFillPaths(new List<List<LongPair>>());
            }
            LayerPlanner layerPlanner = new LayerPlanner(this.printer, slice, null, null, null, null, null, null, this.settings, layer, null, this.printJob, this.printSettings);
            layerPlanner.GenerateLayer();
        }

        /// <summary>
        /// Prints every shell level of a layer, depth first. Each level is unioned into polygons
        /// with holes. A level-0 polygon has no parent; a deeper polygon's parent is the polygon on
        /// the level above that contains its first outer point. Starting from the null root, the
        /// loop prints the unprinted child of the current polygon that lies nearest the cursor and
        /// descends into it, backing up when no children are left. Returns the summed time
        /// estimates.
        /// </summary>
        public double PrintNestedContours(List<List<List<LongPair>>> allPoints, double Z, int layerIndex, float radius = 1f, bool linkStartEnd = false)
        {
            List<List<NestedListFlattener>> levels = (from contours in allPoints
            select ListComparers.ToPolygonsWithHoles(ListComparers.UnionToPolyTree(contours))).ToList<List<NestedListFlattener>>();
            Dictionary<NestedListFlattener, NestedListFlattener> parentOf = new Dictionary<NestedListFlattener, NestedListFlattener>();
            Dictionary<NestedListFlattener, int> levelOf = new Dictionary<NestedListFlattener, int>();
            foreach (NestedListFlattener current in levels[0])
            {
                parentOf.Add(current, null);
                levelOf.Add(current, 0);
            }
            for (int i = 1; i < levels.Count; i++)
            {
                foreach (NestedListFlattener child in levels[i])
                {
                    levelOf.Add(child, i);
                    foreach (NestedListFlattener parent in levels[i - 1])
                    {
                        // Only the child's first outer point is tested, and only polygons entered
                        // into parentOf are ever printed.
                        if (parent.Contains(child.GetOuter()[0]))
                        {
                            parentOf.Add(child, parent);
                        }
                    }
                }
            }
            // currentParents works as a stack. Its bottom null entry stands for the layer root,
            // whose children are the level-0 polygons.
            List<NestedListFlattener> currentParents = new List<NestedListFlattener>
            {
                null
            };
            double printTime = 0.0;
            while (true)
            {
                // Reference comparison, so the null root and each polygon match only themselves.
                List<NestedListFlattener> children = Enumerable.ToList<NestedListFlattener>(Enumerable.Select<KeyValuePair<NestedListFlattener, NestedListFlattener>, NestedListFlattener>(Enumerable.Where<KeyValuePair<NestedListFlattener, NestedListFlattener>>(parentOf, (KeyValuePair<NestedListFlattener, NestedListFlattener> pp) => (object)pp.Value == (object)currentParents.Last<NestedListFlattener>()), (KeyValuePair<NestedListFlattener, NestedListFlattener> pp) => pp.Key));
                if (children.Count == 0)
                {
                    currentParents.RemoveAt(currentParents.Count - 1);
                    if (parentOf.Count == 0)
                    {
                        break;
                    }
                }
                else
                {
                    NestedListFlattener closestPolygon = this.calculateNearestPointToLastPolygon(children, this.printer.GetCursorPoint());
                    // Level-0 polygons count as layer starts. They use SL_ContourSpeed, and in
                    // non-spiral mode their seam points go into currentContour; deeper levels use
                    // IV_ContourSpeed.
                    printTime += this.PrintPolygons(closestPolygon, Z, layerIndex, radius, linkStartEnd, levelOf[closestPolygon] == 0);
                    parentOf.Remove(closestPolygon);
                    currentParents.Add(closestPolygon);
                }
            }
            return printTime;
        }

        /// <summary>
        /// Prints the outer loop and then each hole, all at one speed: the speed chosen by
        /// layerStart times radius, truncated to int. Example: speed 40 with radius 1 gives 40.
        /// Holes never take the spiral path.
        /// </summary>
        private double PrintPolygons(NestedListFlattener polygon, double Z, int layerIndex, float radius = 1f, bool linkStartEnd = false, bool layerStart = true)
        {
            float contourFeed = this.settings.SL_ContourFeed;
            int printSpeed = (int)((layerStart ? this.settings.SL_ContourSpeed : this.settings.IV_ContourSpeed) * radius);
            double printTime = 0.0;
            printTime += this.printPolygonToZ(polygon.GetOuter(), Z, contourFeed, printSpeed, layerIndex, layerStart, linkStartEnd);
            if (polygon.GetHoles() != null)
            {
                using (List<List<LongPair>>.Enumerator enumerator = polygon.GetHoles().GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        List<LongPair> hole = enumerator.Current;
                        printTime += this.printPolygonToZ(hole, Z, contourFeed, printSpeed, layerIndex, layerStart, false);
                    }
                }
            }
            return printTime;
        }

        /// <summary>
        /// Chooses a seam start for one loop, rotates the list in place to begin there, trims
        /// CutContourStart from the start and CutContour from the end (both scaled by 1E+07), and
        /// prints the result. A null or empty loop prints nothing and costs 0. In spiral mode the
        /// seam follows the previous layer's and PrintSeam does the printing. Otherwise the start
        /// is taken from the sharp corners, either lined up with the seam below (VERTICAL_SEAM) or
        /// at random.
        /// </summary>
        private double printPolygonToZ(List<LongPair> polygon, double Z, float contourFeed, int printSpeed, int layerIndex, bool layerStart = true, bool linkStartEnd = false)
        {
            if (polygon == null || polygon.Count == 0)
            {
                return 0.0;
            }
            double endCut = this.settings.CutContour * 1E+07f;
            double startCut = this.settings.CutContourStart * 1E+07f;
            if (linkStartEnd)
            {
                // Seam history is dropped on layer 0 and on the last shell-bottom layer, so the
                // spiral seam restarts there. The same flag makes PrintSeam jump to the loop start
                // and not store the loop as previousPath.
                bool isFirstLayer = layerIndex == 0 || (this.settings.SHELL_BOTTOM && layerIndex == this.settings.SHELL_BOTTOM_LAYERS - 1);
                if (isFirstLayer)
                {
                    this.previousContour.Clear();
                }
                LongPair seamPoint = this.GetNearestLine(polygon);
                this.FixLineOrder(polygon, seamPoint);
                this.currentContour.Add(seamPoint);
                List<LongPair> trimmedSpiral = this.CreateConcaveRemoveTipPolygon(polygon, startCut, endCut);
                return this.PrintSeam(trimmedSpiral, Z, isFirstLayer);
            }
            // Corner candidates arrive sorted by vertex angle, largest first. With vertical seams
            // and no seam history, the first of them is used.
            List<LongPair> corners = this.GetShortestDistanceBetweenPolygonsVectors(polygon);
            LongPair startPoint;
            if (corners.Any<LongPair>())
            {
                startPoint = corners.First<LongPair>();
                if (this.settings.VERTICAL_SEAM)
                {
                    if (this.previousContour != null && this.previousContour.Count > 0)
                    {
                        LongPair previousPoint;
                        double bestDistance;
                        // getClosestLine gives the previous layer's seam point that
                        // NearestEdgeIndex finds closest to the corner list. Its distance output
                        // is discarded, and the corner nearest to that seam point becomes the
                        // start.
                        this.getClosestLine(corners, out previousPoint, out bestDistance);
                        bestDistance = double.MaxValue;
                        foreach (LongPair candidate in corners)
                        {
                            double distance = ListComparers.SquaredDistance(previousPoint, candidate);
                            if (distance < bestDistance)
                            {
                                bestDistance = distance;
                                startPoint = candidate;
                            }
                        }
                    }
                }
                else
                {
                    // Next() never returns a negative number, so the modulo is always a valid
                    // index.
                    startPoint = corners[this.rand.Next() % corners.Count];
                }
            }
            else if (this.settings.VERTICAL_SEAM)
            {
                // With no usable corner and vertical seams, the start follows the previous seam
                // point if that point lies within 1E+07 of the loop, and the topmost point
                // otherwise.
                startPoint = this.GetNearestLines(polygon);
            }
            else
            {
                startPoint = polygon[this.rand.Next() % polygon.Count];
            }
            // startPoint need not be a vertex, because GetNearestLines can return a point of the
            // previous layer. FixLineOrder then inserts the nearest point on an edge and rotates
            // to it.
            this.FixLineOrder(polygon, startPoint);
            if (this.settings.VERTICAL_SEAM && !corners.Any<LongPair>())
            {
                // Shifts the recorded seam by SeamZigZag, forward on even layers and backward on
                // odd ones. This runs after the rotation, so it changes the point stored in
                // currentContour for the next layer, not where this loop starts.
                startPoint = ListComparers.PointAlongPerimeter(polygon, startPoint, (layerIndex % 2 == 0 ? this.settings.SeamZigZag : -this.settings.SeamZigZag) * 1E+07f, true);
            }
            if (layerStart)
            {
                this.currentContour.Add(startPoint);
            }
            List<LongPair> trimmedLoop = this.CreateConcaveRemoveTipPolygon(polygon, startCut, endCut);
            return this.printPolygon(trimmedLoop, contourFeed, printSpeed, false);
        }

        /// <summary>
        /// Spiral seam choice. Finds the vertex nearest to the previous layer's first seam point,
        /// and also keeps the best vertex from before the last improvement. Of the two, it takes
        /// the later one along the loop, with index 0 counting as following the last index: indices
        /// 3 and 4 give 4, 7 and 0 give 0, 0 and 1 give 1. An exact hit at distance 0 is kept as it
        /// is; with no history the topmost point is used.
        /// </summary>
        private LongPair GetNearestLine(List<LongPair> polygon)
        {
            if (this.previousContour == null || this.previousContour.Count <= 0)
            {
                return ListComparers.TopmostPoint(polygon);
            }
            LongPair line = Enumerable.First<LongPair>(polygon);
            LongPair previousLine = Enumerable.First<LongPair>(polygon);
            LongPair first = Enumerable.First<LongPair>(this.previousContour);
            double bestDistance = double.MaxValue;
            foreach (LongPair point in polygon)
            {
                double distance = ListComparers.SquaredDistance(first, point);
                if (distance < bestDistance)
                {
                    previousLine = line;
                    line = point;
                    bestDistance = distance;
                }
            }
            int lineIndex = polygon.IndexOf(line);
            int previousLineIndex = polygon.IndexOf(previousLine);
            if (lineIndex != -1 && previousLineIndex != -1 && bestDistance != 0.0)
            {
                if ((lineIndex == 0 || previousLineIndex == 0) && lineIndex != 1 && previousLineIndex != 1)
                {
                    line = polygon[0];
                }
                else
                {
                    line = polygon[Math.Max(lineIndex, previousLineIndex)];
                }
            }
            return line;
        }

        /// <summary>
        /// Vertical-seam start for loops without corners: the previous layer's seam point closest
        /// to this loop if it is nearer than 1E+07, otherwise the topmost point. The point returned
        /// in the first case comes from previousContour and need not lie on polygon.
        /// </summary>
        private LongPair GetNearestLines(List<LongPair> polygon)
        {
            if (this.previousContour == null || this.previousContour.Count <= 0)
            {
                return ListComparers.TopmostPoint(polygon);
            }
            LongPair nearestPoint;
            double num;
            this.getClosestLine(polygon, out nearestPoint, out num);
            if (num < 10000000.0)
            {
                return nearestPoint;
            }
            return ListComparers.TopmostPoint(polygon);
        }

        /// <summary>
        /// Scans every seam point of the previous layer and keeps the one with the smallest
        /// NearestEdgeIndex distance to polygon. With an empty previousContour it gives the default
        /// point and double.MaxValue; both callers check for a non-empty list first.
        /// </summary>
        private void getClosestLine(List<LongPair> polygon, out LongPair nearestPoint, out double distance)
        {
            nearestPoint = default(LongPair);
            distance = double.MaxValue;
            using (List<LongPair>.Enumerator enumerator = this.previousContour.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    LongPair other = enumerator.Current;
                    double num;
                    ListComparers.NearestEdgeIndex(polygon, other, out num);
                    if (num < distance)
                    {
                        distance = num;
                        nearestPoint = other;
                    }
                }
            }
        }

        /// <summary>
        /// Returns seam corner candidates. The loop is read clockwise (a reversed copy if needed;
        /// the caller's list is left as it is), and each vertex's VertexAngle is sorted in
        /// descending order. Vertices with an angle of at least SHELL_SEAM_MIN_ANGLE_INNER are
        /// returned largest first. If none qualify, vertices with an angle of at most 2π -
        /// SHELL_SEAM_MIN_ANGLE_OUTER are returned smallest first. An empty list means no corner
        /// qualifies.
        /// </summary>
        private List<LongPair> GetShortestDistanceBetweenPolygonsVectors(List<LongPair> polygon)
        {
            if (!ListComparers.IsClockwise(polygon))
            {
                polygon = Enumerable.ToList<LongPair>(Enumerable.Reverse<LongPair>(Enumerable.AsEnumerable<LongPair>(polygon)));
            }
            IOrderedEnumerable<Tuple<LongPair, double>> source = from p in Enumerable.Select<LongPair, Tuple<LongPair, double>>(polygon, (LongPair p, int i) => new Tuple<LongPair, double>(p, ListComparers.VertexAngle(polygon, i)))
            orderby p.Item2 descending
            select p;
            List<LongPair> list = Enumerable.ToList<LongPair>(Enumerable.Select<Tuple<LongPair, double>, LongPair>(Enumerable.Where<Tuple<LongPair, double>>(source, (Tuple<LongPair, double> p) => p.Item2 >= this.settings.SHELL_SEAM_MIN_ANGLE_INNER), (Tuple<LongPair, double> p) => p.Item1));
            if (!Enumerable.Any<LongPair>(list))
            {
                list = Enumerable.ToList<LongPair>(Enumerable.Reverse<LongPair>(Enumerable.Select<Tuple<LongPair, double>, LongPair>(Enumerable.Where<Tuple<LongPair, double>>(source, (Tuple<LongPair, double> p) => 6.283185307179586 - this.settings.SHELL_SEAM_MIN_ANGLE_OUTER >= p.Item2), (Tuple<LongPair, double> p) => p.Item1)));
            }
            return list;
        }

        /// <summary>
        /// Cuts printContourCutOff from the start and skippingFitToPolyLineCutOff from the end of a
        /// closed loop, measured along its perimeter including the closing edge. If the perimeter
        /// is shorter than the two cuts together, the result is empty and nothing gets printed. The
        /// walk covers Count + 1 edges, so it can wrap onto the first edge again.
        /// </summary>
        private List<LongPair> CreateConcaveRemoveTipPolygon(List<LongPair> polygon, double printContourCutOff, double skippingFitToPolyLineCutOff)
        {
            double perimeter = 0.0;
            List<LongPair> trimmed = new List<LongPair>();
            for (int i = 0; i < polygon.Count; i++)
            {
                int index = i % polygon.Count;
                int nextIndex = (i + 1) % polygon.Count;
                LongPair start = polygon[index];
                LongPair end = polygon[nextIndex];
                double edgeLength = new LineSegment(start, end).Length();
                perimeter += edgeLength;
            }
            if (perimeter < printContourCutOff + skippingFitToPolyLineCutOff)
            {
                return trimmed;
            }
            double walked = 0.0;
            bool started = false;
            for (int j = 0; j < polygon.Count + 1; j++)
            {
                int index = j % polygon.Count;
                int nextIndex = (j + 1) % polygon.Count;
                LongPair start = polygon[index];
                LongPair end = polygon[nextIndex];
                LineSegment segment = new LineSegment(start, end);
                double edgeLength = segment.Length();
                walked += edgeLength;
                // The first edge whose running length passes the start cut yields a point derived
                // from the overshoot walked - cut, which becomes the trimmed start. Example: a
                // square with sides of 10 (scaled), start cut 2, end cut 3, perimeter 40. Edge 0
                // overshoots by 8 and yields the start; vertices 1, 2 and 3 follow; on edge 3,
                // walked is 40 > 37, so an end point is derived from the overshoot 3 and the walk
                // stops.
                if (walked > printContourCutOff && !started)
                {
                    double startOffset = walked - printContourCutOff;
                    segment.Reverse();
                    segment.OffsetLength(startOffset);
                    started = true;
                    trimmed.Add(segment.GetEnd());
                }
                else if (walked > printContourCutOff && started)
                {
                    trimmed.Add(polygon[index]);
                    if (walked > perimeter - skippingFitToPolyLineCutOff)
                    {
                        double amount = walked - (perimeter - skippingFitToPolyLineCutOff);
                        segment.Reverse();
                        segment.OffsetLength(amount);
                        trimmed.Add(segment.GetEnd());
                        break;
                    }
                }
            }
            return trimmed;
        }

        /// <summary>
        /// Rotates polygon in place so that it starts at line. If line is not a vertex, the nearest
        /// point on any edge (the closing edge included) is found. If that point is a vertex, the
        /// list rotates to it; otherwise the point is inserted after that edge's start and becomes
        /// the first point. Example: [A, B, C, D] with line = C becomes [C, D, A, B]. Callers see
        /// the rotated, possibly longer list.
        /// </summary>
        private void FixLineOrder(List<LongPair> polygon, LongPair line)
        {
            int startIndex = polygon.IndexOf(line);
            if (startIndex == -1)
            {
                double bestDistance = double.MaxValue;
                int bestEdgeIndex = -1;
                LongPair nearest = line;
                for (int i = 0; i < polygon.Count; i++)
                {
                    int index = i;
                    int nextIndex = (i + 1) % polygon.Count;
                    LongPair start = polygon[index];
                    LongPair end = polygon[nextIndex];
                    LineSegment segment = new LineSegment(start, end);
                    LongPair candidate = segment.GetNearestPoint(line, true).Value;
                    double distance = ListComparers.SquaredDistance(line, candidate);
                    if (distance < bestDistance)
                    {
                        bestDistance = distance;
                        bestEdgeIndex = index;
                        nearest = candidate;
                    }
                }
                if (polygon.Contains(nearest))
                {
                    startIndex = polygon.IndexOf(nearest);
                }
                else
                {
                    polygon.Insert(bestEdgeIndex + 1, nearest);
                    startIndex = bestEdgeIndex + 1;
                }
            }
            List<LongPair> rotated = new List<LongPair>(polygon.Count);
            rotated.AddRange(Enumerable.Skip<LongPair>(polygon, startIndex));
            rotated.AddRange(Enumerable.Take<LongPair>(polygon, startIndex));
            polygon.Clear();
            polygon.AddRange(rotated);
        }

        /// <summary>
        /// Sends a loop as moves. The first point is reached with a travel jump (PrintPoint called
        /// with relative true), and every later point with an extruding move. Returns the sum of
        /// the time estimates.
        /// </summary>
        private double printPolygon(List<LongPair> polygon, float speedFeedForward, int printSpeed, bool relative = false)
        {
            bool flag = true;
            double num = 0.0;
            foreach (LongPair startPoint in polygon)
            {
                if (flag & relative && polygon.Count > 1)
                {
                    Point3 point = Point3.CrossProduct(new Point3((double)(polygon[1].X - polygon[0].X), (double)(polygon[1].Y - polygon[0].Y), 0.0), new Point3(0.0, 0.0, 1.0));
                    point.Normalize();
                    point *= -5000000.0;
                    LongPair offsetPoint = new LongPair(polygon[0].X + (long)point.X, polygon[0].Y + (long)point.Y);
                    this.PrintJump(new Point3(polygon[0].X / 10000000.0, polygon[0].Y / 10000000.0, this.printer.Cursor.Z), false, new Point3(offsetPoint.X / 10000000.0, offsetPoint.Y / 10000000.0, this.printer.Cursor.Z), false);
                    flag = false;
                }
                else
                {
                    num += this.PrintPoint(startPoint, speedFeedForward, printSpeed, flag);
                    flag = false;
                }
            }
            return num;
        }

        /// <summary>
        /// Travel move to point. A retraction happens when the travel is longer than R_MinLenght
        /// or, with printZ, when Z changes; it calls RetractForward before the move and
        /// RetractBackwards after it. With indirectPoint the move passes through that point first.
        /// With printZ, Z is set through SetPrintSpeed, at contour speed when there is an indirect
        /// point and at idle speed otherwise. skipRetractionForward makes the end call
        /// RetractForward in place of RetractBackwards.
        /// </summary>
        private double PrintJump(Point3 point, bool printZ = false, Point3 indirectPoint = null, bool skipRetractionForward = false)
        {
            double num = point.Distance2(this.printer.Cursor);
            bool printing = num > this.settings.R_MinLenght || (printZ && point.Z != this.printer.Cursor.Z);
            if (printing)
            {
                this.printer.RetractForward();
            }
            if (indirectPoint != null)
            {
                if (printZ)
                {
                    this.printer.MoveWithConstZ(null, null, new double?(indirectPoint.Z));
                }
                this.printer.MoveWithConstZ(new double?(indirectPoint.X), new double?(indirectPoint.Y), null);
            }
            if (printZ)
            {
                int printingSpeed = (indirectPoint != null) ? this.settings.SL_ContourSpeed : this.settings.IdleMoveSpeed;
                this.printer.SetPrintSpeed(new int?(printingSpeed), null, null, new double?(point.Z));
                this.printer.Cursor = new Point3(this.printer.Cursor.X, this.printer.Cursor.Y, point.Z);
            }
            this.printer.MoveWithConstZ(new double?(point.X), new double?(point.Y), null);
            this.printer.Cursor = new Point3(point.X, point.Y, this.printer.Cursor.Z);
            if (skipRetractionForward)
            {
                this.printer.RetractForward();
            }
            else if (printing)
            {
                this.printer.RetractBackwards();
            }
            // Time estimate: travel distance over IdleMoveSpeed plus both retraction legs at their
            // own speeds; the retraction terms are added whether or not a retraction took place.
            // Example: distance 30 at idle 150, R_Back 1 at 30 and R_Forward 1 at 30 give 0.2 +
            // 0.033 + 0.033 ≈ 0.27.
            return num / this.settings.IdleMoveSpeed + this.settings.R_Back / this.settings.R_BackSpeed + this.settings.R_Forward / this.settings.R_ForwardSpeed;
        }

        /// <summary>
        /// Converts scaled coordinates to printer units. Z is 0, and no Z move is sent because
        /// printZ is false here.
        /// </summary>
        private double PrintPoint(LongPair point, float speedFeedForward, int printSpeed, bool relative = false)
        {
            Point3 position = new Point3(point.X / 10000000.0, point.Y / 10000000.0, 0.0);
            return this.CursorToOrigin(position, speedFeedForward, printSpeed, relative, false);
        }

        /// <summary>
        /// With relative set this is a travel jump; otherwise it is an extruding move. Moves
        /// shorter than 0.001 are dropped entirely: nothing is sent and no extrusion is added. The
        /// extrusion, distance * speedFeedForward, is added to ExtrusionPosition before the move is
        /// sent. The E value sent is that amount in relative mode and the new absolute position
        /// otherwise. Example: distance 20 at feed 0.05 adds 1.0; at speed 40 the returned estimate
        /// is 0.5.
        /// </summary>
        private double CursorToOrigin(Point3 orgin, float speedFeedForward, int printSpeed, bool relative = false, bool printZ = false)
        {
            if (relative)
            {
                return this.PrintJump(orgin, printZ, null, false);
            }
            double distance = orgin.Distance2(this.printer.Cursor);
            if (distance < 0.001)
            {
                return 0.0;
            }
            double extrusion = distance * speedFeedForward;
            this.printer.ExtrusionPosition += extrusion;
            double? z = null;
            if (printZ)
            {
                z = new double?(orgin.Z);
                this.printer.Cursor = orgin;
            }
            else
            {
                this.printer.Cursor = new Point3(orgin.X, orgin.Y, this.printer.Cursor.Z);
            }
            this.printer.MoveWithParameters(new double?(orgin.X), new double?(orgin.Y), z, new int?(printSpeed), new double?(this.printer.IsRelativeExtrusion() ? extrusion : this.printer.ExtrusionPosition), FeedType.Print, null, null, null, null, null, null);
            return distance / printSpeed;
        }

        /// <summary>
        /// Chooses which sibling polygon to print next: the one whose outer loop or any hole has
        /// the smallest NearestEdgeIndex distance to point. OrderBy is stable, so ties keep list
        /// order. Null or empty input gives null, and a single item is returned without measuring.
        /// </summary>
        private NestedListFlattener calculateNearestPointToLastPolygon(List<NestedListFlattener> polygon, LongPair point)
        {
            if (polygon == null || polygon.Count == 0)
            {
                return null;
            }
            if (polygon.Count == 1)
            {
                return polygon[0];
            }
            return Enumerable.First<NestedListFlattener>(Enumerable.OrderBy<NestedListFlattener, double>(polygon, (NestedListFlattener p) => Enumerable.Min<List<LongPair>>(p.GetPolygons(), delegate(List<LongPair> pol)
            {
                double num;
                ListComparers.NearestEdgeIndex(pol, point, out num);
                return num;
            })));
        }

        /// <summary>
        /// Turns a layer's print time into a fan speed, sent at once, and the feedrate for the next
        /// layer. With autofan, fixed mode uses AutofanFixedSpeed as the share to scale by 255.
        /// Otherwise the fan is full at or below AutofanMinTime, off at or above AutofanMaxTime,
        /// and linear in between with a floor of 0.2. In both autofan modes, a layer at or below
        /// AutofanMinTime cuts the speed by printTime / AutofanMinTime. Without autofan the fan is
        /// ADDITIONAL_FAN_SPEED. The result is never below MINIMAL_SHELL_FEEDRATE.
        /// </summary>
        private int getZOffsetTarget(double printTime, int speedValue)
        {
            byte fanSpeed = 0;
            int nextSpeed = speedValue;
            if (this.settings.AutofanEnable)
            {
                double fanShare = 0.0;
                if (this.settings.AutofanFixedEnabled)
                {
                    fanShare = this.settings.AutofanFixedSpeed;
                    if (printTime <= this.settings.AutofanMinTime)
                    {
                        nextSpeed = (int)(speedValue * printTime / this.settings.AutofanMinTime);
                    }
                }
                else if (printTime <= this.settings.AutofanMinTime)
                {
                    nextSpeed = (int)(speedValue * printTime / this.settings.AutofanMinTime);
                    fanShare = 1.0;
                }
                else if (printTime >= this.settings.AutofanMaxTime)
                {
                    fanShare = 0.0;
                }
                else
                {
                    // Example: with min 10 and max 30, time 20 gives a share of 0.5 and fan 127;
                    // time 28 gives 0.1, raised to 0.2, so fan 51. In the non-fixed mode, time 5
                    // at speed 40 gives speed 20 and full fan.
                    fanShare = 1.0 - (printTime - this.settings.AutofanMinTime) / (this.settings.AutofanMaxTime - this.settings.AutofanMinTime);
                    if (fanShare < 0.2)
                    {
                        fanShare = 0.2;
                    }
                }
                fanSpeed = (byte)(fanShare * 255.0);
                this.printer.SetFanSpeed((int)fanSpeed);
            }
            else
            {
                fanSpeed = this.settings.ADDITIONAL_FAN_SPEED;
                this.printer.SetFanSpeed((int)this.settings.ADDITIONAL_FAN_SPEED);
            }
            if (nextSpeed < this.settings.MINIMAL_SHELL_FEEDRATE)
            {
                return this.settings.MINIMAL_SHELL_FEEDRATE;
            }
            return nextSpeed;
        }

        /// <summary>
        /// Passes a worker exception on to OnFailed, marked as terminating; a run that ends without
        /// an error does nothing here.
        /// </summary>
        private void BW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.OnFailed(new UnhandledExceptionEventArgs(e.Error, true));
            }
        }

        /// <summary>
        /// Wraps a slice's height and outer contours into a descriptor for the raft builder.
        /// </summary>
        private LayerHeightSource CreateShellDescriptor(ShellLayer layer)
        {
            LayerHeightSource descriptor = new LayerHeightSource(layer.LayerHeight, this.settings);
            descriptor.SetPaths(layer.GetContours());
            return descriptor;
        }

        /// <summary>
        /// Same as CreateShellDescriptor, but uses the slice's infill contours.
        /// </summary>
        private LayerHeightSource CreateInfillDescriptor(ShellLayer layer)
        {
            LayerHeightSource descriptor = new LayerHeightSource(layer.LayerHeight, this.settings);
            descriptor.SetPaths(layer.GetInfillContours());
            return descriptor;
        }

        /// <summary>
        /// Source of random seam positions when VERTICAL_SEAM is off.
        /// </summary>
        private Random rand;

        private List<Layer> models;

        /// <summary>
        /// Merged slices by index. They are filled in slice and may gain a copied first entry in
        /// prepareShellBottomDescriptors.
        /// </summary>
        private List<ShellLayer> slices;

        /// <summary>
        /// Kept equal to slices.Count by hand: set after slicing and raised on the insertion. The
        /// print loop uses it as its bound.
        /// </summary>
        private int sliceCount;

        private Configuration settings;

        private PrintSettings printSettings;

        private InfillStrategy printJob;

        private PrinterProfile machineProfile;

        private RaftBuilder raftBuilder;

        /// <summary>
        /// Feedrate for spiral loops in PrintSeam. It starts at SL_ContourSpeed and is replaced by
        /// getZOffsetTarget after each PrintSingleLayer call past index 0.
        /// </summary>
        private int currentFeedrate;

        /// <summary>
        /// Seam start points of the layer below; an empty list means there is no seam history.
        /// </summary>
        private List<LongPair> previousContour;

        /// <summary>
        /// Seam start points collected while the current layer prints.
        /// </summary>
        private List<LongPair> currentContour;

        /// <summary>
        /// Last spiral loop printed outside the first spiral layers; the next loop's first points
        /// blend toward it. Null until the first such loop.
        /// </summary>
        private List<LongPair> previousPath;
    }
}
