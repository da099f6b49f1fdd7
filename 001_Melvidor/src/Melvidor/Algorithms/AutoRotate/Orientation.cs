/*
 * Stores a Point3 direction with mutable support area, support volume, bottom and mixed-score
 * values, each read and written through getters, setters or a property; ToString prints all five.
 */
using Melvidor.Data;

namespace Melvidor.Algorithms.AutoRotate;

/// <summary>
/// Class used for storing orientations
/// </summary>
class Orientation(Point3 vector)
{
    internal Point3 GetDirection() => vector;

    internal double GetSupportArea() => supportArea;

    internal void SetSupportArea(double newValue) => supportArea = newValue;

    internal double GetSupportVolume() => supportVolume;

    internal void SetSupportVolume(double newValue) => supportVolume = newValue;

    /// <summary>
    /// Bottom is an auto-property, while the other scores use the explicit backing fields below.
    /// </summary>
    internal double Bottom { get; set; }

    internal double GetMixed() => mixed;

    internal void SetMixed(double newValue) => mixed = newValue;
    /// <summary>
    /// Support surface area
    /// </summary>
    double supportArea;

    /// <summary>
    /// Support Volume
    /// </summary>
    double supportVolume;

    /// <summary>
    /// Backing value for GetMixed and SetMixed; like every unset score it starts at zero.
    /// </summary>
    double mixed;

    public override string ToString() => $"Vector:{GetDirection()}; Area:{GetSupportArea()}; Volume:{GetSupportVolume()}; Bottom:{Bottom}; Score:{GetMixed()}";
}
