/*
 * Combines the sliced layers of a grid of model copies into one print layer on a single platform.
 * The constructor measures a footprint that covers every model, CheckBoxSize and
 * CreateSubviewsMatrix use it to fit and centre the copies, and BuildPrintLayer slices each copy
 * with its placement vector. When _raft is false, the copies' islands are sorted into shared
 * height buckets, and each bucket becomes an ExtruderLayer whose planner and head state carry over
 * into the next one. When _raft is true, the copies' regions are emitted one after another,
 * followed by a single planner pass. Raft data, if enabled in settings, goes ahead of the result
 * before PrepareZCode.
 */
using LegacyClipping;
using LongGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using ClipKind;
using FillKind;
using PolyKind;
using Melvidor.Data;

namespace GridSlicing
{
    /// <summary>
    /// Lays out copies of the models held in a matrix and merges their slices; _liningLoops,
    /// _zCode, _printJob and _printer are not declared here and are set in the constructor.
    /// </summary>
    public class GridSliceGenerator : SliceGeneratorBase
    {
        /// <summary>
        /// Indexed [row][column]; every row is read with the first row's length, so each row must
        /// be at least that long.
        /// </summary>
        private readonly PrintLayer[][] _matrix;
        /// <summary>
        /// Chooses the merge path in BuildPrintLayer and is also passed, negated, to ModelBox and
        /// CreateZLayers.
        /// </summary>
        private readonly bool _raft;

        public GridSliceGenerator(PrintLayer[][] matrix, float? infillDensity, ModelSource printJob, bool raft)
        {
            _liningLoops = new List<List<LongPair>>();
            _matrix = matrix;
            _raft = raft;
            _zCode = printJob.ZCode;
            _printJob = printJob;
            _printer = printJob.Printer;

            // Starts as a zero-size box, so the first model with any positive width or depth
            // replaces that axis.
            _singleModelBox = new ModelBox(new Point3(0, 0, 0), new Point3(0, 0, 0));

            // Each axis is taken separately, so the result can pair the X extent of the widest
            // model with the Y extent of the deepest one, and every grid cell is sized to this
            // box. Example: models of 40×60 and 50×30 give a 50×60 box.
            foreach (var row in matrix)
            {
                foreach (var model in row)
                {
                    var singledBox = new ModelBox(model, printJob.GetScene().GetSavedRotation(), infillDensity, !raft, true);
                    if (singledBox.BoxSize.X > _singleModelBox.BoxSize.X)
                        _singleModelBox = new ModelBox(new Point3(singledBox.BottomLeft.X, _singleModelBox.BottomLeft.Y, 0), new Point3(singledBox.TopRight.X, _singleModelBox.TopRight.Y, 0));
                    if (singledBox.BoxSize.Y > _singleModelBox.BoxSize.Y)
                        _singleModelBox = new ModelBox(new Point3(_singleModelBox.BottomLeft.X, singledBox.BottomLeft.Y, 0), new Point3(_singleModelBox.TopRight.X, singledBox.TopRight.Y, 0));
                }
            }
        }

        /// <summary>
        /// Counts how many cells fit per axis and accepts the matrix if its total count fits, even
        /// when its own row or column count does not; CreateSubviewsMatrix then reflows it. Adding
        /// distance to the platform allows n copies whenever n·box + (n−1)·distance ≤ platform.
        /// Example: platform 200, box 45 and distance 5 give 205/50, so 4 copies. Reads _matrix[0],
        /// so an empty matrix throws.
        /// </summary>
        public bool CheckBoxSize(double distance)
        {
            var platform_sizeX = _printer.GetPlatform(_printJob.Settings.PrintingProfile).PlatformSizeX + distance;
            var platform_sizeY = _printer.GetPlatform(_printJob.Settings.PrintingProfile).PlatformSizeY + distance;
            var maxCopyX = (int)(platform_sizeX / (_singleModelBox.BoxSize.X + distance));
            var maxCopyY = (int)(platform_sizeY / (_singleModelBox.BoxSize.Y + distance));
            return _matrix.Length * _matrix[0].Length <= maxCopyY * maxCopyX;
        }
        public override object ComputeSliceMetrics(double distance, int layerNr, out Point3[] vectors, bool repeat, bool singleinvec)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Returns the union of lining loops, which BuildPrintLayer fills only when _raft is false;
        /// otherwise the list stays as created in the constructor.
        /// </summary>
        protected override List<List<LongPair>> GetClipResult()
        {
            return _liningLoops;
        }

