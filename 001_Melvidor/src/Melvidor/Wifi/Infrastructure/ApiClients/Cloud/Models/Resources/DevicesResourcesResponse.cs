using Newtonsoft.Json;

namespace Melvidor.Wifi.Infrastructure.ApiClients.Cloud.Models.Resources;

/// <summary>
/// Response containing information about devices-related cloud functionalities
/// </summary>
[JsonObject(MemberSerialization.OptOut)]
public class DevicesResourcesResponse : BaseResourcesResponse
{
    /// <summary>
    /// Current number of the registered devices
    /// </summary>
    [JsonProperty("currentDeviceCount")]
    public int CurrentDeviceCount { get; set; }
    
    /// <summary>
    /// Total number of the devices
    /// </summary>
    [JsonProperty("totalDeviceCount")]
    public int TotalDeviceCount { get; set; }
    
    /// <summary>
    /// Number of the devices that can be registered
    /// </summary>
    [JsonProperty("totalDevicesLimit")]
    public int TotalDevicesLimit { get; set; }
}
