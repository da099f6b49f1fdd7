/*
 * Computes a convex hull with a monotone chain. ComputeHull sorts points by X and then Y, and runs
 * HullIndices once on the sorted points and once on a copy with Y negated, giving the two chains.
 * It then joins the chains into one list of the original input points. Indices from HullIndices
 * are positions in the sorted array, and they are mapped back through HullPoint.Index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Geometry.Hulls
{
    public class ConvexHull
    {
        /// <summary>
        /// Z component of (b - a) × (c - a). It is positive for a counterclockwise turn in a Y-up
        /// frame and zero when the points are collinear; for example a=(0,0), b=(1,0), c=(1,1)
        /// gives 1·1 - 0·1 = 1.
        /// </summary>
        public double Cross(double[] a, double[] b, double[] c)
        {
            return (b[0] - a[0]) * (c[1] - a[1]) - (b[1] - a[1]) * (c[0] - a[0]);
        }

        /// <summary>
        /// Treats the dictionary as a stack of sorted positions and pops while the last two entries
        /// and the new point fail to turn with a positive cross product. Collinear points are
        /// therefore dropped, and r never falls below 1. Expects input already sorted.
        /// </summary>
        public int[] HullIndices(double[][] a)
        {
            var stack = new Dictionary<int, int>() { { 0, 0 }, { 1, 1 } };
            int _points_length = a.Length;
            int r = 2;

            for (int i = 2; i < _points_length; stack[r++] = i++)
            {
                while (r > 1 && Cross(a[stack[r - 2]], a[stack[r - 1]], a[i]) <= 0)
                {
                    --r;
                }
                if (!stack.ContainsKey(r))
                {
                    stack.Add(r, -1);
                }
                stack[r] = i;
            }

            var v = new List<int>();
            for (int i = 0; i < r; i++)
            {
                v.Add(stack[i]);
            }
            return v.ToArray();
        }


        public class HullPoint
        {
            public double X;
            public double Y;
            public int Index;
        }

        public double[][] ComputeHull(double[][] a)
        {
            int _points_length = a.Length;
            // Fewer than three points yields null rather than an array.
            if (_points_length < 3) return null;
            HullPoint[] sorted = new HullPoint[_points_length];
            double[][] flipped = new double[_points_length][];

            for (int i = 0; i < _points_length; i++)
            {
                sorted[i] = new HullPoint
                {
                    X = a[i][0],
                    Y = a[i][1],
                    Index = i,
                };
            }

            sorted = sorted.OrderBy(x => x.X).ThenBy(z => z.Y).ToArray();

            for (int i = 0; i < _points_length; i++)
            {
                flipped[i] = new double[] { sorted[i].X, -sorted[i].Y };
            }
            // The extra Index element is ignored by Cross, which reads only the first two values.
            var upper = HullIndices(sorted.Select(z => new double[] { z.X, z.Y, z.Index }).ToArray());
            var lower = HullIndices(flipped);
            // Where both chains share their first or last sorted position, the second chain skips
            // that point so it is not repeated.
            bool sameStart = lower[0] == upper[0];
            bool sameEnd = lower[lower.Length - 1] == upper[upper.Length - 1];
            List<double[]> hull = new List<double[]>();
            // The first chain is added in reverse, so the hull runs from the last sorted point
            // back to the first and then continues along the mirrored chain.
            for (int i = upper.Length - 1; i >= 0; i--) hull.Add(a[sorted[upper[i]].Index]);
            for (int i = sameStart ? 1 : 0; i < lower.Length - (sameEnd ? 1 : 0); i++) hull.Add(a[sorted[lower[i]].Index]);
            return hull.ToArray();
        }
    }
}
