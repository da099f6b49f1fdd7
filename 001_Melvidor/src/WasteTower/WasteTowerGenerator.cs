/*
 * Chooses a spot on the build platform for a purge tower, precomputes its line patterns in two
 * directions, and streams those lines to a G-code writer layer by layer. The constructor first
 * calls FindStartPoint, which either places the tower behind the sliced outlines or, through
 * MinMax and FindFreePosition, searches a strip along the back edge for a gap. It then splits
 * evenly spaced lines into four alternating sets. GetLayerLines picks a set by layer parity and
 * extruder and records which extruder's pass it has already yielded, until ResetPassFlags clears
 * that record. PrintLayer drives the writer through the travel, lift and extrusion for each line,
 * and polygon coordinates are integers scaled by 1e7 per platform unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Classic.Configuration;
using Melvidor.Data;
using ChainJoinMode = FillKind.ClipFillType;
using ExtrusionLine = mrygT80p9uAOSmnmTKk.ExtrusionLine;
using ExtrusionRole = OotZoJ0yEWtbbpjjWqO.ExtrusionRole;
using FlowCalculator = LkdObCXFh2MTJOIUiSd.FlowCalculator;
using GCodeWriter = bu6jbN098DmhiMHFPWM.GCodeWriter;
using IntPoint = LongGeometry.LongPair;
using PathFeatureType = Printing.PathTypes.PathFeatureType;
using PlatformInfo = seo0giHZuIWKWgO5gTH.PlatformInfo;

namespace WasteTower
{
    /// <summary>
    /// Generates the waste tower printed next to the model
    /// to purge the extruders during printing.
    /// </summary>
    public partial class WasteTowerGenerator : vaaZjBrs8mnNGBDmFkQ.f8JvoJrFqBaK8so20bQ
    {
        /// <summary>
        /// Passed as both fill modes to each Intersect and Union call in this class.
        /// </summary>
        private const ChainJoinMode DefaultMode = default;

        /// <summary>
        /// Tower center in platform units, taken from the scaled start point divided by 1e7 in the
        /// constructor.
        /// </summary>
        private readonly float xStart;
        private readonly float yStart;
        private readonly GCodeWriter writer;
        private readonly Configuration configuration;
        private readonly PlatformInfo platformInfo;

        /// <summary>
        /// Set once GetLayerLines has fully enumerated the lines for extruder 0 (first) or any
        /// other extruder number (second); they stop an extruder-less call from yielding that set
        /// again until ResetPassFlags clears them.
        /// </summary>
        private bool firstPassDone;
        private bool secondPassDone;

        public double TowerSizeX() => configuration.ES_WasteTowerSizeX;
        public double TowerSizeY() => configuration.ES_WasteTowerSizeY;
        public double TowerCenterX() => xStart;
        public double TowerCenterY() => yStart;
        public double TowerOffset() => configuration.ES_WasteTowerOffset;
        
        public WasteTowerGenerator(IEnumerable<List<List<IntPoint>>> firstSlices, IEnumerable<List<List<IntPoint>>> secondSlices, Configuration configuration, PlatformInfo platformInfo, GCodeWriter writer)
        {
            this.configuration = configuration;
            this.platformInfo = platformInfo;
            this.writer = writer;
            // The start point is in 1e7-scaled units and the division is done on longs, so the
            // center is truncated to whole platform units before it is stored as float; for
            // example, 1.237e9 gives 123.
            var xydata = FindStartPoint(firstSlices, secondSlices);
            xStart = xydata.X / 10000000L;
            yStart = xydata.Y / 10000000L;
            BuildOffsetRectangle(0);

            /// CALC PATHS
            _firstLoop = new List<ExtrusionLine>();
            _secondLoop = new List<ExtrusionLine>();
            _firstLattice = new List<ExtrusionLine>();
            _secondLattice = new List<ExtrusionLine>();

            // Vertical lines are spaced one TowerOffset apart, starting from the left edge (center
            // minus half the width). Even indices go to _firstLoop and odd ones to _secondLoop, so
            // each set has twice the offset as its spacing. Example: width 10 and offset 1 give i
            // = 0..9, with x running from center−5 to center+4 and five lines in each set.
            for (int i = 0; i < TowerSizeX() / TowerOffset(); i++)
            {
                var width = TowerCenterX() + i * TowerOffset() - TowerSizeX() / 2;
                var p = new ExtrusionLine(new Point3(width, TowerCenterY() - TowerSizeY() / 2, 0d), new Point3(width, TowerCenterY() + TowerSizeY() / 2, 0d), ExtrusionRole.Wall);
                if (i % 2 == 0)
                    _firstLoop.Add(p);
                else
                    _secondLoop.Add(p);
            }

            // Horizontal lines start at the top edge (center plus half the height) and step down
            // by TowerOffset; even and odd indices are split between the two lattice sets the same
            // way.
            for (int i = 0; i < TowerSizeY() / TowerOffset(); i++)
            {
                var length = TowerCenterY() - i * TowerOffset() + TowerSizeY() / 2;
                var p = new ExtrusionLine(new Point3(TowerCenterX() - TowerSizeX() / 2, length, 0d), new Point3(TowerCenterX() + TowerSizeX() / 2, length, 0d), ExtrusionRole.Wall);
                if (i % 2 == 0)
                    _firstLattice.Add(p);
                else
                    _secondLattice.Add(p);
            }

            // Every second line in each set (indices 0, 2, 4…) is reversed, so neighbouring lines
            // in a set run in opposite directions and printing them in order zigzags instead of
            // returning to the same side each time.
            var fillings = new List<List<ExtrusionLine>>(4) { _firstLoop, _secondLoop, _firstLattice, _secondLattice };
            foreach (var filling in fillings)
                for (int i = 0; i < filling.Count; i += 2)
                    filling[i].Reverse();
        }



        #region Zero_Calc

        /// <summary>
        /// Widens min and max to cover every point of every layer, skipping a null sequence or a
        /// null layer, which is why callers seed min with long.MaxValue and max with long.MinValue.
        /// midYHeightX keeps the X of the point that set the highest Y; on a tie the earlier point
        /// wins because the comparison is strict.
        /// </summary>
        protected void MinMax(ref IntPoint min, ref IntPoint max, ref long midYHeightX, IEnumerable<List<List<IntPoint>>> slices)
        {
            if (slices == null)
                return;

            foreach (var slice in slices)
            {
                if (slice == null)
                    continue;

                foreach (var wall in slice)
                {
                    foreach (var point in wall)
                    {
                        min.X = Math.Min(min.X, point.X);
                        min.Y = Math.Min(min.Y, point.Y);
                        max.X = Math.Max(max.X, point.X);
                        if (point.Y > max.Y)
                        {
                            max.Y = point.Y;
                            midYHeightX = point.X;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Slides the candidate rectangle along a horizontal line near the back edge, alternating
        /// left and right of the platform center in growing steps. It returns the first center
        /// where the rectangle overlaps `first` but does not overlap `both`, or null if no step
        /// qualifies.
        /// </summary>
        protected IntPoint? FindFreePosition(List<List<IntPoint>> both, List<List<IntPoint>> first, List<IntPoint> wasteTower)
        {
            // Step size in scaled units, which is 0.25 platform units at the 1e7 scale.
            const long move = 2500000;

            // Number of steps in each direction: half the free width divided by the step. Example:
            // a platform 200 wide and a tower 20 wide give 180e7 / 2.5e6 / 2 = 360 steps.
            var borderX = (long)((platformInfo.PlatformSize.X - TowerSizeX()) * 1e7 / move) / 2;

            var emptyQuad = new List<List<IntPoint>>();
            emptyQuad.Add(new List<IntPoint>());
            emptyQuad[0].Add(new IntPoint());
            emptyQuad[0].Add(new IntPoint());
            emptyQuad[0].Add(new IntPoint());
            emptyQuad[0].Add(new IntPoint());

            var startX = (long)(platformInfo.PlatformSize.X * 1e7) / 2; // platform center
            // Y of the tower center, half a tower plus one offset in from the back edge.
            var startY = (long)((platformInfo.PlatformSize.Y - TowerSizeY() / 2 - TowerOffset()) * 1e7);

            for (int i = 0; i < borderX; i++)
            {
                // thirdInt takes −1 and then 1, testing the left and then the right position at
                // each distance; at i = 0 both are the center.
                for (int thirdInt = -1; thirdInt < 2; thirdInt += 2)
                {
                    var xOffset = i * move;
                    var xPos = startX + thirdInt * xOffset;

                    for (int j = 0; j < emptyQuad[0].Count; j++)
                    {
                        // Moves the origin-centred template to the candidate center; the template
                        // must have at least four points, because indices 0 to 3 are read.
                        emptyQuad[0][j] = new IntPoint(wasteTower[j].X + xPos, wasteTower[j].Y + startY);
                    }
                    // A non-empty intersection with `first` is required first; only then is the
                    // position rejected if it touches `both`.
                    var sliced = PolygonOperations.PolygonExtensions.Intersect(emptyQuad, first, DefaultMode, DefaultMode);
                    if (sliced.Any(p => p.Any()))
                    {
                        sliced = PolygonOperations.PolygonExtensions.Intersect(emptyQuad, both, DefaultMode, DefaultMode);
                        if (!sliced.Any(p => p.Any()))
                        {
                            return new IntPoint(xPos, startY);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the tower center in scaled units. If the outlines end far enough from the back
        /// edge, the tower goes just behind the topmost point. Otherwise a back strip is searched
        /// twice with different contour offsets, and the configured center is the last resort.
        /// </summary>
        protected IntPoint FindStartPoint(IEnumerable<List<List<IntPoint>>> first, IEnumerable<List<List<IntPoint>>> second)
        {
            var result = new IntPoint();

            // These seeds are replaced by any real coordinate; if no point is seen, max.Y stays
            // long.MinValue and the first branch is taken.
            IntPoint min = new IntPoint(long.MaxValue, long.MaxValue);
            IntPoint max = new IntPoint(long.MinValue, long.MinValue);
            long midYHeightX = 0;

            MinMax(ref min, ref max, ref midYHeightX, first);
            MinMax(ref min, ref max, ref midYHeightX, second);

            // Taken when the highest outline point leaves room for a tower plus two offsets before
            // the back edge; the platform values are scaled by 1e7 for the comparison.
            if (max.Y < (platformInfo.PlatformSize.Y - TowerSizeY() - TowerOffset() * 2) * 1e7)
            {
                // Clamp bounds for X, each two offsets plus half a tower in from a side; the casts
                // to long drop fractions before scaling. Example: platform 200, tower 20 and
                // offset 2 give bounds of 14e7 and 186e7.
                var x = (long)(platformInfo.PlatformSize.X - TowerOffset() * 2 - (TowerSizeX() / 2)) * 10000000L;
                var x2 = (long)(TowerOffset() * 2 + TowerSizeX() / 2) * 10000000L;

                if (midYHeightX > x)
                    midYHeightX = x;
                else if (midYHeightX < x2)
                    midYHeightX = x2;

                result.X = midYHeightX;
                // Places the center half a tower plus two offsets beyond the topmost point, so the
                // near edge of the tower sits two offsets clear of the outlines.
                result.Y = max.Y + (long)((TowerSizeY() * 1e7) / 2) + (long)(TowerOffset() * 2 * 1e7);
                // A second clamp keeps the tower at least 0.5 units inside each side edge.
                result.X = Math.Max(result.X, (long)(((TowerSizeX() / 2) + 0.5) * 1e7));
                result.X = Math.Min(result.X, (long)((platformInfo.PlatformSize.X - (TowerSizeX() / 2) - 0.5) * 1e7));

                return result;
            }

            // A strip across the full platform width along the back edge, deep enough for the
            // tower plus two offsets; every later search is clipped to it.
            var wasteTower = new List<IntPoint>();
            wasteTower.Add(new IntPoint(0d, platformInfo.PlatformSize.Y * 1e7));
            wasteTower.Add(new IntPoint(platformInfo.PlatformSize.X * 1e7, platformInfo.PlatformSize.Y * 1e7));
            wasteTower.Add(new IntPoint(platformInfo.PlatformSize.X * 1e7, (platformInfo.PlatformSize.Y - TowerSizeY() - TowerOffset() * 2) * 1e7));
            wasteTower.Add(new IntPoint(0d, (platformInfo.PlatformSize.Y - TowerSizeY() - TowerOffset() * 2) * 1e7));
            var area = new List<List<IntPoint>>();
            area.Add(wasteTower);

            // Union of only the first layer of each sequence; once inflated, this is the footprint
            // a candidate must touch.
            var both = new List<List<IntPoint>>();
            if (first != null && first.Any())
            {
                both = PolygonOperations.PolygonExtensions.Union(both, first.First(), DefaultMode, DefaultMode);
            }
            if (second != null && second.Any())
            {
                both = PolygonOperations.PolygonExtensions.Union(both, second.First(), DefaultMode, DefaultMode);
            }

            // Finds the last layer of `second` that has a polygon of more than two points, and
            // layers above it are left out of the collision test. If `second` is null this stays
            // 0, so only layer 0 of `first` is used.
            int i = 0;
            int lastAffectedLayer = 0;
            foreach (var l in second ?? Enumerable.Empty<List<List<IntPoint>>>())
            {
                if (l.Any())
                    if (l.Any(p => p.Count > 2))
                        lastAffectedLayer = i;
                ++i;
            }

            var first2 = first.Take(lastAffectedLayer + 1).ToList();
            var second2 = second?.Take(lastAffectedLayer + 1).ToList() ?? new List<List<List<IntPoint>>>();
            var both2 = new List<List<IntPoint>>();

            // Builds both2, the union of every kept layer clipped to the strip, which is the area
            // the tower must avoid.
            for (i = 0; i < first2.Count; i++)
            {
                if (first2[i] != null)
                {
                    both2 = PolygonOperations.PolygonExtensions.Union(both2, PolygonOperations.PolygonExtensions.Intersect(first2[i], area, DefaultMode, DefaultMode), DefaultMode, DefaultMode);
                }
            }

            for (i = 0; i < second2.Count; i++)
            {
                if (second2[i] != null)
                {
                    both2 = PolygonOperations.PolygonExtensions.Union(both2, PolygonOperations.PolygonExtensions.Intersect(second2[i], area, DefaultMode, DefaultMode), DefaultMode, DefaultMode);
                }
            }

            // Grows the area to avoid by 1.5 offsets, clips it back to the strip and passes it
            // through PolygonCleaner.Clean.
            both2 = LR33xURfNL2Eg9gnmSg.PolygonCleaner.Clean(PolygonOperations.PolygonExtensions.Intersect(PolygonOperations.PolygonExtensions.InflatePaths(both2, TowerOffset() * 1.5d * 1e7, 2e06), area, DefaultMode, DefaultMode), 2e06, 2e06, false);

            // Tower rectangle centered on the origin in scaled units, which FindFreePosition
            // translates as a template.
            var wasteTower2 = new List<IntPoint>();
            wasteTower2.Add(new IntPoint(-0.5d * TowerSizeX() * 1e7, 0.5d * TowerSizeY() * 1e7));
            wasteTower2.Add(new IntPoint(0.5d * TowerSizeX() * 1e7, 0.5d * TowerSizeY() * 1e7));
            wasteTower2.Add(new IntPoint(0.5d * TowerSizeX() * 1e7, -0.5d * TowerSizeY() * 1e7));
            wasteTower2.Add(new IntPoint(-0.5d * TowerSizeX() * 1e7, -0.5d * TowerSizeY() * 1e7));
            wasteTower = wasteTower2;

            // First try: the first-layer footprint grown by 95% of RS_ContourOffset. If this finds
            // no spot, the search is repeated with RB_ContourOffset.
            var firstPlusOffse = PolygonOperations.PolygonExtensions.InflatePaths(both, configuration.RS_ContourOffset * 0.95d * 1e7, 2e06);
            firstPlusOffse = PolygonOperations.PolygonExtensions.Intersect(firstPlusOffse, area, DefaultMode, DefaultMode);
            var loc = FindFreePosition(both2, firstPlusOffse, wasteTower);
            if (loc != null)
                return loc.Value;

            var secondPlsOffs = PolygonOperations.PolygonExtensions.InflatePaths(both, configuration.RB_ContourOffset * 0.95d * 1e7, 2e06);
            secondPlsOffs = PolygonOperations.PolygonExtensions.Intersect(secondPlsOffs, area, DefaultMode, DefaultMode);
            loc = FindFreePosition(both2, secondPlsOffs, wasteTower);
            if (loc != null)
                return loc.Value;

            // Fallback when neither search succeeds: the configured center, scaled by 1e7.
            result.X = (long)(configuration.ES_WasteTowerCenterX * 1e7f);
            result.Y = (long)(configuration.ES_WasteTowerCenterY * 1e7f);
            return result;
        }

        #endregion

        /// <summary>
        /// Returns the tower lines of a layer.
        /// </summary>
        /// <param name="height">layer z.</param>
        /// <param name="layer">layer number.</param>
        /// <param name="extruderNumber">Extruder number.</param>
        /// <returns>See <see cref="ExtrusionLine"/></returns>
        public IEnumerable<ExtrusionLine> GetLayerLines(float height, int layer, int? extruderNumber)
        {
            // Even layers use the vertical loop sets and odd layers the horizontal lattice sets,
            // so the line direction alternates from layer to layer.
            var firstSet = layer % 2 == 0 ? _firstLoop : _firstLattice;
            var secondSet = layer % 2 == 0 ? _secondLoop : _secondLattice;

            // Extruder 0 gets the first set and any other number the second. Because this is an
            // iterator, the flag is set only after the caller has enumerated every line, when the
            // code after the loop runs.
            if (extruderNumber is { } model)
            {
                var items = model == 0 ? firstSet : secondSet;
                foreach (var item in items)
                    yield return item;

                if (model == 0)
                    firstPassDone = true;
                else
                    secondPassDone = true;
            }
            else
            {
                // With no extruder given, yields whichever sets have not been enumerated since the
                // last ResetPassFlags, the first set before the second.
                if (!firstPassDone)
                    foreach (var item in firstSet)
                        yield return item;

                if (!secondPassDone)
                    foreach (var item in secondSet)
                        yield return item;
            }
        }

        /// <summary>
        /// Returns the tower outline in scaled units as four corners (top-right, bottom-right,
        /// bottom-left, top-left), each pushed outward by movePos on both axes. Example: center
        /// (100, 150), size 20×10 and movePos 0 give X from 90e7 to 110e7 and Y from 145e7 to
        /// 155e7.
        /// </summary>
        public List<IntPoint> BuildOffsetRectangle(long movePos)
        {
            var wasteTower = new List<IntPoint>();
            wasteTower.Add(new IntPoint((TowerCenterX() + TowerSizeX() / 2) * 1e7 + movePos, (TowerCenterY() + TowerSizeY() / 2) * 1e7 + movePos));
            wasteTower.Add(new IntPoint((TowerCenterX() + TowerSizeX() / 2) * 1e7 + movePos, (TowerCenterY() - TowerSizeY() / 2) * 1e7 - movePos));
            wasteTower.Add(new IntPoint((TowerCenterX() - TowerSizeX() / 2) * 1e7 - movePos, (TowerCenterY() - TowerSizeY() / 2) * 1e7 - movePos));
            wasteTower.Add(new IntPoint((TowerCenterX() - TowerSizeX() / 2) * 1e7 - movePos, (TowerCenterY() + TowerSizeY() / 2) * 1e7 + movePos));
            return wasteTower;
        }

        /// <summary>
        /// Clears the pass record, so the next extruder-less GetLayerLines call yields both sets
        /// again.
        /// </summary>
        public void ResetPassFlags()
        {
            firstPassDone = false;
            secondPassDone = false;
        }

        /// <summary>
        /// Writes the tower moves of a layer to the G-code writer.
        /// </summary>
        /// <param name="height">layer z.</param>
        /// <param name="layer">layer number.</param>
        /// <param name="extruderNumber">Extruder number.</param>
        public void PrintLayer(float height, int layer, int? extruderNumber)
        {
            // The feature type comes from comparing the extruder with the configured model
            // extruder; a null extruder number never matches, so it counts as support. This type
            // also selects the feed and speed used below.
            var modelType = extruderNumber == configuration.ExtruderNrModel ? PathFeatureType.WasteTowerModel : PathFeatureType.WasteTowerSupport;

            var data = GetLayerLines(height, layer, extruderNumber);
            var isFirst = true;

            // Raw template commands bracket this layer's tower moves.
            writer.SendRawCommand(GCodeResources.GCodeTemplates.zp76GhknG1a(29188));
            foreach (var d in data)
            {
                // When the writer reports the extruder ready, JumpTo handles the approach.
                // Otherwise the first line gets a retract, a lift by R_LiftZHeight, travel at the
                // lifted height, a lowering and ExtrudeForward, and later lines get plain travel
                // moves at layer height.
                if (writer.IsExtruderReady())
                {
                    writer.JumpTo(d.StartPoint, height);
                    isFirst = false;
                }
                else if (isFirst)
                {
                    writer.Retract();
                    writer.MoveIdle(null, null, height + configuration.R_LiftZHeight);
                    writer.MoveIdle(d.StartPoint.X, d.StartPoint.Y, height + configuration.R_LiftZHeight);
                    writer.MoveIdle(null, null, height);

                    writer.ExtrudeForward();
                    isFirst = false;
                }
                else
                {
                    writer.MoveIdle(d.StartPoint.X, d.StartPoint.Y, height);
                }

                // The running extrusion total grows by the line length times the feed for the
                // feature type.
                writer.ExtrusionLength += d.Length() * FlowCalculator.GetFeed(modelType, configuration);

                var e = FlowCalculator.GetSpeed(modelType, configuration);
                // A busy writer receives only this line's extrusion amount; otherwise the running
                // total is sent.
                if (writer.IsPrinterBusy())
                    writer.SendMove(d.EndPoint.X, d.EndPoint.Y, null, e, d.Length() * FlowCalculator.GetFeed(modelType, configuration), modelType);
                else
                    writer.SendMove(d.EndPoint.X, d.EndPoint.Y, null, e, writer.ExtrusionLength, modelType);

                // Moves the cursor to the line's end so the writer's position matches the move
                // just sent.
                writer.Cursor = new Point3(d.EndPoint.X, d.EndPoint.Y, height);
            }
            writer.SendRawCommand(GCodeResources.GCodeTemplates.zp76GhknG1a(29226));
        }
    }
}