        /// <summary>
        /// Throws InvalidOperationException when the grid does not fit. Progress goes from 0,
        /// through 3 to about 93 while layers are generated, then rises by six more before the raft
        /// step.
        /// </summary>
        public PrintLayer BuildPrintLayer(double distance)
        {
            if (!CheckBoxSize(distance)) throw new InvalidOperationException();

            var progValue = 0;
            ReportProgress(this, progValue);
            // AsOrdered keeps the results in the row-major order of CreateSubviewsMatrix's list,
            // and the indexed Select pairs copy i with vectors[i], its placement offset.
            var layersPerModel = CreateSubviewsMatrix(distance, out var vectors).AsParallel().AsOrdered().Select((z, i) =>
            {
                return CreateZLayers(z, out _, out _, !_raft, vectors[i], false);
            }).ToArray();
            // The combined path is refused for dual-extruder profiles; this check comes after
            // every copy has been sliced.
            if (_raft && _printJob.Settings.PrintingProfile.IsDual) throw new InvalidOperationException("Cannot use combine z codes if multiple extruders are used.");

            #region combining layers

            var layers = new List<LayerItem>();

            if (!_raft)
            {
                // For each copy, only the first island whose outline has no points contributes:
                // the loops of its visible, non-excluded regions are unioned with even-odd fill. A
                // copy with no such island adds nothing.
                var loops = layersPerModel.AsParallel().AsOrdered().Select(islands =>
                {
                    var emptyIsland = islands.FirstOrDefault(l => l.Outline.PointCount() == 0);
                    if (emptyIsland == null)
                    {
                        return new List<List<LongPair>>();
                    }

                    var regionPaths = emptyIsland.Regions.Where(r => !r.IsHidden && !r.IsExcluded).Select(r => GetRegionLoops(r.Paths, r.Offset, r.State));
                    var regionClipper = new PolygonClipper(0);
                    foreach (var paths in regionPaths)
                    {
                        regionClipper.AddPaths(paths, PolyType.Clip, true);
                    }

                    var result = new List<List<LongPair>>();
                    regionClipper.Execute(ClipOperation.Union, result, ClipFillType.EvenOdd);
                    return result;
                });
                // Unions all copies' loops into _liningLoops, which GetClipResult returns.
                var clipper = new PolygonClipper(0);
                loops.ToList().ForEach(fl => clipper.AddPaths(fl, PolyType.Clip, true));
                clipper.Execute(ClipOperation.Union, _liningLoops, ClipFillType.EvenOdd);
                // layerBias is the slice thickness in device units. It is both the first bucket's
                // upper bound and the step between buckets.
                var layerBias = (int)(_printJob.Configuration.SliceThickness * _printer.Comm().ByteToSlicesFactor);
                var heights = new List<KeyValuePair<int, List<Island>>> { new KeyValuePair<int, List<Island>>(layerBias, new List<Island>()) };
                var step = 0;
                var pos = new int[layersPerModel.Length];
                // Each sweep moves at most one island per copy into the newest bucket, and only if
                // its height is below that bucket's bound, then opens the next bucket; step counts
                // the copies that are used up. Example with bias 100: heights A 50,150,250 and B
                // 80,160 give buckets 100:{A50,B80}, 200:{A150,B160} and 300:{A250}, plus a final
                // empty bucket.
                while (step < layersPerModel.Length)
                {
                    for (var i = 0; i < layersPerModel.Length; i++)
                    {
                        if (pos[i] < layersPerModel[i].Count)
                        {
                            var layerHeightGlobal = layersPerModel[i][pos[i]].Height;
                            var currentJob = heights.Last();
                            if (layerHeightGlobal < currentJob.Key)
                            {
                                currentJob = heights.Last();
                                currentJob.Value.Add(layersPerModel[i][pos[i]]);
                                pos[i]++;
                            }

                            // Counted once per copy, because on later sweeps pos[i] equals Count
                            // and the outer test skips that copy.
                            if (pos[i] == layersPerModel[i].Count)
                            {
                                ++step;
                            }
                        }
                    }

                    var current = heights.Last();
                    heights.Add(new KeyValuePair<int, List<Island>>(current.Key + layerBias, new List<Island>()));
                }

                _printJob.Configuration.SingleWasteTowerForCombiningZCodes = true;
                // A single support planner from SupportFactory is shared by every ExtruderLayer
                // built below.
                var towerState = SupportFactory.Create(null, null, _printJob);
                // Planning starts from one Unknown occupation entry and the support extruder
                // number; each layer's LastComposition and returned extruder number feed the next
                // layer's PlanExtruders call.
                var els = new List<ExtruderPlanner.ExtruderNumber>();
                els.Add(ExtruderPlanner.ExtruderNumber.Unknown);
                IEnumerable<ExtruderPlanner.ExtruderNumber> layerThreadOccupation = els;
                var extruderNr = _printJob.Configuration.ES_ExtruderNrSupport;

                var platforms = new List<ExtruderLayer>();

                int globalIndex = 0;
                foreach (var pair in heights)
                {
                    // Empty buckets, including the trailing one, are skipped. globalIndex counts
                    // only kept buckets, so it equals the layer's index in platforms and is the
                    // bias handed to the support planner.
                    if (pair.Value.Count == 0) continue;

                    var platform = new ExtruderLayer(pair.Value, _printJob, globalIndex, towerState);
                    platform.SetPlanner(_printJob.Printer.GetHeadConfig(platform, _printJob.Configuration));
                    extruderNr = platform.GetPlanner().PlanExtruders(layerThreadOccupation, extruderNr, false, false);
                    layerThreadOccupation = platform.GetPlanner().LastComposition();
                    platforms.Add(platform);
                    globalIndex++;
                }

                // Runs top-down so each layer learns whether any strictly higher layer has a
                // support group; the flag is set before lastRaft is updated, so a layer's own
                // group does not count. Example: with four layers and support only in layer 1,
                // layer 0 gets true and layers 1 to 3 get false.
                var lastRaft = false;
                for (var i = platforms.Count - 1; i >= 0; --i)
                {
                    platforms[i].SetFinished(lastRaft);
                    lastRaft = (lastRaft) ? true : platforms[i].HasSupportGroup();
                }

                progValue += 3;
                ReportProgress(this, progValue);

                for (var i = 0; i < platforms.Count; i++)
                {
                    var platform = platforms[i];
                    // A LayerIndex marker precedes each layer's output.
                    layers.Add(new LayerIndex(i));
                    // The first layer starts with a new state on the raft-surface extruder. Each
                    // later layer starts from the state the previous layer left, so position and
                    // extruder continue across layers.
                    if (i <= 0)
                    {
                        var firstState = new Island.IslandState();
                        firstState.ExtruderNr = _printJob.Configuration.ES_ExtruderNrRaftSurface;
                        platform.CurrentState = firstState;
                    }
                    else
                    {
                        platform.CurrentState = platforms[i - 1].CurrentState;
                    }
                    // Generate is told which layer is first; the last layer also gets
                    // EmitFinalRaftPass appended after its planned output.
                    platform.GetPlanner().Generate(i == 0);
                    if (i == platforms.Count - 1)
                    {
                        platform.EmitFinalRaftPass();
                    }

                    layers.AddRange(platform.GetOutput());

                    // Maps layers onto 3 to 93 percent and reports only increases. Example: layer
                    // 5 of 10 gives 48.
                    var progress = (int)((i / (double)platforms.Count) * 90) + 3;
                    if (progress > progValue)
                    {
                        progValue = progress;
                        ReportProgress(this, progValue);
                    }

                    // Checked after every layer; the exception leaves the method, so no partial
                    // print layer is returned.
                    if (GetCancellationTokenSource() != null && GetCancellationTokenSource().IsCancellationRequested)
                    {
                        throw new OperationCanceledException();
                    }
                }
            }
            else
            {
                // One state is threaded by reference through every region of every copy in order,
                // so each region starts where the previous one ended; copies are not interleaved
                // by height.
                var state = new Island.IslandState();
                layers.AddRange(layersPerModel.SelectMany(islands => islands).SelectMany(island => island.Regions
                    .Where(r => !r.IsHidden && !r.IsExcluded)
                    .SelectMany(r => r.ToLayerItems(_printJob, ref state, null, island.Placement))));
                // The closing planner pass starts at the final state, with its Z, X and Y
                // converted from device units by the printer's factors.
                var raftConstructor = new PlannerContext(_printJob, (float)state.PositionZ / (float)_printJob.Printer.Comm().ByteToSlicesFactor, state.ExtruderNr);
                raftConstructor.Cursor = new Point3((float)state.PositionX / (float)_printJob.Printer.Comm().ByteToPositionXFactor,
                    (float)state.PositionY / (float)_printJob.Printer.Comm().ByteToPositionYFactor, (float)state.PositionZ / (float)_printJob.Printer.Comm().ByteToSlicesFactor);
                raftConstructor.Build();
                layers.AddRange(raftConstructor.ZCode.SelectMany(z => ZCodeCommand.FromSource(z, _printJob.Printer.Comm()).Select<ZCodeCommand, LayerItem>(c => c)));
            }

            #endregion combining layers

            var layerData = new PrintLayer(null);
            layerData.Header = _zCode.Header;
            layerData.SetData(layers);
            progValue += 6;
            ReportProgress(this, progValue);
            if (GetCancellationTokenSource() != null && GetCancellationTokenSource().IsCancellationRequested)
            {
                throw new OperationCanceledException();
            }

            // When raft is enabled in settings, the raft data is placed before the combined
            // layers.
            List<LayerItem> sliceData;
            if (!_printJob.Settings.RaftEnabled)
            {
                sliceData = new List<LayerItem>();
            }
            else
            {
                sliceData = GenerateRaftLayerData(false, _raft);
            }

            sliceData.AddRange(layers);
            layerData.SetData(sliceData);
            PrepareZCode(layerData);
            return layerData;
        }
        /// <summary>
        /// Returns the grid's models in row-major order with a parallel vectors list, where entry i
        /// of each belongs to the same copy. Each vector is the shared box's bottom-left corner
        /// minus the copy's cell corner, scaled by the device position factors.
        /// </summary>
        private IEnumerable<PrintLayer> CreateSubviewsMatrix(double distance, out List<Point3> vectors)
        {
            var matrix = new List<PrintLayer>();
            var platformSize = new Point3(_printer.GetPlatform(_printJob.Settings.PrintingProfile).PlatformSizeX + distance, _printer.GetPlatform(_printJob.Settings.PrintingProfile).PlatformSizeY + distance, 0);
            var maxCopyX = (int)(platformSize.X / (_singleModelBox.BoxSize.X + distance));
            var maxCopyY = (int)(platformSize.Y / (_singleModelBox.BoxSize.Y + distance));
            var numberOfColumns = _matrix[0].Length;
            var numberOfRows = _matrix.Length;

            vectors = new List<Point3>();
            // When the grid fits as given, it keeps its rows and columns and is centred, with
            // layout width n·(box+distance) − distance. Example: platform 200, box 45, distance 5
            // and three columns give width 145, offset 27.5 and a third-column corner at 127.5.
            if (numberOfRows <= maxCopyY && numberOfColumns <= maxCopyX)
            {
                var newPlatformSize = new Point3(numberOfColumns * (_singleModelBox.BoxSize.X + distance) - distance, numberOfRows * (_singleModelBox.BoxSize.Y + distance) - distance, 0);
                var offset = new Point3((_printer.GetPlatform(_printJob.Settings.PrintingProfile).PlatformSizeX - newPlatformSize.X) / 2.0, (_printer.GetPlatform(_printJob.Settings.PrintingProfile).PlatformSizeY - newPlatformSize.Y) / 2.0, 0);
                for (var k = 0; k < numberOfRows; k++)
                {
                    for (var i = 0; i < numberOfColumns; i++)
                    {
                        var offx = i * (_singleModelBox.BoxSize.X + distance);
                        var offy = k * (_singleModelBox.BoxSize.Y + distance);
                        offx += offset.X;
                        offy += offset.Y;
                        vectors.Add(new Point3((_singleModelBox.BottomLeft.X - offx) * _printer.Comm().ByteToPositionXFactor, (_singleModelBox.BottomLeft.Y - offy) * _printer.Comm().ByteToPositionYFactor, 0));
                        matrix.Add(_matrix[k][i]);
                    }
                }
            }
            else
            {
                // Otherwise copies are reflowed row-major into rows of maxCopyX, with p as the
                // slot column and s as the slot row. BuildPrintLayer has already checked that the
                // total fits, so maxCopyX is at least 1 and the row count stays within maxCopyY.
                // Example: 2×5 copies with maxCopyX 4 need 3 rows.
                var requiredRows = Math.Ceiling((numberOfRows * numberOfColumns * 1d) / maxCopyX);
                var newPlatformSize = new Point3(maxCopyX * (_singleModelBox.BoxSize.X + distance) - distance, requiredRows * (_singleModelBox.BoxSize.Y + distance) - distance, 0);
                var p = 0;
                var s = 0;

                var offset = new Point3((_printer.GetPlatform(_printJob.Settings.PrintingProfile).PlatformSizeX - newPlatformSize.X) / 2.0, (_printer.GetPlatform(_printJob.Settings.PrintingProfile).PlatformSizeY - newPlatformSize.Y) / 2.0, 0);
                for (var k = 0; k < numberOfRows; k++)
                {
                    for (var i = 0; i < numberOfColumns; i++)
                    {
                        var offx = p * (_singleModelBox.BoxSize.X + distance);
                        var offy = s * (_singleModelBox.BoxSize.Y + distance);
                        offx += offset.X;
                        offy += offset.Y;
                        vectors.Add(new Point3((_singleModelBox.BottomLeft.X - offx) * _printer.Comm().ByteToPositionXFactor, (_singleModelBox.BottomLeft.Y - offy) * _printer.Comm().ByteToPositionYFactor, 0));
                        matrix.Add(_matrix[k][i]);
                        p++;
                        // Wraps when the row already holds maxCopyX copies, matching the layout
                        // size used for centring.
                        if (p >= maxCopyX)
                        {
                            p = 0;
                            s++;
                        }
                    }
                }
            }

            return matrix;
        }

