using LongGeometry;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Melvidor.Data;

namespace PathSegmentation
{
    /// <summary>
    /// Static class containing helper functions - most of them regarding segment operations.
    /// </summary>
    public static class PathBuilder
    {
        /// <summary>
        /// Takes a list of segments, removes duplicates, chains them into paths, splits the paths where they come close to each other
        /// and orders them starting near the provided point.
        /// </summary>
        /// <param name="segments">List of segments</param>
        /// <param name="point">Given point</param>
        /// <param name="distance">Maximal distance used for splitting and ordering the paths</param>
        /// <param name="scanRadius">Radius of scan in which we look for closeness to a given points</param>
        /// <param name="scanCount">Scan count passed to the path optimizer</param>
        /// <returns>List of segments, which is a result of removing duplicate segments and splitting existing ones</returns>
        public static List<ExtrusionLine> MergeSegments(List<ExtrusionLine> segments, Point3 point,
            double distance, double scanRadius = 100, int scanCount = -1)
        {
            // Fewer than two segments are returned in a new list without deduplication; the
            // caller's list itself is never returned.
            if (segments.Count < 2)
                return new List<ExtrusionLine>(segments);

            // SegmentComparer decides which segments are duplicates. HashSet.Add ignores later
            // equal ones, so the first instance is kept.
            HashSet<ExtrusionLine> noDuplicatesSet = new HashSet<ExtrusionLine>(new SegmentComparer());
            segments.ForEach(s => noDuplicatesSet.Add(s));

            // Polylines whose ends lie within 0.001 are joined, then each one is split where
            // another group's end comes within distance. These steps assign fields of the
            // ExtrusionLine objects passed in, so the caller's segments do not stay as they were.
            var splitted = ChainSegmentGroups(BuildPolylines(noDuplicatesSet.ToList(), 0.001), distance);

            List<PlanNode> shortcuts = new List<PlanNode>();
            foreach (var group in splitted)
            {
                var editor = new OpenPath(group);
                editor.zqQPPIZ5Q8(editor.WxHP17RZJZ());
                var shortcut = new PlanNode(editor.StartPoint, editor.GetEndPoint(),
                    editor);
                shortcut.r2cLOn4MXM(editor.ojVPaFpWKm());
                shortcuts.Add(shortcut);
            }

            var resultShortcuts = PathOptimizer.Order(shortcuts,
                point, scanRadius, distance, scanCount);

            List<ExtrusionLine> result = new List<ExtrusionLine>();
            resultShortcuts.ForEach(st =>
            {
                var editor = st.GetOpenPath();
                // When the optimizer returns a node whose StartPoint differs from its editor's,
                // Reverse is called on the editor before its segments are read.
                if (st.StartPoint != editor.StartPoint)
                    editor.Reverse();

                var list = editor.GetSegments();

                result.AddRange(list);
            });

            // The loop walks backwards so RemoveAt(i) never shifts an index still to be visited.
            // It stops at 1, so result[0] is never removed. When the previous item's EndPoint
            // equals the removed item's StartPoint, the previous item takes over the removed
            // item's EndPoint.
            for (int i = result.Count - 1; i > 0; i--)
            {
                if (result[i].LengthSquared() < 0.000004)
                {
                    if (result[i - 1].EndPoint == result[i].StartPoint)
                        result[i - 1].EndPoint = result[i].EndPoint;
                    result.RemoveAt(i);
                }
            }

            // The lambda reads result, which still holds the list from before this assignment. So
            // the neighbours at i - 1 and i + 1 are unfiltered items, including ones this pass
            // turns into null. A squared distance below 0.000001 means the points lie within 0.001
            // of each other.
            result = QueryHelpers.chigIR1Zds(result, true).Select((item, i) =>
            {
                if (i > 0)
                {
                    if (item.EndPoint.Distance2Squared(result[i - 1].StartPoint) < 0.000001 &&
                        item.StartPoint.Distance2Squared(result[i - 1].EndPoint) < 0.000001 ||
                        item.StartPoint.Distance2Squared(result[i - 1].StartPoint) < 0.000001 &&
                        item.EndPoint.Distance2Squared(result[i - 1].EndPoint) < 0.000001)
                        return null; //Remove duplicates

                    if (i < result.Count - 1)
                    {
                        // This branch applies when result[i - 1].EndPoint meets result[i +
                        // 1].StartPoint. It then changes result[i - 1] through SetLength, using
                        // Length() reduced by 0.002, and returns item without the single-sided
                        // check below.
                        if (result[i - 1].EndPoint.Distance2Squared(result[i + 1].StartPoint) < 0.000001)
                        {
                            if (item.StartPoint.Distance2Squared(result[i + 1].StartPoint) < 0.000001 ||
                                item.EndPoint.Distance2Squared(result[i - 1].EndPoint) < 0.000001)
                            {
                                result[i - 1].SetLength(result[i - 1].Length() - 0.002);
                                if (item.StartPoint.Distance2Squared(result[i + 1].StartPoint) < 0.000001)
                                    item.Reverse();
                                return item;
                            }
                        }
                        if (item.StartPoint.Distance2Squared(result[i + 1].StartPoint) < 0.000001 ||
                            item.EndPoint.Distance2Squared(result[i - 1].EndPoint) < 0.000001)
                            item.Reverse();
                    }
                }
                return item;
            }).Where(item => item != null).ToList();

            // The loop above never checks the first and last items against two neighbours, so each
            // gets a one-sided test here.
            if (result.Count > 1)
            {
                if (result[0].StartPoint.Distance2Squared(result[1].StartPoint) < 0.000001)
                    result[0].Reverse();

                if (result[result.Count - 1].EndPoint.Distance2Squared(result[result.Count - 2].EndPoint) <
                    0.000001)
                    result[result.Count - 1].Reverse();
            }

            return result;
        }

