/*
 * Default print settings for the M300Plus. Most option lists are filled with their flagged
 * default, and the remaining values come from fixed numbers or from the configuration. SeamType is
 * set here, but it is dropped from the property list the base class reports.
 */
using System;
using System.Linq;
using Melvidor.Configuration;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Printers.Implementation.Printers.M300Plus
{
    [Serializable]
    public sealed class M300PlusPrintingSettings : PrintSettings
    {
        public M300PlusPrintingSettings()
        {
            // For each list the fallback order is the flagged default entry, then an entry with
            // the id from the table where one is given, then the first entry. First throws
            // InvalidOperationException if the list is empty.
            PrintingProfile = Printer.Elements.FirstOrDefault<IPrintingProfile>(pp => pp.IsDefault) ?? Printer.Elements.First<IPrintingProfile>();
            NozzleDiameter = NozzleDiameters.FirstOrDefault(nd => nd.IsDefault)
                ?? NozzleDiameters.FirstOrDefault(nd => nd.Id == StringResources.StringTable.GetMessage(408))
                ?? NozzleDiameters.First();
            LayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault)
                ?? LayerThicknesses.FirstOrDefault(lt => lt.Id == StringResources.StringTable.GetMessage(25196))
                ?? LayerThicknesses.First();
            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
            AutomaticFanSpeedEnabled = true;
            Bridges = true;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
            OffsetsInnerContours = 0f;
            OffsetsOuterContours = 0f;
            // These three values are copied from the configuration at construction time, so later
            // configuration changes do not update an existing instance.
            OuterWallsNumber = this.Configuration.SL_ContourQuantity;
            SeamType = 0;
            AvoidOverhangs = true;
            SupportLite = false;
            OptimizeSupport = false;
            Angle = this.Configuration.SB_DefaultAngle;
            ShellBottomLayers = this.Configuration.SHELL_BOTTOM_LAYERS;
            SurfaceLayersTop = SurfaceLayersTopOptions.FirstOrDefault(s => s.IsDefault) ?? SurfaceLayersTopOptions.First();
            SurfaceLayersBottom = SurfaceLayersBottomOptions.FirstOrDefault(s => s.IsDefault) ?? SurfaceLayersBottomOptions.First();
        }

        public override PrintSettings LoadDefault()
        {
            // Every reset runs the constructor again, which picks the defaults again from the
            // current lists and configuration.
            return new M300PlusPrintingSettings();
        }

        public override string GetRegKey()
        {
            return "M300Plus";
        }

        public override System.Reflection.PropertyInfo[] GetPropertiesInfo()
        {
            // Filters out the property named SeamType and copies the rest into a new array with a
            // collection expression.
            return [.. base.GetPropertiesInfo().Where(p => p.Name != "SeamType")];
        }

        protected override bool CheckSupport()
        {
            return true;
        }
    }
}