        /// <summary>
        /// Holds one height bucket's regions grouped by extruder, plus the planner and running head
        /// state used to emit that layer's commands into its own item list.
        /// </summary>
        private class ExtruderLayer : LayerBase
        {
            private readonly ModelSource _printJob;
            private readonly int _bias;
            private readonly SupportPlanner _supportPlanner;
            private readonly float _height;
            /// <summary>
            /// Running head state: the emit methods pass it by reference or apply commands to it,
            /// so it tracks where the output so far ends.
            /// </summary>
            public Island.IslandState CurrentState;
            private readonly bool _hasSupportGroup;
            private readonly bool _hasModelGroup;
            private bool _finished;
            private ExtruderPlanner _planner;

            public ExtruderLayer(List<Island> islands, ModelSource printJob, int bias, SupportPlanner supportPlanner)
            {
                _printJob = printJob;
                _bias = bias;
                _supportPlanner = supportPlanner;
                _items = new List<LayerItem>();
                // The layer height is the tallest island's height converted from device units.
                _height = (float)islands.Max(l => l.Height) / (float)_printJob.Printer.Comm().ByteToSlicesFactor;
                // Only visible, non-excluded regions are grouped, by extruder number in order of
                // first appearance; any extruder other than the model extruder counts as support.
                _regionGroups = islands.SelectMany(l => l.Regions.Where(r => !r.IsHidden && !r.IsExcluded)).GroupBy(r => r.ExtruderNr).ToList();
                _hasModelGroup = _regionGroups.Any(g => g.Key == _printJob.Configuration.ES_ExtruderNrModel);
                _hasSupportGroup = _regionGroups.Any(g => g.Key != _printJob.Configuration.ES_ExtruderNrModel);
            }

