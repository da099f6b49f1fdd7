/*
 * Turns polygon regions into single-stroke toolpath chains that follow skeleton lines of the
 * shape, with each point carrying a width in its Time value. OffsetPaths merges the grown user
 * region with the second region and builds a skeleton for each polygon. It converts the skeleton
 * chains to ValuedSegment lists, then cuts them wherever subdivision against the user region
 * reports ContourType.Unknown. When a width limit is given, EnumerateSegmentPaths marks where the
 * width crosses the limit, and SplitByWidth with BuildSidePath replaces too-wide stretches by two
 * half-width strokes offset along ComputeJoinNormal and linked by connectors.
 * GenerateSmallFeedSegments is a separate static step that raises thin segment values before
 * bridge segmentation.
 */
using Toolpath.Segments;
using App.Models;
using Geometry.Algorithms;
using Geometry.Polygons;
using Geometry.Rays;
using Geometry.Vectors;
using FillRule = Clipper2Lib.FillRule;
using PathSubdivision;
using Printing.Enums;
using Printing.Extrusion;
using Printing.Plates;
using PolygonSets;
using Slicing.SkeletonInfill;
using System;
using System.Collections.Generic;
using System.Linq;
using Timeline;

namespace PathOffsetting
{
    public class ContourOffsetter : InfillGenerator
    {
        /// <summary>
        /// The base generator receives maxFeded plus 3.0, while the line width is set to maxFeded
        /// itself.
        /// </summary>
        public ContourOffsetter(double alignmentPad, double maxFeded, ContourType contourType)
            : base(alignmentPad, maxFeded + 3.0, contourType)
        {
            SetLineWidth(maxFeded);
        }

        /// <summary>
        /// With the default minThickWidth of double.MaxValue, the width test below always picks
        /// plain one-line conversion, so width splitting happens only when a caller passes a limit
        /// no greater than GetSpacing().
        /// </summary>
        public List<List<ValuedSegment>> OffsetPaths(PolygonSet userPath1, PolygonSet highPath2, double minThickWidth = double.MaxValue)
        {
            // userPath1 is grown by 1.5e+07 with mitered corners before the NonZero union, so the
            // merged area reaches past it; the later subdivision against the ungrown userPath1 is
            // what cuts the chains.
            var originalAlignmentPaths = PrepareSnakePolygons(PolygonExtensions.Union(PolygonExtensions.Buffer(userPath1,
                        1.5e+07, PlateShape.Miter),
                         highPath2,
                         FillRule.NonZero));
            var thickWidthAlignmentPaths = new List<List<ValuedSegment>>();
            foreach (var path in originalAlignmentPaths)
            {
                var polygon = SelectPolygonGroups(new List<PolygonSet>() { path }).First();

                ItemBatch voronoi;
                try
                {
                    // Building can throw InvalidOperationException on awkward input; the catch
                    // retries once with jittered coordinates, and a second failure propagates.
                    voronoi = new PolygonBuilder(GetSpacing()).Build(polygon);
                }
                catch (InvalidOperationException ex)
                {
                    OnError(ex);
                    // Coordinates are divided by 10000000 into doubles, and each is shifted by
                    // less than 0.0005 per axis to break degenerate alignments; the seed comes
                    // from the clock, so the jitter differs between runs.
                    var random = new Random(DateTime.Now.Millisecond);
                    var polygonFix = path.Select(pp => pp.Select(hh =>
                                 new Vector2D(hh.First / 10000000d + (random.NextDouble() - 0.5) / 1000.0, hh.Second / 10000000d + (random.NextDouble() - 0.5) / 1000.0)).ToList()).ToList();

                    voronoi = new PolygonBuilder(GetSpacing()).Build(polygonFix);
                }

                var voronoiEdges = GenerateSnakes(voronoi, polygon, minimumSnakeLength);

                // If minThickWidth exceeds the spacing, every chain becomes one one-line contour;
                // otherwise chains are split where their width passes minThickWidth.
                foreach (var worker in (minThickWidth       >       GetSpacing() ? 
                                        ConvertToSegments(voronoiEdges, ContourType.OneLineContour) : 
                                        EnumerateSegmentPaths(minThickWidth, voronoiEdges)))
                {
                    // Subdivision runs against userPath1 tagged ContourType.Unknown, and segments
                    // that come back with that tool mark where chains must be cut.
                    PathSubdivider.SubdividePaths<ValuedSegment>(worker, new List<Tuple<ContourType, PolygonSet>>() { Tuple.Create(ContourType.Unknown, userPath1) }, true);

                    var worker2 = new List<ValuedSegment>();
                    // Consecutive non-Unknown segments form a run; each Unknown segment closes the
                    // current run and is dropped, so one chain can yield several outputs or none.
                    // Tools A, A, Unknown, A give runs of two and one.
                    for (int idx = 0; idx < worker.Count; idx++)
                    {
                        if (worker[idx].GetTool() == ContourType.Unknown)
                        {
                            if (worker2.Count > 0)
                            {
                                thickWidthAlignmentPaths.Add(worker2);
                                worker2 = new List<ValuedSegment>();
                            }
                        }
                        else
                        {
                            worker2.Add(worker[idx]);
                        }
                    }
                    // Flushes the run still open at the end of the chain.
                    if (worker2.Count > 0)
                    {
                        thickWidthAlignmentPaths.Add(worker2);
                    }

                }
            }
            // Drops every chain whose total length does not strictly exceed minimumSnakeLength.
            thickWidthAlignmentPaths.RemoveAll(IsTooShort);
            return thickWidthAlignmentPaths;
        }



