/*
 * Turns a JWT string into a JwtClaimsPayload by parsing it and copying standard and custom claims
 * out of its payload.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using Newtonsoft.Json;
using Profile;
using Melvidor.Wifi.Infrastructure.ApiClients.MelvidorId.Models;

namespace App.Auth;

public class JwtReader
{
        public static JwtClaimsPayload ReadToken(string token)
        {
            var verifiedToken = new JwtSecurityTokenHandler().ReadJwtToken(token);

            // Missing xses or sexp claims come out as null; the sub claim must hold JSON, which is
            // deserialized into the subject model.
            return new JwtClaimsPayload
            {
                Iss = verifiedToken.Payload?.Iss,
                Iat = verifiedToken.Payload?.Iat,
                Exp = verifiedToken.Payload?.Exp,
                Xses = verifiedToken.Payload?.Claims.FirstOrDefault(c => c.Type.Equals("xses"))?.Value,
                Sexp = verifiedToken.Payload?.Claims.FirstOrDefault(c => c.Type.Equals("sexp"))?.Value,
                Subject = JsonConvert.DeserializeObject<MelvidorIdTokenSubject>(verifiedToken.Subject)
            };
        }
}
