/*
 * Wraps an API reply: a status string, a numeric code, error text and a typed data payload, with
 * checks of the status that ignore case.
 */
using Newtonsoft.Json;
using System;

namespace Melvidor.API.ApiClients.Models
{
    public class ApiBaseResponse<T>
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("code")]
        public int Code { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("data")]
        public T Data { get; set; }

        /// <summary>
        /// Because case is ignored, "Success" or "SUCCESS" also count as success; a null Status
        /// gives false here and in Is2FAStatus.
        /// </summary>
        public bool IsSuccess => string.Equals(Status, "success", StringComparison.InvariantCultureIgnoreCase);
        public bool Is2FAStatus => string.Equals(Status, "2fa", StringComparison.InvariantCultureIgnoreCase);
    }
}