        /// <summary>
        /// Takes a list of grouped segments and executes segments self-cutting over all groups. If segments self-cutts, splitpoint is found and the segment is split.
        /// </summary>
        /// <param name="groupedSegments">List of grouped segments</param>
        /// <param name="distance">Maximal distance between two groups at which they are split</param>
        /// <returns>List of cutted segments grouped together</returns>
        public static List<List<ExtrusionLine>> SplitGroupsAtIntersections(List<List<ExtrusionLine>> groupedSegments,
            double distance)
        {
            var groupedPoints = QueryHelpers.chigIR1Zds(groupedSegments, false).Select(gs => gs.UniqueEndpoints().ToList()).ToList();
            ConcurrentBag<Point3> splitPoints = new ConcurrentBag<Point3>();

            double maxDistSquared = distance * distance;

            // Each pair of groups is compared once, because j starts after i. ConcurrentBag
            // accepts the adds from parallel iterations. Every group must yield at least one end
            // point, or FindClosestPairDistance throws ArgumentException.
            Parallel.For(0, groupedSegments.Count, QueryHelpers.CreateParallelOptions(default(CancellationToken)), i =>
            {
                for (int j = i + 1; j < groupedSegments.Count; j++)
                {
                    Point3 p1;
                    Point3 p2;
                    FindClosestPairDistance(groupedPoints[i], groupedPoints[j], out p1, out p2);
                    // Squared values are compared so no square root is needed; for example, a
                    // distance of 0.5 gives a limit of 0.25.
                    if (p1.Distance2Squared(p2) <= maxDistSquared)
                    {
                        splitPoints.Add(p1);
                        splitPoints.Add(p2);
                    }
                }
            });

            // The bag's enumeration order is not fixed, so the order of split points, and with it
            // the order of the resulting pieces, can vary between runs. Distinct uses Point3
            // equality, so only exactly equal points merge.
            List<Point3> distinctSplitPoints = splitPoints.Distinct().ToList();

            List<List<ExtrusionLine>> result = new List<List<ExtrusionLine>>();
            foreach (var group in groupedSegments)
                result.AddRange(SplitSegmentAtPoints(group, distinctSplitPoints));

            return result;
        }

