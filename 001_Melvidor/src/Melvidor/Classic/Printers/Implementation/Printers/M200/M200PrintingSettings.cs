/*
 * Builds the default print settings for one printer model. The constructor sets every listed
 * option, and LoadDefault returns a new instance, so each caller gets its own fresh defaults. Each
 * option backed by a collection takes the element flagged IsDefault, or the first element if none
 * is flagged. The overrides give the model Id 2, a fixed key path, and a property list without
 * Temperature.
 */
using System;
using System.Linq;
using System.Reflection;
using Melvidor.Classic.Configuration;
using Melvidor.Classic.Configuration.Interfaces.Configurations;

namespace Melvidor.Classic.Printers.Implementation.Printers.M200
{
    [Serializable]
    public sealed class M200PrintingSettings : PrintSettings
    {
        public M200PrintingSettings()
        {
            // If no thickness is flagged default, the first one is used. An empty collection makes
            // First throw, so construction fails.
            LayerThickness = LayerThicknesses
                                 .FirstOrDefault(lt => lt.IsDefault) ?? LayerThicknesses.First();

            AutomaticFanSpeedEnabled = true;
            Bridges = true;
            FanSpeed = 20;

            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
            InfillPattern = 0;

            OffsetsInnerContours = 0;
            OffsetsOuterContours = 0;

            PerimeterCount = 1;
            PrintingProfile = Printer
                              .Elements
                              .FirstOrDefault(pp => pp.IsDefault) ?? Printer.Elements.First();

            RandomSeam = false;

            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
            SupportLite = false;
            OptimizeSupport = false;

            Angle = 20;
            NozzleDiameter = NozzleDiameters
                                 .FirstOrDefault(nd => nd.IsDefault) ?? NozzleDiameters.First();
        }

        public override PrintSettings LoadDefault()
        {
            return new M200PrintingSettings();
        }

        public override byte Id => 2;

        public override string GetRegKey()
        {
            return @"Software\Melvidor\SOLVITEC_v2_M200_Deprecated_2.9.0.1";
        }

        public override PropertyInfo[] GetPropertiesInfo()
        {
            // Where keeps the base order and drops only a property named exactly "Temperature",
            // using a case-sensitive comparison.
            return base.GetPropertiesInfo()
                       .Where(p => p.Name != "Temperature")
                       .ToArray();
        }

        protected override bool CheckSupport()
        {
            // Support is reported as available with no condition checked.
            return true;
        }
    }
}
