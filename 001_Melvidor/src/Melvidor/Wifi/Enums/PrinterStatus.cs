namespace Melvidor.Wifi.Enums;

///<summary>
/// Printer status types
/// </summary>
public enum PrinterStatus
{
    /// <summary>
    /// printer is not working. The status is displayed right after the data port starts working
    /// </summary>
    uninitialized = 0,
    /// <summary>
    /// printer is initializing. This status may last for 30 seconds. An action is impossible (snapshot, etc.).
    /// </summary>
    initializing,
    /// <summary>
    /// printer is idle and ready to process any requests
    /// </summary>
    idling,
    /// <summary>
    /// printer is sleeping. It is necessary to wake it up before executing any actions.
    /// </summary>
    sleeping,
    /// <summary>
    /// printer is printing. Some actions are limited: abort and pause print, turn the printer off, snapshot.
    /// </summary>
    printing,
    /// <summary>
    /// printer is printing, but is paused. The amount of available options increases. The full list: abort print, resume print, turn the printer off, start an update from the SD card, snapshot.
    /// </summary>
    printing_paused,
    /// <summary>
    /// printer is in post-processing state. This is last few seconds of printing after physical printer has finished but G-code is not finished.
    /// </summary>
    busy,
    /// <summary>
    /// a serious mechanical error that requires cutting off the power in order to reboot the system. Actions are not possible. Turning on takes seconds.
    /// </summary>
    failsafe,
    /// <summary>
    /// an internal problem in printer, e.g. no WiFi signal. It is impossible to take snapshot, abort print, jog nozzle, etc., but it is possible to turn the printer off. The status “unresponsive” indicates that the printer is not connected to WiFi but there is still the connection with a computer directly via cable.
    /// </summary>
    unresponsive,
    /// <summary>
    /// Remote Startup: everything is loaded assuming printing begins but it has paused and is waiting until the material is changed in FLEX printers. 
    /// </summary>
    waiting_for_material_setup,
    /// <summary>
    /// Remote Startup: printer loads the file into printing memory but is not printing. This procedure is an analog to when the user clicks YES on the Printer Screen when Confirm Start is active. 
    /// </summary>
    preparing_for_print,
    /// <summary>
    /// the printer is unable to print any other FLEX800-speficic materials based on what is in the Material file in memory
    /// </summary>
    blackout
}
