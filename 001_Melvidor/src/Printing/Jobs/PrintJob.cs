/*
 * Print request that sends one file, together with its metadata, to a list of devices identified
 * by Guid.
 */
namespace Printing.Jobs
{
	using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Cloud.Uploads;

	public class PrintJob
    {
        [JsonProperty("deviceIds")]
        public List<Guid> DeviceIds { get; set; }
        [JsonProperty("fileId")]
        public Guid FileId { get; set; }
        [JsonProperty("metadata")]
        public PrintFileMetadata Metadata { get; set; }
    }
}
