namespace Melvidor.Wifi.Enums;

/// <summary>
/// Keys of the smoothingStatus reply. When beacon is present the other keys are ignored, so check
/// it first.
/// </summary>
public enum SmoothingStatus
{
    /// <summary>
    /// number of seconds that are left until the end of the process (smoothing or orange peel).
    /// </summary>
    timeLeft = 0,
    
    /// <summary>
    /// number in percent that means the amount of completed print smoothing/orange peel cycles
    /// </summary>
    progressPercent = 1,
    
    /// <summary>
    /// indicates whether printer status is beacon. If this key is present, then other keys are ignored.
    /// </summary>
    beacon = 2,
    /// <summary>
    /// Extra key next to the smoothing keys, with the next number after beacon.
    /// </summary>
    decontaminating = 3,
}
