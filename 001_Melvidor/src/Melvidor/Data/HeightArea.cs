/*
 * Pairs a layer thickness with a Z threshold, serialized by MessagePack under keys 0 and 1, and
 * renders both as text.
 */
using MessagePack;

namespace Melvidor.Data;

[MessagePackObject(false)]
public class HeightArea
{
  private float layerThickness;

  private float layerZThreshold;

  [Key(0)]
  public float LayerThickness
  {
    get => layerThickness;
    set => layerThickness = value;
  }

  [Key(1)]
  public float LayerZThreshold
  {
    get => layerZThreshold;
    set => layerZThreshold = value;
  }

  public HeightArea(float layerThickness, float layerZThreshold)
  {
    LayerThickness = layerThickness;
    LayerZThreshold = layerZThreshold;
  }

  public override string ToString()
  {
    // Two messages fetched by number from StringTable come before the thickness and the threshold.
    return $"{StringResources.StringTable.GetMessage(23576)}{LayerThickness}{StringResources.StringTable.GetMessage(32438)}{LayerZThreshold}";
  }
}
