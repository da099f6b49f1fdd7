/*
 * Generates rotated skin line infill in which each fill line is stretched past the region it must
 * cover until it reaches a cross line or the edge of an enlarged boundary, and then links the
 * lines into continuous extrusion chains. FillSurface rotates every shape so the primary lines run
 * along constant X, generates and clips the lines, and groups them into columns keyed by X.
 * BuildConnectedSegments extends each clipped piece to the nearest crossing event,
 * MergeAdjacentSegments joins pieces that touch, AssignSidePaths finds the cross-line or outline
 * pieces that lead from one column to the next, and BuildConnectorPaths and ChainSegments turn
 * these into an outline and ordered chains. These steps share mutable ConnectedSegment objects and
 * must run in this order, because each one reads fields that the previous one wrote.
 */
using Clipping;
using System;
using System.Linq;
using System.Collections.Generic;
using PolygonPaths;
using Geometry.OffsetExtensions;
using LongGeometry.Segments;
using Infill.Base;
using LongGeometry;
using Melvidor.Data;
using Printing.Enums;
using Printing.Extrusion;
using PolygonSets;

namespace Slicing.SkinInfill
{
    public class RotatedLineInfill : Infill.Snake.SnakeInfill
    {
        /// <summary>
        /// Optional pattern whose paths serve as the cross lines; when it is null, straight cross
        /// lines are generated at crossAngle and crossSpacing instead.
        /// </summary>
        private readonly InfillPatternBase crossPattern;
        /// <summary>
        /// Inset in float units. FillSurface shrinks the surface by it before generating lines and
        /// grows the secondary paths back by it afterwards, scaling it by 1e7 each time.
        /// </summary>
        private readonly float inset;
        /// <summary>
        /// Primary line pitch in integer coordinates. It is also the X step that AssignSidePaths
        /// uses to look up the neighbouring column.
        /// </summary>
        private readonly long lineSpacing;
        /// <summary>
        /// Cross line pitch in integer coordinates; a value of zero or less skips the closing and
        /// enlarging step in FillSurface.
        /// </summary>
        private readonly long crossSpacing;
        /// <summary>
        /// Radians. Rotating by this puts the primary lines along constant X, and ToPathSegment and
        /// FillSurface undo it with -angle.
        /// </summary>
        private readonly double angle;
        private readonly double crossAngle;

        public RotatedLineInfill(float angle, float spacing, InfillPatternBase crossPattern, float crossAngle, float crossSpacing, double extrusionLength, double extrusionWidth, bool rotatePrimary, float inset) : base(spacing, true, extrusionLength, extrusionWidth, true, false, false, false, ContourType.VisibleDefTopInfill, false, false, 0d, 0d, 0d, 0d)
        {
            // Exactly one of the two angles is turned by 90 degrees, chosen by rotatePrimary. For
            // example, angle 45 with rotatePrimary true becomes -45 degrees, about -0.785 rad,
            // while crossAngle is kept as given.
            if (!rotatePrimary)
                crossAngle -= 90;
            if (rotatePrimary)
                angle -= 90;
            this.crossPattern = crossPattern;
            this.inset = inset;
            this.angle = angle * Math.PI / 180d;
            this.crossAngle = crossAngle * Math.PI / 180d;
            // Converts float spacing to integer coordinates at 1e7 per unit, so 0.4 becomes
            // 4,000,000; the cast truncates any remainder.
            this.lineSpacing = (long)(spacing * 1e7f);
            this.crossSpacing = (long)(crossSpacing * 1e7f);
        }

