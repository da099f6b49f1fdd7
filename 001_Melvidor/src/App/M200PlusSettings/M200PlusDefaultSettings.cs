/*
 * Builds the default print settings for the M200+. The constructor records the names of the
 * settings it defaults, then assigns each one, mostly by taking the option flagged IsDefault from
 * each option list and falling back to an id or the first entry. ReadConfig passes those names to
 * ReadDefaultConfig, and LoadDefault returns a fresh instance. The remaining overrides fix the
 * material groups, filter support materials and drop MaterialGroups from property reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Materials;
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;

namespace App.M200PlusSettings
{
    public class M200PlusDefaultSettings : PrintSettings
    {
        /// <summary>
        /// Every property the constructor assigns appears once in this list, so a newly defaulted
        /// setting needs its name added here for ReadConfig to cover it.
        /// </summary>
        private readonly List<string> defaultConfigNames;

        public M200PlusDefaultSettings()
        {
            defaultConfigNames = new List<string>()
            {
                "Quality",
                "OuterWallsNumber",
                "ShellBottomLayers",
                "InfillDensity",
                "OffsetsOuterContours",
                "OffsetsInnerContours",
                "NozzleDiameter",
                nameof(AvoidOverhangs),
                "Bridges",
                "Angle",
                "SupportLite",
                "PrintingProfile",
                "LayerThickness",
                "FanSpeed",
                "Infill",
                "AutomaticFanSpeedEnabled",
                "OptimizeSupport",
                "SeamType",
                "AutomaticSupport",
                "SurfaceLayersTop",
                "SurfaceLayersBottom",
                "AutoScaleModelsEnabled",
                "ModelAutoScaleX",
                "ModelAutoScaleY",
                "ModelAutoScaleZ"
            };

            // Each chain prefers the IsDefault option and otherwise takes the first one; First
            // throws InvalidOperationException if the option list is empty.
            PrintingProfile = PrintingProfiles.FirstOrDefault(pp => pp.IsDefault) ?? PrintingProfiles.First();
            // If no nozzle is flagged default, the one with Id "0.4" is chosen before falling back
            // to the first entry.
            NozzleDiameter = NozzleDiameters.FirstOrDefault(nd => nd.IsDefault) ?? NozzleDiameters.FirstOrDefault(nd => nd.Id == "0.4") ?? NozzleDiameters.First();
            // In the same way, when no layer thickness is flagged default but one has Id "0.19",
            // that one is used.
            LayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault) ?? LayerThicknesses.FirstOrDefault(lt => lt.Id == "0.19") ?? LayerThicknesses.First();
            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
            AutomaticFanSpeedEnabled = true;
            AutomaticSupport = true;
            Bridges = false;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
            OffsetsInnerContours = 0.0f;
            OffsetsOuterContours = 0.0f;
            OuterWallsNumber = Configuration.SL_ContourQuantity;
            SeamType = SeamPositionMode.Aligned;
            AvoidOverhangs = true;
            SupportLite = false;
            OptimizeSupport = false;
            Angle = Configuration.SB_DefaultAngle;
            ShellBottomLayers = Configuration.SHELL_BOTTOM_LAYERS;
            SurfaceLayersTop = SurfaceLayersTopOptions.FirstOrDefault(s => s.IsDefault) ?? SurfaceLayersTopOptions.First();
            SurfaceLayersBottom = SurfaceLayersBottomOptions.FirstOrDefault(s => s.IsDefault) ?? SurfaceLayersBottomOptions.First();
            // This reads PrintingProfile, so it has to stay after the assignment at the top of the
            // constructor.
            AutoScaleModelsEnabled = PrintingProfile.IsMetal || IsHighTemp;
            ModelAutoScaleX = Configuration.ModelAutoScaleFactorX;
            ModelAutoScaleY = Configuration.ModelAutoScaleFactorY;
            ModelAutoScaleZ = Configuration.ModelAutoScaleFactorZ;
        }

        public override void ReadConfig() => ReadDefaultConfig(defaultConfigNames);

        public override PrintSettings LoadDefault() => new M200PlusDefaultSettings();

        public override string GetRegKey() => "M200+";

        /// <summary>
        /// Each read builds a new array of groups.
        /// </summary>
        public override IEnumerable<IMaterialGroup> MaterialGroups => new MaterialGroup[] {
            new MaterialGroup("0.4", "ABS_HT", false),
            new MaterialGroup("0.4_BASIC", "ABS_HT_PLUS", true),
            new MaterialGroup("0.28", "LQ_ABS_HT", false),
            new MaterialGroup("0.6", "ABS_HT_XL", false)
        };

        /// <summary>
        /// Only entries with keys 17, 19, 22 and 23 are kept; a listed key that is absent from
        /// AllSupportMaterials is simply missing from the result.
        /// </summary>
        public override Dictionary<int, string> SupportMaterials =>
            AllSupportMaterials
                .Where(x => new List<int>() { 17, 19, 22, 23 }.Contains(x.Key))
                .ToDictionary(x => x.Key, t => t.Value);

        /// <summary>
        /// MaterialGroups is removed from the reflected properties, so it is not handled like an
        /// ordinary setting.
        /// </summary>
        public override PropertyInfo[] GetPropertiesInfo() => base.GetPropertiesInfo().Where(p => p.Name != "MaterialGroups").ToArray();

        /// <summary>
        /// This returns false only when Angle is within 0.001 of 100. For example, Angle 100 gives
        /// false and 99.5 gives true.
        /// </summary>
        protected override bool CheckSupport() => !(Math.Abs(Angle - 100f) < 0.001);
    }
}
