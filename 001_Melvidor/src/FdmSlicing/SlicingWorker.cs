/*
 * Turns a set of meshes into printer command lines on a background worker. The work runs in a
 * fixed order, each step building on the one before: slice (or reuse the session's cached slices),
 * partition them, generate per-layer infill, check bounds and build supports and seams, and build
 * the first-layer outline, cooling profile and raft surfaces. The last step plans and writes every
 * layer through its own PrinterController and hands the resulting lines to the command sink.
 * Progress for all phases goes through one mutex-guarded state object. Cancellation surfaces as
 * OperationCanceledException, which is absorbed at the top of the worker.
 */
using PolygonPaths;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.SupportGeneratorFactories;
using App.Slicing.Session;
using ContourPlanning;
using Printing.Plates;
using Drawing;
using WasteTowerSelection;
using Geometry.OffsetExtensions;
using Geometry.Shapes;
using Infill.Base;
using Infill.Factory;
using Layering;
using LongGeometry;
using Meshing;
using ParallelLinqExtensions;
using PolygonSets;
using PreheatFactories;
using PrintInfill;
using PrinterControl;
using Printing.Commands;
using Printing.Extensions;
using Printing.Sections;
using ProgressTracking;
using Raft.Generation;
using Raft.Generation.Variants;
using RaftPlanning;
using SeamPathBuilding;
using SettingGeneration;
using Slicer.Config;
using Slicer.Generation;
using Slicer.Toolpath;
using BrimPlanning;
using FdmSupportGeneration;
using FdmSupportSelection;
using ViewportSettings;
using Melvidor.Data;
using Melvidor.Threading.Enums;

namespace FdmSlicing
{
    public class SlicingWorker : GCodeWorkerBase
    {
        /// <summary>
        /// Input meshes. The constructor also uses them for raft bounds and infill bounds, and
        /// GenerateFill passes them to the support generator.
        /// </summary>
        private List<MeshTopology> sourceMeshlist;

        /// <summary>
        /// Working copies of the session's slices, cloned in the worker; every later phase reads
        /// and mutates these, not the session's array.
        /// </summary>
        private List<InfillGenerator> sourceModelSlice;

        /// <summary>
        /// Starts as an empty list and is replaced in GenerateFill, with one Layer per model slice.
        /// PreparePreview and PrintLayers index it in step with sourceModelSlice.
        /// </summary>
        private List<Layer> sourceSupportSlice;

        /// <summary>
        /// Infill pattern; it can be null, and ProcessSupportSlice then generates infill with null
        /// paths.
        /// </summary>
        private readonly InfillPatternBase ig;

        /// <summary>
        /// Raft builder; PreparePreview fills it and PrintLayers reads its Surfaces when a raft is
        /// enabled.
        /// </summary>
        private readonly RaftBuilder sg;

        /// <summary>
        /// Set in PreparePreview and passed to every ContourPrinter, so it must be built before
        /// PrintLayers runs.
        /// </summary>
        private IViewportSettings coolingProfile;

        /// <summary>
        /// Receives every output line in the last step of PrintLayers.
        /// </summary>
        private IPrintCommands helper;

        /// <summary>
        /// Guards taskState, which parallel loops update through SetState.
        /// </summary>
        private object mutex;

        /// <summary>
        /// Progress record whose fields hold the progress numbers: ShellCount is the current count,
        /// BottomLayers the phase total, TopLayers the computed percent and InfillPercent the last
        /// percent reported.
        /// </summary>
        private PrintSettings3 taskState;

        public List<InfillGenerator> Slices { get { return this.sourceModelSlice; } }
        
