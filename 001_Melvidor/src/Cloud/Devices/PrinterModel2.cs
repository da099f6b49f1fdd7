/*
 * Printer model record read and written with Newtonsoft.Json, where each property maps to the JSON
 * key named in its attribute.
 */
namespace Cloud.Devices
{
	using System;
	using Newtonsoft.Json;

	public class PrinterModel2
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }
        [JsonProperty("modelName")]
        public string ModelName { get; set; }
        /// <summary>
        /// TypeByte is a plain int, so an absent key deserializes to 0.
        /// </summary>
        [JsonProperty("typeByte")]
        public int TypeByte { get; set; }
        [JsonProperty("serialNumber")]
        public string SerialNumber { get; set; }
        [JsonProperty("picture")]
        public string Picture { get; set; }
        [JsonProperty("clientId")]
        public string ClientId { get; set; }
    }
}
