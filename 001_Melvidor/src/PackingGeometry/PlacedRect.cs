/*
 * Extends a grid point with integer width, height and an attached tag, and gives half-open tests
 * for whether it contains a point, contains another rectangle or overlaps one, for use in packing.
 */
using GridGeometry;

namespace PackingGeometry;

public class PlacedRect : GridPoint
{
    public int Width;
    public int Height;
    public object Tag;

    public PlacedRect(int x, int y, int width, int height, object tag)
    {
        this.X = x;
        this.Y = y;
        this.Width = width;
        this.Height = height;
        this.Tag = tag;
    }

    public bool ContainsPoint(GridPoint a)
    {
        return a.X >= X && a.Y >= Y && a.X < X + Width && a.Y < Y + Height;
    }

    public bool ContainsRect(PlacedRect a)
    {
        return a.X >= X && a.Y >= Y && a.X + a.Width <= X + Width && a.Y + a.Height <= Y + Height;
    }

    //checks rect A against this rect
    public bool Overlaps(PlacedRect a)
    {
        // A rectangle with zero or negative size never overlaps, and rectangles that only touch at
        // an edge do not count as overlapping.
        return Width > 0 && Height > 0 && a.Width > 0 && a.Height > 0
            && a.X + a.Width > X && a.X < X + Width && a.Y + a.Height > Y && a.Y < Y + Height;
    }

    /// <summary>
    /// True when either side of a exceeds both sides of b, so the rectangles' orientation makes no
    /// difference.
    /// </summary>
    public static bool IsLarger(PlacedRect a, PlacedRect b)
    {
        return (a.Width > b.Width && a.Width > b.Height) || (a.Height > b.Width && a.Height > b.Height);
    }
}
