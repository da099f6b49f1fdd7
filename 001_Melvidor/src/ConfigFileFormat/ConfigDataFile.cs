/*
 * Stores a ConfigData object as a chunk by turning it into UTF-8 JSON bytes with Newtonsoft.Json
 * in ToBytes and parsing those bytes back in FromBytes; the chunk name comes from a string table
 * lookup.
 */
namespace ConfigFileFormat
{
  using System.Text;
  using Newtonsoft.Json;
  using StringResources;
  using Melvidor.ZCode.Implementation.ZCodex;

  /// <summary>
  /// File holding the machine configuration as JSON.
  /// </summary>
  public class ConfigDataFile : Chunks.IChunk
  {
    private ConfigData _configData;

    public string Name { get { return StringTable.GetMessage(86180); } }

    public ConfigData ConfigData
    {
      get { return _configData; }
      set { _configData = value; }
    }

    public ConfigDataFile(ConfigData configData)
    {
      ConfigData = configData;
    }

    public byte[] ToBytes()
    {
      string json = JsonConvert.SerializeObject(ConfigData);
      return Encoding.UTF8.GetBytes(json);
    }

    public void FromBytes(byte[] data)
    {
      string json = Encoding.UTF8.GetString(data);
      // Replaces the held object as a whole; JSON fields missing from the input leave their
      // properties at 0 or false.
      ConfigData = JsonConvert.DeserializeObject<ConfigData>(json);
    }
  }
}
