/*
 * A single key/value string pair from a notification's Parameters list, mapped to "key" and
 * "value".
 */
using Newtonsoft.Json;

namespace NotificationParameters
{
    public class NotificationParameter
    {
        private string key;
        private string value;
        
        [JsonProperty(PropertyName = "key")]
        public string Key
        {
            get => key;
            set => key = value;
        }
        
        [JsonProperty(PropertyName = "value")]
        public string Value
        {
            // The setter's implicit parameter is also named value, so this.value is needed to
            // reach the field.
            get => this.value;
            set => this.value = value;
        }
    }
}
