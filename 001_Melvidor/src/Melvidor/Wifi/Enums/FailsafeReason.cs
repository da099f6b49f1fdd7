namespace Melvidor.Wifi.Enums;

/// <summary>
/// Reasons of failsafe alert
/// </summary>
public enum FailsafeReason
{
    /// <summary>
    /// Sentinel outside the printer's code ranges, so "no failsafe" is never confused with a
    /// reported reason.
    /// </summary>
    None = -1,
    /// <summary>
    /// communication fail with head
    /// </summary>
    FailsafeCommunicationFail = 100,
    
    /// <summary>
    /// communication broke with head
    /// </summary>
    FailsafeCommunicationBroke = 101,
    /// <summary>
    /// Reported as 102, which sits between the communication codes and the 199 catch-all of the 1xx
    /// group.
    /// </summary>
    FailsafeFlashingError = 102,
    
    /// <summary>
    /// unknown error
    /// </summary>
    FailsafeUnknown = 199,

    /// <summary>
    /// The white connector (with black insulation) with four wires exiting the hotend was either crimped in the head connector or some of the wires do not reach the head connector ferrules. At the end of each is a small connector with wires exiting it (not the head connector outside the printer main board).
    /// </summary>
    FailsafeSmallConnectorFailure = 200,

    /// <summary>
    /// The white connector (with black insulation) with four wires exiting the print bed (heatbed) was either crimped in the head connector or some of the wires do not reach the head connector ferrules. At the end of each is a large connector with very thick wires exiting it.
    /// </summary>
    FailsafeLargeConnectorFailure = 201,
    
    /// <summary>
    /// The bundle of many wires exiting the X carriage was either improperly crimped into the head connector or does not reach the head connector ferrules. Usually, it is either a basic crimping issue or many of the wires in the core of the ribbon cable snapped inside. The best option is to contact Melvidor Client Services, but replacing the wires usually solves the problem. If the issue progresses, you might observe the gradual failing of the wires that weren’t successfully crimped or broke during the operation of the machine.
    /// </summary>
    FailsafeRibbonCableFailure = 202,
    
    /// <summary>
    /// limit switch for X and Y axis not working
    /// </summary>
    FailsafeEndstopXYFailure = 203,
    
    /// <summary>
    /// limit switch for Z axis not working
    /// </summary>
    FailsafeEndstopZFailure = 204,
    
    /// <summary>
    /// Watchdog: watchdog triggered due to errors in operation 
    /// </summary>
    FailsafeAnalogWatchdogFailure = 205,
    
    /// <summary>
    /// undefined temperature error
    /// </summary>
    FailsafeTemperatureError = 206,
    
    /// <summary>
    /// printhead did not heat
    /// </summary>
    FailsafeHotendHeatingFailure = 207,

    /// <summary>
    /// printhead has been overheated
    /// </summary>
    FailsafeCriticalHotendTemperature = 216,
}
