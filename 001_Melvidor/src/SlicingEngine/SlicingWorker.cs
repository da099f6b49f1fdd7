/*
 * Runs the full slicing pipeline as a background worker and ends with G-code lines in
 * GCodeContents. OnDoWork makes the base slices if needed, clones them, cuts the mesh into them,
 * and then runs supports, fills, first-layer preparation and toolpaths in that order. Each stage
 * relies on state left by the one before: BuildSupports fills patternSliceSupports,
 * PrepareFirstLayer sets _supportStructure, and GenerateToolpaths reads both. Progress is shared
 * through a lock on _progressContext, and AdvanceProgress throws OperationCanceledException to
 * stop the parallel stages when cancellation is requested.
 */
using LongGeometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Printing;
using Core;
using FillKind;
using LegacyClipping;
using LayerSlicing;
using ListComparison.Classic;
using Planning;
using PolygonGeometry;
using ProgressTracking;
using Reporting;
using SpatialListExtensions;
using SupportModels;
using SupportStructures;
using Melvidor.Shared.Factories;

namespace SlicingEngine
{
    public class SlicingWorker : PrintWorker
    {
        /// <summary>
        /// Returns the list the field holds at the time of the call: OnDoWork replaces it with
        /// clones of the settings' slices, and Dispose sets it to null.
        /// </summary>
        public List<PrintSlice> Slices => _PrintSlices;

        /// <summary>
        /// Created in the constructor and can be null; GenerateFills then fills every layer with a
        /// null pattern.
        /// </summary>
        private LayerFillPattern PathPattern;
        /// <summary>
        /// The world bounds are the largest and smallest X and Y across all source layers,
        /// multiplied by 1e7 to give integer coordinates, with the maximum passed first to
        /// SetBounds. When the infill increment is zero or negative, the infill pattern setting is
        /// forced to 3 before the factory reads it. This changes the shared settings object passed
        /// in.
        /// </summary>
        public SlicingWorker(List<SourceLayer> fmesh, ModelSource setts) : base(setts)
        {
            settings = setts;
            Triangulations = fmesh;
            TopographicMapA = new TopographicMapArgs(settings);
            WorkerReportsProgress = true;
            _PrintSlices = new List<PrintSlice>();
            patternSliceSupports = new List<SupportSlice>();
            var Mval = new LongPair(Triangulations.Select(t => t.GetMaxX()).ToList().Max() * 1e+07, Triangulations.Select(t => t.GetMaxY()).ToList().Max() * 1e+07);
            var Mon = new LongPair(Triangulations.Select(t => t.GetMinX()).ToList().Min() * 1e+07, Triangulations.Select(t => t.GetMinY()).ToList().Min() * 1e+07);
            if (setts.Configuration.IV_InfillIncrement <= 0)
            {
                setts.Settings.InfillPattern = 3;
            }

            PathPattern = ObjectFactory.Create(settings, setts.Settings.InfillPattern, 0);
            
            PathPattern?.SetBounds(Mval, Mon);
            _progressContext = new object();
            ProgressReportInfo = new ProgressState();
        }

        /// <summary>
        /// Stages must run in this order, because GenerateFills indexes patternSliceSupports, which
        /// BuildSupports sizes to the slice count. CancellationPending is checked between stages so
        /// that a stop request skips the rest.
        /// </summary>
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                settings.Slicing = true;
                // When no slices exist yet, the converge processor is run, and the code then reads
                // settings.Slices, relying on Run to have filled it. The progress total is 7 units
                // per slice when slices were just built and 5 when they already existed.
                if (settings.Slices == null)
                {
                    new NormalConvergeProcessor(Triangulations, settings, progress => { }).Run();
                    ReportProgress("Slicing Model", settings.Slices.Length * 7);
                }
                else
                {
                    ReportProgress("Slicing Model", settings.Slices.Length * 5);
                }
                // Each slice is cloned, so the later stages, including the Z shift in
                // BuildSupports, change copies and leave settings.Slices as it was.
                _PrintSlices = settings.Slices.Select(p => p.Clone() as PrintSlice).ToList();
                if (CancellationPending)
                {
                    return;
                }

