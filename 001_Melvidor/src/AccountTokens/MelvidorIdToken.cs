/*
 * Wraps a JWT read from JSON and exposes its subject claim as an object.
 */
using System.IdentityModel.Tokens.Jwt;
using Newtonsoft.Json;
using Melvidor.Wifi.Infrastructure.ApiClients.MelvidorId.Models;

namespace AccountTokens
{
    public class MelvidorIdToken
    {
        [JsonProperty("token")]
        public string Token { get; set; }

        public MelvidorIdTokenSubject GetSubject()
        {
            if (!(new JwtSecurityTokenHandler().ReadToken(Token) is JwtSecurityToken jwt))
                return null;

            // The subject claim holds JSON text, which is deserialized here; ReadToken checks no
            // signature.
            return JsonConvert.DeserializeObject<MelvidorIdTokenSubject>(jwt.Subject);
        }
    }
}
