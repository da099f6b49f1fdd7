/*
 * Separates material filament (0) from support filament (1).
 */
namespace Melvidor.Classic.ZCode.Implementation.Calculators
{
    public enum FilamentType
    {
        Material = 0,
        Support = 1,
    }
}
