/*
 * Builds the default print settings for the printer whose Id is 3. The values are those of M200,
 * except that InfillPattern is never assigned, so it keeps whatever the base class leaves.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Legacy.Printers
{
    [Serializable]
    public sealed class M300PrintingSettings : PrintSettings
    {
        public M300PrintingSettings()
        {
            // These assignments run after the base constructor and overwrite anything it set. The
            // flagged default entry is preferred, with the first entry as fallback, and an empty
            // list throws.
            LayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault) ?? LayerThicknesses.First();
            AutomaticFanSpeedEnabled = true;
            Bridges = true;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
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
            return new M300PrintingSettings();
        }

        public override byte Id
        {
            get { return 3; }
        }
        
        public override string GetRegKey()
        {
            // The "#3" segment matches Id, which returns 3.
            return @"SOFTWARE\MELVIDOR\#3\2";
        }
        
        public override PropertyInfo[] GetPropertiesInfo()
        {
            // Leaves ObjectSpacing out of the base property list by exact name.
            return base.GetPropertiesInfo().Where(p => p.Name != "ObjectSpacing").ToArray();
        }
    }
}
