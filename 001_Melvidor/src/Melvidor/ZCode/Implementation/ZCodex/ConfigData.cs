/*
 * Plain holder of ten int settings and one bool flag, with no checks, so any value is accepted.
 */
namespace Melvidor.ZCode.Implementation.ZCodex
{
  public class ConfigData
  {
    /// <summary>
    /// With no JSON attributes, each property is serialized under its own name, so renaming one
    /// changes its JSON key.
    /// </summary>
    public int LayerTime { get; set; }

    public int BottomLayersTime { get; set; }

    public int AdditionalSupportLayerTime { get; set; }

    public int BottomLayersNumber { get; set; }

    public int BottomLinearTransitionNumber { get; set; }

    public int BlankingLayerTime { get; set; }

    public int DelayAfterMoveDown { get; set; }

    public int DelayMoveCompensation { get; set; }

    public int WiperEveryNLayer { get; set; }

    public int WiperSpeed { get; set; }

    public bool DisableSettingsChanges { get; set; }
  }
}
