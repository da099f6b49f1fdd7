/*
 * Wraps a single token string, serialized under the JSON name "token".
 */
using Newtonsoft.Json;

namespace Users
{
    public class AccessTokenRequest
    {
        private string _token;
        /// <summary>
        /// Token.
        /// </summary>
        [JsonProperty("token")]
        public string Token { get => _token; set => _token = value; }
    }
}
