/*
 * Default and derived slicing settings for the M300 printer, built on legacy configuration values.
 * The constructor picks default profile, nozzle, layer, quality, infill and surface options and
 * sets fixed starting values. GetLegacyConfig reloads the legacy module data, matches it to the
 * current selections, and copies its values over a clone of the current Configuration.
 * ReadDefaultConfig runs the base reading first, then SetInfill, SetRaft, SetFirstLayer and
 * SetFirstLayerForNoRaft, which scale legacy values by the user's percentages. The Reset methods
 * run the other way and set user-facing properties back from the legacy values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Melvidor.Configuration;
using Melvidor.Configuration.Interfaces.Configurations;
using LegacySerialization = Melvidor.Classic.Configuration.Serialization;

namespace Melvidor.Printers.Implementation.Printers.M300
{
    [Serializable]
    public sealed class M300PrintingSettings : PrintSettings
    {
        public M300PrintingSettings()
        {
            // Each selection takes the item flagged IsDefault and falls back to the first item;
            // First() throws if the collection is empty, so every option list must hold at least
            // one entry.
            PrintingProfile = Printer.Elements.FirstOrDefault(pp => pp.IsDefault) ??
                              Printer.Elements.First();

            // Nozzle diameter and layer thickness have a middle step: with no default flagged, the
            // entry whose Id is "2" is preferred before falling back to the first.
            var nd = NozzleDiameters.FirstOrDefault(nd => nd.IsDefault);
            if (nd == null)
            {
                nd = NozzleDiameters.FirstOrDefault(nd => nd.Id == "2") ?? NozzleDiameters.First();
            }
            NozzleDiameter = nd;

            var lt = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault);
            if (lt == null)
            {
                lt = LayerThicknesses.FirstOrDefault(lt => lt.Id == "2") ?? LayerThicknesses.First();
            }
            LayerThickness = lt;

            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();

            AutomaticFanSpeedEnabled = true;
            Bridges = true;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
            OffsetsInnerContours = 0;
            OffsetsOuterContours = 0;
            PerimeterCount = 1;
            RandomSeam = false;
            SupportLite = false;
            OptimizeSupport = false;
            Angle = 20;
            // Read from the Configuration already loaded in the base class, so the bottom layer
            // count follows that configuration, not a fixed number.
            ShellBottomLayers = this.Configuration.SHELL_BOTTOM_LAYERS;

            SurfaceLayersTop = SurfaceLayersTopOptions.FirstOrDefault(s => s.IsDefault) ?? SurfaceLayersTopOptions.First();
            SurfaceLayersBottom = SurfaceLayersBottomOptions.FirstOrDefault(s => s.IsDefault) ?? SurfaceLayersBottomOptions.First();
        }
        public override PrintSettings LoadDefault()
        {
            return new M300PrintingSettings();
        }
        public override string GetRegKey()
        {
            return "dc0daac71d9c4416be979d14e1598519";
        }

        /// <summary>
        /// ShellPerimeterCount is dropped from the reflected property list, so code that lists
        /// settings through this method never shows or edits it for this printer.
        /// </summary>
        public override System.Reflection.PropertyInfo[] GetPropertiesInfo()
        {
            var baseInfo = base.GetPropertiesInfo();
            return baseInfo.Where(p => p.Name != "ShellPerimeterCount").ToArray();
        }

        protected override bool CheckSupport()
        {
            return true;
        }

        /// <summary>
        /// Each call reloads the legacy module data from scratch and returns a new object. Nothing
        /// is cached, so ReadDefaultConfig and the methods it calls each pay for a separate load.
        /// </summary>
        private Melvidor.Configuration.Configuration GetLegacyConfig()
        {
            var printSettings = new LegacySerialization.Modules.ModuleManager().LoadData();
            // Single throws when the printer, profile, nozzle, layer thickness, quality or infill
            // has no match, or more than one, in the legacy data. The material group uses
            // FirstOrDefault and may end up null.
            printSettings.Printer = printSettings.Printers.Single(p => p.Name == Printer.Name);
            printSettings.MaterialGroup =
                printSettings.MaterialGroups.FirstOrDefault(m => m.Id == MaterialGroup.Id);
            printSettings.PrintingProfile =
                printSettings.Printer.Elements.Single(ppp => ppp.Id == PrintingProfile.Id);
            printSettings.NozzleDiameter =
                printSettings.NozzleDiameters.Single(nd => nd.Id == NozzleDiameter.Id);
            printSettings.LayerThickness =
                printSettings.LayerThicknesses.Single(llt => llt.Id == LayerThickness.Id);
            printSettings.Quality = printSettings.Qualities.Single(qq => qq.Id == Quality.Id);
            printSettings.Infill = printSettings.Infills.Single(ii => ii.Id == Infill.Id);
            // Fields not overwritten below keep the current Configuration's values in the returned
            // clone. For example, SB_InfillIncrement, ShrinkageCompensation, BRM_Quantity and
            // VS_MaxWallThickness read by other methods come from here, not from legacy data.
            var config = (Melvidor.Configuration.Configuration)this.Configuration.Clone();

            config.NozzleOffsetHole = printSettings.Configuration.NozzleOffsetHole;

            config.SB_Speed = printSettings.Configuration.SB_Speed;
            config.SB_Feed = printSettings.Configuration.SB_Feed;
            config.SL_ContourOffset = printSettings.Configuration.SL_ContourOffset;
            config.RB_Speed = printSettings.Configuration.RB_Speed;
            config.R2_Speed = printSettings.Configuration.R2_Speed;
            config.RG_Speed = printSettings.Configuration.RG_Speed;
            config.RS_Speed = printSettings.Configuration.RS_Speed;
            config.RG_Increment = printSettings.Configuration.RG_Increment;
            config.RS_Increment = printSettings.Configuration.RS_Increment;
            config.FL_ContourFeed = printSettings.Configuration.FL_ContourFeed;
            config.FL_InfillFeed = printSettings.Configuration.FL_InfillFeed;
            config.FL_SupportFeed = printSettings.Configuration.FL_SupportFeed;
            config.FL_ContourSpeed = printSettings.Configuration.FL_ContourSpeed;
            config.FL_InfillSpeed = printSettings.Configuration.FL_InfillSpeed;
            config.FL_InfillIncrement = printSettings.Configuration.FL_InfillIncrement;
            config.FLNR_ContourFeed = printSettings.Configuration.FLNR_ContourFeed;
            config.FLNR_InfillFeed = printSettings.Configuration.FLNR_InfillFeed;
            config.FLNR_ContourSpeed = printSettings.Configuration.FLNR_ContourSpeed;
            config.FLNR_InfillSpeed = printSettings.Configuration.FLNR_InfillSpeed;
            config.FLNR_InfillIncrement = printSettings.Configuration.FLNR_InfillIncrement;
            config.IV_InfillIncrement = printSettings.Configuration.IV_InfillIncrement;

            config.TempExtruder = printSettings.Configuration.TempExtruder;
            config.TempBed = printSettings.Configuration.TempBed;
            config.R_Back = printSettings.Configuration.R_Back;
            config.R_BackSpeed = printSettings.Configuration.R_BackSpeed;
            config.SupportTempExtruder = printSettings.Configuration.SupportTempExtruder;
            // The enable flag is derived, not copied: any positive legacy layer count turns the
            // anti-warping ring on, and zero turns it off.
            config.SS_AntiWarpingRing_Enable = printSettings.Configuration.SS_AntiWarpingRing_Layers > 0;
            config.SS_AntiWarpingRing_Layers = printSettings.Configuration.SS_AntiWarpingRing_Layers;
            config.SS_Quantity = printSettings.Configuration.SS_Quantity;

            config.SB_HorizontalSpace = printSettings.Configuration.SB_HorizontalSpace;
            config.SB_VerticalSpaceTop = printSettings.Configuration.SB_VerticalSpaceTop;
            config.RB_Height = printSettings.Configuration.RB_Height;
            config.RS_Quantity = printSettings.Configuration.RS_Quantity;
            config.R2_Quantity = printSettings.Configuration.R2_Quantity;
            config.RG_Quantity = printSettings.Configuration.RG_Quantity;
            config.FL_ModelSpace = printSettings.Configuration.FL_ModelSpace;
            config.SHELL_PERIMETER_COUNT = printSettings.Configuration.SHELL_PERIMETER_COUNT;
            config.SHELL_BOTTOM = printSettings.Configuration.SHELL_BOTTOM;
            config.SliceThickness = printSettings.Configuration.SliceThickness;
            return config;
        }

        protected override void ReadDefaultConfig(List<string> allowedSettings = null)
        {
            // The base reading must run first, because the steps below overwrite Configuration
            // fields that it fills.
            base.ReadDefaultConfig(allowedSettings);
            var config = GetLegacyConfig();
            // The plain legacy value is stored first. The next call may then replace it with the
            // legacy offset plus OffsetsInnerContours, but only when that setting is allowed.
            this.Configuration.NozzleOffsetHoleAdd = config.NozzleOffsetHole;
            this.SetValueIfAllowed(ref this.Configuration.NozzleOffsetHoleAdd, config.NozzleOffsetHole +
                                                                            (float)this.OffsetsInnerContours,
                allowedSettings, "OffsetsInnerContours");

            SetInfill();

            // Support values are scaled from legacy values by percentages. With SB_Speed 30 and
            // SupportPrintSpeed 80 the result is 24. SS_InfillIncrement is divided by the density
            // instead, so a 50% surface density doubles the increment and gives sparser lines.
            if (IsExternalMaterial)
            {
                this.SetValueIfAllowed(ref this.Configuration.SB_Speed, config.SB_Speed * SupportPrintSpeed / 100,
                    allowedSettings, "SupportPrintSpeed");
                this.SetValueIfAllowed(ref this.Configuration.SB_Feed, config.SB_Feed * SupportFlowRatio / 100, allowedSettings,
                    "SupportFlowRatio");
                this.SetValueIfAllowed(ref this.Configuration.SS_InfillIncrement,
                    config.SS_InfillIncrement * 100f / SupportSurfaceDensity, allowedSettings,
                    "SupportSurfaceDensity");
            }

            if (this.Configuration.EnableSupport)
            {
                // Built from the same three terms that ResetSupportParams subtracts, so the stored
                // spacing and the user's XyGap convert back and forth exactly.
                this.Configuration.SB_HorizontalSpace = (this.XyGap + config.SL_ContourOffset + config.ShrinkageCompensation);
            }

            // These run last so their scaled values are not overwritten by the earlier steps.
            SetRaft();
            SetFirstLayer();
            SetFirstLayerForNoRaft();
        }

        protected override void SetRaft()
        {
            base.SetRaft();
            var config = GetLegacyConfig();
            if (this.Configuration.EnableRaft)
            {
                // Raft speeds scale linearly with RaftPrintSpeed, so 100 keeps the legacy speed.
                this.Configuration.RB_Speed = config.RB_Speed * RaftPrintSpeed / 100;
                this.Configuration.R2_Speed = config.R2_Speed * RaftPrintSpeed / 100;
                this.Configuration.RG_Speed = config.RG_Speed * RaftPrintSpeed / 100;
                this.Configuration.RS_Speed = config.RS_Speed * RaftPrintSpeed / 100;

                // The increment scales with 200 minus the density. At 100 it is unchanged, at 150
                // it is halved (denser), and at 50 it is 1.5 times the legacy value (sparser).
                this.Configuration.RG_Increment = config.RG_Increment * (200 - RaftDensity) / 100;
                this.Configuration.RS_Increment = config.RS_Increment * (200 - RaftDensity) / 100;
            }
        }

        /// <summary>
        /// The base method is not called here, so all first-layer feeds, speeds and increments come
        /// only from the legacy values and the three percentages below.
        /// </summary>
        protected override void SetFirstLayer()
        {
            var config = GetLegacyConfig();
            this.Configuration.FL_ContourFeed = config.FL_ContourFeed * FirstLayerFlowRatio / 100;
            this.Configuration.FLNR_ContourFeed = config.FLNR_ContourFeed * FirstLayerFlowRatio / 100;
            this.Configuration.FL_InfillFeed = config.FL_InfillFeed * FirstLayerFlowRatio / 100;
            this.Configuration.FLNR_InfillFeed = config.FLNR_InfillFeed * FirstLayerFlowRatio / 100;
            this.Configuration.FL_SupportFeed = config.FL_SupportFeed * FirstLayerFlowRatio / 100;

            this.Configuration.FL_ContourSpeed = config.FL_ContourSpeed * FirstLayerPrintSpeed / 100;
            this.Configuration.FLNR_ContourSpeed = config.FLNR_ContourSpeed * FirstLayerPrintSpeed / 100;
            this.Configuration.FL_InfillSpeed = config.FL_InfillSpeed * FirstLayerPrintSpeed / 100;
            this.Configuration.FLNR_InfillSpeed = config.FLNR_InfillSpeed * FirstLayerPrintSpeed / 100;

            // Same 200-minus-density rule as the raft: at FirstLayerDensity 120 the increment
            // becomes 0.8 times the legacy value.
            this.Configuration.FL_InfillIncrement = config.FL_InfillIncrement * (200 - FirstLayerDensity) / 100;
            this.Configuration.FLNR_InfillIncrement = config.FLNR_InfillIncrement * (200 - FirstLayerDensity) / 100;
        }

        protected override void SetInfill()
        {
            var config = GetLegacyConfig();
            // 0 percents
            if (InfillDensity == 0)
            {
                this.Configuration.IV_InfillIncrement = 0;
                return;
            }

            // 100 percents
            if (InfillDensity == 100)
            {
                this.Configuration.IV_InfillIncrement = 0;
                return;
            }

            // A curve that scales spacing inversely with density and bends it by iiPivot. At 90%
            // the bend factor is 1 and the result equals the legacy increment. With floating-point
            // values and a legacy increment of 2: iiNormal 18, iiPivot about -0.444; at 50%, il100
            // is 3.6, the factor is 1 - 0.444*40/80 = 0.778, and the result is about 2.8.
            var iiNormal = config.IV_InfillIncrement * 9;
            var iiPivot = 10 / iiNormal - 1;
            var il100 = iiNormal * 10 / InfillDensity;
            var infillIncrement = il100 * (1 + iiPivot * (90f - InfillDensity) / 80f);

            this.Configuration.IV_InfillIncrement = infillIncrement;
        }

        public override void ResetExternalMaterialSettings()
        {
            base.ResetExternalMaterialSettings();
            var config = GetLegacyConfig();

            // The extruder and bed temperatures come from the current Configuration's clone,
            // overlaid with the legacy TempExtruder and TempBed.
            ExtruderTemperature = (uint)config.TempExtruder;
            PlatformTemperature = (uint)config.TempBed;
            RetractionDistance = config.R_Back;
            // The cast happens before the division, so this is integer division and truncates:
            // 1799 becomes 29.
            RetractionSpeed = (uint)config.R_BackSpeed / 60;
            SupportTemperature = config.SupportTempExtruder;
            // Reflects the derived flag from GetLegacyConfig, so it is on exactly when the legacy
            // anti-warping layer count is positive.
            AntiWarpingRing = config.SS_AntiWarpingRing_Enable;
            // Support density is reset only when automatic support is on; otherwise the user's
            // value is kept.
            if (AutomaticSupport)
            {
                SupportDensity = config.SB_InfillIncrement;
            }
            SupportSurfaceLayers = config.SS_Quantity;
        }

        public override void ResetSupportParams(bool leaveSupportAngle = false)
        {
            var config = GetLegacyConfig();
            // Inverse of the SB_HorizontalSpace formula in ReadDefaultConfig. For example, a
            // spacing of 0.5 with contour offset 0.1 and shrinkage 0.05 gives an XyGap of 0.35.
            XyGap = config.SB_HorizontalSpace - (config.SL_ContourOffset + config.ShrinkageCompensation);
            ZGap = config.SB_VerticalSpaceTop;
            SupportDensity = config.SB_InfillIncrement;
        }

        public override void ResetRaftParams(bool raftEnabled = true)
        {
            base.ResetRaftParams(raftEnabled);
            var config = GetLegacyConfig();

            RaftPlatformGap = config.RB_Height;
            // The raft layer count is one base layer plus the three legacy layer groups. With
            // quantities 2, 1 and 3 the result is 7.
            RaftLayers = 1 + config.RS_Quantity + config.R2_Quantity + config.RG_Quantity;

            // Brim values come from the cloned current Configuration, since the legacy overlay
            // does not copy BRM fields.
            BrimWidth = config.BRM_Quantity;
            BrimOffset = config.BRM_Offset;
        }

        public override void ResetFirstLayerParams()
        {
            base.ResetFirstLayerParams();
            var config = GetLegacyConfig();
            FirstLayerGap = config.FL_ModelSpace;
        }

        public override void ResetAdvancedParams(bool leaveSupportAngle = false,
            bool leaveRaftEnabledSetting = false)
        {
            base.ResetAdvancedParams(leaveSupportAngle, leaveRaftEnabledSetting);
            var config = GetLegacyConfig();
            // PerimeterCount and PrintBottom come from legacy shell values. MaxWallThickness comes
            // from the current Configuration clone.
            PerimeterCount = config.SHELL_PERIMETER_COUNT;
            PrintBottom = config.SHELL_BOTTOM;
            MaxWallThickness = config.VS_MaxWallThickness;
        }

        /// <summary>
        /// Each call reloads the legacy data, so the returned thickness follows the currently
        /// selected layer thickness in that data rather than the Configuration field.
        /// </summary>
        public override float GetSliceThickness()
        {
            var config = GetLegacyConfig();
            return config.SliceThickness;
        }
    }
}
