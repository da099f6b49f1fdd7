/*
 * Carries one privacy-policy flag, which Newtonsoft.Json reads and writes under the JSON name
 * "privacyPolicy".
 */
using Newtonsoft.Json;

namespace PrivacyModels;

public class PrivacySettings
{
    private bool privacyPolicy;
    [JsonProperty("privacyPolicy")]
    public bool PrivacyPolicy
    {
        get
        {
            return privacyPolicy;
        }
        set
        {
            privacyPolicy = value;
        }
    }
}
