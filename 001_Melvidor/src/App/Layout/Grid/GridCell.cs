/*
 * Holds one grid cell's geometry, its row, column and level position, and a settable index.
 * Equality and hashing depend only on center, size and direction, so cells with the same geometry
 * compare equal even if their position or transform differs.
 */
using System.Numerics;

namespace App.Layout.Grid
{
    internal class GridCell
    {
        internal Vector3 Center { get; }
        internal Vector3 Size { get; }
        internal Vector3 Direction { get; }
        internal int Row { get; }
        internal int Column { get; }
        internal int Level { get; }
        internal Matrix4x4 Transform { get; }
        internal int Index { get; set; }

        internal GridCell(Vector3 center, Vector3 size, Vector3 direction, int row, int column, int level, Matrix4x4 transform)
        {
            Center = center;
            Size = size;
            Direction = direction;
            Row = row;
            Column = column;
            Level = level;
            Transform = transform;
            Index = 0;
        }

        /// <summary>
        /// Row, Column, Level, Transform and Index are ignored here, matching GetHashCode.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is GridCell p))
            {
                return false;
            }

            return Center == p.Center &&
                   Size == p.Size &&
                   Direction == p.Direction;
        }

        public override int GetHashCode()
        {
            // Summing the three hashes gives equal cells equal hashes.
            return Center.GetHashCode() + Size.GetHashCode() + Direction.GetHashCode();
        }

        public override string ToString()
        {
            return $"{Index}, {Row}x{Column}x{Level}, A:{Center}, B:{Size}, C:{Direction}";
        }
    }
}
