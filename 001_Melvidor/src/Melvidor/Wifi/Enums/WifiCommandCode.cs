namespace Melvidor.Wifi.Enums;

/// <summary>
/// Backed by ushort because codes are 16-bit wire values. Entries are not in numeric order, so
/// match by value, never by position.
/// </summary>
public enum WifiCommandCode : ushort
{
    /// <summary>
    /// no code
    /// </summary>
    undefined = 0x0000,
    /// <summary>
    /// printerStatus: 1 byte - status code, 2 bytes – IP addres if printr is not connected to the Internet, 4 bytes – print progress if print is running and in-line dryer time if in-line dryer is run and 9 otherwise.
    /// </summary>
    status = 0x0004,
    /// <summary>
    /// printStatus
    /// </summary>
    printStatus = 0x6988,
    /// <summary>
    /// WiFi protocol version
    /// </summary>
    version = 0x0010,
    /// <summary>
    /// printer sends data file with the preview of the printed model to the client
    /// </summary>
    getCameraPreview = 0x0022,
    /// <summary>
    /// printer sends to the client a number informing why print has been paused. The value is only available when the printer is paused.
    /// </summary>
    pauseStatus = 0xB00B,
    /// <summary>
    /// responds with number of seconds until the end of the data smoothing procedure
    /// </summary>
    smoothingStatus = 0xDEAD,
    /// <summary>
    /// indicates if printer is streaming data
    /// </summary>
    isStreaming = 0xCAFE,
    /// <summary>
    /// orders the printer to pause the print
    /// </summary>
    pause = 0x1002,
    /// <summary>
    /// restore print if it has been paused. No error message is sent if the print is not paused
    /// </summary>
    resume = 0x1003,
    /// <summary>
    /// abort print without switching off power supply.
    /// </summary>
    abort = 0x1004,
    /// <summary>
    /// start print from the SD-card using a file specified by a client. Uses SD-card path
    /// </summary>
    printFromStorage = 0x2001,
    /// <summary>
    /// field update from a specified SD-card file
    /// </summary>
    updateFromStorage = 0x2002,
    /// <summary>
    /// restart the printer in order to activate changed settings
    /// </summary>
    restart = 0x3002,
    /// <summary>
    /// wake up the printer
    /// </summary>
    wakeUp = 0xF00C,
    /// <summary>
    /// change printer settings. Uses values from <see cref="WifiSettings"/> 
    /// </summary>
    setSetting = 0x4002,
    /// <summary>
    /// receive printer settings. Uses values from <see cref="WifiSettings"/> 
    /// </summary>
    getSetting = 0x4003,
}
