/*
 * Compares Point3 values for equality within a fixed tolerance through both the generic and the
 * non-generic IComparer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Melvidor.Data;

namespace PointComparers
{
    public class PointToleranceComparer : IComparer, IComparer<Point3>
    {
        private readonly double tolerance;

        public PointToleranceComparer(double tolerance)
        {
            this.tolerance = tolerance;
        }

        public int Compare(Point3 x, Point3 y)
        {
            if (x == null || y == null)
                throw new InvalidOperationException();
            // Gives 0 when the points match within tolerance and 1 otherwise, never -1, so it
            // serves as an equality test and not as a sort order.
            return !(x.Equals3(y, tolerance)) ? 1 : 0;
        }

        public int Compare(object x, object y)
        {
            // A non-Point3 argument becomes null here and throws just as a null does.
            Point3 p = x as Point3;
            Point3 q = y as Point3;
            if (p == null || q == null)
                throw new InvalidOperationException();

            return !(p.Equals3(q, tolerance)) ? 1 : 0;
        }
    }
}
