/*
 * Represents an immutable integer point in two dimensions whose equality and hash depend only on X
 * and Y.
 */
using StringResources;

namespace GridPoints
{
    internal class GridPoint2
    {
        private readonly int _x;
        private readonly int _y;

        internal int X
        {
            get { return _x; }
        }

        internal int Y
        {
            get { return _y; }
        }

        internal GridPoint2(int x, int y)
        {
            _x = x;
            _y = y;
        }

        public override bool Equals(object obj)
        {
            GridPoint2 other = (GridPoint2)obj;
            return X == other.X && Y == other.Y;
        }

        public override int GetHashCode()
        {
            // The hash is X plus Y, so (2,5) and (5,2) share 7, while equal points always give the
            // same sum.
            return X.GetHashCode() + Y.GetHashCode();
        }

        public override string ToString()
        {
            return $@"{StringTable.GetMessage(21612)}{this.X}{StringTable.GetMessage(21622)}{this.Y}";
        }
    }
}
