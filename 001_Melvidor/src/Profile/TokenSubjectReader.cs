/*
 * Holds a token string bound from JSON and decodes its JWT subject on demand. It mirrors
 * TokenInfo.GetTokenSubject.
 */
using Melvidor.Wifi.Infrastructure.ApiClients.MelvidorId.Models;

using Newtonsoft.Json;
using System.IdentityModel.Tokens.Jwt;

namespace Profile
{
    public class TokenSubjectReader
    {
        private string _token;
        /// <summary>
        /// Token.
        /// </summary>
        [JsonProperty("token")]
        public string Token { get => _token; set => _token = value; }


        public MelvidorIdTokenSubject GetSubject()
        {
            // A token that does not read as a JwtSecurityToken yields null instead of a subject.
            var token = new JwtSecurityTokenHandler().ReadToken(Token) as JwtSecurityToken;
            if (token == null) return null;

            return JsonConvert.DeserializeObject<MelvidorIdTokenSubject>(token.Subject);
        }
    }
}