        /// <summary>
        /// Returns true as soon as the running length sum exceeds minThickWidth; an empty list, or
        /// a sum exactly equal to the limit, returns false.
        /// </summary>
        bool IsLongerThan(List<ValuedSegment> worker2, double minThickWidth)
        {
            double lengthSum = 0;
            foreach (var seg in worker2)
            {
                lengthSum += seg.Length();
                if (lengthSum > minThickWidth)
                {
                    return true;
                }
            }
            return false;
        }

        protected override void AddBoundaryPaths(ItemBatch lines, List<List<Vector2D>> polygon, List<List<TimedPoint>> res)
        {
            // Only requests with Time above 0.0001 that are neither hidden nor pinned start a
            // path, each as a one-point list.
            var alignRes = lines.Requests.Where(v =>
                                    v.Time > 0.0001 &&//exclude zero width
                                    !v.IsHidden &&
                                    !v.IsPinned)
                                    .Select(v => new List<TimedPoint>() { v })
                                    .ToList();
            foreach (var l in alignRes)
            {
                CloseLoop(l, polygon);
            }
            // After RemoveAt the index steps back, so the element shifted into the freed slot is
            // still checked.
            for (int i = 0; i < alignRes.Count; i++)
            {
                if (alignRes[i].First().Point.DistanceTo(alignRes[i].Last().Point) < minimumSnakeLength)
                {
                    alignRes.RemoveAt(i);
                    i--;
                }
            }
            res.AddRange(alignRes);
        }

