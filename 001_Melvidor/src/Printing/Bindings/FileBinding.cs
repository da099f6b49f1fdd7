/*
 * Binds a named file to a device, with both ids kept as strings, so no GUID format is enforced.
 */
namespace Printing.Bindings
{
	using Newtonsoft.Json;

	public class FileBinding
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("deviceId")]
        public string DeviceId { get; set; }
    }
}
