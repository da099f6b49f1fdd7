using System;
using Newtonsoft.Json;

namespace Melvidor.Wifi.Infrastructure.ApiClients.Cloud.Models.Resources;

/// <summary>
/// Response containing information about the transfer-related cloud functionalities
/// </summary>
[JsonObject(MemberSerialization.OptOut)]
public class TransferResourcesResponse : BaseResourcesResponse
{
    /// <summary>
    /// Current transfer in the current period
    /// </summary>
    [JsonProperty("currentTransfer")]
    public decimal CurrentTransfer { get; set; }
    
    /// <summary>
    /// Total transfer
    /// </summary>
    [JsonProperty("totalTransfer")]
    public decimal TotalTransfer { get; set; }
    
    /// <summary>
    /// Limit of the transfer for the current period
    /// </summary>
    [JsonProperty("totalTransferLimit")]
    public decimal TotalTransferLimit { get; set; }

    /// <summary>
    /// Transfer renewal date
    /// </summary>
    [JsonProperty("renewalDate", NullValueHandling = NullValueHandling.Ignore)]
    public DateTime RenewalDate { get; set; }
}
