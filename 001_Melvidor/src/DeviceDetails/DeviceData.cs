/*
 * Groups a device's details with the team bindings and shelf assignments that come with it in one
 * JSON object.
 */
using System.Collections.Generic;
using Cloud.Folders;
using Printing.Assignments;
using Printing.Bindings;

namespace DeviceDetails
{
  public class DeviceData
  {
    private DeviceDetails2 device;
    private IEnumerable<FileBinding> userDeviceTeams;
    private IEnumerable<DeviceAssignment> userDeviceShelves;

    /// <summary>
    /// The C# names add a Response suffix, while the JSON keys stay device, userDeviceTeams and
    /// userDeviceShelves. Renaming a property keeps the wire format, but editing an attribute
    /// string changes it.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("device")]
    public DeviceDetails2 DeviceResponse
    {
      get => this.device;
      set => this.device = value;
    }

    /// <summary>
    /// A missing key leaves this null, not empty.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("userDeviceTeams")]
    public IEnumerable<FileBinding> UserDeviceTeamsResponse
    {
      get => this.userDeviceTeams;
      set => this.userDeviceTeams = value;
    }

    [Newtonsoft.Json.JsonProperty("userDeviceShelves")]
    public IEnumerable<DeviceAssignment> UserDeviceShelvesResponse
    {
      get => this.userDeviceShelves;
      set => this.userDeviceShelves = value;
    }
  }
}
