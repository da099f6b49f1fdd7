using Newtonsoft.Json;

namespace Devices
{
    /// <summary>
    /// Maps the device entry of the account service; JSON names come from the JsonProperty
    /// attributes, not the property names.
    /// </summary>
    public class DeviceDto
    {
        private string _id;
        /// <summary>
        /// Unique identifier assigned to a device.
        /// </summary>
        [JsonProperty("suite_device_id")]
        public string Id { get => _id; set => _id = value; }


        private string _name;
        /// <summary>
        /// A descriptive name of the device
        /// </summary>
        [JsonProperty("device_name")]
        public string Name { get => _name; set => _name = value; }
    }
}
