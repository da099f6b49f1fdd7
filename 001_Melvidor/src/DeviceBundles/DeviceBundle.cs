/*
 * Groups a device with its user-device team and shelf links, as deserialized from one JSON payload
 * with three named fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DeviceBundles
{
    public class DeviceBundle
    {
        [JsonProperty("device")]
        public DeviceInfo DeviceResponse { get; set; }

        [JsonProperty("userDeviceTeams")]
        public IEnumerable<UserDeviceTeam> UserDeviceTeamsResponse { get; set; }

        [JsonProperty("userDeviceShelves")]
        public IEnumerable<UserDeviceShelf> UserDeviceShelvesResponse { get; set; }
    }
}