        /// <summary>
        /// Picks a raft builder by profile type and prepares the infill pattern. No slicing happens
        /// until PrepareSlicesAndGenerateGCode starts the worker.
        /// </summary>
        public SlicingWorker(List<MeshTopology> m, ISlicingSession j) : base(j)
        {
            this.printer = j;
            this.sourceMeshlist = m;
            // For metal profiles the raft is built from each mesh's XY bounding rectangle, given
            // as four corners (max/max, max/min, min/min, min/max) converted to integer points.
            if (j.Settings.PrintingProfile.IsMetal)
            {
                var polymeshes = PolygonGeometry.PolygonExtensions.ToPaths(this.sourceMeshlist.Select(mesh => new Polygon2(0) { new Point3(mesh.GetMaxX(), mesh.GetMaxY(), 0d).ToIntPoint(),
                    new Point3(mesh.GetMaxX(), mesh.GetMinY(), 0d).ToIntPoint(),
                    new Point3(mesh.GetMinX(), mesh.GetMinY(), 0d).ToIntPoint(),
                    new Point3(mesh.GetMinX(), mesh.GetMaxY(), 0d).ToIntPoint()}));
                this.sg = new AlternateRaftBuilder(this.printer, polymeshes);
            }
            else
            {
                this.sg = new RaftBuilder(j);
            }

            this.WorkerReportsProgress = true;
            this.sourceModelSlice = new List<InfillGenerator>();
            this.sourceSupportSlice = new List<Layer>();

            LongPair boundsMax = new LongPair(
                this.sourceMeshlist.Select(mesh => mesh.GetMinX()).ToList().Max() * 1e7,
                this.sourceMeshlist.Select(mesh => mesh.GetMinY()).ToList().Max() * 1e7);

            LongPair boundsMin = new LongPair(
                this.sourceMeshlist.Select(mesh => mesh.GetMaxX()).ToList().Min() * 1e7,
                this.sourceMeshlist.Select(mesh => mesh.GetMaxY()).ToList().Min() * 1e7);

            // When the infill increment is zero or negative, pattern id 3 is forced instead of the
            // user's pattern.
            this.ig = InfillFactory.CreatePattern(this.printer, j.Configuration.IV_InfillIncrement <= 0f ? 3 : j.Settings.InfillPattern, 0);
            this.ig?.Initialize(boundsMax, boundsMin);
            this.mutex = new object();
            this.taskState = new PrintSettings3();
        }

        /// <summary>
        /// Stores the command sink and starts the background worker. DoWork is unsubscribed in its
        /// finally block, so a later call attaches it only once.
        /// </summary>
        public override void PrepareSlicesAndGenerateGCode(IPrintCommands commands)
        {
            this.helper = commands;
            DoWork += SlicerWorker_DoWork;
            RunWorkerCompleted += SlicerWorker_RunWorkerCompleted;
            RunWorkerAsync();
        }

        /// <summary>
        /// Drives every phase in order and checks CancellationPending between them. If cancellation
        /// is seen right after slicing, the session's cached slices are cleared so the next run
        /// slices again.
        /// </summary>
        private void SlicerWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                printer.Slicing = true;

                // Slicing is skipped when the session already holds slices. The processor reports
                // through ReportLayerReady against a total of 100.
                if (printer.Slices == null)
                {
                    SetState(Strings.Resources.LOC_Progress_Slicing, 100);
                    var ct = printer.GetArchive().GetTokenSource(SolviTecTasks.Slicer).Token;
                    SlicePreparation.SliceProcessor processor = new SlicePreparation.SliceProcessor(this.sourceMeshlist, printer, this.ReportLayerReady);
                    processor.ProcessSlices(ct);
                }

                if (this.CancellationPending)
                {
                    printer.Slices = null;
                    return;
                }
                // The session keeps its own slices; this run works on clones, so later changes
                // such as raised layer heights land on the copies.
                this.sourceModelSlice = printer.Slices.Select(p => p.Clone() as InfillGenerator).ToList();
                
