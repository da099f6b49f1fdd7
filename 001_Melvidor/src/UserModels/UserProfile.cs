/*
 * Maps a user profile's JSON object with Newtonsoft.Json, binding each property to a snake_case
 * key, such as first_name to FirstName, and keeping every value as a string.
 */
using Newtonsoft.Json;

namespace UserModels
{
    public class UserProfile
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("avatar")]
        public string Avatar { get; set; }
    }
}
