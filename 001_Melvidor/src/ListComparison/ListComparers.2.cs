using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using jNDLPXsaa0F9PyZilue;

namespace ListComparison
{
    public static partial class ListComparers
    {
        /// <summary>
        /// Two outer lists are equal when they have the same count and each inner list matches its
        /// counterpart element by element, in order.
        /// </summary>
        public class NestedListComparer : IEqualityComparer<List<List<Point2D>>>
        {
            #region ➤ Custom equalityComparer
            public bool Equals(List<List<Point2D>> a, List<List<Point2D>> b)
            {
                if (a.Count == b.Count)
                {
                    return a.Select((p, i) => p.SequenceEqual(b[i])).All(e => e == true);
                }

                return false;
            }
            /// <summary>
            /// Hash uses only the outer count, so lists that compare equal always hash alike;
            /// unequal lists of the same length collide.
            /// </summary>
            public int GetHashCode(List<List<Point2D>> a) => a.Count;
            #endregion
        }
    }
}
