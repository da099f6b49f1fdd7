namespace Melvidor.ZCode.Implementation.ZCodex
{
  /// <summary>
  /// Class representing material details for studio GUI (used for multicolor prints to show
  /// each used material and its amount
  /// </summary>
  public class MaterialUsage
  {
    /// <summary>
    /// Percentage usage of specified material.
    /// for example majorLibrary materials (base, sup1, sup2)
    /// </summary>
    public byte Percentage { set; get; }

    /// <summary>
    /// Material usage in grams.
    /// </summary>
    public string Usage { set; get; }
  }

  /// <summary>
  /// Same as MaterialUsage but with support material usage kept apart from the main amount.
  /// </summary>
  public class MaterialUsageX2
  {
    /// <summary>
    /// Percentage usage of specified material.
    /// for example majorLibrary materials (base, sup1, sup2)
    /// </summary>
    public byte Percentage { set; get; }

    /// <summary>
    /// Material usage in grams.
    /// </summary>
    public string UsageGrams { set; get; }

    /// <summary>
    /// Support usage in grams
    /// </summary>
    public string SupportUsage { set; get; }
  }

  /// <summary>
  /// Defines the pause which should occur on the specified layer and before defined amount of time.
  /// </summary>
  public class Pause
  {
    /// <summary>
    /// Gets or sets the time to make a pause.
    /// </summary>
    public long Time { get; set; }

    /// <summary>
    /// Gets or sets the pause material which will be shown on printer screen.
    /// </summary>
    public string Material { get; set; }

    /// <summary>
    /// Gets or sets the number of the layer at which the pause occurs.
    /// </summary>
    public int LayerNumber { get; set; }
  }

  /// <summary>
  /// Defines the spatial extent of an object. It is used in situations where we need a rough spatial description of something.
  /// It is defined as the minimum and maximum values allowed for each of the 3 coordinate axes (x,y,z).
  /// </summary>
  public class PrintBoundingBox
  {
    /// <summary>
    /// Gets or sets the minimum x coordinate value.
    /// </summary>
    public long MinX { get; set; }

    /// <summary>
    /// Gets or sets the minimum y coordinate value.
    /// </summary>
    public long MinY { get; set; }

    /// <summary>
    /// Gets or sets the minimum z coordinate value.
    /// </summary>
    public long MinZ { get; set; }

    /// <summary>
    /// Gets or sets the maximum x coordinate value.
    /// </summary>
    public long MaxX { get; set; }

    /// <summary>
    /// Gets or sets the maximum y coordinate value.
    /// </summary>
    public long MaxY { get; set; }

    /// <summary>
    /// Gets or sets the maximum z coordinate value.
    /// </summary>
    public long MaxZ { get; set; }
  }
}
