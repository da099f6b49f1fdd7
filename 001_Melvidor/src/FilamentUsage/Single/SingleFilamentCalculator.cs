/*
 * Calculator for a single filament type: all extrusion is tallied as Material, whose reported
 * density is 800.0; any other type passed in gets 0.0, though only Material is registered.
 */
using System.Collections.Generic;
using Melvidor.ZCode.Implementation.Calculators;

namespace FilamentUsage.Single
{
    public class SingleFilamentCalculator : FilamentUsage.Base.FilamentUsageCalculator
    {
        protected override System.Collections.Generic.IEnumerable<FilamentType> GetFilamentTypes()
        {
            return new System.Collections.Generic.List<FilamentType>
            {
                FilamentType.Material
            };
        }

        protected override double GetDensity(FilamentType filamentType)
        {
            if (filamentType != FilamentType.Material)
            {
                return 0.0;
            }
            return 800.0;
        }
    }
}
