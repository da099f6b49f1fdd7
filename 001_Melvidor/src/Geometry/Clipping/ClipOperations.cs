/*
 * Static helpers for sweep-based clipping: they build a ray from two segment normals, orient a ray
 * against the sweep events around its origin, and splice a new lease node after an event's right
 * or left neighbor. Subclasses reach them through private protected access, and the class holds no
 * state.
 */
using System;
using Geometry.Algorithms;
using Geometry.Rays;
using Geometry.Segments;
using Geometry.Sweep;
using Geometry.Vectors;
using LeaseNodes;
using LeaseOperations;


namespace Geometry.Clipping
{
    public abstract class ClipOperations
    {
        /// <summary>
        /// The ray's direction is Geometry2D.Bisector of the two segments' normals, taken in
        /// first-then-second order.
        /// </summary>
        private protected static Ray BuildIntersection(Vector2D origin, Segment first, Segment second)
        {
            Vector2D firstNormal = first.Normal;
            Vector2D secondNormal = second.Normal;
            Vector2D direction = Difference(firstNormal, secondNormal);
            return new Ray(origin, direction);
        }

        private protected static Vector2D Difference(Vector2D left, Vector2D right)
        {
            return Geometry2D.Bisector(left, right);
        }

        private protected static void AdvanceIfBehind(Ray ray, SweepEvent start, SweepEvent end, Segment startSegment, Segment endSegment)
        {
            Segment previous = start.PrevSegment;
            Segment next = end.NextSegment;
            // Throws unless startSegment shares a twin with the segment before start, and
            // endSegment shares one with the segment after end.
            if (startSegment.Twin != previous.Twin || endSegment.Twin != next.Twin)
            {
                throw new InvalidOperationException();
            }
            Vector2D toOrigin = Geometry2D.VectorBetween(end.Point, ray.Origin).Normalize();
            Vector2D fromOrigin = Geometry2D.VectorBetween(ray.Origin, start.Point).Normalize();
            Vector2D bisector = Difference(toOrigin, fromOrigin);
            // A negative dot product means the ray points against the bisector of end-to-origin
            // and origin-to-start, so Negate is called on its direction.
            if (ray.Direction.Dot(bisector) < 0d)
            {
                ray.Direction.Negate();
            }
        }

        private protected static void AttachHandler(SweepEvent source, SweepEvent target, SweepEvent neighbor)
        {
            LeaseNode lease = new LeaseNode(source);
            target.RightNeighbor.InsertNodeAfter(lease);
            LeaseExchanger.Exchange(lease, neighbor.LeftNeighbor);
        }

        private protected static void ChainPrimaryHandler(SweepEvent source, SweepEvent target)
        {
            LeaseNode lease = new LeaseNode(source);
            target.RightNeighbor.InsertNodeAfter(lease);
            // The source's right neighbor is replaced only after the insertion, which anchored on
            // the target's existing right neighbor.
            source.RightNeighbor = lease;
        }

        private protected static void ChainSecondaryHandler(SweepEvent source, SweepEvent target)
        {
            LeaseNode lease = new LeaseNode(source);
            target.LeftNeighbor.InsertNodeAfter(lease);
            source.LeftNeighbor = lease;
        }
    }
}
