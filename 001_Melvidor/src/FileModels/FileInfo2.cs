/*
 * Describes a file on a device for JSON. The file id is kept as a plain string, while deviceId
 * must parse as a Guid for deserialization to succeed.
 */
using System;
using Newtonsoft.Json;

namespace FileModels
{
  public class FileInfo2
  {
    private string fileId;
    private Guid deviceId;
    private string fileName;

    [JsonProperty("fileId")]
    public string FileId
    {
      get => this.fileId;
      set => this.fileId = value;
    }

    [JsonProperty("deviceId")]
    public Guid DeviceId
    {
      get => this.deviceId;
      set => this.deviceId = value;
    }

    [JsonProperty("fileName")]
    public string FileName
    {
      get => this.fileName;
      set => this.fileName = value;
    }
  }
}
