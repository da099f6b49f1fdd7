/*
 * Builds one short extruded stroke at height z along the outline of the given segments. The
 * segments are offset and closed in integer coordinates scaled by 1e7 and clipped by the printer's
 * graph. A start polygon and point are then chosen relative to the centroid, and the path is
 * walked until its length reaches minimalPath. The collected points are written through the
 * planner context as a jump to the far end followed by raft moves back to the start.
 */
using LongGeometry;
using System;
using System.Linq;
using Melvidor.Data;
using IntPolygon = System.Collections.Generic.List<LongGeometry.LongPair>;
using IntPolygons = System.Collections.Generic.List<System.Collections.Generic.List<LongGeometry.LongPair>>;
using System.Collections.Generic;

namespace PrintPathPlanning
{
    public class ToolpathPlanner : PathPlannerBase
    {
        private readonly PrinterBase _dp;
        /// <summary>
        /// Receives every G-code write and carries the Cursor and ExtrudeDistance that each emitted
        /// move updates.
        /// </summary>
        private readonly PlannerContext _resp;
        private readonly Melvidor.Configuration.Configuration dgf;

        public override void ExtrudePaths(double z, List<List<LongPair>> segments, Point3 cendroid)
        {
            // Scale between the LongPair integer grid and double coordinates: 1.0 in double space
            // is 10,000,000 integer units.
            const int far = (int)1e7;
            // A non-positive target length produces nothing, not even the header comment.
            if (minimalPath <= 0) return;

            _resp.WriteComment(StringLookup.StringTable.Get(29504));

            LongPair lastpoint = cendroid?.ToIntPoint() ?? new LongPair(0L, 0L);
            // The offset of 2e7 equals 2.0 in double units; each non-empty result is closed by
            // repeating its first point, so the closed-ring test below can recognise it.
            IntPolygons ColsePolygons = PolygonOperations.PolygonExtensions.OffsetPaths(segments, 2e7, JoinKind.JoinKind.Miter);
            foreach (var poly in ColsePolygons.Where(p => p != null && p.Any()))
            {
                poly.Add(poly.First());
            }
            ColsePolygons = PolygonListComparers.ClipByGraph(ColsePolygons, _dp.GetGraph(_resp.GetConfiguration().Settings.PrintingProfile));
            // Target length in integer units, e.g. minimalPath 0.5 gives 5,000,000, with dis half
            // of that.
            float lineLength = minimalPath * (float)far;
            float dis = lineLength / 2.0f;

            if (ColsePolygons.Count == 0)
            {
                return;
            }

            IntPolygon mostUp;
            mostUp = ColsePolygons.First();

            double distance = double.MaxValue;
            LongPair walkPoint = default;
            // Keeps the polygon whose FarestPoint distance to lastpoint is smallest, along with
            // the point it returned; the strict < lets the earliest polygon win ties.
            foreach (var walk in ColsePolygons)
            {
                var walkpoint = PolygonListComparers.FarestPoint(walk, lastpoint, out var tempdis);
                if (tempdis < distance)
                {
                    distance = tempdis;
                    walkPoint = walkpoint;
                    mostUp = walk;
                }
            }

            int startIndex = mostUp.IndexOf(walkPoint);
            // A closed ring is rotated so the chosen point sits at index 0 and the walk can run
            // forward from it.
            if (mostUp.First() == mostUp.Last())
            {
                mostUp = mostUp.Skip(startIndex).Concat(mostUp.Take(startIndex)).ToList();
                startIndex = 0;
            }
            else
            {
                // An open path too short forward from the start is measured backward; reversing
                // maps index i to Count-1-i, e.g. Count 5 and index 1 gives 3.
                double downLen = PolygonListComparers.LineLength(mostUp.Skip(startIndex).ToList());
                if (downLen < lineLength)
                {
                    double upLen = PolygonListComparers.LineLength(mostUp.Take(startIndex + 1).ToList());
                    if (upLen > downLen)
                    {
                        mostUp.Reverse();
                        startIndex = mostUp.Count - startIndex - 1;

                    }
                    // If neither direction reaches half the target, the polygon with the largest
                    // MaxDisDownDirection is used instead, oriented so the end with the smaller
                    // FarestPoint value to lastpoint comes first.
                    if (Math.Max(downLen, upLen) < dis)
                    {
                        mostUp = ColsePolygons.OrderByDescending(po => PolygonListComparers.MaxDisDownDirection(po, lineLength)).First();
                        startIndex = 0;
                        if (PolygonListComparers.FarestPoint(mostUp.First(), lastpoint) > PolygonListComparers.FarestPoint(mostUp.Last(), lastpoint))
                        {
                            mostUp.Reverse();
                        }
                    }
                }


            }

            double lng = 0;
            Stack<LongPair> stack = new Stack<LongPair>();
            stack.Push(mostUp[startIndex]);

            double fr = (double)far;
            // Walks forward in double units until minimalPath is reached or the path ends. An
            // overshooting segment is cut so the total equals minimalPath, e.g. target 5 with
            // segments 3 and 4 cuts the second to 2.
            for (; lng < minimalPath && startIndex < mostUp.Count - 1; startIndex++)
            {
                ExtrusionSegment seg = new ExtrusionSegment(
                     new Point3((double)mostUp[startIndex].X / fr, (double)mostUp[startIndex].Y / fr, z),
                     new Point3((double)mostUp[startIndex + 1].X / fr, (double)mostUp[startIndex + 1].Y / fr, z)
                     );
                lng += seg.Length();

                if (lng > minimalPath)
                {
                    seg.Cut(seg.Length() - (lng - minimalPath));
                    LongPair last = new LongPair((long)(seg.Point2.X * fr), (long)(seg.Point2.Y * fr));
                    stack.Push(last);
                    break;
                }
                stack.Push(mostUp[startIndex + 1]);
            }
            // The start sits at the bottom of the stack and the far end on top, so popping travels
            // to the far end first and extrudes back toward the start; fewer than two points leave
            // nothing to draw.
            if (stack.Count < 2) return;
            Point3 m = new Point3(stack.Pop(), fr, z);
            var resp = MoveType.Jump;
            int f = MoveSettings.GetSpeedByGcode(resp, dgf);
            double ty = _resp.TravelingPath() ? 0.0 : _resp.ExtrudeDistance;
            // The jump first moves in X and Y with Z left null, then sets Z.
            _resp.G1Way(m.X, m.Y, null, f, ty, resp, null, null, null, null, null, null, 1);
            _resp.G1Way(m.X, m.Y, z, f, ty, resp, null, null, null, null, null, null, 1);
            _resp.Cursor = m;
            _resp.WriteGG();

            resp = MoveType.Raft;
            f = MoveSettings.GetSpeedByGcode(resp, dgf);
            float flow = MoveSettings.GetFlow(resp, dgf);

            while (stack.Count > 0)
            {
                m = new Point3(stack.Pop(), fr, z);
                // Each raft move adds its Distance2 from the cursor times flow to ExtrudeDistance.
                // The value written is that per-move amount when TravelingPath() is true,
                // otherwise the running total.
                var d = m.Distance2(_resp.Cursor) * flow;
                _resp.ExtrudeDistance += d;
                ty = _resp.TravelingPath() ? d : _resp.ExtrudeDistance;
                _resp.G1Way(m.X, m.Y, m.Z, f, ty, resp, null, null, null, null, null, null, 1);
                _resp.Cursor = m;
            }
        }
    }
}
