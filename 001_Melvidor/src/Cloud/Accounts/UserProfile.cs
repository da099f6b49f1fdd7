/*
 * Holds an account profile read from or written to JSON through Newtonsoft.Json. Each public
 * property maps to a camel-case key through JsonProperty and is backed by a private field, with no
 * checks or conversion in its accessors.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cloud.Accounts
{
  public class UserProfile
  {
    private string id;
    private string firstName;
    private string lastName;
    private string email;
    private string avatar;
    /// <summary>
    /// Both flags default to false, so a payload that leaves them out reads as not delivered.
    /// </summary>
    private bool newVersionDelivered;
    private bool privacyPolicyDelivered;
    private string package;
    private string language;
    /// <summary>
    /// Stays 0 when the key is absent, and no range is enforced, so a negative value from JSON is
    /// kept as given.
    /// </summary>
    private int historyPeriodWeeks;
    /// <summary>
    /// Roles and Features stay null when their keys are missing. The getters return the stored list
    /// itself, so a caller's Add or Remove changes this profile.
    /// </summary>
    private List<string> roles;
    private List<string> features;

    [JsonProperty("id")]
    public string Id
    {
      get => this.id;
      set => this.id = value;
    }

    [JsonProperty("firstName")]
    public string FirstName
    {
      get => this.firstName;
      set => this.firstName = value;
    }

    [JsonProperty("lastName")]
    public string LastName
    {
      get => this.lastName;
      set => this.lastName = value;
    }

    [JsonProperty("email")]
    public string Email
    {
      get => this.email;
      set => this.email = value;
    }

    [JsonProperty("avatar")]
    public string Avatar
    {
      get => this.avatar;
      set => this.avatar = value;
    }

    [JsonProperty("newVersionDelivered")]
    public bool NewVersionDelivered
    {
      get => this.newVersionDelivered;
      set => this.newVersionDelivered = value;
    }

    [JsonProperty("privacyPolicyDelivered")]
    public bool PrivacyPolicyDelivered
    {
      get => this.privacyPolicyDelivered;
      set => this.privacyPolicyDelivered = value;
    }

    [JsonProperty("package")]
    public string Package
    {
      get => this.package;
      set => this.package = value;
    }

    [JsonProperty("language")]
    public string Language
    {
      get => this.language;
      set => this.language = value;
    }

    [JsonProperty("historyPeriodWeeks")]
    public int HistoryPeriodWeeks
    {
      get => this.historyPeriodWeeks;
      set => this.historyPeriodWeeks = value;
    }

    [JsonProperty("roles")]
    public List<string> Roles
    {
      get => this.roles;
      set => this.roles = value;
    }

    [JsonProperty("features")]
    public List<string> Features
    {
      get => this.features;
      set => this.features = value;
    }
  }
}
