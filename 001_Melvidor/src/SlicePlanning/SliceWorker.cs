/*
 * Turns a set of model meshes into per-layer print data. The constructor stores the models, the
 * two support inputs and the settings, then sets up the raft builder and a static infill sized to
 * the combined model footprint. The background run goes Slicing, then SecSteep, then PlanLayers,
 * and stops between steps if cancellation is requested. Slicing cuts every layer, works out
 * visible bottom, top and bridge regions, and produces support and skin layers and a model
 * outline. SecSteep and the nested GeneratorBuilder then read these shared lists by layer index.
 */
using PolyKind;
using ClipKind;
using FillKind;
using LegacyClipping;
using LongGeometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Melvidor.Classic.Configuration;
using ContourGeneration;
using Workers;
using ListComparison;
using Slicing.Layers;

namespace SlicePlanning
{
    public partial class SliceWorker : PageWorker
    {
        /// <summary>
        /// Input models, one Layer each; the bounding box and layer count are taken over all of
        /// them.
        /// </summary>
        public List<Layer> Models { get; private set; }
        /// <summary>
        /// Sliced layers, one per height; Slicing refills this list, so read it only after that
        /// step.
        /// </summary>
        public List<LayerHeightSource> Slices { get; private set; }
        /// <summary>
        /// Support layers from the support generator; null when no generator is created, and
        /// GeneratorBuilder then passes null per layer.
        /// </summary>
        public List<LayerHeightSource> Support { get; private set; }

        /// <summary>
        /// Returns the field as it stands; Slicing sets it to null first, so it stays null unless
        /// the support generator fills it.
        /// </summary>
        public List<PrintLayer> SkinTops()
        {
            return skinTops;
        }

        public List<PrintLayer> SkinBottoms()
        {
            return skinBottoms;
        }

        public List<PrintLayer> SkinBridges()
        {
            return skinBridges;
        }

        /// <summary>
        /// Coordinates are converted to integers by multiplying by 1e7, the same factor later used
        /// for offsets and for scaling the model outline.
        /// </summary>
        public SliceWorker(List<Layer> a, List<Layer> b, List<Layer> c, Configuration klaster, PrintSettings _Settings, InfillStrategy _machine)
        {
            General = klaster;
            Settings = _Settings;
            machine = _machine;

            Models = a;
            SupportX1 = b;
            SupportX2 = c;

            raft = machine.computeModelsRaftZ();
            raftBuilder = new RaftBuilder(klaster, raft, _Settings);

            WorkerReportsProgress = true;

            Slices = new List<LayerHeightSource>();
            Support = new List<LayerHeightSource>();

            skinTops = new List<PrintLayer>();
            skinBottoms = new List<PrintLayer>();
            skinBridges = new List<PrintLayer>();

            #region Static Infill

            // Bounding box over all models, for example an upper X limit of 120.5 becomes
            // 1205000000 in integer units; Max and Min throw if Models is empty.
            double maxX = Models.Select(s => s.UpperLimitX()).ToList().Max() * 10000000;
            double maxY = Models.Select(s => s.UpperLimitY()).ToList().Max() * 10000000;
            double minX = Models.Select(s => s.LowerLimitX()).ToList().Min() * 10000000;
            double minY = Models.Select(s => s.LowerLimitY()).ToList().Min() * 10000000;
            var max = new LongPair(maxX, maxY);
            var min = new LongPair(minX, minY);

            // A zero infill increment forces infill pattern 3 in the caller's settings object, so
            // the change is visible outside this class.
            if (General.IV_InfillIncrement == 0)
            {
                _Settings.InfillPattern = 3;
            }

            // The factory can return null; SetDimensions is only called on a real instance, and
            // GeneratorBuilder passes staticInfill on whether or not it is null.
            staticInfill = InfillFactory.Destinate(klaster, _Settings.InfillPattern, machine.PlatformSize.X, machine.PlatformSize.Y);
            if (staticInfill != null)
                staticInfill.SetDimensions(max, min);

            #endregion
        }

        /// <summary>
        /// The three steps must run in this order: SecSteep and PlanLayers read the slices, support
        /// and skins that Slicing stores in fields.
        /// </summary>
        void bg_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Slicing();
                if (CancellationPending)
                    return;

                SecSteep();
                if (CancellationPending)
                    return;

