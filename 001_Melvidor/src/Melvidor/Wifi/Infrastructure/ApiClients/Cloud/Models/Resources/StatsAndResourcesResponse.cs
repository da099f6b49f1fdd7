using System;
using Newtonsoft.Json;

namespace Melvidor.Wifi.Infrastructure.ApiClients.Cloud.Models.Resources;

/// <summary>
/// Response containing information about all cloud functionalities related to the current package resources
/// </summary>
[JsonObject(MemberSerialization.OptOut)]
public class StatsAndResourcesResponse
{
    /// <summary>
    /// Information about devices-related cloud functionalities
    /// </summary>
    [JsonProperty("devicesResources")]
    public DevicesResourcesResponse DevicesResources { get; set; } = null!;

    /// <summary>
    /// Information about transfer-related cloud functionalities
    /// </summary>
    [JsonProperty("transferResources")]
    public TransferResourcesResponse TransferResources { get; set; } = null!;

    /// <summary>
    /// Information about users-related cloud functionalities
    /// </summary>
    [JsonProperty("usersResources", NullValueHandling = NullValueHandling.Ignore)]
    public UsersResourcesResponse? UsersResources { get; set; }
    
    /// <summary>
    /// Current package name
    /// </summary>
    [JsonProperty("package")]
    public string Package { get; set; } = null!;

    /// <summary>
    /// Next package renewal date
    /// </summary>
    [JsonProperty("renewalDate")]
    public DateTime RenewalDate { get; set; }

    /// <summary>
    /// Package end date
    /// </summary>
    [JsonProperty("endDate")]
    public DateTime? EndDate { get; set; }

    /// <summary>
    /// Prices currency
    /// </summary>
    [JsonProperty("currency")]
    public string Currency { get; set; } = null!;
}