        /// <summary>
        /// Reads a's primary paths and overwrites a's primary paths, secondary paths and Fill. b is
        /// the surface outline, and c is used only by crossPattern.GetPaths. An early return leaves
        /// a unchanged.
        /// </summary>
        public void FillSurface(Slicer.Toolpath.SliceLayer.ExtrusionPaths a, PolygonSet b, ContourSlicing.SliceLayer c)
        {
            if (a.GetPrimaryPaths().Count == 0)
                return;

            // cutPoint is the area the lines are generated in; it starts as b shrunk by inset with
            // mitered corners.
            PolygonSet cutPoint = global::Geometry.Polygons.PolygonExtensions.Buffer(b, -inset * 1e7f, Printing.Plates.PlateShape.Miter);

            if (crossSpacing > 0)
            {
                // Growing by margin and then shrinking by the same amount fills gaps and notches
                // narrower than about twice margin. For example, crossSpacing 20,000,000 gives a
                // margin of 10,000,000 + 100,000 = 10,100,000.
                long margin = crossSpacing / 2 + 100000;
                a.SetPrimaryPaths(global::Geometry.Polygons.PolygonExtensions.Union(global::Geometry.Polygons.PolygonExtensions.Buffer(global::Geometry.Polygons.PolygonExtensions.Buffer(a.GetPrimaryPaths(), margin, Printing.Plates.PlateShape.Miter), -margin, Printing.Plates.PlateShape.Miter), cutPoint, Clipper2Lib.FillRule.NonZero));
                // Extends cutPoint to 2*crossSpacing beyond the primary area, so that lines
                // leaving the primary region still find a cross line or an outline end to stop on.
                cutPoint = global::Geometry.Polygons.PolygonExtensions.Union(global::Geometry.Polygons.PolygonExtensions.Buffer(a.GetPrimaryPaths(), 2 * crossSpacing, Printing.Plates.PlateShape.Miter), cutPoint, Clipper2Lib.FillRule.NonZero);
            }

            if (!a.GetPrimaryPaths().Any()) return;
            if (Spacing <= 0) return;

            // All further geometry lives in the frame rotated by angle. leftPath is the area the
            // primary lines are generated in, while rightPath is the same area rotated by
            // crossAngle for the straight cross lines.
            PolygonSet leftPath = PolygonGeometry.PolygonExtensions.Rotate(cutPoint, angle);
            PolygonSet rightPath = PolygonGeometry.PolygonExtensions.Rotate(cutPoint, crossAngle);

            PolygonSet spirrOutline = PolygonGeometry.PolygonExtensions.Rotate(a.GetPrimaryPaths(), angle);

            // GenerateInfillLines reads the inherited Spacing, so it is set before each call;
            // after the straight-cross branch it is left at crossSpacing.
            Spacing = lineSpacing;
            // Lines are generated over the whole of cutPoint; only Fill-role segments are kept,
            // each as a two-point open path.
            var inputSegments = GenerateInfillLines((PolygonGeometry.PolygonExtensions.AllSegments(leftPath, true)).ToList());
            var leftPathPoints = PolygonGeometry.PolygonExtensions.ToPaths(from s in inputSegments
                                                                              where s.Role == ExtrusionRole.Fill
                                                                              select new Polygon2(0)
                                                                              {
                                                                                  s.StartPoint,
                                                                                  s.EndPoint
                                                                              });
            // An open-subject intersection keeps just the parts of each line that lie inside the
            // rotated primary area, which are the parts that must be printed.
            var cutPointSegments = new PolygonSet(0);
            PathBuilder clipper = new PathBuilder();
            clipper.AddOpenSubject(leftPathPoints);
            clipper.AddClip(spirrOutline);
            clipper.Execute(
                Clipper2Lib.ClipType.Intersection,
                new PolygonSet(0),
                cutPointSegments,
                Clipper2Lib.FillRule.NonZero);
            // yPos maps column X to the clipped pieces on that column. Grouping by the start X
            // works because every piece lies on a line of constant X.
            var yPos = cutPointSegments
                .Select(p => new Segment(p[0], p[1]))
                .ToList()
                .GroupBy(s => s.StartPoint.First)
                .ToDictionary(g => g.Key, g => g.ToList());

            // ypos2 maps the same X values to the unclipped lines; their ends lie on the cutPoint
            // outline and become Right events.
            var ypos2 = inputSegments
                .Where(s => s.Role == ExtrusionRole.Fill)
                .GroupBy(s => s.StartPoint.First)
                .ToDictionary(g => g.Key, g => g.ToList());

            // Maps column X to the Y positions where a cross line crosses that column; it is
            // filled below.
            Dictionary<long, List<long>> nulllines = new Dictionary<long, List<long>>();

            List<Segment> rl;
            PolygonSet rightPointSegments;
            if (crossPattern == null)
            {
                Spacing = crossSpacing;
                // The cross lines are generated in the crossAngle frame over rightPath and then
                // brought into the primary frame by RotateToCross.
                rl = GenerateInfillLines(PolygonGeometry.PolygonExtensions.AllSegments(rightPath, true).ToList()).Where(s => s.Role == ExtrusionRole.Fill).ToList();

                rl.ForEach(RotateToCross);

                rightPointSegments = PolygonGeometry.PolygonExtensions.ToPaths(from s in rl select new Polygon2(0) { s.StartPoint, s.EndPoint });
            }
            else
            {
                // The pattern paths are rotated into the primary frame and clipped to leftPath.
                // They are then split into plain segments, so curved or multi-point patterns also
                // yield crossings.
                PolygonSet sidePath1 = crossPattern.GetPaths(c);
                sidePath1 = PolygonGeometry.PolygonExtensions.Rotate(sidePath1, angle);
                PathBuilder msw = new PathBuilder();

                rightPointSegments = new PolygonSet(0);
                msw.AddOpenSubject(sidePath1);
                msw.AddClip(leftPath);
                msw.Execute(
                    Clipper2Lib.ClipType.Intersection,
                    new PolygonSet(0),
                    rightPointSegments,
                    Clipper2Lib.FillRule.NonZero);
                rl = PolygonGeometry.PolygonExtensions.AllSegments(rightPointSegments, false).ToList();
            }

            foreach (var x in yPos.Keys)
            {
                // Stands for the whole column, so Intersect with a tolerance of 10000 returns each
                // crossing; its Y is kept.
                var seg = new Segment(new LongPair(x, long.MinValue), new LongPair(x, long.MaxValue));
                nulllines.Add(x, rl.Select(p => seg.Intersect(p, 10000d)).Where(p => p != null).Select(p => p.Value.Second).ToList());
            }

            Dictionary<long, List<ConnectedSegment>> nxt;

            // The order matters. Merging needs the extended ends, side paths need the final
            // segments, and both BuildConnectorPaths and ChainSegments read the paths that
            // AssignSidePaths stores.
            nxt = BuildConnectedSegments(yPos, nulllines, ypos2);
            MergeAdjacentSegments(nxt);
            AssignSidePaths(nxt, leftPath, rightPointSegments);

            var leftPointSegments = BuildConnectorPaths(spirrOutline, yPos, nxt);

            // The secondary paths are the connector outline rotated back to part coordinates and
            // unioned with cutPoint.
            a.SetSecondaryPaths(global::Geometry.Polygons.PolygonExtensions.Union(PolygonGeometry.PolygonExtensions.Rotate(leftPointSegments, -angle), cutPoint, Clipper2Lib.FillRule.NonZero));

            // The primary paths are replaced by the secondary paths grown back by inset and
            // unioned with the original outline b.
            a.SetPrimaryPaths(global::Geometry.Polygons.PolygonExtensions.Union(global::Geometry.Polygons.PolygonExtensions.Buffer(a.GetSecondaryPaths(), inset * 1e7f, Printing.Plates.PlateShape.Miter), b, Clipper2Lib.FillRule.NonZero));

            // Scale 1e7 converts MinSegmentLength into coordinates. Chains whose total length is
            // not above MinPathLength*1e7 are dropped.
            var res = (from s in ChainSegments(nxt, 1e7) where IsLongEnough(s) select s).ToList();

            a.Fill = (from s in res select ToPathSegments(s)).ToList();
        }

