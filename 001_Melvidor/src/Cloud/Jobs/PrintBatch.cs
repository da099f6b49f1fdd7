/*
 * Groups device statuses, material names and shared print file metadata under one batch id for
 * JSON exchange.
 */
namespace Cloud.Jobs
{
    using System.Collections.Generic;
    using Fleet.BatchStatus;
    using Cloud.Uploads;
	using Newtonsoft.Json;

    public class PrintBatch
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("devices")]
        public List<DeviceStatus2> Devices { get; set; }
        /// <summary>
        /// Materials is a public field rather than a property, and JsonProperty still maps it.
        /// </summary>
        [JsonProperty("materials")]
        public List<string> Materials;
        [JsonProperty("metadata")]
        public PrintFileMetadata Metadata { get; set; }
    }
}