            public bool HasSupportGroup()
            {
                return _hasSupportGroup;
            }

            public bool IsTopLayer()
            {
                return false;
            }

            public bool IsSolidOnly()
            {
                return false;
            }

            public bool HasModelGroup()
            {
                return _hasModelGroup;
            }

            public bool IsFinished()
            {
                return _finished;
            }

            public void SetFinished(bool finished)
            {
                _finished = finished;
            }

            public ExtruderPlanner GetPlanner()
            {
                return _planner;
            }

            public void SetPlanner(ExtruderPlanner planner)
            {
                _planner = planner;
            }

            public List<LayerItem> GetOutput()
            {
                return _items;
            }

            /// <summary>
            /// Plans support at _height with the shared planner. Each command is applied to
            /// CurrentState before output, so the next emit starts from their end. Does nothing
            /// without a support planner; a null layer leaves the context's layer unset.
            /// </summary>
            public void EmitSupportLayer(int? layer)
            {
                if (_supportPlanner == null) return;
                var conf = new PlannerContext(_printJob, _height, CurrentState.ExtruderNr)
                {
                    Cursor = new Point3((float)CurrentState.PositionX / (float)_printJob.Printer.Comm().ByteToPositionXFactor
                        , (float)CurrentState.PositionY / (float)_printJob.Printer.Comm().ByteToPositionYFactor, (float)CurrentState.PositionZ / (float)_printJob.Printer.Comm().ByteToSlicesFactor)
                };
                if (layer.HasValue)
                {
                    conf.SetLayer(layer.Value);
                }

                var callback = new PlanCallback(conf);
                _supportPlanner.Plan(_height, _bias, layer, callback);
                var result = conf.ZCode.SelectMany(z => ZCodeCommand.FromSource(z, _printJob.Printer.Comm()).Select<ZCodeCommand, LayerItem>(c => c)).ToList();
                result.ForEach(CurrentState.Apply);
                GetOutput().AddRange(result);
            }

