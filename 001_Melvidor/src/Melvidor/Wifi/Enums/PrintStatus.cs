namespace Melvidor.Wifi.Enums;

/// <summary>
/// Keys of the printStatus reply start at 1, so zero is not a valid key.
/// </summary>
public enum PrintStatus
{
    /// <summary>
    /// progress
    /// </summary>
    progress = 1,
    
    /// <summary>
    /// metadata from Z-Code
    /// </summary>
    metadata = 2,
    
    /// <summary>
    /// user settings
    /// </summary>
    userSettings = 3,

    /// <summary>
    /// Z‑Code file name
    /// </summary>
    filename = 4,
}
