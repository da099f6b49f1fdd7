namespace Melvidor.Wifi.Enums;

/// <summary>
/// Backed by ushort so each key fits the 2-byte status key space. Keys are stable wire values, so
/// do not renumber them.
/// </summary>
public enum Status : ushort
{
    /// <summary>
    /// temperature in Celsius degrees during printing process or with material after heating it as In-Line Dryer
    /// </summary>
    hotendTemperature = 0,
    /// <summary>
    /// temperature of Print Bed in Celsius degrees
    /// </summary>
    heatbedTemperature = 1,

    /// <summary>
    /// printer status
    /// </summary>
    printerStatus = 2,
    /// <summary>
    /// free bytes on SD-card 
    /// </summary>
    storageBytesFree = 3,
    /// <summary>
    ///  SD-card capacity in bytes 
    /// </summary>
    storageBytesTotal = 4,
    /// <summary>
    /// current material name
    /// </summary>
    currentMaterial = 5,
    /// <summary>
    /// printer serial number
    /// </summary>
    serialNumber = 6,
    /// <summary>
    /// printer’s failsafe reason
    /// </summary>
    failsafeReason = 7,
    /// <summary>
    /// date and time on printer’s clock
    /// </summary>
    currentPrinterSystemTime = 8,
    /// <summary>
    /// currently loaded material in EC1 or EC2. Value 0 indicates that a mechanism is not installed.
    /// </summary>
    currentMaterialId = 9,
    /// <summary>
    /// provides information about material amount on material sleeves
    /// </summary>
    materialLeft = 10,
    /// <summary>
    /// only available on FLEX800
    /// provides information about material loaded in the second extruder. Value of 0 mean the extruder contains no material.
    /// </summary>
    currentSecondMaterialId = 11,
    /// <summary>
    /// provides information about whether a print job has been started after the last printer restart. This only works if user settings to Automatic Startup is not ON
    /// </summary>
    printingInProgress = 12,
    /// <summary>
    /// failsafe alert source: printer, maintenance chip (uv result sensor, maintenance manager, recognizing machine state)
    /// </summary>
    failsafeAlertSource = 13,
    /// <summary>
    /// failure can be cleared using maintenance procedure.
    /// 0 - no failure, 1 - calibration failed
    /// </summary>
    failsafeAlertReason = 14,
}
