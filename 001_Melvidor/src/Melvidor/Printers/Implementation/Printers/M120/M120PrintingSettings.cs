/*
 * Holds the print settings for the M120 printer and builds its slicer configuration from them. The
 * constructor fills an allowlist of setting keys and picks each starting option: the entry flagged
 * as default, otherwise a fixed fallback id, otherwise the first entry. `_isClassic` selects one
 * of two modes. In non-classic mode most overrides just defer to the base class. In classic mode
 * they rebuild the legacy default configuration for the current selections through
 * `GetLegacyConfig` and scale its values by the user's percentages. `ReadDefaultConfig` drives the
 * sequence: base read, nozzle hole offset, infill, support, raft, then both first-layer variants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LegacyConfigurationFactory;
using Materials;
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Printers.Implementation.Printers.M120
{
    [Serializable]
    public sealed class M120PrintingSettings : PrintSettings
    {
        /// <summary>
        /// True when the printer was not loaded from XML. It is fixed per instance and is checked
        /// by every legacy override before it touches the legacy configuration.
        /// </summary>
        private readonly bool _isClassic;

        public M120PrintingSettings()
        {
            // Setting keys handed to `ReadDefaultConfig`; the keys passed to `SetValueIfAllowed`
            // in this class, such as "nozzle_Offset_Hole" and "sb_Speed", are all in this list.
            _allowedSettings = new List<string>
            {
                "angle",
                "sb_InfillIncrement",
                "ss_SurfaceLayersLight",
                "ss_SurfaceLayersDark",
                "sliceThickness",
                "printT2",
                "printT5",
                "te_Ext2Nozzle_Temperature",
                "tb_Ext2Nozzle_Temperature",
                "sl_ContourOffset",
                "fl_ModelSpace",
                "sb_HorizontalSpace",
                "sb_VerticalSpaceTop",
                "fl_Infill_IncrementFL",
                "rg_Speed",
                "rs_Speed",
                "rg_Increment",
                "rs_Increment",
                "r_Back",
                "r_BackSpeed",
                "ss_Quantity",
                "nozzle_Offset_Hole",
                "sb_Speed",
                "sb_Feed",
                "ss_InfillIncrement",
                "p_Speed",
                "p_Feed"
            };

            // `First()` throws `InvalidOperationException` when the list is empty, so each option
            // list here must hold at least one entry.
            PrintingProfile = Printer.Elements.FirstOrDefault(pp => pp.IsDefault) ?? Printer.Elements.First();
            NozzleDiameter = NozzleDiameters.FirstOrDefault(nd => nd.IsDefault)
                             ?? NozzleDiameters.FirstOrDefault(nd => nd.Id == "3.0 mm") ?? NozzleDiameters.First();
            // Falls back to the entry with the fixed id "21476" when none is flagged default, and
            // to the first entry after that.
            LayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault)
                             ?? LayerThicknesses.FirstOrDefault(lt => lt.Id == "21476") ?? LayerThicknesses.First();
            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
            AutomaticFanSpeedEnabled = true;
            AutomaticSupport = true;
            Bridges = false;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
            OffsetsInnerContours = 0;
            OffsetsOuterContours = 0;
            PerimeterCount = 1;
            RandomSeam = false;
            SupportLite = false;
            OptimizeSupport = false;
            Angle = Configuration.SB_DefaultAngle;
            ShellBottomLayers = Configuration.SHELL_BOTTOM_LAYERS;
            // Set after the option defaults above, so those assignments run while the field still
            // holds its default of false.
            _isClassic = !Printer.IsLoadedFromXml;
            SurfaceLayersTop = SurfaceLayersTopOptions.FirstOrDefault(s => s.IsDefault) ?? SurfaceLayersTopOptions.First();
            SurfaceLayersBottom = SurfaceLayersBottomOptions.FirstOrDefault(s => s.IsDefault) ?? SurfaceLayersBottomOptions.First();
        }

        public override void ReadConfig()
        {
            ReadDefaultConfig(_allowedSettings);
        }

        public override PrintSettings LoadDefault()
        {
            // Returns a fresh instance, so the result carries the constructor's defaults rather
            // than this object's current values.
            return new M120PrintingSettings();
        }

        public override string GetRegKey()
        {
            return "M120";
        }
        
        /// <summary>
        /// A single 1.75 mm group, used when the printer has no non-dual profile elements.
        /// </summary>
        private IEnumerable<IMaterialGroup> MaterialGroupsInventure => new[]
        {
            new MaterialGroup("1.75 mm", "1.75 mm", true),
        };

        private IEnumerable<IMaterialGroup> MaterialGroupsDual
        {
            get
            {
                // Classic printers offer only the two filament groups; otherwise the two support
                // groups are added, giving four.
                return _isClassic
                    ? new[] 
                      { 
                        new MaterialGroup("3.0 mm", "3.0 mm", false),
                        new MaterialGroup("1.75 mm", "1.75 mm", true) 
                      }
                    : new[] 
                      { 
                        new MaterialGroup("3.0 mm", "3.0 mm", false), 
                        new MaterialGroup("1.75 mm", "1.75 mm", true), 
                        new MaterialGroup("Support 3.0 mm", "Support 3.0 mm", false), 
                        new MaterialGroup("Support 1.75 mm", "Support 1.75 mm", false) 
                      };
            }
        }

        /// <summary>
        /// Keeps only four fixed keys of the base support-material map and builds a new dictionary
        /// on every read.
        /// </summary>
        public override Dictionary<int, string> SupportMaterials => base.SupportMaterials
            .Where(x => new List<int> { 0x07, 0x0d, 0x11, 0x17 }.Contains(x.Key))
            .ToDictionary(x => x.Key, t => t.Value);

        /// <summary>
        /// Uses the single-group list when no element is non-dual, which includes an empty
        /// `Elements` list; a single non-dual element switches to the dual list.
        /// </summary>
        public override IEnumerable<IMaterialGroup> MaterialGroups => !Printer.Elements.Any(mat => !mat.IsDual) ? MaterialGroupsInventure : MaterialGroupsDual;

        public override PropertyInfo[] GetPropertiesInfo()
        {
            // Hides the `TempSupport` property from the reflected property list.
            return base.GetPropertiesInfo().Where(p => p.Name != "TempSupport").ToArray();
        }

        protected override bool CheckSupport()
        {
            // Support counts as off only when `Angle` is within 0.001 of 100; for example 99.9995
            // gives false and 90 gives true.
            return !(Math.Abs(Angle - 100) < 0.001);
        }

        /// <summary>
        /// Loads the legacy defaults and selects the printer, profile, nozzle, layer thickness,
        /// quality and infill matching the current ids. Each `Single` call throws if zero or
        /// several entries match, while the material group can end up null. It then overlays the
        /// legacy values on a clone of the current configuration.
        /// </summary>
        private Configuration.Configuration GetLegacyConfig()
        {
            var printSettings = new LegacySettingsLoader().GetDefaultSettings();
            printSettings.Printer = printSettings.Printers.Single(p => p.Name == Printer.Name);
            printSettings.MaterialGroup = printSettings.MaterialGroups.FirstOrDefault(m => m.Id == MaterialGroup.Id);
            printSettings.PrintingProfile = printSettings.PrintingProfiles.Single(ppp => ppp.Id == PrintingProfile.Id);
            printSettings.NozzleDiameter = printSettings.NozzleDiameters.Single(nd => nd.Id == NozzleDiameter.Id);
            printSettings.LayerThickness = printSettings.LayerThicknesses.Single(llt => llt.Id == LayerThickness.Id);
            printSettings.Quality = printSettings.Qualities.Single(qq => qq.Id == Quality.Id);
            printSettings.Infill = printSettings.Infills.Single(ii => ii.Id == Infill.Id);

            // Cloning leaves the live configuration untouched; fields not copied below keep their
            // current values.
            var result = (Configuration.Configuration) Configuration.Clone();
            result.NozzleOffsetHole = printSettings.Configuration.NozzleOffsetHole;
            result.SB_Speed = printSettings.Configuration.SB_Speed;
            result.SB_Feed = printSettings.Configuration.SB_Feed;
            result.SL_ContourOffset = printSettings.Configuration.SL_ContourOffset;
            result.RB_Speed = printSettings.Configuration.RB_Speed;
            result.R2_Speed = printSettings.Configuration.R2_Speed;
            result.RG_Speed = printSettings.Configuration.RG_Speed;
            result.RS_Speed = printSettings.Configuration.RS_Speed;
            result.RG_Increment = printSettings.Configuration.RG_Increment;
            result.RS_Increment = printSettings.Configuration.RS_Increment;
            result.FL_ContourFeed = printSettings.Configuration.FL_ContourFeed;
            result.FL_InfillFeed = printSettings.Configuration.FL_InfillFeed;
            result.FL_SupportFeed = printSettings.Configuration.FL_SupportFeed;
            result.FL_ContourSpeed = printSettings.Configuration.FL_ContourSpeed;
            result.FL_InfillSpeed = printSettings.Configuration.FL_InfillSpeed;
            result.FL_InfillIncrement = printSettings.Configuration.FL_InfillIncrement;
            result.FLNR_ContourFeed = printSettings.Configuration.FLNR_ContourFeed;
            result.FLNR_InfillFeed = printSettings.Configuration.FLNR_InfillFeed;
            result.FLNR_ContourSpeed = printSettings.Configuration.FLNR_ContourSpeed;
            result.FLNR_InfillSpeed = printSettings.Configuration.FLNR_InfillSpeed;
            result.FLNR_InfillIncrement = printSettings.Configuration.FLNR_InfillIncrement;
            result.IV_InfillIncrement = printSettings.Configuration.IV_InfillIncrement;
            result.TempExtruder = printSettings.Configuration.TempExtruder;
            result.TempBed = printSettings.Configuration.TempBed;
            result.R_Back = printSettings.Configuration.R_Back;
            result.R_BackSpeed = printSettings.Configuration.R_BackSpeed;
            result.SupportTempExtruder = printSettings.Configuration.SupportTempExtruder;
            // The anti-warping ring is enabled exactly when the legacy layer count is positive, so
            // 0 layers disables it.
            result.SS_AntiWarpingRing_Enable = printSettings.Configuration.SS_AntiWarpingRing_Layers > 0;
            result.SS_AntiWarpingRing_Layers = printSettings.Configuration.SS_AntiWarpingRing_Layers;
            result.SS_Quantity = printSettings.Configuration.SS_Quantity;
            result.SB_HorizontalSpace = printSettings.Configuration.SB_HorizontalSpace;
            result.SB_VerticalSpaceTop = printSettings.Configuration.SB_VerticalSpaceTop;
            result.RB_Height = printSettings.Configuration.RB_Height;
            result.RS_Quantity = printSettings.Configuration.RS_Quantity;
            result.R2_Quantity = printSettings.Configuration.R2_Quantity;
            result.RG_Quantity = printSettings.Configuration.RG_Quantity;
            result.FL_ModelSpace = printSettings.Configuration.FL_ModelSpace;
            result.SHELL_PERIMETER_COUNT = printSettings.Configuration.SHELL_PERIMETER_COUNT;
            result.SHELL_BOTTOM = printSettings.Configuration.SHELL_BOTTOM;
            result.SliceThickness = printSettings.Configuration.SliceThickness;

            return result;
        }

        protected override void ReadDefaultConfig(List<string> allowedSettings = null)
        {
            // The base read runs first; classic mode then overwrites its results with values
            // derived from the legacy configuration.
            base.ReadDefaultConfig(allowedSettings);

            if (!_isClassic)
                return;
            
            var printSettings = GetLegacyConfig();

            // The unconditional assignment leaves the plain legacy offset in the field whatever
            // the allowlist check then does. Example: legacy 0.2 plus an inner-contour offset of
            // 0.1 gives 0.3.
            Configuration.NozzleOffsetHoleAdd = printSettings.NozzleOffsetHole;
            SetValueIfAllowed(ref Configuration.NozzleOffsetHoleAdd, printSettings.NozzleOffsetHole + OffsetsInnerContours, allowedSettings, "nozzle_Offset_Hole");

            SetInfill();

            // With external material, support speed and feed scale by their percentages; e.g. 40 *
            // 80 / 100 = 32. The surface increment scales inversely with density: 2 * 100 / 50 =
            // 4.
            if (IsExternalMaterial)
            {
                SetValueIfAllowed(ref Configuration.SB_Speed, printSettings.SB_Speed * SupportPrintSpeed / 100, allowedSettings, "sb_Speed");
                SetValueIfAllowed(ref Configuration.SB_Feed, printSettings.SB_Feed * SupportFlowRatio / 100, allowedSettings, "sb_Feed");
                SetValueIfAllowed(ref Configuration.SS_InfillIncrement, printSettings.SS_InfillIncrement * 100 / SupportSurfaceDensity, allowedSettings, "ss_InfillIncrement");
            }

            if (Configuration.EnableSupport)
            {
                // Mirrors `ResetSupportParams`, which derives `XyGap` by subtracting the same two
                // terms, so a reset-then-read round trip restores the legacy horizontal space.
                Configuration.SB_HorizontalSpace = XyGap + printSettings.SL_ContourOffset + printSettings.ShrinkageCompensation;
            }

            // Raft and first-layer values are computed after support, matching the base read
            // order.
            SetRaft();

            SetFirstLayer();

            SetFirstLayerForNoRaft();
        }

        protected override void SetRaft()
        {
            base.SetRaft();

            if (!_isClassic)
                return;

            var printSettings = GetLegacyConfig();
            // Raft values are scaled only while the raft is enabled; otherwise the base results
            // stay.
            if (Configuration.EnableRaft)
            {
                Configuration.RB_Speed = printSettings.RB_Speed * RaftPrintSpeed / 100;
                Configuration.R2_Speed = printSettings.R2_Speed * RaftPrintSpeed / 100;
                Configuration.RG_Speed = printSettings.RG_Speed * RaftPrintSpeed / 100;
                Configuration.RS_Speed = printSettings.RS_Speed * RaftPrintSpeed / 100;
                // A factor of (200 - density) / 100 makes increment shrink as density rises:
                // density 100 keeps the legacy value, 150 halves it, 50 multiplies it by 1.5.
                Configuration.RG_Increment = printSettings.RG_Increment * (200 - RaftDensity) / 100;
                Configuration.RS_Increment = printSettings.RS_Increment * (200 - RaftDensity) / 100;
            }
        }

        protected override void SetFirstLayer()
        {
            // In non-classic mode the base logic runs alone; classic mode never calls the base and
            // fills every first-layer field itself.
            if (!_isClassic)
            {
                base.SetFirstLayer();
                return;
            }

            var printSettings = GetLegacyConfig();
            Configuration.FL_ContourFeed = printSettings.FL_ContourFeed * FirstLayerFlowRatio / 100;
            Configuration.FLNR_ContourFeed = printSettings.FLNR_ContourFeed * FirstLayerFlowRatio / 100;
            Configuration.FL_InfillFeed = printSettings.FL_InfillFeed * FirstLayerFlowRatio / 100;
            Configuration.FLNR_InfillFeed = printSettings.FLNR_InfillFeed * FirstLayerFlowRatio / 100;
            Configuration.FL_SupportFeed = printSettings.FL_SupportFeed * FirstLayerFlowRatio / 100;
            Configuration.FL_ContourSpeed = printSettings.FL_ContourSpeed * FirstLayerPrintSpeed / 100;
            Configuration.FLNR_ContourSpeed = printSettings.FLNR_ContourSpeed * FirstLayerPrintSpeed / 100;
            Configuration.FL_InfillSpeed = printSettings.FL_InfillSpeed * FirstLayerPrintSpeed / 100;
            Configuration.FLNR_InfillSpeed = printSettings.FLNR_InfillSpeed * FirstLayerPrintSpeed / 100;
            // Same inverse density factor as the raft increments: `FirstLayerDensity` 120 gives
            // 0.8 times the legacy increment.
            Configuration.FL_InfillIncrement = printSettings.FL_InfillIncrement * (200 - FirstLayerDensity) / 100;
            Configuration.FLNR_InfillIncrement = printSettings.FLNR_InfillIncrement * (200 - FirstLayerDensity) / 100;
        }

        protected override void SetInfill()
        {
            // Like `SetFirstLayer`, classic mode replaces the base infill logic instead of
            // extending it.
            if (!_isClassic)
            {
                base.SetInfill();
                return;
            }

            var printSettings = GetLegacyConfig();
            // Both empty (0) and solid (100) infill set the increment to 0, which also keeps the
            // division below away from a zero density.
            if (InfillDensity == 0)
            {
                Configuration.IV_InfillIncrement = 0;
                return;
            }

            if (InfillDensity == 100)
            {
                Configuration.IV_InfillIncrement = 0;
                return;
            }

            // Worked example with a legacy increment of 1: density = 9 and densityAtCenter = 10/9
            // - 1 ≈ 0.111. At 50% infill, calcRaw = 90 / 50 = 1.8, multiplied by 1 + 0.111 * 40 /
            // 80 ≈ 1.056, which gives about 1.9. At 90% the correction term vanishes and the
            // result equals the legacy value.
            float density = printSettings.IV_InfillIncrement * 9;
            float densityAtCenter = 10 / density - 1.0f;

            float calcRaw = density * 10 / InfillDensity;

            Configuration.IV_InfillIncrement =
                calcRaw * (1 + densityAtCenter * (90 - (float)InfillDensity) / 80);
        }

        public override void ResetExternalMaterialSettings()
        {
            // The base reset runs first; classic mode then overwrites temperatures, retraction and
            // support fields from the legacy configuration.
            base.ResetExternalMaterialSettings();

            if (!_isClassic)
                return;

            var printSettings = GetLegacyConfig();
            ExtruderTemperature = (uint) printSettings.TempExtruder;
            PlatformTemperature = (uint) printSettings.TempBed;
            RetractionDistance = printSettings.R_Back;
            // The cast applies before the division, so this is unsigned integer division and
            // truncates: both 1800 and 1830 give 30.
            RetractionSpeed = (uint) printSettings.R_BackSpeed / 60;
            SupportTemperature = printSettings.SupportTempExtruder;
            AntiWarpingRing = printSettings.SS_AntiWarpingRing_Enable;
            // Support density is reset only under automatic support, so a user-chosen density
            // survives when automatic support is off.
            if (AutomaticSupport)
            {
                SupportDensity = printSettings.SB_InfillIncrement;
            }
            SupportSurfaceLayers = printSettings.SS_Quantity;
        }

        public override void ResetSupportParams(bool leaveSupportAngle = false)
        {
            if (!_isClassic)
            {
                base.ResetSupportParams(leaveSupportAngle);
                return;
            }

            var printSettings = GetLegacyConfig();
            // Removes the contour offset and shrinkage compensation from the legacy horizontal
            // space. For example 0.5 - (0.1 + 0.05) = 0.35, and `ReadDefaultConfig` adds those
            // same terms back.
            XyGap = printSettings.SB_HorizontalSpace - (printSettings.SL_ContourOffset + printSettings.ShrinkageCompensation);
            ZGap = printSettings.SB_VerticalSpaceTop;
            SupportDensity = printSettings.SB_InfillIncrement;
        }

        public override void ResetRaftParams(bool raftEnabled = true)
        {
            base.ResetRaftParams(raftEnabled);

            if (!_isClassic)
                return;

            var printSettings = GetLegacyConfig();
            RaftPlatformGap = printSettings.RB_Height;
            // Counts one base layer plus the three legacy layer quantities; quantities 2, 1 and 1
            // give 5 raft layers.
            RaftLayers = 1 + printSettings.RS_Quantity + printSettings.R2_Quantity + printSettings.RG_Quantity;
            BrimWidth = printSettings.BRM_Quantity;
            BrimOffset = printSettings.BRM_Offset;
        }

        public override void ResetFirstLayerParams()
        {
            base.ResetFirstLayerParams();

            if (!_isClassic)
                return;

            var printSettings = GetLegacyConfig();
            // Only the first-layer gap has a legacy value; other first-layer settings keep what
            // the base reset set.
            FirstLayerGap = printSettings.FL_ModelSpace;
        }

        public override void ResetAdvancedParams(bool leaveSupportAngle = false, bool leaveRaftEnabledSetting = false)
        {
            base.ResetAdvancedParams(leaveSupportAngle, leaveRaftEnabledSetting);

            if (!_isClassic)
                return;

            var printSettings = GetLegacyConfig();
            PerimeterCount = printSettings.SHELL_PERIMETER_COUNT;
            PrintBottom = printSettings.SHELL_BOTTOM;
            // Perimeter count, bottom printing and maximum wall thickness come straight from the
            // legacy shell and wall values.
            MaxWallThickness = printSettings.VS_MaxWallThickness;
        }

        public override float GetSliceThickness()
        {
            // Non-classic printers report the live configuration's slice thickness. Classic ones
            // report the legacy value, which `GetLegacyConfig` copies onto its clone.
            if (!_isClassic)
                return Configuration.SliceThickness;

            var printSettings = GetLegacyConfig();
            return printSettings.SliceThickness;
        }
    }
}
