/*
 * Keeps a token and its session ID as they appear in JSON, and decodes the token as a JWT to read
 * its contents. Neither method checks a signature or expiry. Both read the Token property as it
 * stands at the call, so it must be set first.
 */
using Melvidor.Wifi.Infrastructure.ApiClients.MelvidorId.Models;
using Newtonsoft.Json;
using System.Linq;

namespace LoginTokens
{
    public class TokenInfo
    {
        private string _token;
        /// <summary>
        /// Token.
        /// </summary>
        [JsonProperty("token")]
        public string Token { get => _token; set => _token = value; }

        private string _sessionId;
        /// <summary>
        /// Session-ID.
        /// </summary>
        [JsonProperty("session_id")]
        public string SessionId { get => _sessionId; set => _sessionId = value; }


        /// <summary>
        /// Returns the value of the first payload claim whose type matches the string-table entry,
        /// or null when no claim matches.
        /// </summary>
        public string GetClaimValue()
        {
            var tokenHandler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
            var jsonToken = tokenHandler.ReadJwtToken(Token);

            if (jsonToken == null) return null;

            var payload = jsonToken.Payload;
            if (payload == null) return null;

            // FirstOrDefault gives null when no claim matches, and ?. then turns that into a null
            // result rather than an exception.
            return payload.Claims.FirstOrDefault(c => c.Type.Equals(StringResources.StringTable.GetMessage(79366)))?.Value;
        }

        public MelvidorIdTokenSubject GetTokenSubject()
        {
            // ReadToken returns a general SecurityToken, and the as-cast leaves null when the
            // result is not a JwtSecurityToken.
            var token = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler().ReadToken(Token) as System.IdentityModel.Tokens.Jwt.JwtSecurityToken;
            if (token == null) return null;

            // The sub claim's text is parsed again as JSON into the subject model.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<MelvidorIdTokenSubject>(token.Subject);
        }
    }
}