                new MeshSlicer(settings, _PrintSlices.ToArray(), AdvanceProgress).Slice();
                if (CancellationPending)
                {
                    return;
                }

                BuildSupports();
                if (CancellationPending)
                {
                    return;
                }

                GenerateFills();
                if (CancellationPending)
                {
                    return;
                }
                
                PrepareFirstLayer();
                if (CancellationPending)
                {
                    return;
                }

                GenerateToolpaths();
            }
            catch (AggregateException e1)
            {
                if (e1.InnerExceptions.FirstOrDefault(ex => ex.GetType() != typeof(OperationCanceledException)) != null)
                {
                    throw;
                }
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                // The handler removes itself whether the run finishes, is cancelled or throws.
                DoWork -= OnDoWork;
            }
        }

        /// <summary>
        /// Layers are filled in parallel, with even indices using the even-layer pattern and odd
        /// indices the odd one, so the pattern alternates from layer to layer. Each index makes two
        /// progress advances, one for the model fill and one for the support fill.
        /// </summary>
        private void GenerateFills()
        {
            var supportFillGenerator = SupportFillGeneratorFactory.Create(settings);
            System.Threading.Tasks.Parallel.For(0, _PrintSlices.Count, i =>
            {
                if (PathPattern != null)
                    _PrintSlices[i].GenerateFill(i, i % 2 == 0 ? PathPattern.EvenLayerPattern : PathPattern.OddLayerPattern, settings);
                else
                    _PrintSlices[i].GenerateFill(i, null, settings);
                AdvanceProgress();
                patternSliceSupports[i].GenerateSupportFill(i, supportFillGenerator);
                AdvanceProgress();
            });
        }

        /// <summary>
        /// The progress total of 7 per slice matches the advances below: 1 for creating generators,
        /// up to 1 for extruder usage, 1 for travel points, 1 for previous-layer links and 3 for
        /// the parallel generation.
        /// </summary>
        private void GenerateToolpaths()
        {
            ReportProgress("Creating G-Code", _PrintSlices.Count * 7);
            List<PlannerContext> emitters = new List<PlannerContext>();
            // The first context sits at height 0 with tool index -1, and both extruders are marked
            // idle; the usage loop below can clear those flags. It holds the start code and the
            // raft or brim, and its lines are emitted before any layer's lines.
            PlannerContext emitter = new PlannerContext(settings, 0f, -1);
            emitter.SetExtruderUsage(new PlannerContext.ExtruderUsage() { FirstExtruderIdle = true, SecondExtruderIdle = true });
            emitters.Add(emitter);
            var emitters2 = emitters;
            PlannerContext f = emitters2[0];
            FinishLayerPath(f, settings);

            if (settings.Configuration.EnableRaft)
            {
                f.AddMarker(SectionMarker.RaftStart);
                List<SliceLayer> representation = new List<SliceLayer>();
                representation.Add(TopographicMapA.GetRaftBaseLayer());
                representation.Add(TopographicMapA.GetRaftMiddleLayer());
                representation.Add(TopographicMapA.GetRaftTopLayer());
                RaftPathPlanner.Create(representation, f, settings).Plan();
                f.AddMarker(SectionMarker.RaftEnd);
            }
            else
            {
                f.AddMarker(SectionMarker.BrimStart);
                // Without a raft, the brim is planned from layer 0's model slice and support
                // slice.
                var firstSlice = _PrintSlices?[0];
                
                var firstSupport = patternSliceSupports?[0];
                new PathExtender(firstSlice, firstSupport, f, settings).Plan();
                f.AddMarker(SectionMarker.BrimEnd);
            }

            // Layers with an index below this value are marked raftable; when the printer does not
            // use volume estimation, the value is int.MaxValue, so every layer is.
            var lastRaftableLayer = FindLastEstimatedLayer(patternSliceSupports);
            LayerToolpathGenerator[] generators = new LayerToolpathGenerator[_PrintSlices.Count];
            // The value carried in this variable is a tool index, not a height. It is passed
            // through each layer's tool-change planning in turn, which is why this loop runs one
            // layer after another.
            int startZ = emitter.GetToolIndex();
            List<ExtruderPlanner.ExtruderNumber> initialExtruders = new List<ExtruderPlanner.ExtruderNumber>() { ExtruderPlanner.ExtruderNumber.All };
            IEnumerable<ExtruderPlanner.ExtruderNumber> activeExtruders = initialExtruders;
            for (var i = 0; i < _PrintSlices.Count; ++i)
            {
                LayerToolpathGenerator currEmitter = null;
                if (_PrintSlices[i] != null)
                {
                    // For layers 0 and 1 the context height is the layer's own Z minus 0.1; from
                    // layer 2 on it is the Z of the layer below. For example, with Z values 0.3,
                    // 0.5 and 0.7, layers 0 and 1 get 0.2 and 0.4, and layer 2 gets 0.5.
                    var layerZ = i - 1 <= 0 ? _PrintSlices[i].Z - 0.1f : _PrintSlices[i - 1].Z;
                    var internalEmitter = new PlannerContext(settings, layerZ, startZ);
                    emitters2.Add(internalEmitter);
                    LayerToolpathGenerator layerGenerator = new LayerToolpathGenerator(internalEmitter, _PrintSlices[i], patternSliceSupports[i], _supportStructure, settings, i);
                    layerGenerator.SetRaftable(i < lastRaftableLayer);
                    currEmitter = layerGenerator;
                    var extruderPlanner = settings.Printer.CreateExtruderPlanner(currEmitter, settings.Configuration);
                    currEmitter.SetExtruderPlanner(extruderPlanner);
                        
                    startZ = extruderPlanner.PlanToolChanges(activeExtruders, startZ, settings.Settings.HybridSupport, settings.Settings.CoolingTower);
                    activeExtruders = extruderPlanner.GetActiveExtruders();
                }

                generators[i] = currEmitter;
                AdvanceProgress();
            }

            // For each extruder still marked idle on the first context, every generator's context
            // is marked idle for that extruder until a generator that uses it is found. That
            // generator is also marked before the flag flips, and later generators are left
            // unchanged. With hybrid support, support counts as first-extruder use; without it,
            // support counts as second-extruder use. Once both flags are set, the loop stops and
            // skips the remaining progress advances.
            bool isDual = !f.GetExtruderUsage().FirstExtruderIdle, dualX = !f.GetExtruderUsage().SecondExtruderIdle;
            foreach (var emitter2 in generators)
            {
                if (!isDual)
                {
                    emitter2.GetContext().GetExtruderUsage().FirstExtruderIdle = true;
                    if (emitter2.UsesFirstExtruder() || settings.Settings.HybridSupport && emitter2.HasSupport())
                    {
                        isDual = true;
                    }
                }
                if (!dualX)
                {
                    emitter2.GetContext().GetExtruderUsage().SecondExtruderIdle = true;
                    if (emitter2.HasSupport() && !settings.Settings.HybridSupport || emitter2.UsesSecondExtruder())
                    {
                        dualX = true;
                    }
                }
                if(dualX && isDual)
                {
                    break;
                }
                AdvanceProgress();
            }

            for (int i = 0; i < _PrintSlices.Count; ++i)
            {
                var loopEmitter = generators[i];
                if (loopEmitter != null)
                {
                    // Layer 0 gets an empty set; every other layer receives the travel points of
                    // the generator below it.
                    loopEmitter.SetPreviousTravelPoints(i > 0 ? generators[i - 1].TravelPoints : new HashSet<LongPair>());
                }
                AdvanceProgress();
            }
            LongPair? prevEm;
            // Each layer is linked to the sequences of the layer below and to the stored end point
            // of that layer's last sequence. When the layer below has no sequences, the origin is
            // used.
            for (var i = 0; i < _PrintSlices.Count; ++i)
            {
                prevEm = null;
                if (i > 0)
                {
                    var lastPnts = generators[i - 1].Sequences.LastOrDefault();
                    if (lastPnts != null)
                    {
                        generators[i - 1].GetSequenceEndPoints().TryGetValue(lastPnts.GetId(), out var inter);
                        prevEm = inter;
                    }
                }
                generators[i]?.SetPreviousLayer(i > 0 ? generators[i - 1].Sequences : null, prevEm ?? new LongPair(0L, 0L));
                AdvanceProgress();
            }
            // The default token means Parallel.For itself never cancels. Stopping relies on the
            // CancellationPending check here and on the exception thrown by AdvanceProgress.
            Parallel.For(0, _PrintSlices.Count, ParallelOptionsFactory.Create(default(CancellationToken)), i =>
            {
                if (CancellationPending)
                {
                    return;
                }
                if (_PrintSlices[i] != null)
                {
                    LayerToolpathGenerator emma = generators[i];
                    emma.GenerateToolpath();
                }
                AdvanceProgress(3);
            });
            // Printer setup is applied to the last context, which is the top layer's context, or
            // the first context when there are no layers.
            ApplyPrinterSetup(emitters2.Last());
            if (!settings.Configuration.R_ForceRetractionOnLayerChange)
            {
                RemoveShortRetractions(generators);
            }
            
            ReportProgress("Converting to Gcode", emitters2.Count);
            // Lines are copied in context order: first the start, raft or brim context, then each
            // layer in index order.
            foreach (PlannerContext emitter2 in emitters2)
            {
                emitter2.ZCode.ForEach(line =>
                {
                    GCodeContents.Add(line);
                });
                AdvanceProgress();
            }
        }

        public static void FinishLayerPath(PlannerContext emitType, ModelSource setts)
        {
            GCodeHandler.Create(emitType, setts).Run();
        }

        /// <summary>
        /// On a dual profile, each extruder's maximum X that the printer reports, minus shrinkage
        /// compensation, is converted to integer units and checked against every slice's outline
        /// bounds. For example, a maximum of 200 with compensation 0.5 gives a limit of
        /// 1,995,000,000, and a slice extending beyond it throws an exception whose Data marks
        /// isToolChange. An extruder with no reported maximum is not checked.
        /// </summary>
        private void BuildSupports()
        {
            PolygonProximity processor = null;
            if (settings.Settings.PrintingProfile.IsDual)
            {
                var extrOne = settings.Printer.GetFirstExtruderMaxX();
                var extrTwo = settings.Printer.GetSecondExtruderMaxX();
                if (extrOne.HasValue || extrTwo.HasValue)
                {
                    var firstLimit = long.MaxValue;
                    var secondLimit = long.MaxValue;
                    if (extrOne.HasValue)
                    {
                        extrOne = settings.Printer.GetFirstExtruderMaxX();
                        firstLimit = (long)((extrOne.Value - settings.Configuration.ShrinkageCompensation) * 1e+07);
                    }
                    if (extrTwo.HasValue)
                    {
                        extrTwo = settings.Printer.GetSecondExtruderMaxX();
                        secondLimit = (long)((extrTwo.Value - settings.Configuration.ShrinkageCompensation) * 1e+07);
                    }
                        
                    foreach (var slice in _PrintSlices)
                    {
                        var bounds = PolygonListComparers.GetBounds(slice.GetOutlines());
                        if ((extrOne.HasValue && bounds.Item2.X > firstLimit) || (extrTwo.HasValue && bounds.Item2.X > secondLimit))
                        {
                            throw new Exception("ExtMaxXTravelExceeded")
                            {
                                Data = { { "isToolChange", true } }
                            };
                        }
                    }
                }
            }
            // Each layer first gets an empty support slice, so the list always has one entry per
            // slice even when the factory returns no processor.
            patternSliceSupports = Enumerable.Range(0, _PrintSlices.Count).Select(i => new SupportSlice()).ToList();
            processor = SupportProcessorFactory.Create(settings, this);
            if (processor != null)
            {
                patternSliceSupports = processor.GenerateSupports(Triangulations, _PrintSlices);
            }
            // Layer 0's first-layer outlines are the nonzero union of its support outlines, bridge
            // areas, pillar areas and brim areas, with empty lists standing in where outlines or
            // brim are null.
            patternSliceSupports[0].SetFirstLayerOutlines(PolygonOperations.PolygonExtensions.Union(PolygonOperations.PolygonExtensions.Union(PolygonOperations.PolygonExtensions.Union(patternSliceSupports[0].GetOutlines() ?? new List<List<LongPair>>(), patternSliceSupports[0].GetBridgeAreas(), ClipFillType.NonZero, ClipFillType.NonZero), patternSliceSupports[0].GetPillarAreas(), ClipFillType.NonZero, ClipFillType.NonZero), patternSliceSupports[0].GetBrimAreas() ?? new List<List<LongPair>>(), ClipFillType.NonZero, ClipFillType.NonZero));
            if (CancellationPending)
            {
                return;
            }
            foreach (var slice in _PrintSlices)
            {
                slice.Z += CurrentZIncrease();//Adding precalculated Z Offset to all prints, because of brim/raft offset
            }
        }

        /// <summary>
        /// The raft adds its first-layer height plus the default height for each further raft
        /// layer, and model lift applies only without a raft. For example, heights 0.3 and 0.2 with
        /// 3 raft layers and slice thickness 0.2 give 0.3 + 0.4 + 0.2 = 0.9. Without a raft, a lift
        /// of 0.1 gives 0.3. The result is rounded to 4 decimals.
        /// </summary>
        protected override float GetZIncrease()
        {
            float raftOffsetL = settings.Configuration.RB_Height + settings.Configuration.RB_RaftDefaultHeight * (settings.Settings.RaftLayers - 1);
            raftOffsetL = settings.Configuration.EnableRaft ? raftOffsetL : 0;
            float modelLiftL = settings.Configuration.EnableRaft ? 0 : settings.Settings.ModelLift;
            return (float)Math.Round(raftOffsetL + settings.Configuration.SliceThickness + modelLiftL, 4);
        }
        /// <summary>
        /// Starts a new progress phase with the count reset to 0. The total sent in reports is one
        /// less than the stored total.
        /// </summary>
        private void ReportProgress(string v, int totalIter)
        {
            lock(_progressContext)
            {
                ProgressReportInfo = new ProgressState() { Current = 0, Total = totalIter, Percent = 0, LastPercent = 0, Message = v };
                ReportProgress(0, new ProgressReport() { State = ProgressReportInfo.Message, Current = ProgressReportInfo.Current, Total = ProgressReportInfo.Total - 1, Progress = ProgressReportInfo.Percent });
            }
        }
        /// <summary>
        /// Called from parallel loops, so the count and percentage are updated under the lock, and
        /// a report is sent only when the percentage rises. For example, with a total of 200, each
        /// 2 units raise it by one. The cancellation check throws before the lock, which ends
        /// Parallel.For with an AggregateException.
        /// </summary>
        private void AdvanceProgress(int a = 1)
        {
            if (CancellationPending)
            {
                throw new OperationCanceledException();
            }
            lock (_progressContext)
            {
                ProgressReportInfo.Current += a;
                ProgressReportInfo.Percent = 100 * ProgressReportInfo.Current / ProgressReportInfo.Total;
                if (ProgressReportInfo.Percent > ProgressReportInfo.LastPercent)
                {
                    ReportProgress(0, new ProgressReport() { State = ProgressReportInfo.Message, Current = ProgressReportInfo.Current, Total = ProgressReportInfo.Total - 1, Progress = ProgressReportInfo.Percent });
                    ProgressReportInfo.LastPercent = ProgressReportInfo.Percent;
                }
            }
        }
        /// <summary>
        /// Without a raft, layer 0's model and support outlines are grown by the brim offset, plus
        /// shrinkage, plus brim quantity times increment, using mitred joins, and then simplified.
        /// For example, 1 + 0.2 + 5 × 0.5 = 3.7, which is 37,000,000 units. Only index 0 is
        /// replaced in the arrays passed to the support factory.
        /// </summary>
        private void PrepareFirstLayer()
        {
            var modelFirstLayer = _PrintSlices[0].GetOutlines();
            var supportFirstLayer = patternSliceSupports[0].GetFirstLayerOutlines();
            if (!settings.Settings.RaftEnabled)
            {
                float accum = settings.Configuration.BRM_Offset + settings.Configuration.ShrinkageCompensation + settings.Configuration.BRM_Quantity * settings.Configuration.BRM_Increment;
                modelFirstLayer = PolylineExtensions.ScalePolylines(PolygonOperations.PolygonExtensions.OffsetPaths(modelFirstLayer, accum * 1e+07f, JoinKind.JoinKind.Miter), settings.Configuration.SimplifyPolygonModel * 1e+07f);
                supportFirstLayer = PolylineExtensions.ScalePolylines(PolygonOperations.PolygonExtensions.OffsetPaths(supportFirstLayer, accum * 1e+07f, JoinKind.JoinKind.Miter), settings.Configuration.SimplifyPolygonModel * 1e+07f);
            }
            _supportStructure = SupportFactory.Create(_PrintSlices.Select((s, i) => i == 0 ? modelFirstLayer : s.GetOutlines()).ToArray(), patternSliceSupports?.Select((p, i) => i == 0 ? supportFirstLayer : p.GetOutlines()).ToArray(), settings);
            TopographicMapA.ApplySupportStructure(_PrintSlices, patternSliceSupports, _supportStructure?.GetLayer(0L), _supportStructure?.GetLayers());
        }

        /// <summary>
        /// Searches from the top layer down and returns the index of the highest layer with any
        /// volume estimators, or 0 if none has them. Printers that do not use volume estimation get
        /// int.MaxValue.
        /// </summary>
        private int FindLastEstimatedLayer(List<SupportSlice> position)
        {
            var end = int.MaxValue;
            if (settings.Printer.GetPrinterModel().UsesVolumeEstimation())
            {
                end = 0;
                for (int i = _PrintSlices.Count - 1; i >= 0; --i)
                {
                    if (position[i].GetVolumeEstimators() != null && position[i].GetVolumeEstimators().Any())
                    {
                        end = i;
                        break;
                    }
                }
            }
            return end;
        }

        /// <summary>
        /// When a layer starts closer to the previous layer's cursor than the minimum retraction
        /// length, the line after the first "retract_inner" comment is removed, and then the line
        /// after the first "move_outer" comment. A FindIndex miss gives -1, which becomes 0 and
        /// skips that removal. The second search runs on the list as already shortened.
        /// </summary>
        private void RemoveShortRetractions(LayerToolpathGenerator[] emitters)
        {
            for (int i = 1; i < emitters.Length; ++i)
            {
                if (emitters[i].GetStartPoint().Distance2(emitters[i - 1].GetContext().Cursor) < settings.Configuration.R_MinLength)
                {
                    int index = emitters[i].GetContext().ZCode.FindIndex(p => p != null && p.GetComment() != null && p.GetComment().Contains("retract_inner")) + 1;
                    if (index != 0)
                    {
                        emitters[i].GetContext().ZCode.RemoveAt(index);
                    }
                    index = emitters[i].GetContext().ZCode.FindIndex(p => p != null && p.GetComment() != null && p.GetComment().Contains("move_outer")) + 1;
                    if (index != 0)
                    {
                        emitters[i].GetContext().ZCode.RemoveAt(index);
                    }
                }
            }
        }

        /// <summary>
        /// References to the mesh and slices are cleared before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Triangulations = null;
            _PrintSlices = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// An error from the run is passed to the unhandled-exception handler and flagged as
        /// terminating.
        /// </summary>
        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnUnhandledException(new UnhandledExceptionEventArgs(e.Error, true));
            }
        }
    }
}
