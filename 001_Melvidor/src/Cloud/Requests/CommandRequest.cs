/*
 * Carries a command name and an optional file target as JSON. FileId is nullable so a command can
 * name no file, and with default null handling it is written as null rather than left out.
 */
using System;
using Newtonsoft.Json;

namespace Cloud.Requests
{
  public class CommandRequest
  {
    private Guid id;
    private string command;
    private Guid? fileId;
    private string filePath;

    [JsonProperty("id")]
    public Guid Id
    {
      get => this.id;
      set => this.id = value;
    }

    [JsonProperty("command")]
    public string Command
    {
      get => this.command;
      set => this.command = value;
    }

    [JsonProperty("fileId")]
    public Guid? FileId
    {
      get => this.fileId;
      set => this.fileId = value;
    }

    [JsonProperty("filePath")]
    public string FilePath
    {
      get => this.filePath;
      set => this.filePath = value;
    }
  }
}