                // The partition step reports through SetState against three units per slice.
                SetState(Strings.Resources.LOC_Progress_GeneratePath, printer.Slices.Length * 3);
                SlicePartitioning.SliceProcessor lp = new SlicePartitioning.SliceProcessor(printer, this.sourceModelSlice.ToArray(), ig, this.SetState);
                lp.Slice(printer.GetArchive().GetTokenSource(SolviTecTasks.Slicer).Token);
                if (CancellationPending) return;
                this.PrepareSupport();
                if (CancellationPending) return;
                this.GenerateFill();
                if (CancellationPending) return;
                this.PreparePreview();
                if (CancellationPending) return;
                this.PrintLayers();
            }
            catch (AggregateException aggEx)
            {
                // Parallel loops wrap a cancellation thrown by SetState in an AggregateException.
                // The exception is swallowed only when every inner exception is a cancellation;
                // any other inner exception rethrows and reaches RunWorkerCompleted as e.Error.
                if (aggEx.InnerExceptions.FirstOrDefault(exc => !(exc is OperationCanceledException)) != null)
                    throw;
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                DoWork -= SlicerWorker_DoWork;
            }

        }

        /// <summary>
        /// Raises every working slice's LayerHeight by the base class's ReadZIncrease, then
        /// generates infill for all slices in parallel. Each ProcessSupportSlice call adds one
        /// unit, and GenerateFill's support pass adds another, which matches the two-per-slice
        /// total.
        /// </summary>
        private void PrepareSupport()
        {
            foreach (var ss in this.sourceModelSlice)
            {
                ss.LayerHeight += this.ReadZIncrease();
            }
            this.SetState(Strings.Resources.LOC_Progress_SlicingSupport, printer.Slices.Length * 2);
            Parallel.For(0, this.sourceModelSlice.Count, this.ProcessSupportSlice);
        }

        /// <summary>
        /// Writes the whole print. The first controller gets the preheat plus either the raft or
        /// the brim. After that, one controller per non-null slice is created, its layers are
        /// marked prepared or finished from the bottom up, and paths are planned, filled and
        /// written. All lines are then flushed in controller order.
        /// </summary>
        private void PrintLayers()
        {
            SetState(Strings.Resources.LOC_Progress_Printing, this.sourceModelSlice.Count * 7);

            List<PrinterController> controllers = new List<PrinterController>();
            // Built with both flags true. The scan below reads them back, so both scans run unless
            // the preheat or the raft or brim pass changed them.
            PrinterController firstController = new PrinterController(printer, 0f, -1);
            firstController.SetState(new PrinterController.PrintFlags { IsPrepared = true, IsFinished = true });
            controllers.Add(firstController);

            ProcessFirstLayer(controllers[0], printer);

            if (printer.Configuration.EnableRaft)
            {
                controllers[0].SendExtruderStatus(SectionKind.RaftStart);
                new RaftGenerator(this.sg.Surfaces.ToList(), controllers[0], printer).Release();
                controllers[0].SendExtruderStatus(SectionKind.RaftEnd);
            }
            else
            {
                controllers[0].SendExtruderStatus(SectionKind.BrimStart);
                new SupportGenerator(this.sourceModelSlice?[0], this.sourceSupportSlice?[0], controllers[0], printer).Release();
                controllers[0].SendExtruderStatus(SectionKind.BrimEnd);
            }

            // With extruder switching off this is int.MaxValue, so every layer is flagged as
            // support-generated.
            int supportDeadzoneIndex = this.GetSupportDeadzone(this.sourceSupportSlice);

            ContourPrinter[] lg = new ContourPrinter[this.sourceModelSlice.Count];
            int nTime = controllers[0].GetActiveExtruder();
            // The steps returned by each layer's settings feed the next layer, starting from
            // Margin. nTime carries the active extruder across layers the same way.
            IEnumerable<SettingStep> scanlist = new List<SettingStep> { SettingStep.Margin };

            // Spiral mode is used only when it is requested, there is no cooling tower, and every
            // slice has at most one region, no support segments, no primary infill paths and no
            // hole contours.
            bool spiral = printer.Configuration.SHELL_SPIRAL && !printer.Settings.CoolingTower &&
                !this.sourceModelSlice.Any(slice => slice.GetRegions().Count > 1) &&
                !this.sourceSupportSlice.Any(slice => slice.GetSegments().Count > 0) &&
                !this.sourceModelSlice.Any(slice => slice.GetRegions().Any(region => region.GetInfillPaths().GetPrimaryPaths().Count > 0)) &&
                !this.sourceModelSlice.Any(slice => slice.GetRegions().Any(region => region.GetHoleContours().Count > 0));

            if (printer.Configuration.SHELL_SPIRAL && !spiral)
            {
                this.OnProgress(46);
            }

            for (int i = 0; i < this.sourceModelSlice.Count; i++)
            {
                ContourPrinter currentLayer = null;
                
                if (this.sourceModelSlice[i] != null)
                {
                    float z = (i - 1) > 0 ? this.sourceModelSlice[i - 1].LayerHeight : this.sourceModelSlice[i].LayerHeight - 0.1f;
                    PrinterController cs = new PrinterController(printer, z, nTime);
                    controllers.Add(cs);

                    // In spiral mode each layer continues from the parts of the previous slice's
                    // first region's first outer contour.
                    var previousPath = spiral && i > 0
                        ? this.sourceModelSlice[i - 1].GetRegions()?.First()?.GetOuterContours().First()?.GetParts()
                        : null;

                    currentLayer = new ContourPrinter(
                        cs,
                        this.sourceModelSlice[i],
                        this.sourceSupportSlice[i],
                        this.coolingProfile,
                        printer,
                        i,
                        spiral,
                        previousPath);

                    currentLayer.SetSupportGenerated(i < supportDeadzoneIndex);
                    SettingsGenerator settings = this.printer.Printer.CreateSettingsGenerator(currentLayer, printer.Configuration);
                    currentLayer.SetInfillGenerator(settings);
                    nTime = settings.ConfigureExtruder(scanlist, nTime, printer.Settings.HybridSupport, printer.Settings.CoolingTower);
                    scanlist = settings.GetSteps();
                }

                lg[i] = currentLayer;
                SetState(1);
            }

            if(CancellationPending) return;

            bool isClear = !controllers[0].GetState().IsPrepared;
            bool isRelease = !controllers[0].GetState().IsFinished;

            // Marks layers prepared from the bottom until one is printing (or, with hybrid
            // support, homed). Separately, it marks them finished until one is homed without
            // hybrid support or has bottom support. The loop stops once both conditions have been
            // met.
            foreach (var generator in lg)
            {
                if (!isClear)
                {
                    generator.GetWriter().GetState().IsPrepared = true;
                    if (generator.IsPrinting() || (printer.Settings.HybridSupport && generator.IsHomed()))
                    {
                        isClear = true;
                    }
                }
                if (!isRelease)
                {
                    generator.GetWriter().GetState().IsFinished = true;
                    if ((generator.IsHomed() && !printer.Settings.HybridSupport) || generator.HasBottomSupport())
                    {
                        isRelease = true;
                    }
                }

                if (isRelease && isClear)
                {
                    break;
                }

                SetState(1);
            }

            if (CancellationPending) return;
            // Plans layers in order, because each plan needs the previous layer's contour layers
            // and the anchor of its last non-empty outer contour. The first layer starts from (0,
            // 0).
            for (int i = 0; i < this.sourceModelSlice.Count; i++)
            {
                LongPair? prev = null;
                if (i > 0)
                {
                    SliceLayer lastLayer = lg[i - 1].Layers.LastOrDefault();
                    if (lastLayer != null && lastLayer.GetOuterContours().Count > 0)
                    {
                        prev = lastLayer.GetOuterContours().Last(contour => !contour.IsEmpty()).GetAnchor();
                    }
                }

                ContourPrinter cl = lg[i];
                if (cl != null)
                {
                    cl.PlanPath(i > 0 ? lg[i - 1].Layers.Where(layer => layer.GetOuterContours().Count > 0).ToList() : null, prev ?? new LongPair(0L, 0L));
                }
                SetState(1);
            }
            if (CancellationPending) return;
            // Layer preparation runs in parallel after all planning is done. SetState(3) throws
            // once cancellation is pending, which ends the loop through an AggregateException.
            Parallel.For(0, this.sourceModelSlice.Count, ParallelQueryExtensions.CreateParallelOptions(default(CancellationToken)), index =>
            {
                if (CancellationPending) return;
                if (this.sourceModelSlice[index] != null)
                {
                    lg[index].PrepareLayer();
                }
                SetState(3);
            });

            // Only the last controller gets the closing sequence.
            this.FinishWriting(controllers.Last());

            // When retraction is not forced on layer change, the retraction lines are removed for
            // layer starts that lie close to the previous layer's cursor.
            if (!printer.Configuration.R_ForceRetractionOnLayerChange)
            {
                this.LiftZHelper(lg);
            }

            SetState(Strings.Resources.LOC_Progress_PartialData, controllers.Count);
            // Lines are sent controller by controller: preheat plus raft or brim first, then each
            // layer in creation order.
            foreach (var controller in controllers)
            {
                controller.ZCode.ForEach(line => this.helper.SetLabel(line));
                SetState(1);
            }
        }

        /// <summary>
        /// Public and static so other callers can emit the same preheat sequence into a controller.
        /// </summary>
        public static void ProcessFirstLayer(PrinterController controller, ISlicingSession session)
        {
            PreheatSequenceFactory.CreatePreheatSequence(controller, session).PreheatBeforePrint();
        }

        /// <summary>
        /// Validates the model against the platform, builds support layers and their fill, then
        /// applies seams. It throws exceptions tagged for display when the model does not fit.
        /// </summary>
        private void GenerateFill()
        {
            if (printer.Settings.PrintingProfile.IsDual)
            {
                bool wasWiping = this.printer.Printer.DualPlatformWidth.HasValue;
                bool supportWiping = this.printer.Printer.SecondaryOffsetY.HasValue;

                // On dual platforms each fill area's upper bound is compared with the platform
                // width or secondary Y offset, in units of 1e-7 plus a padding of 100. For
                // example, a width of 150 gives a limit of 1,500,000,100.
                if (wasWiping || supportWiping)
                {
                    long w = long.MaxValue;
                    long h = long.MaxValue;
                    const long padding = 100;
                    if (wasWiping)
                    {
                        w = (long)(this.printer.Printer.DualPlatformWidth.Value * 1e7 + padding);
                    }
                    if (supportWiping)
                    {
                        h = (long)(this.printer.Printer.SecondaryOffsetY.Value * 1e7 + padding);
                    }

                    foreach (var slice in this.sourceModelSlice)
                    {
                        Tuple<LongPair, LongPair> bounds = PolygonGeometry.PolygonExtensions.BoundsOfPaths(PolygonGeometry.PolygonExtensions.ToPaths(slice.GetFillArea()));
                        if ((wasWiping && bounds.Item2.First > w) || (supportWiping && bounds.Item2.Second > h))
                        {
                            var exc = new Exception(Strings.Resources.LOC_Exception_ModelCrossBedMetal);
                            exc.Data.Add(Strings.Resources.LOC_KeyName_DisplayMessage, true);
                            throw exc;
                        }
                    }
                }
            }

            // The top slice height plus the Z lift must not exceed the build platform height. For
            // example, 180 plus a lift of 1 fails against a build height of 180.
            if (this.sourceModelSlice.Max(s => s.LayerHeight) + this.printer.Configuration.R_LiftZHeight > this.printer.Printer.BuildPlatform().Z)
            {
                var message = Strings.Resources.LOC_Exception_Overflow;
                var exc = new Exception(message);
                exc.Data.Add(Strings.Resources.LOC_KeyName_DisplayMessage, true);
                throw exc;
            }

            // Seeds one empty Layer per slice so the indexing below works when no support
            // generator is created.
            this.sourceSupportSlice = Enumerable.Range(0, this.sourceModelSlice.Count).Select(i => new Layer(i)).ToList();
            SupportGeneratorBase supportGenerator = SupportBuilder.CreateSupportGenerator(this.printer, this);
            if (supportGenerator != null)
            {
                this.sourceSupportSlice = supportGenerator.GenerateSupports(this.sourceMeshlist, this.sourceModelSlice);
            }
            // Layer 0's inner extent becomes the union of its outer, support, infill, travel and
            // skin extents, with null outer or skin extents replaced by empty sets. PreparePreview
            // reads this extent as the first support layer.
            this.sourceSupportSlice[0].SetInnerExtent(Geometry.Polygons.PolygonExtensions.UnionAll(
                this.sourceSupportSlice[0].GetOuterExtent() ?? new PolygonSet(0),
                new PolygonSet[]
                {
                    this.sourceSupportSlice[0].GetSupportExtent(),
                    this.sourceSupportSlice[0].GetInfillExtent(),
                    this.sourceSupportSlice[0].GetTravelExtent(),
                    this.sourceSupportSlice[0].GetSkinExtent() ?? new PolygonSet(0)
                }));

            if (CancellationPending) return;

            IDrawable supportFillGenerator = InfillGeneratorFactory.Create(this.printer);

            Parallel.For(0, this.sourceModelSlice.Count, i =>
            {
                this.sourceSupportSlice[i].Accept(i, supportFillGenerator, this.printer);
                this.SetState(1);
            });
            
            if (CancellationPending) return;

            // Runs sequentially, because each layer's seams use the previous support layer's
            // setting values as a point set. The bool argument alternates between even and odd
            // layers.
            for (int i = 0; i < this.sourceSupportSlice.Count; i++)
            {
                var previousValues = i > 0 ?
                    this.sourceSupportSlice[i - 1].GetSettingsByKind()?.Values :
                    null;
                HashSet<LongPair> prevFill = previousValues != null ?
                    new HashSet<LongPair>(previousValues) :
                    new HashSet<LongPair>();
                SeamPathBuilder.ApplySeams(this.sourceSupportSlice[i], this.sourceModelSlice[i], prevFill, i % 2 == 0, printer.Configuration);
            }
        }

        /// <summary>
        /// With a raft, the base layer plus the remaining raft layers are added, and the model lift
        /// is dropped. For example, 0.3 + 0.2 × (3 − 1) + a slice thickness of 0.2 gives 0.9.
        /// Without a raft the result is slice thickness plus model lift, rounded to 4 decimals.
        /// </summary>
        protected override float GetZIncrease()
        {
            var raftIncrease = this.printer.Configuration.RB_Height + (this.printer.Configuration.RB_RaftDefaultHeight * (this.printer.Settings.RaftLayers - 1));
            raftIncrease = this.printer.Configuration.EnableRaft ? raftIncrease : 0;
            var modelLift = this.printer.Configuration.EnableRaft ? 0 : this.printer.Settings.ModelLift;
            return (float)System.Math.Round(raftIncrease + this.printer.Configuration.SliceThickness + modelLift, 4);
        }

        /// <summary>
        /// Starts a new progress phase with its label and total, and reports 0%. It then calls
        /// ReportLayerReady(0), whose 0% does not exceed the stored 0 and so reports nothing more.
        /// </summary>
        private void SetState(string leftText, int maxProgress)
        {
            lock (this.mutex)
            {
                this.taskState = new PrintSettings3
                {
                    ShellCount = 0,
                    BottomLayers = maxProgress,
                    TopLayers = 0,
                    InfillPercent = 0,
                    ProfileName = leftText
                };
                ReportProgress(0, new ProgressEventArgs()
                {
                    State = taskState.ProfileName,
                    Current = taskState.ShellCount,
                    Total = taskState.BottomLayers - 1,
                    Progress = taskState.TopLayers
                });
            }
            ReportLayerReady(0);
        }

        /// <summary>
        /// Sets an absolute count, unlike SetState(int), which adds to it. It reports only when the
        /// whole-number percent rises above the last one reported.
        /// </summary>
        private void ReportLayerReady(int value)
        {
            lock (this.mutex)
            {
                taskState.ShellCount = value;
                taskState.TopLayers = (100 * taskState.ShellCount) / taskState.BottomLayers;
                if (taskState.TopLayers > taskState.InfillPercent)
                {
                    ReportProgress(0, new ProgressEventArgs()
                    {
                        State = taskState.ProfileName,
                        Current = taskState.ShellCount,
                        Total = taskState.BottomLayers - 1,
                        Progress = taskState.TopLayers
                    });
                    taskState.InfillPercent = taskState.TopLayers;
                }
            }
        }

        /// <summary>
        /// Throws on pending cancellation, which is how long loops abort. For example, with a total
        /// of 200, the first step gives 100 × 1 / 200 = 0 and is not reported, while the second
        /// gives 1 and is reported.
        /// </summary>
        private void SetState(int raw = 1)
        {
            if (CancellationPending) throw new OperationCanceledException();
            lock (this.mutex)
            {
                taskState.ShellCount += raw;
                taskState.TopLayers = (100 * taskState.ShellCount) / taskState.BottomLayers;
                if (taskState.TopLayers > taskState.InfillPercent)
                {
                    ReportProgress(0, new ProgressEventArgs()
                    {
                        State = taskState.ProfileName,
                        Current = taskState.ShellCount,
                        Total = taskState.BottomLayers - 1,
                        Progress = taskState.TopLayers
                    });
                    taskState.InfillPercent = taskState.TopLayers;
                }
            }
        }

        /// <summary>
        /// Builds the first-layer outline used for cooling and raft. Without a raft, model and
        /// support layer 0 are grown outward with mitered corners, then smoothed. The cooling
        /// profile and raft surfaces are computed from these layers.
        /// </summary>
        private void PreparePreview()
        {
            PolygonSet modelFirstLayer = this.sourceModelSlice[0].GetFillArea();
            PolygonSet supportFirstLayer = this.sourceSupportSlice[0].GetInnerExtent();
            if (!printer.Settings.RaftEnabled)
            {
                // Brim offset plus shrinkage plus count × increment. For example, 1 + 0 + 5 × 0.4
                // = 3, which becomes 3e7 after scaling.
                float offset = printer.Configuration.BRM_Offset + printer.Configuration.ShrinkageCompensation + printer.Configuration.BRM_Quantity * printer.Configuration.BRM_Increment;
                modelFirstLayer = GeometryExtensions.Smooth(Geometry.Polygons.PolygonExtensions.Buffer(modelFirstLayer, offset * 1e7f, PlateShape.Miter), printer.Configuration.SimplifyPolygonModel * 1e7f);
                supportFirstLayer = GeometryExtensions.Smooth(Geometry.Polygons.PolygonExtensions.Buffer(supportFirstLayer, offset * 1e7f, PlateShape.Miter), printer.Configuration.SimplifyPolygonModel * 1e7f);
            }

            PolygonSet[] modelLayers = this.sourceModelSlice.Select((s, i) => i == 0 ? modelFirstLayer : s.GetFillArea()).ToArray();
            PolygonSet[] supportLayers = this.sourceSupportSlice?.Select((s, i) => i == 0 ? supportFirstLayer : s.GetOuterExtent()).ToArray();
            this.coolingProfile = PrinterProfileFactory.CreateCoolingProfile(modelLayers, supportLayers, this.printer);
            this.sg.Generate(this.sourceModelSlice, this.sourceSupportSlice, this.coolingProfile?.GetSnapshot(0L), this.coolingProfile?.IsLocked);
        }
        
        /// <summary>
        /// With extruder switching on, scans from the top layer down and returns the highest index
        /// with support segments, or 0 when there are none.
        /// </summary>
        private int GetSupportDeadzone(List<Layer> slices)
        {
            int index = int.MaxValue;
            if (EnumExtensions.ToBoolean(this.printer.Printer.GetExtruderSwitching()))
            {
                index = 0;
                for (int i = this.sourceModelSlice.Count - 1; i >= 0; i--)
                {
                    if (slices[i].GetSegments() != null && slices[i].GetSegments().Any())
                    {
                        index = i;
                        break;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// For each layer whose current point lies within R_MinLength of the previous writer's
        /// cursor, removes the line right after the first comment containing each marker. FindIndex
        /// returns −1 when a marker is missing, which becomes 0 after the +1 and is skipped. The
        /// second search runs on the list as already shortened.
        /// </summary>
        private void LiftZHelper(ContourPrinter[] lg)
        {
            for (var i = 1; i < lg.Length; i++)
            {
                if (lg[i].GetCurrentPoint() != null && (lg[i].GetCurrentPoint().Distance2(lg[i - 1].GetWriter().Cursor) < this.printer.Configuration.R_MinLength))
                {
                    int index = lg[i].GetWriter().ZCode.FindIndex(p => p != null && p.GetComment() != null && p.GetComment().Contains("M6061")) + 1;
                    if (index != 0)
                    {
                        lg[i].GetWriter().ZCode.RemoveAt(index);
                    }

                    int index2 = lg[i].GetWriter().ZCode.FindIndex(p => p != null && p.GetComment() != null && p.GetComment().Contains("M6060")) + 1;
                    if (index2 != 0)
                    {
                        lg[i].GetWriter().ZCode.RemoveAt(index2);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            this.sourceMeshlist = default(List<MeshTopology>);
            this.sourceModelSlice = default(List<InfillGenerator>);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Worker errors, including non-cancellation exceptions rethrown from DoWork, are forwarded
        /// as unhandled errors.
        /// </summary>
        private void SlicerWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.OnUnhandledError(new UnhandledExceptionEventArgs(e.Error, true));
            }
        }

        /// <summary>
        /// Generates one slice's infill, using the pattern's paths unless there is no pattern or
        /// the selected infill id is "infill_material", in which case null paths are passed. It
        /// then adds one progress unit.
        /// </summary>
        private void ProcessSupportSlice(int i)
        {
            if (this.ig != null && this.printer.Settings.Infill.Id != "infill_material")
            {
                this.sourceModelSlice[i].GenerateInfill(this.ig.GetPaths(this.sourceModelSlice[i]), this.printer);
            }
            else
            {
                this.sourceModelSlice[i].GenerateInfill(null, this.printer);
            }

            this.SetState();
        }
    }
}
