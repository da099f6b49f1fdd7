/*
 * Holds a 2D point with a time value, mutable flags and segment entries, and builds new points by
 * linear interpolation between two others.
 */
using System.Collections.Generic;
using Geometry.Vectors;

namespace Timeline
{
    public class TimedPoint
    {
        public Vector2D Point { get { return point; } }
        private readonly Vector2D point;

        public List<Geometry.WeightedSegments.Segment> Entries { get { return entries; } set { entries = value; } }
        private List<Geometry.WeightedSegments.Segment> entries;

        public double Time { get { return time; } }
        private readonly double time;

        public bool IsHidden { get { return isHidden; } set { isHidden = value; } }
        private bool isHidden;

        public bool IsLocked { get { return isLocked; } set { isLocked = value; } }
        private bool isLocked;

        public bool IsPinned { get { return isPinned; } set { isPinned = value; } }
        private bool isPinned;


        public TimedPoint(Vector2D point, double alpha)
        {
            this.point = point;
            time = alpha;
        }

        /// <summary>
        /// Blends position and time by the same ratio: (0,0) at time 1 and (2,4) at time 3 with
        /// ratio 0.5 give (1,2) at time 2. The ratio is not clamped, and the result has null
        /// Entries and all flags false.
        /// </summary>
        public static TimedPoint Interpolate(TimedPoint point1, TimedPoint point2, double ratio)
        {
            var displacement = point2.Point - point1.Point;
            displacement *= ratio;
            return new TimedPoint(point1.Point+displacement, point1.Time+ratio*(point2.Time - point1.Time));
        }


        public override string ToString()
        {
            return $"({Point.X:F3},{Point.Y:F3}) Alpha: {Time:F3} Cross Arc: {IsHidden}";
        }

    }
}
