/*
 * Keeps the two-type tracking of its base but reports a density of 800.0 for both Material and
 * Support, and 0.0 for anything else.
 */
using Melvidor.ZCode.Implementation.Calculators;

namespace FilamentUsage.Uniform
{
    public class UniformDensityCalculator : FilamentUsage.Support.SupportAwareCalculator
    {
        protected override double GetDensity(FilamentType filamentType)
        {
            return filamentType switch
            {
                FilamentType.Material => 800.0,
                FilamentType.Support => 800.0,
                _ => 0.0,
            };
        }
    }
}
