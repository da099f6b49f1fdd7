/*
 * Treats two nested point lists as equal when they hold the same number of inner lists and each
 * inner list matches the one at the same position, element by element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using LongGeometry;

namespace ListComparison
{
    public static partial class ListComparers
    {
        public class NestedListComparer : IEqualityComparer<List<List<LongPair>>>
        {
            #region ➤ Custom equalityComparer
            public bool Equals(List<List<LongPair>> a, List<List<LongPair>> b)
            {
                if (a.Count == b.Count)
                {
                    // Order matters at both levels, so [[p],[q]] does not equal [[q],[p]].
                    return a.Select((p, i) => p.SequenceEqual(b[i])).All(e => e == true);
                }

                return false;
            }
            /// <summary>
            /// Hashing by the outer count keeps equal lists in the same bucket, because Equals
            /// already requires matching counts.
            /// </summary>
            public int GetHashCode(List<List<LongPair>> a) => a.Count;
            #endregion
        }
    }
}
