namespace Melvidor.ZCode.Implementation.ZCodex
{
  /// <summary>
  /// Resin metadata
  /// </summary>
  public class ResinMetadata
  {
    /// <summary>
    /// Global guid of the project
    /// </summary>
    public string Guid { get; set; }

    /// <summary>
    /// Name of material used for printing
    /// </summary>
    public string Material { get; set; }

    /// <summary>
    /// Id of the material in the machine material library
    /// </summary>
    public int MaterialId { get; set; }

    /// <summary>
    /// Height of the printed layer in millimeters (Z-resolution)
    /// </summary>
    public float LayerThickness { get; set; }

    /// <summary>
    /// Print time in minutes
    /// </summary>
    public int PrintTime { get; set; }

    /// <summary>
    /// Amount of milliseconds of printing base material layer
    /// </summary>
    public int LayerTime { get; set; }

    /// <summary>
    /// Amount of milliseconds of printing bottom (base) layers
    /// </summary>
    public int BottomLayersTime { get; set; }

    /// <summary>
    /// Material hardening amount of milliseconds added for each layer with overhang.
    /// </summary>
    public int AdditionalSupportLayerTime { get; set; }

    /// <summary>
    /// Number of the bottom layers
    /// </summary>
    public int BottomLayersNumber { get; set; }

    /// <summary>
    /// Amount of milliseconds of blanking each layer before the print process starts
    /// </summary>
    public int BlankingLayerTime { get; set; }

    /// <summary>
    /// Volume of material used during printing in cubic milimeters
    /// </summary>
    public double TotalMaterialVolumeUsed { get; set; }

    /// <summary>
    /// Weight of material used during printing in grams
    /// </summary>
    public double TotalMaterialWeightUsed { get; set; }

    /// <summary>
    /// Number of layers to be printed
    /// </summary>
    public int TotalLayersCount { get; set; }

    /// <summary>
    /// Determines if changes of the settings is forbidden and printing has to be made according to the parameters
    /// </summary>
    public bool DisableSettingsChanges { get; set; }

    /// <summary>
    /// Specifies duration and description of the pause during printing - used i.e. for the "waiting" feature of multicolor prints
    /// </summary>
    public ResinMetaPause[] Pauses { get; set; }

    /// <summary>
    /// List of data packed to be included into one file printed in one layer
    /// </summary>
    public ResinMetaLayer[] Layers { get; set; }
  }

  /// <summary>
  /// Specifies duration and description of the pause during printing - used i.e. for the "waiting" feature of multicolor prints
  /// </summary>
  public class ResinMetaPause
  {
    /// <summary>
    /// Time before layerNumber at which pause should be inserted
    /// </summary>
    public int TimeToPause { get; set; }

    /// <summary>
    /// Next user step in layer, index starting from 0
    /// </summary>
    public int LayerNumber { get; set; }
  }
}
