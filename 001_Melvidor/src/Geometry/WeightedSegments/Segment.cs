using Timeline;


namespace Geometry.WeightedSegments
{
    /// <summary>
    /// Weighted edge between two timed points; Next is the same edge running the other way.
    /// </summary>
    public class Segment
    {
        public readonly TimedPoint StartPoint;

        public readonly TimedPoint EndPoint;

        public readonly double Weight;

        public Segment Next;

        /// <summary>
        /// Set by callers as the edge is visited; starts false.
        /// </summary>
        public bool IsProcessed;

        public Segment(
            TimedPoint startPoint,
            TimedPoint endPoint,
            double weight
        )
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
            Weight = weight;
        }

        public override string ToString()
        {
            return $"Edge: {StartPoint.Point.X}, {StartPoint.Point.Y} to {EndPoint.Point.X}, {EndPoint.Point.Y}, Seen: {IsProcessed}";
        }
    }
}
