/*
 * Immutable holder for two arrays of values and a start and end point, read through internal
 * getters.
 */
using System;
using System.Drawing.Drawing2D;

namespace LineSegments
{
    class LineSegment
    {
        readonly double[] firstValues;
        readonly double[] secondValues;
        readonly Melvidor.Data.Point3 startPoint;
        readonly Melvidor.Data.Point3 endPoint;

        /// <summary>
        /// The arrays are stored and returned as passed in, not copied, so a caller can change
        /// their contents.
        /// </summary>
        internal double[] GetFirstValues() => firstValues;
        internal double[] GetSecondValues() => secondValues;
        internal Melvidor.Data.Point3 GetStartPoint() => startPoint;
        internal Melvidor.Data.Point3 GetEndPoint() => endPoint;

        internal LineSegment(double[] firstValues, double[] secondValues, Melvidor.Data.Point3 startPoint, Melvidor.Data.Point3 endPoint)
        {
            this.firstValues = firstValues;
            this.secondValues = secondValues;
            this.startPoint = startPoint;
            this.endPoint = endPoint;
        }

        /// <summary>
        /// Prints the start and end points, separated by a space, using their own ToString.
        /// </summary>
        public override string ToString() => String.Format("{0} {1}", GetStartPoint(), GetEndPoint());

    }
}
