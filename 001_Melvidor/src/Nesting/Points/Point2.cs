/*
 * A mutable 2D point with double coordinates plus validity, tag and flag fields; the public
 * constructor marks the point valid, while Clone copies every field through the internal copy
 * constructor.
 */
namespace Nesting.Points
{
    public class Point2
    {
        public bool IsValid;
        public int Tag;
        public bool IsFlagged;
        public double X;
        public double Y;

        public override string ToString()
        {
            return $"X: {X.ToString()} Y: {Y.ToString()}";
        }

        public Point2(double x, double y)
        {
            IsValid = true;

            this.X = x;
            this.Y = y;
        }

        /// <summary>
        /// Copies all five fields, so a clone keeps the source's IsValid, Tag and IsFlagged rather
        /// than resetting them.
        /// </summary>
        internal Point2(Point2 s)
        {
            this.IsValid = s.IsValid;

            this.Tag = s.Tag;

            this.IsFlagged = s.IsFlagged;

            this.X = s.X;
            this.Y = s.Y;
        }

        public Point2 Clone()
        {
            return new Point2(this);
        }
    }
}
