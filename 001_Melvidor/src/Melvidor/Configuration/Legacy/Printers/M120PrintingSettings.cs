/*
 * Builds the default print settings for the printer whose Id is 1. Unlike the Inkspire, M200 and
 * M300 settings, it enables AutomaticSupport, disables Bridges, sets Angle to 60 and never assigns
 * InfillPattern. LoadDefault returns a new instance built by this constructor.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Legacy.Printers
{
    [Serializable]
    public sealed class M120PrintingSettings : PrintSettings
    {
        public M120PrintingSettings()
        {
            // Prefers the entry flagged IsDefault and otherwise uses the first entry. An empty
            // collection makes First throw.
            LayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault) ?? LayerThicknesses.First();
            AutomaticFanSpeedEnabled = true;
            AutomaticSupport = true;
            Bridges = false;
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
            Angle = 60;
        }

        public override PrintSettings LoadDefault()
        {
            return new M120PrintingSettings();
        }

        public override byte Id
        {
            get { return 1; }
        }

        public override string GetRegKey()
        {
            // The "#1" segment matches Id, which returns 1.
            return @"SOFTWARE\MELVIDOR\#1\2";
        }

        public override PropertyInfo[] GetPropertiesInfo()
        {
            // Hides ObjectSpacing from the exposed properties through an exact name match and
            // keeps the rest in base order.
            return base.GetPropertiesInfo().Where(p => p.Name != "ObjectSpacing").ToArray();
        }
    }
}
