/*
 * Two-value choice between model material and support filament.
 */
namespace Melvidor.ZCode.Implementation.Calculators
{
    public enum FilamentType
    {
        Material,
        Support
    }
}
