/*
 * Orders segment chains greedily: each step takes the chain FindNearestChain picks for the current
 * position, reversing it when flagged, and moves the position to its end.
 */
using System.Collections.Generic;
using System.Linq;
using Melvidor.Data;
using App.ToolpathPlanning;

namespace PathOrdering
{
    public class PathSorter
    {
        public static List<List<PathSegment>> SortSegments(List<List<PathSegment>> chains, Point3 start)
        {
            Point3 current = new Point3(start);
            List<List<PathSegment>> sorted = new List<List<PathSegment>>();
            // Empties the caller's chains list; every chain must hold a segment, since Last is
            // taken to advance the position.
            while (chains.Any<List<PathSegment>>())
            {
                List<PathSegment> chain = ToolpathOrdering.FindNearestChain(chains, current, out bool reversed);
                chains.Remove(chain);
                if (reversed)
                {
                    chain = ToolpathOrdering.ReverseSegments(chain);
                }
                sorted.Add(chain);
                current = chain.Last<PathSegment>().EndPoint;
            }
            return sorted;
        }
    }
}
