/*
 * Turns a list of source layers into one merged outline set per layer height, then into printer
 * moves. A run of OnDoWork slices every source at each height in parallel and unions the results
 * into one ShellContourSlicer per layer index. It then raises all layers, derives the bottom
 * layers together with support and fill, and calls PlanLayers. Contour printing walks each layer's
 * shell hierarchy depth first from the wall nearest the cursor, picks a seam per polygon, trims
 * the loop ends with CutContour and queues moves on the shared Planner, whose Cursor and
 * ExtrusionTotal the move methods read and update. In spiral mode each loop climbs one slice
 * thickness, and its first points are blended toward the loop kept in PreviousSpiralContour.
 * Outer-wall seams are recorded in CurrentSeams, and later seam choices look at PreviousSeams.
 */
using LongGeometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Printing;
using ClipKind;
using CloneableSequences;
using Core;
using FillKind;
using LegacyClipping;
using ListComparison.Classic;
using PolyKind;
using StringLookup;
using Melvidor.Data;

namespace ToolpathSlicing
{
    public partial class LayerSlicingWorker : PrintWorker
    {
        /// <summary>
        /// The list SliceLayers fills, one merged slice per layer index. It is null until
        /// SliceLayers has run, and GetBottomSlices can later insert an extra copy at index 1.
        /// </summary>
        public List<ShellContourSlicer> Slices
        {
            get
            {
                return _slices;
            }
        }

        /// <summary>
        /// _firstPrintedLayer starts at -1, meaning no layer has printed anything yet;
        /// CreateLayerContext and PlanContourPrintTime set it only while it is still -1.
        /// _contourSpeed starts at SL_ContourSpeed and is replaced by PrintContours from layer 1
        /// on.
        /// </summary>
        public LayerSlicingWorker(List<SourceLayer> singleMaterialSliceData, ModelSource @case) : base(@case)
        {
            _firstPrintedLayer = -1;
            _random = new Random();
            _sourceLayers = singleMaterialSliceData;
            _fillMaker = new FillMaker(Model);
            _contourSpeed = Model.Configuration.SL_ContourSpeed;
        }

        /// <summary>
        /// Runs the three stages in order, and each one needs the _slices the previous one left. A
        /// cancellation seen between stages ends the run early. Only a run that reaches the end
        /// detaches this handler from DoWork.
        /// </summary>
        private void OnDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Model.Slicing = true;
            SliceLayers();
            if (base.CancellationPending)
            {
                return;
            }
            PrepareBottomLayers();
            if (base.CancellationPending)
            {
                return;
            }
            PlanLayers();
            DoWork -= new System.ComponentModel.DoWorkEventHandler(OnDoWork);
        }

