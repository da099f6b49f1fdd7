/*
 * Device detail record read and written with Newtonsoft.Json under the keys named in its
 * attributes. It nests two other shown types: the loaded materials arrive as a sequence of
 * LoadedMaterial, and the additionalData object binds to HeatingStatus, so those JSON parts must
 * match those shapes.
 */
namespace Cloud.Folders
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Printing.Materials;
    using Printing.Heating;

    public class DeviceDetails2
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }
        [JsonProperty("deviceName")]
        public string DeviceName { get; set; }
        [JsonProperty("currentStatus")]
        public int CurrentStatus { get; set; }
        [JsonProperty("typeId")]
        public Guid TypeId { get; set; }
        [JsonProperty("firmwareVersion")]
        public string FirmwareVersion { get; set; }
        /// <summary>
        /// TotalMemory is nullable, so a missing or null value stays null rather than becoming 0.
        /// </summary>
        [JsonProperty("totalMemory")]
        public long? TotalMemory { get; set; }
        [JsonProperty("maintenanceRequired")]
        public bool MaintenanceRequired { get; set; }
        [JsonProperty("isLocalised")]
        public bool IsLocalised { get; set; }
        [JsonProperty("showMessageOfUnavailability")]
        public bool ShowMessageOfUnavailability { get; set; }
        [JsonProperty("firmwareNewVersionAvailable")]
        public bool FirmwareNewVersionAvailable { get; set; }
        /// <summary>
        /// Declared as IEnumerable, so callers can only enumerate it, and an absent key leaves it
        /// null.
        /// </summary>
        [JsonProperty("currentLoadedMaterials")]
        public IEnumerable<LoadedMaterial> CurrentLoadedMaterials { get; set; }
        [JsonProperty("additionalData")]
        public HeatingStatus AdditionalData { get; set; }
        [JsonProperty("picture")]
        public string Picture { get; set; }
        [JsonProperty("deviceType")]
        public string DeviceType { get; set; }
        [JsonProperty("firmwareNewVersionName")]
        public string FirmwareNewVersionName { get; set; }
    }
}
