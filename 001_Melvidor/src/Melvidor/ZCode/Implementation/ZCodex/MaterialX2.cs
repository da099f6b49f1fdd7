/*
 * Holds the same material settings as Material, plus a short name and a usage in grams kept as
 * text. ToString lists name, extruder type, both usages and temperature as one comma-separated
 * line.
 */
using System.Collections.Generic;


#nullable disable
namespace Melvidor.ZCode.Implementation.ZCodex
{
  public class MaterialX2
  {
    private string extruderType;
    private int id;
    private string name;
    private string shortName;
    private int usage;
    /// <summary>
    /// Stored as a string, unlike the integer Usage, so ToString prints it exactly as it was set,
    /// with no number formatting.
    /// </summary>
    private string usageGrams;
    private int temperature;

    public string ExtruderType
    {
      get => this.extruderType;
      set => this.extruderType = value;
    }

    public int Id
    {
      get => this.id;
      set => this.id = value;
    }

    public string Name
    {
      get => this.name;
      set => this.name = value;
    }

    public string ShortName
    {
      get => this.shortName;
      set => this.shortName = value;
    }

    public int Usage
    {
      get => this.usage;
      set => this.usage = value;
    }

    public string UsageGrams
    {
      get => this.usageGrams;
      set => this.usageGrams = value;
    }

    public int Temperature
    {
      get => this.temperature;
      set => this.temperature = value;
    }

    public override string ToString()
    {
      // ShortName and Id are not printed, and entries keep this fixed order. For example, Usage=5
      // with UsageGrams "1.2" yields "..., Usage=5, UsageGrams=1.2, ...".
      List<string> stringList = new List<string>()
      {
        "Name=" + this.Name,
        "ExtruderType=" + this.ExtruderType,
        "Usage=" + this.Usage.ToString(),
        "UsageGrams=" + this.UsageGrams,
        "Temperature=" + this.Temperature.ToString()
      };
      return string.Join(", ", (IEnumerable<string>) stringList);
    }
  }
}