            /// <summary>
            /// Emits the model extruder's regions nearest-first: each pick is the region whose
            /// shifted start is closest to CurrentState, and emitting it moves CurrentState by
            /// reference for the next pick. Example: from (0,0), regions at (10,0) and (3,4) have
            /// squared distances 100 and 25, so (3,4) goes first.
            /// </summary>
            public void EmitModelIslands(bool isFirst)
            {
                if (!HasModelGroup()) return;
                var regions = _regionGroups.First(g => g.Key == _printJob.Configuration.ES_ExtruderNrModel).ToList();
                // The shift is written back into each region's stored state, so a second call on
                // the same layer would shift the regions again.
                regions.ForEach(r => r.State = r.State.Shift(r.Offset));
                while (regions.Any())
                {
                    var min = regions.OrderBy(r => new Point3(r.State.PositionX, r.State.PositionY, 0d).Distance2Squared(new Point3(CurrentState.PositionX, CurrentState.PositionY, 0d))).First();
                    regions.Remove(min);
                    GetOutput().AddRange(min.ToLayerItems(_printJob, ref CurrentState, min.Offset, null));
                }
            }

            /// <summary>
            /// Uses the same nearest-first order as EmitModelIslands, but emits only the first
            /// non-model extruder group in grouping order.
            /// </summary>
            public void EmitSupportIslands()
            {
                if (!HasSupportGroup()) return;
                var regions = _regionGroups.First(g => g.Key != _printJob.Configuration.ES_ExtruderNrModel).ToList();
                regions.ForEach(r => r.State = r.State.Shift(r.Offset));
                while (regions.Any())
                {
                    var min = regions.OrderBy(r => new Point3(r.State.PositionX, r.State.PositionY, 0d).Distance2Squared(new Point3(CurrentState.PositionX, CurrentState.PositionY, 0d))).First();
                    regions.Remove(min);
                    GetOutput().AddRange(min.ToLayerItems(_printJob, ref CurrentState, min.Offset, null));
                }
            }

            public void EmitOutlineUnsupported()
            {
                throw new NotSupportedException();
            }

            public void EmitInfillUnsupported()
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Builds a closing planner pass from the current cursor and extruder; unlike
            /// EmitSupportLayer, its commands are not applied to CurrentState.
            /// </summary>
            public void EmitFinalRaftPass()
            {
                var service = new PlannerContext(_printJob, _height, CurrentState.ExtruderNr)
                {
                    Cursor = new Point3((float)CurrentState.PositionX / (float)_printJob.Printer.Comm().ByteToPositionXFactor
                        , (float)CurrentState.PositionY / (float)_printJob.Printer.Comm().ByteToPositionYFactor, (float)CurrentState.PositionZ / (float)_printJob.Printer.Comm().ByteToSlicesFactor)
                };
                service.Build();
                GetOutput().AddRange(service.ZCode.SelectMany(x => ZCodeCommand.FromSource(x, _printJob.Printer.Comm()).Select<ZCodeCommand, LayerItem>(c => c)));
            }
        }
    }
}
