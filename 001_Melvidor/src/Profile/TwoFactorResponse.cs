/*
 * Binds a session ID and a two-factor token from JSON.
 */
using Newtonsoft.Json;

namespace Profile
{
    public class TwoFactorResponse
    {
        private string _sessionId;
        [JsonProperty("session_id")]
        public string SessionId { get => _sessionId; set => _sessionId = value; }


        private string _token2fa;
        /// <summary>
        /// The property is named Token2fa, but its JSON key is plain "token".
        /// </summary>
        [JsonProperty("token")]
        public string Token2fa { get => _token2fa; set => _token2fa = value; }
    }

}
