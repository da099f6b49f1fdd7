using Newtonsoft.Json;

namespace Sessions
{
    /// <summary>
    /// Date and zone arrive as separate fields; Date is kept as the raw string and never parsed
    /// here.
    /// </summary>
    public class DateTimeZoneInfo
    {
        private string _date;
        /// <summary>
        /// Session last updated at date.
        /// </summary>
        [JsonProperty("date")]
        public string Date { get => _date; set => _date = value; }

        /// <summary>
        /// Defaults to 0 when the field is absent, since an int cannot be null.
        /// </summary>
        private int _timezoneType;
        /// <summary>
        /// API timezone settings.
        /// </summary>
        [JsonProperty("timezone_type")]
        public int TimezoneType { get => _timezoneType; set => _timezoneType = value; }

        private string _timezone;
        /// <summary>
        /// API timezone settings.
        /// </summary>
        [JsonProperty("timezone")]
        public string Timezone { get => _timezone; set => _timezone = value; }
    }
}
