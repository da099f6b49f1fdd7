/*
 * Represents an immutable integer point in three dimensions with value equality and a matching
 * hash, so points with equal coordinates compare and hash alike.
 */
using StringResources;

namespace App.Grid3
{
    internal class GridPoint3
    {
        private readonly int _x;
        private readonly int _y;
        private readonly int _z;

        internal int X
        {
            get { return _x; }
        }

        internal int Y
        {
            get { return _y; }
        }

        internal int Z
        {
            get { return _z; }
        }

        internal GridPoint3(int x, int y, int z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        public override bool Equals(object obj)
        {
            GridPoint3 other = (GridPoint3)obj;
            return X == other.X && Y == other.Y && Z == other.Z;
        }

        public override int GetHashCode()
        {
            // Each int hashes to its own value, so this is the coordinate sum; (1,2,3) and (3,2,1)
            // both give 6 and are then told apart by Equals.
            return X.GetHashCode() + Y.GetHashCode() + Z.GetHashCode();
        }

        public override string ToString()
        {
            return $@"{StringTable.GetMessage(21612)}{this.X}{StringTable.GetMessage(21622)}{this.Y}{StringTable.GetMessage(21636)}{this.Z}";
        }
    }
}
