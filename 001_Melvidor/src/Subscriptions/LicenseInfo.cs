using Newtonsoft.Json;
using System;

namespace Subscriptions
{
    /// <summary>
    /// Subscription status as returned by the service.
    /// </summary>
    public class LicenseInfo
    {
        private bool _isActive;
        /// <summary>
        /// Indicates the validity of the subscription.
        /// </summary>
        [JsonProperty("is_active")]
        public bool IsActive { get => _isActive; set => _isActive = value; }


        /// <summary>
        /// Numeric type code; defaults to 0 when absent, so 0 cannot be told apart from a missing
        /// field.
        /// </summary>
        private int _type;
        /// <summary>
        /// Determines the type of subscription.
        /// </summary>
        [JsonProperty("subscription_type")]
        public int Type { get => _type; set => _type = value; }


        /// <summary>
        /// Non-nullable, so a missing or null date_ending gives DateTime.MinValue or fails
        /// deserialization rather than null.
        /// </summary>
        private DateTime _endingDate;
        /// <summary>
        /// Date of validity expiration of the subscription.
        /// </summary>
        [JsonProperty("date_ending")]
        public DateTime EndingDate { get => _endingDate; set => _endingDate = value; }


        /// <summary>
        /// Nullable, unlike EndingDate, so an account with no earlier license reads as null.
        /// </summary>
        private DateTime? _lastValidTo;
        /// <summary>
        /// Date of validity expiration of the last license.
        /// </summary>
        [JsonProperty("last_license_valid_to")]
        public DateTime? LastValidTo { get => _lastValidTo; set => _lastValidTo = value; }
    }
}
