using Newtonsoft.Json;

namespace Melvidor.Wifi.Infrastructure.ApiClients.Cloud.Models.Resources;

/// <summary>
/// Base response containing information about the package's price and whether the package is active
/// </summary>
[JsonObject(MemberSerialization.OptOut)]
public class BaseResourcesResponse
{
    /// <summary>
    /// Package price for one unit
    /// </summary>
    [JsonProperty("priceForOneUnit")]
    public decimal PriceForOneUnit { get; set; }
    
    /// <summary>
    /// Price currency
    /// </summary>
    [JsonProperty("currency", NullValueHandling = NullValueHandling.Ignore)]
    public string? Currency { get; set; }
    
    /// <summary>
    /// Indicates whether the package is active
    /// </summary>
    [JsonProperty("isActive")]
    public bool IsActive { get; set; }
}
