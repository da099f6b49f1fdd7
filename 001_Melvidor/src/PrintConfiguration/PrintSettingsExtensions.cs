/*
 * Copies a user's print settings into another settings object through a single extension method.
 * Option-type fields are resolved by Id against the target's own option lists, while plain values
 * are assigned straight across, two of them under different names.
 */
using Melvidor.Classic.Configuration;
using Melvidor.Configuration;
using System.Linq;

namespace PrintConfiguration
{
    /// <summary>
    /// Maps settings from the Melvidor.Configuration format onto the Melvidor.Classic.Configuration
    /// format.
    /// </summary>
    public static class PrintSettingsExtensions
    {
        /// <summary>
        /// Mutates newSettings in place. Its option lists must be filled before the call, since
        /// each selection is looked up by Id there; an Id with no match leaves the field at
        /// FirstOrDefault's default, null for a class type. oldSettings' selection is read only
        /// while a non-empty list is scanned, so a null selection throws unless the matching list
        /// is empty.
        /// </summary>
        public static Melvidor.Classic.Configuration.PrintSettings CopyPrintSettings(this Melvidor.Configuration.PrintSettings oldSettings, Melvidor.Classic.Configuration.PrintSettings newSettings)
        {
            newSettings.IsAdvanced = oldSettings.IsAdvanced;
            // Taking the match from Printers rather than oldSettings.Printer makes the field point
            // at an item of newSettings' own list.
            newSettings.Printer = newSettings.Printers.FirstOrDefault(p => p.Id == oldSettings.Printer.Id);
            newSettings.MaterialGroup = newSettings.MaterialGroups.FirstOrDefault(mg => mg.Id == oldSettings.MaterialGroup.Id);
            newSettings.PrintingProfile = newSettings.PrintingProfiles.FirstOrDefault(pp => pp.Id == oldSettings.PrintingProfile.Id);
            newSettings.NozzleDiameter = newSettings.NozzleDiameters.FirstOrDefault(nd => nd.Id == oldSettings.NozzleDiameter.Id);
            newSettings.LayerThickness = newSettings.LayerThicknesses.FirstOrDefault(lt => lt.Id == oldSettings.LayerThickness.Id);
            newSettings.Quality = newSettings.Qualities.FirstOrDefault(q => q.Id == oldSettings.Quality.Id);
            newSettings.Infill = newSettings.Infills.FirstOrDefault(i => i.Id == oldSettings.Infill.Id);
            // InfillPattern and InfillDensity are copied as is, with no range check;
            // SurfaceLayersTop and SurfaceLayersBottom below are again looked up by Id.
            newSettings.InfillPattern = oldSettings.InfillPattern;
            newSettings.InfillDensity = oldSettings.InfillDensity;
            newSettings.SurfaceLayersTop = newSettings.SurfaceLayersTopOptions.FirstOrDefault(sl => sl.Id == oldSettings.SurfaceLayersTop.Id);
            newSettings.SurfaceLayersBottom = newSettings.SurfaceLayersBottomOptions.FirstOrDefault(sl => sl.Id == oldSettings.SurfaceLayersBottom.Id);
            newSettings.OffsetsOuterContours = oldSettings.OffsetsOuterContours;
            newSettings.OffsetsInnerContours = oldSettings.OffsetsInnerContours;
            newSettings.RandomSeam = oldSettings.RandomSeam;
            newSettings.AutomaticFanSpeedEnabled = oldSettings.AutomaticFanSpeedEnabled;
            newSettings.FanSpeed = oldSettings.FanSpeed;
            newSettings.AutomaticSupport = oldSettings.AutomaticSupport;
            newSettings.Angle = oldSettings.Angle;
            newSettings.Bridges = oldSettings.Bridges;
            newSettings.SupportLite = oldSettings.SupportLite;
            newSettings.SupportOffset = oldSettings.SupportOffset;
            newSettings.XyGap = oldSettings.XyGap;
            newSettings.ZGap = oldSettings.ZGap;
            // Spacing takes its value from SupportDensity; the names differ between the two
            // formats but the value is copied unchanged.
            newSettings.Spacing = oldSettings.SupportDensity;
            newSettings.PrintSpeed = oldSettings.PrintSpeed;
            newSettings.FlowRatio = oldSettings.FlowRatio;
            newSettings.ExtruderTemperature = oldSettings.ExtruderTemperature;
            newSettings.PlatformTemperature = oldSettings.PlatformTemperature;
            newSettings.RetractionSpeed = oldSettings.RetractionSpeed;
            newSettings.RetractionDistance = oldSettings.RetractionDistance;
            newSettings.FirstLayerGap = oldSettings.FirstLayerGap;
            newSettings.TopInfill = oldSettings.TopInfill;
            newSettings.BottomInfill = oldSettings.BottomInfill;
            newSettings.RaftEnabled = oldSettings.RaftEnabled;
            newSettings.RaftLayers = oldSettings.RaftLayers;
            newSettings.RaftPlatformGap = oldSettings.RaftPlatformGap;
            newSettings.RaftDensity = oldSettings.RaftDensity;
            newSettings.RaftPrintSpeed = oldSettings.RaftPrintSpeed;
            newSettings.RaftFlowRatio = oldSettings.RaftFlowRatio;
            newSettings.ModelLift = oldSettings.ModelLift;
            newSettings.BrimOffset = oldSettings.BrimOffset;
            newSettings.BrimWidth = oldSettings.BrimWidth;
            newSettings.FirstLayerDensity = oldSettings.FirstLayerDensity;
            newSettings.FirstLayerPrintSpeed = oldSettings.FirstLayerPrintSpeed;
            newSettings.FirstLayerFlowRatio = oldSettings.FirstLayerFlowRatio;
            // PerimeterCount is fed from OuterWallsNumber, another field whose name differs while
            // its value passes through unchanged.
            newSettings.PerimeterCount = oldSettings.OuterWallsNumber;
            newSettings.ShellSpiral = oldSettings.ShellSpiral;
            newSettings.PrintBottom = oldSettings.PrintBottom;

            // Returns the same instance that was passed in, not a copy, so callers can chain or
            // assign the result.
            return newSettings;
        }
    }
}
