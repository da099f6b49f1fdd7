/*
 * Holds a banner image's source, the link it leads to and an active flag, each bound by Json.NET
 * to the JSON key named on its property.
 */
using Newtonsoft.Json;

namespace BannerImages
{
    public class BannerImage
    {
        private string _link;
        private string _src;
        private bool _isActive;
        [JsonProperty("link")]
        public string Link
        {
            get { return _link; }
            set { _link = value; }
        }
        [JsonProperty("src")]
        public string Src
        {
            get { return _src; }
            set { _src = value; }
        }
        [JsonProperty("isActive")]
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
    }
}
