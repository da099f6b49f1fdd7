/*
 * Presents the outer contour and any hole contours as one lazily built sequence of point lists.
 */
using LongGeometry;
using System.Collections;
using System.Collections.Generic;

namespace Flattening
{
    public partial class NestedListFlattener
    {
        #region ➤ ENUMERABLE
        /// <summary>
        /// The outer contour is always yielded first; the hole contours are skipped entirely when
        /// GetHoleContours returns null.
        /// </summary>
        public IEnumerable<List<LongPair>> Matrix { get { yield return this.GetOuterContour(); if (this.GetHoleContours() != null) { foreach (List<LongPair> l in this.GetHoleContours()) { yield return l; } } } }
        #endregion
    }
}
