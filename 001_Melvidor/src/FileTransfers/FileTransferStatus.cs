/*
 * Extends FileReference with transfer state, so one JSON object carries fileId, filePath,
 * isPending, progress, error and deviceId.
 */
using Cloud.Transfers;

namespace FileTransfers
{
  public class FileTransferStatus : 
    FileReference
  {
    private bool isPending;
    private int progress;
    /// <summary>
    /// Progress and Error are plain ints with no range check or meaning applied here, and both read
    /// 0 when absent.
    /// </summary>
    private int error;
    /// <summary>
    /// Kept as a string here, unlike the Guid deviceId in FileInfo2.
    /// </summary>
    private string deviceId;

    [Newtonsoft.Json.JsonProperty("isPending")]
    public bool IsPending
    {
      get => this.isPending;
      set => this.isPending = value;
    }

    [Newtonsoft.Json.JsonProperty("progress")]
    public int Progress
    {
      get => this.progress;
      set => this.progress = value;
    }

    [Newtonsoft.Json.JsonProperty("error")]
    public int Error
    {
      get => this.error;
      set => this.error = value;
    }

    [Newtonsoft.Json.JsonProperty("deviceId")]
    public string DeviceId
    {
      get => this.deviceId;
      set => this.deviceId = value;
    }
  }
}
