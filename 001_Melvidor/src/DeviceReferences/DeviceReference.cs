/*
 * Wraps one device Guid, read and written under the deviceId JSON key.
 */
using System;
using Newtonsoft.Json;

namespace DeviceReferences
{
  public class DeviceReference
  {
    private Guid deviceId;

    [JsonProperty("deviceId")]
    public Guid DeviceId
    {
      get => this.deviceId;
      set => this.deviceId = value;
    }
  }
}
