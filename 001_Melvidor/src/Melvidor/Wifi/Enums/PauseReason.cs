/*
 * Pause reasons with explicit codes 0 to 4, where 0 means none.
 */
namespace Melvidor.Wifi.Enums;

public enum PauseReason
{
    None = 0,
    ManualPrinter = 1,
    ZcodePause = 2,
    MaterialWarning = 3,
    ManualRemote = 4,
}
