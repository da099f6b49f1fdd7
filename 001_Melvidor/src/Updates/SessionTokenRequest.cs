/*
 * Pairs a session ID with a token under the JSON names "session_id" and "token". The two travel
 * together in one serialized request body.
 */
using Newtonsoft.Json;

namespace Updates
{
    public class SessionTokenRequest
    {
        private string _sessionId;
        /// <summary>
        /// Session-ID.
        /// </summary>
        [JsonProperty("session_id")]
        public string SessionId { get => _sessionId; set => _sessionId = value; }


        private string _token;
        /// <summary>
        /// Token.
        /// </summary>
        [JsonProperty("token")]
        public string Token { get => _token; set => _token = value; }
    }
}
