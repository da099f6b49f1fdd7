/*
 * Mutable integer point with value equality: two points are equal when both coordinates match, and
 * Equals accepts only objects whose runtime type is exactly IntPoint.
 */
namespace Geometry
{
  internal class IntPoint
  {
    private int x;

    private int y;

    public int GetX() => x;

    public void SetX(int value) => x = value;

    public int GetY() => y;

    public void SetY(int value) => y = value;

    public IntPoint(int x, int y)
    {
      this.x = x;
      this.y = y;
    }

    public static bool operator ==(IntPoint left, IntPoint right)
    {
      // The object cast makes this a reference check, so the same instance or two nulls compare
      // equal without recursing into this operator.
      if (left == (object) right)
        return true;
      if ((object) left == null || (object) right == null)
        return false;
      return left.x == right.x && left.y == right.y;
    }

    public static bool operator !=(IntPoint left, IntPoint right) => !(left == right);

    /// <summary>
    /// Swapped coordinates collide: (1,2) and (2,1) both hash to 3.
    /// </summary>
    public override int GetHashCode() => x + y;

    public override bool Equals(object other)
    {
      if (other == null)
        return false;
      return !(other.GetType() != typeof (IntPoint)) && this == (IntPoint) other;
    }

    public override string ToString() => x.ToString() + "_" + y.ToString();
  }
}
