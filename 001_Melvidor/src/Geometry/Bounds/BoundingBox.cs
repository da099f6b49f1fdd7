/*
 * Holds two corner points; a new box starts with Min above Max on every axis, so it encloses no
 * point yet.
 */
using Point3 = Melvidor.Data.Point3;

namespace Geometry.Bounds;

public class BoundingBox
{
  private Point3 min;

  private Point3 max;

  public Point3 Min
  {
    get => min;
    set => min = value;
  }

  public Point3 Max
  {
    get => max;
    set => max = value;
  }

  public BoundingBox()
  {
    Min = new Point3(
      float.MaxValue,
      float.MaxValue,
      float.MaxValue
    );
    Max = new Point3(
      float.MinValue,
      float.MinValue,
      float.MinValue
    );
  }
}
