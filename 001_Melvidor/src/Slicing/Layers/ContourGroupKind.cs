namespace Slicing.Layers;

public partial class LayerStack
{
  /// <summary>
  /// How a group of contour segments is printed: a normal run, an inset run, the rest left over,
  /// or none.
  /// </summary>
  public enum ContourGroupKind
  {
    None,
    Normal,
    Inset,
    Rest,
    Jump,
    Print
  }
}
