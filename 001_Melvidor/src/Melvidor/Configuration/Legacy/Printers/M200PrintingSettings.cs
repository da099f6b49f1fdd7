/*
 * Builds the default print settings for the printer whose Id is 2. Its slicing defaults equal the
 * Inkspire ones, but no resin values are set. Each LoadDefault call runs the constructor again and
 * returns a new instance.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Legacy.Printers
{
    [Serializable]
    public sealed class M200PrintingSettings : PrintSettings
    {
        public M200PrintingSettings()
        {
            LayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault) ?? LayerThicknesses.First();
            AutomaticFanSpeedEnabled = true;
            Bridges = true;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
            // InfillPattern is assigned here, as it is for Inkspire. M120 and M300 leave it at
            // whatever the base class gives it.
            InfillPattern = 0;
            OffsetsInnerContours = 0.0f;
            OffsetsOuterContours = 0.0f;
            PerimeterCount = 1;
            PrintingProfile = Printer.Elements.FirstOrDefault(pp => pp.IsDefault) ?? Printer.Elements.First();
            RandomSeam = false;
            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
            SupportLite = false;
            OptimizeSupport = false;
            Angle = 20;
        }

        public override PrintSettings LoadDefault()
        {
            return new M200PrintingSettings();
        }

        public override byte Id
        {
            get { return 2; }
        }

        public override string GetRegKey()
        {
            // The "#2" segment matches Id, which returns 2.
            return @"SOFTWARE\MELVIDOR\#2\2";
        }

        public override PropertyInfo[] GetPropertiesInfo()
        {
            // Excludes ObjectSpacing by exact, case-sensitive name, as the other printer settings
            // do.
            return base.GetPropertiesInfo().Where(p => p.Name != "ObjectSpacing").ToArray();
        }
    }
}
