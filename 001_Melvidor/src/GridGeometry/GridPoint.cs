/*
 * Holds a mutable integer grid coordinate and compares two points by equal X and Y.
 */
namespace GridGeometry;

public class GridPoint
{
    public int X, Y;

    public GridPoint()
    {
    }

    public GridPoint(int x, int y)
    {
        this.X = x;
        this.Y = y;
    }

    public bool IsSamePosition(GridPoint a)
    {
        return this.X == a.X && this.Y == a.Y;
    }
}