        /// <summary>
        /// Splits every group of segments at the points of the other groups' ends that lie close enough to it.
        /// </summary>
        /// <param name="segments">List of grouped segments</param>
        /// <param name="maxDist">Maximal distance between a point and a segment at which the split occurs</param>
        /// <returns>Unsplit groups followed by the parts of the split ones</returns>
        public static List<List<ExtrusionLine>> ChainSegmentGroups(List<List<ExtrusionLine>> segments, double maxDist)
        {
            // Only the outer ends of each group are candidates. An empty group makes First()
            // throw.
            var points = segments.Select(s => new List<Point3> { s.First().StartPoint, s.Last().EndPoint }).ToList();

            var result = QueryHelpers.chigIR1Zds(segments, true).Select((item, i) =>
            {
                // From every other group, the one of its two outer ends nearest this group is
                // taken. The group's own ends are excluded by x != i.
                var pointedGroups = SplitPathsAtPoint(points.Where((lp, x) => x != i).Select(lp => FindNearestPoint(lp, item)).ToList(), item, maxDist);
                return pointedGroups;
            }).ToList();

            // Groups left whole come first, in input order. They are followed by the pieces of
            // split groups, with those groups in reverse order.
            return result.Where(r => r.Count == 1).Select(r => r.First())
                .Concat(result.Where(r => r.Count > 1).Reverse().SelectMany(r => r)).ToList();
        }

        /// <summary>
        /// Finds the point of the collection that lies closest to any of the given segments.
        /// </summary>
        /// <param name="points">Collection of points</param>
        /// <param name="segments">List of segments</param>
        /// <returns>The point closest to the segments</returns>
        public static Point3 FindNearestPoint(List<Point3> points, List<ExtrusionLine> segments)
        {
            // With no points or no segments, a default Point3 is returned. Strict < keeps the
            // first point found on ties.
            double minDist = double.MaxValue;
            double tempDist;
            Point3 nearest = new Point3();
            foreach (Point3 point in points)
            {
                foreach (ExtrusionLine segment in segments)
                {
                    if ((tempDist = segment.DistanceToSegment(point)) < minDist)
                    {
                        minDist = tempDist;
                        nearest = point;
                    }
                }
            }
            return nearest;
        }

        /// <summary>
        /// Splits the path successively at each of the given points.
        /// </summary>
        /// <param name="splitPoints">Points at which the path is split</param>
        /// <param name="segments">Path to split</param>
        /// <param name="maxDist">Maximal distance between a point and a segment at which the split occurs</param>
        /// <returns>List of resulting paths</returns>
        public static List<List<ExtrusionLine>> SplitPathsAtPoint(List<Point3> splitPoints, List<ExtrusionLine> segments, double maxDist)
        {
            List<List<ExtrusionLine>> result = new List<List<ExtrusionLine>>();
            result.Add(segments);

            foreach (Point3 splitPoint in splitPoints)
            {
                List<List<ExtrusionLine>> bufferResult = new List<List<ExtrusionLine>>();
                foreach (List<ExtrusionLine> path in result)
                {
                    // A path is split only if it has a segment within maxDist of splitPoint and
                    // both parts come out non-empty; otherwise it is kept whole. Pieces made by
                    // earlier points are tried again against each later point.
                    if (TrySplitSegments(path, splitPoint, out List<ExtrusionLine> closestSegmentA, out List<ExtrusionLine> closestSegmentB, true, maxDist))
                    {
                        bufferResult.Add(closestSegmentA);
                        bufferResult.Add(closestSegmentB);
                    }
                    else
                        bufferResult.Add(path);
                }
                result = bufferResult;
            }

            return result;
        }

