/*
 * Links a named assignment to one device by Guid, so both ids must be valid GUID text in the JSON.
 */
namespace Printing.Assignments
{
    using System;
    using Newtonsoft.Json;

    public class DeviceAssignment
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("deviceId")]
        public Guid DeviceId { get; set; }
    }
}
