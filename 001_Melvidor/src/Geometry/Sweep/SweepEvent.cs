/*
 * Holds one sweep event: a point, a rounded offset, a ray interval, the segments before and after
 * the point, neighbor lease nodes and status flags. The turn between the two segments is fixed at
 * construction.
 */
using Vector2 = Geometry.Vectors.Vector2D;
using Collections.Intrusive.Nodes;
using Geometry.Algorithms;
using Geometry.Rays;
using Geometry.Segments;
using Geometry.Vectors;
using LeaseNodes;

namespace Geometry.Sweep
{

    internal class SweepEvent : IntrusiveNode
    {
        public Vector2 Point;


        public readonly double Offset;
        public readonly Ray Interval;

        public bool IsInserting;
        public bool IsDeleting;
        public Segment NextSegment;
        public Segment PrevSegment;

        public LeaseNode LeftNeighbor;
        public LeaseNode RightNeighbor;

        public bool IsLeftTurn;
        public bool IsProcessed;

        
        public SweepEvent(Vector2 point, double offset, Ray interval, Segment prevSegment, Segment nextSegment)
        {
            Point = point;
            // Offsets that differ only beyond five decimal places become equal.
            Offset = System.Math.Round(offset, 5);
            Interval = interval;
            PrevSegment = prevSegment;
            NextSegment = nextSegment;
            if (PrevSegment != null && NextSegment != null)
            {
                // The first point lies back along PrevSegment and the third lies ahead along
                // NextSegment, so counterclockwise means a left turn. Without both segments,
                // IsLeftTurn stays false.
                var cross = Geometry2D.Orientation(PrevSegment.Start - PrevSegment.End + Point, Point, NextSegment.End - NextSegment.Start + Point);
                IsLeftTurn = cross == Geometry2D.Orientation2.CounterClockwise;
            }
            IsProcessed = false;
        }
        public override string ToString()
        {
            string[] s = new string[] { "Point:", Point.ToString(), "Arc:", IsProcessed.ToString(), "Shape:", Interval?.ToString(), "S2:", PrevSegment?.ToString(), "S1:", NextSegment?.ToString() };
            return string.Concat(s);
        }
    }

}
