/*
 * Single-field JSON payload that carries a version as an unparsed string.
 */
namespace Cloud.Profiles
{
	using Newtonsoft.Json;

	public class VersionInfo
    {
        [JsonProperty("version")]
        public string Version { get; set; }
    }
}
