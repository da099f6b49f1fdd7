using Newtonsoft.Json;

namespace Melvidor.Wifi.Infrastructure.ApiClients.Cloud.Models.Resources;

/// <summary>
/// Response containing information about users-related cloud functionalities
/// </summary>
[JsonObject(MemberSerialization.OptOut)]
public class UsersResourcesResponse : BaseResourcesResponse
{
    /// <summary>
    /// Number of the current users
    /// </summary>
    [JsonProperty("currentUserCount")]
    public int CurrentUserCount { get; set; }
    
    /// <summary>
    /// Total number of the users
    /// </summary>
    [JsonProperty("totalUserCount")]
    public int TotalUserCount { get; set; }
    
    /// <summary>
    /// Limit of the users
    /// </summary>
    [JsonProperty("totalUsersLimit")]
    public int TotalUsersLimit { get; set; }
}
