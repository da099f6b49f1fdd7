/*
 * Describes one release from the update manifest: its version, installer links per platform,
 * support links, date added and active flag. It also carries banners keyed by BannerType and texts
 * keyed by string. Json.NET fills the attributed properties, while availability is a separate
 * runtime flag that the JSON does not set.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Melvidor.API.Enums;

namespace UpdateReleases
{
    public class UpdateRelease
    {
        private string _reportABugUrl;
        private string _manualUrl;
        private string _requestFeatureUrl;
        private Dictionary<BannerType, UpdateBanners.BannerInfo> _banners;
        private string _version;
        private string _macInstallerLink;
        private string _windowsInstallerLink;
        private DateTime _dateAdded;
        private bool _isActive;
        private Dictionary<string, UpdateLocalizations.UpdateText> _updateTexts;
        /// <summary>
        /// Has no property and no JsonProperty, so Json.NET leaves it alone; after construction
        /// only SetAvailability changes it.
        /// </summary>
        private bool _available;
        [JsonProperty("reportABugUrl")]
        public string ReportABugUrl
        {
            get { return _reportABugUrl; }
            set { _reportABugUrl = value; }
        }
        [JsonProperty("manualUrl")]
        public string ManualUrl
        {
            get { return _manualUrl; }
            set { _manualUrl = value; }
        }
        [JsonProperty("requestFeatureUrl")]
        public string RequestFeatureUrl
        {
            get { return _requestFeatureUrl; }
            set { _requestFeatureUrl = value; }
        }
        [JsonProperty("banners")]
        public Dictionary<BannerType, UpdateBanners.BannerInfo> Banners
        {
            get { return _banners; }
            set { _banners = value; }
        }
        [JsonProperty("version")]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        [JsonProperty("macInstallerLink")]
        public string MacInstallerLink
        {
            get { return _macInstallerLink; }
            set { _macInstallerLink = value; }
        }
        [JsonProperty("windowsInstallerLink")]
        public string WindowsInstallerLink
        {
            get { return _windowsInstallerLink; }
            set { _windowsInstallerLink = value; }
        }
        /// <summary>
        /// Keeps DateTime.MinValue when the JSON has no dateAdded key.
        /// </summary>
        [JsonProperty("dateAdded")]
        public DateTime DateAdded
        {
            get { return _dateAdded; }
            set { _dateAdded = value; }
        }
        [JsonProperty("isActive")]
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
        /// <summary>
        /// Not initialized in the constructor, so it is null unless the JSON provides updateTexts.
        /// </summary>
        [JsonProperty("updateTexts")]
        public Dictionary<string, UpdateLocalizations.UpdateText> UpdateTexts
        {
            get { return _updateTexts; }
            set { _updateTexts = value; }
        }
        /// <summary>
        /// Returns true until SetAvailability(false) is called.
        /// </summary>
        public bool GetAvailability()
        {
            return _available;
        }
        public void SetAvailability(bool available)
        {
            _available = available;
        }

        /// <summary>
        /// Banners starts empty so it is not null when the JSON omits banners, and every new
        /// release counts as available.
        /// </summary>
        public UpdateRelease()
        {
            _banners = new Dictionary<BannerType, UpdateBanners.BannerInfo>();
            _available = true;
        }
    }
}
