/*
 * Keeps a Point3 and an area; GetPosition returns the constructor's normal argument, and ToString
 * prints both.
 */
using Melvidor.Data;

namespace SurfaceSampling;

class SurfaceSample(Point3 normal, double area)
{
    internal Point3 GetPosition() => normal;

    /// <summary>
    /// Facet area
    /// </summary>
    internal double Area { get; } = area;

    public override string ToString() => $"Normal:{GetPosition()}; Area:{Area}";
}
