/*
 * Orders printing path segments. It can reverse a run so it prints backwards, split a run into
 * chains wherever one segment does not end where the next starts, and pick the next chain to print
 * from a given point, reporting whether to enter that chain from its end. Reversing changes the
 * segments themselves, not only their order.
 */
using System.Collections.Generic;
using System.Linq;
using Printing.Enums;
using Melvidor.Data;

namespace App.ToolpathPlanning
{
  public static class ToolpathOrdering
  {
    /// <summary>
    /// Reverses both the order and each segment in place, so the caller's segments are changed.
    /// Lists with fewer than two items come back as the same list, with a single segment reversed
    /// in place.
    /// </summary>
    public static List<PathSegment> ReverseSegments(List<PathSegment> inSegments)
    {
      if (inSegments.Count < 2)
      {
        if (inSegments.Count == 1)
        {
          inSegments[0].Reverse();
        }

        return inSegments;
      }

      var outSegments = new List<PathSegment>(inSegments.Count);

      // Walking backwards while reversing each segment keeps the run connected: A→B, B→C comes out
      // as C→B, B→A.
      for (int i = inSegments.Count - 1; i >= 0; i--)
      {
        inSegments[i].Reverse();
        outSegments.Add(inSegments[i]);
      }

      return outSegments;
    }

    public static List<List<PathSegment>> SplitSegmentsByDirection(List<PathSegment> inSegments)
    {
      var splittedSegments = new List<List<PathSegment>>();
      // An empty input throws here, because the first segment is read before any check. For
      // example, A→B, B→C, D→E gives [[A→B, B→C], [D→E]].
      var list = new List<PathSegment>() { inSegments[0] };

      for (int i = 1; i < inSegments.Count; i++)
      {
        if (inSegments[i - 1].EndPoint != inSegments[i].StartPoint)
        {
          splittedSegments.Add(list);
            
          list = new List<PathSegment>();
        }

        list.Add(inSegments[i]);
      }

      splittedSegments.Add(list);
        
      return splittedSegments;
    }

    public static List<PathSegment> FindNearestChain(List<List<PathSegment>> segments, Point3 point, out bool reverse)
    {
      var startDistances = new Dictionary<List<PathSegment>, double>();
      var endDistances = new Dictionary<List<PathSegment>, double>();

      foreach (var segment in segments)
      {
        double dist = point.Distance2Squared(segment.FirstOrDefault()?.StartPoint);
        // Chains are keyed by reference, so passing the same list object twice makes Add throw.
        startDistances.Add(segment, dist);

        dist = point.Distance2Squared(segment.LastOrDefault()?.EndPoint);
        endDistances.Add(segment, dist);
      }

      var nearestStart = startDistances.MinBy(k => k.Value);
      var nearestEnd = endDistances.MinBy(k => k.Value);
            
      bool nearestStartHasTopInfill = nearestStart.Key.Any(o => o.GetTool() == ContourType.VisibleTopInfill);
      bool nearestEndHasTopInfill = nearestEnd.Key.Any(o => o.GetTool() == ContourType.VisibleTopInfill);

      // Ties go to the start. If either nearest chain holds a visible top infill segment, the
      // nearest-start chain comes back unreversed even when an end is closer.
      if (nearestStart.Value <= nearestEnd.Value || nearestStartHasTopInfill || nearestEndHasTopInfill)
      {
        reverse = false;

        return nearestStart.Key;
      }

      reverse = true;

      return nearestEnd.Key;
    }
  }
}
