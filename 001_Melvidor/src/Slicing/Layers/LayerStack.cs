/*
 * Describes a stack by enable flag, status, origin, size and a list of path segments, and sums
 * segment lengths up to a cap.
 */
using System.Collections.Generic;

namespace Slicing.Layers;

public partial class LayerStack
{
  public bool IsEnabled;

  public ContourGroupKind Status;

  public Melvidor.Data.Point3 Origin;

  public Melvidor.Data.Point3 Size;

  public List<PathSegment> Layers;

  public bool IsNone => Status == ContourGroupKind.None;

  /// <summary>
  /// Returns limit as soon as the running sum exceeds it; an empty list gives 0.
  /// </summary>
  public double TotalUpTo(double limit)
  {
    double total = 0.0;
    foreach (PathSegment segment in Layers)
    {
      total += segment.Length();
      if (total > limit)
        return limit;
    }
    return total;
  }
}
