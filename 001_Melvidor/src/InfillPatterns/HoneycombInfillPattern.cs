/*
 * Builds a two-path tower outline and emits its toolpaths per layer. The constructor must place
 * the tower first and throws PatternValidationException if that fails. It then builds a notched
 * outline and derives LayerPaths from it: index 0 is the outline and index 1 is an inward offset
 * of it. GenerateToolpaths prints one path when an extruder is given, or else any path not yet
 * flagged as done in the shared PlanCallback.
 */
using LongGeometry;
using ListComparison.Classic;
using System;
using System.Collections.Generic;
using System.Linq;
using LegacyClipping;
using static QueueSlots;

namespace InfillPatterns
{
    public partial class HoneycombInfillPattern : D2mGuPUtnkcWfYcdVBh.InfillPatternBase
    {
        public HoneycombInfillPattern(ICollection<List<List<LongPair>>> contoursExtruders1, ICollection<List<List<LongPair>>> contoursExtruders2, ModelSource output) : base(output)
        {
            if (!TryPlaceTower(contoursExtruders1, contoursExtruders2))
                throw new HoneycombInfillPattern.PatternValidationException();
            // The outline sizes come from the tower, so this runs only after TryPlaceTower
            // succeeds.
            AddCentralPolygons();
            Put_polygonDefinedOnTwoCentralExtruders();
        }

        private void AddCentralPolygons()
        {
            // Tower sizes are multiplied by 10,000,000 into LongPair units. For example, a 20 × 10
            // tower gives dX = 2e8 and dY = 1e8.
            double dX = TowerSizeX() * 10000000;
            double dY = TowerSizeY() * 10000000;
            // A dX × dY rectangle with a trapezoid notch cut into the middle of its top and bottom
            // edges. In the example above, the notch floors sit at y = ±2.5e7.
            this.Outline = new List<LongPair>()
            {
                new LongPair(0, dY / 4),
                new LongPair(-dX / 6, dY / 4),
                new LongPair(-dX / 3, dY / 2),
                new LongPair(-dX / 2, dY / 2),
                new LongPair(-dX / 2, -dY / 2),
                new LongPair(-dX / 3, -dY / 2),
                new LongPair(-dX / 6, -dY / 4),
                new LongPair(dX / 6, -dY / 4),
                new LongPair(dX / 3, -dY / 2),
                new LongPair(dX / 2, -dY / 2),
                new LongPair(dX / 2, dY / 2),
                new LongPair(dX / 3, dY / 2),
                new LongPair(dX / 6, dY / 4)
            };
        }

        private void Put_polygonDefinedOnTwoCentralExtruders()
        {
            // dwomnqpiyi2 runs before the shift, and both paths are built from the shifted
            // outline, so they share one position.
            this.Outline = dtHB32mKTgvtj2rOV8U.PolygonOffsetHelper.dwomnqpiyi2(this.Outline, 3f);
            this.Outline = this.Outline.Select(new Func<LongPair, LongPair>(this.ShiftPoint)).ToList();
            double dX = r8TmS22k6Di() * 10000000;
            this.LayerPaths = new List<LongPair>[]
            {
                this.Outline,
                RotateToStartPoint(PolygonOperations.PolygonExtensions.OffsetPath(this.Outline, -dX, JoinKind.JoinKind.Miter)[0], this.Outline)
            };
        }

        private List<LongPair> RotateToStartPoint(IReadOnlyList<LongPair> contor1, IReadOnlyList<LongPair> contor2)
        {
            // This rotates contor1 so that it starts at the returned index. For example, offset 2
            // turns [a,b,c,d] into [c,d,a,b], and offset 0 leaves the order unchanged.
            int offset = PolygonListComparers.NearestVertexIndex(contor1, contor2[0]);
            return (from pt in contor1.Skip(offset).Concat(contor1.Take(offset))
                    select pt).ToList();
        }

        public override IEnumerable<xoEIOtqggBamV0Xsxtx.ExtrusionSegment> GenerateToolpaths(float z, int layerIndex, int? extruderNumber, PlanCallback state)
        {
            if (extruderNumber != null)
            {
                // The extruder number indexes LayerPaths, so only 0 and 1 select a path.
                foreach (var l in PolygonListComparers.ToSegments3D(this.LayerPaths[extruderNumber.Value], z))
                    yield return l;

                // A flag is set only after the whole path has been yielded. Any value other than 0
                // marks the second path as done.
                if (extruderNumber == 0)
                    state.firstExtruderDone = true;
                else
                    state.SecondPathDone = true;

                yield break;
            }

            // With no extruder given, each path is printed unless an earlier call already printed
            // it.
            if (!state.firstExtruderDone)
            {
                foreach (var l in PolygonListComparers.ToSegments3D(this.LayerPaths[0], z))
                    yield return l;
            }

            if (!state.SecondPathDone)
            {
                foreach (var l in PolygonListComparers.ToSegments3D(this.LayerPaths[1], z))
                    yield return l;
            }
        }

        /// <summary>
        /// The offsets are scaled by the same 10,000,000 factor as the tower sizes.
        /// </summary>
        private LongPair ShiftPoint(LongPair p) =>
            new LongPair(p.X + this.Boprr2tybFp() * 10000000, p.Y + this.GetShiftY() * 10000000);
    }
}
