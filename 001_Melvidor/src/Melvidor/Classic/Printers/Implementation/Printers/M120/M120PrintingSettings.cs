/*
 * Defines M120 print settings. The constructor lists the setting names this printer exposes and
 * gives each setting a starting value, preferring the entry flagged IsDefault in each lookup list.
 * ReadConfig reads only the names in that list through the base routine. LoadDefault builds a
 * fresh instance. The property metadata omits BottomExposureCores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LegacyMaterials;
using Melvidor.Classic.Configuration.Interfaces.Configurations;
using Melvidor.Classic.Configuration.Implementations.Configurations;

namespace Melvidor.Classic.Printers.Implementation.Printers.M120
{
    [Serializable]
    public sealed class M120PrintingSettings : Configuration.PrintSettings
    {
        public M120PrintingSettings()
        {
            // nameof keeps the names in step with property renames. Infill, InfillDensity and
            // AutomaticFanSpeedEnabled get values below but are absent from this list.
            _allowedSettings = new List<string>
            {
                nameof(PrintingProfile),
                nameof(LayerThickness),
                nameof(Quality),
                nameof(NozzleDiameter),
                nameof(PerimeterCount),
                nameof(PrintDryingTime),
                nameof(FanSpeed), 
                nameof(BridgeFanSpeed),
                nameof(AutomaticSupport),
                nameof(SupportLite),
                nameof(OptimizeSupport),
                nameof(Angle),
                nameof(RandomSeam),
                nameof(Bridges),
                nameof(OffsetsInnerContours),
                nameof(OffsetsOuterContours)
            };
            // The fallback order is the entry flagged default, then the one with Id "20", then the
            // first. First throws on an empty list.
            LayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault) ?? LayerThicknesses.FirstOrDefault(lt => lt.Id == "20") ?? LayerThicknesses.First();
            AutomaticFanSpeedEnabled = true;
            AutomaticSupport = true;
            Bridges = false;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
            OffsetsInnerContours = 0;
            OffsetsOuterContours = 0;
            PerimeterCount = 1;
            // This uses the same default-then-first order, and First throws
            // InvalidOperationException if Elements is empty.
            PrintingProfile = Printer.Elements.FirstOrDefault(pp => pp.IsDefault) ?? Printer.Elements.First();
            RandomSeam = false;
            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
            SupportLite = false;
            OptimizeSupport = false;
            Angle = Configuration.SB_Angle;
            // This uses the same three-step fallback as layer thickness, with Id "95" as the
            // second choice.
            NozzleDiameter = NozzleDiameters.FirstOrDefault(nd => nd.IsDefault) ?? NozzleDiameters.FirstOrDefault(nd => nd.Id == "95") ?? NozzleDiameters.First();
        }
    
        protected override void ReadConfig()
        {
            ReadDefaultConfig(_allowedSettings);
        }
    
        /// <summary>
        /// Defaults come from the constructor, not from resetting this instance.
        /// </summary>
        public override Configuration.PrintSettings LoadDefault() => new M120PrintingSettings();

        public override byte Id => 1;
        public override string GetRegKey() => "M120";

        public override IEnumerable<ILegacyMaterialGroup> MaterialGroups => new[]
        {
            new MaterialGroup("Z-PVA", "Melvidor", true)
        };

        public override PropertyInfo[] GetPropertiesInfo() => base
            .GetPropertiesInfo()
            .Where(p => p.Name != nameof(BottomExposureCores))
            .ToArray();

        protected override bool CheckSupport()
        {
            // Only an Angle of exactly 100 fails the support check.
            if(Angle == 100)
            {
                return false;
            }
            return true;
        }
    }
}
