/*
 * Queries and edits sweep events held in intrusive contour lists. It tests list membership,
 * unlinks single nodes, cuts out a run of nodes, moves nodes in front of another node, and
 * searches several lists for a point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Collections.Intrusive;
using Geometry.Sweep;
using Geometry.Vectors;
using StringResources;


namespace Geometry.Contours
{
    internal class ContourHelper
    {
        public static bool SharesContour(SweepEvent first, SweepEvent second)
        {
            // Checked first so that two unlinked events, whose null lists would compare equal, do
            // not count as sharing a contour.
            if (first.list == null || second.list == null)
            {
                return false;
            }
            return first.list == second.list;
        }

        public static void DetachIfLinked(SweepEvent? node)
        {
            if ((node?.list) == null)
            {
                return;
            }
            node.Remove();
        }

        public static List<SweepEvent> CollectRange(SweepEvent start, SweepEvent end)
        {
            List<SweepEvent> list = [];
            // The count is taken before any removal and caps the walk, and the method throws if
            // end is not met within it. For A,B,C,D with start B and end C, it returns [B, C] and
            // leaves A,D.
            int count = start.list.PlanCount();
            SweepEvent current = start;
            for (int i = 0; i < count; i++)
            {
                SweepEvent node = current;
                // Next is read before Remove so the walk continues from the node's old successor.
                current = (SweepEvent)node.Next;
                node.Remove();
                list.Add(node);
                if (node == end)
                {
                    return list;
                }
            }
            throw new InvalidOperationException(StringTable.GetMessage(18382));
        }

        public static void TransferContour(SweepEvent target, SweepEvent source)
        {
            // Each pass unlinks the source's current successor and inserts it before target.
            int count = source.list.PlanCount();
            for (int i = 0; i < count; i++)
            {
                SweepEvent node = (SweepEvent)source.Next;
                node.Remove();
                target.InsertBefore(node);
            }
        }

        internal static SweepEvent FindNodeAtPoint(
            HashSet<IntrusiveList<SweepEvent>> contours,
            Vector2D point
        )
        {
            // HashSet enumeration order is unspecified, so when several nodes match, which one is
            // returned is not fixed; it returns null when none match.
            return contours.SelectMany((IntrusiveList<SweepEvent> lav) => lav.Iterate()).FirstOrDefault((SweepEvent node) => point == node.Point);
        }
    }
}