        /// <summary>
        /// Runs lazily, one path at a time, and inserts new points into the caller's path lists
        /// while labelling them.
        /// </summary>
        protected static IEnumerable<List<ValuedSegment>> EnumerateSegmentPaths(double maxPathWidth, List<List<TimedPoint>> paths)
        {
            var half = maxPathWidth / 2;
            var maxDistanceLow = half - 0.05;
            var maxDistanceHigh = half + 0.05;


            foreach (var path in paths)
            {
                // Labels: 1 below half - 0.05, 2 within 0.05 of half, 4 above half + 0.05. They
                // are bits, so OR-ing them shows whether any point is too wide. With maxPathWidth
                // 2, Times 0.5, 0.8, 1.3, 1.5 give 1, 1, 4, 4.
                var pathAnalyzed = path.Select(v => v.Time < maxDistanceLow ? 1 :
                    v.Time <= maxDistanceHigh ? 2 : 4).ToList();

                //no part of path wider than maximum width
                if ((pathAnalyzed.Aggregate((a, b) => a | b) & 4) == 0)
                {
                    yield return BuildSegments(path, ContourType.OneLineContour);
                    continue;
                }

                //if first not maxwidth segment not first node
                int idx = pathAnalyzed.FindIndex(x => x != 2); //find first not max width
                // Leading label-2 points take the label of the first other point; idx is valid
                // here because at least one point has label 4.
                for (int k = 0; k < idx; k++)
                {
                    pathAnalyzed[k] = pathAnalyzed[idx];
                }

                // Each pass moves idx to the last point of the current run and sets idx2 to the
                // first later point with the other non-2 label. It then marks or inserts a label-2
                // point where Time crosses half between them.
                while (true)
                {
                    //goto middle path segment - it means the continuty of "not max thin" sequence of segment   
                    idx = pathAnalyzed.FindIndex(idx, x => x != pathAnalyzed[idx]) - 1;
                    
                    // If the run reaches the end, FindIndex returns -1 and idx becomes -2, so idx2
                    // stays -1 and the loop ends.
                    var idx2 = -1;
                    if (idx >= 0)
                    {
                        idx2 = pathAnalyzed.FindIndex(idx + 1, x => x != 2 && x != pathAnalyzed[idx]);
                    }

                    //found last segment
                    if (idx2 < 0)
                    {
                        //last segment maximum width
                        if (idx > 0)
                        {
                            // With no later run of the other label, every point from idx onward
                            // takes the run's label, absorbing trailing label-2 points.
                            for (int k = idx; k < pathAnalyzed.Count; k++)
                            {
                                pathAnalyzed[k] = pathAnalyzed[idx];
                            }
                        }
                        break;
                    }

                    //when not found last segment for the continuty of "not max thin" sequence of segment must append segmentation
                    int indMiddle = idx2;
                    // A point within 0.0001 of half is relabelled 2; otherwise the first sign
                    // change of Time - half gets an interpolated point, and idx2 grows by one
                    // because the insert shifts later indexes.
                    for (int k = idx + 1; k < idx2; k++)
                    {
                        // middle segment point exactly on segment division
                        if (Math.Abs(path[k].Time - half) < 0.0001)
                        {
                            indMiddle = k;
                            pathAnalyzed[indMiddle] = 2; //toMax
                            break;
                        }
                        if (Math.Sign(path[k - 1].Time - half) != Math.Sign(path[k].Time - half))
                        {
                            // d = (half - t0) / (t1 - t0); for times 0.8 and 1.3 with half 1, d is
                            // 0.4, so the new point lies 40% of the way from path[k-1] to path[k],
                            // with Time exactly half.
                            double d = (half - path[k - 1].Time) /
                                                (path[k].Time - path[k - 1].Time);
                            var v = (path[k].Point - path[k - 1].Point) * d;
                            var p = path[k - 1].Point + v;

                            indMiddle = k;
                            pathAnalyzed.Insert(indMiddle, 2);
                            path.Insert(indMiddle, new TimedPoint(p, half));
                            idx2++;
                            break;
                        }
                    }

                    //only for correct find pathAnalyzed[indMiddle] == 2
                    if (indMiddle == idx2)
                    {
                        // No crossing was found before idx2, so the point is interpolated between
                        // idx2 - 1 and idx2. Tracing 1, 1, 4, 4 lands here, giving 1, 1, 2, 4, 4,
                        // and the pass ends.
                        double d = (half - path[indMiddle - 1].Time) /
                                            (path[indMiddle].Time - path[indMiddle - 1].Time);
                        var v = (path[indMiddle].Point - path[indMiddle - 1].Point) * d;
                        var p = path[indMiddle - 1].Point + v;

                        pathAnalyzed.Insert(indMiddle, 2);
                        path.Insert(indMiddle, new TimedPoint(p, half));
                        break;
                    }

                    // clean unused fixup between max segments
                    for (int k = idx + 1; k < indMiddle; k++)
                    {
                        // Points between the run end and the new label-2 point take the earlier
                        // run's label.
                        pathAnalyzed[k] = pathAnalyzed[idx];
                    }
                    // clean unused fixup between max segments
                    for (int k = indMiddle + 1; k < idx2; k++)
                    {
                        // Points after it up to idx2 take the later run's label, so each point
                        // belongs to exactly one run.
                        pathAnalyzed[k] = pathAnalyzed[idx2];
                    }
                    idx = idx2;
                }
                var res = SplitByWidth(path, pathAnalyzed);
                foreach (var item in res)
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// divide path on sequences of segments at max width points and join them with connectors
        /// </summary>
        private static List<List<ValuedSegment>> SplitByWidth(IReadOnlyList<TimedPoint> path, IReadOnlyList<int> pathAnalyzed)
        {
            // Label-2 indexes plus the last index are cut points; each piece runs from the
            // previous cut point to the next, sharing that endpoint.
            var res = new List<List<ValuedSegment>>() { new List<ValuedSegment>() };
            var maxIndexes = pathAnalyzed.Select((a, i) => new { Index = i, Value = a })
                                    .Where(p => p.Value == 2)
                                    .Select(p => p.Index)
                                    .ToList();
            maxIndexes.Add(pathAnalyzed.Count - 1);
            int firstIndexMax = 0;
            foreach (var lastIndexMax in maxIndexes)
            {
                // The label just before a cut point is the piece's label: 1 keeps the centre line,
                // and 4 becomes two offset strokes.
                int isOk = pathAnalyzed[lastIndexMax - 1];
                var sidePath = BuildSidePath(path, isOk, firstIndexMax, lastIndexMax, true);
                // A FillConnector segment bridges from the chain's end to the new piece, carrying
                // the end and start values of both sides.
                if (res.Any() && res.Last().Any() && sidePath.Any())
                {
                    res.Last().Add(new ValuedSegment(res.Last().Last().EndPoint, sidePath.First().StartPoint, ExtrusionRole.FillConnector,
                                        res.Last().Last().GetEndValue(), sidePath.First().GetStartValue()));
                }
                res.Last().AddRange(sidePath);
                if (isOk == 4)
                {
                    // For a too-wide piece, the right stroke stays in the current chain and the
                    // left stroke opens a new chain, onto which the next piece is connected. For
                    // 1, 1, 2, 4, 4 this gives points 0 to 2 as a centre line, the right stroke of
                    // points 2 to 4 after a connector, and the left stroke as a second chain.
                    res.Add(BuildSidePath(path, isOk, firstIndexMax, lastIndexMax, false));
                }
                firstIndexMax = lastIndexMax;
            }
            return res;
        }


        /// <summary>
        /// Build segments of a sub path; a path wider than maximum width is shifted sideways by half of its width
        /// </summary>
        private static List<ValuedSegment> BuildSidePath(IReadOnlyList<TimedPoint> fullpath, int isOk, int firstIndexMax, int lastIndexMax, bool rightSide)
        {
            if (isOk == 1)
            {
                return BuildSegments(fullpath.Take(lastIndexMax + 1).Skip(firstIndexMax).ToList(), ContourType.OneLineContour);
            }

            var subPath = fullpath.Take(lastIndexMax + 1).Skip(firstIndexMax).ToList();

            // A piece whose first and last entries are the same object is treated as closed, which
            // changes how the end neighbours are found below.
            var closedPath = ReferenceEquals(subPath.First(), subPath.Last());

            // Consecutive entries that are the same object are removed, so ComputeJoinNormal never
            // sees a zero-length edge from them.
            for (int i = 1; i < subPath.Count; i++)
            {
                if (ReferenceEquals(subPath[i - 1], subPath[i]))
                {
                    subPath.RemoveAt(i);
                    i--;
                }
            }
            return BuildSegments(subPath.Select((v, i) =>
            {
                // On a closed path the neighbour wraps to the second-to-last point, because the
                // last point equals the first. On an open path, Vector2D.Empty marks the missing
                // neighbour.
                Vector2D prev = i == 0 ? closedPath ? subPath[subPath.Count - 2].Point : Vector2D.Empty : subPath[i - 1].Point;
                Vector2D next = i != subPath.Count - 1 ? subPath[i + 1].Point : closedPath ? subPath[1].Point : Vector2D.Empty;
                var pv = ComputeJoinNormal(prev, v.Point, next);
                // Each point moves by half its Time along the join normal (+ for the right stroke,
                // - for the left) and keeps half its Time, so the two strokes together span the
                // original width.
                return new TimedPoint(rightSide ? v.Point + pv * (v.Time / 2) : v.Point - pv * (v.Time / 2), v.Time / 2);
            }).ToList(), ContourType.OneLineContour);
        }

        /// <summary>
        /// Lazy: only once enumerated, a segment with an end value below half of minOneLineWidth is
        /// raised to that half before CreateBridgeSegments.
        /// </summary>
        public static IEnumerable<ToolpathSegment> GenerateSmallFeedSegments(ValuedSegment segment, double resultSegmentLength, double maxSmallFeed, double minSmallFeed, double maxSmallWidth, double minSmallWidth, double speedRatioFactor, double minOneLineWidth)
        {
            double half = minOneLineWidth / 2;
            if (segment.GetStartValue() < half || segment.GetEndValue() < half)
            {
                // When both ends are thin, both values are set to half on the passed segment,
                // which is then bridged whole below.
                if (segment.GetStartValue() < half && segment.GetEndValue() < half)
                {
                    //cut by segment thickness
                    segment.SetStartValue(half);
                    segment.SetEndValue(half);
                }
                else
                {
                    // The split lies where the interpolated value equals half. Start 0.2, end 0.6,
                    // half 0.4 gives fraction 0.5, a first piece valued 0.4 to 0.4 and a remainder
                    // 0.4 to 0.6; start 0.6, end 0.2 gives 0.6 to 0.4, then 0.4 to 0.4.
                    var splitPoint = segment.StartPoint + (segment.EndPoint - segment.StartPoint) * ((half - segment.GetStartValue()) / (segment.GetEndValue() - segment.GetStartValue()));
                    var splitResult = new ValuedSegment(segment.StartPoint, splitPoint, Math.Max(segment.GetStartValue(), half), half);
                    // Both pieces keep the original tool and feature, and the first piece is
                    // emitted first, so output order follows the segment.
                    splitResult.SetTool(segment.GetTool());
                    splitResult.SetFeature(segment.GetFeature());

                    var remaining = new ValuedSegment(splitPoint, segment.EndPoint, half, Math.Max(segment.GetEndValue(), half));
                    remaining.SetTool(segment.GetTool());
                    remaining.SetFeature(segment.GetFeature());
                    segment = remaining;

                    foreach (var item in InfillGenerator.CreateBridgeSegments(splitResult, resultSegmentLength, maxSmallFeed, minSmallFeed, maxSmallWidth, minSmallWidth, speedRatioFactor))
                    {
                        yield return item;
                    }
                }

            }

            foreach (var item in InfillGenerator.CreateBridgeSegments(segment, resultSegmentLength, maxSmallFeed, minSmallFeed, maxSmallWidth, minSmallWidth, speedRatioFactor))
            {
                yield return item;
            }
        }

        /// <summary>
        /// Returns a unit direction at p1: the perpendicular of the only edge at an open end,
        /// otherwise the bisector of the two edges.
        /// </summary>
        protected static Vector2D ComputeJoinNormal(Vector2D p0, Vector2D p1, Vector2D p2)
        {
            Vector2D v10, v12, v02;

            // Vector2D.Empty means there is no previous point. In that case the perpendicular of the
            // outgoing edge is used.
            if (p0 == Vector2D.Empty)
            {
                v12 = Geometry2D.VectorBetween(p1, p2);
                v12 = v12.Normalize();

                return v12.Perpendicular(true);
            }

            if (p2 == Vector2D.Empty)
            {
                v02 = Geometry2D.VectorBetween(p0, p1);
                v02 = v02.Normalize();

                return v02.Perpendicular(true);
            }

            v10 = Geometry2D.VectorBetween(p1, p0);
            var n10 = v10.Normalize();

            v12 = Geometry2D.VectorBetween(p1, p2);

            var n12 = v12.Normalize();

            var vc = n10 + n12;

            // Opposite unit vectors, as on a straight run, sum to zero and cannot be normalised,
            // so the outgoing edge's perpendicular is used.
            if (vc == Vector2D.Origin)
            {
                return n12.Perpendicular(true);
            }

            var nc = vc.Normalize();

            // The bisector is negated unless the ray from p1 along the outgoing direction reports
            // p1 + nc as ahead within 0.0001, which ties the chosen side to that edge.
            if (!new Ray(p1, n12).IsAhead(p1 + nc, 0.0001))
            {
                nc.Negate();
            }

            return nc;
        }

        private bool IsTooShort(List<ValuedSegment> p)
        {
            return !IsLongerThan(p, minimumSnakeLength);
        }
    }
}
