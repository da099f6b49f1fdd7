using Newtonsoft.Json;

namespace Sessions
{
    /// <summary>
    /// One signed-in session as the service reports it, pairing the session with the device it runs
    /// on.
    /// </summary>
    public class SessionDevice
    {
        private string _id;
        /// <summary>
        /// Unique identifier assigned to a session.
        /// </summary>
        [JsonProperty("session_id")]
        public string Id { get => _id; set => _id = value; }

        /// <summary>
        /// Uses the same JSON key as DeviceDto.Id, so the two can be matched by value.
        /// </summary>
        private string _deviceId;
        /// <summary>
        /// Unique identifier assigned to a device.
        /// </summary>
        [JsonProperty("suite_device_id")]
        public string DeviceId { get => _deviceId; set => _deviceId = value; }

        private string _name;
        /// <summary>
        /// A descriptive name of the user's device
        /// </summary>
        [JsonProperty("device_name")]
        public string Name { get => _name; set => _name = value; }

        private string _localization;
        /// <summary>
        /// Description of geographic device localization.
        /// </summary>
        [JsonProperty("geo_localization")]
        public string Localization { get => _localization; set => _localization = value; }

        private string _ip;
        /// <summary>
        /// The IP address of the logged in device.
        /// </summary>
        [JsonProperty("ip")]
        public string Ip { get => _ip; set => _ip = value; }

        /// <summary>
        /// Stays null when the response has no last_updated_at object.
        /// </summary>
        private DateTimeZoneInfo _lastUpdatedAt;
        /// <summary>
        /// Session last updated at date.
        /// </summary>
        [JsonProperty("last_updated_at")]
        public DateTimeZoneInfo LastUpdatedAt { get => _lastUpdatedAt; set => _lastUpdatedAt = value; }
    }
}
