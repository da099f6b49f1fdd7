/*
 * Fills the default print settings for one printer model in its constructor. Each
 * collection-backed option gets its IsDefault element, or the first element when none is flagged.
 * LoadDefault builds a new instance, so defaults are never shared between callers. The overrides
 * give the model Id 3, a fixed key path, and a property list without Temperature. Unlike the M200
 * settings, InfillPattern is not set here.
 */
using System;
using System.Linq;
using System.Reflection;
using Melvidor.Classic.Configuration;
using Melvidor.Classic.Configuration.Interfaces.Configurations;

namespace Melvidor.Classic.Printers.Implementation.Printers.M300
{
    [Serializable]
    public sealed class M300PrintingSettings : PrintSettings
    {
        public M300PrintingSettings()
        {
            LayerThickness = LayerThicknesses
                                 .FirstOrDefault(lt => lt.IsDefault) ?? LayerThicknesses.First();

            AutomaticFanSpeedEnabled = true;
            Bridges = true;
            FanSpeed = 20;

            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;

            OffsetsInnerContours = 0;
            OffsetsOuterContours = 0;

            PerimeterCount = 1;
            // The printing profile follows the same rule. The default-flagged element is
            // preferred, otherwise the first, and First throws if Elements is empty.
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
            return new M300PrintingSettings();
        }

        public override byte Id => 3;

        public override string GetRegKey()
        {
            return @"Software\Melvidor\SOLVITEC_v2_M300_Deprecated_2.9.0.1";
        }

        public override PropertyInfo[] GetPropertiesInfo()
        {
            // Only a property whose name matches "Temperature" exactly, case-sensitive, is
            // removed. The rest keep the base order.
            return base.GetPropertiesInfo()
                       .Where(p => p.Name != "Temperature")
                       .ToArray();
        }

        protected override bool CheckSupport()
        {
            return true;
        }
    }
}
