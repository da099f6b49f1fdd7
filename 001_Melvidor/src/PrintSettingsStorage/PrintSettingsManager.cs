/*
 * Saves and restores one PrintSettings object as JSON, for filament and for resin printers.
 * LoadSettings starts from the printer's current settings, reads a flat name-to-value map from a
 * file, rewrites values from older files, puts six key settings first and applies each entry to
 * the matching property through reflection. SaveSettings does the reverse: it builds a clean
 * settings object with the same main choices, writes only the properties that differ from it plus
 * six keys that are always written, and adds the printer name and a version string. The static
 * To*Json methods copy settings into typed JSON objects, and ApplyJsonSettings and
 * ApplyResinSettings copy such objects back. Every instance method reads and writes the same
 * PrintSettings instance held in the PrintSettings property.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Melvidor.Printers.JsonSerializationClasses;
using Melvidor.Configuration;
using Melvidor.Configuration.Interfaces.Configurations;
using Materials;
using Surfaces;
using StringResources;
using Printing.Models;

namespace PrintSettingsStorage
{
    /// <summary>
    /// The PrintSettings property is the one shared state. LoadSettings replaces the whole object,
    /// while the Apply* methods change the object already there.
    /// </summary>
    public class PrintSettingsManager
    {
        /// <summary>
        /// Set once in the constructor. Load and save use it whenever the caller passes no path.
        /// </summary>
        private readonly string _filePath;

        private PrintSettings _printSettings;

        /// <summary>
        /// LoadSettings assigns a new object here, so a reference taken before a load does not see
        /// the values that load applies.
        /// </summary>
        public PrintSettings PrintSettings { get => _printSettings; set => _printSettings = value; }

        public PrintSettingsManager(PrintSettings settings, string solviTecDataFolder)
        {
            // The file name is string-table entry 40592, placed inside the data folder passed in
            // by the caller.
            _filePath = Path.Combine(solviTecDataFolder, StringTable.GetMessage(40592));
            PrintSettings = settings;
        }

        /// <summary>
        /// Returns the loaded settings only if they pass IsValid and the saved printer name matches
        /// the loaded printer. Otherwise it returns PrintSettings.LoadDefault(). Any exception
        /// along the way, such as an unreadable file or a missing required key, returns
        /// GetFallbackSettings(printer) instead.
        /// </summary>
        public PrintSettings LoadSettings(PrinterBase printer, string path = null)
        {
            try
            {
                // The load starts from the printer's current settings, so any property the file
                // does not mention keeps that value.
                PrintSettings = printer.CurrentSettings();
                var propInfos = PrintSettings.GetPropertiesInfo();
                var jsonData = File.ReadAllText(path ?? _filePath);
                // Newtonsoft turns the JSON into plain objects: strings, booleans, and long or
                // double numbers. Later steps compare or parse them through ToString().
                Dictionary<string, object> map = JsonConvert.DeserializeObject<Dictionary<string, object>>(jsonData);
                // This rewrites some entries in place before sorting. A missing required key
                // throws here, and the catch turns that into the fallback.
                AdaptOldPrintSettingsValuesIfNeeded(map);
                // The result lists six keys first in a fixed order, then the rest.
                // SortPrintSettings also removes those six keys from map.
                List<KeyValuePair<string, object>> kvps = SortPrintSettings(map);
                // Keys that match no property name are skipped without error.
                var propNames = propInfos.Select(prop => prop.Name).Distinct().ToList();
                foreach (var mapElement in kvps)
                {
                    if (propNames.Contains(mapElement.Key))
                    {
                        // If several properties share a name, the first one in GetPropertiesInfo()
                        // order receives the value.
                        var prop = propInfos.First(x => x.Name == mapElement.Key);
                        ApplySettingValue(prop, mapElement.Value);
                        // Key 33038 is always sixth in kvps, so this reset runs before any of the
                        // remaining keys. Those keys are then applied on top of the reset values
                        // and are not wiped by it.
                        if (mapElement.Key == StringTable.GetMessage(33038))
                        {
                            PrintSettings.ResetAdvancedParams(false, false, false);
                        }
                    }
                }

                // The saved version string is read back from the sorted list. SortPrintSettings
                // leaves key 40662 among the trailing entries.
                var softVerObj = kvps.Where(x => x.Key == StringTable.GetMessage(40662)).Select(x => x.Value).FirstOrDefault();
                // If the file's version ranks below entry 37078 under SofwareVersionStringToInt,
                // one slice thickness is taken off the gap. For example, a stored 0.3 with a slice
                // thickness of 0.2 becomes 0.1. This matches the way ToPrintSettingsJson adds that
                // thickness and ApplyJsonSettings takes it off.
                if (softVerObj != null
                    && PrintSettings.SofwareVersionStringToInt(softVerObj.ToString()) < PrintSettings.SofwareVersionStringToInt(StringTable.GetMessage(37078)))
                {
                    PrintSettings.FirstLayerGap -= PrintSettings.GetSliceThickness();
                }
                else if (softVerObj == null)
                {
                    PrintSettings.FirstLayerGap -= PrintSettings.GetSliceThickness();
                }

                // Values of 2 or more lose 2 in a single step: 3 becomes 1 and 2 becomes 0. Larger
                // values are reduced only once.
                if (PrintSettings.IsAdvanced > 1)
                    PrintSettings.IsAdvanced -= 2;
                // A metal printing profile always switches hybrid support on. Otherwise the loaded
                // value stays.
                PrintSettings.HybridSupport = PrintSettings.PrintingProfile.IsMetal || PrintSettings.HybridSupport;
                // Validity depends on the printer type, so resin and filament printers are checked
                // differently.
                bool isValid = PrintSettings.IsValid(printer.IsResin);
                // First() throws if the file has no entry 1120, which sends the load to the
                // fallback. The stored string must equal the name of the printer selected after
                // loading.
                bool isPrinterCorrectAlt = kvps.First(x => x.Key == StringTable.GetMessage(1120)).Value.ToString() == PrintSettings.Printer.Name;

                return isValid && isPrinterCorrectAlt ? PrintSettings : PrintSettings.LoadDefault();
            }
            catch (Exception)
            {
                // PrintSettings is not reassigned here. It keeps whatever values were applied
                // before the exception, while the caller receives the printer's current settings.
                return GetFallbackSettings(printer);
            }
        }

        /// <summary>
        /// Every file needed by this method must hold entries 40630, 40662 and, for older versions,
        /// 40696. The dictionary indexer throws KeyNotFoundException otherwise.
        /// </summary>
        private static void AdaptOldPrintSettingsValuesIfNeeded(Dictionary<string, object> map)
        {
            // The layer thickness string is always passed through AdjustOldLayerThickness,
            // whatever the file's version.
            map[StringTable.GetMessage(40630)] = PrintSettingsToJson.AdjustOldLayerThickness(map[StringTable.GetMessage(40630)].ToString());
            // Only files whose version ranks below entry 37096 have the two entries below
            // rewritten. Newer files keep their stored values.
            if (PrintSettings.SofwareVersionStringToInt(map[StringTable.GetMessage(40662)].ToString()) < PrintSettings.SofwareVersionStringToInt(StringTable.GetMessage(37096)))
            {
                // The old boolean becomes two values. True gives OutsideInside with entry 40740
                // false, and false gives InsideOutside with entry 40740 true. Stored as an int,
                // the order value is later set back through SetPrimitiveType or ApplySettingValue.
                if (bool.Parse(map[StringTable.GetMessage(40696)].ToString()))
                {
                    map[StringTable.GetMessage(40720)] = (int)OuterWallsOrder.OutsideInside;
                    map[StringTable.GetMessage(40740)] = false;
                }
                else
                {
                    map[StringTable.GetMessage(40720)] = (int)OuterWallsOrder.InsideOutside;
                    map[StringTable.GetMessage(40740)] = true;
                }
            }
        }

        /// <summary>
        /// Five of the six leading keys must be present, or map.First throws
        /// InvalidOperationException. Entry 40772 is the exception: when it is absent it is filled
        /// with the string from entry 408.
        /// </summary>
        private List<KeyValuePair<string, object>> SortPrintSettings(IDictionary<string, object> map)
        {
            KeyValuePair<string, object> kvpSysVersion = map.TryGetValue(StringTable.GetMessage(40772), out var swVersionObject)
                ? new KeyValuePair<string, object>(StringTable.GetMessage(40772), swVersionObject)
                : new KeyValuePair<string, object>(StringTable.GetMessage(40772), StringTable.GetMessage(408));

            // The order of this list is the order LoadSettings applies values in. Key 33038 comes
            // last of the six because applying it triggers ResetAdvancedParams.
            var kvps = new List<KeyValuePair<string, object>>()
            {
                map.First(kvp => kvp.Key == StringTable.GetMessage(40804)),
                map.First(kvp => kvp.Key == StringTable.GetMessage(40834)),
                kvpSysVersion,
                map.First(kvp => kvp.Key == StringTable.GetMessage(40630)),
                map.First(kvp => kvp.Key == StringTable.GetMessage(40868)),
                map.First(kvp => kvp.Key == StringTable.GetMessage(33038))
            };

            // Removing the six keys from the caller's map stops them appearing twice once the rest
            // is appended. Removing a key that is absent, as 40772 may be, does nothing.
            map.Remove(StringTable.GetMessage(40804));
            map.Remove(StringTable.GetMessage(40834));
            map.Remove(StringTable.GetMessage(40772));
            map.Remove(StringTable.GetMessage(40630));
            map.Remove(StringTable.GetMessage(40868));
            map.Remove(StringTable.GetMessage(33038));

            // The remaining entries follow in the dictionary's own enumeration order.
            kvps.AddRange(map);
            return kvps;
        }

        /// <summary>
        /// This is also used as LoadSettings' catch result. It only asks the printer for its
        /// current settings and does not touch PrintSettings.
        /// </summary>
        public PrintSettings GetFallbackSettings(PrinterBase printer)
        {
            return printer.CurrentSettings();
        }
        /// <summary>
        /// The typed JSON object uses IDs and names for selected options. PrintingProfile keeps
        /// only the part of the profile ID before the first underscore, so "abc_2" is written as
        /// "abc". FirstLayerGap is written with one slice thickness added, formatted with
        /// string-table entry 18316 and parsed back to a float. A ShellBottomLayers value of 0 is
        /// replaced by the configuration's SHELL_BOTTOM_LAYERS.
        /// </summary>
        public static PrintSettingsToJson ToPrintSettingsJson(PrintSettings ps)
        {
            // The surface-layer min and max values are taken over the whole option lists through
            // ToInt(), not from the selected options. The angle is written with the invariant
            // culture so that ApplyJsonSettings can parse it the same way.
            return new PrintSettingsToJson
            {
                Model = ps.Printer.Name,
                IsAdvanced = ps.IsAdvanced,
                MaterialGroup = ps.MaterialGroup.Id,
                OptimizeSupport = ps.OptimizeSupport,
                Quality = ps.Quality.Name,
                OffsetsOuterContours = ps.OffsetsOuterContours,
                OffsetsInnerContours = ps.OffsetsInnerContours,
                InnerContoursOffset = ps.InnerContoursOffset,
                SeamType = ps.SeamType,
                AvoidOverhangs = ps.AvoidOverhangs,
                SeamPointX = ps.SeamPointX,
                SeamPointY = ps.SeamPointY,
                SupportLite = ps.SupportLite,
                Bridges = ps.Bridges,
                AutomaticSupport = ps.AutomaticSupport,
                Offset = ps.SupportOffset,
                XyGap = ps.XyGap,
                ZGap = ps.ZGap,

                SupportDensity = ps.SupportDensity,
                AutomaticFanSpeedEnabled = ps.AutomaticFanSpeedEnabled,
                FanSpeed = ps.FanSpeed,
                FirstLayerGap = float.Parse((ps.FirstLayerGap + ps.GetSliceThickness()).ToString(StringTable.GetMessage(18316))),

                Infill = ps.Infill.ToByte(),
                InfillPattern = ps.InfillPattern,
                InfillDensity = ps.InfillDensity,

                NozzleDiameter = ps.NozzleDiameter.Id,
                PrintingProfile = ps.PrintingProfile.Id.Split('_')[0],
                LayerThickness = ps.LayerThickness.Id,
                SurfaceLayersTop = ps.SurfaceLayersTop.Id,
                SurfaceLayersBottom = ps.SurfaceLayersBottom.Id,
                SurfaceLayersTopMin = ps.SurfaceLayersTopOptions.Min(o => o.ToInt()),
                SurfaceLayersTopMax = ps.SurfaceLayersTopOptions.Max(o => o.ToInt()),
                SurfaceLayersBottomMin = ps.SurfaceLayersBottomOptions.Min(o => o.ToInt()),
                SurfaceLayersBottomMax = ps.SurfaceLayersBottomOptions.Max(o => o.ToInt()),
                Angle = ps.Angle.ToString(CultureInfo.InvariantCulture),
                PrintBottom = ps.PrintBottom,
                ShellSpiral = ps.ShellSpiral,
                SupportMaterialId = ps.PrintingProfile.SupportId,
                ShellBottomLayers = ps.ShellBottomLayers != 0 ? ps.ShellBottomLayers : ps.Configuration.SHELL_BOTTOM_LAYERS,
                RaftEnabled = ps.RaftEnabled,
                RaftLayers = ps.RaftLayers,
                RaftPlatformGap = ps.RaftPlatformGap,
                RaftDensity = ps.RaftDensity,
                RaftPrintSpeed = ps.RaftPrintSpeed,
                RaftFlowRatio = ps.RaftFlowRatio,
                ModelLift = ps.ModelLift,
                BrimOffset = ps.BrimOffset,
                BrimWidth = ps.BrimWidth,
                FirstLayerDensity = ps.FirstLayerDensity,
                FirstLayerPrintSpeed = ps.FirstLayerPrintSpeed,
                FirstLayerFlowRatio = ps.FirstLayerFlowRatio,
                FirstLayerInnerContoursOffset = ps.FirstLayerInnerContoursOffset,
                EnableFirstLayerNoRaft = ps.Configuration.EnableFirstLayerNoRaft,
                HybridSupport = ps.HybridSupport,
                SupportBottoms = ps.SupportBottoms,
                SupportBottomDensity = ps.SupportBottomDensity,
                TemperatureStabilization = ps.TemperatureStabilization,
                TemperatureStabilizationTime = ps.TemperatureStabilizationTime,
                CoolingTower = ps.CoolingTower,
                PrintThinWalls = ps.PrintThinWalls,
                ExtruderTemperature = ps.ExtruderTemperature,
                PlatformTemperature = ps.PlatformTemperature,
                ChamberTemperature = ps.ChamberTemperature,
                TopInfill = ps.TopInfill,
                BottomInfill = ps.BottomInfill,
                RetractionDistance = ps.RetractionDistance,
                RetractionSpeed = ps.RetractionSpeed,
                PrintSpeed = ps.PrintSpeed,
                FlowRatio = ps.FlowRatio,
                SupportTemperature = ps.SupportTemperature,
                AntiWarpingRing = ps.AntiWarpingRing,
                SupportPrintSpeed = ps.SupportPrintSpeed,
                SupportFlowRatio = ps.SupportFlowRatio,
                SupportSurfaceLayers = ps.SupportSurfaceLayers,
                SupportSurfaceDensity = ps.SupportSurfaceDensity,
                OuterWallsNumber = ps.OuterWallsNumber,
                OuterWallsOrder = ps.OuterWallsOrder,
                ConcentricInfill = ps.ConcentricInfill,
                AutoScaleModelsEnabled = ps.AutoScaleModelsEnabled,
                ModelAutoScaleX = ps.ModelAutoScaleX,
                ModelAutoScaleY = ps.ModelAutoScaleY,
                ModelAutoScaleZ = ps.ModelAutoScaleZ,
            };
        }

        /// <summary>
        /// Copies a typed JSON object into the current PrintSettings, looking selected options up
        /// by ID or name in the current option lists. The result is IsCorrectSettings: true only if
        /// every lookup found exactly the requested option.
        /// </summary>
        public bool ApplyJsonSettings(PrintSettingsToJson settings)
        {
            // FirstOrDefault leaves null when no group has this ID. IsCorrectSettings then reports
            // false.
            PrintSettings.MaterialGroup = PrintSettings.MaterialGroups.FirstOrDefault(m => m.Id == settings.MaterialGroup);
            // Profiles are chosen in four steps. With no support material, the first profile whose
            // ID prefix before '_' matches is taken. Otherwise the code looks for a matching
            // prefix with the same support ID, then a matching prefix on a dual profile, and
            // finally any dual profile. For example, prefix "abc" with support "s1" and no "abc"
            // profile for "s1" falls through to a dual "abc" profile if one exists.
            PrintSettings.PrintingProfile = string.IsNullOrEmpty(settings.SupportMaterialId)
                    ? PrintSettings.PrintingProfiles.FirstOrDefault(p => p.Id.Split('_')[0] == settings.PrintingProfile)
                    : PrintSettings.PrintingProfiles.Any(p => p.Id.Split('_')[0] == settings.PrintingProfile && p.SupportId == settings.SupportMaterialId)
                        ? PrintSettings.PrintingProfiles.FirstOrDefault(p => p.Id.Split('_')[0] == settings.PrintingProfile && p.SupportId == settings.SupportMaterialId)
                        : PrintSettings.PrintingProfiles.Any(p => p.Id.Split('_')[0] == settings.PrintingProfile && p.IsDual)
                            ? PrintSettings.PrintingProfiles.FirstOrDefault(p => p.Id.Split('_')[0] == settings.PrintingProfile && p.IsDual)
                            : PrintSettings.PrintingProfiles.FirstOrDefault(p => p.IsDual);

            // Each lookup leaves the property null on a miss. No previous value is kept.
            PrintSettings.NozzleDiameter = PrintSettings.NozzleDiameters.FirstOrDefault(nd => nd.Id == settings.NozzleDiameter);
            PrintSettings.LayerThickness = PrintSettings.LayerThicknesses.FirstOrDefault(lt => lt.Id == settings.LayerThickness);
            PrintSettings.Quality = PrintSettings.Qualities.FirstOrDefault(q => q.Name == settings.Quality);
            // Infill is stored as a byte in JSON and compared here through its string form against
            // the infill IDs.
            PrintSettings.Infill = PrintSettings.Infills.FirstOrDefault(q => q.Id == settings.Infill.ToString());

            PrintSettings.InfillPattern = settings.InfillPattern;
            PrintSettings.IsAdvanced = settings.IsAdvanced;
            PrintSettings.OptimizeSupport = settings.OptimizeSupport;
            PrintSettings.OffsetsOuterContours = settings.OffsetsOuterContours;
            PrintSettings.OffsetsInnerContours = settings.OffsetsInnerContours;
            PrintSettings.InnerContoursOffset = settings.InnerContoursOffset;
            PrintSettings.SeamType = settings.SeamType;
            PrintSettings.AvoidOverhangs = settings.AvoidOverhangs;
            PrintSettings.SeamPointX = settings.SeamPointX;
            PrintSettings.SeamPointY = settings.SeamPointY;
            PrintSettings.SupportLite = settings.SupportLite;
            PrintSettings.Bridges = settings.Bridges;
            PrintSettings.AutomaticSupport = settings.AutomaticSupport;
            PrintSettings.SupportOffset = settings.Offset;
            PrintSettings.XyGap = settings.XyGap;
            PrintSettings.ZGap = settings.ZGap;
            PrintSettings.SupportDensity = settings.SupportDensity;
            PrintSettings.AutomaticFanSpeedEnabled = settings.AutomaticFanSpeedEnabled;
            PrintSettings.FanSpeed = settings.FanSpeed;
            PrintSettings.InfillPattern = settings.InfillPattern;
            PrintSettings.InfillDensity = settings.InfillDensity;
            PrintSettings.SurfaceLayersTop = PrintSettings.SurfaceLayersTopOptions.FirstOrDefault(s => s.Id == settings.SurfaceLayersTop);
            PrintSettings.SurfaceLayersBottom = PrintSettings.SurfaceLayersBottomOptions.FirstOrDefault(s => s.Id == settings.SurfaceLayersBottom);
            var angle = PrintSettings.Angle;
            // The angle is parsed with the invariant culture, matching how it was written. If
            // parsing fails, the angle held before this call is kept.
            PrintSettings.Angle = float.TryParse(settings.Angle, NumberStyles.Float, CultureInfo.InvariantCulture, out float resultAngle) ? resultAngle : angle;
            PrintSettings.PrintBottom = settings.PrintBottom;
            PrintSettings.ShellSpiral = settings.ShellSpiral;
            PrintSettings.ShellBottomLayers = settings.ShellBottomLayers;
            // The file holds the gap plus one slice thickness, so one thickness is taken off. For
            // example, 0.3 with a slice thickness of 0.2 gives 0.1. The same assignment is made
            // again further down with the same result.
            PrintSettings.FirstLayerGap = settings.FirstLayerGap - PrintSettings.GetSliceThickness();
            // When the JSON has no raft flag, the raft is switched on.
            PrintSettings.RaftEnabled = settings.RaftEnabled ?? true;
            // A disabled raft always gets 0 layers, whatever layer count the JSON holds.
            PrintSettings.RaftLayers = PrintSettings.RaftEnabled ? settings.RaftLayers : 0;
            // A missing platform gap takes the configuration's RB_Height. Missing raft density,
            // speed and flow default to 100 each.
            PrintSettings.RaftPlatformGap = settings.RaftPlatformGap ?? PrintSettings.Configuration.RB_Height;
            PrintSettings.RaftDensity = settings.RaftDensity ?? 100;
            PrintSettings.RaftPrintSpeed = settings.RaftPrintSpeed ?? 100;
            PrintSettings.RaftFlowRatio = settings.RaftFlowRatio ?? 100;
            PrintSettings.ModelLift = settings.ModelLift;
            PrintSettings.BrimOffset = settings.BrimOffset;
            PrintSettings.BrimWidth = settings.BrimWidth;
            // A zero here, as in the next two checks and in SupportBottoms, leaves the current
            // value in place instead of copying 0.
            if (settings.FirstLayerDensity != 0)
                PrintSettings.FirstLayerDensity = settings.FirstLayerDensity;
            if (settings.FirstLayerPrintSpeed != 0)
                PrintSettings.FirstLayerPrintSpeed = settings.FirstLayerPrintSpeed;
            if (settings.FirstLayerFlowRatio != 0)
                PrintSettings.FirstLayerFlowRatio = settings.FirstLayerFlowRatio;
            PrintSettings.FirstLayerInnerContoursOffset = settings.FirstLayerInnerContoursOffset;
            PrintSettings.HybridSupport = settings.HybridSupport;
            if (settings.SupportBottoms != 0)
                PrintSettings.SupportBottoms = settings.SupportBottoms;
            PrintSettings.SupportBottomDensity = settings.SupportBottomDensity;
            PrintSettings.TemperatureStabilization = settings.TemperatureStabilization;
            PrintSettings.TemperatureStabilizationTime = settings.TemperatureStabilizationTime;
            PrintSettings.CoolingTower = settings.CoolingTower;
            PrintSettings.PrintThinWalls = settings.PrintThinWalls;
            PrintSettings.ExtruderTemperature = settings.ExtruderTemperature;
            PrintSettings.PlatformTemperature = settings.PlatformTemperature;
            PrintSettings.ChamberTemperature = settings.ChamberTemperature;
            PrintSettings.TopInfill = settings.TopInfill;
            PrintSettings.BottomInfill = settings.BottomInfill;
            PrintSettings.RetractionDistance = settings.RetractionDistance;
            PrintSettings.RetractionSpeed = settings.RetractionSpeed;
            PrintSettings.PrintSpeed = settings.PrintSpeed;
            PrintSettings.FlowRatio = settings.FlowRatio;
            PrintSettings.SupportTemperature = settings.SupportTemperature;
            PrintSettings.AntiWarpingRing = settings.AntiWarpingRing;
            PrintSettings.SupportPrintSpeed = settings.SupportPrintSpeed;
            PrintSettings.SupportFlowRatio = settings.SupportFlowRatio;
            PrintSettings.SupportSurfaceLayers = settings.SupportSurfaceLayers;
            PrintSettings.SupportSurfaceDensity = settings.SupportSurfaceDensity;
            PrintSettings.FirstLayerGap = settings.FirstLayerGap - PrintSettings.GetSliceThickness();
            PrintSettings.OuterWallsOrder = settings.OuterWallsOrder;
            PrintSettings.OuterWallsNumber = settings.OuterWallsNumber;
            PrintSettings.ConcentricInfill = settings.ConcentricInfill;
            PrintSettings.AutoScaleModelsEnabled = settings.AutoScaleModelsEnabled;
            PrintSettings.ModelAutoScaleX = settings.ModelAutoScaleX;
            PrintSettings.ModelAutoScaleY = settings.ModelAutoScaleY;
            PrintSettings.ModelAutoScaleZ = settings.ModelAutoScaleZ;
            // This reset runs after every assignment above. When IsAdvanced is 0, whatever
            // ResetAdvancedParams sets overrides the values just copied.
            if (PrintSettings.IsAdvanced == 0)
            {
                PrintSettings.ResetAdvancedParams(true, false, false);
            }

            // The check runs on the final state. A profile reached through the dual fallback, or
            // any lookup that came back null, makes the result false.
            return IsCorrectSettings(settings);
        }

        /// <summary>
        /// Checks if current settings compatible with given one
        /// </summary>
        /// <param name="settings">checked settings</param>
        private bool IsCorrectSettings(PrintSettingsToJson settings)
        {
            // This mirrors the profile rule in ApplyJsonSettings. Without a support ID only the ID
            // prefix must match. With one, the support ID must match too, so a profile picked by
            // the dual fallback whose support ID differs fails.
            var isPrintingProfile = PrintSettings.PrintingProfile != null && (string.IsNullOrEmpty(settings.SupportMaterialId) ?
                PrintSettings.PrintingProfile.Id.Split('_')[0] == settings.PrintingProfile :
                PrintSettings.PrintingProfile.Id.Split('_')[0] == settings.PrintingProfile
                && PrintSettings.PrintingProfile.SupportId == settings.SupportMaterialId);
            // Each selected option must exist and carry the requested ID or name. A single null or
            // mismatch gives false.
            return PrintSettings.MaterialGroup != null && PrintSettings.MaterialGroup.Id == settings.MaterialGroup &&
                   isPrintingProfile &&
                   PrintSettings.NozzleDiameter != null && PrintSettings.NozzleDiameter.Id == settings.NozzleDiameter &&
                   PrintSettings.LayerThickness != null && PrintSettings.LayerThickness.Id == settings.LayerThickness &&
                   PrintSettings.Quality != null && PrintSettings.Quality.Name == settings.Quality &&
                   PrintSettings.Infill != null && PrintSettings.Infill.Id == settings.Infill.ToString() &&
                   PrintSettings.SurfaceLayersTop != null && PrintSettings.SurfaceLayersTop.Id == settings.SurfaceLayersTop &&
                   PrintSettings.SurfaceLayersBottom != null && PrintSettings.SurfaceLayersBottom.Id == settings.SurfaceLayersBottom;
        }

        /// <summary>
        /// Writes only the settings that differ from a clean copy, plus the six fixed keys, the
        /// printer name under key 1120 and the given version under key 40662. The file is
        /// overwritten whole. LoadSettings needs both added keys: key 1120 for its printer check
        /// and key 40662 for its version handling.
        /// </summary>
        public void SaveSettings(string version, PrinterBase printer, string path = null)
        {
            // The changes are worked out against the printer's current settings, not against the
            // file on disk.
            var kvds = GetSettingsChanges(printer);
            // Dictionary.Add throws ArgumentException if the changes already hold this key, as it
            // does for the version key on the next line.
            kvds.Add(StringTable.GetMessage(1120), PrintSettings.Printer.Name);
            kvds.Add(StringTable.GetMessage(40662), version);
            var json = JsonConvert.SerializeObject(kvds);
            // Without a path, the file set in the constructor is used.
            File.WriteAllText(path ?? _filePath, json);
        }

        /// <summary>
        /// Returns a name-to-value map of the six fixed keys plus every property whose value
        /// differs from a clean settings object. The clean object has the same main choices, so the
        /// comparison is made against the defaults for that selection.
        /// </summary>
        private Dictionary<string, object> GetSettingsChanges(PrinterBase printer)
        {
            // The six selected options are copied onto the clean object by ID before defaults are
            // reset. The defaults compared against then belong to the same material, profile,
            // nozzle, layer thickness, quality and infill.
            var clearPrintSettings = printer.CurrentSettings();
            clearPrintSettings.MaterialGroup = clearPrintSettings.MaterialGroups.FirstOrDefault(mg => mg.Id == PrintSettings.MaterialGroup.Id);
            clearPrintSettings.PrintingProfile = clearPrintSettings.PrintingProfiles.FirstOrDefault(pp => pp.Id == PrintSettings.PrintingProfile.Id);
            clearPrintSettings.NozzleDiameter = clearPrintSettings.NozzleDiameters.FirstOrDefault(nd => nd.Id == PrintSettings.NozzleDiameter.Id);
            clearPrintSettings.LayerThickness = clearPrintSettings.LayerThicknesses.FirstOrDefault(lt => lt.Id == PrintSettings.LayerThickness.Id);
            clearPrintSettings.Quality = clearPrintSettings.Qualities.FirstOrDefault(q => q.Id == PrintSettings.Quality.Id);
            clearPrintSettings.Infill = clearPrintSettings.Infills.FirstOrDefault(i => i.Id == PrintSettings.Infill.Id);

            // Resin printers reset resin settings and other printers reset advanced parameters.
            // This sets the clean object's values for the chosen options.
            if (printer.IsResin)
                clearPrintSettings.ResetResinSettings();
            else
                clearPrintSettings.ResetAdvancedParams(false, false, false);

            var props = PrintSettings.GetPropertiesInfo();
            var clearProps = clearPrintSettings.GetPropertiesInfo();
            // These six keys are the same ones SortPrintSettings puts first, so every saved file
            // holds them whether or not they changed. props.First throws if one of them is not a
            // property name.
            var clearKeys = new[]
            {
                StringTable.GetMessage(40804),
                StringTable.GetMessage(40834),
                StringTable.GetMessage(40772),
                StringTable.GetMessage(40630),
                StringTable.GetMessage(40868),
                StringTable.GetMessage(33038),
            };
            // Selector properties become their ID strings through GetPropertyValue, so the file
            // holds IDs and not objects.
            var changes = clearKeys
                .Select(name => props.First(p => p.Name == name))
                .ToDictionary(prop => prop.Name, prop => GetPropertyValue(prop, prop.GetValue(PrintSettings)));

            // Each property is converted the same way on both objects. Selected options are
            // therefore compared by ID string, and other values through Equals on their boxed
            // form.
            foreach (var prop in props) //JSON SERIALIZED ONLY CHANGED SETTINGS
            {
                var value = GetPropertyValue(prop, prop.GetValue(PrintSettings));
                var clearProp = clearProps.First(p => p.Name == prop.Name);
                var clearValue = GetPropertyValue(clearProp, clearProp.GetValue(clearPrintSettings));
                // A null current value is never written, even if the clean value differs. A
                // changed value overwrites the entry for a fixed key that is already present.
                if (value != null && !value.Equals(clearValue))
                {
                    changes[prop.Name] = value;
                }
            }

            return changes;
        }

        /// <summary>
        /// Turns a selected option into its ID by finding the list entry whose Id equals
        /// value.ToString(). So the option's ToString() must yield its ID. Properties of any other
        /// type are returned unchanged.
        /// </summary>
        private object GetPropertyValue(PropertyInfo propertyInfo, object value)
        {
            if (propertyInfo.PropertyType == typeof(IPrinter))
                return PrintSettings.Printers.FirstOrDefault(p => p.Id == value.ToString()).Id;
            if (propertyInfo.PropertyType == typeof(IPrintingProfile))
                return PrintSettings.Printer.Elements.FirstOrDefault(pp => pp.Id == value.ToString()).Id;
            if (propertyInfo.PropertyType == typeof(INozzleDiameter))
                return PrintSettings.NozzleDiameters.FirstOrDefault(nd => nd.Id == value.ToString()).Id;
            if (propertyInfo.PropertyType == typeof(ILayerThickness))
                return PrintSettings.LayerThicknesses.FirstOrDefault(lt => lt.Id == value.ToString()).Id;
            if (propertyInfo.PropertyType == typeof(IQuality))
                return PrintSettings.Qualities.FirstOrDefault(q => q.Id == value.ToString()).Id;
            if (propertyInfo.PropertyType == typeof(IInfill))
                return PrintSettings.Infills.FirstOrDefault(i => i.Id == value.ToString()).Id;
            // The two surface-layer properties share a type, so the property name, string-table
            // entry 40886 or 40922, decides which option list is searched.
            if (propertyInfo.PropertyType == typeof(SurfaceLayerOption) && propertyInfo.Name == StringTable.GetMessage(40886))
                return PrintSettings.SurfaceLayersTopOptions.FirstOrDefault(s => s.Id == value.ToString()).Id;
            if (propertyInfo.PropertyType == typeof(SurfaceLayerOption) && propertyInfo.Name == StringTable.GetMessage(40922))
                return PrintSettings.SurfaceLayersBottomOptions.FirstOrDefault(s => s.Id == value.ToString()).Id;
            if (propertyInfo.PropertyType == typeof(IMaterialGroup))
                return PrintSettings.MaterialGroups.FirstOrDefault(m => m.Id == value.ToString()).Id;

            // Plain values, such as numbers, booleans and enums, come back as the same object for
            // direct comparison.
            return value;
        }

        /// <summary>
        /// Sets one property from a JSON value. Selector types are looked up by ID in their option
        /// list, and a miss sets null. The resin display-time list is always replaced with an empty
        /// list, whatever the file holds. Other types whose base type name equals string-table
        /// entry 40964 go through SetPrimitiveType. Anything else is ignored.
        /// </summary>
        public void ApplySettingValue(PropertyInfo propertyInfo, object value)
        {
            // Selector checks run one after another without else. Their interface types have no
            // base type, so the null check below ends the method for them.
            if (propertyInfo.PropertyType == typeof(IPrinter))
                PrintSettings.Printer = PrintSettings.Printers.FirstOrDefault(p => p.Id == value.ToString());
            if (propertyInfo.PropertyType == typeof(IPrintingProfile))
                PrintSettings.PrintingProfile = PrintSettings.PrintingProfiles.FirstOrDefault(pp => pp.Id == value.ToString());
            if (propertyInfo.PropertyType == typeof(INozzleDiameter))
                PrintSettings.NozzleDiameter = PrintSettings.NozzleDiameters.FirstOrDefault(nd => nd.Id == value.ToString());
            if (propertyInfo.PropertyType == typeof(ILayerThickness))
                PrintSettings.LayerThickness = PrintSettings.LayerThicknesses.FirstOrDefault(lt => lt.Id == value.ToString());
            if (propertyInfo.PropertyType == typeof(IQuality))
                PrintSettings.Quality = PrintSettings.Qualities.FirstOrDefault(q => q.Id == value.ToString());
            if (propertyInfo.PropertyType == typeof(IInfill))
                PrintSettings.Infill = PrintSettings.Infills.FirstOrDefault(i => i.Id == value.ToString());
            if (propertyInfo.PropertyType == typeof(SurfaceLayerOption) && propertyInfo.Name == StringTable.GetMessage(40886))
                PrintSettings.SurfaceLayersTop = PrintSettings.SurfaceLayersTopOptions.FirstOrDefault(s => s.Id == value.ToString());
            if (propertyInfo.PropertyType == typeof(SurfaceLayerOption) && propertyInfo.Name == StringTable.GetMessage(40922))
                PrintSettings.SurfaceLayersBottom = PrintSettings.SurfaceLayersBottomOptions.FirstOrDefault(s => s.Id == value.ToString());
            if (propertyInfo.PropertyType == typeof(IMaterialGroup))
                PrintSettings.MaterialGroup = PrintSettings.MaterialGroups.FirstOrDefault(m => m.Id == value.ToString());

            // The stored list content is not read back. This property always ends up empty after a
            // load.
            if (propertyInfo.PropertyType == typeof(List<LayerThicknessDisplayTime>))
            {
                PrintSettings.ResinLayerThicknessesDisplayTime = new List<LayerThicknessDisplayTime>();
                return;
            }

            // Interfaces have a null BaseType, so selector properties leave here after their
            // lookup.
            if (propertyInfo.PropertyType.BaseType == null)
                return;
            // Surface-layer options also reach this check. They are passed on only if their base
            // type name equals entry 40964.
            if (propertyInfo.PropertyType.BaseType.Name == StringTable.GetMessage(40964))
                SetPrimitiveType(propertyInfo, value);
        }

        /// <summary>
        /// Parses value.ToString() into the property's type: bool, int, uint, byte, float or
        /// double. Any other type, or text that fails to parse, leaves the property unchanged. For
        /// example, a JSON long 300 fails byte.TryParse and the byte property keeps its old value.
        /// </summary>
        private void SetPrimitiveType(PropertyInfo propertyInfo, object value)
        {
            object convertedValue = null;
            if (propertyInfo.PropertyType == typeof(bool))
            {
                if (bool.TryParse(value.ToString(), out bool boolValResult))
                {
                    convertedValue = boolValResult;
                }
            }
            else if (propertyInfo.PropertyType == typeof(int))
            {
                if (int.TryParse(value.ToString(), out int intValResult))
                {
                    convertedValue = intValResult;
                }
            }
            else if (propertyInfo.PropertyType == typeof(uint))
            {
                if (uint.TryParse(value.ToString(), out uint intValResult))
                {
                    convertedValue = intValResult;
                }
            }
            else if (propertyInfo.PropertyType == typeof(byte))
            {
                if (byte.TryParse(value.ToString(), out byte byteValResult))
                {
                    convertedValue = byteValResult;
                }
            }
            else if (propertyInfo.PropertyType == typeof(float))
            {
                // float and double use the current culture here, and the value's ToString() before
                // them also uses the current culture.
                if (float.TryParse(value.ToString(), out float floatValResult))
                {
                    convertedValue = floatValResult;
                }
            }
            else if (propertyInfo.PropertyType == typeof(double))
            {
                if (double.TryParse(value.ToString(), out double doubleValResult))
                {
                    convertedValue = doubleValResult;
                }
            }

            // Null means no supported type or a failed parse. Only a successful conversion is
            // written.
            if (convertedValue != null)
            {
                propertyInfo.SetValue(PrintSettings, convertedValue);
            }
        }

        /// <summary>
        /// Copies the resin values now held in the settings. Unlike the filament form, the full
        /// profile ID is written, and no nozzle diameter is included.
        /// </summary>
        public static ResinPrintSettingsToJson ToResinSettingsJson(PrintSettings ps)
        {
            return new ResinPrintSettingsToJson()
            {
                IsAdvanced = ps.IsAdvanced,
                MaterialGroup = ps.MaterialGroup.Id,
                PrintingProfile = ps.PrintingProfile.Id,
                LayerThickness = ps.LayerThickness.Id,
                EnableRaft = ps.ResinEnableRaft,
                RaftHeight = ps.ResinRaftHeight,
                RaftOffset = ps.ResinRaftOffset,
                ShouldLiftModel = ps.ResinShouldLiftModel,
                LiftModelHeight = ps.ResinLiftModelHeight,
                EnableCrossSupport = ps.ResinEnableCrossSupport,
                LayerDisplayTime = ps.ResinLayerDisplayTime,
                LayerThicknessesDisplayTime = ps.ResinLayerThicknessesDisplayTime,
                LayerBlankingTime = ps.ResinLayerBlankingTime,
                DelayAfterMoveDown = ps.ResinDelayAfterMoveDown,
                DelayMoveCompensation = ps.ResinDelayMoveCompensation,
                BottomLayerDisplayTime = ps.ResinBottomLayerDisplayTime,
                BottomLayersCount = ps.ResinBottomLayersCount,
                BottomLinearTransitionNumber = ps.ResinBottomLinearTransitionNumber,
                LightIntensity = ps.ResinLightIntensity,
                EnableSupportAdditionalDisplayTime = ps.ResinEnableSupportAdditionalDisplayTime,
                AdditionalSupportDisplayTime = ps.ResinAdditionalSupportDisplayTime,
                ZLiftDistance = ps.ResinZLiftDistance,
                ZLiftFeedRate = ps.ResinZLiftFeedRate,
                FastZLiftDistance = ps.ResinFastZLiftDistance,
                FastZLiftFeedRate = ps.ResinFastZLiftFeedRate,
                FastZLiftRetractDistance = ps.ResinFastZLiftRetractDistance,
                FastZLiftRetractRate = ps.ResinFastZLiftRetractRate,
                ZLiftRetractRate = ps.ResinZLiftRetractRate,
                EnableWiper = ps.ResinEnableWiper,
                WiperEveryNLayer = ps.ResinWiperEveryNLayer,
                WiperSpeed = ps.ResinWiperSpeed,
                AntiAliasing = ps.ResinAntiAliasing,
                AntiAliasingLevel = ps.ResinAntiAliasingLevel,
                XCorrection = ps.ResinXCorrection,
                YCorrection = ps.ResinYCorrection,
                EnableHollow = ps.ResinEnableHollow,
                HollowThickness = ps.ResinHollowThickness,
                InfillDensity = ps.ResinInfillDensity,
                SlicingQuality = ps.ResinSlicingQuality
            };
        }

        /// <summary>
        /// Builds the same resin JSON shape from the values in ps.ResinConfiguration instead of the
        /// current settings. It also includes the nozzle diameter and always has an empty
        /// per-thickness display-time list.
        /// </summary>
        public static ResinPrintSettingsToJson ToResinConfigurationJson(PrintSettings ps)
        {
            // Bottom display time and bottom layer count come from the configuration's
            // FirstLayerDisplayTime and NumberOfFirstLayers. Several other fields are also mapped
            // from differently named configuration members.
            return new ResinPrintSettingsToJson()
            {
                IsAdvanced = ps.IsAdvanced,
                MaterialGroup = ps.MaterialGroup.Id,
                PrintingProfile = ps.PrintingProfile.Id,
                NozzleDiameter = ps.NozzleDiameter.Id,
                LayerThickness = ps.LayerThickness.Id,
                EnableRaft = ps.ResinConfiguration.EnableRaft,
                RaftHeight = ps.ResinConfiguration.RaftHeight,
                RaftOffset = ps.ResinConfiguration.RaftOffset,
                ShouldLiftModel = ps.ResinConfiguration.ShouldLiftModel,
                LiftModelHeight = ps.ResinConfiguration.LiftModelHeight,
                EnableCrossSupport = ps.ResinConfiguration.EnableCrossSupport,
                LayerDisplayTime = ps.ResinConfiguration.LayerDisplayTime,
                LayerThicknessesDisplayTime = new List<LayerThicknessDisplayTime>(),
                LayerBlankingTime = ps.ResinConfiguration.LayerBlankingTime,
                DelayAfterMoveDown = ps.ResinConfiguration.DelayAfterMoveDown,
                DelayMoveCompensation = ps.ResinConfiguration.DelayMoveCompensation,
                BottomLayerDisplayTime = ps.ResinConfiguration.FirstLayerDisplayTime,
                BottomLayersCount = ps.ResinConfiguration.NumberOfFirstLayers,
                BottomLinearTransitionNumber = ps.ResinConfiguration.BottomLinearTransitionNumber,
                LightIntensity = ps.ResinConfiguration.LightIntensity,
                EnableSupportAdditionalDisplayTime = ps.ResinConfiguration.EnableAdditionalSupportDisplayTime,
                AdditionalSupportDisplayTime = ps.ResinConfiguration.AdditionalSupportDisplayTime,
                ZLiftDistance = ps.ResinConfiguration.LiftDistance,
                ZLiftFeedRate = ps.ResinConfiguration.ZLiftFeedRate,
                FastZLiftDistance = ps.ResinConfiguration.FastLiftDistance,
                FastZLiftFeedRate = ps.ResinConfiguration.FastZLiftFeedRate,
                FastZLiftRetractDistance = ps.ResinConfiguration.FastLiftRetractDistance,
                FastZLiftRetractRate = ps.ResinConfiguration.FastZLiftRetractRate,
                ZLiftRetractRate = ps.ResinConfiguration.ZLiftRetractRate,
                EnableWiper = ps.ResinConfiguration.EnableWiper,
                WiperEveryNLayer = ps.ResinConfiguration.WiperEveryNLayer,
                WiperSpeed = ps.ResinConfiguration.WiperSpeed,
                AntiAliasing = ps.ResinConfiguration.AntiAliasing,
                AntiAliasingLevel = ps.ResinConfiguration.AntiAliasingLevel,
                XCorrection = ps.ResinConfiguration.XCorrection,
                YCorrection = ps.ResinConfiguration.YCorrection,
                EnableHollow = ps.ResinConfiguration.EnableHollow,
                HollowThickness = ps.ResinConfiguration.HollowThickness,
                InfillDensity = ps.ResinConfiguration.InfillDensity,
                SlicingQuality = ps.ResinConfiguration.SlicingQuality
            };
        }

        /// <summary>
        /// Copies a resin JSON object into the current settings. Quality and infill are set to the
        /// first item in each list, automatic support is switched off, missing optional values get
        /// fixed defaults, and ReadConfig runs once at the end.
        /// </summary>
        public void ApplyResinSettings(ResinPrintSettingsToJson settings)
        {
            // With no material group in the JSON, the group is found from the profile ID, and the
            // first group is used if none matches.
            if (settings.MaterialGroup == null)
            {
                // This takes the key of the first entry whose value contains the profile ID. With
                // no match, Key is null and the next line falls back.
                var matertialId = PrintSettings.MaterialsInGroupsResin.FirstOrDefault(mg => mg.Value.Contains(settings.PrintingProfile)).Key;
                // First() throws InvalidOperationException when there are no material groups at
                // all.
                PrintSettings.MaterialGroup = PrintSettings.MaterialGroups.FirstOrDefault(mg => mg.Id == matertialId) ?? PrintSettings.MaterialGroups.First();
            }
            else
            {
                // An unknown group ID leaves MaterialGroup null here. No fallback is used on this
                // path.
                PrintSettings.MaterialGroup = PrintSettings.MaterialGroups.FirstOrDefault(m => m.Id == settings.MaterialGroup);
            }

            PrintSettings.PrintingProfile = PrintSettings.PrintingProfiles.FirstOrDefault(pp => pp.Id == settings.PrintingProfile);
            PrintSettings.NozzleDiameter = PrintSettings.NozzleDiameters.FirstOrDefault(nd => nd.Id == settings.NozzleDiameter);
            PrintSettings.LayerThickness = PrintSettings.LayerThicknesses.FirstOrDefault(lt => lt.Id == settings.LayerThickness);
            // The resin JSON holds no quality or infill, so the first entry of each list is taken.
            // If a list is empty, the value becomes null.
            PrintSettings.Quality = PrintSettings.Qualities.FirstOrDefault();
            PrintSettings.Infill = PrintSettings.Infills.FirstOrDefault();
            PrintSettings.IsAdvanced = settings.IsAdvanced;

            // Automatic support is always switched off for resin settings.
            PrintSettings.AutomaticSupport = false;

            PrintSettings.ResinEnableRaft = settings.EnableRaft;
            PrintSettings.ResinRaftHeight = settings.RaftHeight;
            PrintSettings.ResinRaftOffset = settings.RaftOffset;
            PrintSettings.ResinShouldLiftModel = settings.ShouldLiftModel;
            PrintSettings.ResinLiftModelHeight = settings.LiftModelHeight;
            PrintSettings.ResinEnableCrossSupport = settings.EnableCrossSupport;
            PrintSettings.ResinLayerDisplayTime = settings.LayerDisplayTime;
            PrintSettings.ResinLayerThicknessesDisplayTime = settings.LayerThicknessesDisplayTime;
            PrintSettings.ResinLayerBlankingTime = settings.LayerBlankingTime;
            // Missing optional values get fixed defaults: 0 for delays, transitions, light
            // intensity, fast-lift values, wiper speed and X and Y correction.
            PrintSettings.ResinDelayAfterMoveDown = settings.DelayAfterMoveDown ?? 0;
            PrintSettings.ResinDelayMoveCompensation = settings.DelayMoveCompensation ?? 0;
            PrintSettings.ResinBottomLayerDisplayTime = settings.BottomLayerDisplayTime;
            PrintSettings.ResinBottomLayersCount = settings.BottomLayersCount;
            PrintSettings.ResinBottomLinearTransitionNumber = settings.BottomLinearTransitionNumber ?? 0;
            PrintSettings.ResinLightIntensity = settings.LightIntensity ?? 0;
            PrintSettings.ResinEnableSupportAdditionalDisplayTime = settings.EnableSupportAdditionalDisplayTime;
            PrintSettings.ResinAdditionalSupportDisplayTime = settings.AdditionalSupportDisplayTime;
            PrintSettings.ResinZLiftDistance = settings.ZLiftDistance;
            PrintSettings.ResinZLiftFeedRate = settings.ZLiftFeedRate;
            PrintSettings.ResinFastZLiftDistance = settings.FastZLiftDistance ?? 0;
            PrintSettings.ResinFastZLiftFeedRate = settings.FastZLiftFeedRate ?? 0;
            PrintSettings.ResinFastZLiftRetractDistance = settings.FastZLiftRetractDistance ?? 0;
            PrintSettings.ResinFastZLiftRetractRate = settings.FastZLiftRetractRate ?? 0;
            PrintSettings.ResinZLiftRetractRate = settings.ZLiftRetractRate;
            PrintSettings.ResinEnableWiper = settings.EnableWiper ?? false;
            // Other defaults are -1 for wiper every N layers, 4 for anti-aliasing level, 2.0 for
            // hollow thickness, 50 for infill density and 1 for slicing quality.
            PrintSettings.ResinWiperEveryNLayer = settings.WiperEveryNLayer ?? -1;
            PrintSettings.ResinWiperSpeed = settings.WiperSpeed ?? 0;
            PrintSettings.ResinAntiAliasing = settings.AntiAliasing ?? false;
            PrintSettings.ResinAntiAliasingLevel = settings.AntiAliasingLevel ?? 4;
            PrintSettings.ResinXCorrection = settings.XCorrection ?? 0;
            PrintSettings.ResinYCorrection = settings.YCorrection ?? 0;
            PrintSettings.ResinEnableHollow = settings.EnableHollow ?? false;
            PrintSettings.ResinHollowThickness = settings.HollowThickness ?? 2.0f;
            PrintSettings.ResinInfillDensity = settings.InfillDensity ?? 50;
            PrintSettings.ResinSlicingQuality = settings.SlicingQuality ?? 1;

            // ReadConfig runs after every resin value above is set, so it sees the final state.
            PrintSettings.ReadConfig();
        }
    }
}
