/*
 * Holds a user's email address, read and written by Newtonsoft.Json under the JSON key "email".
 */
using Newtonsoft.Json;

namespace AccountModels
{
    #nullable disable
    public class UserAccount
    {
        private string email;
        
        [JsonProperty(PropertyName="email")]
        public string Email
        {
            get => email;
            set => email = value;
        }
    }
}
