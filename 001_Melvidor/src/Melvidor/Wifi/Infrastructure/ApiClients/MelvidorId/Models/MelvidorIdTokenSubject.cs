using AccountModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Melvidor.Wifi.Infrastructure.ApiClients.MelvidorId.Models
{
    /// <summary>
    /// User profile carried as the token subject, extending UserAccount with account details.
    /// </summary>
    public class MelvidorIdTokenSubject : UserAccount
    {
        /// <summary>
        /// Defaults to 0 when the subject has no id.
        /// </summary>
        private int _id;
        /// <summary>
        /// Account ID.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get => _id; set => _id = value; }


        private string _firstName;
        /// <summary>
        /// First name of the user.
        /// </summary>
        [JsonProperty("first_name")]
        public string FirstName { get => _firstName; set => _firstName = value; }


        private string _lastName;
        /// <summary>
        /// Last name of the user.
        /// </summary>
        [JsonProperty("last_name")]
        public string LastName { get => _lastName; set => _lastName = value; }


        /// <summary>
        /// Defaults to false when absent, so a missing field reads as unconfirmed.
        /// </summary>
        private bool _isConfirmed;
        /// <summary>
        /// Indicates whether the registration was confirmed.
        /// </summary>
        [JsonProperty("is_confirmed")]
        public bool IsConfirmed { get => _isConfirmed; set => _isConfirmed = value; }


        private string _resetHash;
        /// <summary>
        /// The password reset hash.
        /// </summary>
        [JsonProperty("reset_hash")]
        public string ResetHash { get => _resetHash; set => _resetHash = value; }


        /// <summary>
        /// Non-nullable; a missing value gives DateTime.MinValue, a null fails deserialization.
        /// </summary>
        private DateTime _createdAt;
        /// <summary>
        /// Creation time.
        /// </summary>
        [JsonProperty("created_at")]
        public DateTime CreatedAt { get => _createdAt; set => _createdAt = value; }


        private DateTime _updatedAt;
        /// <summary>
        /// Update time.
        /// </summary>
        [JsonProperty("updated_at")]
        public DateTime UpdatedAt { get => _updatedAt; set => _updatedAt = value; }


        private string _language;
        /// <summary>
        /// The language of the user.
        /// </summary>
        [JsonProperty("language")]
        public string Language { get => _language; set => _language = value; }


        /// <summary>
        /// Kept as an int, not a bool, so a nonzero value has to be tested rather than read as true
        /// or false.
        /// </summary>
        private int _hasIncloud;
        /// <summary>
        /// Indicates whether extended cloud features are available for the account.
        /// </summary>
        [JsonProperty("has_incloud")]
        public int HasIncloud { get => _hasIncloud; set => _hasIncloud = value; }


        private string _avatar;
        /// <summary>
        /// User avatar.
        /// </summary>
        [JsonProperty("avatar")]
        public string Avatar { get => _avatar; set => _avatar = value; }


        /// <summary>
        /// The JSON key is camelCase, unlike the snake_case keys beside it; renaming it breaks the
        /// mapping.
        /// </summary>
        private bool _isUeCitizen;
        /// <summary>
        /// Indicates if the user is a citizen of a country belonging to the European Union.
        /// </summary>
        [JsonProperty("isUeCitizen")]
        public bool IsUeCitizen { get => _isUeCitizen; set => _isUeCitizen = value; }


        /// <summary>
        /// Stays null, not empty, when the subject has no roles, so check for null before
        /// iterating.
        /// </summary>
        private List<string> _roles;
        /// <summary>
        /// User roles, for example: administrator, blocked.
        /// </summary>
        [JsonProperty("roles")]
        public List<string> Roles { get => _roles; set => _roles = value; }
    }
}
