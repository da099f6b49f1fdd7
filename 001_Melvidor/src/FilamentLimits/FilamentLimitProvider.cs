/*
 * Supplies filament limits to the base rule: one filament type, with a maximum of 800 for Material
 * and 0 for any other type.
 */
using System.Collections.Generic;
using Melvidor.Classic.ZCode.Implementation.Calculators;

namespace FilamentLimits
{
    public class FilamentLimitProvider : FilamentRuleBase
    {
        protected override IEnumerable<FilamentType> GetFilamentTypes()
        {
            // The single array element keeps FilamentType's default value rather than a chosen
            // type.
            return new FilamentType[1];
        }

        protected override double GetMaxValue
            (FilamentType filamentType)
        {
            if (filamentType != FilamentType.Material)
            {
                return 0.0;
            }

            return 800.0;
        }
    }
}
