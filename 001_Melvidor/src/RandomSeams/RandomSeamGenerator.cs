/*
 * Places each print object's seam at a random point, chosen uniformly by length along its path.
 * PickRandomPoint picks a distance along the path and finds the point at that distance.
 * ComputeSeamPoint then either splits the segment that holds the point or, when the point falls on
 * an endpoint, snaps to the start of the matching segment.
 */
using LayerPaths;
using Printing.Contours;
using Melvidor.Data;
using Melvidor.Configuration;
using System.Collections.Generic;
using System.Linq;
using System;

namespace RandomSeams
{
    public class RandomSeamGenerator : LayerPathBase
    {
        /// <summary>
        /// A single Random instance is reused for every object, so successive picks come from one
        /// sequence.
        /// </summary>
        private readonly Random random;
        public RandomSeamGenerator(Melvidor.Configuration.Configuration configuration, bool isPrinter) : base(configuration,isPrinter)
        {
            random = new Random();
        }

        protected override Point3 ComputeSeamPoint(PrintObject ef)
        {
            List<PathSegment> list = ef.GetParts();
            Point3 bestPoint = PickRandomPoint(list, out var index);
            // The split is needed only when the point lies strictly inside the segment, so that
            // the seam becomes a segment start.
            if (bestPoint.DistanceSquared(list[index].StartPoint) > 0 && bestPoint.DistanceSquared(list[index].EndPoint) > 0)
            {
                list[index].Split(bestPoint, out var seg1, out var seg2);

                list[index] = seg1;
                list.Insert(index + 1, seg2);
            }
            else
            {
                // As in the fixed-start generator, an end-point match wraps to the start of the
                // next segment.
                int index2 = bestPoint.DistanceSquared(list[index].StartPoint) < bestPoint.DistanceSquared(list[index].EndPoint) ? index : (index + 1) % list.Count;
                bestPoint = list[index2].StartPoint;
            }
            return bestPoint;
        }

        private Point3 PickRandomPoint(List<PathSegment> moveList, out int newListIndex)
        {
            double MoveLen = moveList.Sum(p => p.Length());
            // Position is a distance in the range from zero up to the total path length.
            double Position = random.NextDouble() * MoveLen;
            MoveLen = 0;
            for (int index = 0; index < moveList.Count; index++)
            {
                MoveLen += moveList[index].Length();
                if (MoveLen > Position)
                {
                    newListIndex = index;
                    // os is the fraction of the segment still ahead of Position. With lengths 4
                    // and 6 and Position 7, the second segment is hit with MoveLen 10, so os = 3/6
                    // = 0.5 and the midpoint is returned, at Z 0.
                    double os = ((MoveLen - Position) / moveList[index].Length());
                    return new Point3(moveList[index].StartPoint.X * os + moveList[index].EndPoint.X * (1 - os), moveList[index].StartPoint.Y * os + moveList[index].EndPoint.Y * (1 - os), 0);
                }
            }
            // This is reached when the list is empty or every length is zero, because no running
            // sum then exceeds Position.
            newListIndex = -1;
            return null;
        }
    }
}
