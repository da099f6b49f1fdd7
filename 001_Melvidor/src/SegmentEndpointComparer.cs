/*
 * Treats two path segments as equal when they join the same two points in either direction,
 * ignoring feature and tool.
 */
using System.Collections.Generic;

public class SegmentEndpointComparer : IEqualityComparer<PathSegment>
{
    public bool Equals(PathSegment first, PathSegment second)
    {
        if (!(first.StartPoint == second.StartPoint) || !(first.EndPoint == second.EndPoint))
        {
            if (first.StartPoint == second.EndPoint)
            {
                return first.EndPoint == second.StartPoint;
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// Addition is order-independent, so a segment and its reverse hash alike.
    /// </summary>
    public int GetHashCode(PathSegment segment)
    {
        return segment.StartPoint.GetHashCode() + segment.EndPoint.GetHashCode();
    }
}
