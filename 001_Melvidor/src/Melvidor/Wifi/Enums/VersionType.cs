namespace Melvidor.Wifi.Enums;

/// <summary>
/// Types of version
/// </summary>
public enum VersionType : byte
{
    /// <summary>
    /// WiFi protocol version
    /// </summary>
    protocol,
    /// <summary>
    /// Firmware version
    /// </summary>
    firmware,
    /// <summary>
    /// software version
    /// </summary>
    software,
    /// <summary>
    /// hardware change version
    /// </summary>
    hardware,
    /// <summary>
    /// printer name
    /// </summary>
    name,
    /// <summary>
    /// printer model
    /// </summary>
    model,
}
