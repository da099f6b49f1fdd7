/*
 * Holds a default print profile as seven settable properties over private fields, none validated.
 * The [Serializable] attribute makes it available to runtime serializers. NozzleDiameter is an
 * int, while the other six are strings, including the numeric-looking LayerThickness and
 * InfillDensity.
 */
using System;

namespace Melvidor.Printers.JsonSerializationClasses
{
  [Serializable()]
  public class DefaultProfileToJson
  {
    /// <summary>
    /// Starts at 0. PrintSettingsToJson stores the same setting as a string, so copying a value
    /// between the two classes needs a conversion.
    /// </summary>
    private int nozzleDiameter;
    private string layerThickness;
    private string quality;
    private string infillName;
    private string infillId;
    private string infillDensity;
    private string active;
    public int NozzleDiameter { get
    {
      return nozzleDiameter;
    }
    set
    {
      nozzleDiameter = value;
    } }
    public string LayerThickness { get
    {
      return layerThickness;
    }
    set
    {
      layerThickness = value;
    } }
    public string Quality { get
    {
      return quality;
    }
    set
    {
      quality = value;
    } }
    public string InfillName { get
    {
      return infillName;
    }
    set
    {
      infillName = value;
    } }
    public string InfillId { get
    {
      return infillId;
    }
    set
    {
      infillId = value;
    } }
    public string InfillDensity { get
    {
      return infillDensity;
    }
    set
    {
      infillDensity = value;
    } }
    public string Active { get
    {
      return active;
    }
    set
    {
      active = value;
    } }
  }
}
