using AccountModels;
using Newtonsoft.Json;

namespace Users
{
    /// <summary>
    /// Registration body; the passwords go as a nested object under passwords, not as flat fields.
    /// </summary>
    public class RegistrationRequest : UserAccount
    {
        private string _firstName;
        /// <summary>
        /// User first name.
        /// </summary>
        [JsonProperty("first_name")]
        public string FirstName { get => _firstName; set => _firstName = value; }


        private string _lastName;
        /// <summary>
        /// User last name.
        /// </summary>
        [JsonProperty("last_name")]
        public string LastName { get => _lastName; set => _lastName = value; }


        private PasswordForm _passwords;
        /// <summary>
        /// User password.
        /// </summary>
        [JsonProperty("passwords")]
        public PasswordForm Passwords { get => _passwords; set => _passwords = value; }


        /// <summary>
        /// Defaults to false when not set, so the request reports the terms as not accepted.
        /// </summary>
        private bool _terms;
        /// <summary>
        /// The privacy policy has been confirmed.
        /// </summary>
        [JsonProperty("terms")]
        public bool Terms { get => _terms; set => _terms = value; }


        /// <summary>
        /// Both values are sent as given; nothing here checks that they match.
        /// </summary>
        public class PasswordForm
        {
            private string _password;
            /// <summary>
            /// User password.
            /// </summary>
            [JsonProperty("password")]
            public string Password { get => _password; set => _password = value; }


            private string _passwordConfirm;
            /// <summary>
            /// Confirm password.
            /// </summary>
            [JsonProperty("password_confirm")]
            public string PasswordConfirm { get => _passwordConfirm; set => _passwordConfirm = value; }
        }
    }
}