        /// <summary>
        /// For each polygon of a, which is the rotated primary outline, this walks the column
        /// crossings along the outline and emits turn points or detours along the side paths of the
        /// connected segments in c. b supplies the clipped pieces whose endpoints are the
        /// crossings.
        /// </summary>
        private PolygonSet BuildConnectorPaths(PolygonSet a, Dictionary<long, List<Segment>> b, Dictionary<long, List<ConnectedSegment>> c)
        {
            if (!c.Any())
                return new PolygonSet(0);

            PolygonSet output = new PolygonSet(0);

            // The X offset that places points just to either side of a column, so a bare turn
            // becomes two points 20,000 apart.
            long leftPush = 10000;

            // Keeps a side path only if its far end (the first point when isLeft, otherwise the
            // last) is within 1e8, as measured by DistanceToPoint, of a connected segment in the
            // column at that X. Otherwise it returns null.
            Polygon2 FilterPathByEnd(Polygon2 path, bool isLeft)
            {
                if (path == null)
                    return null;
                LongPair end = isLeft ? path.First() : path.Last();
                if (!c.TryGetValue(end.First, out var column) || !column.Any(s => s.Segment.DistanceToPoint(end) < 1e8))
                    return null;
                return path;
            }

            // Collects the clipped-piece endpoints that lie on outline segment s, limited to
            // columns within 10000 of s in X. Each point is tagged with whether s runs toward
            // larger X and ordered in that direction of travel.
            IEnumerable<Tuple<LongPair, bool>> DefPoints(Segment s)
            {
                return b.Where(ss => ss.Key > s.MinX - 10000 && ss.Key < s.MaxX + 10000)
                    .SelectMany(ss => ss.Value)
                    .SelectMany(ss => new[] { ss.StartPoint, ss.EndPoint })
                    .Where(p => s.DistanceToPoint(p) < 1e8)
                    .Select(p => new Tuple<LongPair, bool>(p, s.StartPoint.First <= s.EndPoint.First))
                    .OrderBy(p => p.Item2 ? p.Item1.First : -p.Item1.First);
            }

            // For example, forward at x = 500,000 adds (490,000, y) and then (510,000, y);
            // backward adds the same two points in reverse order.
            void AddTurn(Polygon2 path, long x, long y, bool forward)
            {
                path.Add(new LongPair(forward ? x - leftPush : x + leftPush, y));
                path.Add(new LongPair(forward ? x + leftPush : x - leftPush, y));
            }

            // Copies a side path with its first and last points pushed leftPush toward each
            // other's side of the column. A single-point path yields two points, because the
            // middle range is then empty.
            void AddShifted(Polygon2 path, List<LongPair> points, bool forward)
            {
                path.Add(new LongPair(points[0].First + (forward ? leftPush : -leftPush), points[0].Second));
                path.AddRange(points.Skip(1).SkipLast(1));
                path.Add(new LongPair(points[points.Count - 1].First + (forward ? -leftPush : leftPush), points[points.Count - 1].Second));
            }

            // d maps each column to its nodes sorted by ascending Y. Each connected segment end
            // contributes its kind and its left and right side paths, preferring the joined
            // partner or connector path and otherwise falling back to the filtered raw side path.
            // Each clipped-piece endpoint adds a Def node.
            var d = c.Select(s => new KeyValuePair<long, IEnumerable<PathNode>>(s.Key, s.Value.SelectMany(ss => new[]
                    {
                        new PathNode(ss.Segment.StartPoint.Second, ss.StartKind, ss.StartPartner ?? FilterPathByEnd(ss.StartLeftPath, true), ss.EndPath ?? FilterPathByEnd(ss.StartRightPath, false)),
                        new PathNode(ss.Segment.EndPoint.Second, ss.EndKind, ss.EndPartner ?? FilterPathByEnd(ss.EndLeftPath, true), ss.StartPath ?? FilterPathByEnd(ss.EndRightPath, false))
                    })))
                .Concat(b.Select(s => new KeyValuePair<long, IEnumerable<PathNode>>(s.Key, s.Value.SelectMany(ss => new[]
                    {
                        new PathNode(ss.StartPoint.Second, PointKind.Def),
                        new PathNode(ss.EndPoint.Second, PointKind.Def)
                    }))))
                .GroupBy(p => p.Key)
                .ToDictionary(g => g.Key, g => g.SelectMany(p => p.Value).OrderBy(p => p.Position).ToList());

            foreach (Polygon2 spiralPart in a)
            {
                var inputSegments = PolygonGeometry.PolygonExtensions.Segments(spiralPart, true).ToList();

                if (inputSegments.Any())
                {
                    Polygon2 newList = new Polygon2(0);
                    foreach (var defPoint in inputSegments.SelectMany(DefPoints).ToList())
                    {
                        if (!d.TryGetValue(defPoint.Item1.First, out var nodes))
                            continue;

                        bool forward = defPoint.Item2;
                        long x = defPoint.Item1.First;
                        // When the outline runs toward larger X, the column is scanned from the
                        // crossing toward smaller Y; otherwise it is scanned toward larger Y. The
                        // crossing's own Def node is skipped.
                        IEnumerable<PathNode> column = forward ? Enumerable.Reverse(nodes) : nodes;
                        PathNode node = column
                            .SkipWhile(p => forward ? p.Position > defPoint.Item1.Second : p.Position < defPoint.Item1.Second)
                            .FirstOrDefault(p => p.Position != defPoint.Item1.Second || p.Kind != PointKind.Def);

                        if (node == null)
                            continue;

                        // A Def node is another clipped end, so there is no side path to follow
                        // and only a turn is emitted.
                        if (node.Kind == PointKind.Def)
                        {
                            AddTurn(newList, x, node.Position, forward);
                            continue;
                        }

                        List<LongPair> before = forward ? node.LeftPoints?.ToList() : node.RightPoints?.AsEnumerable().Reverse().ToList();
                        if (before != null && before.Any())
                        {
                            // The incoming side path is added only when the list is empty or its
                            // last point sits exactly leftPush away in X from the path's first
                            // point, meaning the walk is already next to that path.
                            if (newList.Count == 0 || Math.Abs(newList.Last().First - before.First().First) == leftPush)
                                AddShifted(newList, before, forward);
                        }

                        List<LongPair> after = forward ? node.RightPoints : node.LeftPoints?.AsEnumerable().Reverse().ToList();
                        // With no outgoing side path, the walk turns at the node; otherwise it
                        // follows that path to the next column.
                        if (after == null || !after.Any())
                            AddTurn(newList, x, node.Position, forward);
                        else
                            AddShifted(newList, after, forward);
                    }
                    // Added even when no points were emitted, so each outline polygon with
                    // segments yields one entry.
                    output.Add(newList);
                }
            }

            // Smooths all connector paths with a tolerance of 10000 before returning.
            return GeometryExtensions.SmoothWith(output, 10000d, true);
        }

