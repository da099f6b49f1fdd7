/*
 * Builds fill regions for infill patterns and holds the state they share. The constructor fixes
 * the configuration, a 1e6 offset distance and a rotator, and the getters return path lists kept
 * in the base class. GenerateInfillPaths runs the outline, inner and two exclusion polygon sets
 * through a chain of clipping passes. It stores the result in fillRegions and hands it to
 * InfillFiller.Fill with the configured spacing and angle. FilterPolygonsInside keeps only the
 * edges whose midpoint lies inside a nested polygon set.
 */
using LegacyClipping;
using LongGeometry;
using System.Collections.Generic;
using System.Linq;
using Flattening;
using ListComparison;

namespace App.Infill
{
    public abstract class InfillPatternBase : InfillComponent
    {
        /// <summary>
        /// Built once in the constructor from the SG infill rotation and increment and the SB
        /// rotation and increment settings.
        /// </summary>
        protected InfillRotator Rotator;

        protected readonly Melvidor.Classic.Configuration.Configuration Configuration;

        /// <summary>
        /// Offset distance in scaled coordinate units. 1e6 is a tenth of the 1E+07 factor used to
        /// scale coordinates elsewhere in this file, and the offset passes use either ScaleFactor
        /// or twice it.
        /// </summary>
        protected float ScaleFactor;

        public virtual List<NestedListFlattener> InfillPaths()
        {
            return infillPaths;
        }

        public virtual List<NestedListFlattener> ContourPaths()
        {
            return contourPaths;
        }

        public virtual List<NestedListFlattener> BoundaryPaths()
        {
            return boundaryPaths;
        }

        public virtual bool IsSolidOnly()
        {
            return false;
        }

        protected InfillPatternBase(Melvidor.Classic.Configuration.Configuration configuration)
        {
            // Starts empty so fillRegions is not null before GenerateInfillPaths assigns or writes
            // into it.
            fillRegions = new List<List<LongPair>>();
            ScaleFactor = 1e+06f;
            Configuration = configuration;
            Rotator = new InfillRotator(Configuration.SG_InfillRotate, Configuration.SG_InfillIncrement, Configuration.SB_InfillRotate, Configuration.SB_Increment);
        }

