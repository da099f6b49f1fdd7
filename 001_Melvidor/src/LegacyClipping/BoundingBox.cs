/*
 * Tracks the smallest axis-aligned rectangle around a set of long-coordinate points and tests
 * whether a point lies within it, with edges counted as inside. Points are added one at a time or
 * from a list, and each one widens Min and Max as needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LegacyClipping
{
    public class BoundingBox
    {
        public LongGeometry.LongPair Min;
        public LongGeometry.LongPair Max;

        public BoundingBox()
        {
            // The box starts inverted, so the first Include sets both corners to that point. Until
            // then Contains returns false for every point, including one at Int64.MaxValue.
            Min = new LongGeometry.LongPair(Int64.MaxValue, Int64.MaxValue);
            Max = new LongGeometry.LongPair(Int64.MinValue, Int64.MinValue);
        }

        public void Include(LongGeometry.LongPair point)
        {
            Min.First = Math.Min(point.First, Min.First);
            Min.Second = Math.Min(point.Second, Min.Second);
            Max.First = Math.Max(point.First, Max.First);
            Max.Second = Math.Max(point.Second, Max.Second);
        }

        public void IncludeAll(List<LongGeometry.LongPair> points)
        {
            foreach (LongGeometry.LongPair point in points)
            {
                Include(point);
            }
        }

        public bool Contains(LongGeometry.LongPair point)
        {
            if (point.First < Min.First || point.First > Max.First)
                return false;
            if (point.Second < Min.Second || point.Second > Max.Second)
                return false;
            return true;
        }
    }
}
