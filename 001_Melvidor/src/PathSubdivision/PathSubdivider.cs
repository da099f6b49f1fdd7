/*
 * Splits path segments where they cross clip polygons and reassigns their ContourType tools inside
 * or outside those regions. Both public entry points walk the list by index and ask GetSplitPoints
 * for crossings sorted from the segment's start. They then cut the current segment with
 * SplitSegment and insert the remainder right after it, so the list grows while it is iterated and
 * the index is advanced past each inserted piece. For ValuedSegment entries, GetValueGradient
 * supplies a linear start-to-end value so each cut gets an interpolated value. SubdivideSegments
 * also alternates through MarkShortRuns, which retools short straight runs whose chord dips out of
 * and back into clipEnd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Printing.Enums;
using PolygonSets;
using Melvidor.Data;
using Melvidor.PrintFeatures;

namespace PathSubdivision
{
    public class PathSubdivider
    {
        /// <summary>
        /// Each break pair is applied in turn over the whole list, so pieces inserted for an
        /// earlier pair can be cut again by a later one. With isInside true, a run whose start lies
        /// outside the clip polygon gets the break tool; false reverses this.
        /// </summary>
        public static void SubdividePaths<T>(IList<T> segments, List<System.Tuple<ContourType, PolygonSet>> breakSegments, bool isInside = true) where T : PathSegment
        {
            if (segments.Count <= 0)
                return;

            foreach (var ws in breakSegments)
            {
                (ContourType breakTool, PolygonSet clipPolygon) = ws;

                bool? isInsideStart = null;
                for (int i = 0; i < segments.Count; i++)
                {
                    ContourType colorData = segments[i].GetTool();
                    // Bridge segments are left untouched and reset the state, so the next
                    // non-bridge segment re-tests its own start point.
                    if (PrintFeatureExtensions.IsBridge(colorData))
                    {
                        isInsideStart = null;
                        continue;
                    }

                    // The point test runs only when the state is null, at the start or after a
                    // bridge; otherwise the state left by the previous segment's last crossing
                    // carries over.
                    isInsideStart = isInsideStart ?? (isInside != PolygonGeometry.PolygonExtensions.IsPointInsidePaths(clipPolygon, segments[i].StartPoint.ToIntPoint()));
                    bool isClip = isInsideStart.GetValueOrDefault();
                    if (isClip)
                        segments[i].SetTool(breakTool);

                    var removedPoints = GetSplitPoints(segments, clipPolygon, i);
                    // The original end point is saved before cutting because SplitSegment
                    // overwrites the current EndPoint, and every inserted remainder must still
                    // reach it.
                    Melvidor.Data.Point3 lastSegmentNormal = segments[i].EndPoint;
                    GetValueGradient(segments, i, removedPoints, out double slope, out double startValue, out double endValue);
                    // Each crossing flips the state, so pieces alternate between the break tool
                    // and the segment's original tool. Example: with one crossing on a flagged
                    // segment, the first part keeps the break tool and the inserted remainder gets
                    // the original tool.
                    foreach ((double lastLenght, Melvidor.Data.Point3 lastSegmentEnd) in removedPoints)
                    {
                        isInsideStart = !isInsideStart;
                        var fixedColorData = isInsideStart.GetValueOrDefault() ? breakTool : colorData;
                        var breakingOne = SplitSegment(segments, i, lastSegmentEnd, startValue, lastLenght, slope, lastSegmentNormal, fixedColorData, endValue);
                        // Advancing before the insert makes the next crossing cut the remainder
                        // just inserted, which holds because crossings are sorted by distance from
                        // the original start; the loop's own increment then steps past the last
                        // piece.
                        i++;

                        segments.Insert(i, (T)breakingOne);
                    }
                }
            }
        }

        public static void SubdivideSegments<T>(IList<T> segments, ContourType breaks, PolygonSet clipStart, PolygonSet clipEnd, double deltaCmp) where T : PathSegment
        {
            if (segments.Count <= 0)
                return;

            // The starting state comes from the first segment's start tested against clipStart and
            // is inverted unless breaks is a bridge tool. Afterwards it only alternates at
            // crossings, so MarkShortRuns alternately measures and skips the runs between
            // successive crossings.
            bool isInside = PolygonGeometry.PolygonExtensions.IsPointInsidePaths(clipStart, segments[0].StartPoint.ToIntPoint());
            isInside = PrintFeatureExtensions.IsBridge(breaks) ? isInside : !isInside;
            int start = 0;
            for (int i = 0; i < segments.Count; i++)
            {
                var removedPoints = GetSplitPoints(segments, clipStart, i);
                GetValueGradient( segments, i, removedPoints, out double slope, out double startValue, out double endValue);
                foreach ((double lastLenght, Melvidor.Data.Point3 lastSegmentEnd) in removedPoints)
                {
                    Melvidor.Data.Point3 lastSegmentNormal = segments[i].EndPoint;
                    // Pieces keep the segment's current tool here; retooling happens only through
                    // MarkShortRuns.
                    var breakingOne = SplitSegment(segments, i, lastSegmentEnd, startValue, lastLenght, slope, lastSegmentNormal, segments[i].GetTool(), endValue);

                    segments.Insert(i + 1, (T)breakingOne);
                    i++;
                    // i - 1 is the piece ending at this crossing, so it closes the current run.
                    MarkShortRuns(segments, clipEnd, deltaCmp, ref isInside, i - 1, breaks, ref start);
                }
            }
            // A run still open after the last segment is closed at the final index.
            if (isInside)
            {
                MarkShortRuns(segments, clipEnd, deltaCmp, ref isInside, segments.Count - 1, breaks, ref start);
            }
        }

        private static void MarkShortRuns<T>(IList<T> segments, PolygonSet clipEnd, double deltaCmp, ref bool isInside, int actual, ContourType breaks, ref int start) where T : PathSegment
        {
            // When the flag is false, the call only opens the next run just after this crossing.
            if (!isInside)
            {
                start = actual + 1;
                isInside = true;
            }
            else
            {
                double lenghtSum = 0;
                for (int j = start; j <= actual; j++)
                {
                    lenghtSum += segments[j].Length();
                }
                // Runs longer than deltaCmp are left unchanged.
                if (lenghtSum <= deltaCmp)
                {
                    T probe = segments[start];
                    // Every segment is compared with the run's first one, and retooling also needs
                    // at least one bottom-tool segment in the run.
                    if (IsStraightRun(segments, start, actual, probe) &&
                        segments.Skip(start).Take(actual - start + 1).Any(r => PrintFeatureExtensions.IsBottom(r.GetTool())))
                    {
                        int firstCrossings = PolygonGeometry.PolygonExtensions.Intersections(clipEnd, segments[start].StartPoint.ToIntPoint(), segments[actual].EndPoint.ToIntPoint(), null).Count();
                        // An even, nonzero crossing count between two ends that both lie inside
                        // clipEnd means the straight chord leaves clipEnd and comes back, so the
                        // whole run gets the breaks tool.
                        if (firstCrossings % 2 == 0 && firstCrossings > 0 && PolygonGeometry.PolygonExtensions.IsPointInsidePaths(clipEnd, segments[start].StartPoint.ToIntPoint()) && PolygonGeometry.PolygonExtensions.IsPointInsidePaths(clipEnd, segments[actual].EndPoint.ToIntPoint()))
                            for (int k = start; k <= actual; k++)
                                segments[k].SetTool(breaks);
                    }
                    else
                    {
                        plugInsideOutsideSegments(segments, clipEnd, breaks, ref start, actual);
                    }
                }
                isInside = false;
            }
        }

        private static void plugInsideOutsideSegments<T>(IList<T> segments, PolygonSet clipEnd, ContourType breaks, ref int start, int actual) where T : PathSegment
        {
            // Each pass finds the first bottom-tool segment from start and the first non-bottom
            // segment after it, which is included in the run. The loop stops if either is missing,
            // which also covers start moving past actual.
            while (start != actual)
            {
                int tmpStart = -1, tmpEnd = -1;
                for (int i = start; i <= actual; i++)
                {
                    if (PrintFeatureExtensions.IsBottom(segments[i].GetTool()))
                    {
                        if (tmpStart == -1)
                            tmpStart = i;
                    }
                    else if (tmpStart != -1)
                    {
                        tmpEnd = i;
                        break;
                    }
                }
                if (tmpStart == -1 || tmpEnd == -1)
                    break;
                T probe = segments[tmpStart];
                // A straight pair is widened backwards and forwards while the segments stay within
                // the angle limit of the first bottom segment. It then gets the same chord test as
                // in MarkShortRuns.
                if (IsStraightRun(segments, tmpStart, tmpEnd, probe))
                {
                    for (int i = tmpStart; i >= start; i--)
                    {
                        if (!IsStraightRun(segments, i, tmpStart, probe))
                            break;
                        tmpStart = i;
                    }
                    for (int i = tmpEnd; i <= actual; i++)
                    {
                        if (!IsStraightRun(segments, tmpEnd, i, probe))
                            break;
                        tmpEnd = i;
                    }

                    int secondCliping = PolygonGeometry.PolygonExtensions.Intersections(clipEnd, segments[tmpStart].StartPoint.ToIntPoint(), segments[tmpEnd].EndPoint.ToIntPoint(), null).Count();
                    if (secondCliping % 2 == 0 && secondCliping > 0 && PolygonGeometry.PolygonExtensions.IsPointInsidePaths(clipEnd, segments[tmpStart].StartPoint.ToIntPoint()) && PolygonGeometry.PolygonExtensions.IsPointInsidePaths(clipEnd, segments[tmpEnd].EndPoint.ToIntPoint()))
                        for (int i = tmpStart; i <= tmpEnd; i++)
                            segments[i].SetTool(breaks);
                }
                // Scanning resumes after the run whether or not it was retooled.
                start = tmpEnd + 1;
            }
        }

        private static bool IsStraightRun<T>(IList<T> segments, int start, int end, T probe) where T : PathSegment
        {
            // Tracks the largest angle between probe and any segment in start..end inclusive; that
            // angle, converted from radians, must be under 10 degrees. An empty range leaves
            // MinValue and counts as straight.
            double maxLenght = double.MinValue;
            for (int i = start; i <= end; i++)
            {
                var lenghtCmp = PathGeometry.PathExtensions.GetAngleBetween(probe, segments[i]);
                if (lenghtCmp > maxLenght)
                    maxLenght = lenghtCmp;
            }
            return (maxLenght * (180.0 / Math.PI) < 10); /*stopien*/
        }

        private static KeyValuePair<double, Melvidor.Data.Point3>[] GetSplitPoints<T>(IList<T> segments, PolygonSet clipEnd, int actual) where T : PathSegment
        {
            var actualSegment = segments[actual];
            // The last segment has no follower, so default (null) is used and the null-conditional
            // passes null as the third point.
            var segmentLast = actual + 1 < segments.Count ? segments[actual + 1] : default;
            // Keys are squared distances from the segment's start point, taken with
            // Distance2Squared; ascending order makes successive cuts move from the start towards
            // the end.
            return PolygonGeometry.PolygonExtensions.Intersections(clipEnd, actualSegment.StartPoint.ToIntPoint(), actualSegment.EndPoint.ToIntPoint(), segmentLast?.EndPoint.ToIntPoint())
                .Select(p => new KeyValuePair<double, Melvidor.Data.Point3>(actualSegment.StartPoint.Distance2Squared(new Melvidor.Data.Point3(p, 10000000d, 0d)), new Melvidor.Data.Point3(p, 10000000d, 0d)))
                .OrderBy(p => p.Key)
                .ToArray();
        }

        /// <summary>
        /// wymyśla poprawną ekstruzję na nowy segment statyczny lub dynamiczny
        /// </summary>
        private static PathSegment SplitSegment<T>(IList<T> segments, int actual, Melvidor.Data.Point3 lastSegmentEnd, double startValue, double lastLenght, double slope, Melvidor.Data.Point3 lastSegmentNormal, ContourType fixedColorData, double endValue) where T : PathSegment
        {
            segments[actual].EndPoint = lastSegmentEnd;
            if (segments[actual] is ValuedSegment dyn)
            {
                // The key is squared, so its root is the distance from the original start.
                // Example: values 0.2 to 0.6 over length 10 give slope 0.04, and a crossing at key
                // 25 (distance 5) gives 0.4; that value ends the cut piece and starts the
                // remainder.
                double lastZ = startValue + Math.Sqrt(lastLenght) * slope;
                dyn.SetEndValue(lastZ);
                return new ValuedSegment(lastSegmentEnd, lastSegmentNormal, fixedColorData, lastZ, endValue);
            }
            else
            {
                return new PathSegment(lastSegmentEnd, lastSegmentNormal, fixedColorData);
            }
        }

        private static void GetValueGradient<T>(IList<T> segments, int actual, KeyValuePair<double, Point3>[] removedPoints, out double slope, out double startValue, out double endValue) where T : PathSegment
        {
            (slope, startValue, endValue) = (0, 0, 0);
            // For plain segments or segments without crossings, all three outputs stay zero, and
            // SplitSegment never reads them in those cases.
            if (segments[actual] is ValuedSegment dyn && removedPoints.Any())
            {
                double fakeLength = dyn.GetEndValue() - dyn.GetStartValue();
                startValue = dyn.GetStartValue();
                endValue = dyn.GetEndValue();
                // Slope is the value change per unit of the segment's own Length. It is taken
                // once, before any cut, so later cuts still interpolate along the original
                // segment.
                slope = fakeLength / dyn.Length();
            }
        }
    }
}
