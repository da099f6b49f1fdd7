namespace Melvidor.Wifi.Enums;

/// <summary>
/// Keys of Z-code print data, numbered from 0. The wire relies on these values, so do not reorder.
/// </summary>
public enum ZCodeData
{
    /// <summary>
    /// current print percent
    /// </summary>
    progress = 0,
    /// <summary>
    /// name of printed file
    /// </summary>
    filename = 1,
    /// <summary>
    /// print duration in minutes
    /// </summary>
    printingTimeTotal = 2,
    /// <summary>
    /// model material name
    /// </summary>
    material = 3,
    /// <summary>
    /// support material name
    /// </summary>
    supportMaterial = 4,
    /// <summary>
    /// Key 5 between material names and pause heights.
    /// </summary>
    materialUsage = 5,
    /// <summary>
    /// Z heights where print was or will be paused
    /// </summary>
    pauses = 6,
    /// <summary>
    /// print nozzle diameter in mm
    /// </summary>
    nozzleDiameter = 7,
}
