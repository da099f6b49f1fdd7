using System;
using Newtonsoft.Json;

namespace Melvidor.Wifi.Infrastructure.ApiClients.Cloud.Models.Device;

/// <summary>
/// Request body for registering a device; reference fields default to null! and are sent as null if
/// never set.
/// </summary>
public class AddRegisteredDeviceRequest
{
    /// <summary>
    /// New device name
    /// </summary>
    [JsonProperty("deviceName")]
    public string DeviceName { get; set; } = null!;

    /// <summary>
    /// Device type byte
    /// </summary>
    [JsonProperty("typeByte")]
    public int TypeByte { get; set; }

    /// <summary>
    /// Device serial number
    /// </summary>
    [JsonProperty("serialNumber")]
    public string SerialNumber { get; set; } = null!;
    
    /// <summary>
    /// Client identifier
    /// </summary>
    [JsonProperty("clientId")]
    public string ClientId { get; set; } = null!;
    
    /// <summary>
    /// Device description
    /// </summary>
    [JsonProperty("deviceDescription")]
    public string DeviceDescription { get; set; } = null!;
    
    /// <summary>
    /// Added device Id
    /// </summary>
    [JsonProperty("deviceId")]
    public Guid DeviceId { get; set; }
}
