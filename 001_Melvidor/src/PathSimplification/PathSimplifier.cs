/*
 * Reduces a polyline to fewer points: Simplify squares the tolerance, optionally thins points with
 * a radial distance filter, then runs recursive Douglas-Peucker, comparing squared distances
 * throughout so no square roots are taken.
 */
using System;
using System.Linq;


namespace PathSimplification
{
    public class PathSimplifier
    {
        public double SquaredDistance(Point2 a, Point2 b)
        {
            double dx = a.X - b.X;
            double dy = a.Y - b.Y;
            return dx * dx + dy * dy;
        }

        /// <summary>
        /// Squared distance from a to the nearest point of segment b–c: t is a's projection onto
        /// the line, clamped to the segment ends; e.g. a=(1,1), b=(0,0), c=(2,0) gives t=0.5,
        /// nearest point (1,0), result 1.
        /// </summary>
        public double SquaredSegmentDistance(Point2 a, Point2 b, Point2 c)
        {
            double x = b.X,
            y = b.Y,
            dx = c.X - x,
            dy = c.Y - y;
            // A zero-length segment skips the projection and measures straight to b.
            if (dx != 0 || dy != 0)
            {
                var t = ((a.X - x) * dx + (a.Y - y) * dy) / (dx * dx + dy * dy);
                if (t > 1)
                {
                    x = c.X;
                    y = c.Y;
                }
                else if (t > 0)
                {
                    x += dx * t;
                    y += dy * t;
                }
            }

            dx = a.X - x;
            dy = a.Y - y;

            return dx * dx + dy * dy;
        }

        public IPart RadialDistanceFilter(IPart points, double? sqTolerance)
        {
            var prevPoint = points.Item(0);
            var newPoints = new PolylineBuilder(); 
            newPoints.Add(prevPoint);
            Point2 point = null;
            for (var i = 1; i < points.Count(); i++) 
            {
                point = points.Item(i);

                // Empty points are always kept; others only when farther than the tolerance from
                // the last kept point.
                if (point.IsEmpty || SquaredDistance(point, prevPoint) > sqTolerance)
                {
                    newPoints.Add(point);
                    prevPoint = point;
                }
            }
            // Makes the final input point end the output even when it was too close to the
            // previous kept point to pass the filter.
            if (!ReferenceEquals(prevPoint, point)) newPoints.Add(point);
            return newPoints;
        }
        public void DouglasPeuckerRange(IPart points, int first, int last, double? sqTolerance, IPart simplified)
        {
            var maxSqDist = sqTolerance;
            // If no interior point exceeds the tolerance, index stays -1 and maxSqDist still
            // equals sqTolerance, so the branch below is skipped and nothing is appended.
            var index = -1;
            bool forceFinish = false;

            for (var i = first + 1; i < last; i++)
            {
                var sqDist = SquaredSegmentDistance(points.Item(i), points.Item(first), points.Item(last));
                if (sqDist > maxSqDist)
                {
                    index = i;
                    maxSqDist = sqDist;
                }
            }

            if (maxSqDist > sqTolerance || forceFinish)
            {
                // Recursing left, appending the split point, then recursing right keeps the output
                // points in their input order.
                if (index - first > 1) DouglasPeuckerRange(points, first, index, sqTolerance, simplified);
                simplified.Append(points.Item(index));
                if (last - index > 1) DouglasPeuckerRange(points, index, last, sqTolerance, simplified);
            }
        }

        public IPart SimplifyDouglasPeucker(IPart points, double? sqTolerance)
        {
            var last = points.Count() - 1;

            var simplified = new PolylineBuilder();

            simplified.Add(points.Item(0));
            DouglasPeuckerRange(points, 0, last, sqTolerance, simplified);
            simplified.Append(points.Item(last));

            return simplified;
        }
        public IPart Simplify(IPart points, double? sqTolerance, bool highestQuality) 
        {
            if (points.Count() <= 2) return points;        
            
            // A null tolerance means a squared tolerance of 1; a tolerance of 2 becomes 4.
            double? sqTolerance2 = sqTolerance is null ? 1d : sqTolerance * sqTolerance;

            points = highestQuality ? points : RadialDistanceFilter(points, sqTolerance2);
            points = SimplifyDouglasPeucker(points, sqTolerance2);

            return points;
        }

    }
}