                PlanLayers();
            }
            catch (AggregateException ex)
            {
                // Cancellation from parallel loops arrives wrapped in an AggregateException; it is
                // rethrown only if some inner exception is not a cancellation, so a pure
                // cancellation ends quietly.
                var innerEx = ex.InnerExceptions.FirstOrDefault(inner => inner.GetType() != typeof(OperationCanceledException));
                if (innerEx != null)
                {
                    throw;
                }
            }
            catch (OperationCanceledException ex)
            {
                return;
            }
            finally
            {
                // Unsubscribing in finally means this handler runs at most once per subscription,
                // even when a step throws.
                DoWork -= bg_DoWork;
            }
        }

        void Slicing()
        {
            // Results from an earlier run are cleared first, so later null checks reflect only
            // this run's support generator.
            Support = null;
            skinTops = null;
            skinBottoms = null;
            skinBridges = null;
            modelOutline = null;

            var locker = new object();

            // Height of the first cut plane above the base. For example, with FL_ModelSpace 0,
            // SliceThickness 0.2 and FL_SecondLayerLower 0, forzVar is 0.2.
            var forzVar = General.FL_ModelSpace + General.SliceThickness - General.FL_SecondLayerLower;

            // Layer count from the tallest model. With a top at Z 10 and the numbers above,
            // round(9.8 / 0.2) gives 49 layers; negative results are clamped to zero.
            var maxTotalLayers = (Int16)Models.Max(m => Math.Round(Math.Round(m.UpperLimitZ() - forzVar, 4) / General.SliceThickness));
            maxTotalLayers = Math.Max(maxTotalLayers, (Int16)0);

            var slicer = Models.Select(s => new ContourBuilder(s, General)).ToArray();

            // Placeholders so each parallel iteration can write its own index without locking the
            // list.
            Slices = Enumerable.Range(1, maxTotalLayers).Select(nr => (LayerHeightSource)null).ToList();
            ValidateItems(Slices, Models.Max(m => m.UpperLimitZ()), machine.MaxPrintHeight());

            ReportProgress(0, new ProgressArgs
            {
                State = messages.Resources.EV_SlicingProgress,
                Current = 0,
                Total = maxTotalLayers - 1,
                Progress = 1
            });

            if (CancellationPending)
                return;

            var slicedCount = new ProgressCounter();
            // Each iteration reads shared contour builders and writes only Slices[sliceNr];
            // progress updates go through IncrementProgress's lock.
            Parallel.For(0, Slices.Count, ParallelHelper.CreateOptions(default(CancellationToken)), sliceNr =>
            {
                if (CancellationPending)
                    return;

                float z;
                // The first layer's plane sits halfway between zero and the normal first plane.
                // With forzVar 0.2, slice 0 gets z 0.2 and slice 2 gets z 0.6; each is then
                // sampled half a layer higher, at 0.3 and 0.7.
                if (sliceNr == 0)
                    z = (General.SliceThickness + forzVar) / 2f;
                else
                    z = forzVar + sliceNr * General.SliceThickness;

                var tempSlices = slicer.Select(s => s.GetSlice(z + General.SliceThickness / 2f, true)).ToArray();
                IncrementProgress(maxTotalLayers, slicedCount, messages.Resources.EV_SlicingProgress, locker);

                var slice = new LayerHeightSource((sliceNr + 1) * General.SliceThickness, General);
                slice.SetPolygons(new List<List<LongPair>>());
                var clipper = new PolygonClipper(0);
                // Contours of all models are unioned with NonZero fill, so overlapping models
                // merge into one outline per layer.
                foreach (var sl in tempSlices)
                {
                    clipper.AddPaths(sl.GetPolygons(), PolyType.Subject, true);
                }
                clipper.Execute(ClipOperation.Union, slice.GetPolygons(), ClipFillType.NonZero, ClipFillType.NonZero);
                Slices[sliceNr] = slice;
            });
            if (CancellationPending)
                return;

            // The first layer is duplicated, so the list grows by one and every later layer shifts
            // up one index; all loops below use this longer list.
            Slices.Insert(1, Slices[0].Copy());
            // One bucket per layer that collects path sets to be unioned later into that layer's
            // visible area.
            var calculatedVisible = Slices.Select(s => new List<List<List<LongPair>>>()).ToList();

            Parallel.For(0, Slices.Count, ParallelHelper.CreateOptions(default(CancellationToken)), i =>
            {
                var slice = Slices[i];
                if (i > 0)
                {
                    // Each layer's own chain is computed against the layer directly below; layer 0
                    // uses a fresh LayerHeightSource at height 0 instead.
                    slice.SetOwnChain(slice.ComputeOwnChain(Slices[i - 1].GetPolygons(), true));
                }
                else
                {
                    var freslice = new LayerHeightSource(0f, General);
                    slice.SetOwnChain(slice.ComputeOwnChain(freslice.GetPolygons(), true));
                }
                slice.SetVisibleBottom(new List<List<LongPair>>());
            });

            // Sequential because several source layers write to the same target. With
            // VB_SurfaceQuantity 3, layer 5's own chain is added to the visible bottoms of layers
            // 5, 6 and 7.
            for (int i = 0; i < Slices.Count; i++)
            {
                for (int k = 0; k < General.VB_SurfaceQuantity && i + k < Slices.Count; k++)
                {
                    Slices[i + k].SetVisibleBottom(PolygonOperations.PolygonExtensions.Union(Slices[i + k].GetVisibleBottom(), Slices[i].GetOwnChain(), ClipFillType.EvenOdd, ClipFillType.EvenOdd));
                }
            }
            slicer = null;

            // Spreads each own chain upward into the next SurfaceLayersBottom buckets. With a
            // value of 4, layer 10's chain lands in the buckets of layers 10 to 13.
            for (int i = 0; i < Slices.Count; i++)
            {
                for (int k = 0; k < Settings.SurfaceLayersBottom.ToInt(); k++)
                {
                    if (i + k < Slices.Count)
                        calculatedVisible[i + k].Add(Slices[i].GetOwnChain());
                }
                Slices[i].SetVisible(new List<List<LongPair>>());
            }

            // The top layer is compared with an empty layer. At 100% infill each layer is compared
            // with its own visible bottom; otherwise it is compared with the layer above.
            var visibleTops = ParallelHelper.AsOrderedParallel(Slices, false).Select((slice, i) =>
            {
                if (i == Slices.Count - 1)
                    return slice.ComputeOwnChain(new LayerHeightSource(0f, General).GetPolygons(), false);
                var above = Settings.InfillDensity == 100 ? Slices[i].GetVisibleBottom() : Slices[i + 1].GetPolygons();
                return slice.ComputeOwnChain(above, false);
            }).ToList();

            Parallel.For(0, visibleTops.Count, index =>
            {
                // A round trip through a polygon tree normalises the paths before CleanPolygons
                // removes near-duplicate points with tolerance 0.5.
                var cleaned = ListComparers.ToPaths(ListComparers.UnionToPolyTree(visibleTops[index]));
                IntersectionHelper.CleanPolygons(cleaned, 0.5);
                visibleTops[index] = cleaned;
            });

            if (Settings.InfillDensity == 100)
            {
                // Runs from the top down to index 1, so layer 0's visible top is never set in this
                // branch or the next.
                for (int i = Slices.Count - 1; i > 0; i--)
                {
                    if (Slices[i].GetVisibleTop() == null)
                        Slices[i].SetVisibleTop(new List<List<LongPair>>());
                    Slices[i].SetVisibleTop(visibleTops[i]);

                    ReportProgress(0, new ProgressArgs
                    {
                        State = "STR_28100",
                        Current = Slices.Count - i + 1,
                        Total = Slices.Count,
                        Progress = 100 * (Slices.Count - i + 1) / Slices.Count
                    });
                    if (CancellationPending)
                        return;
                }
            }
            else
            {
                for (int i = Slices.Count - 1; i > 0; i--)
                {
                    if (Slices[i].GetVisibleTop() == null)
                        Slices[i].SetVisibleTop(new List<List<LongPair>>());
                    // Spreads a top region downward. With VT_SurfaceQuantity 2, layer 20's region
                    // is unioned into layers 20 and 19, never reaching index 0.
                    for (int k = 0; k < General.VT_SurfaceQuantity && i - k > 0; k++)
                    {
                        Slices[i - k].SetVisibleTop(PolygonOperations.PolygonExtensions.Union(Slices[i - k].GetVisibleTop(), visibleTops[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd));
                    }

                    ReportProgress(0, new ProgressArgs
                    {
                        State = "STR_28100",
                        Current = Slices.Count - i + 1,
                        Total = Slices.Count,
                        Progress = 100 * (Slices.Count - i + 1) / Slices.Count
                    });
                    if (CancellationPending)
                        return;
                }

                // Adds SurfaceLayersTop minus VT_SurfaceQuantity more layers below the spread.
                // With 5 and 2, k runs 1 to 3, so layer 20's visible top goes into buckets 19, 18
                // and 17.
                for (int i = Slices.Count - 1; i > 0; i--)
                {
                    for (int k = 1; k < Settings.SurfaceLayersTop.ToInt() - General.VT_SurfaceQuantity + 1; k++)
                    {
                        if (i - k > 0)
                            calculatedVisible[i - k].Add(Slices[i].GetVisibleTop());
                    }
                }
            }

            var progressCounter = 0;
            Exception visibleThreadError = null;
            // Runs on its own thread alongside bridge detection and support generation. Slicing
            // joins it before returning.
            Action visibleWork = () =>
            {
                try
                {
                    Parallel.For(0, Slices.Count, i =>
                    {
                        var clipper = new PolygonClipper(0);
                        foreach (var paths in calculatedVisible[i])
                        {
                            clipper.AddPaths(paths, PolyType.Clip, true);
                        }
                        var visibleUnion = new List<List<LongPair>>();
                        clipper.Execute(ClipOperation.Union, visibleUnion, ClipFillType.NonZero, ClipFillType.NonZero);
                        var inner = Slices[i].GetInnerArea();
                        // Bucket contents minus the layer's inner area, then grown by
                        // OffsetVisibleSecond, converted to integer units with the 1e7 factor.
                        var visible = PolygonOperations.PolygonExtensions.Difference(visibleUnion, inner, ClipFillType.EvenOdd, ClipFillType.EvenOdd);
                        Slices[i].SetVisible(PolygonOperations.PolygonExtensions.OffsetPaths(visible, General.OffsetVisibleSecond * 1e7f, JoinKind.JoinKind.Miter));

                        try
                        {
                            // Progress reporting failures are ignored so they cannot stop the
                            // visible-area computation.
                            ReportProgress(0, new ProgressArgs
                            {
                                State = "STR_29528",
                                Current = i + 1,
                                Total = Slices.Count,
                                Progress = 100 * ++progressCounter / Slices.Count
                            });
                        }
                        catch
                        {
                        }

                        if (CancellationPending)
                            throw new OperationCanceledException();
                    });
                }
                catch (AggregateException ex)
                {
                    // Cancellations inside the loop are absorbed here; any other exception is
                    // rethrown and recorded as visibleThreadError.
                    ex.Handle(x =>
                    {
                        if (x is OperationCanceledException)
                            return true;
                        throw x;
                    });
                }

                if (General.VT_VisibleTopEatInvisible > 0f)
                {
                    // Stops one short of the top because each layer reads the inner area of the
                    // layer above it.
                    Parallel.For(0, Slices.Count - 1, i =>
                    {
                        var grownTop = PolygonOperations.PolygonExtensions.OffsetPaths(Slices[i].GetVisibleTop(), General.VT_VisibleTopEatInvisible * 1e7f, JoinKind.JoinKind.Miter);
                        var inside = PolygonOperations.PolygonExtensions.Intersect(grownTop, Slices[i].GetPolygons(), ClipFillType.EvenOdd, ClipFillType.EvenOdd);
                        var uncovered = PolygonOperations.PolygonExtensions.Difference(inside, Slices[i + 1].GetInnerArea(), ClipFillType.EvenOdd, ClipFillType.EvenOdd);
                        // Shrinking and then growing by the same offset removes strips narrower
                        // than about twice NarrowSpaceRemovalOffset before they are added to the
                        // top.
                        var shrunk = PolygonOperations.PolygonExtensions.OffsetPaths(uncovered, -General.NarrowSpaceRemovalOffset * 1e7f, JoinKind.JoinKind.Miter);
                        var eaten = PolygonOperations.PolygonExtensions.OffsetPaths(shrunk, General.NarrowSpaceRemovalOffset * 1e7f, JoinKind.JoinKind.Miter);

                        var groups = ListComparers.GroupOuterWithHoles(ListComparers.UnionToPolyTree(PolygonOperations.PolygonExtensions.Union(Slices[i].GetVisibleTop(), eaten, ClipFillType.EvenOdd, ClipFillType.EvenOdd)));
                        // Keeps only the outer-with-holes groups that overlap the existing visible
                        // top, so isolated eaten fragments are dropped.
                        Slices[i].SetVisibleTop(groups
                            .Where(p => PolygonOperations.PolygonExtensions.Intersect(p, Slices[i].GetVisibleTop(), ClipFillType.EvenOdd, ClipFillType.EvenOdd).Any())
                            .SelectMany(p => p)
                            .ToList());
                    });
                }
            };
            visibleThread = new Thread(() =>
            {
                try
                {
                    visibleWork();
                }
                catch (Exception ex)
                {
                    // The exception is stored rather than lost on the thread; after Join it is
                    // rethrown wrapped in an AggregateException, which bg_DoWork then rethrows.
                    visibleThreadError = ex;
                }
            });
            visibleThread.Start();

            var supportGenerator = SupportGeneratorFactory.Create(General, Settings, raft, SupportX1, SupportX2, machine.SupportStrategy(), this);

            if (General.EnableBridge)
            {
                ReportProgress(0, new ProgressArgs
                {
                    State = "STR_28124",
                    Current = 0,
                    Total = Slices.Count,
                    Progress = 0
                });
                progressCounter = 0;
                // Skips the first and last layer; only layers with a non-empty visible bottom are
                // checked for bridges.
                Parallel.For(1, Slices.Count - 1, ParallelHelper.CreateOptions(default(CancellationToken)), i =>
                {
                    var detector = new BridgeDetector(General);
                    if (Slices[i].GetVisibleBottom().Count > 0)
                    {
                        Slices[i].SetBridgeAreas(new List<List<List<LongPair>>>());
                        Slices[i].BridgeAngles = new List<double>();
                        detector.Detect(Slices, i);
                        if (detector.HasBridges())
                        {
                            foreach (var bridge in detector.BridgeDirections)
                            {
                                // Converts radians to degrees and turns by 90. For example, 0 rad
                                // gives 90, and 3π/2 gives 270 + 90 = 360, which wraps to 0.
                                float angle = (float)(bridge.Value * 180d / Math.PI);
                                angle = (angle + 90f) % 360f;
                                var area = new List<List<LongPair>>();
                                var clipper = new PolygonClipper(0);
                                clipper.AddPath(bridge.Key, PolyType.Subject, true);
                                // The bridge outline is the only subject path in a difference with
                                // no clip paths, and the result is stored as that bridge's area.
                                clipper.Execute(ClipOperation.Difference, area, ClipFillType.EvenOdd);
                                Slices[i].GetBridgeAreas().Add(area);
                                Slices[i].BridgeAngles.Add(angle);
                            }
                        }
                    }

                    ReportProgress(0, new ProgressArgs
                    {
                        State = "STR_28124",
                        Current = i + 1,
                        Total = Slices.Count,
                        Progress = 100 * ++progressCounter / Slices.Count
                    });
                });
            }

            if (supportGenerator != null)
                Support = supportGenerator.Generate(Models, Slices, out skinTops, out skinBottoms, out skinBridges);

            if (CancellationPending)
                return;

            for (int i = 0; i < Slices.Count; i++)
            {
                // Every layer is lifted by the same offset. The first layer is then lowered by one
                // layer thickness and raised by FL_SecondLayerLower, separating it from its
                // duplicate at index 1.
                Slices[i].Z += ReadZIncrease();
            }
            Slices[0].Z -= General.SliceThickness;
            Slices[0].Z += General.FL_SecondLayerLower;

            var slicePaths = Slices.Select(s => s.GetPolygons());
            var supportPaths = Support?.Select(s => s.GetPolygons());
            modelOutline = ModelOutlineBuilder.Build(slicePaths, supportPaths, General, machine, LevelController);

            // Waits for the visible-area thread so no later step reads layers it is still writing.
            visibleThread.Join();
            if (visibleThreadError != null)
                throw new AggregateException(visibleThreadError);
        }

        protected override float GetZIncrease()
        {
            // With a raft, RB_Height 0.3, RB_RaftDefaultHeight 0.25 and 3 raft layers give 0.8.
            // Adding FL_ModelSpace 0.1 and SliceThickness 0.2, minus FL_SecondLayerLower 0.05,
            // gives 1.05. Model lift applies only without a raft.
            float raftHeight = General.RB_Height + General.RB_RaftDefaultHeight * (Settings.RaftLayers - 1);
            raftHeight = General.EnableRaft ? raftHeight : 0f;
            float lift = General.EnableRaft ? 0f : Settings.ModelLift;
            return (float)Math.Round(raftHeight + General.FL_ModelSpace + General.SliceThickness - General.FL_SecondLayerLower + lift, 2);
        }

        void IncrementProgress(short total, ProgressCounter counter, string state, object locker)
        {
            lock (locker)
            {
                counter.Count++;
                // Integer percent. Reports go out only when it rises, so with total 49, counts 1
                // and 2 report 2% and 4%, and reports are capped at about one per percent.
                counter.Percent = 100 * counter.Count / total;
                if (counter.Percent > counter.LastPercent)
                {
                    ReportProgress(0, new ProgressArgs
                    {
                        State = state,
                        Current = counter.Count,
                        Total = total - 1,
                        Progress = counter.Percent
                    });
                    counter.LastPercent = counter.Percent;
                }
            }
        }

        void SecSteep()
        {
            // Gathers the first support layer and the first skin bottom and top layers that exist,
            // so the raft builder can see what rests on layer zero.
            List<LayerHeightSource> slicesWithSupportPoints1 = new List<LayerHeightSource>();

            if (Support != null && Support.Count > 0)
                slicesWithSupportPoints1.Add(Support[0]);

            if (skinBottoms != null && skinBottoms.Count > 0)
                slicesWithSupportPoints1.Add((LayerHeightSource)skinBottoms[0]);

            if (skinTops != null && skinTops.Count > 0)
                slicesWithSupportPoints1.Add((LayerHeightSource)skinTops[0]);

            // The model outline is scaled into the same integer units as the slice paths; it is
            // null when Slicing stopped early.
            raftBuilder.Build(Slices, slicesWithSupportPoints1, modelOutline?.Scale(10000000L));
        }

        /// <summary>
        /// Returns the highest layer index whose planner has support contours, scanning from the
        /// top. It returns 0 if no layer has any, and int.MaxValue when the support strategy has no
        /// support at all.
        /// </summary>
        int getFirstPlacedPrismSupport(LayerPlanner[] generators)
        {
            int firstSup = Int32.MaxValue;
            if (FanSpeedRule.AnySupport(machine.SupportStrategy()))
            {
                firstSup = 0;
                for (int i = Slices.Count - 1; i >= 0; i--)
                {
                    if (generators[i].HasSupportContours())
                    {
                        firstSup = i;
                        break;
                    }
                }
            }
            return firstSup;
        }

        /// <summary>
        /// Drops references to the layer lists before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Models = null;
            Slices = null;
            Support = null;
            skinTops = null;
            skinBottoms = null;
            base.Dispose(disposing);
        }

        void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failure raised in the background work is forwarded as an unhandled-exception event
            // with the terminating flag set.
            if (e.Error != null)
                OnFailed(new System.UnhandledExceptionEventArgs(e.Error, true));
        }

        /// <summary>
        /// State for building one layer planner per layer index; the results array is filled by
        /// index, so calls may run in any order.
        /// </summary>
        private sealed class GeneratorBuilder
        {
            internal SliceWorker owner;
            internal int progressCounter;
            internal LayerPlanner[] generators;

            internal void BuildGenerator(int i)
            {
                LayerPlanner generator = null;
                // Layers that are null get no planner, and their array entry stays null.
                if (owner.Slices[i] != null)
                {
                    InfillComponent infill = InfillComponentFactory.Create(owner.machine.InfillType(), owner.General);
                    // The support and skin lists are indexed by the same layer number as the
                    // slices; each falls back to null when its list is missing.
                    generator = new LayerPlanner(owner.LevelController, owner.Slices[i], owner.Support?[i], owner.skinTops?[i], owner.skinBottoms?[i], owner.skinBridges?[i], owner.modelOutline, infill, owner.General, i, owner.staticInfill, owner.machine, owner.Settings);
                    generator.ApplySupportPlan();
                }

                if (owner.CancellationPending)
                    throw new OperationCanceledException();

                // Progress is counted against twice the layer count. With 100 layers and a counter
                // of 50, Progress is 51 × 20 / 100 = 10.
                owner.ReportProgress(0, new ProgressArgs
                {
                    State = "STR_28044",
                    Current = ++progressCounter,
                    Total = 2 * owner.Slices.Count,
                    Progress = (progressCounter + 1) * 20 / owner.Slices.Count
                });

                // On cancellation after the progress report, the planner is not stored and the
                // array slot keeps its previous value.
                if (owner.CancellationPending)
                    return;

                generators[i] = generator;
            }
        }
    }
}
