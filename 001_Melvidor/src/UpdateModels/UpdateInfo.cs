/*
 * Holds a version string and whether it is the latest, serialized to JSON as "version" and
 * "isLatest".
 */
using System;
using Newtonsoft.Json;

namespace UpdateModels
{
    public class UpdateInfo
    {
        private string _version;
        private bool _isLatest;

        [JsonProperty("version")]
        public string Version { get => _version; set => _version = value; }
        [JsonProperty("isLatest")]
        public bool IsLatest { get => _isLatest; set => _isLatest = value; }

        public UpdateInfo()
        {

        }

    }
}
