/*
 * Carries a session identifier and token that Newtonsoft.Json reads and writes as JSON.
 */
using Newtonsoft.Json;

namespace SessionModels
{
    public class SessionInfo
    {
        private string sessionId;
        private string token2fa;
        [JsonProperty("session_id")]
        public string SessionId { get => sessionId; set => sessionId = value; }
        /// <summary>
        /// The JSON key stays "token" even if this property is renamed.
        /// </summary>
        [JsonProperty("token")]
        public string Token2fa { get => token2fa; set => token2fa = value; }
    }
}
