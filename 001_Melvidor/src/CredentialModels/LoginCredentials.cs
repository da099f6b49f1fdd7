/*
 * Holds a login and password pair that Newtonsoft.Json maps to and from the JSON keys "login" and
 * "password".
 */
using Newtonsoft.Json;

namespace CredentialModels
{
    public class LoginCredentials
    {
        private string login;
        private string password;
        [JsonProperty("login")]
        public string Login { get => login; set => login = value; }   

        [JsonProperty("password")]
        public string Password { get => password; set => password = value; }
    }
}
