/*
 * Models a directed 2D segment with its supporting line, a unit Start-to-End direction held in
 * Normal, and a twin that defaults to itself. Bounding rays are adjusted as they are assigned, and
 * DistanceTo finds the nearest point on the segment.
 */
using Vector2 = Geometry.Vectors.Vector2D;
using Collections.Intrusive.Nodes;
using Geometry.Algorithms;
using Geometry.LineEquations;
using Geometry.Rays;
using Geometry.Vectors;

namespace Geometry.Segments
{
    public class Segment : IntrusiveNode
    {
        public readonly Vector2 Start;
        public readonly Vector2 End;
        /// <summary>
        /// The public constructor sets this to the normalized direction, not a perpendicular.
        /// </summary>
        internal Vector2 Normal;
        /// <summary>
        /// Never null: either constructor falls back to this segment itself.
        /// </summary>
        internal readonly Segment Twin;
        internal readonly Line Line;
        Ray leftBound;
        Ray rightBound;

        internal Ray GetLeftBound()
        {
            return leftBound;
        }

        internal void SetLeftBound(Ray value)
        {
            // A ray pointing to the right-perpendicular side of Normal is replaced by one from the
            // same origin along -Normal; other rays are kept.
            leftBound = Geometry2D.RightPerpendicular(Normal).Dot(value.Direction) > 0 ? new Ray(value.Origin, Normal * -1) : value;
        }

        internal Ray GetRightBound()
        {
            return rightBound;
        }

        internal void SetRightBound(Ray value)
        {
            // Same side test, but the replacement runs along +Normal.
            rightBound = Geometry2D.RightPerpendicular(Normal).Dot(value.Direction) > 0 ? new Ray(value.Origin, Normal) : value;
        }

        public Segment(Vector2 start, Vector2 end)
        {
            Start = start;
            End = end;
            Line = new Line(start, end);
            Normal = (end - start).Normalize();
            Twin = this;
        }

        internal Segment(Vector2 start, Vector2 end, Line line, Vector2 normal, Segment twin = null)
        {
            this.Start = start;
            this.End = end;
            this.Line = line;
            this.Normal = normal;
            this.Twin = twin ?? this;
        }

        public override string ToString()
        {
            return "[" + Start.ToString() + "," + End.ToString() + "]";
        }

        /// <summary>
        /// Compute point in segment from 2d point param
        /// </summary>
        public double DistanceTo(Vector2 P, out Vector2 c)
        {
            var lngth = Start.DistanceSquared(End);
            // Equal endpoints make Start the nearest point and avoid dividing by zero below.
            if (lngth == 0)
            {
                c = Start;
                return P.DistanceSquared(Start);
            }
            var lqs = P - Start;
            // The projection parameter is clamped to 0..1. For example, Start (0,0), End (2,0) and
            // P (1,1) give 2/4 = 0.5, so c = (1,0) and the return is 1, a squared distance.
            var dr = lqs.Dot(End - Start) / lngth;
            if (dr < 0)
            {
                c = Start;
                return P.DistanceSquared(Start);
            }
            if (dr > 1)
            {
                c = End;
                return P.DistanceSquared(End);
            }
            c = Start + (End - Start) * dr;
            return P.DistanceSquared(c);
        }
    }
}
