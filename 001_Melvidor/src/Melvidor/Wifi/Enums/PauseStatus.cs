namespace Melvidor.Wifi.Enums;

/// <summary>
/// Key for the pauseStatus command reply; its value is read as a PauseReason number.
/// </summary>
public enum PauseStatus
{
    /// <summary>
    /// Provides information about pausing reason: 1 - manual pause, 2 - pause in Z-code, 3 - material warning
    /// </summary>
    pauseReason = 0,
}
