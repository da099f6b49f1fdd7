/*
 * Holds one update note read from JSON: a title that may be absent, and its text.
 */
using Newtonsoft.Json;

namespace Melvidor.API.ApiClients.StaticFiles.Models
{
    public class MelvidorStaticFilesUpdateText
    {
        [JsonProperty("title")]
        public string? Title { get; set; }

        [JsonProperty("info")]
        public string Info { get; set; }
    }
}
