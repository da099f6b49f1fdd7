using Melvidor.Data;

namespace Melvidor.Algorithms.AutoRotate;

/// <summary>
/// Automatic rotation result, contains orientation to use for choices of rotation
/// </summary>
public class AutoRotateResult
{
    /// <summary>
    /// Orientation for lowest surface area of support
    /// </summary>
    public AutoRotateOrientResult BestSupportArea { get; set; }
    /// <summary>
    /// Orientation for lowest volume of support
    /// </summary>
    public AutoRotateOrientResult BestSupportVolume { get; set; }
    /// <summary>
    /// Orientation for greatest surface area of model which is pointing towards the build plate
    /// </summary>
    public AutoRotateOrientResult BestBottom { get; set; }
    /// <summary>
    /// Orientation for highest combined score with support areas, support volumes and bottom surface area taken into consideration
    /// </summary>
    public AutoRotateOrientResult BestMixed { get; set; }
}

/// <summary>
/// Result of automatic rotation, contains orientation
/// </summary>
public class AutoRotateOrientResult(Point3 direction)
{
    /// <summary>
    /// Orientation point for this result
    /// </summary>
    public Point3 Direction { get; } = direction;
}
