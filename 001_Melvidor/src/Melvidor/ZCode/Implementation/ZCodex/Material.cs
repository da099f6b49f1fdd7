/*
 * Holds one material's extruder type, id, name, usage and temperature as plain settable
 * properties. ToString renders them as a single comma-separated key=value line.
 */
using System.Collections.Generic;


#nullable disable
namespace Melvidor.ZCode.Implementation.ZCodex
{
  public class Material
  {
    private string extruderType;
    private int id;
    private string name;
    private int usage;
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

    public int Usage
    {
      get => this.usage;
      set => this.usage = value;
    }

    public int Temperature
    {
      get => this.temperature;
      set => this.temperature = value;
    }

    public override string ToString()
    {
      // Id is left out of the text. A null Name or ExtruderType concatenates as an empty value, so
      // a new instance prints "Name=, ExtruderType=, Usage=0, Temperature=0".
      List<string> stringList = new List<string>()
      {
        "Name=" + this.Name,
        "ExtruderType=" + this.ExtruderType,
        "Usage=" + this.Usage.ToString(),
        "Temperature=" + this.Temperature.ToString()
      };
      return string.Join(", ", (IEnumerable<string>) stringList);
    }
  }
}
