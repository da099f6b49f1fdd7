/*
 * Carries a single token string under the JSON name "token" for serialization.
 */
using Newtonsoft.Json;

namespace Profile
{
    public class TokenResponse
    {
        private string _token;
        /// <summary>
        /// Token.
        /// </summary>
        [JsonProperty("token")]
        public string Token { get => _token; set => _token = value; }
    }
}
