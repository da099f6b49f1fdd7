/*
 * Holds one localized update message, its title and info text, bound by Json.NET to the title and
 * info keys.
 */
using Newtonsoft.Json;

namespace UpdateLocalizations
{
    public class UpdateText
    {
        private string _title;
        private string _info;
        [JsonProperty("title")]
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        [JsonProperty("info")]
        public string Info
        {
            get { return _info; }
            set { _info = value; }
        }
    }
}
