/*
 * Carries one device's status as read from JSON: identity, name, picture, loaded materials and two
 * integer codes.
 */
using System;
using Newtonsoft.Json;

namespace DeviceStatusModels
{
    public class DeviceStatus
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Kept as a plain int, so Json.NET accepts any numeric code without mapping it to names.
        /// </summary>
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
        /// Typed as object, so Json.NET stores whatever JSON arrives here as a token tree.
        /// </summary>
        [JsonProperty("additionalData")]
        public object AdditionalData { get; set; }

        [JsonProperty("state")]
        public int State { get; set; }
    }
}
