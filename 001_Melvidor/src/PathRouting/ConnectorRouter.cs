/*
 * Reworks the fill-connector segments of a snake infill into tapered zigzag pieces and ordered
 * chains. KeepFillSegments drives it: it keeps connectors that run close to the Second axis and
 * buckets them by spacing band. SplitOverlappingConnectors then cuts partly overlapping connectors
 * at each other's ends, ReconnectSnakes collapses matching connectors into tapered segments or
 * swaps lone ones for a replacement near the closest fill segment, and ReduceSegments joins
 * touching pieces into chains. The bucket dictionary is edited in place by each step, so the split
 * has to run before the reconnect. CollectPaths separately cuts a segment list into nearly
 * contiguous chains, drops short ones and lets OrientSmallSnakes flip tapered chains towards the
 * nearest regular chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LongGeometry.Segments;
using LongGeometry;
using PolygonGeometry;
using Printing.Enums;
using Printing.Extrusion;
using Tapering;

namespace PathRouting
{
    // Internal snake structure with additional actions for generating snakes
    public class ConnectorRouter : Infill.Snake.SnakeInfill
    {
        /// <summary>
        /// Target First-axis width of one tapered zigzag piece; ReconnectSnakes compares compacted
        /// lengths with it and SplitAndRaiseCandidates cuts lengths into pieces of this size.
        /// </summary>
        readonly double snakeStep;
        /// <summary>
        /// Forwards the geometry settings to the base snake infill with every boolean option fixed,
        /// and keeps snakeStep here for the zigzag splitting.
        /// </summary>
        public ConnectorRouter(double spacing, double lineWidth, double angle, ContourType contourType, double minConnectorLength, double connectorOffset, double minLongSegment, double snakeStep, double tolerance = 0.01) : base(spacing, false, lineWidth, angle, false, false, false, true, contourType, false, true, minConnectorLength, connectorOffset, minLongSegment, tolerance)
        {
            this.snakeStep = snakeStep;
        }
        /// <summary>
        /// Merges segments that are close to each other and creates new junction segments, thus finalizing the structure of the snake.
        /// </summary>
        protected override List<Segment> KeepFillSegments(List<Segment> segments)
        {
            //create additional junctions
            List<Segment> result = new List<Segment>();
            //only fill connectors matter now
            var fillSegments = segments.Where(s => s.Role == ExtrusionRole.Fill);
            // Only connectors whose ends differ by less than 100000 along First, so that run close
            // to the Second axis, and that are longer than MinLongSegment are grouped and reworked
            // here.
            var fillConnectors = segments.Where(s => s.Role == ExtrusionRole.FillConnector && Math.Abs(s.StartPoint.First - s.EndPoint.First) < 100000L && s.Length() > MinLongSegment).ToArray();
            //moving them into group chains
            Dictionary<long, List<Segment>> layerGroups = new();
            foreach (var c in fillConnectors)
            {
                // Buckets a connector by the spacing band its start lies in: with PatternOrigin 0
                // and Spacing 400, a start at First 900 gives (900 + 400) / 400 = 3 under integer
                // division, so connectors in the same band share one list.
                long groupID = (c.StartPoint.First - PatternOrigin + Spacing) / Spacing;
                if (layerGroups.ContainsKey(groupID)) layerGroups[groupID].Add(c);
                else layerGroups.Add(groupID, new List<Segment> { c });
            }
            //processing and mending together resulting chains
            SplitOverlappingConnectors(layerGroups);
            // Runs after the split so that overlapping connectors already share cut heights, which
            // lets FindRaiseCandidates match them by their Second values within its tolerance.
            ReconnectSnakes(fillSegments, layerGroups);
            foreach (var r in layerGroups)
            {
                result.AddRange(r.Value);
            }
            // The base filter receives the whole original list, connectors included, and its
            // output goes after the reworked connector groups.
            result.AddRange(base.KeepFillSegments(segments));
            return result;
        }
        //splitting the same layer snake into small ones
        protected override List<List<Segment>> CollectPaths(List<Segment> segments, double sMin)
        {
            int windowLeft = 0;
            int windowRight = 0;
            List<List<Segment>> result = new();
            // Squared threshold of 1e12, so consecutive segments join one chain when an end lies
            // less than 1e6 units from the next start.
            double sqrDist2 = 1e6;
            sqrDist2 *= sqrDist2;
            while (windowRight < segments.Count)
            {
                double sum = segments[windowRight].Length();
                List<Segment> snakeSegments = new() { segments[windowRight] };
                while (windowRight < segments.Count - 1 && PolygonExtensions.SquaredDistanceTo(segments[windowRight].EndPoint, segments[windowRight + 1].StartPoint) < sqrDist2)
                {
                    sum += segments[windowRight + 1].Length();
                    snakeSegments.Add(segments[windowRight + 1]);
                    windowRight++;
                }
                // A chain whose total length is at most sMin is removed from the caller's list
                // itself, and windowRight falls back to windowLeft so the segment that slides into
                // that index is examined next; chained lengths 3 and 4 with sMin 10 sum to 7 and
                // are removed.
                if (sum <= sMin)
                {
                    segments.RemoveRange(windowLeft, windowRight - windowLeft + 1);
                    windowRight = windowLeft;
                }
                else
                {
                    // A kept chain moves both window edges past its last segment, so windowLeft
                    // marks the first segment of the chain being built.
                    windowRight++;
                    windowLeft = windowRight;
                    result.Add(snakeSegments);
                }
            }
            // Runs after all chains exist because each tapered chain is compared with every other
            // chain.
            OrientSmallSnakes(result);
            return result;
        }
        //trying to find a reasonable replacement for small segments
        Segment FindFillReplacement(Segment connector, IEnumerable<Segment> targetSegments)
        {
            var segmentMiddlePoint = new LongPair((connector.StartPoint.First + connector.EndPoint.First) / 2, (connector.StartPoint.Second + connector.EndPoint.Second) / 2);
            // Only the target segment nearest the connector's midpoint is consulted; with no
            // targets the result is null.
            var sortedSegments = targetSegments.OrderBy(p => p.DistanceToPoint(segmentMiddlePoint));
            if (sortedSegments.Any())
            {
                // A connector whose start lies within MinConnectorLength of that segment along
                // First gets no replacement and null is returned, which makes ReconnectSnakes
                // delete it.
                if (Math.Abs(sortedSegments.First().StartPoint.First - connector.StartPoint.First) > MinConnectorLength)
                {
                    long dist1 = Math.Abs(sortedSegments.First().StartPoint.First - connector.StartPoint.First);
                    long dist2 = Math.Abs(sortedSegments.First().StartPoint.First - connector.EndPoint.First);
                    long targetPoint = sortedSegments.First().StartPoint.First;
                    // Each end moves halfway between target and connector plus half a spacing:
                    // target at First 1000, connector ends at 4000 and Spacing 400 give dist 3000
                    // and replaceDist (3000 + 400) / 2 = 1700, so the new end sits at 2700 with
                    // taper value 1500.
                    long replaceDist1 = (dist1 + Spacing) / 2;
                    long replaceDist2 = (dist2 + Spacing) / 2;
                    // The new segment goes to the lower-First side of the target when either
                    // connector end lies below targetPoint.
                    bool backwardDirection = connector.EndPoint.First < targetPoint || connector.StartPoint.First < targetPoint;
                    LongPair v1 = new LongPair(targetPoint + (backwardDirection ? -replaceDist1 : replaceDist1), connector.StartPoint.Second);
                    LongPair v2 = new LongPair(targetPoint + (backwardDirection ? -replaceDist2 : replaceDist2), connector.EndPoint.Second);
                    TaperedSegment snakeSegment = new TaperedSegment(new Segment(v1, v2), dist1 / 2, dist2 / 2);
                    snakeSegment.Role = connector.Role;
                    return snakeSegment;
                }
            }
            return null;
        }
        //processing/mending together snakes wherever necessary
        void ReconnectSnakes(IEnumerable<Segment> filledSegments, Dictionary<long, List<Segment>> layerGroups)
        {
            // Tolerance, in coordinate units, for treating two connectors' Second end values as
            // equal in FindRaiseCandidates.
            const int raiseLimit = 10;
            foreach (var lg in layerGroups)
            {
                for (var i = 0; i < lg.Value.Count; ++i)
                {
                    var snakeConnector = lg.Value[i];
                    // Tapered segments come from earlier steps, including pieces
                    // SplitAndRaiseCandidates appends to the end of this same list, so they are
                    // skipped instead of reprocessed.
                    if (snakeConnector is TaperedSegment) continue;
                    var raiseCandidates = FindRaiseCandidates(raiseLimit, lg.Value, i, snakeConnector);
                    // More than one candidate means at least one later connector in the group
                    // spans the same Second range, forwards or backwards.
                    if (raiseCandidates.Count > 1)
                    {
                        long resultSegmentSize = Spacing / 2 + ConnectorOffset;
                        // Each compact length is the spread of the candidates' First values at one
                        // end, start side for forward ones and end side for backward ones, plus a
                        // margin on both sides; Spacing 400 and ConnectorOffset 50 give a margin
                        // of 250, and starts at 1000 and 1400 give 400 + 500 = 900.
                        long v1CompactLen = raiseCandidates.Max(p => p.Item2 ? p.Item1.EndPoint.First : p.Item1.StartPoint.First) - raiseCandidates.Min(p => p.Item2 ? p.Item1.EndPoint.First : p.Item1.StartPoint.First) + resultSegmentSize * 2;
                        long v2CompactLen = raiseCandidates.Max(p => p.Item2 ? p.Item1.StartPoint.First : p.Item1.EndPoint.First) - raiseCandidates.Min(p => p.Item2 ? p.Item1.StartPoint.First : p.Item1.EndPoint.First) + resultSegmentSize * 2;
                        // Only when both ends fit inside one snakeStep are the candidates merged
                        // into a single tapered segment; otherwise they are cut into several
                        // snakeStep-wide pieces.
                        if (v1CompactLen < snakeStep && v2CompactLen < snakeStep)
                        {
                            RaiseSmallSnake(lg.Value, i, snakeConnector, raiseCandidates, v1CompactLen, v2CompactLen);
                        }
                        else
                        {
                            // i is passed by reference because the helper removes the candidates,
                            // the one at i included, and must move the loop index back.
                            SplitAndRaiseCandidates(lg.Value, ref i, snakeConnector, raiseCandidates, resultSegmentSize, v1CompactLen);
                        }
                    }
                    else
                    {
                        var filledReplacementSegment = FindFillReplacement(snakeConnector, filledSegments);
                        if (filledReplacementSegment != null)
                        {
                            lg.Value[i] = filledReplacementSegment;
                        }
                        else
                        {
                            // A lone connector with no replacement is dropped and i steps back so
                            // the element that slides into its place is not skipped.
                            lg.Value.RemoveAt(i);
                            --i;
                        }
                    }
                }
                // After every connector in the group is handled, touching pieces are joined into
                // ordered chains and the same list object is refilled, so the dictionary entry
                // stays valid.
                var reducedSegments = ReduceSegments(lg.Value);
                lg.Value.Clear();
                lg.Value.AddRange(reducedSegments);
            }
        }

        /// <summary>
        /// Replaces a wide group of matching connectors with a zigzag of tapered pieces, each
        /// snakeStep wide, plus one narrower piece for the remainder, all spanning the first
        /// candidate's Second range.
        /// </summary>
        private void SplitAndRaiseCandidates(List<Segment> originalSegments, ref int i, Segment snakeConnector, List<Tuple<Segment, bool>> raiseCandidates, long segmentMargin, long compactLength)
        {
            // Both offsets are the smallest start-side First value minus the margin, so the pieces
            // share one lower First edge at both ends.
            long xshift1 = raiseCandidates.Min(p => p.Item2 ? p.Item1.EndPoint.First : p.Item1.StartPoint.First) - segmentMargin;
            long xshift2 = raiseCandidates.Min(p => p.Item2 ? p.Item1.EndPoint.First : p.Item1.StartPoint.First) - segmentMargin;
            // compactLength is divided as a double, so snakeCount keeps its fraction; the loop
            // uses the whole part and the fraction becomes the last piece.
            double snakeCount = compactLength / snakeStep;
            // FindRaiseCandidates always puts the connector itself first with a false flag, so the
            // zigzag starts in the forward orientation.
            bool backward = raiseCandidates.First().Item2;
            //replacing 2 long segments with zigzag
            for (int si = 0; si < (int)snakeCount; ++si)
            {
                // Pieces are centred at half-step offsets: with snakeStep 1000 they sit at xshift
                // + 500, xshift + 1500 and so on.
                var x1Pos = xshift1 + snakeStep * (si + 0.5);
                var x2Pos = xshift2 + snakeStep * (si + 0.5);
                TaperedSegment connector = new TaperedSegment(new Segment(new LongPair(x1Pos, raiseCandidates.First().Item1.StartPoint.Second), new LongPair(x2Pos, raiseCandidates.First().Item1.EndPoint.Second)), (long)snakeStep / 2, (long)snakeStep / 2);
                connector.Role = snakeConnector.Role;
                connector.Reversed = snakeConnector.Reversed;
                // A forward piece ends up with its start Second not below its end, a backward one
                // the opposite, and flipping backward after each piece alternates them into a
                // zigzag.
                if (backward && connector.StartPoint.Second > connector.EndPoint.Second ||
                    !backward && connector.StartPoint.Second < connector.EndPoint.Second) connector.Reverse();
                originalSegments.Add(connector);
                backward = !backward;
            }

            //processing last snake fraction (i.e. compactLength % snakeStep)
            double remainingSize = compactLength % snakeStep;
            // The remainder piece is centred in what is left after the whole steps: compactLength
            // 2500 and snakeStep 1000 give two full pieces and a 500 remainder centred at xshift +
            // 2250 with taper 250.
            double x1Pos2 = xshift1 + snakeStep * (int)snakeCount + remainingSize / 2d;
            double x2Pos2 = xshift2 + snakeStep * (int)snakeCount + remainingSize / 2d;
            TaperedSegment lastConnector = new TaperedSegment(new Segment(new LongPair(x1Pos2, raiseCandidates.First().Item1.StartPoint.Second), new LongPair(x2Pos2, raiseCandidates.First().Item1.EndPoint.Second)), (long)remainingSize / 2, (long)remainingSize / 2);
            lastConnector.Role = snakeConnector.Role;
            lastConnector.Reversed = snakeConnector.Reversed;
            if (backward && lastConnector.StartPoint.Second > lastConnector.EndPoint.Second ||
                    !backward && lastConnector.StartPoint.Second < lastConnector.EndPoint.Second) lastConnector.Reverse();
            originalSegments.Add(lastConnector);
            //delete raised segments
            foreach (var raisedCandidate in raiseCandidates)
            {
                // Candidates sit at index i or later, so only removing the connector at i moves i
                // back, letting the outer increment land on the element that slid into that slot;
                // the appended pieces are not candidates and stay.
                int idx = originalSegments.IndexOf(raisedCandidate.Item1);
                if (idx <= i) --i;
                originalSegments.RemoveAt(idx);
            }
        }

        /// <summary>
        /// Collapses the candidates into one tapered segment at index i: its ends take the average
        /// start-side and end-side First values, its Second range comes from the first candidate,
        /// and its taper values are the two compact lengths.
        /// </summary>
        private static void RaiseSmallSnake(List<Segment> originalSegments, int i, Segment snakeConnector, List<Tuple<Segment, bool>> raiseCandidates, long v1CompactLen, long v2CompactLen)
        {
            //compact snake consists of 2 original segments
            //joining them up instead of processing by creating identical segment to replace 2 of them
            double raiseCandidatesMinY = raiseCandidates.Average(p => p.Item2 ? p.Item1.EndPoint.First : p.Item1.StartPoint.First);
            // Both bounds are averages of First values, with backward candidates contributing
            // their opposite ends so every candidate is read in the same direction.
            double raiseCandidatesMaxY = raiseCandidates.Average(p => p.Item2 ? p.Item1.StartPoint.First : p.Item1.EndPoint.First);
            Segment resultSegment = new Segment(new LongPair(raiseCandidatesMinY, raiseCandidates.First().Item1.StartPoint.Second), new LongPair(raiseCandidatesMaxY, raiseCandidates.First().Item1.EndPoint.Second));
            TaperedSegment snakeConnector2 = new TaperedSegment(resultSegment, v1CompactLen, v2CompactLen);
            snakeConnector2.Role = snakeConnector.Role;
            snakeConnector2.Reversed = snakeConnector.Reversed;
            originalSegments[i] = snakeConnector2;
            // The other candidates all come from indices after i, so removing them leaves i
            // pointing at the new segment.
            foreach (var candidate in raiseCandidates.Skip(1))
            {
                originalSegments.Remove(candidate.Item1);
            }
        }

        /// <summary>
        /// Collects the connector at i plus every later connector whose Second end values match its
        /// own within raiseLimit; the flag is true for an end-to-start match, meaning the candidate
        /// runs the opposite way, and earlier connectors are never candidates.
        /// </summary>
        private static List<Tuple<Segment, bool>> FindRaiseCandidates(int raiseLimit, List<Segment> originalSegments, int i, Segment snakeConnector)
        {
            List<Tuple<Segment, bool>> raiseCandidates = new() { Tuple.Create(snakeConnector, false) };
            for (int j = i + 1; j < originalSegments.Count; ++j)
            {
                var candidate = originalSegments[j];
                //normal snake check
                if (Math.Abs(snakeConnector.StartPoint.Second - candidate.StartPoint.Second) < raiseLimit && Math.Abs(snakeConnector.EndPoint.Second - candidate.EndPoint.Second) < raiseLimit)
                    raiseCandidates.Add(Tuple.Create(candidate, false));
                else
                    //backward snake check
                    if (Math.Abs(snakeConnector.EndPoint.Second - candidate.StartPoint.Second) < raiseLimit && Math.Abs(snakeConnector.StartPoint.Second - candidate.EndPoint.Second) < raiseLimit)
                    raiseCandidates.Add(Tuple.Create(candidate, true));
            }

            return raiseCandidates;
        }

        /// <summary>
        /// Builds a plain untapered segment with the FillConnector role, so split pieces are later
        /// handled by ReconnectSnakes like original connectors.
        /// </summary>
        private static Segment CreateFillConnector(LongPair start, LongPair end, bool reversed)
        {
            Segment connector = new Segment(start, end);
            connector.Role = ExtrusionRole.FillConnector;
            connector.Reversed = reversed;
            return connector;
        }

        static void SplitOverlappingConnectors(Dictionary<long, List<Segment>> layers)
        {
            // Overlaps and overhangs of no more than 10 units along Second are ignored, so nearly
            // aligned connectors are not split.
            const int maxShift = 10;
            //grouping segments into merge-candidate chains
            foreach (var layer in layers)
            {
                //merging chains into new snakes wherever applicable
                for (int i = 0; i < layer.Value.Count; ++i)
                {
                    // Every ordered pair is tried, so each overlap or containment case is met with
                    // either connector in the cand2 role.
                    for (var j = 0; j < layer.Value.Count; ++j)
                    {
                        if (i == j) continue;
                        var cand1 = layer.Value[i];
                        var cand2 = layer.Value[j];
                        long cand1MaxY = Math.Max(cand1.StartPoint.Second, cand1.EndPoint.Second);
                        long cand1MinY = Math.Min(cand1.StartPoint.Second, cand1.EndPoint.Second);
                        // cResult1 and cResult2 record whether a connector runs towards higher
                        // Second values, and the new pieces follow that running direction.
                        bool cResult1 = cand1.StartPoint.Second < cand1.EndPoint.Second;
                        long cand2MaxY = Math.Max(cand2.StartPoint.Second, cand2.EndPoint.Second);
                        long cand2MinY = Math.Min(cand2.StartPoint.Second, cand2.EndPoint.Second);
                        bool cResult2 = cand2.StartPoint.Second < cand2.EndPoint.Second;
                        //found merge candidates, create new segments
                        //first, separate small segment from snake by altering coordinates
                        if (cand2MaxY > cand1MaxY + maxShift && cand1MinY + maxShift < cand2MinY && cand1MaxY > cand2MinY + maxShift)
                        {
                            // Partial overlap with cand2 reaching higher: cand1 is cut at cand2's
                            // bottom and cand2 at cand1's top, so the shared span becomes matching
                            // pieces; cand1 over 0..100 and cand2 over 50..150 give 0..50, 50..100
                            // and 50..100, 100..150.
                            List<Segment> toBeAdded = new();
                            if (cResult1)
                            {
                                //snake begins at the right, small segment should be on the left
                                toBeAdded.Add(CreateFillConnector(new LongPair(cand1.InterpolateX(cand1MinY), cand1MinY), new LongPair(cand1.InterpolateX(cand2MinY), cand2MinY), cand1.Reversed));
                                toBeAdded.Add(CreateFillConnector(new LongPair(cand1.InterpolateX(cand2MinY), cand2MinY), new LongPair(cand1.InterpolateX(cand1MaxY), cand1MaxY), cand1.Reversed));
                            }
                            else
                            {
                                toBeAdded.Add(CreateFillConnector(new LongPair(cand1.InterpolateX(cand1MaxY), cand1MaxY), new LongPair(cand1.InterpolateX(cand2MinY), cand2MinY), cand1.Reversed));
                                toBeAdded.Add(CreateFillConnector(new LongPair(cand1.InterpolateX(cand2MinY), cand2MinY), new LongPair(cand1.InterpolateX(cand1MinY), cand1MinY), cand1.Reversed));
                            }

                            //Same as above but for second segment
                            List<Segment> toBeAdded1 = new();
                            if (cResult1)
                            {
                                toBeAdded1.Add(CreateFillConnector(new LongPair(cand2.InterpolateX(cand2MinY), cand2MinY), new LongPair(cand2.InterpolateX(cand1MaxY), cand1MaxY), cand1.Reversed));
                                toBeAdded1.Add(CreateFillConnector(new LongPair(cand2.InterpolateX(cand1MaxY), cand1MaxY), new LongPair(cand2.InterpolateX(cand2MaxY), cand2MaxY), cand1.Reversed));
                            }
                            else
                            {
                                toBeAdded1.Add(CreateFillConnector(new LongPair(cand2.InterpolateX(cand2MaxY), cand2MaxY), new LongPair(cand2.InterpolateX(cand1MaxY), cand1MaxY), cand1.Reversed));
                                toBeAdded1.Add(CreateFillConnector(new LongPair(cand2.InterpolateX(cand1MaxY), cand1MaxY), new LongPair(cand2.InterpolateX(cand2MinY), cand2MinY), cand1.Reversed));
                            }

                            layer.Value.Remove(cand1);
                            layer.Value.AddRange(toBeAdded);
                            layer.Value.Remove(cand2);
                            layer.Value.AddRange(toBeAdded1);
                            // The originals are replaced, so i steps back and the inner loop
                            // stops; the outer increment then re-examines whatever now sits at
                            // index i against the changed list.
                            --i;
                            break;
                        }

                        // Containment: cand2 extends past cand1 at both ends by more than
                        // maxShift, so cand2 is cut into three pieces at cand1's bottom and top;
                        // cand1 over 40..60 inside cand2 over 0..100 gives 0..40, 40..60 and
                        // 60..100.
                        if (cand2MaxY > cand1MaxY + maxShift && cand2MinY + maxShift < cand1MinY)
                        {
                            List<Segment> toBeAdded = new();
                            if (cResult2)
                            {
                                //snake begins at the right, small segment should be on the left
                                toBeAdded.Add(CreateFillConnector(new LongPair(cand2.InterpolateX(cand2MinY), cand2MinY), new LongPair(cand2.InterpolateX(cand1MinY), cand1MinY), cand1.Reversed));
                                toBeAdded.Add(CreateFillConnector(new LongPair(cand2.InterpolateX(cand1MinY), cand1MinY), new LongPair(cand2.InterpolateX(cand1MaxY), cand1MaxY), cand1.Reversed));
                                toBeAdded.Add(CreateFillConnector(new LongPair(cand2.InterpolateX(cand1MaxY), cand1MaxY), new LongPair(cand2.InterpolateX(cand2MaxY), cand2MaxY), cand1.Reversed));
                            }
                            else
                            {
                                toBeAdded.Add(CreateFillConnector(new LongPair(cand2.InterpolateX(cand2MaxY), cand2MaxY), new LongPair(cand2.InterpolateX(cand1MaxY), cand1MaxY), cand1.Reversed));
                                toBeAdded.Add(CreateFillConnector(new LongPair(cand2.InterpolateX(cand1MaxY), cand1MaxY), new LongPair(cand2.InterpolateX(cand1MinY), cand1MinY), cand1.Reversed));
                                toBeAdded.Add(CreateFillConnector(new LongPair(cand2.InterpolateX(cand1MinY), cand1MinY), new LongPair(cand2.InterpolateX(cand2MinY), cand2MinY), cand1.Reversed));
                            }

                            // cand1 stays as it is; only cand2 is replaced, followed by the same
                            // restart of index i.
                            layer.Value.Remove(cand2);
                            layer.Value.AddRange(toBeAdded);
                            --i;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Joins segments whose ends nearly touch into ordered chains and returns them flattened,
        /// chain after chain.
        /// </summary>
        private List<Segment> ReduceSegments(List<Segment> segments)
        {
            //finding intersecting segment groups
            double extraSqrDist = 0.1 * Spacing;
            // The threshold is a tenth of the spacing, squared to compare with squared distances:
            // Spacing 400 gives 40, compared as 1600.
            extraSqrDist *= extraSqrDist;
            List<List<Segment>> mergeSegments = new();
            // First pass: each segment is prepended to the first group whose head start lies near
            // its end, or appended to one whose tail end lies near its start; otherwise it opens a
            // new group.
            for (int i = 0; i < segments.Count; ++i)
            {
                var s = segments[i];
                bool addedToGroup = false;
                for (int j = 0; j < mergeSegments.Count; ++j)
                {
                    if (PolygonExtensions.SquaredDistanceTo(mergeSegments[j].First().StartPoint, s.EndPoint) < extraSqrDist)
                    {
                        mergeSegments[j].Insert(0, s);
                        addedToGroup = true;
                        break;
                    }

                    if (PolygonExtensions.SquaredDistanceTo(mergeSegments[j].Last().EndPoint, s.StartPoint) < extraSqrDist)
                    {
                        mergeSegments[j].Add(s);
                        addedToGroup = true;
                        break;
                    }
                }

                if (!addedToGroup)
                {
                    mergeSegments.Add(new List<Segment> { s });
                }
            }
            //STEP 3.2: Connecting all remaining intersecting groups
            for (int k = 0; k < mergeSegments.Count; ++k)
            {
                // Second pass merges groups pairwise; after any merge k becomes -1 so the scan
                // restarts from the first group on the changed list, and it stops only when no two
                // groups touch.
                var mg = mergeSegments[k];
                for (int kk = k + 1; kk < mergeSegments.Count; ++kk)
                {
                    var kmg = mergeSegments[kk];
                    //groups are close, merge
                    if (PolygonExtensions.SquaredDistanceTo(mg.First().StartPoint, kmg.Last().EndPoint) < extraSqrDist)
                    {
                        kmg.AddRange(mg);
                        mergeSegments.RemoveAt(k);
                        k = -1;
                        break;
                    }

                    if (PolygonExtensions.SquaredDistanceTo(mg.Last().EndPoint, kmg.First().StartPoint) < extraSqrDist)
                    {
                        mg.AddRange(kmg);
                        mergeSegments.RemoveAt(kk);
                        k = -1;
                        break;
                    }

                    // Heads meet: the group whose total length is not larger, mg on a tie, is
                    // flipped in list order and segment by segment, then placed in front of the
                    // other so the chain stays continuous.
                    if (PolygonExtensions.SquaredDistanceTo(mg.First().StartPoint, kmg.First().StartPoint) < extraSqrDist)
                    {
                        double kSum = mg.Sum(p => p.Length());
                        double tkSum = kmg.Sum(p => p.Length());
                        if (kSum > tkSum)
                        {
                            kmg.Reverse();
                            foreach (var path in kmg)
                                path.Reverse();
                            mg.InsertRange(0, kmg);
                            mergeSegments.RemoveAt(kk);
                            k = -1;
                            break;
                        }

                        mg.Reverse();
                        foreach (var path in mg)
                            path.Reverse();
                        kmg.InsertRange(0, mg);
                        mergeSegments.RemoveAt(k);
                        k = -1;
                        break;
                    }

                    // Tails meet: the same length rule picks the group to flip, which is then
                    // appended after the other.
                    if (PolygonExtensions.SquaredDistanceTo(mg.Last().EndPoint, kmg.Last().EndPoint) < extraSqrDist)
                    {
                        double kSum = mg.Sum(p => p.Length());
                        double tkSum = kmg.Sum(p => p.Length());
                        if (kSum > tkSum)
                        {
                            kmg.Reverse();
                            foreach (var path in kmg)
                                path.Reverse();
                            mg.AddRange(kmg);
                            mergeSegments.RemoveAt(kk);
                            k = -1;
                            break;
                        }

                        mg.Reverse();
                        foreach (var path in mg)
                            path.Reverse();
                        kmg.AddRange(mg);
                        mergeSegments.RemoveAt(k);
                        k = -1;
                        break;
                    }
                }
            }

            return mergeSegments.SelectMany(p => p).ToList();
        }
        /// <summary>
        /// Flips chains that start with a tapered segment so they join the nearest regular chain
        /// end to start.
        /// </summary>
        void OrientSmallSnakes(List<List<Segment>> snakeSegments)
        {
            // Only chains starting with a tapered segment are oriented, and only chains not
            // starting with one serve as references.
            foreach (var group in snakeSegments.Where(s => s[0] is TaperedSegment).ToList())
            {
                (double minDist, int closestIdx, bool snakeBegin, bool smallSegmentBegin) dists = (double.MaxValue, -1, false, false);

                for (int i = 0; i < snakeSegments.Count; i++)
                {
                    if (snakeSegments[i].First() is TaperedSegment) continue;
                    // The four calls test every pairing of the reference chain's start or end with
                    // this chain's start or end, keeping the smallest squared distance and which
                    // ends produced it.
                    SetDistanceRecord(PolygonExtensions.SquaredDistanceTo(snakeSegments[i].First().StartPoint, group.First().StartPoint), true, true);
                    SetDistanceRecord(PolygonExtensions.SquaredDistanceTo(snakeSegments[i].Last().EndPoint, group.First().StartPoint), false, true);
                    SetDistanceRecord(PolygonExtensions.SquaredDistanceTo(snakeSegments[i].First().StartPoint, group.Last().EndPoint), true, false);
                    SetDistanceRecord(PolygonExtensions.SquaredDistanceTo(snakeSegments[i].Last().EndPoint, group.Last().EndPoint), false, false);

                    void SetDistanceRecord(double val, bool snakeBegin, bool smallSegmentBegin)
                    {
                        if (val < dists.minDist)
                        {
                            dists.minDist = val;
                            dists.closestIdx = i;
                            dists.snakeBegin = snakeBegin;
                            dists.smallSegmentBegin = smallSegmentBegin;
                        }
                    }
                }

                // Nothing changes unless the closest ends lie within one spacing; with no regular
                // chain minDist stays at double.MaxValue and the test fails.
                if (Math.Sqrt(dists.minDist) < Spacing)
                {
                    // The chain is flipped when start meets start or end meets end, so afterwards
                    // its end touches the reference's start or its start touches the reference's
                    // end; starts 100 apart with Spacing 400 cause a flip.
                    if (dists.snakeBegin)
                    {
                        if (dists.smallSegmentBegin)
                        {
                            group.Reverse();
                            foreach (var s in group)
                                s.Reverse();
                        }
                    }
                    else
                    {
                        //reverse snakes
                        if (!dists.smallSegmentBegin)
                        {
                            group.Reverse();
                            foreach (var s in group)
                                s.Reverse();
                        }
                    }
                }
            }
        }
    }
}
