/*
 * Chooses the seam point of a print object from two candidates and splits its path at that point.
 * The first candidate comes from searching the stored seam points, and the second from ranking the
 * path's corners by angle. The ranking is supplied by GetAngleComparison, and IsBetterCandidate
 * decides which candidate wins, so a subclass can reverse the preference by overriding both.
 */
using PathGeometry;
using Printing.Contours;
using SeamPlanning.Corners;
using Melvidor.Data;
using Melvidor.Configuration;
using System;
using System.Collections.Generic;

namespace AnglePlanning
{
    public class AnglePlanner : SeamPathPlanner
    {
        public AnglePlanner(Melvidor.Configuration.Configuration configuration, bool isPrinter, PolygonSets.PolygonSet avoidOverhang, bool useAngleFromAvoidOverhang) :base(configuration, isPrinter, avoidOverhang, useAngleFromAvoidOverhang)
        {
        }

        protected override Melvidor.Data.Point3 ComputeSeamPoint(PrintObject ef)
        {
            OffsetRegion meanAndStandardDeviation = CreateOffsetRegion(ef);
            List<PathSegment> list = ef.GetParts();
            SeamCandidate bestFitData = null;
            // The stored seam points are searched only when some exist; otherwise bestFitData
            // stays null and the angle-ranked candidate is taken.
            if (GetSeamPoints().Count > 0)
            {
                bestFitData = FindSeamCandidate(GetSeamPoints(), ef.GetParts(), meanAndStandardDeviation);
            }
            SeamCandidate secondBestSeamFitData = SelectSeamCandidate(list, meanAndStandardDeviation, GetAngleComparison());
            if(bestFitData == null || IsBetterCandidate(bestFitData, secondBestSeamFitData))
            {
                bestFitData = secondBestSeamFitData;
            }
            // Splitting here makes the returned point a segment boundary, and SegmentIndex is
            // passed by ref so the split can update it.
            PathExtensions.SplitAt(list, ref bestFitData.SegmentIndex, bestFitData.Point);
            return bestFitData.Point;
        }

        protected virtual Comparison<SeamCandidate> GetAngleComparison()
        {
            // The comparison puts larger angles first.
            return (s1, s2) => (s2.Angle.CompareTo(s1.Angle));
        }

        protected virtual bool IsBetterCandidate(SeamCandidate a, SeamCandidate b)
        {
            if (GetClockwise())
            {
                if (b.IsFallback && !a.IsFallback)
                {
                    return true;
                }

                if (a.IsFallback && !b.IsFallback)
                {
                    return false;
                }
            }
            // With AngleTolerance 5 and a.Angle 90, a b.Angle of 96 replaces a but 94 does not.
            return b.Angle > a.Angle + AngleTolerance;
        }
    }
}
