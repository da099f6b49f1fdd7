/*
 * Carries a login and a password for serialization as JSON. The password is held as plain string
 * text, as it is set.
 */
using Newtonsoft.Json;

namespace Users
{
    public class LoginRequest
    {
        private string _login;
        /// <summary>
        /// User login.
        /// </summary>
        [JsonProperty("login")]
        public string Login { get => _login; set => _login = value; }


        private string _password;
        /// <summary>
        /// User password.
        /// </summary>
        [JsonProperty("password")]
        public string Password { get => _password; set => _password = value; }
    }
}
