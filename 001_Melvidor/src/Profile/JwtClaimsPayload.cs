/*
 * Describes a decoded JWT payload for JSON binding. Each claim maps by its short JSON name, and
 * the sub claim binds as a nested subject object.
 */
using Newtonsoft.Json;
using Melvidor.Wifi.Infrastructure.ApiClients.MelvidorId.Models;

namespace Profile
{
    public class JwtClaimsPayload
    {
        private string _iss;
        /// <summary>
        /// Iss.
        /// </summary>
        [JsonProperty("iss")]
        public string Iss { get => _iss; set => _iss = value; }


        /// <summary>
        /// Because sub binds straight to the model, the payload must carry it as a JSON object.
        /// TokenSubjectReader and TokenInfo instead parse the claim's text.
        /// </summary>
        private MelvidorIdTokenSubject _subject;
        /// <summary>
        /// Subject.
        /// </summary>
        [JsonProperty("sub")]
        public MelvidorIdTokenSubject Subject { get => _subject; set => _subject = value; }


        /// <summary>
        /// iat and exp are JWT NumericDate values in seconds since the Unix epoch. They are
        /// nullable, so a missing claim stays null rather than 0.
        /// </summary>
        private int? _iat;
        /// <summary>
        /// Iat.
        /// </summary>
        [JsonProperty("iat")]
        public int? Iat { get => _iat; set => _iat = value; }


        private string _xses;
        /// <summary>
        /// xses.
        /// </summary>
        [JsonProperty("xses")]
        public string Xses { get => _xses; set => _xses = value; }


        private int? _exp;
        /// <summary>
        /// Exp.
        /// </summary>
        [JsonProperty("exp")]
        public int? Exp { get => _exp; set => _exp = value; }


        private string _sexp;
        /// <summary>
        /// sexp.
        /// </summary>
        [JsonProperty("sexp")]
        public string Sexp { get => _sexp; set => _sexp = value; }
    }
}
