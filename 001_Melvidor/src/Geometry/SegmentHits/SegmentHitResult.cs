/*
 * Result of a segment hit test; a new instance starts as a miss with an empty point, no nearest
 * point and the largest possible distance.
 */
using System.Drawing;
using Melvidor.Data;
using Geometry.Segments;
using Geometry.Vectors;

namespace Geometry.SegmentHits
{
    public class SegmentHitResult
    {
        public Geometry.Vectors.Vector2D Point;
        public Vector2D? NearestPoint;
        public double Distance;
        public bool IsHit;
        public Segment Source;

        public SegmentHitResult()
        {
            Point = Vector2D.Empty;
            Distance = double.MaxValue;
        }
    }
}
