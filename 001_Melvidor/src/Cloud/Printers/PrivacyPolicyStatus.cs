/*
 * Wraps the single privacyPolicyDelivered JSON flag, which reads as false whether the key is
 * absent or explicitly false.
 */
using Newtonsoft.Json;

namespace Cloud.Printers
{
  public class PrivacyPolicyStatus
  {
    private bool privacyPolicyDelivered;

    [JsonProperty("privacyPolicyDelivered")]
    public bool PrivacyPolicyDelivered
    {
      get => this.privacyPolicyDelivered;
      set => this.privacyPolicyDelivered = value;
    }
  }
}