        /// <summary>
        /// Chains segments into polylines by their shared ends and, if a join distance is given, joins polylines whose ends lie within it.
        /// </summary>
        /// <param name="segments">List of segments</param>
        /// <param name="joinDistance">Maximal distance between ends of polylines to join them; 0 disables joining</param>
        /// <returns>List of polylines</returns>
        public static List<List<ExtrusionLine>> BuildPolylines(List<ExtrusionLine> segments, double joinDistance)
        {
            Dictionary<Point3, HashSet<ExtrusionLine>> byStart = segments.GroupBy(s => s.StartPoint)
                .ToDictionary(g => g.Key, g => new HashSet<ExtrusionLine>(g));
            Dictionary<Point3, HashSet<ExtrusionLine>> byEnd = segments.GroupBy(s => s.EndPoint)
                .ToDictionary(g => g.Key, g => new HashSet<ExtrusionLine>(g));

            List<Point3> openEnds = new List<Point3>();
            openEnds.AddRange(segments.Select(s => s.StartPoint));
            openEnds.AddRange(segments.Select(s => s.EndPoint));
            // A point shared by exactly two segment ends is an interior joint. Any other count,
            // such as a dead end or a branch, starts or ends a polyline. Each open polyline has
            // two such ends, hence the capacity of openEnds.Count / 2.
            openEnds = openEnds.GroupBy(p => p).Where(group => group.Count() != 2).Select(p => p.Key).ToList();

            List<List<ExtrusionLine>> result = new List<List<ExtrusionLine>>(openEnds.Count / 2);
            while (openEnds.Count > 0 || byStart.Count > 0 || byEnd.Count > 0)
            {
                // When no open end is left, only closed loops remain, and the walk starts at any
                // remaining segment's StartPoint.
                Point3 current = openEnds.Count > 0 ? openEnds[0]
                    : byStart.Count > 0 ? byStart.First().Value.First().StartPoint
                    : byEnd.First().Value.First().StartPoint;
                openEnds.Remove(current);

                List<ExtrusionLine> polyline = new List<ExtrusionLine>();
                // The walk stops at the next open end, or when no unused segment touches current.
                while ((byStart.Count > 0 || byEnd.Count > 0) && !openEnds.Contains(current))
                {
                    bool reversed = false;
                    // A segment found through its StartPoint is preferred. Otherwise one found
                    // through its EndPoint is taken and marked reversed.
                    ExtrusionLine next = byStart.ContainsKey(current) && byStart[current].Count > 0 ? byStart[current].First() : null;
                    if (next == null)
                    {
                        next = byEnd.ContainsKey(current) && byEnd[current].Count > 0 ? byEnd[current].First() : null;
                        reversed = true;
                    }
                    if (next == null)
                        break;

                    // This must happen before the Reverse call below, because the keys are
                    // looked up from the segment's fields as they are now. Emptied keys are
                    // removed so that the outer loop's Count checks can reach zero.
                    byStart[next.StartPoint].Remove(next);
                    byEnd[next.EndPoint].Remove(next);
                    if (byStart[next.StartPoint].Count == 0)
                        byStart.Remove(next.StartPoint);
                    if (byEnd[next.EndPoint].Count == 0)
                        byEnd.Remove(next.EndPoint);

                    if (reversed)
                        next.Reverse();
                    polyline.Add(next);
                    current = next.EndPoint;
                }
                // The end the walk stopped at is removed so it is not picked again as a starting
                // point.
                openEnds.Remove(current);
                result.Add(polyline);
            }

            // This is an exact comparison: only a joinDistance of exactly 0 skips joining.
            if (joinDistance == 0)
                return result;

            double joinDistanceSquared = joinDistance * joinDistance;
            for (int n = result.Count - 1; n >= 0; n--)
            {
                for (int o = n - 1; o >= 0; o--)
                {
                    List<ExtrusionLine> joined = null;
                    if (result[n].Last().EndPoint.Distance2Squared(result[o].First().StartPoint) <= joinDistanceSquared)
                    {
                        // o's outer end is moved onto n's end so the joined polyline has no gap.
                        // The other three cases do the same with their matching ends.
                        result[o].First().StartPoint = result[n].Last().EndPoint;
                        joined = new List<ExtrusionLine>();
                        joined.AddRange(result[n]);
                        joined.AddRange(result[o]);
                    }
                    else if (result[n].Last().EndPoint.Distance2Squared(result[o].Last().EndPoint) <= joinDistanceSquared)
                    {
                        result[o].Last().EndPoint = result[n].Last().EndPoint;
                        joined = new List<ExtrusionLine>();
                        joined.AddRange(result[n]);
                        // Each segment of o gets Reverse and the list order is reversed; the
                        // segments are changed in place.
                        result[o].ForEach(s => s.Reverse());
                        result[o].Reverse();
                        joined.AddRange(result[o]);
                    }
                    else if (result[n].First().StartPoint.Distance2Squared(result[o].First().StartPoint) <= joinDistanceSquared)
                    {
                        result[o].First().StartPoint = result[n].First().StartPoint;
                        joined = new List<ExtrusionLine>();
                        result[n].ForEach(s => s.Reverse());
                        result[n].Reverse();
                        joined.AddRange(result[n]);
                        joined.AddRange(result[o]);
                    }
                    else if (result[n].First().StartPoint.Distance2Squared(result[o].Last().EndPoint) <= joinDistanceSquared)
                    {
                        result[o].Last().EndPoint = result[n].First().StartPoint;
                        joined = new List<ExtrusionLine>();
                        joined.AddRange(result[o]);
                        joined.AddRange(result[n]);
                    }

                    if (joined != null)
                    {
                        // joined takes o's slot before n is removed. Since o < n, replacing o does
                        // not shift n.
                        result.RemoveAt(o);
                        result.Insert(o, joined);
                        result.RemoveAt(n);
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Finds the shortest distance between a set of points specified by two coordinate collections.
        /// </summary>
        /// <param name="points1">First collection</param>
        /// <param name="points2">Second collection</param>
        /// <param name="closest1">One of the points calculated as shortest distance from anothet collection</param>
        /// <param name="closest2">Another of the points calculated as shortest distance from anothet collection</param>
        /// <returns>The distance between two points in 3D space.</returns>
        public static double FindClosestPairDistance(List<Point3> points1, List<Point3> points2, out Point3 closest1, out Point3 closest2)
        {
            if (points1 == null || points2 == null)
                throw new ArgumentNullException();
            if (points1.Count == 0 || points2.Count == 0)
                throw new ArgumentException("S-001-011");

            closest1 = new Point3();
            closest2 = new Point3();

            double minDist = double.MaxValue;
            double tempDist;
            for (int i = 0; i < points1.Count; i++)
            {
                for (int j = 0; j < points2.Count; j++)
                {
                    // Squared distances keep the order of the real ones, so only the final minimum
                    // needs Math.Sqrt. Strict < keeps the first pair found on ties.
                    if ((tempDist = points1[i].Distance2Squared(points2[j])) < minDist)
                    {
                        minDist = tempDist;
                        closest1 = points1[i];
                        closest2 = points2[j];
                    }
                }
            }

            return Math.Sqrt(minDist);
        }

        /// <summary>
        /// Finds the shortest distance between a set of points specified by two coordinate collections.
        /// </summary>
        /// <param name="points1">First collection</param>
        /// <param name="points2">Second collection</param>
        /// <param name="closest1">One of the points calculated as shortest distance from anothet collection</param>
        /// <param name="closest2">Another of the points calculated as shortest distance from anothet collection</param>
        /// <returns>The distance between two points.</returns>
        public static double ParallelClosestPairDistance(List<LongPair> points1, List<LongPair> points2, out LongPair closest1, out LongPair closest2)
        {
            if (points1 == null || points2 == null)
                throw new ArgumentNullException();
            if (points1.Count == 0 || points2.Count == 0)
                throw new ArgumentException("S-001-011");

            double minDist = double.MaxValue;
            object sync = new object();
            LongPair closest1Result = default(LongPair);
            LongPair closest2Result = default(LongPair);
            // Each i1 searches points2 using locals, with no shared state. The lock is taken once
            // per i1 to merge the results. When several pairs tie, which one wins depends on
            // thread scheduling.
            Parallel.For(0, points1.Count, (i1) =>
            {
                LongPair localClosest1 = default(LongPair);
                LongPair localClosest2 = default(LongPair);
                double localMinDist = double.MaxValue;
                double tempDist;
                for (int j = 0; j < points2.Count; j++)
                {
                    if ((tempDist = GeometryHelper.DistanceSquared(points1[i1], points2[j])) < localMinDist)
                    {
                        localMinDist = tempDist;
                        localClosest1 = points1[i1];
                        localClosest2 = points2[j];
                    }
                }
                lock (sync)
                {
                    if (localMinDist < minDist)
                    {
                        minDist = localMinDist;
                        closest1Result = localClosest1;
                        closest2Result = localClosest2;
                    }
                }
            });

            closest1 = closest1Result;
            closest2 = closest2Result;
            return Math.Sqrt(minDist);
        }

        /// <summary>
        /// Returns the distinct end points of the given segments in the order of their appearance.
        /// </summary>
        /// <param name="segments">List of segments</param>
        /// <returns>List of points representing a given segments</returns>
        public static IEnumerable<Point3> UniqueEndpoints(this List<ExtrusionLine> segments)
        {
            // The set is filled lazily as the sequence is enumerated, and each point appears at
            // its first occurrence.
            HashSet<Point3> noDuplicatesPoints = new HashSet<Point3>();

            foreach (ExtrusionLine segment in segments)
            {
                if (noDuplicatesPoints.Add(segment.StartPoint))
                    yield return segment.StartPoint;
                if (noDuplicatesPoints.Add(segment.EndPoint))
                    yield return segment.EndPoint;
            }
        }

        /// <summary>
        /// Returns the start point of the first segment followed by the end point of every segment.
        /// </summary>
        /// <param name="segments">List of segments</param>
        /// <returns>List of points representing a given segments</returns>
        public static IEnumerable<Point3> ChainEndpoints(this List<ExtrusionLine> segments)
        {
            // Because this is an iterator, the null check runs only on enumeration, never at the
            // call. For example, three chained segments yield four points.
            if (segments == null || segments.Count == 0)
                yield break;

            yield return segments.First().StartPoint;
            foreach (ExtrusionLine segment in segments)
                yield return segment.EndPoint;
        }

        /// <summary>
        /// Splits a list of segments into two parts at a given point. The list is first split before the segment starting at the point;
        /// if that leaves one part empty and splitting the segment is allowed, the segment closest to the point is split at it.
        /// </summary>
        ///<param name="segments">A list of segments</param>
        /// <param name="splitPoint">Split point between segments</param>
        /// <param name="closestSegmentA">Segments before the split point</param>
        /// <param name="closestSegmentB">Segments after the split point</param>
        /// <param name="splitResult">If true, the segment closest to the point may be split</param>
        /// <param name="maxDist">Maximal distance between the point and the closest segment at which it is split; negative for no limit</param>
        /// <returns>True if a split occured, false otherwise</returns>
        public static bool TrySplitSegments(List<ExtrusionLine> segments, Point3 splitPoint, 
            out List<ExtrusionLine> closestSegmentA, out List<ExtrusionLine> closestSegmentB, 
            bool splitResult = false, double maxDist = -1)
        {
            bool result = true;
            // Only a segment whose StartPoint equals splitPoint exactly marks the cut; A holds
            // everything before it.
            closestSegmentA = segments.TakeWhile((s) => s.StartPoint != splitPoint).ToList();
            closestSegmentB = segments.Skip(closestSegmentA.Count).ToList();
            if (!splitResult)
            {
                if (closestSegmentA.Count == 0)
                {
                    result = false;
                    closestSegmentA = null;
                }
                if (closestSegmentB.Count == 0)
                {
                    result = false;
                    closestSegmentB = null;
                }
                return result;
            }
            
            // Both parts being non-empty means the exact cut worked. Otherwise the point matched
            // no segment, or matched the first one, and the nearest segment is cut instead.
            if (closestSegmentA.Count > 0 && closestSegmentB.Count > 0)
                return result;

            double tempDist;
            ExtrusionLine closestSegment = FindNearestSegment(segments, splitPoint, out tempDist);

            // A negative maxDist disables the limit. With an empty list, dist stays
            // double.MaxValue, so any non-negative maxDist returns false.
            if (tempDist > maxDist && maxDist >= 0)
                return false;

            int splitSegmentIndex = segments.IndexOf(closestSegment);
            closestSegmentA = segments.Take(splitSegmentIndex).ToList();
            closestSegmentB = segments.Skip(splitSegmentIndex + 1).ToList();

            ExtrusionLine closestSegmentPartA;
            ExtrusionLine closestSegmentPartB;
            // Either part may come back null, and a null part is left out.
            closestSegment.Split(splitPoint, out closestSegmentPartA, out closestSegmentPartB);
            if (closestSegmentPartA != null)
                closestSegmentA.Add(closestSegmentPartA);
            if (closestSegmentPartB != null)
                closestSegmentB.Insert(0, closestSegmentPartB);

            // Whenever a side ends up empty, the result is false and that out list is null, so
            // callers must check for null.
            if (closestSegmentA.Count == 0)
            {
                result = false;
                closestSegmentA = null;
            }
            if (closestSegmentB.Count == 0)
            {
                result = false;
                closestSegmentB = null;
            }

            return result;
        }

        /// <summary>
        /// Takes list of segments and a given point and finds a segment on which given point is closest to the surface of the segment.
        /// </summary>
        /// <param name="segments">A list of segments</param>
        /// <param name="point">Point for which closest segment is searched</param>
        /// <param name="dist">Distance between the point and the closest segment</param>
        /// <returns>The closest segment to a given point</returns>
        public static ExtrusionLine FindNearestSegment(List<ExtrusionLine> segments, Point3 point, out double dist)
        {
            // With an empty list, null is returned and dist stays double.MaxValue. Ties keep the
            // first segment.
            double tempDist;
            ExtrusionLine closestSegment = null;
            dist = double.MaxValue;
            foreach (ExtrusionLine segment in segments)
            {
                if ((tempDist = segment.DistanceToSegment(point)) < dist)
                {
                    closestSegment = segment;
                    dist = tempDist;
                }
            }
            return closestSegment;
        }

        /// <summary>
        /// Takes a list of segments and splits it successively at each of the given points.
        /// </summary>
        ///<param name="segments">A list of segments</param>
        /// <param name="splitPoints">Split point between segments</param>
        /// <param name="splitResult">If true, segments may be split at the points</param>
        /// <returns>List of resulting parts</returns>
        public static List<List<ExtrusionLine>> SplitSegmentAtPoints(List<ExtrusionLine> segments, List<Point3> splitPoints, 
            bool splitResult = false)
        {
            // With no split points, the same list instance is returned inside a new outer list,
            // not a copy.
            if (splitPoints.Count == 0)
            {
                List<List<ExtrusionLine>> list = new List<List<ExtrusionLine>>();
                list.Add(segments);
                return list;
            }

            List<List<ExtrusionLine>> result = new List<List<ExtrusionLine>>();
            result.Add(segments);

            foreach (Point3 splitPoint in splitPoints)
            {
                List<List<ExtrusionLine>> bufferResult = new List<List<ExtrusionLine>>();
                // Pieces are read from last to first, so each pass reverses their order in
                // bufferResult. With splitResult false, a cut happens only at a segment whose
                // StartPoint equals the point exactly.
                for (int i = result.Count - 1; i >= 0; i--)
                {
                    if (!TrySplitSegments(result[i], splitPoint, out List<ExtrusionLine> closestSegmentA, out List<ExtrusionLine> closestSegmentB, splitResult))
                        bufferResult.Add(result[i]);
                    else
                    {
                        if (closestSegmentA != null)
                            bufferResult.Add(closestSegmentA);
                        if (closestSegmentB != null)
                            bufferResult.Add(closestSegmentB);
                    }
                }
                result = bufferResult;
            }

            return result;
        }
    }
}