        protected virtual List<NestedListFlattener> GenerateInfillPaths()
        {
            float infillIncrement = Configuration.SG_InfillIncrement;
            // Scaled into integer coordinate units, so an offset of 0.2 becomes 2,000,000.
            double infillOffset = (double)Configuration.SG_InfillOffset * 1E+07;
            float sg_InfillRotate = Configuration.SG_InfillRotate;
            // With no outline there is nothing to fill, and callers get null rather than an empty
            // list.
            if (outlinePolygons == null || outlinePolygons.Count == 0)
            {
                return null;
            }
            // Each pass writes its result back into list, which feeds the next pass. The inner
            // polygons minus the outline offset by ScaleFactor are intersected with the outline
            // offset by twice that, then both exclusion sets, offset by twice ScaleFactor, are
            // removed.
            PolygonClipper clipper = new PolygonClipper(0);
            List<List<LongPair>> list = new List<List<LongPair>>();
            clipper.AddPaths(PolygonOperations.PolygonExtensions.OffsetPaths(outlinePolygons, ScaleFactor, JoinKind.JoinKind.Miter), PolyKind.PolyType.Clip, true);
            clipper.AddPaths(innerPolygons, PolyKind.PolyType.Subject, true);
            clipper.Execute(ClipKind.ClipOperation.Difference, list, FillKind.ClipFillType.EvenOdd);
            PolygonClipper clipper2 = new PolygonClipper(0);
            clipper2.AddPaths(list, PolyKind.PolyType.Subject, true);
            clipper2.AddPaths(PolygonOperations.PolygonExtensions.OffsetPaths(outlinePolygons, ScaleFactor * 2f, JoinKind.JoinKind.Miter), PolyKind.PolyType.Clip, true);
            clipper2.Execute(ClipKind.ClipOperation.Intersection, list, FillKind.ClipFillType.EvenOdd);
            PolygonClipper clipper3 = new PolygonClipper(0);
            clipper3.AddPaths(list, PolyKind.PolyType.Subject, true);
            clipper3.AddPaths(PolygonOperations.PolygonExtensions.OffsetPaths(exclusionPolygons, ScaleFactor * 2f, JoinKind.JoinKind.Miter), PolyKind.PolyType.Clip, true);
            clipper3.Execute(ClipKind.ClipOperation.Difference, list, FillKind.ClipFillType.EvenOdd);
            PolygonClipper clipper4 = new PolygonClipper(0);
            clipper4.AddPaths(list, PolyKind.PolyType.Subject, true);
            clipper4.AddPaths(PolygonOperations.PolygonExtensions.OffsetPaths(secondaryExclusionPolygons, ScaleFactor * 2f, JoinKind.JoinKind.Miter), PolyKind.PolyType.Clip, true);
            clipper4.Execute(ClipKind.ClipOperation.Difference, list, FillKind.ClipFillType.EvenOdd);
            // The region path runs only when the passes leave some area; otherwise the code falls
            // back to the whole outline below.
            if (list.Any<List<LongPair>>())
            {
                // The regions stay unrotated, so every later clip works on the same coordinates.
                fillRegions = list;
                // Both exclusion sets are subtracted again, this time without any offset, before
                // the result is cut to the raw outline.
                PolygonClipper clipper5 = new PolygonClipper(0);
                clipper5.AddPaths(fillRegions, PolyKind.PolyType.Subject, true);
                clipper5.AddPaths(exclusionPolygons, PolyKind.PolyType.Clip, true);
                clipper5.Execute(ClipKind.ClipOperation.Difference, fillRegions, FillKind.ClipFillType.EvenOdd);
                PolygonClipper clipper6 = new PolygonClipper(0);
                clipper6.AddPaths(fillRegions, PolyKind.PolyType.Subject, true);
                clipper6.AddPaths(secondaryExclusionPolygons, PolyKind.PolyType.Clip, true);
                clipper6.Execute(ClipKind.ClipOperation.Difference, fillRegions, FillKind.ClipFillType.EvenOdd);
                PolygonClipper clipper7 = new PolygonClipper(0);
                clipper7.AddPaths(fillRegions, PolyKind.PolyType.Subject, true);
                clipper7.AddPaths(outlinePolygons, PolyKind.PolyType.Clip, true);
                // Intersection with the raw outline keeps the regions within the outline
                // before the final intersection.
                clipper7.Execute(ClipKind.ClipOperation.Intersection, fillRegions, FillKind.ClipFillType.EvenOdd);
                // The final pass keeps the part of the regions that intersects the clip sets: the
                // inner polygons offset by infillOffset and both exclusion sets, all under
                // even-odd filling.
                PolygonClipper clipper8 = new PolygonClipper(0);
                clipper8.AddPaths(fillRegions, PolyKind.PolyType.Subject, true);
                clipper8.AddPaths(PolygonOperations.PolygonExtensions.OffsetPaths(innerPolygons, infillOffset, JoinKind.JoinKind.Miter), PolyKind.PolyType.Clip, true);
                clipper8.AddPaths(exclusionPolygons, PolyKind.PolyType.Clip, true);
                clipper8.AddPaths(secondaryExclusionPolygons, PolyKind.PolyType.Clip, true);
                clipper8.Execute(ClipKind.ClipOperation.Intersection, fillRegions, FillKind.ClipFillType.EvenOdd);
                // Fill receives the SG increment and rotation read at the top of the method.
                return InfillFiller.Fill(fillRegions, infillIncrement, true, sg_InfillRotate, 0f, 0f, Configuration, false, false);
            }
            // Fallback: start from the whole outline and subtract both exclusion sets, each offset
            // by SO_SupportSmallOffsetToSupportInterface times 1E+07, writing the result into
            // fillRegions.
            PolygonClipper clipper9 = new PolygonClipper(0);
            clipper9.AddPaths(outlinePolygons, PolyKind.PolyType.Subject, true);
            clipper9.AddPaths(PolygonOperations.PolygonExtensions.OffsetPaths(exclusionPolygons, (double)Configuration.SO_SupportSmallOffsetToSupportInterface * 1E+07, JoinKind.JoinKind.Miter), PolyKind.PolyType.Clip, true);
            clipper9.Execute(ClipKind.ClipOperation.Difference, fillRegions, FillKind.ClipFillType.EvenOdd);
            PolygonClipper clipper10 = new PolygonClipper(0);
            clipper10.AddPaths(fillRegions, PolyKind.PolyType.Subject, true);
            clipper10.AddPaths(PolygonOperations.PolygonExtensions.OffsetPaths(secondaryExclusionPolygons, (double)Configuration.SO_SupportSmallOffsetToSupportInterface * 1E+07, JoinKind.JoinKind.Miter), PolyKind.PolyType.Clip, true);
            clipper10.Execute(ClipKind.ClipOperation.Difference, fillRegions, FillKind.ClipFillType.EvenOdd);
            return InfillFiller.Fill(fillRegions, infillIncrement, true, sg_InfillRotate, 0f, 0f, Configuration, false, false);
        }

        /// <summary>
        /// Returns null for null edges; otherwise returns a lazy parallel query, so the inside test
        /// runs only when the result is enumerated, and the output order need not match the input.
        /// </summary>
        protected IEnumerable<Edge> FilterPolygonsInside(List<List<LongPair>> polygons, IEnumerable<Edge> edges)
        {
            if (edges == null)
            {
                return null;
            }
            // Edge coordinates are unscaled, so the midpoint is multiplied by 1E+07 to match the
            // polygons; an edge from (0,0) to (2,4) is tested at (1E+07, 2E+07).
            return from edge in edges.AsParallel()
                   where ListComparers.IsPointInsideNested(polygons, new LongPair((edge.Start.X + edge.End.X) / 2.0 * 1E+07, (edge.Start.Y + edge.End.Y) / 2.0 * 1E+07))
                   select edge;
        }
    }
}
