/*
 * Single-field JSON payload that holds a language value as a plain string.
 */
namespace Meta.Settings
{
	using Newtonsoft.Json;

	public class LanguageSetting
	{
        [JsonProperty("language")]
        public string Language { get; set; }
	}
}
