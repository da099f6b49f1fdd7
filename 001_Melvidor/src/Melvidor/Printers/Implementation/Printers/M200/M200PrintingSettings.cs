/*
 * Builds the M200 print settings. The slicer Configuration values are derived from a legacy
 * settings source. The constructor picks the default profile, nozzle, layer, quality, infill and
 * surface-layer options. GetLegacyConfig finds the legacy entries matching those current
 * selections and copies a fixed set of their values onto a clone of Configuration.
 * ReadDefaultConfig and the SetRaft, SetFirstLayer and SetInfill overrides scale those values by
 * the user's percentage settings and write them into Configuration, while the Reset methods load
 * user-facing properties back from the same legacy values. Each of these methods calls
 * GetLegacyConfig afresh rather than sharing one result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LegacySettingsLoader;
using SurfaceLayerModels;
using Melvidor.Classic.Configuration.Interfaces.Configurations;
using Melvidor.Configuration;
using Melvidor.Configuration.Interfaces.Configurations;

// ReSharper disable once CheckNamespace
namespace Melvidor.Printers.Implementation.Printers.M200
{
    /// <summary>
    /// Ties user-facing percentages and gaps to legacy configuration values on top of the
    /// PrintSettings base.
    /// </summary>
    [Serializable]
    public sealed class M200PrintingSettings : PrintSettings
    {
        /// <summary>
        /// Each selection prefers the entry flagged IsDefault, and nozzle and layer then try a
        /// fixed Id before taking the first entry. First throws InvalidOperationException on an
        /// empty list, so every option list must hold at least one item when the constructor runs.
        /// </summary>
        public M200PrintingSettings()
        {
            PrintingProfile = Printer.Elements.FirstOrDefault(pp => pp.IsDefault) ?? Printer.Elements.First();
            var defaultNozzleDiameter = NozzleDiameters.FirstOrDefault(nd => nd.IsDefault);
            NozzleDiameter = defaultNozzleDiameter ?? NozzleDiameters.FirstOrDefault(nd => nd.Id == "0.4") ?? NozzleDiameters.First();
            var defaultLayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault);
            LayerThickness = defaultLayerThickness ?? LayerThicknesses.FirstOrDefault(lt => lt.Id == "100") ?? LayerThicknesses.First();
            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();

            AutomaticFanSpeedEnabled = true;
            Bridges = true;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
            InfillPattern = 0;
            OffsetsInnerContours = 0.0f;
            OffsetsOuterContours = 0.0f;
            PerimeterCount = 1;
            RandomSeam = false;
            SupportLite = false;
            OptimizeSupport = false;
            Angle = 20.0f;
            ShellBottomLayers = Configuration.SHELL_BOTTOM_LAYERS;
            SurfaceLayersTop = SurfaceLayersTopOptions.FirstOrDefault(s => s.IsDefault) ?? SurfaceLayersTopOptions.First();
            SurfaceLayersBottom = SurfaceLayersBottomOptions.FirstOrDefault(s => s.IsDefault) ?? SurfaceLayersBottomOptions.First();
        }

        public override PrintSettings LoadDefault()
        {
            // Defaults come entirely from the constructor, so a fresh instance is the default.
            return new M200PrintingSettings();
        }

        public override string GetRegKey()
        {
            // A constant, so every instance of this class shares the same key.
            return "M200PrintingSettings";
        }

        public override PropertyInfo[] GetPropertiesInfo()
        {
            // Where keeps base order and drops only the property named SupportLite.
            return base.GetPropertiesInfo().Where(p => p.Name != "SupportLite").ToArray();
        }

        protected override bool CheckSupport()
        {
            return true;
        }

        private Melvidor.Configuration.Configuration GetLegacyConfig()
        {
            // Single throws when no legacy entry or more than one matches, so the current Printer,
            // profile, nozzle, layer, quality and infill Ids must each appear exactly once in the
            // legacy lists. Only the material group may be missing, and FirstOrDefault then sets
            // it to null.
            var legacyConfig = new ClassicSettingsFactory().mZvrSiaoyad();
            legacyConfig.Printer = legacyConfig.Printers.Single(p => p.Name == Printer.Name);
            legacyConfig.MaterialGroup = legacyConfig.MaterialGroups.FirstOrDefault(m => m.Id == MaterialGroup.Id);
            legacyConfig.PrintingProfile = legacyConfig.PrintingProfiles.Single(ppp => ppp.Id == PrintingProfile.Id);
            legacyConfig.NozzleDiameter = legacyConfig.NozzleDiameters.Single(nd => nd.Id == NozzleDiameter.Id);
            legacyConfig.LayerThickness = legacyConfig.LayerThicknesses.Single(llt => llt.Id == LayerThickness.Id);
            legacyConfig.Quality = legacyConfig.Qualities.Single(qq => qq.Id == Quality.Id);
            legacyConfig.Infill = legacyConfig.Infills.Single(ii => ii.Id == Infill.Id);


            // The result starts as a clone of the current Configuration, so only the fields
            // assigned below come from the legacy source. Every other field, such as
            // ShrinkageCompensation, SB_InfillIncrement or SS_InfillIncrement, keeps its current
            // value.
            Melvidor.Configuration.Configuration returnValue = (Melvidor.Configuration.Configuration)Configuration.Clone();
            returnValue.NozzleOffsetHole = legacyConfig.Configuration.NozzleOffsetHole;
            returnValue.SB_Speed = legacyConfig.Configuration.SB_Speed;
            returnValue.SB_Feed = legacyConfig.Configuration.SB_Feed;
            returnValue.SL_ContourOffset = legacyConfig.Configuration.SL_ContourOffset;
            returnValue.RB_Speed = legacyConfig.Configuration.RB_Speed;
            returnValue.R2_Speed = legacyConfig.Configuration.R2_Speed;
            returnValue.RG_Speed = legacyConfig.Configuration.RG_Speed;
            returnValue.RS_Speed = legacyConfig.Configuration.RS_Speed;
            returnValue.RG_Increment = legacyConfig.Configuration.RG_Increment;
            returnValue.RS_Increment = legacyConfig.Configuration.RS_Increment;
            returnValue.FL_ContourFeed = legacyConfig.Configuration.FL_ContourFeed;
            returnValue.FL_InfillFeed = legacyConfig.Configuration.FL_InfillFeed;
            returnValue.FL_SupportFeed = legacyConfig.Configuration.FL_SupportFeed;
            returnValue.FL_ContourSpeed = legacyConfig.Configuration.FL_ContourSpeed;
            returnValue.FL_InfillSpeed = legacyConfig.Configuration.FL_InfillSpeed;
            returnValue.FL_InfillIncrement = legacyConfig.Configuration.FL_InfillIncrement;
            returnValue.FLNR_ContourFeed = legacyConfig.Configuration.FLNR_ContourFeed;
            returnValue.FLNR_InfillFeed = legacyConfig.Configuration.FLNR_InfillFeed;
            returnValue.FLNR_ContourSpeed = legacyConfig.Configuration.FLNR_ContourSpeed;
            returnValue.FLNR_InfillSpeed = legacyConfig.Configuration.FLNR_InfillSpeed;
            returnValue.FLNR_InfillIncrement = legacyConfig.Configuration.FLNR_InfillIncrement;
            returnValue.IV_InfillIncrement = legacyConfig.Configuration.IV_InfillIncrement;
            returnValue.TempExtruder = legacyConfig.Configuration.TempExtruder;
            returnValue.TempBed = legacyConfig.Configuration.TempBed;
            returnValue.R_Back = legacyConfig.Configuration.R_Back;
            returnValue.R_BackSpeed = legacyConfig.Configuration.R_BackSpeed;
            returnValue.SupportTempExtruder = legacyConfig.Configuration.SupportTempExtruder;
            // The enable flag is derived, not copied: any positive legacy layer count turns the
            // ring on, and zero turns it off.
            returnValue.SS_AntiWarpingRing_Enable = legacyConfig.Configuration.SS_AntiWarpingRing_Layers > 0;
            returnValue.SS_AntiWarpingRing_Layers = legacyConfig.Configuration.SS_AntiWarpingRing_Layers;
            returnValue.SS_Quantity = legacyConfig.Configuration.SS_Quantity;
            returnValue.SB_HorizontalSpace = legacyConfig.Configuration.SB_HorizontalSpace;
            returnValue.SB_VerticalSpaceTop = legacyConfig.Configuration.SB_VerticalSpaceTop;
            returnValue.RB_Height = legacyConfig.Configuration.RB_Height;
            returnValue.RS_Quantity = legacyConfig.Configuration.RS_Quantity;
            returnValue.R2_Quantity = legacyConfig.Configuration.R2_Quantity;
            returnValue.RG_Quantity = legacyConfig.Configuration.RG_Quantity;
            returnValue.FL_ModelSpace = legacyConfig.Configuration.FL_ModelSpace;
            returnValue.SHELL_PERIMETER_COUNT = legacyConfig.Configuration.SHELL_PERIMETER_COUNT;
            returnValue.SHELL_BOTTOM = legacyConfig.Configuration.SHELL_BOTTOM;
            returnValue.SliceThickness = legacyConfig.Configuration.SliceThickness;

            return returnValue;
        }

        /// <summary>
        /// Order matters here. Base values come first, then NozzleOffsetHoleAdd and infill, then
        /// external-material scaling and support spacing, and finally the raft and first-layer
        /// passes.
        /// </summary>
        protected override void ReadDefaultConfig(List<string> allowedSettings = null)
        {
            base.ReadDefaultConfig(allowedSettings);

            var defPs = GetLegacyConfig();
            // Assigned unconditionally so the field holds the plain legacy offset before the
            // guarded write that adds OffsetsInnerContours.
            Configuration.NozzleOffsetHoleAdd = defPs.NozzleOffsetHole;

            this.SetValueIfAllowed(ref Configuration.NozzleOffsetHoleAdd, defPs.NozzleOffsetHole + OffsetsInnerContours,
                allowedSettings, "NozzleOffsetHoleAdd");

            SetInfill();

            if (IsExternalMaterial)
            {
                // Speed and feed scale as percentages, so a SupportPrintSpeed of 80 gives 80% of
                // the legacy speed. The increment is divided by density instead, so a
                // SupportSurfaceDensity of 50 doubles the legacy SS_InfillIncrement.
                this.SetValueIfAllowed(ref Configuration.SB_Speed, defPs.SB_Speed * SupportPrintSpeed / 100, allowedSettings, "SB_Speed");
                this.SetValueIfAllowed(ref Configuration.SB_Feed, defPs.SB_Feed * SupportFlowRatio / 100f, allowedSettings, "SB_Feed");
                this.SetValueIfAllowed(ref Configuration.SS_InfillIncrement, defPs.SS_InfillIncrement * 100f / SupportSurfaceDensity, allowedSettings,
                    "SS_InfillIncrement");
            }

            if (Configuration.EnableSupport)
            {
                // Contour offset and shrinkage compensation are added to the user-visible XyGap.
                // This is the exact inverse of the subtraction in ResetSupportParams.
                Configuration.SB_HorizontalSpace = XyGap + defPs.SL_ContourOffset + defPs.ShrinkageCompensation;
            }

            SetRaft();
            SetFirstLayer();
            SetFirstLayerForNoRaft();
        }

        protected override void SetRaft()
        {
            base.SetRaft();

            var defPs = GetLegacyConfig();

            if (Configuration.EnableRaft)
            {
                // Each raft speed is a percentage of its legacy value, so a RaftPrintSpeed of 120
                // gives 120%.
                Configuration.RB_Speed = defPs.RB_Speed * RaftPrintSpeed / 100;
                Configuration.R2_Speed = defPs.R2_Speed * RaftPrintSpeed / 100;
                Configuration.RG_Speed = defPs.RG_Speed * RaftPrintSpeed / 100;
                Configuration.RS_Speed = defPs.RS_Speed * RaftPrintSpeed / 100;
                // The increment scales by (200 - RaftDensity) / 100. A density of 100 keeps the
                // legacy increment, 150 halves it and 50 multiplies it by 1.5.
                Configuration.RG_Increment = defPs.RG_Increment * (200 - RaftDensity) / 100f;
                Configuration.RS_Increment = defPs.RS_Increment * (200 - RaftDensity) / 100f;
            }
        }

        protected override void SetFirstLayer()
        {
            // There is no base call: every FL and FLNR feed, speed and increment is recomputed
            // here from legacy values with the same percentages.
            var defPs = GetLegacyConfig();
            Configuration.FL_ContourFeed = defPs.FL_ContourFeed * FirstLayerFlowRatio / 100f;
            Configuration.FLNR_ContourFeed = defPs.FLNR_ContourFeed * FirstLayerFlowRatio / 100f;
            Configuration.FL_InfillFeed = defPs.FL_InfillFeed * FirstLayerFlowRatio / 100f;
            Configuration.FLNR_InfillFeed = defPs.FLNR_InfillFeed * FirstLayerFlowRatio / 100f;
            Configuration.FL_SupportFeed = defPs.FL_SupportFeed * FirstLayerFlowRatio / 100f;
            Configuration.FL_ContourSpeed = defPs.FL_ContourSpeed * FirstLayerPrintSpeed / 100;
            Configuration.FLNR_ContourSpeed = defPs.FLNR_ContourSpeed * FirstLayerPrintSpeed / 100;
            Configuration.FL_InfillSpeed = defPs.FL_InfillSpeed * FirstLayerPrintSpeed / 100;
            Configuration.FLNR_InfillSpeed = defPs.FLNR_InfillSpeed * FirstLayerPrintSpeed / 100;
            // Uses the same 200-minus-density rule as the raft increments, so a FirstLayerDensity
            // of 100 leaves the legacy value unchanged.
            Configuration.FL_InfillIncrement = defPs.FL_InfillIncrement * (200 - FirstLayerDensity) / 100f;
            Configuration.FLNR_InfillIncrement = defPs.FLNR_InfillIncrement * (200 - FirstLayerDensity) / 100f;
        }

        protected override void SetInfill()
        {
            var defPs = GetLegacyConfig();

            // Densities of 0 and 100 both give an increment of 0 and return before the formula, so
            // the division by InfillDensity never sees 0.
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

            // The formula interpolates between two fixed points. A density of 90 returns the
            // legacy IV_InfillIncrement, because ts is tmpRti*10/90 and the factor is 1. A density
            // of 10 always returns 10, because ts is tmpRti and the factor 1 + p equals 10/tmpRti.
            // With a legacy value of 1 and a density of 50: tmpRti is 9, p is about 0.111, ts is
            // 1.8, the factor is about 1.056, and the result is about 1.9.
            var tmpRti = defPs.IV_InfillIncrement * 9f;
            var p = 10f / tmpRti - 1f;
            var ts = tmpRti * 10f / InfillDensity;
            Configuration.IV_InfillIncrement = ts * (1f + p * (90f - InfillDensity) / 80f);
        }

        public override void ResetExternalMaterialSettings()
        {
            base.ResetExternalMaterialSettings();

            var defPs = GetLegacyConfig();
            ExtruderTemperature = (uint)defPs.TempExtruder;
            PlatformTemperature = (uint)defPs.TempBed;
            RetractionDistance = defPs.R_Back;
            // The uint cast binds to R_BackSpeed before the division, so this is integer division
            // and truncates: 1000 becomes 16.
            RetractionSpeed = (uint)defPs.R_BackSpeed / 60;
            SupportTemperature = defPs.SupportTempExtruder;
            AntiWarpingRing = defPs.SS_AntiWarpingRing_Enable;
            // SupportDensity is only reset when AutomaticSupport is true; otherwise it keeps its
            // current value.
            if (AutomaticSupport) SupportDensity = defPs.SB_InfillIncrement;
            SupportSurfaceLayers = defPs.SS_Quantity;
        }

        public override void ResetSupportParams(bool leaveSupportAngle = false)
        {
            var defPs = GetLegacyConfig();
            // Subtracting contour offset and shrinkage compensation gives the XyGap that makes
            // ReadDefaultConfig reproduce the legacy SB_HorizontalSpace.
            XyGap = defPs.SB_HorizontalSpace - (defPs.SL_ContourOffset + defPs.ShrinkageCompensation);
            ZGap = defPs.SB_VerticalSpaceTop;
            SupportDensity = defPs.SB_InfillIncrement;
        }

        public override void ResetRaftParams(bool raftEnabled = true)
        {
            base.ResetRaftParams(raftEnabled);

            var defPs = GetLegacyConfig();
            RaftPlatformGap = defPs.RB_Height;
            // One base layer plus the three legacy quantities, so quantities of 2, 1 and 3 give 7
            // raft layers.
            RaftLayers = 1 + defPs.RS_Quantity + defPs.R2_Quantity + defPs.RG_Quantity;
            BrimWidth = defPs.BRM_Quantity;
            BrimOffset = defPs.BRM_Offset;
        }

        public override void ResetFirstLayerParams()
        {
            base.ResetFirstLayerParams();

            var defPs = GetLegacyConfig();
            FirstLayerGap = defPs.FL_ModelSpace;
        }

        public override void ResetAdvancedParams(bool leaveSupportAngle = false, bool leaveRaftEnabledSetting = false)
        {
            base.ResetAdvancedParams(leaveSupportAngle, leaveRaftEnabledSetting);

            var defPs = GetLegacyConfig();
            PerimeterCount = defPs.SHELL_PERIMETER_COUNT;
            PrintBottom = defPs.SHELL_BOTTOM;
            // These values overwrite whatever the base reset assigned to the same properties,
            // because they run after it.
            MaxWallThickness = defPs.VS_MaxWallThickness;
        }

        /// <summary>
        /// Read from a freshly built legacy config rather than from the current Configuration.
        /// </summary>
        public override float GetSliceThickness() => GetLegacyConfig().SliceThickness;
    }
}
