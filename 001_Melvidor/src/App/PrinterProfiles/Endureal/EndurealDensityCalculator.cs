/*
 * Gives 800 as the density for both Material and Support filament and 0 for any other type,
 * overriding the GetDensity hook of SupportAwareCalculator.
 */
using FilamentUsage.Support;
using Melvidor.ZCode.Implementation.Calculators;

namespace App.PrinterProfiles.Endureal
{
    public class EndurealDensityCalculator : SupportAwareCalculator {
        protected override double GetDensity(FilamentType filamentType) {
            switch (filamentType) {
                case FilamentType.Material:
                    return 800d;
                case FilamentType.Support:
                    return 800d;
                default: return 0d;
            }
        }
    }
}
