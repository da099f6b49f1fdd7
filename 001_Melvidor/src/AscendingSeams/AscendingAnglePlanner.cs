/*
 * Reverses AnglePlanner's preference so that smaller corner angles are chosen. Only the ranking
 * order and the replacement test change; the candidate search and the path splitting are inherited
 * unchanged.
 */
using AnglePlanning;
using SeamPlanning.Corners;
using System;
using Melvidor.Data;

namespace AscendingSeams
{
    public class AscendingAnglePlanner:AnglePlanner
    {
        public AscendingAnglePlanner(Melvidor.Configuration.Configuration configuration, bool isPrinter, PolygonSets.PolygonSet avoidOverhang, bool useAngleFromAvoidOverhang):base(configuration, isPrinter, avoidOverhang, useAngleFromAvoidOverhang)
        {
        }

        protected override Comparison<SeamCandidate> GetAngleComparison()
        {
            // The comparison puts smaller angles first.
            return (s1, s2) => ((s1.Angle).CompareTo(s2.Angle));
        }

        protected override bool IsBetterCandidate(SeamCandidate a, SeamCandidate b)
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

            // With AngleTolerance 5 and a.Angle 90, a b.Angle of 84 replaces a but 86 does not.
            return b.Angle < a.Angle - AngleTolerance;
        }
    }
}