        private void SliceLayers()
        {
            LayerSlicer[] slicer = _sourceLayers.Select(s => new LayerSlicer(s, Model.Configuration)).ToArray();
            // The layer total comes from the tallest source: heights 10 and 6 at SliceThickness
            // 0.2 give 50 and 30, so maxTotalLayers is 50. An empty _sourceLayers makes Max throw.
            int[] layerCounts = _sourceLayers.Select(m => (int)System.Math.Ceiling(m.GetHeight() / Model.Configuration.SliceThickness)).ToArray();
            int maxTotalLayers = layerCounts.Max();
            ReportProgress(0, new ProgressReport() { State = StringTable.GetString(28172), Current = 0, Total = maxTotalLayers - 1, Progress = 0 });
            if (base.CancellationPending)
            {
                return;
            }
            // Range(1, maxTotalLayers - 1) yields maxTotalLayers - 1 entries, so 50 gives 49 null
            // slots for indices 0 to 48, sliced at z 0 to 9.6. The list is sized in advance, so
            // each parallel iteration below only assigns its own index and never resizes it. A
            // maximum of 0 gives a negative Range count, which throws.
            _slices = Enumerable.Range(1, maxTotalLayers - 1).Select(nr => (ShellContourSlicer)null).ToList();
            double layerHeight = _sourceLayers.Max(m => m.GetHeight());
            this.ValidateItemsFit<ShellContourSlicer>(_slices, layerHeight);
            _layerCount = _slices.Count;
            ProgressState slicedCount = new ProgressState();
            // Each iteration writes only _slices[sliceNr]. The progress counter is the state the
            // iterations share, and it is updated under its lock.
            Parallel.For(0, _slices.Count, ParallelOptionsFactory.Create(default(CancellationToken)), new Action<int>(sliceNr =>
            {
                if (base.CancellationPending)
                {
                    return;
                }
                // Slicing heights start at 0 for index 0. The common raise is added only after all
                // slices exist.
                float z = (float)sliceNr * Model.Configuration.SliceThickness;
                ShellContourSlicer[] slices = slicer.Select(s => s.SliceAt(z)).ToArray();
                ShellContourSlicer slice = new ShellContourSlicer(new List<List<LongPair>>(), z, Model.Configuration);
                slice.SetOutlines(new List<List<LongPair>>());
                ShellContourSlicer mergedSlice = slice;
                // Every source's outlines at this height are added as closed subject paths and
                // unioned with NonZero fill. Overlapping sources therefore become one outline set,
                // written into the list the merged slice returns from GetOutlines.
                PolygonClipper clipper = new PolygonClipper(0);
                foreach (ShellContourSlicer sliceToMaterialize in slices)
                {
                    clipper.AddPaths(sliceToMaterialize.GetOutlines(), PolyType.Subject, true);
                }
                clipper.Execute(ClipOperation.Union, mergedSlice.GetOutlines(), ClipFillType.NonZero, ClipFillType.NonZero);
                _slices[sliceNr] = mergedSlice;
                _slices[sliceNr].SetLayerIndex(sliceNr);
                _slices[sliceNr].GenerateContours();
                lock (slicedCount)
                {
                    slicedCount.Count++;
                    // Integer percent: with 49 slices, the first finished one gives 100 * 1 / 49 =
                    // 2. A report goes out only when this value rises, so there are at most 100
                    // reports however many slices run. With one slice or fewer no iteration runs,
                    // so the division by maxTotalLayers - 1 never sees zero.
                    slicedCount.Percent = 100 * slicedCount.Count / (maxTotalLayers - 1);
                    if (slicedCount.Percent > slicedCount.LastPercent)
                    {
                        ReportProgress(0, new ProgressReport
                        {
                            State = StringTable.GetString(28172),
                            Current = slicedCount.Count,
                            Total = maxTotalLayers - 1,
                            Progress = slicedCount.Percent
                        });
                        slicedCount.LastPercent = slicedCount.Percent;
                    }
                }
            }));
            if (base.CancellationPending)
            {
                return;
            }
            // For a dual profile with a known maximum X, any layer whose outline bounds reach past
            // that limit is rejected. The limit is scaled by 10000000 to match outline coordinates
            // and compared with the X of the bounds' second corner. The exception carries a Data
            // entry set to true under the looked-up key.
            if (Model.Printer.GetMaxPrintX() != null && Model.Settings.PrintingProfile.IsDual)
            {
                long maxX = (long)(Model.Printer.GetMaxPrintX().Value * 10000000.0);
                using (List<ShellContourSlicer>.Enumerator enumerator = _slices.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ShellContourSlicer current = enumerator.Current;
                        long sliceMaxX = PolygonListComparers.GetBounds(current.GetOutlines()).Item2.X;
                        if (sliceMaxX > maxX)
                        {
                            throw new Exception(StringTable.GetString(45144))
                            {
                                Data = {
                                    {
                                        StringTable.GetString(18288),
                                        true
                                    }
                                }
                            };
                        }
                    }
                }
            }
            if (base.CancellationPending)
            {
                return;
            }
            // Each slice Z is raised by CurrentZIncrease() only after slicing and the bounds
            // check. The heights used for slicing therefore start at 0, while the stored Z values
            // include the raise.
            for (int i = 0; i < _layerCount; i++)
            {
                _slices[i].Z = _slices[i].Z + CurrentZIncrease();
            }
        }

        /// <summary>
        /// The raise is model spacing plus one slice thickness plus either the raft height or
        /// ModelLift, never both. Raft height is RB_Height plus RB_RaftDefaultHeight for each raft
        /// layer after the first. RB_Height 0.3, a default of 0.2 and 3 raft layers give 0.7; with
        /// FL_ModelSpace 0.1 and SliceThickness 0.2 the result rounds to 1.0.
        /// </summary>
        protected override float GetZIncrease()
        {
            float raftHeight = (Model.Configuration.EnableRaft ? Model.Configuration.RB_Height + Model.Configuration.RB_RaftDefaultHeight * (float)(Model.Settings.RaftLayers - 1) : 0f);
            float modelLift = (Model.Configuration.EnableRaft ? 0f : Model.Settings.ModelLift);
            return (float)System.Math.Round((double)(Model.Configuration.FL_ModelSpace + Model.Configuration.SliceThickness + raftHeight + modelLift), 2);
        }

        /// <summary>
        /// Returns the first layers as LayerModels. When shellBottom is set these are
        /// SHELL_BOTTOM_LAYERS entries with raw outlines, otherwise the first 3 with FinalContours.
        /// Take returns fewer when fewer slices exist.
        /// </summary>
        private List<LayerModel> GetBottomSlices(bool shellBottom)
        {
            // Slice 0 is duplicated into index 1, and every slice from index 1 on is raised by
            // SliceThickness minus FL_SecondLayerLower. With thickness 0.2 and lower 0.05, slice 0
            // stays at z, the copy moves to z + 0.15 and the former slice 1 to z + 0.35. This
            // changes _slices and _layerCount for all later stages, and needs at least one slice.
            // The count of bottom layers taken includes the copy.
            if (shellBottom)
            {
                _slices.Insert(1, _slices[0].Copy());
                _layerCount++;
                for (int i = 1; i < _slices.Count; i++)
                {
                    _slices[i].Z += Model.Configuration.SliceThickness;
                    _slices[i].Z -= Model.Configuration.FL_SecondLayerLower;
                }
                return _slices.Take(Model.Configuration.SHELL_BOTTOM_LAYERS).Select(s =>
                {
                    LayerModel layer = new LayerModel(s.GetLayerIndex(), s.Z, s.GetConfiguration());
                    layer.SetOutlines(s.GetOutlines());
                    return layer;
                }).ToList();
            }
            return _slices.Take(3).Select(s =>
            {
                LayerModel layer = new LayerModel(s.GetLayerIndex(), s.Z, s.GetConfiguration());
                layer.SetOutlines(s.FinalContours());
                return layer;
            }).ToList();
        }

        /// <summary>
        /// Must follow SliceLayers. GetBottomSlices may insert a slice first, so the support built
        /// next sees the final slice list, one outline set per entry. Bottom fill is generated with
        /// no extra fill regions; without Support, the support layer and settings passed on are
        /// null.
        /// </summary>
        private void PrepareBottomLayers()
        {
            List<LayerModel> list = GetBottomSlices(Model.Configuration.SHELL_BOTTOM);
            Support = SupportFactory.Create(_slices.Select(s => s.GetOutlines()).ToArray(), new List<List<List<LongPair>>>(), Model);
            _fillMaker.Generate(list, new List<FillRegion>(), Support?.GetSupportLayer(0L), Support?.GetSupportSettings());
        }

        public static void GenerateGcode(PlannerContext context, ModelSource @case)
        {
            // Static, so it needs no worker instance: a PathMaker built for the context and model
            // produces the output.
            PathMaker.Create(context, @case).Generate();
        }

        /// <summary>
        /// Travel with retraction and a Z hop: retract, rise to z + R_JumpLiftZ, wipe, move to that
        /// height again, travel in XY only, drop back to z and undo the retraction. The XY travel
        /// happens entirely at the lifted height. Only z is sent for height and point.Z is not, yet
        /// the cursor takes the whole point.
        /// </summary>
        private void JumpWithLift(Point3 point, double z)
        {
            Planner.Retract();
            PlannerContext planner = Planner;
            double? targetZ = z + Model.Configuration.R_JumpLiftZ;
            planner.MoveTo((double?)null, (double?)null, targetZ);
            Planner.Wipe();
            PlannerContext planner2 = Planner;
            targetZ = z + Model.Configuration.R_JumpLiftZ;
            planner2.MoveTo((double?)null, (double?)null, targetZ);
            PlannerContext planner3 = Planner;
            double? targetX = point.X;
            double? targetY = point.Y;
            targetZ = (double?)null;
            planner3.MoveTo(targetX, targetY, targetZ);
            PlannerContext planner4 = Planner;
            targetZ = z;
            planner4.MoveTo((double?)null, (double?)null, targetZ);
            Planner.RetractForward();
            Planner.Cursor = point;
        }

        /// <summary>
        /// Moves percent of the way from from to to, and integer division truncates toward zero.
        /// From (0,0) to (100,50) at 40 gives (40,20); 0 returns from and 100 returns to.
        /// </summary>
        private LongPair Interpolate(LongPair from, LongPair to, int percent)
        {
            long dx = to.X - from.X;
            long dy = to.Y - from.Y;
            return new LongPair(from.X + dx * (long)percent / 100L, from.Y + dy * (long)percent / 100L);
        }

        private double PrintSpiralContour(List<LongPair> contour, double z, bool firstLayer)
        {
            // At most 5 leading points are blended, and never more than either loop has. With no
            // previous loop the count is min(5, contour.Count), but nothing is blended.
            int blendCount = Math.Min(5, Math.Min(contour.Count, PreviousSpiralContour?.Count ?? int.MaxValue));
            LongPair[] backup = new LongPair[blendCount];
            Dictionary<int, int> matches = new Dictionary<int, int>();
            if (PreviousSpiralContour != null)
            {
                BlendWithPreviousContour(contour, blendCount, backup, matches);
            }
            // Segments join consecutive points only, so totalLength leaves out the closing edge
            // and the height ramp reaches z at the last point.
            double totalLength = 0.0;
            int count = contour.Count;
            List<PolylineSegment> segments = new List<PolylineSegment>(count);
            for (int i = 0; i < count - 1; i++)
            {
                LongPair start = contour[i];
                LongPair end = contour[i + 1];
                PolylineSegment segment = new PolylineSegment(start, end);
                segments.Add(segment);
                totalLength += (double)segment.Length();
            }
            PolylineSegment heightSegment = new PolylineSegment();
            // Maps distance along the loop to height. At distance 0 the nozzle is one
            // SliceThickness below z, and at the full length totalLength it reaches z. With
            // SliceThickness 0.2 and z 1.0, halfway round gives 0.9. Both axes are scaled by
            // 10000000.
            heightSegment.SetStart(new LongPair(0L, (long)((z - Model.Configuration.SliceThickness) * 10000000.0)));
            heightSegment.SetEnd(new LongPair((long)totalLength, (long)(z * 10000000.0)));
            PolylineSegment heightProfile = heightSegment;
            // Only on a first spiral layer does the nozzle travel to the loop start, one slice
            // below z, with fan value 200. SHELL_BOTTOM decides whether that PrintJump ends with a
            // second Retract instead of RetractForward.
            if (firstLayer && contour.Any<LongPair>())
            {
                Point3 point = new Point3(contour.First<LongPair>(), 10000000.0, z - Model.Configuration.SliceThickness);
                Planner.SetFanSpeed(200, true);
                PrintJump(point, false, null, Model.Configuration.SHELL_BOTTOM);
            }
            // This move carries no coordinates, only _contourSpeed as its speed, which
            // PrintContours may have lowered through ApplyAutofan. The per-point moves below pass
            // no speed.
            Planner.AddMove(null, null, null, _contourSpeed, null, MoveType.None, null, null, null, null, null, null, 1);
            long distanceSoFar = 0L;
            double extrusion = 0.0;
            foreach (PolylineSegment segment in segments)
            {
                double length = segment.Length();
                // Each returned extrusion is fed into the next call. distanceSoFar is truncated to
                // whole scaled units at every segment.
                extrusion = PrintSpiralSegment(heightProfile, segment.GetStart(), length, distanceSoFar, extrusion);
                distanceSoFar += (long)length;
            }
            // The last move reaches the contour's last point. The closing segment back to the
            // first point is only added to the total; the next loop's first move travels it.
            if (segments.Any<PolylineSegment>())
            {
                PolylineSegment firstSegment = segments.First<PolylineSegment>();
                PolylineSegment lastSegment = segments.Last<PolylineSegment>();
                double length = new PolylineSegment(lastSegment.GetEnd(), firstSegment.GetStart()).Length();
                PrintSpiralSegment(heightProfile, lastSegment.GetEnd(), length, distanceSoFar, extrusion);
            }
            // Puts the original leading points back, so the loop stored next is the unblended one.
            if (PreviousSpiralContour != null)
            {
                for (int j = 0; j < blendCount; j++)
                {
                    contour[j] = backup[j];
                }
            }
            // A first-layer loop never replaces PreviousSpiralContour.
            if (!firstLayer)
            {
                PreviousSpiralContour = contour;
            }
            // Print time comes from the length without the closing edge, unscaled and divided by
            // SL_ContourSpeed per minute: a 100-unit loop at speed 1800 gives 100 * 60 / 1800 =
            // 3.33. The configured speed is used even when _contourSpeed differs.
            return totalLength * 60.0 / 10000000.0 / (double)Model.Configuration.SL_ContourSpeed;
        }

        private double PrintSpiralSegment(PolylineSegment heightProfile, LongPair target, double length, long distanceSoFar, double extrusion)
        {
            // The move goes to this segment's start, at the height of distanceSoFar, and draws the
            // segment before it: relative mode sends that segment's amount, which the previous call
            // returned, and absolute mode the total before this segment is added.
            Point3 point = new Point3(target, 10000000.0, 0.0)
            {
                Z = (double)heightProfile.GetYAt(distanceSoFar) / 10000000.0
            };
            Planner.AddMove(point.X, point.Y, point.Z, null, Planner.IsRelativeExtrusion() ? extrusion : Planner.ExtrusionTotal, MoveType.Print, null, null, null, null, null, null, 1);
            // ExtrusionTotal grows only after the move is queued. Example: a segment 2 units long
            // (20000000 scaled) with SL_ContourFeed 0.05 adds and returns 0.1.
            Planner.ExtrusionTotal += length / 10000000.0 * (double)Model.Configuration.SL_ContourFeed;
            Planner.Cursor = point;
            return length / 10000000.0 * (double)Model.Configuration.SL_ContourFeed;
        }

        /// <summary>
        /// Walks the first count points of both loops side by side and records in matches which
        /// point of this loop pairs with which point of PreviousSpiralContour. backup keeps the
        /// original coordinates so PrintSpiralContour can restore them.
        /// </summary>
        private void BlendWithPreviousContour(List<LongPair> contour, int count, LongPair[] backup, Dictionary<int, int> matches)
        {
            int previousIndex = 0;
            for (int index = 0; index < count && previousIndex < count; index++, previousIndex++)
            {
                backup[index] = contour[index];
                // Points more than one unit apart (10000000 scaled) are out of step. The walk
                // first tries skipping one point of the previous loop, then one of this loop. It
                // stops blending at the first gap neither skip closes, or when both loops have no
                // next point.
                if (PolygonListComparers.Distance(contour[index], PreviousSpiralContour[previousIndex]) > 10000000.0)
                {
                    if (PreviousSpiralContour.Count <= previousIndex + 1 && contour.Count <= index + 1)
                    {
                        break;
                    }
                    bool realigned = false;
                    if (PreviousSpiralContour.Count > previousIndex + 1 && PolygonListComparers.Distance(contour[index], PreviousSpiralContour[previousIndex + 1]) < 10000000.0)
                    {
                        previousIndex++;
                        realigned = true;
                    }
                    if (!realigned && contour.Count > index + 1 && PolygonListComparers.Distance(contour[index + 1], PreviousSpiralContour[previousIndex]) < 10000000.0)
                    {
                        index++;
                        realigned = true;
                    }
                    if (!realigned)
                    {
                        break;
                    }
                }
                matches.Add(index, previousIndex);
            }
            // The n-th pair the dictionary enumerates is pulled toward the previous loop by 100 -
            // n * 100 / matchCount percent. With 5 pairs that is 80, 60, 40, 20 and 0, so the
            // first pair enumerated moves most and the last not at all.
            int matchCount = matches.Count;
            int matchNumber = 1;
            foreach (KeyValuePair<int, int> match in matches)
            {
                contour[match.Key] = Interpolate(contour[match.Key], PreviousSpiralContour[match.Value], 100 - matchNumber++ * 100 / matchCount);
            }
        }

        /// <summary>
        /// Plans the slice's shell walls and, from layer 1 on, feeds the planned time into
        /// ApplyAutofan, whose result becomes _contourSpeed for PrintSpiralContour. printZ is
        /// passed on as the spiral flag of PrintContourGroup, not as a Z setting.
        /// PlanContourPrintTime receives slice.ContourIndex() as its layer index, while the autofan
        /// check uses layerIndex, and speedFactor is only read.
        /// </summary>
        private void PrintContours(ref float speedFactor, int layerIndex, ShellContourSlicer slice, bool printZ)
        {
            double num = PlanContourPrintTime(slice.ShellLayers(), (double)slice.Z, slice.ContourIndex(), speedFactor, printZ);
            if (layerIndex > 0)
            {
                _contourSpeed = ApplyAutofan(num, Model.Configuration.SL_ContourSpeed);
            }
        }

        /// <summary>
        /// Builds and plans one layer's SlicingContext, carrying cursor, tool, extruder set, used
        /// points and last state over from previous, which is null for the first layer. It offsets
        /// the stored outlines in place, so calling it twice for one index offsets them twice.
        /// </summary>
        private SlicingContext CreateLayerContext(int layerIndex, SlicingContext previous)
        {
            if (layerIndex > 2 && Model.Configuration.ADDITIONAL_FAN_SPEED > 0)
            {
                Planner.SetFanSpeed(Model.Configuration.ADDITIONAL_FAN_SPEED, false);
            }
            // layerIndex must be below _slices.Count. Reaching the count raises a WarningException
            // with the looked-up message instead of an index error.
            if (layerIndex == _slices.Count)
            {
                throw new WarningException(StringTable.GetString(28202));
            }
            // Shrinks the outline by SL_ContourOffset, scaled by 10000000, with mitered joins, and
            // writes the result back into _slices.
            _slices[layerIndex].SetOutlines(PolygonOperations.PolygonExtensions.OffsetPaths(_slices[layerIndex].GetOutlines(), -Model.Configuration.SL_ContourOffset * 10000000f, JoinKind.JoinKind.Miter));
            LayerModel layer = new LayerModel(_slices[layerIndex].GetLayerIndex(), _slices[layerIndex].Z, _slices[layerIndex].GetOutlines(), _slices[layerIndex].GetConfiguration());
            layer.BuildRegions();
            foreach (PolygonSequence region in layer.GetRegions())
            {
                // Layer 0 uses the fill area as first-layer fill, layer 1 as second-layer fill,
                // and every later layer as solid fill. continue here moves on to the next region,
                // not just out of the switch. The first-layer fill is emptied on every layer but
                // 0.
                switch (layerIndex)
                {
                case 0:
                    region.FirstLayerFill().SetPolygons(region.GetFillArea());
                    continue;
                case 1:
                    region.SecondLayerFill().SetPolygons(region.GetFillArea());
                    region.FirstLayerFill().SetPolygons(new List<List<LongPair>>());
                    continue;
                }
                region.SolidFill().SetPolygons(region.GetFillArea());
                region.FirstLayerFill().SetPolygons(new List<List<LongPair>>());
            }
            layer.GenerateInfill(layerIndex, null, Model);
            // The first layer with any region is recorded before layer 0's regions may be cleared
            // below, so a cleared layer 0 can still count as the first printed layer.
            if (_firstPrintedLayer == -1 && layer.GetRegions().Count > 0)
            {
                _firstPrintedLayer = layerIndex;
            }
            // Without SHELL_BOTTOM, layer 0's regions are cleared after infill generation, so the
            // context is built with an empty region list.
            if (layerIndex == 0 && !Model.Configuration.SHELL_BOTTOM)
            {
                layer.GetRegions().Clear();
            }
            SlicingContext slicingContext = new SlicingContext(Planner, layer, null, Support, Model, layerIndex);
            Point3 point = ((previous != null) ? previous.GetPlanner().Cursor : new Point3());
            // firstCodeIndex is the number of codes previous's planner already held, so the marker
            // searches below look only past them. The start point defaults to the origin when
            // there is no previous layer.
            int firstCodeIndex = ((previous != null) ? previous.GetPlanner().ZCode.Count : 0);
            ExtruderPlanner extruderPlanner = Model.Printer.CreateExtruderPlanner(slicingContext, Model.Configuration);
            slicingContext.SetExtruderPlanner(extruderPlanner);
            // Without a previous layer, all extruders count as used and the current tool is -1.
            // Used points carry over from previous, or start as an empty set.
            IEnumerable<ExtruderPlanner.ExtruderNumber> enumerable = previous?.GetExtruderPlanner()?.GetUsedExtruders();
            if (enumerable == null)
            {
                enumerable = new List<ExtruderPlanner.ExtruderNumber>();
                ((List<ExtruderPlanner.ExtruderNumber>)enumerable).Add(ExtruderPlanner.ExtruderNumber.All);
            }
            IEnumerable<ExtruderPlanner.ExtruderNumber> extruders = enumerable;
            slicingContext.GetExtruderPlanner().Initialize(extruders, previous?.GetPlanner().GetCurrentTool() ?? -1, false, false);
            HashSet<LongPair> hashSet = ((previous != null) ? previous.UsedPoints : null);
            if (hashSet == null)
            {
                hashSet = new HashSet<LongPair>();
            }
            slicingContext.SetUsedPoints(hashSet);
            slicingContext.SetPreviousState((previous != null) ? previous.LastState : null, Planner.GetCursorPoint());
            slicingContext.Plan();
            // When the layer starts closer to the previous cursor than R_MinLength and retraction
            // on layer change is not forced, the code right after each of two marker comments is
            // removed. A marker that is not found gives FindIndex -1, so the index is 0 and
            // nothing is removed. The second search runs after the first removal, so its index
            // already accounts for it.
            if (!Model.Configuration.R_ForceRetractionOnLayerChange && slicingContext.GetStartPoint().Distance2(point) < Model.Configuration.R_MinLength)
            {
                int afterFirstMarker = slicingContext.GetPlanner().ZCode.FindIndex(firstCodeIndex, (SourceFile zg) => zg != null && zg.GetComment() != null && zg.GetComment().Contains(StringTable.GetString(46022))) + 1;
                if (afterFirstMarker != 0)
                {
                    slicingContext.GetPlanner().ZCode.RemoveAt(afterFirstMarker);
                }
                int afterSecondMarker = slicingContext.GetPlanner().ZCode.FindIndex(firstCodeIndex, (SourceFile zg) => zg != null && zg.GetComment() != null && zg.GetComment().Contains(StringTable.GetString(46038))) + 1;
                if (afterSecondMarker != 0)
                {
                    slicingContext.GetPlanner().ZCode.RemoveAt(afterSecondMarker);
                }
            }
            return slicingContext;
        }

        /// <summary>
        /// Prints one layer's shell walls and returns their summed time. shellLayers[i] holds the
        /// contours of shell level i.
        /// </summary>
        public double PlanContourPrintTime(List<List<List<LongPair>>> shellLayers, double z, int layerIndex, float speedFactor = 1f, bool printZ = false)
        {
            bool firstMove = true;
            // Builds one hierarchy per shell layer. shellSequences[0] must exist, so an empty shellLayers
            // throws.
            List<List<PolygonSequence>> shellSequences = (from cp in shellLayers
            select PolygonListComparers.ToSequences(PolygonListComparers.BuildHierarchy(cp), Model.Configuration)).ToList<List<PolygonSequence>>();
            Dictionary<PolygonSequence, PolygonSequence> parents = new Dictionary<PolygonSequence, PolygonSequence>();
            Dictionary<PolygonSequence, int> depths = new Dictionary<PolygonSequence, int>();
            foreach (PolygonSequence key in shellSequences[0])
            {
                parents.Add(key, null);
                depths.Add(key, 0);
            }
            // A contour at level i gets as parent the level i-1 sequence that contains the first
            // point of its outer polygon. If two parents contain it, parents.Add throws on the
            // duplicate key. If none does, it gets a depth but no parent entry, so the walk below
            // never prints it.
            for (int i = 1; i < shellSequences.Count; i++)
            {
                foreach (PolygonSequence contour in shellSequences[i])
                {
                    depths.Add(contour, i);
                    foreach (PolygonSequence parent in shellSequences[i - 1])
                    {
                        if (parent.ContainsPoint(contour.GetOuter()[0]))
                        {
                            parents.Add(contour, parent);
                        }
                    }
                }
            }
            // Depth-first walk with currentParents as a stack, starting at null. Among the
            // unprinted children of the top entry, the one nearest the cursor is printed and
            // pushed, so a wall's inner shells follow it before the next outer wall. A top entry
            // with no children left is popped, and the loop ends once a pop leaves parents empty.
            // Example: outer walls A and B, each with one inner shell, print as A, A's inner, B,
            // B's inner when A is nearer.
            List<PolygonSequence> currentParents = new List<PolygonSequence> {
                null
            };
            double printTime = 0.0;
            for (;;)
            {
                List<PolygonSequence> children = (from pp in parents
                where (object)pp.Value == (object)currentParents.Last<PolygonSequence>()
                select pp.Key).ToList<PolygonSequence>();
                if (children.Count == 0)
                {
                    currentParents.RemoveAt(currentParents.Count - 1);
                    if (parents.Count != 0)
                    {
                        continue;
                    }
                    break;
                }
                if (_firstPrintedLayer == -1)
                {
                    _firstPrintedLayer = layerIndex;
                }
                PolygonSequence nearest = FindNearestContour(children, Planner.GetCursorPoint());
                // Only level-0 contours count as outer walls. firstMove is true for the first
                // contour printed in this call only.
                printTime += PrintContourGroup(nearest, z, layerIndex, firstMove, speedFactor, printZ, depths[nearest] == 0);
                firstMove = false;
                parents.Remove(nearest);
                currentParents.Add(nearest);
            }
            return printTime;
        }

        /// <summary>
        /// Outer walls use the SL_ feed and speed, inner shells the IV_ ones. Speed is scaled by
        /// speedFactor and truncated, so 1800 at 0.75 gives 1350. Holes follow the outer polygon
        /// with the same settings but are never printed in spiral mode.
        /// </summary>
        private double PrintContourGroup(PolygonSequence contour, double z, int layerIndex, bool firstMove, float speedFactor = 1f, bool spiral = false, bool outerWall = true)
        {
            float feedRate = outerWall ? Model.Configuration.SL_ContourFeed : Model.Configuration.IV_ContourFeed;
            int speed = (int)((float)(outerWall ? Model.Configuration.SL_ContourSpeed : Model.Configuration.IV_ContourSpeed) * speedFactor);
            double num = 0.0;
            num += PrintContour(contour.GetOuter(), z, feedRate, speed, layerIndex, firstMove, outerWall, spiral);
            if (contour.GetHoles() != null)
            {
                foreach (List<LongPair> polygon in contour.GetHoles())
                {
                    num += PrintContour(polygon, z, feedRate, speed, layerIndex, firstMove, outerWall, false);
                }
            }
            return num;
        }

        private double PrintContour(List<LongPair> polygon, double z, float feedRate, int speed, int layerIndex, bool firstMove, bool outerWall = true, bool spiral = false)
        {
            if (polygon == null || polygon.Count == 0)
            {
                return 0.0;
            }
            // Trim lengths are given unscaled and converted to the 10000000 coordinate scale.
            double cutEnd = Model.Configuration.CutContour * 10000000f;
            double cutStart = Model.Configuration.CutContourStart * 10000000f;
            if (spiral)
            {
                // Spiral loops restart seam tracking on the first printed layer and, with
                // SHELL_BOTTOM, on the layer SHELL_BOTTOM_LAYERS - 1 above it. The same flag is
                // handed to PrintSpiralContour as firstLayer. Example: first printed layer 2 and
                // SHELL_BOTTOM_LAYERS 4 set it on layers 2 and 5.
                bool contourSpeedFix = layerIndex - _firstPrintedLayer == 0 || (Model.Configuration.SHELL_BOTTOM && layerIndex - _firstPrintedLayer == Model.Configuration.SHELL_BOTTOM_LAYERS - 1);
                if (contourSpeedFix)
                {
                    PreviousSeams.Clear();
                }
                LongPair seam = FindSpiralSeam(polygon);
                RotateToStart(polygon, seam);
                CurrentSeams.Add(seam);
                List<LongPair> spiralContour = CutContour(polygon, cutStart, cutEnd);
                return PrintSpiralContour(spiralContour, z, contourSpeedFix);
            }
            // Seam candidates are corners. With VERTICAL_SEAM the candidate nearest the closest
            // earlier seam is taken, otherwise a random one.
            List<LongPair> seamCandidates = GetSeamCandidates(polygon);
            LongPair startPoint;
            if (seamCandidates.Any<LongPair>())
            {
                startPoint = seamCandidates.First<LongPair>();
                if (Model.Configuration.VERTICAL_SEAM)
                {
                    if (PreviousSeams != null && PreviousSeams.Count > 0)
                    {
                        LongPair previousSeam;
                        double nearestDistance;
                        // Finds the previous seam nearest to the candidates, then takes the
                        // candidate closest to that seam. nearestDistance is reset because it held the
                        // polygon distance.
                        FindNearestPreviousSeam(seamCandidates, out previousSeam, out nearestDistance);
                        nearestDistance = double.MaxValue;
                        foreach (LongPair point in seamCandidates)
                        {
                            double distance = PolygonListComparers.DistanceSquared(previousSeam, point);
                            if (distance < nearestDistance)
                            {
                                nearestDistance = distance;
                                startPoint = point;
                            }
                        }
                    }
                }
                else
                {
                    // _random.Next() is never negative, so the modulo always gives a valid index.
                    startPoint = seamCandidates[_random.Next() % seamCandidates.Count];
                }
            }
            else
            {
                // Without candidates, the start is either aligned with earlier seams or a random
                // vertex.
                startPoint = (Model.Configuration.VERTICAL_SEAM ? FindVerticalSeam(polygon) : polygon[_random.Next() % polygon.Count]);
            }
            RotateToStart(polygon, startPoint);
            // The shift is positive SeamZigZag on even layers and negative on odd ones. It runs
            // after RotateToStart and is not used for rotation; the shifted point is what
            // CurrentSeams records.
            if (Model.Configuration.VERTICAL_SEAM && !seamCandidates.Any<LongPair>())
            {
                startPoint = PolygonListComparers.MoveAlongPolygon(polygon, startPoint, ((layerIndex % 2 == 0) ? Model.Configuration.SeamZigZag : (-Model.Configuration.SeamZigZag)) * 10000000f, true);
            }
            // Only outer walls record seams, so later seam choices follow outer-wall seams.
            if (outerWall)
            {
                CurrentSeams.Add(startPoint);
            }
            // The trimmed loop is printed as an open polyline. A loop shorter than cutStart +
            // cutEnd yields no points and prints nothing.
            List<LongPair> cutPolygon = CutContour(polygon, cutStart, cutEnd);
            return PrintPolyline(cutPolygon, z, feedRate, speed, firstMove, false);
        }

        /// <summary>
        /// With earlier seams, it finds the vertex nearest the first of them and keeps
        /// previousNearest, the best match held just before; that one lies earlier in the scan or
        /// is the same vertex. When the match is not exact, the later of the two is used, except
        /// that index 0 wins when it is one of them and neither is index 1. Example: index 7
        /// replacing index 0 gives polygon[0], while 7 replacing 4 gives polygon[7]. Without
        /// earlier seams, FindSeamPoint decides.
        /// </summary>
        private LongPair FindSpiralSeam(List<LongPair> polygon)
        {
            if (PreviousSeams != null && PreviousSeams.Count > 0)
            {
                LongPair nearest = polygon.First<LongPair>();
                LongPair previousNearest = polygon.First<LongPair>();
                LongPair point = PreviousSeams.First<LongPair>();
                double nearestDistance = double.MaxValue;
                foreach (LongPair row in polygon)
                {
                    double distance = PolygonListComparers.DistanceSquared(point, row);
                    if (distance < nearestDistance)
                    {
                        previousNearest = nearest;
                        nearest = row;
                        nearestDistance = distance;
                    }
                }
                int nearestIndex = polygon.IndexOf(nearest);
                int previousNearestIndex = polygon.IndexOf(previousNearest);
                if (nearestIndex != -1 && previousNearestIndex != -1 && nearestDistance != 0.0)
                {
                    if ((nearestIndex == 0 || previousNearestIndex == 0) && nearestIndex != 1 && previousNearestIndex != 1)
                    {
                        nearest = polygon[0];
                    }
                    else
                    {
                        nearest = polygon[Math.Max(nearestIndex, previousNearestIndex)];
                    }
                }
                return nearest;
            }
            return PolygonListComparers.FindSeamPoint(polygon);
        }

        /// <summary>
        /// Reuses the earlier seam closest to this polygon when it lies within one unit (10000000
        /// scaled). The seam need not be a vertex; RotateToStart later projects it onto the nearest
        /// edge.
        /// </summary>
        private LongPair FindVerticalSeam(List<LongPair> polygon)
        {
            if (PreviousSeams != null && PreviousSeams.Count > 0)
            {
                LongPair result;
                double num;
                FindNearestPreviousSeam(polygon, out result, out num);
                if (num < 10000000.0)
                {
                    return result;
                }
            }
            return PolygonListComparers.FindSeamPoint(polygon);
        }

        /// <summary>
        /// Linear scan of PreviousSeams by distance to the polygon. With no seams, point stays
        /// default and distance stays double.MaxValue. PreviousSeams must not be null here, since
        /// it is iterated.
        /// </summary>
        private void FindNearestPreviousSeam(List<LongPair> polygon, out LongPair point, out double distance)
        {
            point = default(LongPair);
            distance = double.MaxValue;
            foreach (LongPair row in PreviousSeams)
            {
                double num;
                PolygonListComparers.DistanceToPolygon(polygon, row, out num);
                if (num < distance)
                {
                    distance = num;
                    point = row;
                }
            }
        }

        /// <summary>
        /// Angles are measured on a clockwise copy: counterclockwise input is reversed into a new
        /// list and the caller's list is untouched. Corners are sorted by angle, largest first, and
        /// those of at least SHELL_SEAM_MIN_ANGLE_INNER are candidates. Failing that, corners of at
        /// most 2π minus SHELL_SEAM_MIN_ANGLE_OUTER are taken, smallest first; with an outer
        /// minimum of π/2 that is every corner up to about 4.71. Both lists may be empty.
        /// </summary>
        private List<LongPair> GetSeamCandidates(List<LongPair> points)
        {
            List<LongPair> polygon = points;
            if (!PolygonListComparers.IsClockwise(polygon))
            {
                polygon = Enumerable.Reverse<LongPair>(Enumerable.AsEnumerable<LongPair>(polygon)).ToList<LongPair>();
            }
            List<Tuple<LongPair, double>> cornerAngles = polygon.Select((p, i) => new Tuple<LongPair, double>(p, PolygonListComparers.GetAngleAt(polygon, i))).OrderByDescending(p => p.Item2).ToList<Tuple<LongPair, double>>();
            List<LongPair> candidates = (from p in cornerAngles
            where p.Item2 >= Model.Configuration.SHELL_SEAM_MIN_ANGLE_INNER
            select p.Item1).ToList<LongPair>();
            if (!candidates.Any<LongPair>())
            {
                candidates = (from p in cornerAngles
                where 6.283185307179586 - Model.Configuration.SHELL_SEAM_MIN_ANGLE_OUTER >= p.Item2
                select p.Item1).Reverse<LongPair>().ToList<LongPair>();
            }
            return candidates;
        }

        /// <summary>
        /// Returns a new open list that starts cutStart along the perimeter from polygon[0] and
        /// ends cutEnd before returning to it; the polygon itself is not changed.
        /// </summary>
        private List<LongPair> CutContour(List<LongPair> polygon, double cutStart, double cutEnd)
        {
            double totalLength = 0.0;
            List<LongPair> cutPoints = new List<LongPair>();
            for (int i = 0; i < polygon.Count; i++)
            {
                int startIndex = i % polygon.Count;
                int endIndex = (i + 1) % polygon.Count;
                LongPair start = polygon[startIndex];
                LongPair end = polygon[endIndex];
                PolylineSegment segment = new PolylineSegment(start, end);
                totalLength += segment.Length();
            }
            // A perimeter shorter than both cuts together returns an empty list.
            if (totalLength < cutStart + cutEnd)
            {
                return cutPoints;
            }
            double walkedLength = 0.0;
            bool started = false;
            // Count + 1 steps go one edge past the last vertex, so the end cut can fall on the
            // closing edge.
            for (int j = 0; j < polygon.Count + 1; j++)
            {
                int startIndex = j % polygon.Count;
                int endIndex = (j + 1) % polygon.Count;
                LongPair start = polygon[startIndex];
                LongPair end = polygon[endIndex];
                PolylineSegment segment = new PolylineSegment(start, end);
                walkedLength += segment.Length();
                if (walkedLength > cutStart)
                {
                    if (!started)
                    {
                        // overshoot is how far this segment runs past cutStart, and the point taken
                        // lies that far back from the segment's end. Example: a square of side 10
                        // with cutStart 2 and cutEnd 3 starts 2 along the first edge. It stops at
                        // 37 of 40, 3 short of closing.
                        double overshoot = walkedLength - cutStart;
                        segment.Reverse();
                        segment.Shorten(overshoot);
                        started = true;
                        cutPoints.Add(segment.GetStart());
                    }
                    else
                    {
                        // Each whole vertex after the start cut is kept until the walk passes
                        // totalLength - cutEnd. There the end point is taken overshoot back from
                        // the current segment's end.
                        cutPoints.Add(polygon[startIndex]);
                        if (walkedLength > totalLength - cutEnd)
                        {
                            double overshoot = walkedLength - (totalLength - cutEnd);
                            segment.Reverse();
                            segment.Shorten(overshoot);
                            cutPoints.Add(segment.GetStart());
                            return cutPoints;
                        }
                    }
                }
            }
            return cutPoints;
        }

        /// <summary>
        /// Rotates the list in place so start comes first: [A, B, C, D] with start C becomes [C, D,
        /// A, B]. If start is not a vertex, its closest point on any edge is used, inserted after
        /// that edge's first vertex unless it already is one, so the caller's polygon can gain a
        /// point.
        /// </summary>
        private void RotateToStart(List<LongPair> polygon, LongPair start)
        {
            int startIndex = polygon.IndexOf(start);
            if (startIndex == -1)
            {
                double nearestDistance = double.MaxValue;
                int closestEdgeIndex = -1;
                LongPair closest = start;
                for (int i = 0; i < polygon.Count; i++)
                {
                    int edgeStartIndex = i;
                    int edgeEndIndex = (i + 1) % polygon.Count;
                    LongPair segmentStart = polygon[edgeStartIndex];
                    LongPair segmentEnd = polygon[edgeEndIndex];
                    PolylineSegment segment = new PolylineSegment(segmentStart, segmentEnd);
                    LongPair candidate = segment.ClosestPoint(start, true).Value;
                    double distance = PolygonListComparers.DistanceSquared(start, candidate);
                    if (distance < nearestDistance)
                    {
                        nearestDistance = distance;
                        closestEdgeIndex = edgeStartIndex;
                        closest = candidate;
                    }
                }
                if (polygon.Contains(closest))
                {
                    startIndex = polygon.IndexOf(closest);
                }
                else
                {
                    polygon.Insert(closestEdgeIndex + 1, closest);
                    startIndex = closestEdgeIndex + 1;
                }
            }
            List<LongPair> rotated = new List<LongPair>(polygon.Count);
            rotated.AddRange(polygon.Skip(startIndex));
            rotated.AddRange(polygon.Take(startIndex));
            polygon.Clear();
            polygon.AddRange(rotated);
        }

        /// <summary>
        /// Prints the points in order and returns their summed time, starting with a travel move to
        /// the first point. With approachFromSide and at least two points, that travel passes a
        /// point half a unit (5000000 scaled) away from the first point, along the normalized cross
        /// product of the first edge with the Z axis. That approach keeps the cursor Z, and its
        /// time is not added.
        /// </summary>
        private double PrintPolyline(List<LongPair> points, double z, float feedRate, int speed, bool firstMove, bool approachFromSide = false)
        {
            bool flag = true;
            double num = 0.0;
            foreach (LongPair current in points)
            {
                if (flag && approachFromSide && points.Count > 1)
                {
                    Point3 point = Point3.CrossProduct(new Point3((double)(points[1].X - points[0].X), (double)(points[1].Y - points[0].Y), 0.0), new Point3(0.0, 0.0, 1.0));
                    point.Normalize();
                    point *= -5000000.0;
                    LongPair approach = new LongPair(points[0].X + (long)point.X, points[0].Y + (long)point.Y);
                    PrintJump(new Point3((double)points[0].X / 10000000.0, (double)points[0].Y / 10000000.0, Planner.Cursor.Z), false, new Point3((double)approach.X / 10000000.0, (double)approach.Y / 10000000.0, Planner.Cursor.Z), false);
                    flag = false;
                }
                else
                {
                    Point3 target = new Point3((double)current.X / 10000000.0, (double)current.Y / 10000000.0, z);
                    // The first point goes through PrintMove as a jump. firstMove is passed on as
                    // printZ, so only the first contour printed in a PlanContourPrintTime call
                    // sends Z.
                    num += PrintMove(target, feedRate, speed, flag, firstMove);
                    flag = false;
                }
            }
            return num;
        }

        /// <summary>
        /// Retracts when the travel exceeds R_MinLength, or when a Z change is requested with
        /// R_ForceRetractionOnLayerChange. It lifts to R_LiftZHeight above point.Z when lifting is
        /// on and the travel exceeds R_LiftZMinLength. Order: retract, lift, optional indirect
        /// point, Z change when printZ, XY travel, lower to point.Z, then RetractForward if it
        /// retracted. skipRetractionForward retracts again instead, even after a travel that did
        /// not retract.
        /// </summary>
        private double PrintJump(Point3 point, bool printZ = false, Point3 indirectPoint = null, bool skipRetractionForward = false)
        {
            double travelDistance = (double)point.Distance2(Planner.Cursor);
            bool retract = travelDistance > (double)Model.Configuration.R_MinLength || (printZ && point.Z != Planner.Cursor.Z && Model.Configuration.R_ForceRetractionOnLayerChange);
            bool lift = Model.Configuration.R_LiftZEnable && travelDistance > (double)Model.Configuration.R_LiftZMinLength;
            if (retract)
            {
                Planner.Retract();
            }
            if (lift)
            {
                PlannerContext planner = Planner;
                double? d = point.Z + (double)Model.Configuration.R_LiftZHeight;
                planner.MoveTo((double?)null, (double?)null, d);
                Planner.IsLifted = true;
            }
            if (indirectPoint != null)
            {
                if (printZ)
                {
                    PlannerContext planner2 = Planner;
                    double? d = indirectPoint.Z;
                    planner2.MoveTo((double?)null, (double?)null, d);
                }
                PlannerContext planner3 = Planner;
                double? d2 = indirectPoint.X;
                double? d3 = indirectPoint.Y;
                double? d = (double?)null;
                planner3.MoveTo(d2, d3, d);
            }
            if (printZ)
            {
                // The Z change uses contour speed when an indirect point is given, otherwise idle
                // speed. Only this step updates the cursor Z; the XY travel below keeps it.
                int speed = ((indirectPoint != null) ? Model.Configuration.SL_ContourSpeed : Model.Configuration.R_IdleMoveSpeed);
                double? d = point.Z;
                Planner.MoveWithSpeed(speed, null, null, d);
                Planner.Cursor = new Point3(Planner.Cursor.X, Planner.Cursor.Y, point.Z);
            }
            PlannerContext planner4 = Planner;
            double? d4 = point.X;
            double? d5 = point.Y;
            double? d6 = (double?)null;
            planner4.MoveTo(d4, d5, d6);
            if (Planner.IsLifted)
            {
                PlannerContext planner5 = Planner;
                double? d7 = point.Z;
                planner5.MoveTo((double?)null, (double?)null, d7);
                Planner.IsLifted = false;
            }
            Planner.Cursor = new Point3(point.X, point.Y, Planner.Cursor.Z);
            if (skipRetractionForward)
            {
                Planner.Retract();
            }
            else if (retract)
            {
                Planner.RetractForward();
            }
            // Estimated time is the travel over R_IdleMoveSpeed plus the retract and recover
            // times, added even when no retraction happened. Example: distance 30 at speed 60,
            // with R_Back 1 at 30 and R_Forward 1 at 30, gives 0.5 + 0.033 + 0.033 ≈ 0.57.
            return travelDistance / Model.Configuration.R_IdleMoveSpeed + Model.Configuration.R_Back / Model.Configuration.R_BackSpeed + Model.Configuration.R_Forward / Model.Configuration.R_ForwardSpeed;
        }

        /// <summary>
        /// Moves under 0.001 are dropped and leave the cursor untouched. The extrusion is added to
        /// ExtrusionTotal before AddMove, so absolute mode sends a total that includes this move,
        /// unlike PrintSpiralSegment. Example: distance 10 with feedRate 0.05 extrudes 0.5, and at
        /// speed 1800 the returned time is 10 / 1800.
        /// </summary>
        private double PrintMove(Point3 point, float feedRate, int speed, bool jump = false, bool printZ = false)
        {
            if (jump)
            {
                return PrintJump(point, printZ, null, false);
            }
            double distance = (double)point.Distance2(Planner.Cursor);
            if (distance < 0.001)
            {
                return 0.0;
            }
            double extrusion = distance * (double)feedRate;
            Planner.ExtrusionTotal += extrusion;
            double? z = null;
            // With printZ the move carries Z and the cursor takes the full point. Otherwise Z is
            // omitted and the cursor keeps its Z.
            if (printZ)
            {
                z = point.Z;
                Planner.Cursor = point;
            }
            else
            {
                Planner.Cursor = new Point3(point.X, point.Y, Planner.Cursor.Z);
            }
            Planner.AddMove(point.X, point.Y, z, speed, Planner.IsRelativeExtrusion() ? extrusion : Planner.ExtrusionTotal, MoveType.Print, null, null, null, null, null, null, 1);
            return distance / (double)speed;
        }

        /// <summary>
        /// Null or empty input gives null, and a single contour is returned without measuring.
        /// Otherwise each contour is ranked by its nearest polygon, outer or hole, to point.
        /// OrderBy is stable, so on equal distances the earlier contour wins.
        /// </summary>
        private PolygonSequence FindNearestContour(List<PolygonSequence> contours, LongPair point)
        {
            if (contours == null || contours.Count == 0)
            {
                return null;
            }
            if (contours.Count == 1)
            {
                return contours[0];
            }
            return Enumerable.First<PolygonSequence>(Enumerable.OrderBy<PolygonSequence, double>(contours, p => Enumerable.Min<List<LongPair>>(p.GetAllPolygons(), pol =>
            {
                double result;
                PolygonListComparers.DistanceToPolygon(pol, point, out result);
                return result;
            })));
        }

        /// <summary>
        /// Sets the fan from the layer time and returns a speed lowered for short layers, never
        /// below MINIMAL_SHELL_FEEDRATE. Fixed mode uses AutofanFixedSpeed as a percent. Otherwise
        /// a time up to AutofanMinTime gives full fan and one of at least AutofanMaxTime gives
        /// none. In between, the fan falls linearly from 1 with a floor of 0.2: min 10, max 60 and
        /// time 35 give 0.5, sent as 127, while time 55 gives 0.1, raised to 0.2.
        /// </summary>
        private int ApplyAutofan(double layerTime, int speed)
        {
            int adjustedSpeed = speed;
            if (Model.Configuration.AutofanEnable)
            {
                double fanFraction;
                if (Model.Configuration.AutofanFixedEnabled)
                {
                    fanFraction = (double)(Model.Configuration.AutofanFixedSpeed / 100f);
                    if (layerTime <= (double)Model.Configuration.AutofanMinTime)
                    {
                        // Layers shorter than AutofanMinTime slow down in proportion: speed 1800,
                        // time 5 and a minimum of 10 give 900.
                        adjustedSpeed = (int)((double)speed * layerTime / (double)Model.Configuration.AutofanMinTime);
                    }
                }
                else if (layerTime <= (double)Model.Configuration.AutofanMinTime)
                {
                    adjustedSpeed = (int)((double)speed * layerTime / (double)Model.Configuration.AutofanMinTime);
                    fanFraction = 1.0;
                }
                else if (layerTime >= (double)Model.Configuration.AutofanMaxTime)
                {
                    fanFraction = 0.0;
                }
                else
                {
                    fanFraction = 1.0 - (layerTime - (double)Model.Configuration.AutofanMinTime) / (double)(Model.Configuration.AutofanMaxTime - Model.Configuration.AutofanMinTime);
                    if (fanFraction < 0.2)
                    {
                        fanFraction = 0.2;
                    }
                }
                Planner.SetFanSpeed((byte)(fanFraction * 255.0), true);
            }
            else
            {
                // With autofan off, the fan is set to ADDITIONAL_FAN_SPEED, and the speed is
                // changed only by the minimum below.
                Planner.SetFanSpeed(Model.Configuration.ADDITIONAL_FAN_SPEED, false);
            }
            if (adjustedSpeed >= Model.Configuration.MINIMAL_SHELL_FEEDRATE)
            {
                return adjustedSpeed;
            }
            return Model.Configuration.MINIMAL_SHELL_FEEDRATE;
        }

        /// <summary>
        /// An error thrown during the run, such as the out-of-area exception from SliceLayers, is
        /// passed to OnUnhandledException marked as terminating. Without an error, nothing happens
        /// here.
        /// </summary>
        private void OnRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (((AsyncCompletedEventArgs)e).Error != null)
            {
                OnUnhandledException(new UnhandledExceptionEventArgs(((AsyncCompletedEventArgs)e).Error, true));
            }
        }
    }
}