        /// <summary>
        /// Within each column, a segment whose start lies within 10,000 of the previous segment's
        /// end (squared distance below 1e8) is folded into that previous segment. Its end point and
        /// EndKind are kept.
        /// </summary>
        void MergeAdjacentSegments(Dictionary<long, List<ConnectedSegment>> segmentsGrouped)
        {
            if (segmentsGrouped.Count == 0) return;
            foreach (var item in segmentsGrouped) {
                var (key, nnewSegs, _) = (item.Key, item.Value, false);
                // Walks backward so that RemoveAt(i) never shifts an index still to be visited;
                // several touching segments collapse one after another into the first of them.
                for (int i = segmentsGrouped[key].Count - 1; i > 0; i--) {
                    if (PolygonGeometry.PolygonExtensions.SquaredDistanceTo(nnewSegs[i].Segment.StartPoint, nnewSegs[i - 1].Segment.EndPoint) < 1e8) {
                        nnewSegs[i - 1].Segment.EndPoint = nnewSegs[i].Segment.EndPoint;
                        nnewSegs[i - 1].EndKind = nnewSegs[i].EndKind;
                        segmentsGrouped[key].RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Builds ordered lists of fill segments, each followed by the connector segments that lead
        /// to the next fill segment, and then stitches lists whose ends meet.
        /// </summary>
        private List<List<Segment>> ChainSegments(Dictionary<long, List<ConnectedSegment>> segmentsGrouped, double scale)
        {
            if (segmentsGrouped.Count == 0)
                return new List<List<Segment>>();

            // Fill segments not longer than MinSegmentLength*scale are left out. Sorting by start
            // X makes the windowed search below valid.
            List<Segment> remaining = segmentsGrouped.Values
                .SelectMany(s => s.Select(ss => ss.Segment))
                .Where(s => s.Length() > MinSegmentLength * scale)
                .OrderBy(s => s.StartPoint.First)
                .ThenBy(s => s.StartPoint.Second)
                .ToList();

            // Connectors are keyed by their first point, which is the fill segment end they leave
            // from. ToDictionary requires these points to be distinct.
            Dictionary<LongPair, IEnumerable<Segment>> connectors = segmentsGrouped.Values
                .SelectMany(s => s.Where(ss => ss.StartPath != null && ss.StartPath.Any()).Select(ss => ss.StartPath))
                .ToDictionary(p => p.First(), p => PolygonGeometry.PolygonExtensions.Segments(p, false));

            List<List<Segment>> chains = new List<List<Segment>>();
            Segment currentSegment = remaining.FirstOrDefault();
            chains.Add(new List<Segment>());

            while (currentSegment != null)
            {
                chains.Last().Add(currentSegment);
                remaining.Remove(currentSegment);

                IEnumerable<Segment> connector;
                // A connector is taken if it starts within 10,000 of the current segment's end.
                // Its segments are relabelled FillConnector and removed from the pool, so each
                // connector is used at most once.
                if ((connector = connectors.FirstOrDefault(p => PolygonGeometry.PolygonExtensions.SquaredDistanceTo(p.Key, currentSegment.EndPoint) < 1e8).Value) != null)
                {
                    List<Segment> connectorSegments = connector.ToList();
                    connectorSegments.ForEach(s => s.Role = ExtrusionRole.FillConnector);
                    chains.Last().AddRange(connectorSegments);
                    connectors.Remove(connectorSegments.First().StartPoint);

                    LongPair lastPoint = connectorSegments.Last().EndPoint;
                    // Only segments whose start X is within 10,000 of the connector end are
                    // tested, thanks to the X-sorted order. A match continues the same chain.
                    if ((currentSegment = remaining
                            .SkipWhile(s => s.StartPoint.First < lastPoint.First - 10000)
                            .TakeWhile(s => s.StartPoint.First < lastPoint.First + 10000)
                            .FirstOrDefault(s => PolygonGeometry.PolygonExtensions.SquaredDistanceTo(s.StartPoint, lastPoint) < 1e8)) != null)
                    {
                        continue;
                    }
                }

                // When there is no connector or no next segment, a new chain is opened with the
                // lowest remaining segment. The final pass leaves an empty chain, which RemoveAll
                // drops.
                currentSegment = remaining.FirstOrDefault();
                chains.Add(new List<Segment>());
            }

            chains.RemoveAll(s => s.Count == 0);

            List<List<Segment>> result = new List<List<Segment>>();
            List<Segment> chain = chains.FirstOrDefault();
            chains.Remove(chain);

            // Repeatedly prepends a chain that ends at this chain's start and appends one that
            // starts at its end. Once neither exists, the chain is final and the next unstitched
            // chain is taken.
            while (chain != null)
            {
                LongPair start = chain.First().StartPoint;
                LongPair end = chain.Last().EndPoint;
                List<Segment> next = chains.FirstOrDefault(s => PolygonGeometry.PolygonExtensions.SquaredDistanceTo(s.First().StartPoint, end) < 1e8);
                List<Segment> previous = chains.FirstOrDefault(s => PolygonGeometry.PolygonExtensions.SquaredDistanceTo(s.Last().EndPoint, start) < 1e8);

                if (previous == null && next == null)
                {
                    result.Add(chain);
                    chain = chains.FirstOrDefault();
                    chains.Remove(chain);
                }
                else
                {
                    if (previous != null)
                    {
                        chains.Remove(previous);
                        chain.InsertRange(0, previous);
                    }
                    if (next != null)
                    {
                        chains.Remove(next);
                        chain.AddRange(next);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// For each column and the column lineSpacing to its right, this finds the path pieces that
        /// cross the strip between them, starting at this column's segment ends or ending at the
        /// next column's segment ends. It then pairs them up. The parameter named rightPath
        /// receives leftPath.
        /// </summary>
        void AssignSidePaths(Dictionary<long, List<ConnectedSegment>> newSegmentsGrouped, PolygonSet rightPath, PolygonSet rightPointSegments)
        {
            if (newSegmentsGrouped.Count == 0)
                return;

            LongPair RfpRight, LfpRight;
            (RfpRight, LfpRight) = PolygonGeometry.PolygonExtensions.BoundsOfPaths(rightPath);

            foreach (var s in newSegmentsGrouped)
            {
                var (key, key1) = (s.Key, s.Key + lineSpacing);

                // The strip spans from key to key1 in X and over the full Y bounds of rightPath
                // plus one unit on each side, so every piece crossing between the two columns is
                // kept.
                var defLine = new Polygon2(0) { new LongPair(key, RfpRight.Second - 1), new LongPair(key1, RfpRight.Second - 1), new LongPair(key1, LfpRight.Second + 1), new LongPair(key, LfpRight.Second + 1) };
                var nnewSegs = s.Value;
                List<ConnectedSegment> newSegs1;
                // A missing next column gives an empty list, so only this column's right-side
                // paths are set.
                newSegmentsGrouped.TryGetValue(key1, out newSegs1);
                if (newSegs1 == null) newSegs1 = new List<ConnectedSegment>();

                PathBuilder clipper = new PathBuilder();
                PolygonSet cutOut = new PolygonSet(0);
                // The rings are closed and clipped as open paths, so cutOut holds pieces of the
                // outline rather than areas.
                clipper.AddOpenSubject(PolygonGeometry.PolygonExtensions.CloseRings(rightPath));
                clipper.AddClip(defLine);
                clipper.Execute(
                    Clipper2Lib.ClipType.Intersection,
                    new PolygonSet(0),
                    cutOut,
                    Clipper2Lib.FillRule.NonZero);
                clipper.Clear();
                PolygonSet crossCut = new PolygonSet(0);
                clipper.AddOpenSubject(rightPointSegments);
                clipper.AddClip(defLine);
                clipper.Execute(
                    Clipper2Lib.ClipType.Intersection,
                    new PolygonSet(0),
                    crossCut,
                    Clipper2Lib.FillRule.NonZero);

                foreach (var segment in nnewSegs)
                {
                    // Left ends take a cross-line piece, Right ends take an outline piece, and Def
                    // ends take none. The chosen piece is oriented to run toward larger X.
                    switch (segment.EndKind)
                    {
                        case PointKind.Left:
                            segment.EndRightPath = FindPathStartingAt(crossCut, segment.Segment.EndPoint);
                            break;
                        case PointKind.Right:
                            segment.EndRightPath = FindPathStartingAt(cutOut, segment.Segment.EndPoint);
                            break;
                        default:
                            segment.EndRightPath = null;
                            break;
                    }
                    switch (segment.StartKind)
                    {
                        case PointKind.Left:
                            segment.StartRightPath = FindPathStartingAt(crossCut, segment.Segment.StartPoint);
                            break;
                        case PointKind.Right:
                            segment.StartRightPath = FindPathStartingAt(cutOut, segment.Segment.StartPoint);
                            break;
                        default:
                            segment.StartRightPath = null;
                            break;
                    }
                }
                foreach (var segment in newSegs1)
                {
                    // The next column's ends get the piece arriving from the left, oriented to end
                    // at the segment point.
                    switch (segment.StartKind)
                    {
                        case PointKind.Left:
                            segment.StartLeftPath = FindPathEndingAt(crossCut, segment.Segment.StartPoint);
                            break;
                        case PointKind.Right:
                            segment.StartLeftPath = FindPathEndingAt(cutOut, segment.Segment.StartPoint);
                            break;
                        default:
                            segment.StartLeftPath = null;
                            break;
                    }
                    switch (segment.EndKind)
                    {
                        case PointKind.Left:
                            segment.EndLeftPath = FindPathEndingAt(crossCut, segment.Segment.EndPoint);
                            break;
                        case PointKind.Right:
                            segment.EndLeftPath = FindPathEndingAt(cutOut, segment.Segment.EndPoint);
                            break;
                        default:
                            segment.EndLeftPath = null;
                            break;
                    }
                }
            }

            foreach (var s in newSegmentsGrouped)
            {
                // Pairing needs a neighbour column at exactly key + lineSpacing; columns with a
                // different gap are skipped.
                if (!newSegmentsGrouped.TryGetValue(s.Key + lineSpacing, out List<ConnectedSegment> newSegs0))
                {
                    continue;
                }

                foreach (var item in s.Value.Where(p => (p.EndRightPath != null && p.EndRightPath.Any()) || (p.StartRightPath != null && p.StartRightPath.Any())))
                {
                    var seg = item.EndRightPath;
                    if (seg != null)
                    {
                        foreach (var newSegX0 in newSegs0)
                        {
                            // A right-going path from this segment's end is accepted if it lands
                            // on the neighbour's start. Otherwise it is joined with the
                            // neighbour's incoming left path. The first neighbour that matches
                            // receives the same path as its StartPartner.
                            if (PolygonGeometry.PolygonExtensions.SquaredDistanceTo(newSegX0.Segment.StartPoint, seg.Last()) < 1e8)
                            {
                                item.StartPath = seg;
                                newSegX0.StartPartner = seg;
                                break;
                            }
                            else if (PolygonGeometry.PolygonExtensions.TryJoinPaths(seg, newSegX0.StartLeftPath, out var point))
                            {
                                item.StartPath = point;
                                newSegX0.StartPartner = point;
                                break;
                            }
                        }
                    }

                    // The same pairing is done for the start end, matched against the neighbour
                    // segments' end points and stored as EndPath and EndPartner.
                    seg = item.StartRightPath;
                    if (seg != null)
                    {
                        foreach (var newSegX0 in newSegs0)
                        {
                            if (PolygonGeometry.PolygonExtensions.SquaredDistanceTo(newSegX0.Segment.EndPoint, seg.Last()) < 1e8)
                            {
                                item.EndPath = seg;
                                newSegX0.EndPartner = seg;
                                break;
                            }
                            else if (PolygonGeometry.PolygonExtensions.TryJoinPaths(seg, newSegX0.EndLeftPath, out var point))
                            {
                                item.EndPath = point;
                                newSegX0.EndPartner = point;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Def marks a clipped-piece endpoint, Left marks a crossing with a cross line, and Right
        /// marks an end of an unclipped line on the cutPoint outline.
        /// </summary>
        private enum PointKind { Def, Left, Right };

        /// <summary>
        /// Returns the piece that starts within 10,000 of point and heads toward larger X. A piece
        /// that ends there heading toward smaller X is reversed in place, which changes it for
        /// every later lookup. Returns null if there is no match.
        /// </summary>
        private Polygon2 FindPathStartingAt(PolygonSet path, LongPair point)
        {
            foreach (Polygon2 subPath in path)
            {
                if (PolygonGeometry.PolygonExtensions.SquaredDistanceTo(subPath.First(), point) < 1e8 &&
                    subPath.First().First < subPath.Last().First) { return subPath; }

                if (PolygonGeometry.PolygonExtensions.SquaredDistanceTo(subPath.Last(), point) < 1e8 &&
                    subPath.First().First > subPath.Last().First)
                { subPath.Reverse(); return subPath; }
            }
            return null;
        }

        /// <summary>
        /// Returns the piece that ends within 10,000 of point, reversing in place one that starts
        /// there instead. Returns null if there is no match.
        /// </summary>
        private Polygon2 FindPathEndingAt(PolygonSet path, LongPair point)
        {
            foreach (Polygon2 subPath in path)
            {
                if (PolygonGeometry.PolygonExtensions.SquaredDistanceTo(subPath.Last(), point) < 1e8) { return subPath; }
                if (PolygonGeometry.PolygonExtensions.SquaredDistanceTo(subPath.First(), point) < 1e8) { subPath.Reverse(); return subPath; }
            }
            return null;
        }

        /// <summary>
        /// Extends each clipped piece along its column to the nearest Left or Right event, stepping
        /// over Def events. Pieces that then overlap are combined into one ConnectedSegment.
        /// </summary>
        private static Dictionary<long, List<ConnectedSegment>> BuildConnectedSegments(Dictionary<long, List<Segment>> yPos, Dictionary<long, List<long>> nulllines, Dictionary<long, List<Segment>> ypos2)
        {
            if (yPos.Count == 0)
                return new Dictionary<long, List<ConnectedSegment>>();

            Dictionary<long, List<ConnectedSegment>> result = new Dictionary<long, List<ConnectedSegment>>();

            foreach (var item in yPos) {
                // The direction of the column is taken from its first piece, and both the events
                // and the pieces are ordered along it.
                bool dir = item.Value.First().StartPoint.Second < item.Value.First().EndPoint.Second;
                var key = item.Key;
                // ypos2[key] must exist for every column in yPos.
                var actsegs = item.Value.SelectMany(s => new[] { s.StartPoint.Second, s.EndPoint.Second }).Select(p => new EdgeEvent(p, PointKind.Def))
                    .Concat(nulllines[key].Select(p => new EdgeEvent(p, PointKind.Left)))
                    .Concat(ypos2[key].SelectMany(s => new[] { s.StartPoint.Second, s.EndPoint.Second }).Select(p => new EdgeEvent(p, PointKind.Right)))
                    .OrderBy(s => dir ? s.Position : -s.Position)
                    .ToList();

                List<ConnectedSegment> newSegments = new List<ConnectedSegment>();

                foreach (var seg in item.Value.OrderBy(s => dir ? s.StartPoint.Second : -s.StartPoint.Second)) {
                    ConnectedSegment iris;
                    // A new ConnectedSegment is started unless the previous one already reaches
                    // past this piece's start, in which case this piece only extends that one's
                    // end.
                    if (!(newSegments.Any() && (dir ? newSegments.Last().Segment.EndPoint.Second > seg.StartPoint.Second : newSegments.Last().Segment.EndPoint.Second < seg.StartPoint.Second))) {
                        var fillSegment = new Segment(seg.StartPoint, seg.EndPoint);
                        fillSegment.Role = ExtrusionRole.Fill;
                        iris = new ConnectedSegment {
                            Segment = fillSegment
                        };
                        newSegments.Add(iris);
                        var y0 = seg.StartPoint.Second;
                        // The walk starts at the last event at or before y0 and moves backward
                        // until it meets a non-Def event. For example, with upward events Right 0,
                        // Left 30, Def 40, Def 60, Left 70 and Right 100, the piece 40→60 starts
                        // at Left 30.
                        for (int i = actsegs.FindIndex(p => (dir ? p.Position > y0 : p.Position < y0)) - 1; i >= 0; i--) {
                            iris.Segment.StartPoint = new LongPair(key, actsegs[i].Position);
                            iris.StartKind = actsegs[i].Kind;
                            if (actsegs[i].Kind != PointKind.Def) break;
                        }
                    } else iris = newSegments.Last();
                    var y1 = seg.EndPoint.Second;
                    // The walk starts at the first event at or after y1 and moves forward until it
                    // meets a non-Def event. In the same example, the end moves to Left 70, giving
                    // 30→70.
                    for (int i = actsegs.FindLastIndex(p => (dir ? p.Position < y1 : p.Position > y1)) + 1; i < actsegs.Count; i++) {
                        iris.Segment.EndPoint = new LongPair(key, actsegs[i].Position);
                        iris.EndKind = actsegs[i].Kind;
                        if (actsegs[i].Kind != PointKind.Def) break;
                    }
                }

                if (newSegments.Any()) result.Add(key, newSegments);
            }

            return result;
        }

        /// <summary>
        /// Turns a line generated in the crossAngle frame by the difference, so it lies in the
        /// angle frame used by all other geometry.
        /// </summary>
        void RotateToCross(Segment a)
        {
            a.Rotate(angle - crossAngle);
        }

        bool IsLongEnough(List<Segment> a)
        {
            return a.Sum(p => p.Length()) > MinPathLength * 1e7;
        }

        List<PathSegment> ToPathSegments(List<Segment> a)
        {
            return (from s in a select ToPathSegment(s)).ToList();
        }

        PathSegment ToPathSegment(Segment a)
        {
            // Rotates back to part coordinates with -angle and passes 1e+7 to Point3. The
            // segment's role becomes its feature, and PrintingArea becomes its tool.
            PathSegment segment = new PathSegment(new Point3(PolygonGeometry.PolygonExtensions.Rotate(a.StartPoint, -angle), 1e+7), new Point3(PolygonGeometry.PolygonExtensions.Rotate(a.EndPoint, -angle), 1e+7));
            segment.SetFeature(a.Role);
            segment.SetTool(PrintingArea);
            return segment;
        }

        /// <summary>
        /// A position along a column, with the kind of boundary found there.
        /// </summary>
        private class EdgeEvent
        {
            public readonly long Position;
            public readonly PointKind Kind;

            public EdgeEvent(long a, PointKind b)
            {
                Position = a;
                Kind = b;
            }
        }

        /// <summary>
        /// A stop along a column in BuildConnectorPaths, with the side paths that arrive from the
        /// left and leave to the right.
        /// </summary>
        private class PathNode
        {
            public readonly long Position;
            public readonly PointKind Kind;
            public readonly Polygon2 LeftPoints;
            public readonly Polygon2 RightPoints;

            public PathNode(long a, PointKind b, Polygon2 c = null, Polygon2 d = null)
            {
                Position = a;
                Kind = b;
                LeftPoints = c;
                RightPoints = d;
            }
        }

        /// <summary>
        /// A fill segment extended to its bounding events, with the side paths found for each end.
        /// </summary>
        private class ConnectedSegment
        {
            public Segment Segment;
            public PointKind StartKind;
            public PointKind EndKind;
            /// <summary>
            /// The Left paths arrive from the previous column, and the Right paths leave toward the
            /// next one.
            /// </summary>
            public Polygon2 StartLeftPath;
            public Polygon2 EndLeftPath;
            public Polygon2 StartRightPath;
            public Polygon2 EndRightPath;
            /// <summary>
            /// These hold the joined paths that leave from this segment's end (StartPath) and start
            /// (EndPath); ChainSegments uses StartPath as its connectors.
            /// </summary>
            public Polygon2 StartPath;
            public Polygon2 EndPath;
            /// <summary>
            /// These are set on the next column's segment to the same joined path that its
            /// neighbour stored as StartPath or EndPath.
            /// </summary>
            public Polygon2 StartPartner;
            public Polygon2 EndPartner;
        }
    }
}
