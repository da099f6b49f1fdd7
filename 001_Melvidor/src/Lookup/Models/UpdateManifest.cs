/*
 * Maps the update manifest JSON to a dictionary of releases keyed by update type, with helpers
 * that read the support links of the stable release.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Melvidor.API.Enums;

namespace Lookup.Models
{
    public class UpdateManifest
    {
        private Dictionary<UpdateType, UpdateReleases.UpdateRelease> _updates;
        [JsonProperty("updates")]
        public Dictionary<UpdateType, UpdateReleases.UpdateRelease> Updates
        {
            get { return _updates; }
            set { _updates = value; }
        }
        public string GetStableBugReportUrl()
        {
            // The indexer throws KeyNotFoundException when there is no Stable entry; ?. only
            // covers a Stable key whose value is null. The two getters below behave the same way.
            return Updates[UpdateType.Stable]?.ReportABugUrl;
        }

        public string GetStableFeatureRequestUrl()
        {
            return Updates[UpdateType.Stable]?.RequestFeatureUrl;
        }

        public string GetStableManualUrl()
        {
            return Updates[UpdateType.Stable]?.ManualUrl;
        }

        public UpdateManifest()
        {
            // Starts empty so Updates is not null when the JSON omits updates.
            _updates = new Dictionary<UpdateType, UpdateReleases.UpdateRelease>();
        }
    }
}
