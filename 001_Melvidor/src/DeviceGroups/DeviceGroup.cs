/*
 * Pairs a group Guid with one DeviceData. DeviceDataResponse maps to the deviceData key and stays
 * null when that key is missing.
 */
using System;
using DeviceDetails;

namespace DeviceGroups
{
  public class DeviceGroup
  {
    private Guid groupId;
    private DeviceData deviceData;

    [Newtonsoft.Json.JsonProperty("groupId")]
    public Guid GroupId
    {
      get => this.groupId;
      set => this.groupId = value;
    }

    [Newtonsoft.Json.JsonProperty("deviceData")]
    public DeviceData DeviceDataResponse
    {
      get => this.deviceData;
      set => this.deviceData = value;
    }
  }
}
