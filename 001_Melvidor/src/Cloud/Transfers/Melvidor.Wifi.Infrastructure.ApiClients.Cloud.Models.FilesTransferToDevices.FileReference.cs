/*
 * Identifies a file by Guid and optional path. FilePath is left out of written JSON when null, and
 * a JSON null does not overwrite it on read.
 */
using System;

namespace Cloud.Transfers
{
  public class FileReference
  {
    private Guid fileId;
    private string filePath;

    [Newtonsoft.Json.JsonProperty("fileId")]
    public Guid FileId
    {
      get => this.fileId;
      set => this.fileId = value;
    }

    [Newtonsoft.Json.JsonProperty("filePath", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string FilePath
    {
      get => this.filePath;
      set => this.filePath = value;
    }
  }
}
