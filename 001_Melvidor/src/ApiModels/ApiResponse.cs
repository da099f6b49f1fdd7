/*
 * Describes a JSON reply whose status, code, error and data fields map to these properties, with
 * the payload type chosen by the caller.
 */
using Newtonsoft.Json;

namespace ApiModels
{
    public class ApiResponse<TData>
    {
        [JsonProperty("status")]
        public string Status { get; set; }
        [JsonProperty("code")]
        public int Code { get; set; }
        [JsonProperty("error")]
        public string Error { get; set; }
        [JsonProperty("data")]
        public TData Data { get; set; }
    
        /// <summary>
        /// Both checks ignore case, and a null Status makes both of them false.
        /// </summary>
        public bool HasSucceeded() => string.Equals(Status, "success", System.StringComparison.InvariantCultureIgnoreCase);
        public bool IsFailedStatus() => string.Equals(Status, "fail", System.StringComparison.InvariantCultureIgnoreCase);
    }
}
