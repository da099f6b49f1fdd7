using System;
using LongGeometry;

namespace ListComparison
{
    /// <summary>
    /// A 2D segment between two points of the 1e7 integer grid, as ListComparers walks outlines.
    /// </summary>
    public class LineSegment
    {
        private LongPair start;

        private LongPair end;

        public LineSegment()
        {
        }

        public LineSegment(LongPair start, LongPair end)
        {
            this.start = start;
            this.end = end;
        }

        public LongPair GetStart() => this.start;

        public LongPair GetEnd() => this.end;

        public double Length()
        {
            double dx = this.end.X - this.start.X;
            double dy = this.end.Y - this.start.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Keeps the start and moves the end along the segment's direction so the length becomes
        /// the given one. A zero-length segment stays as it is.
        /// </summary>
        public void OffsetLength(double length)
        {
            double current = this.Length();
            if (current == 0.0)
            {
                return;
            }
            double f = length / current;
            this.end = new LongPair(this.start.X + (this.end.X - this.start.X) * f, this.start.Y + (this.end.Y - this.start.Y) * f);
        }

        /// <summary>
        /// The point of the segment nearest to point; with clamp false the projection may fall on
        /// the segment's line beyond its ends. Null for a zero-length segment.
        /// </summary>
        public LongPair? GetNearestPoint(LongPair point, bool clamp)
        {
            double dx = this.end.X - this.start.X;
            double dy = this.end.Y - this.start.Y;
            double len2 = dx * dx + dy * dy;
            if (len2 == 0.0)
            {
                return null;
            }
            double t = ((point.X - this.start.X) * dx + (point.Y - this.start.Y) * dy) / len2;
            if (clamp)
            {
                t = Math.Max(0.0, Math.Min(1.0, t));
            }
            return new LongPair(this.start.X + dx * t, this.start.Y + dy * t);
        }

        /// <summary>
        /// Distance from point to the nearest point of the segment.
        /// </summary>
        public double DistanceTo(LongPair point)
        {
            LongPair nearest = this.GetNearestPoint(point, true) ?? this.start;
            double dx = point.X - nearest.X;
            double dy = point.Y - nearest.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public LongPair? Intersect(LineSegment other)
        {
            return LineSegment.Intersection(this.start, this.end, other.start, other.end);
        }

        /// <summary>
        /// The crossing point of segments p1-p2 and p3-p4, ends included; null when they do not
        /// cross or are parallel.
        /// </summary>
        public static LongPair? Intersection(LongPair p1, LongPair p2, LongPair p3, LongPair p4)
        {
            double d1x = p2.X - p1.X;
            double d1y = p2.Y - p1.Y;
            double d2x = p4.X - p3.X;
            double d2y = p4.Y - p3.Y;
            double den = d1x * d2y - d1y * d2x;
            if (den == 0.0)
            {
                return null;
            }
            double t = ((p3.X - p1.X) * d2y - (p3.Y - p1.Y) * d2x) / den;
            double u = ((p3.X - p1.X) * d1y - (p3.Y - p1.Y) * d1x) / den;
            if (t < 0.0 || t > 1.0 || u < 0.0 || u > 1.0)
            {
                return null;
            }
            return new LongPair(p1.X + d1x * t, p1.Y + d1y * t);
        }
    }
}
