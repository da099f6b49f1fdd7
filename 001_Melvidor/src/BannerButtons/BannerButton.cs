/*
 * Holds a banner button's label, target link and active flag, each bound by Json.NET to the
 * camel-case JSON key named on its property.
 */
using Newtonsoft.Json;

namespace BannerButtons
{
    public class BannerButton
    {
        private string _text;
        private string _link;
        private bool _isActive;
        [JsonProperty("text")]
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        [JsonProperty("link")]
        public string Link
        {
            get { return _link; }
            set { _link = value; }
        }
        /// <summary>
        /// Stays false when the JSON has no isActive key.
        /// </summary>
        [JsonProperty("isActive")]
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
    }
}
