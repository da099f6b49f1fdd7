/*
 * Accumulates one running volume from ApplyCorrection calls and reports it through the base
 * calculator's overrides for a single filament type, the default FilamentType value, with fixed
 * density, weight and Tg answers.
 */
using System.Collections.Generic;
using Melvidor.ZCode.Implementation.Calculators;

namespace FilamentUsage.Resin
{
    public class FilamentUsageCalculator : FilamentUsage.Base.FilamentUsageCalculator
    {
        /// <summary>
        /// Running total that ApplyCorrection adds to and GetVolume returns; nothing in this class
        /// resets it.
        /// </summary>
        double result;

        protected override IEnumerable<FilamentType> GetFilamentTypes()
        {
            yield return default(FilamentType);
        }

        protected override double GetDensity(FilamentType filamentType)
        {
            // Only the default type, the one GetFilamentTypes yields, gets 1000; any other value
            // gets 0.
            if (filamentType != default(FilamentType))
            {
                return 0;
            }
            return 1000;
        }

        protected override double GetVolume(FilamentType filamentType)
        {
            return result;
        }

        protected override double GetWeight(FilamentType filamentType)
        {
            return 0;
        }

        protected override double GetTg(FilamentType filamentType)
        {
            return 0;
        }

        public override void ApplyCorrection(double length, double extrusion)
        {
            // Worked example: length 20000000 and extrusion 50000000 give a product of 1e15, then
            // 1e15 / 1e7 / 1e7 = 10, and 10 / 1000 adds 0.01 to the total.
            result += (length * extrusion / 10000000 / 10000000) / 1000;
        }
    }
}
