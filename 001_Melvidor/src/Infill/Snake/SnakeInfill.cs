/*
 * Builds zigzag infill paths for sliced polygon sets, and also picks which filler object serves
 * each contour role. Fill rotates the polygons by the fill angle and cuts them with vertical scan
 * lines Spacing apart. Each pair of crossings becomes a Fill segment, and the split boundary edges
 * become FillConnector segments. Depending on CloseLoops, either only the fills are kept or the
 * pieces are walked into one chained list. Short segments and short paths are then dropped, the
 * result is rotated back and grouped into paths of touching segments, and each path is turned into
 * PathSegment geometry. When the bridgeInfill field is set, long connectors running along the scan
 * direction become shifted tapered copies, and later passes reroute connectors that double back;
 * PatternOrigin is instance state rewritten by every call.
 */
using PolygonSets;
using System;
using System.Collections.Generic;
using System.Linq;
using LongGeometry.Segments;
using LongGeometry;
using NestingFill;
using PathRouting;
using PolygonGeometry;
using Printing.Enums;
using Printing.Extrusion;
using Slicing.SkeletonInfill;
using Tapering;
namespace Infill.Snake {
    /// <summary>
    /// Implements INestingFiller, working in integer units where 1.0 of a configured length becomes
    /// 10,000,000, as the scaling in the constructor and factories shows.
    /// </summary>
    public class SnakeInfill : INestingFiller {
        /// <summary>
        /// Distance between scan lines in units. Zero or less makes Fill, CreatePaths and
        /// GenerateInfillLines return empty lists.
        /// </summary>
        protected long Spacing;
        /// <summary>
        /// When false, GenerateInfillLines returns only Fill segments and CollectPaths skips
        /// AddRemainingConnectors.
        /// </summary>
        protected readonly bool CloseLoops;
        protected readonly double MinSegmentLength;
        /// <summary>
        /// Paths whose summed length is at or below this are discarded by CollectPaths.
        /// </summary>
        protected readonly double MinPathLength;
        /// <summary>
        /// Lets the walk in GenerateInfillLines continue along a segment that ends at the current
        /// point, traversing it backwards.
        /// </summary>
        protected readonly bool AllowSecondaryMatch;
        /// <summary>
        /// Makes the walk start at the first sorted piece instead of the first fill, run until
        /// every piece is used, and trim only leftward connectors at dead ends.
        /// </summary>
        protected readonly bool StartFromEdge;
        /// <summary>
        /// When false, scan lines snap to a global grid of Spacing multiples plus 10,000 units
        /// instead of starting just inside the left edge.
        /// </summary>
        protected readonly bool AlignPattern;
        /// <summary>
        /// When true, the direction of the first column comes from the parity of its grid index;
        /// columns alternate direction either way.
        /// </summary>
        protected readonly bool AlternateDirection;
        protected readonly ContourType PrintingArea;
        /// <summary>
        /// A near-vertical connector must be longer than this before FilterConnector replaces it or
        /// dead-end trimming keeps it.
        /// </summary>
        protected readonly double MinLongSegment;
        /// <summary>
        /// A computed shift smaller than this is not applied: FilterConnector drops the connector
        /// and CalculateDif leaves the X unchanged.
        /// </summary>
        protected readonly double MinConnectorLength;
        /// <summary>
        /// Added to the distance before halving and subtracted again afterwards, in both
        /// FilterConnector and CalculateDif.
        /// </summary>
        protected readonly long ConnectorOffset;
        /// <summary>
        /// X of the first scan line from the latest GenerateInfillLines call.
        /// RemoveOverlappingSegments measures scan-line membership from it.
        /// </summary>
        protected long PatternOrigin;
        private readonly bool removeOverlappingConnectors;
        /// <summary>
        /// Stored in units after scaling, and compared with X differences between connector
        /// endpoints in FixAlternatingConnectors.
        /// </summary>
        private readonly double overlappingAngleTreshold;
        /// <summary>
        /// Enables FilterConnector, the three overlap passes and AddRemainingConnectors.
        /// </summary>
        private readonly bool bridgeInfill;
        /// <summary>
        /// Arguments feed fields by position, and several fields differ in name from their
        /// parameters: _increasing sets AllowSecondaryMatch, __SUPPORT_LITE sets StartFromEdge,
        /// _startJumpPositiveX sets AlignPattern, _createConnectors sets AlternateDirection, and
        /// _SMALL_INFILL_INCREMENT sets MinLongSegment. The field is what governs behaviour.
        /// Spacing, ConnectorOffset and the threshold are scaled by 10,000,000, while
        /// MinLongSegment and MinConnectorLength are stored as passed; the factories here pass
        /// those two already scaled.
        /// </summary>
        public SnakeInfill(double _infillIncrement, bool _shouldRemoveFirstSegment, double _minSegmentLength, double _minSnakeLength, bool _increasing, bool __SUPPORT_LITE, bool _startJumpPositiveX, bool _createConnectors, ContourType _printingArea, bool _removeOverlappingConnectors, bool _bridgeInfill, double _SMALL_INFILL_INCREMENT, double _SMALL_INFILL_MIN_WIDTH, double _SMALL_INFILL_OFFSET, double _overlappingAngleTreshold = 0.01) : base() {
            // The cast truncates: an increment of 0.5 gives Spacing 5,000,000. A negative
            // increment gives a negative Spacing, so every fill from that instance is empty.
            Spacing = (long)(_infillIncrement * 10000000);
            CloseLoops = _shouldRemoveFirstSegment;
            MinSegmentLength = _minSegmentLength;
            MinPathLength = _minSnakeLength;
            AllowSecondaryMatch = _increasing;
            StartFromEdge = __SUPPORT_LITE;
            AlternateDirection = _createConnectors;
            PrintingArea = _printingArea;
            removeOverlappingConnectors = _removeOverlappingConnectors;
            overlappingAngleTreshold = _overlappingAngleTreshold * 10000000;
            bridgeInfill = _bridgeInfill;
            MinLongSegment = _SMALL_INFILL_INCREMENT;
            MinConnectorLength = _SMALL_INFILL_MIN_WIDTH;
            ConnectorOffset = (long)(_SMALL_INFILL_OFFSET * 10000000);
            AlignPattern = _startJumpPositiveX;
        }
        /// <summary>
        /// Builds a one-off filler and runs it. By position, createConnectors becomes CloseLoops,
        /// startFromEdge becomes AlignPattern, isSupport becomes AlternateDirection, and
        /// SUPPORT_LITE support becomes StartFromEdge. overlappingConnectorsOffset becomes the
        /// overlap threshold, while the bridge flag and the three small-infill values are false or
        /// zero. With the default offset of 0.0, FixAlternatingConnectors deletes nothing even when
        /// removeOverlappingConnectors is true, because its test is strict.
        /// </summary>
        public static List<List<PathSegment>> Fill(PolygonSet polygons, float increment, bool createConnectors, float fillAlpha, Melvidor.Configuration.Configuration configuration, bool removeOverlappingConnectors = false, bool isSupport = false, bool startFromEdge = false, ContourType printingArea = ContourType.Unknown, double overlappingConnectorsOffset = 0.0) {
            double units = 10000000;
            double minSegmentLength = configuration.InfillMinimalSegmentLength * units;
            double minSnakeLength = configuration.InfillMinimalSnakeLength * units;
            bool increasing = increment >= 0f;
            bool _SUPPORT_LITE = isSupport && configuration.SUPPORT_LITE;
            return new SnakeInfill(increment, createConnectors, minSegmentLength, minSnakeLength, increasing, _SUPPORT_LITE, startFromEdge, isSupport, printingArea, removeOverlappingConnectors, false, 0.0, 0.0, 0.0, overlappingConnectorsOffset).Fill(polygons, (double)fillAlpha);
        }
        /// <summary>
        /// Most roles set an increment and break out to the SnakeInfill built at the end. Small
        /// roles return an InfillGenerator, the bridge and support-interface roles return their own
        /// SnakeInfill, and support interface with small infill configured returns a
        /// ConnectorRouter. Roles not listed throw ArgumentException.
        /// </summary>
        public static INestingFiller CreateInfillForRole(ContourType modelFillType, Melvidor.Configuration.PrintSettings printSettings, int layerIndex) {
            float infillIncrement;
            double minSegmentLength;
            double minSnakeLength;
            bool bridgeInfill = false;
            Melvidor.Configuration.Configuration cfg = printSettings.Configuration;
            // First-layer settings apply only to layer 0, and only when EnableFirstLayer is on.
            bool firstLayer = layerIndex == 0 && cfg.EnableFirstLayer;
            // This inner contour offset only widens the small-infill maximum widths. On the first
            // layer the no-raft value is taken only when there is no raft and the no-raft mode is
            // enabled.
            float offsetArea = firstLayer ? (cfg.EnableRaft || !cfg.EnableFirstLayerNoRaft ? cfg.FL_InnerContourOffset : cfg.FLNR_InnerContourOffset) : cfg.SL_InnerContourOffset; 
            bool useSmallInfill = false;
            // These defaults remain for roles that do not set them. Arriving as MaxValue in
            // MinLongSegment and MinConnectorLength, they make FilterConnector keep every
            // connector and CalculateDif apply no shift.
            double SMALL_INFILL_MIN_WIDTH = Double.MaxValue;
            double SMALL_INFILL_OFFSET = Double.MaxValue;
            double SMALL_INFILL_INCREMENT = 0;
            switch (modelFillType)
            {
                case ContourType.FirstLayerModelFill:
                    infillIncrement = printSettings.FirstLayerInfillIncrement;
                    minSegmentLength = cfg.InfillMinimalSegmentLength * 10000000;
                    minSnakeLength = cfg.InfillMinimalSnakeLength * 10000000;
                    break;
                case ContourType.VisibleDefBottomInfill:
                    infillIncrement = cfg.VDB_InfillIncrement;
                    minSegmentLength = cfg.InfillMinimalSegmentLength * 10000000;
                    minSnakeLength = cfg.InfillMinimalSnakeLength * 10000000;
                    break;
                case ContourType.VisibleTopInfill:
                    infillIncrement = printSettings.TopInfillIncrement;
                    minSegmentLength = cfg.InfillMinimalSegmentLength * 10000000;
                    minSnakeLength = cfg.InfillMinimalSnakeLength * 10000000;
                    // Only this role sets useSmallInfill before the final return, and that flag
                    // lands in the bridgeInfill field. So visible top infill is the role here that
                    // runs FilterConnector and the overlap passes.
                    useSmallInfill = true;
                    // In the final constructor call, the min width lands in MinConnectorLength,
                    // the offset value in MinLongSegment, and VT_InfillOffset in ConnectorOffset.
                    // Only the last is left for the constructor to scale.
                    SMALL_INFILL_MIN_WIDTH = cfg.VT_InfillSmallMinWidth * 10000000;
                    SMALL_INFILL_OFFSET = cfg.VT_InfillSmallMinLength * 10000000;
                    SMALL_INFILL_INCREMENT = cfg.VT_InfillOffset;
                    break;
                case ContourType.VisibleBottomInfill:
                    infillIncrement = printSettings.BottomInfillIncrement;
                    minSegmentLength = cfg.InfillMinimalSegmentLength * 10000000;
                    minSnakeLength = cfg.InfillMinimalSnakeLength * 10000000;
                    break;
                case ContourType.VisibleSmallInfill:
                    // VS_MinSnakeLength is passed here as configured, without the 10,000,000
                    // scaling the other roles apply.
                    var maxWidth = cfg.VS_MaxSmallWidth + offsetArea;
                    return new InfillGenerator(cfg.VS_MinSnakeLength, maxWidth, modelFillType);
                case ContourType.VisibleSmallTopInfill:
                    var maxWidth1 = cfg.VTS_MaxSmallWidth + offsetArea;
                    return new InfillGenerator(cfg.VS_MinSnakeLength, maxWidth1, modelFillType);
                case ContourType.VisibleSmallBridgeInfill:
                    var maxWidth2 = cfg.VTS_MaxSmallWidth + offsetArea;
                    return new InfillGenerator(cfg.VS_MinSnakeLength, maxWidth2, modelFillType);
                case ContourType.VisibleSmallBottomInfill:
                    var maxWidth3 = cfg.VBS_MaxSmallWidth + offsetArea;
                    return new InfillGenerator(cfg.VS_MinSnakeLength, maxWidth3, modelFillType);
                case ContourType.InvisibleInfill:
                    infillIncrement = cfg.IV_InfillIncrement;
                    minSegmentLength = cfg.InfillMinimalSegmentLength * 10000000;
                    minSnakeLength = cfg.InfillMinimalSnakeLength * 10000000;
                    break;
                case ContourType.BridgeInfill:
                    infillIncrement = cfg.BR_InfillIncrement;
                    minSegmentLength = cfg.InfillMinimalSegmentLength * 10000000;
                    minSnakeLength = cfg.InfillMinimalSnakeLength * 10000000;
                    bridgeInfill = true;
                    // By position: CloseLoops and AllowSecondaryMatch are true, AlignPattern takes
                    // bridgeInfill (true), and removeOverlappingConnectors is true. The
                    // bridgeInfill field takes useSmallInfill, which is false here. MinLongSegment
                    // and MinConnectorLength get the MaxValue defaults, ConnectorOffset is 0, and
                    // the threshold 0.05 scales to 500,000 units.
                    return new SnakeInfill(infillIncrement, true, minSegmentLength, minSnakeLength, true, false, bridgeInfill, false, modelFillType, true, useSmallInfill, SMALL_INFILL_OFFSET, SMALL_INFILL_MIN_WIDTH, SMALL_INFILL_INCREMENT, 0.05);
                case ContourType.SupportInterfaceInfill:
                    // On the first layer the support increment is multiplied by the first-layer
                    // support ratio.
                    var ff = cfg.EnableFirstLayer & firstLayer ? cfg.SS_InfillIncrement * cfg.FL_InfillIncrementSupportRatio : cfg.SS_InfillIncrement;
                    infillIncrement = ff;
                    minSegmentLength = cfg.InfillMinimalSegmentLength * 10000000;
                    minSnakeLength = cfg.InfillMinimalSnakeLength * 10000000;
                    // Small support infill needs both a positive maximum width and a positive
                    // maximum feed.
                    useSmallInfill = cfg.SS_SmallMaxWidth > 0 && cfg.SS_SmallMaxFeed > 0;
                    SMALL_INFILL_MIN_WIDTH = cfg.SS_SmallMinWidth * 10000000;
                    SMALL_INFILL_OFFSET = cfg.VS_MinSnakeLength * 10000000;
                    float maxInfillWidthInUnits = cfg.SS_SmallMaxWidth * 10000000;
                    if (useSmallInfill)
                    {
                        return new ConnectorRouter(ff, minSegmentLength, minSnakeLength, modelFillType, SMALL_INFILL_OFFSET, SMALL_INFILL_MIN_WIDTH, SMALL_INFILL_INCREMENT, maxInfillWidthInUnits, 0.01);
                    }
                    // CloseLoops is false here, so GenerateInfillLines returns only Fill segments
                    // and no connectors are walked.
                    return new SnakeInfill(ff, false, minSegmentLength, minSnakeLength, true, false, bridgeInfill, false, modelFillType, false, useSmallInfill, SMALL_INFILL_OFFSET, SMALL_INFILL_MIN_WIDTH, SMALL_INFILL_INCREMENT, 0.05);
                default:
                    // VisibleSmallInfillError and VisibleSmallBridgeWideInfill are not listed and
                    // reach this throw unless CreateInfillForLayer intercepts them first.
                    throw new ArgumentException("GetMutableInfill unsupported infill type: " + modelFillType);
            }
            // ascInfill feeds AllowSecondaryMatch, and useSmallInfill feeds the bridgeInfill
            // field, in the call below.
            var ascInfill = infillIncrement >= 0;
            return new SnakeInfill(infillIncrement, true, minSegmentLength, minSnakeLength, ascInfill, false, bridgeInfill, false, modelFillType, false, useSmallInfill, SMALL_INFILL_OFFSET, SMALL_INFILL_MIN_WIDTH, SMALL_INFILL_INCREMENT, 0);
        }
        /// <summary>
        /// Every small role, including the error and wide-bridge variants, gets a SnakeInfill built
        /// from the VS_Old settings and tagged VisibleSmallInfillError, with the bridge and
        /// small-infill features off. Other roles go to CreateInfillForRole, so through this method
        /// the InfillGenerator branches there are never reached.
        /// </summary>
        public static INestingFiller CreateInfillForLayer(ContourType modelFillType, Melvidor.Configuration.PrintSettings printSettings, int layerIndex)
        {
            if (modelFillType == ContourType.VisibleSmallInfill || modelFillType == ContourType.VisibleSmallTopInfill || modelFillType == ContourType.VisibleSmallBottomInfill || modelFillType == ContourType.VisibleSmallInfillError || modelFillType == ContourType.VisibleSmallBridgeInfill || modelFillType == ContourType.VisibleSmallBridgeWideInfill)
            {
                var cfg = printSettings.Configuration;
                var infillIncrement = cfg.VS_Old_Increment;
                var minSegmentLength = cfg.VS_Old_MinSegmentLength * 10000000;
                var minSnakeLength = cfg.VS_MinSnakeLength * 10000000;
                var ascInfill = infillIncrement >= 0;
                return new SnakeInfill(infillIncrement, true, minSegmentLength, minSnakeLength, ascInfill, false, false, false, ContourType.VisibleSmallInfillError, false, false, 0, 0, 0, 0);
            }
            return CreateInfillForRole(modelFillType, printSettings, layerIndex);
        }
        /// <summary>
        /// The angle is in degrees. Each path from CreatePaths becomes a list of PathSegment built
        /// for PrintingArea; a null or empty set, or a non-positive Spacing, yields an empty list.
        /// </summary>
        public virtual List<List<PathSegment>> Fill(PolygonSet filledPolygons, double angle) {
            if (filledPolygons == null || filledPolygons.Count == 0 || Spacing <= 0)
            {
                return new List<List<PathSegment>>();
            }
            var angleRad = angle * Math.PI / 180.0;
            return CreatePaths(filledPolygons, angleRad).Select(ConvertToPathSegments).ToList();
        }
        private List<List<Segment>> CreatePaths(PolygonSet filledPolygons, double angle) {
            if (Spacing <= 0)
            {
                return new List<List<Segment>>();
            }
            // Each polygon becomes a closed ring of edges. The modulo joins the last vertex back
            // to the first, so n points yield n edges.
            var segments = filledPolygons.Rotate(angle).SelectMany(pol => { return Enumerable.Select(pol, (p, i) => new Segment(p, pol[(i + 1) % pol.Count])); }).ToList();
            var segs = GenerateInfillLines(segments);
            // Works on single segments with MinSegmentLength; whole paths are filtered later by
            // CollectPaths with MinPathLength.
            RemoveShortSegments(segs, MinSegmentLength);
            if (removeOverlappingConnectors)
            {
                FixAlternatingConnectors(segs);
            }
            // Scan lines are vertical only in the rotated frame, so segments are turned back by
            // -angle before paths are assembled. Rotate is called for its effect on each segment.
            segs.ForEach(seg => seg.Rotate(-angle));
            return CollectPaths(segs, MinPathLength);
        }
        /// <summary>
        /// Scans runs of consecutive non-Fill segments, each run ended by a Fill. A run is deleted
        /// when some connector in it has a start or end X within overlappingAngleTreshold of the
        /// run's first connector, and that connector either moves right by less than 100,000 units
        /// or lies within 5 degrees of the Y axis. With a positive threshold the first connector
        /// matches itself. Runs after the last Fill are never pushed.
        /// </summary>
        private void FixAlternatingConnectors(List<Segment> segs)
        {
            Stack<Tuple<int, int>> itemsToDelete = new Stack<Tuple<int, int>>();
            int currentConnectorStart = -1;
            bool delete = false; 
            for (int i = 0; i < segs.Count; i++)
            {
                if (segs[i].Role == ExtrusionRole.Fill)
                {
                    if (delete) {
                        itemsToDelete.Push(new Tuple<int, int>(currentConnectorStart, i - currentConnectorStart));
                    }
                    delete = false;
                    currentConnectorStart = -1;
                }
                else
                {
                    if (currentConnectorStart == -1)
                    {
                        currentConnectorStart = i;
                    }
                    // Angle from the Y axis in degrees: atan2 of |dx| over |dy| gives 0 for a
                    // segment parallel to the scan lines and 90 across them. For example, dx 1 and
                    // dy 20 gives about 2.9.
                    var arcTan = Math.Atan2(Math.Abs(segs[i].EndPoint.First - segs[i].StartPoint.First), Math.Abs(segs[i].EndPoint.Second - segs[i].StartPoint.Second)) * 180d / Math.PI;
                    if (Math.Abs(segs[currentConnectorStart].EndPoint.First - segs[i].EndPoint.First) < overlappingAngleTreshold || Math.Abs(segs[currentConnectorStart].StartPoint.First - segs[i].StartPoint.First) < overlappingAngleTreshold) {
                        if (segs[i].StartPoint.First - segs[i].EndPoint.First > -100000 || arcTan < 5) {
                            delete = true;
                        }
                    }
                }
            }
            Tuple<int, int> toDelete;
            // Ranges were pushed in ascending order, so popping removes from the back and the
            // earlier start indices stay valid.
            while (itemsToDelete.TryPop(out toDelete)) {
                segs.RemoveRange(toDelete.Item1, toDelete.Item2);
            }
        }
        /// <summary>
        /// Splits segs into maximal runs whose consecutive segments share an exact endpoint. A run
        /// whose total length is at or below the limit is removed from segs itself, and scanning
        /// resumes at the same index; longer runs become paths. Example with limit 5: two touching
        /// segments of 2 and 2, then a separate 7. The first run totals 4 and is removed, and the 7
        /// is kept.
        /// </summary>
        protected virtual List<List<Segment>> CollectPaths(List<Segment> segs, double minSegmentLength) {
            // Start index of the current run in segs. It stays valid because only the current run
            // is ever removed.
            var lastIdx = 0;
            var i = 0;
            var snakes = new List<List<Segment>>();
            while (i < segs.Count)
            {
                var snakeLength = segs[i].Length();
                var snake = new List<Segment> { segs[i] };
                // Uses LongPair equality, so a gap of a single unit starts a new path.
                while (i < segs.Count - 1 && segs[i].EndPoint == segs[i + 1].StartPoint)
                {
                    snakeLength += segs[i + 1].Length();
                    snake.Add(segs[i + 1]);
                    i++; 
                }
                if (snakeLength <= minSegmentLength)
                {
                    segs.RemoveRange(lastIdx, i - lastIdx + 1);
                    i = lastIdx;
                }
                else
                {
                    i++;
                    lastIdx = i;
                    snakes.Add(snake);
                }
            }
            if (CloseLoops)
            {
                AddRemainingConnectors(snakes);
            }
            return snakes;
        }
        /// <summary>
        /// Active only with bridgeInfill. Paths that begin with a TaperedSegment are pulled out,
        /// and each is joined to another path when the nearest of the four endpoint pairings is
        /// closer than Spacing. Otherwise it is put back as a path of its own, where later pieces
        /// can join it. Joining reverses the piece when needed, and the gap is bridged by a
        /// TaperedSegment built with 0, 0 that carries the role of the piece's last segment.
        /// </summary>
        private void AddRemainingConnectors(List<List<Segment>> snakes)
        {
            if (!bridgeInfill)
            {
                return;
            }
            var cns = snakes.Where(x => x[0] is TaperedSegment).ToList();
            foreach (var cn in cns)
            {
                snakes.Remove(cn);
            }
            foreach (var cn in cns)
            {
                var closestIdx = -1;
                bool snakeBegin = false;
                bool smallSegmentBegin = false;
                // If no paths are left, minDist stays MaxValue, whose square root is far above
                // Spacing, so the piece is re-added alone.
                double minDist = Double.MaxValue;
                for (int i = 0; i < snakes.Count; i++)
                {
                    // The first flag means the other path's start is involved, the second that
                    // this piece's start is. A strict comparison keeps the earliest of equal
                    // distances.
                    RecalculateMinDistance(PolygonExtensions.SquaredDistanceTo(snakes[i].First().StartPoint, cn[0].StartPoint), true, true, ref minDist, ref closestIdx, ref snakeBegin, ref smallSegmentBegin, i);
                    RecalculateMinDistance(PolygonExtensions.SquaredDistanceTo(snakes[i].Last().EndPoint, cn[0].StartPoint), false, true, ref minDist, ref closestIdx, ref snakeBegin, ref smallSegmentBegin, i);
                    RecalculateMinDistance(PolygonExtensions.SquaredDistanceTo(snakes[i].First().StartPoint, cn.Last().EndPoint), true, false, ref minDist, ref closestIdx, ref snakeBegin, ref smallSegmentBegin, i);
                    RecalculateMinDistance(PolygonExtensions.SquaredDistanceTo(snakes[i].Last().EndPoint, cn.Last().EndPoint), false, false, ref minDist, ref closestIdx, ref snakeBegin, ref smallSegmentBegin, i);
                }
                if (Math.Sqrt(minDist) < Spacing)
                {
                    if (snakeBegin)
                    {
                        // Both starts are nearest: reversing the list and each segment makes the
                        // piece end at its old start, which is then linked to the path's start and
                        // prepended.
                        if (smallSegmentBegin)
                        {
                            cn.Reverse();
                            foreach (var per in cn)
                            {
                                per.Reverse();
                            }
                            cn.Add(new TaperedSegment(new Segment(cn.Last().EndPoint, snakes[closestIdx].First().StartPoint), 0, 0, cn.Last().Role));
                            snakes[closestIdx].InsertRange(0, cn);
                        }
                        else
                        {
                            // The piece's end is nearest the path's start, so it is linked and
                            // prepended without reversal.
                            cn.Add(new TaperedSegment(new Segment(cn.Last().EndPoint, snakes[closestIdx].First().StartPoint), 0, 0, cn.Last().Role));
                            snakes[closestIdx].InsertRange(0, cn);
                        }
                    }
                    else if (smallSegmentBegin)
                    {
                        // The path's end is nearest the piece's start, so a link is put at the
                        // front of the piece and the piece is appended.
                        cn.Insert(0, new TaperedSegment(new Segment(snakes[closestIdx].Last().EndPoint, cn[0].StartPoint), 0, 0, cn.Last().Role));
                        snakes[closestIdx].AddRange(cn);
                    }
                    else
                    {
                        // Both ends are nearest: the piece is reversed so it starts at its old
                        // end, then linked and appended.
                        cn.Reverse();
                        foreach (var per in cn)
                        {
                            per.Reverse();
                        }
                        cn.Insert(0, new TaperedSegment(new Segment(snakes[closestIdx].Last().EndPoint, cn[0].StartPoint), 0, 0, cn.Last().Role));
                        snakes[closestIdx].AddRange(cn);
                    }
                }
                else
                {
                    snakes.Add(cn);
                }
            }
        }
        /// <summary>
        /// Walks backwards from the last segment down to index 1, so index 0 is never removed and
        /// removals do not shift indices still to be visited. A short segment's gap is closed by
        /// moving a touching neighbour's endpoint onto it; when both sides touch, the shorter
        /// neighbour is the one stretched. Example: neighbours of 10 and 4 around a segment of 1
        /// leave the 4 now starting where the 1 began. A short segment touching neither side is
        /// simply removed.
        /// </summary>
        protected void RemoveShortSegments(List<Segment> segs, double smallSegmentLengthTheshold) {
            for (var i = segs.Count - 1; i > 0; i--)
            { 
                if (segs[i].Length() < smallSegmentLengthTheshold) {
                    if (segs[i].StartPoint.First == segs[i - 1].EndPoint.First && segs[i].StartPoint.Second == segs[i - 1].EndPoint.Second)
                    {
                        if (i < segs.Count - 1 && segs[i].EndPoint.First == segs[i + 1].StartPoint.First && segs[i].EndPoint.Second == segs[i + 1].StartPoint.Second)
                        {
                            if (segs[i + 1].Length() < segs[i - 1].Length())
                            {
                                segs[i + 1].StartPoint = segs[i].StartPoint;
                            }
                            else
                            {
                                segs[i - 1].EndPoint = segs[i].EndPoint;
                            }
                        }
                        else
                        {
                            // A stretched previous neighbour is tested again on the next iteration
                            // with its new length.
                            segs[i - 1].EndPoint = segs[i].EndPoint;
                        }
                    }
                    else if (i < segs.Count - 1 && segs[i].EndPoint.First == segs[i + 1].StartPoint.First && segs[i].EndPoint.Second == segs[i + 1].StartPoint.Second)
                    {
                        segs[i + 1].StartPoint = segs[i].StartPoint;
                    }
                    segs.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Works in the rotated frame with vertical scan lines. Boundary edges become FillConnector
        /// copies oriented left to right; at each line the crossings are sorted by Y and paired
        /// into Fill segments, and every crossed edge is split at its crossing, so fills and
        /// connectors share exact endpoints. Without CloseLoops only fills are returned. Otherwise
        /// the pieces are indexed by endpoint and walked into one chained list, and with
        /// bridgeInfill the overlap passes run on that list.
        /// </summary>
        protected List<Segment> GenerateInfillLines(List<Segment> segments) {
            if (Spacing <= 0) {
                return new List<Segment>();
            }
            if (segments == null || segments.Count == 0) {
                return new List<Segment>();
            }
            // Only start points are read. For the closed rings built by CreatePaths, every vertex
            // is the start of some edge.
            var minX = segments.Min(seg => seg.StartPoint.First);
            var maxX = segments.Max(seg => seg.StartPoint.First);
            var tempSegments = segments.Select(s => s.Clone() as Segment).ToList();
            tempSegments.ForEach(s => s.Role = ExtrusionRole.FillConnector);
            tempSegments.ForEach(s => { if (s.StartPoint.First > s.EndPoint.First) { s.Reverse(); } });
            // The first line sits 10,000 units to the right of the leftmost X, so it does not pass
            // through the leftmost vertex.
            PatternOrigin = minX + 10000;
            if (!AlignPattern) {
                // Snaps lines to a global grid. With Spacing 10,000,000 and minX 25,000,000 the
                // origin is 25,010,000 - 5,000,000 = 20,010,000, left of minX, so that first line
                // crosses nothing. For minX -25,000,000 the C# remainder is negative and the
                // origin becomes -19,990,000. Either way the lines fall at multiples of Spacing
                // plus 10,000.
                PatternOrigin -= minX % Spacing;
            }
            // A true ascInfill reverses the column's Fill. Without AlternateDirection the first
            // column is reversed; otherwise grid parity decides, and origin 20,010,000 gives index
            // 2, which is even, so it is reversed. The flag flips after every line, including
            // lines that cross nothing.
            var ascInfill = !AlternateDirection || PatternOrigin / Spacing % 2 == 0;
            for (var x = PatternOrigin; x < maxX; x += Spacing)
            {
                // An edge counts when MinX <= x < MaxX, so a vertex lying on the line is counted
                // only for an edge leaving it to the right, and vertical edges are never picked.
                // Only connectors are tested, so fills added earlier are excluded.
                var pts = tempSegments.Where(seg => seg.Role == ExtrusionRole.FillConnector && seg.MaxX > x && !(seg.MinX > x)).Select(seg => new Tuple<LongPair, Segment>(new LongPair(x, seg.InterpolateY(x)), seg)).OrderBy(pt => pt.Item1.Second).ToList();
                // Sorted crossings pair as 0-1, 2-3 and so on, and with an odd count the last one
                // stays unpaired. Each Fill runs from lower to higher Y unless ascInfill reverses
                // it.
                for (var i = 0; i < pts.Count - 1; i += 2)
                {
                    var seg = new Segment(pts[i].Item1, pts[i + 1].Item1);
                    seg.Role = ExtrusionRole.Fill;
                    if (ascInfill)
                    {
                        seg.Reverse();
                    }
                    tempSegments.Add(seg);
                }
                // Each crossed edge is replaced by its two halves, which keep its Reversed flag.
                // Later lines see the halves, and the crossing becomes a shared endpoint with the
                // new Fill.
                foreach (var pt in pts)
                {
                    var seg = new Segment(pt.Item2.StartPoint, pt.Item1);
                    seg.Role = ExtrusionRole.FillConnector;
                    seg.Reversed = pt.Item2.Reversed;
                    var seg1 = new Segment(pt.Item1, pt.Item2.EndPoint);
                    seg1.Role = ExtrusionRole.FillConnector;
                    seg1.Reversed = pt.Item2.Reversed;
                    tempSegments.Remove(pt.Item2);
                    tempSegments.Add(seg);
                    tempSegments.Add(seg1);
                }
                ascInfill = !ascInfill;
            }
            // KeepFillSegments is virtual, so subclasses decide what survives when loops are not
            // closed.
            if (!CloseLoops)
            {
                return KeepFillSegments(tempSegments);
            }
            // Zero-length pieces, such as a half split exactly at an edge's left end, are dropped
            // before indexing.
            tempSegments.RemoveAll(s => s.StartPoint.First == s.EndPoint.First && s.StartPoint.Second == s.EndPoint.Second);
            if (tempSegments.All(s => s.Role != ExtrusionRole.Fill))
            {
                return new List<Segment>();
            }
            // Re-orients pieces left to right. Vertical fills keep their column direction because
            // both X values are equal.
            tempSegments.ForEach(s => { if (s.StartPoint.First > s.EndPoint.First) { s.Reverse(); } });
            // Ordering by X midpoint (the sum of the ends), then by start Y, fixes where the walk
            // begins and which fill is taken after a dead end.
            tempSegments = tempSegments.OrderBy(s => s.StartPoint.First + s.EndPoint.First).ThenBy(s => s.StartPoint.Second).ToList();
            // Nested maps from X to Y to the unused pieces starting (P0) or ending (P1) at that
            // point. Unregister prunes empty entries, so a present P0 key always has at least one
            // piece.
            var unusedP0XY = new Dictionary<long, Dictionary<long, List<Segment>>>();
            var unusedP1XY = new Dictionary<long, Dictionary<long, List<Segment>>>();
            tempSegments.ForEach(s => Register2XYSegment(s, unusedP0XY, unusedP1XY));
            var currentPos = StartFromEdge ? tempSegments.First().StartPoint : tempSegments.First(p => p.Role == ExtrusionRole.Fill).StartPoint;
            var result = new List<Segment>();
            // Counts fills not yet walked. Without StartFromEdge the walk stops when this reaches
            // zero, leaving unused connectors in tempSegments.
            var unusedCount = tempSegments.Count(p => p.Role == ExtrusionRole.Fill);
            // Starts as every piece. Walked and filtered pieces are taken out below, leaving
            // unused connectors for RemoveOverlappingSegments.
            var remaining = new List<Segment>(tempSegments);
            while (StartFromEdge && tempSegments.Count > 0 || !StartFromEdge && unusedCount > 0) {
                bool changed = false;
                Segment found = null;
                var currentYDict = unusedP0XY.ContainsKey(currentPos.First) && unusedP0XY[currentPos.First].ContainsKey(currentPos.Second) ? unusedP0XY[currentPos.First][currentPos.Second] : null;
                if (currentYDict != null)
                {
                    // A fill starting here is preferred over a connector.
                    found = currentYDict.FirstOrDefault(s => s.Role == ExtrusionRole.Fill) ?? currentYDict.First();
                }
                else if (AllowSecondaryMatch)
                {
                    // Secondary match: a piece ending here is taken and traversed backwards, and
                    // changed marks it for reversal once it has been added.
                    var currentYDict2 = unusedP1XY.ContainsKey(currentPos.First) && unusedP1XY[currentPos.First].ContainsKey(currentPos.Second) ? unusedP1XY[currentPos.First][currentPos.Second] : null;
                    if (currentYDict2 != null && currentYDict2.Count > 0)
                    {
                        found = currentYDict2.First();
                        changed = true;
                    }
                }
                if (found == null)
                {
                    // At a dead end, trailing connectors are dropped back to the last fill.
                    // Trimming stops at a near-vertical TaperedSegment longer than MinLongSegment.
                    if (!StartFromEdge)
                    {
                        while (result.Count > 0 && result.Last().Role != ExtrusionRole.Fill && (!(result.Last() is TaperedSegment) || !(Math.Abs(result.Last().StartPoint.First - result.Last().EndPoint.First) < 10000 && result.Last().Length() > MinLongSegment)))
                        {
                            result.RemoveAt(result.Count - 1);
                        }
                    }
                    else
                    {
                        // With StartFromEdge only connectors running leftwards are trimmed, with
                        // the same tapered exception.
                        while (result.Count > 0 && result.Last().Role != ExtrusionRole.Fill && result.Last().EndPoint.First < result.Last().StartPoint.First && !(result.Last() is TaperedSegment && Math.Abs(result.Last().StartPoint.First - result.Last().EndPoint.First) < 10000 && result.Last().Length() > MinLongSegment))
                        {
                            result.RemoveAt(result.Count - 1);
                        }
                    }
                    // With StartFromEdge the walk ends once every fill is used, even if connectors
                    // remain.
                    if (StartFromEdge && unusedCount == 0)
                        break;
                    // Already standing at the end of the result: the walk jumps to the first
                    // remaining fill in sorted order, leaving a gap that CollectPaths later splits
                    // on. Otherwise it retries from the trimmed end.
                    if (currentPos.First == result.Last().EndPoint.First && currentPos.Second == result.Last().EndPoint.Second)
                        found = tempSegments.First(p => p.Role == ExtrusionRole.Fill);
                    else
                    {
                        currentPos = result.Last().EndPoint;
                        continue;
                    }
                }
                if (found.Role == ExtrusionRole.Fill)
                {
                    unusedCount--; 
                }
                tempSegments.Remove(found);
                Unregister2XYSegment(found, unusedP0XY, unusedP1XY);
                // FilterConnector may turn a long near-vertical connector into three tapered
                // pieces or into nothing, but the original piece leaves the index either way.
                result.AddRange(FilterConnector(found, out var remain));
                // The reversal happens after the add, so when FilterConnector returned the piece
                // itself, the copy in result is reversed too. currentPos then becomes its original
                // start.
                if (changed)
                {
                    found.Reverse();
                }
                currentPos = found.EndPoint;
            }
            // Connectors that were never walked still go through FilterConnector. Only their
            // shifted middle piece, if one is produced, is appended to the result.
            foreach (var seg1 in tempSegments)
            {
                FilterConnector(seg1, out var remain);
                if (remain != null)
                {
                    remaining.Remove(seg1);
                    result.Add(remain);
                }
            }
            remaining.RemoveAll(p => result.Contains(p)); 
            // The three passes run in this order on the chained result. The last one also gets the
            // unused connectors and PatternOrigin, which tell it which X values lie on scan lines.
            if (bridgeInfill)
            {
                RemoveTwinOverlappingConnectors(result);
                RemoveThriceOverlappingConnectors(result);
                RemoveOverlappingSegments(result, remaining.Where(p => p.Role == ExtrusionRole.FillConnector).ToList(), PatternOrigin);
            }
            return result;
        }
        protected virtual List<Segment> KeepFillSegments(List<Segment> result) {
            return result.Where(p => p.Role == ExtrusionRole.Fill).ToList();
        }
        /// <summary>
        /// Looks among unused connectors for chains that leave a scan line and come back to the
        /// same line. A chain starts at a connector with an endpoint on a line, where (X -
        /// offsetX2) is divisible by Spacing, and is oriented to begin there. It grows through
        /// connectors touching its tip exactly, each flipped to continue it. A chain that returns
        /// to its starting line is rerouted with AddConnectorEnds and appended to infillSegments,
        /// unless some infill segment already joins its two ends within a squared distance of 10.
        /// Reaching a different line ends the chain unused.
        /// </summary>
        private void RemoveOverlappingSegments(List<Segment> infillSegments, List<Segment> connectorSegments, long offsetX2)
        {
            List<Segment> removedConnectors = new List<Segment>();
            for (int i = 0; i < connectorSegments.Count; i++)
            {
                if (!removedConnectors.Contains(connectorSegments[i]))
                {
                    // The C# remainder keeps the dividend's sign, but only zero is tested, so X
                    // values left of offsetX2 also qualify.
                    long xOffset = (connectorSegments[i].StartPoint.First - offsetX2) % Spacing;
                    if (xOffset == 0 || (connectorSegments[i].EndPoint.First - offsetX2) % Spacing == 0)
                    {
                        // start is the chain's moving tip; end is the point where the chain left
                        // the line.
                        LongPair start = xOffset == 0 ? connectorSegments[i].EndPoint : connectorSegments[i].StartPoint;
                        LongPair end = xOffset == 0 ? connectorSegments[i].StartPoint : connectorSegments[i].EndPoint;
                        if (xOffset != 0)
                        {
                            // Reversing makes the segment begin on the line and end at the tip.
                            connectorSegments[i].Reverse();
                        }
                        List<Segment> connectors = new List<Segment>();
                        connectors.Add(connectorSegments[i]);
                        var addNew = true;
                        while (addNew)
                        {
                            addNew = false;
                            // After each match the inner loop breaks and addNew restarts it from j
                            // = 0, so every connector is tried again against the new tip.
                            for (int j = 0; j < connectorSegments.Count; j++)
                            {
                                if (!connectors.Contains(connectorSegments[j]))
                                {
                                    var wasEqual = false;
                                    LongPair nextP1 = default(LongPair);
                                    if (PolygonExtensions.SquaredDistanceTo(connectorSegments[j].StartPoint, start) == 0)
                                    {
                                        nextP1 = connectorSegments[j].EndPoint;
                                        start = connectorSegments[j].EndPoint;
                                        wasEqual = true;
                                    }
                                    else if (PolygonExtensions.SquaredDistanceTo(connectorSegments[j].EndPoint, start) == 0)
                                    {
                                        nextP1 = connectorSegments[j].StartPoint;
                                        start = connectorSegments[j].StartPoint;
                                        // Reversed in place so the chain reads in order, and the
                                        // reversal persists in connectorSegments.
                                        connectorSegments[j].Reverse();
                                        wasEqual = true;
                                    }
                                    if (wasEqual)
                                    {
                                        connectors.Add(connectorSegments[j]);
                                        var offSet = (nextP1.First - offsetX2) % Spacing;
                                        if (end.First == nextP1.First && offSet == 0)
                                        {
                                            // Members of a closed chain are skipped later as
                                            // starting connectors.
                                            removedConnectors.AddRange(connectors);
                                            LongPair connectorB = connectors.First().StartPoint;
                                            LongPair connectorE = connectors.Last().EndPoint;
                                            bool cont = false;
                                            for (int jj = 0; jj < infillSegments.Count; jj++)
                                            {
                                                if (PolygonExtensions.SquaredDistanceTo(infillSegments[jj].StartPoint, connectorB) < 10
                                                    && PolygonExtensions.SquaredDistanceTo(infillSegments[jj].EndPoint, connectorE) < 10
                                                    || PolygonExtensions.SquaredDistanceTo(infillSegments[jj].EndPoint, connectorB) < 10
                                                    && PolygonExtensions.SquaredDistanceTo(infillSegments[jj].StartPoint, connectorE) < 10)
                                                {
                                                    cont = true;
                                                    connectors.Clear();
                                                    break;
                                                }
                                            }
                                            if (cont)
                                            { 
                                                break;
                                            }
                                            var newCSegs = AddConnectorEnds(connectors, nextP1.First);
                                            infillSegments.AddRange(newCSegs);
                                            break;
                                        }
                                        else if (offSet == 0)
                                        {
                                            break;
                                        }
                                        addNew = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Follows each Fill segment's trailing connectors up to the next Fill at a different X. If
        /// the run moves both left and right, or is longer than three Spacings, it is rebuilt with
        /// AddConnectorEnds around the previous fill's column or the next one. A TaperedSegment
        /// resets all tracking, so pieces already rerouted are not revisited.
        /// </summary>
        private void RemoveThriceOverlappingConnectors(List<Segment> infillSegments)
        {
            bool leftViolation = false; 
            bool rightViolation = false; 
            int leftTransitionIdx = -1; 
            int rightTransitionIdx = -1;
            bool? transition = null; 
            long lastXSegmentStart = -1;
            int lastXSegmentIdx = -1;
            double lastXSegmentConnLen = 0;
            for (int i = 0; i < infillSegments.Count; i++)
            {
                if (infillSegments[i] is TaperedSegment)
                {
                    lastXSegmentIdx = -1;
                    lastXSegmentStart = -1;
                    leftTransitionIdx = -1;
                    rightTransitionIdx = -1;
                    leftViolation = false;
                    rightViolation = false;
                    lastXSegmentConnLen = 0;
                    continue;
                }
                // Example: with Spacing 10,000,000, a run longer than 30,000,000 qualifies even
                // when it moves in one direction only.
                bool bothViolation = leftViolation && rightViolation || lastXSegmentConnLen > Spacing * 3;
                if ((lastXSegmentStart != infillSegments[i].StartPoint.First) && bothViolation && lastXSegmentIdx != -1 && infillSegments[i].Role == ExtrusionRole.Fill)
                {
                    List<Segment> connectorSegsToSplit;
                    // Without both transition points the whole run is rerouted; otherwise the turn
                    // angles at its two ends pick which part is.
                    if (leftTransitionIdx == -1 || rightTransitionIdx == -1)
                    {
                        connectorSegsToSplit = infillSegments.GetRange(lastXSegmentIdx + 1, i - lastXSegmentIdx - 1);
                    }
                    else
                    {
                        // Angles are folded into 0..π. If the start angle is smaller, the part
                        // from leftTransitionIdx up to the fill is used; otherwise the part before
                        // rightTransitionIdx is used.
                        var fixFromBegin = PolygonExtensions.AngleBetween(infillSegments[lastXSegmentIdx].StartPoint, infillSegments[lastXSegmentIdx + 1].StartPoint, infillSegments[lastXSegmentIdx + 1].EndPoint); 
                        if (fixFromBegin > Math.PI)
                        {
                            fixFromBegin = 2 * Math.PI - fixFromBegin;
                        }
                        var fixFromEnd = PolygonExtensions.AngleBetween(infillSegments[i - 1].StartPoint, infillSegments[i - 1].EndPoint, infillSegments[i].EndPoint);
                        if (fixFromEnd > Math.PI)
                        {
                            fixFromEnd = 2 * Math.PI - fixFromEnd;
                        }
                        if (fixFromBegin < fixFromEnd)
                        {
                            connectorSegsToSplit = infillSegments.GetRange(leftTransitionIdx, i - leftTransitionIdx);
                        }
                        else
                        {
                            connectorSegsToSplit = infillSegments.GetRange(lastXSegmentIdx + 1, rightTransitionIdx - lastXSegmentIdx - 1);
                        }
                    }
                    // isGoingLeft means the last fill runs toward +Y. If that matches whether +Y
                    // connector length dominates, the reroute goes around the fill's own X,
                    // otherwise around X + Spacing.
                    bool isGoingLeft = infillSegments[lastXSegmentIdx].EndPoint.Second - infillSegments[lastXSegmentIdx].StartPoint.Second > 0;
                    double connectorsLengthLeft = connectorSegsToSplit.Where(p => p.EndPoint.Second - p.StartPoint.Second >= 0).Sum(p => p.Length());
                    double connectorsLengthRight = connectorSegsToSplit.Where(p => p.EndPoint.Second - p.StartPoint.Second < 0).Sum(p => p.Length());
                    var newSegs = AddConnectorEnds(connectorSegsToSplit, isGoingLeft == connectorsLengthLeft > connectorsLengthRight ? infillSegments[lastXSegmentIdx].EndPoint.First : infillSegments[lastXSegmentIdx].EndPoint.First + Spacing);
                    // The whole run between the two fills is replaced by the rerouted part, so
                    // connectors outside a chosen sub-range are not kept.
                    infillSegments.RemoveRange(lastXSegmentIdx + 1, i - lastXSegmentIdx - 1);
                    infillSegments.InsertRange(lastXSegmentIdx + 1, newSegs);
                    // i lands on the triggering fill and the loop increment steps past it. With
                    // lastXSegmentIdx reset, connectors after it are ignored until another fill
                    // appears.
                    i = lastXSegmentIdx + newSegs.Count + 1;
                    lastXSegmentIdx = -1;
                }
                else if (lastXSegmentIdx != -1 && infillSegments[i].Role == ExtrusionRole.FillConnector)
                {
                    // transition records the direction of the latest connector, and
                    // rightTransitionIdx moves to each connector where that direction flips.
                    if (infillSegments[i].StartPoint.First > infillSegments[i].EndPoint.First && transition.HasValue && !transition.Value)
                    {
                        transition = true;
                        rightTransitionIdx = i;
                    }
                    else if (infillSegments[i].StartPoint.First < infillSegments[i].EndPoint.First && transition.HasValue && transition.Value)
                    {
                        transition = false;
                        rightTransitionIdx = i;
                    }
                    // leftTransitionIdx is set at the connector where the second of the two
                    // directions first appears.
                    if (!leftViolation && infillSegments[i].StartPoint.First > infillSegments[i].EndPoint.First)
                    {
                        leftViolation = true;
                        transition = true;
                        rightTransitionIdx = i;
                        if (rightViolation) {
                            leftTransitionIdx = i;
                        }
                    }
                    else if (!rightViolation && infillSegments[i].StartPoint.First < infillSegments[i].EndPoint.First)
                    {
                        rightViolation = true;
                        transition = false;
                        rightTransitionIdx = i;
                        if (leftViolation) { 
                            leftTransitionIdx = i;
                        }
                    }
                    lastXSegmentConnLen += infillSegments[i].Length();
                }
                else if (infillSegments[i].Role == ExtrusionRole.Fill)
                {
                    lastXSegmentIdx = i;
                    leftViolation = false;
                    rightViolation = false;
                    lastXSegmentStart = infillSegments[i].StartPoint.First;
                    rightTransitionIdx = -1;
                    leftTransitionIdx = -1;
                    lastXSegmentConnLen = 0;
                }
            }
        }
        /// <summary>
        /// When two Fill segments with the same start X follow each other, the connectors between
        /// them double back to one column. They are rerouted by AddConnectorEnds around that X.
        /// With no connectors between, the empty run changes nothing.
        /// </summary>
        private void RemoveTwinOverlappingConnectors(List<Segment> infillSegments)
        {
            int lastXSegmentIdx = -1;
            long lastXSegmentStart = -1;
            for (int i = 0; i < infillSegments.Count; i++)
            {
                if (lastXSegmentStart == infillSegments[i].StartPoint.First && infillSegments[i].Role == ExtrusionRole.Fill)
                {
                    var part = AddConnectorEnds(infillSegments.GetRange(lastXSegmentIdx + 1, i - lastXSegmentIdx - 1), lastXSegmentStart);
                    infillSegments.RemoveRange(lastXSegmentIdx + 1, i - lastXSegmentIdx - 1); 
                    infillSegments.InsertRange(lastXSegmentIdx + 1, part);
                    // i now indexes the second fill, which becomes the reference; the loop
                    // increment then moves past it.
                    i = lastXSegmentIdx + part.Count + 1;
                    if (infillSegments[i].Role == ExtrusionRole.Fill)
                    {
                        lastXSegmentIdx = i;
                        lastXSegmentStart = infillSegments[i].StartPoint.First;
                    }
                }
                else if (infillSegments[i].Role == ExtrusionRole.Fill)
                {
                    lastXSegmentIdx = i;
                    lastXSegmentStart = infillSegments[i].StartPoint.First;
                }
            }
        }
        /// <summary>
        /// Without bridgeInfill every segment passes through unchanged. A near-vertical
        /// FillConnector (X differing by under 10,000) longer than MinLongSegment is moved sideways
        /// toward the middle of its column and split into three pieces, and the shifted middle
        /// piece is also returned through remain. If there is too little room, an empty list is
        /// returned and remain stays null.
        /// </summary>
        private List<Segment> FilterConnector(Segment s, out Segment remain) {
            remain = null;
            if (!bridgeInfill)
            {
                return new List<Segment> { s };
            }
            if (s.Role == ExtrusionRole.FillConnector && Math.Abs(s.StartPoint.First - s.EndPoint.First) < 10000 && s.Length() > MinLongSegment)
            {
                 // upRight combines the Y direction with the Reversed flag, and it picks the
                 // neighbouring grid line and the sign of the shift.
                 var upRight = s.StartPoint.Second > s.EndPoint.Second ^ !s.Reversed;
                 // offsetLeft is X mod Spacing, made non-negative because C# % is negative for
                 // negative X. nextX is the grid multiple at or below X when upRight, and the next
                 // one above otherwise. The grid here is plain multiples of Spacing, not
                 // PatternOrigin.
                 var offsetLeft = s.StartPoint.First % Spacing; 
                 if (s.StartPoint.First < 0)
                 {
                     offsetLeft = Spacing + offsetLeft;
                 }
                 var nextX = upRight ? s.StartPoint.First - offsetLeft : s.StartPoint.First + Spacing - offsetLeft;
                 // Example: Spacing 10,000,000, ConnectorOffset 0, X 23,000,000, not upRight. Then
                 // offsetLeft is 3,000,000, nextX is 30,000,000, and distX is 7,000,000 -
                 // 5,000,000 = 2,000,000. Halved to 1,000,000, the copy moves right to X
                 // 24,000,000.
                 var distX = Math.Abs(s.StartPoint.First - nextX) - Spacing / 2 + ConnectorOffset;
                 if (distX < MinConnectorLength)
                 {
                     return new List<Segment>();
                 }
                 distX /= 2;
                 var dif = distX - ConnectorOffset;
                 dif = upRight? -dif : dif;
                 var p1 = new LongPair(s.StartPoint.First + dif, s.StartPoint.Second);
                 var p2 = new LongPair(s.EndPoint.First + dif, s.EndPoint.Second);
                 var newConn = new TaperedSegment(new Segment(p1, p2), distX, distX);
                 newConn.Role = s.Role;
                 remain = newConn;
                 var conns = new List<Segment>();
                 // The first link is built from the original start to the shifted start, and the
                 // last from the original end to the shifted end. Both are built with 0, 0 and
                 // given the FillConnector role.
                 conns.Add(new TaperedSegment(new Segment(s.StartPoint, p1), 0, 0)); 
                 conns.Last().Role = ExtrusionRole.FillConnector;
                 conns.Add(remain);
                 conns.Add(new TaperedSegment(new Segment(s.EndPoint, p2), 0, 0)); 
                 conns.Last().Role = ExtrusionRole.FillConnector;
                 return conns;
            }
            return new List<Segment> { s };
        }
        /// <summary>
        /// Rebuilds a connector run shifted sideways relative to the line at offsetX2. WrapSegment
        /// always yields a TaperedSegment, so links built with 0, 0 always join the original first
        /// start to the first shifted start, and the last shifted end to the original last end. An
        /// empty input gives an empty list.
        /// </summary>
        public List<Segment> AddConnectorEnds(List<Segment> segs, long offsetX2)
        {
            var result = new List<Segment>();
            for (var i = 0; i < segs.Count; i++)
            {
                var s = WrapSegment(segs[i], offsetX2);
                if (i == 0 && s is TaperedSegment)
                {
                    result.Add(new TaperedSegment(new Segment(segs[0].StartPoint, s.StartPoint), 0, 0));
                    result.Last().Role = ExtrusionRole.FillConnector;
                }
                result.Add(s);
            }
            if (result.Any() && result.Last() is TaperedSegment)
            {
                result.Add(new TaperedSegment(new Segment(result.Last().EndPoint, segs.Last().EndPoint), 0, 0));
                result.Last().Role = ExtrusionRole.FillConnector;
            }
            return result;
        }
        public Segment WrapSegment(Segment s, long offsetX2)
        {
            // A segment with either end left of offsetX2 is measured against the line one Spacing
            // further left, otherwise one Spacing further right.
            var segPos = s.EndPoint.First < offsetX2 || s.StartPoint.First < offsetX2;
            var posX = segPos ? offsetX2 - Spacing : offsetX2 + Spacing;
            var dif1 = CalculateDif(s.StartPoint.First, segPos, posX);
            var dif2 = CalculateDif(s.EndPoint.First, segPos, posX);
            var p1 = new LongPair(s.StartPoint.First + dif1.difX, s.StartPoint.Second);
            var p2 = new LongPair(s.EndPoint.First + dif2.difX, s.EndPoint.Second);
            // Each endpoint is shifted independently, and its half-distance becomes the matching
            // end value of the TaperedSegment.
            var conn = new TaperedSegment(new Segment(p1, p2), dif1.difOfConnector, dif2.difOfConnector);
            conn.Role = s.Role;
            return conn;
        }
        /// <summary>
        /// Example: Spacing 10,000,000, ConnectorOffset 0, posX 10,000,000, and X 17,000,000 on the
        /// left side. dif = 7,000,000 - 5,000,000 = 2,000,000, halved to 1,000,000 and returned as
        /// (-1,000,000, 1,000,000), so X moves to 16,000,000. Below MinConnectorLength no shift is
        /// made and the returned half is clamped at 0.
        /// </summary>
        private (long difX, long difOfConnector) CalculateDif(long xVal, bool lessThenOffset, long posX)
        {
            var dif = Math.Abs(xVal - posX) - Spacing / 2 + ConnectorOffset;
            if (dif < MinConnectorLength)
            {
                return (0, dif < 0 ? 0 : dif / 2);
            }
            dif /= 2;
            var pdif = dif - ConnectorOffset;
            return (lessThenOffset ? -pdif : pdif, dif);
        }
        /// <summary>
        /// Adds s to the list at its start point in unusedP0XY and at its end point in unusedP1XY,
        /// creating nested entries as needed.
        /// </summary>
        private void Register2XYSegment(Segment s, Dictionary<long, Dictionary<long, List<Segment>>> unusedP0XY, Dictionary<long, Dictionary<long, List<Segment>>> unusedP1XY) {
            if (!unusedP0XY.ContainsKey(s.StartPoint.First)) {
                unusedP0XY.Add(s.StartPoint.First, new Dictionary<long, List<Segment>>());
                unusedP0XY[s.StartPoint.First].Add(s.StartPoint.Second, new List<Segment>());
            }
            else if (!unusedP0XY[s.StartPoint.First].ContainsKey(s.StartPoint.Second)) { 
                unusedP0XY[s.StartPoint.First].Add(s.StartPoint.Second, new List<Segment>());
            }
            if (!unusedP1XY.ContainsKey(s.EndPoint.First)) {
                unusedP1XY.Add(s.EndPoint.First, new Dictionary<long, List<Segment>>());
                unusedP1XY[s.EndPoint.First].Add(s.EndPoint.Second, new List<Segment>());
            }
            else if (!unusedP1XY[s.EndPoint.First].ContainsKey(s.EndPoint.Second)) {
                unusedP1XY[s.EndPoint.First].Add(s.EndPoint.Second, new List<Segment>());
            }
            unusedP0XY[s.StartPoint.First][s.StartPoint.Second].Add(s);
            unusedP1XY[s.EndPoint.First][s.EndPoint.Second].Add(s);
        }
        /// <summary>
        /// Looks s up under its current endpoints, so they must not change between Register and
        /// Unregister; a missing key throws KeyNotFoundException. Empty lists and empty inner maps
        /// are removed.
        /// </summary>
        private void Unregister2XYSegment(Segment s, Dictionary<long, Dictionary<long, List<Segment>>> unusedP0XY, Dictionary<long, Dictionary<long, List<Segment>>> unusedP1XY) {
            unusedP0XY[s.StartPoint.First][s.StartPoint.Second].Remove(s);
            if (unusedP0XY[s.StartPoint.First][s.StartPoint.Second].Count == 0) {
                unusedP0XY[s.StartPoint.First].Remove(s.StartPoint.Second);
                if (unusedP0XY[s.StartPoint.First].Count == 0) {
                    unusedP0XY.Remove(s.StartPoint.First);
                }
            }
            unusedP1XY[s.EndPoint.First][s.EndPoint.Second].Remove(s);
            if (unusedP1XY[s.EndPoint.First][s.EndPoint.Second].Count == 0) {
                unusedP1XY[s.EndPoint.First].Remove(s.EndPoint.Second);
                if (unusedP1XY[s.EndPoint.First].Count == 0) {
                    unusedP1XY.Remove(s.EndPoint.First);
                }
            }
        }
        private List<PathSegment> ConvertToPathSegments(List<Segment> x3d) {
            return x3d.Select(ConvertToPathSegment).ToList();
        }
        /// <summary>
        /// PrintingArea is passed to every segment, so all paths from one filler share one contour
        /// type.
        /// </summary>
        private PathSegment ConvertToPathSegment(Segment infillSeg) {
            return infillSeg.BuildGeometry(PrintingArea);
        }
        /// <summary>
        /// Keeps the first strictly smaller distance, with its index and the two endpoint flags.
        /// The ref parameters let the four calls per path share one running minimum.
        /// </summary>
        private void RecalculateMinDistance(double dist, bool snakeBegin, bool smallSegmentBegin, ref double minDist, ref int closestIdx, ref bool lSBegin, ref bool cnBegin, int i) {
            if (dist < minDist) { 
                minDist = dist; 
                closestIdx = i; 
                lSBegin = snakeBegin; 
                cnBegin = smallSegmentBegin; 
            }
        }
    }
}
