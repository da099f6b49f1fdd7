/*
 * Heating state used as DeviceDetails2.AdditionalData; every field is nullable, so absent keys
 * stay null instead of becoming 0.
 */
namespace Printing.Heating
{
	using Newtonsoft.Json;

    public class HeatingStatus
    {
        [JsonProperty("failSafeReasonCode")]
        public int? FailSafeReasonCode { get; set; }
        [JsonProperty("reason")]
        public int? Reason { get; set; }
        [JsonProperty("heatingProgress")]
        public int? HeatingProgress { get; set; }
    }
}
