using System;
using System.Collections.Generic;
using Toolpath.Segments;
using Melvidor.Data;

namespace PathGeometry
{
    /// <summary>
    /// Class containing helper methods for operations on lists holding deposit contour data
    /// </summary>
    public static class PathExtensions
    {

        #region Point methods

        /// <summary>
        /// Returns point projected on a list of lines, where output is index of the element corresponding to that point and the point coordinates
        /// </summary>
        public static int FindNearestPoint(Point3 p, List<PathSegment> polyline, out double distance, out Point3 ProjectPoint)
        {
            // The search compares squared distances and takes the square root only once at the
            // end; an empty list returns index 0 with a null projected point.
            distance = Double.MaxValue;
            int num = 0;
            Point3 e = null;
            for (int i = 0; i < polyline.Count; i++)
            {
                Point3 tempPoint = polyline[i].ClosestPoint(p, true);
                double d;
                // The strict comparison keeps the first segment on a tie.
                if ((d = tempPoint.Distance2Squared(p)) < distance)
                {
                    distance = d;
                    e = tempPoint;
                    num = i;
                }
            }
            distance = Math.Sqrt(distance);
            ProjectPoint = e?.Clone();
            return num;
        }

        #endregion

        #region List<PathSegment> methods

        /// <summary>
        /// Trims the start of the list by <paramref name="distance"/> in mm.
        /// </summary>
        public static void TrimStart(this List<PathSegment> polyline, double distance)
        {
            if (distance <= 0 || polyline.Count == 0)
                return;
            double curr = 0;
            int k = 0;
            // When the loop ends without breaking, k equals the count of fully consumed segments,
            // so all of them are removed.
            for (; curr <= distance && k < polyline.Count; k++)
            {
                double l = polyline[k].Length();
                curr += l;
                if (curr > distance)
                {
                    // This leaves the part of segment k that still has to go; for example, lengths
                    // 3 and 4 with distance 5 give curr 7, so 5 - 7 + 4 = 2 is cut from the second
                    // segment.
                    polyline[k].TrimStart(distance - curr + l);
                    break;
                }
            }
            // This runs after the partial trim, so the removal by index only drops whole segments
            // before k.
            polyline.RemoveRange(0, k);
        }

        /// <summary>
        /// Trims the end of the list by <paramref name="distance"/> in mm.
        /// </summary>
        public static void TrimEnd(this List<PathSegment> polyline, double distance)
        {
            if (distance <= 0 || polyline.Count == 0)
                return;
            double curr = 0;
            // The loop runs down to index 0, so every segment is removed when distance exceeds
            // the total length.
            for (int i = polyline.Count - 1; curr <= distance && i >= 0; i--)
            {
                double l = polyline[i].Length();
                curr += l;
                if (curr > distance)
                {
                    // Segments are removed from the back before this, so index i is still valid
                    // when its end is shortened.
                    polyline[i].TrimEnd(distance - curr + l);
                    break;
                }
                polyline.RemoveAt(i);
            }
        }

        /// <summary>
        /// Calculates the angle at the start of element <paramref name="n"/> between the points reached by going back and forward along the list over distance <paramref name="S"/>[rad].
        /// </summary>
        public static double MeasureAngleAround(this List<PathSegment> polyline, int n, double S)
        {
            // The modulo lets n run past the count and wrap around a closed contour.
            Point3 ff1 = polyline[n % polyline.Count].StartPoint;
            Point3 f1 = ff1;
            Point3 ff2 = ff1;
            Point3 f2 = ff1;
            // Find the point going backward
            int i = 1;
            double s = 0;
            for (; s < S && i < polyline.Count; i++)
            {
                // Adding Count before the modulo keeps the index non-negative when stepping back
                // past element 0.
                var line = polyline[(n + (polyline.Count - i)) % polyline.Count];
                double dist = line.Length();
                if (dist + s > S)
                {
                    // The backward point is placed on the line from the last reached point toward
                    // this segment's start, cut to the remaining length S - s.
                    PathSegment buff = new PathSegment(f1, new Point3(line.StartPoint));
                    buff.SetLengthFromStart(S - s);
                    f1 = buff.EndPoint;
                }
                else
                {
                    f1 = line.StartPoint;
                }
                s += dist;
            }

            // Find the point going forward
            i = 1;
            s = 0;
            for (; s < S && i < polyline.Count; i++)
            {
                var line = polyline[(n + i) % polyline.Count];
                // Going forward, the measure is the length of the segment that ends at this start
                // point, summed like the backward search.
                double dist = polyline[(n + i - 1) % polyline.Count].Length();
                if (dist + s > S)
                {
                    PathSegment buff = new PathSegment(f2, new Point3(line.StartPoint));
                    buff.SetLengthFromStart(S - s);
                    f2 = buff.EndPoint;
                }
                else
                {
                    f2 = line.StartPoint;
                }
                s += dist;
            }

            Point3 fx1 = new Point3(f1.X - ff1.X, f1.Y - ff1.Y, 0);
            Point3 fx2 = new Point3(f2.X - ff1.X, f2.Y - ff1.Y, 0);

            double ang1 = Math.Atan2(fx1.Y, fx1.X);
            // Rotating by the backward direction's angle measures the forward direction relative
            // to it in the XY plane; Z is ignored.
            fx2 = fx2.RotateZ(-ang1);

            double ang5 = Math.Atan2(fx2.Y, fx2.X);
            // Mapping the angle into [0, 2π) keeps the turn side: values below π lie on one side,
            // values above π on the other.
            if (ang5 < 0)
                ang5 += Math.PI * 2;

            return ang5;
        }

        /// <summary>
        /// Splits the element at the index <paramref name="pointIndex"/> into two separate ones and makes point <paramref name="p"/> the end of the first one.
        /// </summary>
        public static void SplitAt(this List<PathSegment> polyline, ref int pointIndex, Point3 p)
        {
            // When p is already the segment end, the split moves to the next segment, wrapping to
            // 0 at the end of the list.
            if (polyline[pointIndex].EndPoint == p)
            {
                pointIndex++;
                if (pointIndex == polyline.Count)
                    pointIndex = 0;
            }

            polyline[pointIndex].Split(p, out PathSegment t1, out PathSegment t2);
            if (t1 != null && t2 != null)
            {
                polyline[pointIndex] = t2;
                polyline.Insert(pointIndex, t1);
                // Afterwards pointIndex refers to the second half, which starts at p.
                pointIndex++;
            }
        }


        /// <summary>
        /// Returns the angle between the vectors of both elements[rad].
        /// </summary>
        public static double GetAngleBetween(this PathSegment element1, PathSegment element2)
        {
            System.Numerics.Vector2 v1 = System.Numerics.Vector2.Normalize(new System.Numerics.Vector2((float)(element1.StartPoint.X - element1.EndPoint.X), (float)(element1.StartPoint.Y - element1.EndPoint.Y)));
            System.Numerics.Vector2 v2 = System.Numerics.Vector2.Normalize(new System.Numerics.Vector2((float)(element2.StartPoint.X - element2.EndPoint.X), (float)(element2.StartPoint.Y - element2.EndPoint.Y)));
            float dot = System.Numerics.Vector2.Dot(v1, v2);
            // Float rounding can push the dot product of normalized vectors slightly past ±1,
            // which would make Acos return NaN.
            if (dot < -1)
                dot = -1;
            if (dot > 1)
                dot = 1;
            // The result lies in [0, π] and does not tell which way the turn goes.
            return Math.Acos(dot);
        }
        #endregion
    }
}
