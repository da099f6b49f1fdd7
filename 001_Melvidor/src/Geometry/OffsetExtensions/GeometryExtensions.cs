/*
 * Extension methods that hand polygon sets and single polygons to PathProcessor for offsetting,
 * smoothing, simplifying and cleaning. They add no logic of their own.
 */
using PolygonSets;
using PolygonPaths;
using Geometry.Offsetting;

namespace Geometry.OffsetExtensions;

public static class GeometryExtensions
{
  /// <summary>
  /// The set overload goes through the repaired offset routine, while the single-polygon overload
  /// below uses OffsetPath; both pass repair through.
  /// </summary>
  public static PolygonSet OffsetBy(
    this PolygonSet polygons,
    double offset,
    double tolerance,
    bool repair = false
  )
  {
    return PathProcessor.OffsetPathsRepaired(polygons, offset, tolerance, repair);
  }

  public static Polygon2 OffsetBy(
    this Polygon2 polygon,
    double offset,
    double tolerance,
    bool repair = false
  )
  {
    return PathProcessor.OffsetPath(polygon, offset, tolerance, repair);
  }

  public static PolygonSet SmoothWith(
    this PolygonSet polygons,
    double distance,
    bool flag = false
  )
  {
    return PathProcessor.OffsetPaths(polygons, distance, flag);
  }

  /// <summary>
  /// Same call as SmoothWith with the flag left false.
  /// </summary>
  public static PolygonSet Smooth(
    this PolygonSet polygons,
    double distance
  )
  {
    return PathProcessor.OffsetPaths(polygons, distance, false);
  }

  public static Polygon2 Simplify(
    this Polygon2 polygon,
    double tolerance
  )
  {
    return PathProcessor.SimplifyPath(polygon, tolerance);
  }

  /// <summary>
  /// Forwards to PathProcessor.CleanPaths with the whole-number amount, zero by default.
  /// </summary>
  public static PolygonSet Offset(
    this PolygonSet polygons,
    long amount = 0
  )
  {
    return PathProcessor.CleanPaths(polygons, amount);
  }
}
