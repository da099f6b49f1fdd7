/*
 * Compares lists of rings element by element: they are equal when their counts match and each ring
 * equals its counterpart point for point, in order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using LongGeometry;

namespace ListComparison.Classic
{
    public static class PolygonListComparers 
    {
        public class NestedListComparer : IEqualityComparer<List<List<LongPair>>>
        {
            public bool Equals(List<List<LongPair>> a, List<List<LongPair>> b)
            {
                if (a.Count != b.Count)
                    return false;

                return a.Select((p, i) => p.SequenceEqual(b[i])).All(e => e);
            }

            public int GetHashCode(List<List<LongPair>> a)
            {
                // Equal lists share a count, so hashing by count agrees with Equals, but
                // same-sized lists all collide.
                return a.Count;
            }
        }
    }
}
