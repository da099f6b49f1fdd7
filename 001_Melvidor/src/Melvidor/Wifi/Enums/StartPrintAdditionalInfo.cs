/*
 * Bit values meant to be OR-ed together, with bits 4 to 7, 11 and 12 left unused; for example,
 * IncorrectDevice | IncorrectMaterial = 2 + 512 = 514.
 */
namespace Melvidor.Wifi.Enums;

public enum StartPrintAdditionalInfo
{
    IncorrectCorruptedFile              = 1 << 0,
    IncorrectDevice                     = 1 << 1,
    IncorrectMinimalFirmwareVersion     = 1 << 2,
    EndstopZNotCalibrated               = 1 << 3,
    IncorrectNozzleDiameter             = 1 << 8,
    IncorrectMaterial                   = 1 << 9,
    IncorrectSupportMaterial            = 1 << 10,
    NotEnoughModelMaterial              = 1 << 13,
    NotEnoughSupportMaterial            = 1 << 14
}
