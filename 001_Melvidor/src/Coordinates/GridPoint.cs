/*
 * Holds a mutable integer pair that compares by value. The == operator checks reference identity,
 * then nulls, then both coordinates. Both != and Equals build on that operator, and Equals also
 * requires the exact GridPoint type, so subclass instances never compare equal.
 */
using System.Diagnostics.CodeAnalysis;

namespace Coordinates
{
    class GridPoint
    {
        private int x;
        private int y;

        public int X
        {
            get { return x; }
            set { x = value; }
        }

        public int Y
        {
            get { return y; }
            set { y = value; }
        }

        public GridPoint(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public static bool operator ==(GridPoint a, GridPoint b)
        {
            // Comparing references first also covers both operands being null, which returns true.
            // The casts to object below keep the null checks from calling this operator again.
            if (ReferenceEquals(a, b))
                return true;
            if (((object)a == null) || ((object)b == null))
                return false;
            return a.x == b.x && a.y == b.y;
        }

        public static bool operator !=(GridPoint a, GridPoint b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // Equal points give equal sums, as Equals requires, but swapped coordinates such as
            // (1,2) and (2,1) both give 3.
            return x + y;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() != typeof(GridPoint))
                return false;
            return this == (GridPoint)obj;
        }

        public override string ToString()
        {
            return x.ToString() + StringResources.StringTable.GetMessage(26380) + y.ToString();
        }
    }
}
