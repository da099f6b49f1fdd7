/*
 * Setting codes 1 to 4, referenced by the setSetting and getSetting command codes.
 */
namespace Melvidor.Wifi.Enums;

public enum WifiSettings
{
    lights = 0x0001,
    buzzer = 0x0002,
    sleep = 0x0003,
    nozzleDiameter = 0x0004,
}
