/*
 * File metadata shared by PrintBatch and PrintJob, mapped to JSON keys through attributes.
 */
namespace Cloud.Uploads
{
	using System;
	using Newtonsoft.Json;

	public class PrintFileMetadata
    {
        [JsonProperty("mainUsage")]
        public string MainUsage { get; set; }
        [JsonProperty("supportUsage")]
        public string SupportUsage { get; set; }
        [JsonProperty("model")]
        public string Model { get; set; }
        [JsonProperty("mainMaterial")]
        public string MainMaterial { get; set; }
        [JsonProperty("supportMaterial")]
        public string SupportMaterial { get; set; }
        /// <summary>
        /// Every value except FileId is a string, including NozzleDiameter, so nothing numeric is
        /// parsed or checked during deserialization.
        /// </summary>
        [JsonProperty("nozzleDiameter")]
        public string NozzleDiameter { get; set; }
        [JsonProperty("fileId")]
        public Guid FileId { get; set; }
        [JsonProperty("fileName")]
        public string FileName { get; set; }
    }
}
