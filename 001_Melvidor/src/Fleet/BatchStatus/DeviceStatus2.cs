/*
 * Per-device status entry inside a PrintBatch's devices list, serialized with Newtonsoft.Json.
 */
namespace Fleet.BatchStatus
{
	using System;
	using Newtonsoft.Json;

    public class DeviceStatus2
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }
        [JsonProperty("currentStatus")]
        public int CurrentStatus { get; set; }
        [JsonProperty("deviceName")]
        public string DeviceName { get; set; }
        [JsonProperty("picture")]
        public string Picture { get; set; }
        [JsonProperty("currentLoadedMaterial")]
        public string CurrentLoadedMaterial { get; set; }
        [JsonProperty("currentSecondaryLoadedMaterial")]
        public string CurrentSecondaryLoadedMaterial { get; set; }
        /// <summary>
        /// Typed as object, so Newtonsoft.Json leaves a nested JSON object here as a JObject,
        /// unlike DeviceDetails2, which binds the same key to HeatingStatus.
        /// </summary>
        [JsonProperty("additionalData")]
        public Object AdditionalData { get; set; }
        [JsonProperty("state")]
        public int State { get; set; }
    }
}
