/*
 * Describes the static-files configuration read from JSON. For each release channel it holds an
 * update entry with a version, installer links, links for bug reports, feature requests and the
 * manual, update texts keyed by string, and banners. The three link shortcuts on the config read
 * only the Stable entry, so a Beta entry's links are never returned through them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Melvidor.API.Enums;

namespace Melvidor.API.ApiClients.StaticFiles.Models
{
    public class MelvidorStaticFilesSolvitecConfig
    {
        [JsonProperty("updates")]
        public Dictionary<UpdateType, MelvidorStaticFilesSolvitecUpdateInfo> Updates { get; set; } = new();

        private const UpdateType updateType = UpdateType.Stable;
        /// <summary>
        /// The indexer throws KeyNotFoundException when there is no Stable entry; the ?. only
        /// covers a Stable key whose value is null.
        /// </summary>
        public string ReportABugUrl => Updates[UpdateType.Stable]?.ReportABugUrl;
        public string RequestFeatureUrl => Updates[UpdateType.Stable]?.RequestFeatureUrl;
        public string ManualUrl => Updates[UpdateType.Stable]?.ManualUrl;
    }

    public class MelvidorStaticFilesSolvitecUpdateInfo
    {
        [JsonProperty("reportABugUrl")]
        public string ReportABugUrl { get; set; }

        [JsonProperty("manualUrl")]
        public string ManualUrl { get; set; }

        [JsonProperty("requestFeatureUrl")]
        public string RequestFeatureUrl { get; set; }

        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("macInstallerLink")]
        public string MacInstallerLink { get; set; }

        [JsonProperty("windowsInstallerLink")]
        public string WindowsInstallerLink { get; set; }

        [JsonProperty("dateAdded")]
        public DateTime DateAdded { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        [JsonProperty("updateTexts")]
        public Dictionary<string, MelvidorStaticFilesUpdateText>? UpdateTexts { get; set; }

        /// <summary>
        /// Keyed by BannerType member name, such as "NewProjectMain", and left empty when the JSON
        /// has no "banners" field.
        /// </summary>
        [JsonProperty("banners")]
        public Dictionary<BannerType, MelvidorStaticFilesSolvitecBanner> Banners { get; set; } = new();

        /// <summary>
        /// Stays true unless the JSON supplies a value.
        /// </summary>
        public bool IsLatest { get; set; } = true;
    }

    /// <summary>
    /// One banner: a logo image, a main content image and a button, each with its own IsActive flag
    /// alongside the banner's flag.
    /// </summary>
    public class MelvidorStaticFilesSolvitecBanner
    {
        [JsonProperty("logo")]
        public MelvidorStaticFilesSolvitecBannerImage Logo { get; set; }

        [JsonProperty("mainContent")]
        public MelvidorStaticFilesSolvitecBannerImage MainContent { get; set; }

        [JsonProperty("button")]
        public MelvidorStaticFilesSolvitecBannerText Button { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
    }

    public class MelvidorStaticFilesSolvitecBannerImage
    {
        [JsonProperty("link")]
        public string Link { get; set; }

        [JsonProperty("src")]
        public string Src { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
    }

    public class MelvidorStaticFilesSolvitecBannerText
    {
        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("link")]
        public string Link { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }
    }
}
