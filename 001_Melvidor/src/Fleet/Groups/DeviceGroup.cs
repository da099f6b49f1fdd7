/*
 * Named device group whose devices key deserializes into a list of DeviceData entries through
 * Newtonsoft.Json.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using DeviceDetails;

namespace Fleet.Groups
{
    public class DeviceGroup
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("devices")]
        public List<DeviceData> Devices { get; set; }
    }
}
