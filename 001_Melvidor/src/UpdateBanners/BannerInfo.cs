/*
 * Describes one update banner as deserialized from JSON: a logo image, a main content image, a
 * button and an active flag. It is built from the BannerImage and BannerButton models under their
 * own JSON keys.
 */
using Newtonsoft.Json;
using BannerImages;
using BannerButtons;

namespace UpdateBanners
{
    public class BannerInfo
    {
        /// <summary>
        /// Nested objects stay null when their key is missing, so Logo, MainContent and Button need
        /// null checks.
        /// </summary>
        private BannerImages.BannerImage _logo;
        private BannerImages.BannerImage _mainContent;
        private BannerButtons.BannerButton _button;
        private bool _isActive;
        [JsonProperty("logo")]
        public BannerImages.BannerImage Logo
        {
            get { return _logo; }
            set { _logo = value; }
        }
        [JsonProperty("mainContent")]
        public BannerImages.BannerImage MainContent
        {
            get { return _mainContent; }
            set { _mainContent = value; }
        }
        [JsonProperty("button")]
        public BannerButtons.BannerButton Button
        {
            get { return _button; }
            set { _button = value; }
        }
        [JsonProperty("isActive")]
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
    }
}
