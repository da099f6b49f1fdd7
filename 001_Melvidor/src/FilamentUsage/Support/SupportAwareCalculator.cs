/*
 * Tracks Material and Support separately, crediting moves to Support while extruder 1 is active
 * and to Material for every other extruder index. Densities are 2000.0 for Material and 800.0 for
 * Support.
 */
using SliceData;
using System.Collections.Generic;
using Melvidor.ZCode.Implementation.Calculators;

namespace FilamentUsage.Support
{
    public class SupportAwareCalculator : FilamentUsage.Base.FilamentUsageCalculator
    {
        public override void Initialize(DocumentHeader header)
        {
            base.Initialize(header);
            // Runs after the base Initialize, which has already cleared the dictionaries and added
            // Material, so the Support factor from the header's profile joins it without a
            // duplicate key.
            weightFactors.Add(FilamentType.Support, header.PrintingProfile.SupportWeight);
        }

        protected override FilamentType GetActiveFilamentType()
        {
            if (ActiveExtruder != 1)
            {
                return FilamentType.Material;
            }
            return FilamentType.Support;
        }

        protected override System.Collections.Generic.IEnumerable<FilamentType> GetFilamentTypes()
        {
            yield return FilamentType.Material;
            yield return FilamentType.Support;
        }

        protected override double GetDensity(FilamentType filamentType)
        {
            return filamentType switch
            {
                FilamentType.Material => 2000.0,
                FilamentType.Support => 800.0,
                _ => 0.0,
            };
        }
    }
}
