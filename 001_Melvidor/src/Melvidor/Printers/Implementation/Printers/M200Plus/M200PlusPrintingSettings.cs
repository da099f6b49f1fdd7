/*
 * Default print settings for the M200 Plus. The constructor picks each option from the inherited
 * option lists, preferring an entry flagged as default, and fills the remaining values with fixed
 * numbers or configuration constants. LoadDefault hands back a fresh instance, GetRegKey names the
 * configuration element these settings belong to, and the property list omits BrimType.
 */
using System;
using System.Linq;
using Melvidor.Configuration;

namespace Melvidor.Printers.Implementation.Printers.M200Plus
{
    [Serializable]
    public sealed class M200PlusPrintingSettings : PrintSettings
    {
        public M200PlusPrintingSettings() 
        {
            // Each option takes its default-flagged entry, else the first one. First throws
            // InvalidOperationException when the list is empty.
            PrintingProfile = Printer.Elements.FirstOrDefault( pp => pp.IsDefault) ?? Printer.Elements.First();
            // With no default flagged, the nozzle falls back to the entry with Id "0005" before
            // taking the first entry.
            NozzleDiameter = NozzleDiameters.FirstOrDefault(nd => nd.IsDefault) ??
                             NozzleDiameters.FirstOrDefault(nd => nd.Id == "0005") ?? NozzleDiameters.First();
            LayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault) ??
                             LayerThicknesses.FirstOrDefault(lt => lt.Id == "0007") ?? LayerThicknesses.First();
            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
            AutomaticFanSpeedEnabled = true;
            Bridges = true;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
            InfillPattern = 0;
            OffsetsInnerContours = 0;
            OffsetsOuterContours = 0;
            OuterWallsNumber = Configuration.SL_ContourQuantity;
            SeamType = 0;
            AvoidOverhangs = true;
            SupportLite = false;
            OptimizeSupport = false;
            Angle = Configuration.SB_DefaultAngle;
            ShellBottomLayers = Configuration.SHELL_BOTTOM_LAYERS;
            SurfaceLayersTop = SurfaceLayersTopOptions.FirstOrDefault(s => s.IsDefault) ?? SurfaceLayersTopOptions.First();
            SurfaceLayersBottom = SurfaceLayersBottomOptions.FirstOrDefault(s => s.IsDefault) ?? SurfaceLayersBottomOptions.First();
        }
        public override PrintSettings LoadDefault()
        {
            return new M200PlusPrintingSettings();
        }

        public override string GetRegKey()
        {
            return "M200 Plus";
        }
        public override System.Reflection.PropertyInfo[] GetPropertiesInfo()
        {
            // Filters BrimType out of the base property list, so that property is not exposed for
            // this model.
            return base.GetPropertiesInfo().Where(p => p.Name != "BrimType").ToArray();
        }
        protected override bool CheckSupport()
        {
            return true;
        }
       
    }
}
