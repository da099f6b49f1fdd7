namespace Melvidor.Wifi.Enums;

/// <summary>
/// Zero is INVALID so a default or unparsed reply is never read as SUCCESS; the rest count on from
/// 1.
/// </summary>
public enum ResponseStatus
{
    /// <summary>
    /// Default of an unset field; keeps SUCCESS off zero.
    /// </summary>
    INVALID = 0,
    /// <summary>
    /// command has been executed successfully.
    /// </summary>
    SUCCESS,
    
    /// <summary>
    /// command cannot be executed because printer is busy
    /// </summary>
    ERR__BUSY,
    
    /// <summary>
    /// command cannot be executed because of some failure. If this error appears, try to use command once again.
    /// </summary>
    ERR__FAILURE,
    
    /// <summary>
    /// unknown command
    /// </summary>
    ERR__UNKNOWN_CMD,
    
    /// <summary>
    /// wrong parameter
    /// </summary>
    ERR__CMD,
    
    /// <summary>
    /// wrong material code
    /// </summary>
    ERR_WRONG_MATERIAL
}
