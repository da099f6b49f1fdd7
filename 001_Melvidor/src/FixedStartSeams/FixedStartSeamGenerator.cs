/*
 * Places the seam at the point of each print object's path that is nearest a fixed configured
 * point. When that point lies inside a segment, the segment is split so the seam starts a new one.
 * Otherwise the seam snaps to the start of the segment that begins at the nearer endpoint.
 */
using LayerPaths;
using PathGeometry;
using Printing.Contours;
using Melvidor.Data;
using Melvidor.Configuration;
using System.Collections.Generic;

namespace FixedStartSeams
{
    public class FixedStartSeamGenerator : LayerPathBase
    {
        private readonly Point3 seamPoint;

        public FixedStartSeamGenerator(Point3 seamPoint, Melvidor.Configuration.Configuration configuration, bool isPrinter) : base(configuration, isPrinter)
        {
            this.seamPoint = seamPoint;
        }

        protected override Point3 ComputeSeamPoint(PrintObject ef)
        {
            List<PathSegment> list = ef.GetParts();
            int ind = PathExtensions.FindNearestPoint(seamPoint, list, out _, out var bestPoint);
            // A nonzero squared distance to both endpoints means the nearest point is strictly
            // inside segment ind.
            if (bestPoint.DistanceSquared(list[ind].StartPoint) > 0 && bestPoint.DistanceSquared(list[ind].EndPoint) > 0)
            {
                list[ind].Split(bestPoint, out var seg1, out var seg2);
                list[ind] = seg1;
                list.Insert(ind + 1, seg2);
            }
            else
            {
                // An endpoint match maps to the start of the following segment, wrapping with
                // modulo: with 4 segments, a match at the end of segment 3 uses the start of
                // segment 0.
                int index = bestPoint.DistanceSquared(list[ind].StartPoint) < bestPoint.DistanceSquared(list[ind].EndPoint) ? ind : (ind + 1) % list.Count;
                bestPoint = list[index].StartPoint;
            }
            return bestPoint;
        }
    }
}
