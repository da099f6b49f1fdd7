/*
 * Holds a mutable column/row pair with value equality, so separate instances with the same
 * coordinates compare equal through ==, != and Equals.
 */
namespace GridGeometry
{
    internal class GridPosition
    {
        private int column;
        private int row;

        public int GetColumn() => column;
        public void SetColumn(int value) => column = value;
        public int GetRow() => row;
        public void SetRow(int value) => row = value;

        public GridPosition(int column, int row)
        {
            this.column = column;
            this.row = row;
        }

        public static bool operator ==(GridPosition left, GridPosition right)
        {
            // The same reference, including both null, counts as equal before any field is read.
            if (object.ReferenceEquals(left, right))
            {
                return true;
            }
            // Casting to object keeps these null checks from calling this operator again.
            if (((object)left == null) || ((object)right == null))
            {
                return false;
            }
            return (left.column == right.column) && (left.row == right.row);
        }

        public static bool operator !=(GridPosition left, GridPosition right) => !(left == right);
        /// <summary>
        /// The coordinates are summed, so (2, 3) and (3, 2) both hash to 5, while equal positions
        /// still hash alike.
        /// </summary>
        public override int GetHashCode() => column + row;

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The exact type is required, so an instance of a derived type never equals a
            // GridPosition here.
            if (obj.GetType() != typeof(GridPosition))
            {
                return false;
            }
            return this == (GridPosition)obj;
        }

        public override string ToString()
        {
            // For example, column 4 and row 7 give "4, 7".
            return column.ToString() + ", " + row.ToString();
        }
    }
}
