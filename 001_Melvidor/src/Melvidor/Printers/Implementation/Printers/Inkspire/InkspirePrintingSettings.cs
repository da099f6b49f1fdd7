/*
 * Holds the Inkspire resin printer's print settings and moves resin values between these
 * properties and ResinConfiguration. The constructor fills each selectable option with its
 * default-flagged entry and copies resin values out of ResinConfiguration. ReadConfig writes those
 * values back and then derives the slicing Configuration from the updated resin configuration.
 * Material groups and printing profiles come from a fixed table of parent ids to child ids,
 * filtered by the ids in Printer.Elements.
 */
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Melvidor.Printers.Implementation.Printers.Inkspire
{
    /// <summary>
    /// Marked serializable so the settings can be stored and restored through the base
    /// PrintSettings machinery.
    /// </summary>
    [Serializable]
    public class InkspirePrintingSettings : PrintSettings
    {
        /// <summary>
        /// Each list-backed option takes the entry flagged IsDefault, falling back to the first
        /// entry; First throws if a list is empty. Resin values are copied from ResinConfiguration,
        /// so a new instance reflects whatever that configuration currently holds.
        /// </summary>
        public InkspirePrintingSettings() : base()
        {
            LayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault) ?? LayerThicknesses.First();
            AutomaticFanSpeedEnabled = true;
            Bridges = true;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
            InfillPattern = 0;
            OffsetsInnerContours = 0f;
            OffsetsOuterContours = 0f;
            OuterWallsNumber = 1;
            // Printer.Elements also supplies the ids that MaterialGroups and PrintingProfiles
            // match against the material table.
            PrintingProfile = Printer.Elements.FirstOrDefault(pp => pp.IsDefault) ?? Printer.Elements.First();
            RandomSeam = false;
            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
            SupportLite = false;
            OptimizeSupport = false;
            Angle = 50f;
            NozzleDiameter = NozzleDiameters.FirstOrDefault(nd => nd.IsDefault) ?? NozzleDiameters.First();
            ShellBottomLayers = Configuration.SHELL_BOTTOM_LAYERS;
            ResinAdditionalSupportDisplayTime = ResinConfiguration.AdditionalSupportDisplayTime;
            ResinBottomLayerDisplayTime = ResinConfiguration.FirstLayerDisplayTime;
            ResinBottomLayersCount = ResinConfiguration.NumberOfFirstLayers;
            ResinBottomLinearTransitionNumber = ResinConfiguration.BottomLinearTransitionNumber;
            ResinLightIntensity = ResinConfiguration.LightIntensity;
            ResinEnableCrossSupport = ResinConfiguration.EnableCrossSupport;
            ResinEnableSupportAdditionalDisplayTime = ResinConfiguration.EnableAdditionalSupportDisplayTime;
            ResinLayerBlankingTime = ResinConfiguration.LayerBlankingTime;
            ResinDelayAfterMoveDown = ResinConfiguration.DelayAfterMoveDown;
            ResinDelayMoveCompensation = ResinConfiguration.DelayMoveCompensation;
            ResinLayerDisplayTime = ResinConfiguration.LayerDisplayTime;
            // Starts empty rather than being copied from ResinConfiguration, and ReadConfig does
            // not write it back.
            ResinLayerThicknessesDisplayTime = new List<LayerThicknessDisplayTime>();
            ResinLiftModelHeight = ResinConfiguration.LiftModelHeight;
            ResinEnableRaft = ResinConfiguration.EnableRaft;
            ResinRaftHeight = ResinConfiguration.RaftHeight;
            ResinRaftOffset = ResinConfiguration.RaftOffset;
            ResinShouldLiftModel = ResinConfiguration.ShouldLiftModel;
            ResinZLiftDistance = ResinConfiguration.LiftDistance;
            ResinZLiftFeedRate = ResinConfiguration.ZLiftFeedRate;
            ResinFastZLiftDistance = ResinConfiguration.FastLiftDistance;
            ResinFastZLiftFeedRate = ResinConfiguration.FastZLiftFeedRate;
            ResinFastZLiftRetractDistance = ResinConfiguration.FastLiftRetractDistance;
            ResinFastZLiftRetractRate = ResinConfiguration.FastZLiftRetractRate;
            ResinZLiftRetractRate = ResinConfiguration.ZLiftRetractRate;
            ResinEnableWiper = ResinConfiguration.EnableWiper;
            ResinWiperEveryNLayer = ResinConfiguration.WiperEveryNLayer;
            ResinWiperSpeed = ResinConfiguration.WiperSpeed;
            ResinAntiAliasing = ResinConfiguration.AntiAliasing;
            ResinAntiAliasingLevel = ResinConfiguration.AntiAliasingLevel;
            ResinXCorrection = ResinConfiguration.XCorrection;
            ResinYCorrection = ResinConfiguration.YCorrection;
            ResinEnableHollow = ResinConfiguration.EnableHollow;
            ResinHollowThickness = ResinConfiguration.HollowThickness;
            ResinInfillDensity = ResinConfiguration.InfillDensity;
            ResinSlicingQuality = ResinConfiguration.SlicingQuality;
        }

        /// <summary>
        /// Pushes each resin property into ResinConfiguration, mirroring the assignments the
        /// constructor copies from it.
        /// </summary>
        public override void ReadConfig()
        {
            ResinConfiguration.AdditionalSupportDisplayTime = ResinAdditionalSupportDisplayTime;
            ResinConfiguration.FirstLayerDisplayTime = ResinBottomLayerDisplayTime;
            ResinConfiguration.NumberOfFirstLayers = ResinBottomLayersCount;
            ResinConfiguration.BottomLinearTransitionNumber = ResinBottomLinearTransitionNumber;
            ResinConfiguration.LightIntensity = ResinLightIntensity;
            ResinConfiguration.EnableCrossSupport = ResinEnableCrossSupport;
            ResinConfiguration.EnableAdditionalSupportDisplayTime = ResinEnableSupportAdditionalDisplayTime;
            ResinConfiguration.LayerBlankingTime = ResinLayerBlankingTime;
            ResinConfiguration.DelayAfterMoveDown = ResinDelayAfterMoveDown;
            ResinConfiguration.DelayMoveCompensation = ResinDelayMoveCompensation;
            ResinConfiguration.LayerDisplayTime = ResinLayerDisplayTime;
            ResinConfiguration.LiftModelHeight = ResinLiftModelHeight;
            ResinConfiguration.EnableRaft = ResinEnableRaft;
            ResinConfiguration.RaftHeight = ResinRaftHeight;
            ResinConfiguration.RaftOffset = ResinRaftOffset;
            ResinConfiguration.ShouldLiftModel = ResinShouldLiftModel;
            ResinConfiguration.LiftDistance = ResinZLiftDistance;
            ResinConfiguration.ZLiftFeedRate = ResinZLiftFeedRate;
            ResinConfiguration.FastLiftDistance = ResinFastZLiftDistance;
            ResinConfiguration.FastZLiftFeedRate = ResinFastZLiftFeedRate;
            ResinConfiguration.FastLiftRetractDistance = ResinFastZLiftRetractDistance;
            ResinConfiguration.FastZLiftRetractRate = ResinFastZLiftRetractRate;
            ResinConfiguration.ZLiftRetractRate = ResinZLiftRetractRate;
            ResinConfiguration.EnableWiper = ResinEnableWiper;
            ResinConfiguration.WiperEveryNLayer = ResinWiperEveryNLayer;
            ResinConfiguration.WiperSpeed = ResinWiperSpeed;
            ResinConfiguration.AntiAliasing = ResinAntiAliasing;
            ResinConfiguration.AntiAliasingLevel = ResinAntiAliasingLevel;
            ResinConfiguration.XCorrection = ResinXCorrection;
            ResinConfiguration.YCorrection = ResinYCorrection;
            ResinConfiguration.EnableHollow = ResinEnableHollow;
            ResinConfiguration.HollowThickness = ResinHollowThickness;
            ResinConfiguration.InfillDensity = ResinInfillDensity;
            ResinConfiguration.SlicingQuality = ResinSlicingQuality;

            // These reads must come after the assignments above, so the slice thickness, simplify
            // distance and contour offset are taken from ResinConfiguration after it has been
            // updated.
            Configuration.SliceThickness = ResinConfiguration.SliceThickness;
            Configuration.SimplifyPolygonModel = ResinConfiguration.ModelSimplifyDistance();
            Configuration.SL_ContourOffset = ResinConfiguration.SimplifyOffset;
        }
        /// <summary>
        /// The "default" is a fresh instance, so its resin values are the current
        /// ResinConfiguration values, not fixed constants.
        /// </summary>
        public override PrintSettings LoadDefault()
        {
            return new InkspirePrintingSettings();
        }
        /// <summary>
        /// Path under which these settings are stored; it is separate from other printers' keys.
        /// </summary>
        public override string GetRegKey() => "Printing/Inkspire";
        /// <summary>
        /// RandomSeam is dropped from the reported properties, so code that walks GetPropertiesInfo
        /// never sees it, even though the constructor still sets it.
        /// </summary>
        public override PropertyInfo[] GetPropertiesInfo() => base.GetPropertiesInfo().Where(p => p.Name != nameof(RandomSeam)).ToArray();
        /// <summary>
        /// Always reports false for this printer.
        /// </summary>
        protected override bool CheckSupport()
        {
            return false;
        }
        /// <summary>
        /// Flattens the table into (parent, child id) pairs, keeps pairs whose child id matches an
        /// Id in Printer.Elements, and groups them by parent key, so each parent yields at most one
        /// group however many children match. Each key is then looked up among the seven named
        /// groups, and keys with no entry there, such as "Ia10" or "5232", drop out as null. For
        /// example, if Printer.Elements contains "E442", the pair ("22470", "E442") survives and
        /// yields the Castable group.
        /// </summary>
        public override IEnumerable<Materials.IMaterialGroup> MaterialGroups =>
            MaterialsInGroupsResin
                .SelectMany(materialsInGroups => materialsInGroups.Value, (materialsInGroups, materialId) => new { materialsInGroups, materialId })
                .Where(a => Printer.Elements.Select(mat => mat.Id).Contains(a.materialId))
                .GroupBy(a => a.materialsInGroups.Key, a => a.materialsInGroups)
                .Select(g => new MaterialGroup[] {
                    new MaterialGroup("P3mnfs", "Alloy", true),
                    new MaterialGroup("3001", "Blend", false),
                    new MaterialGroup("22470", "Castable", false),
                    new MaterialGroup("5000", "Durable", false),
                    new MaterialGroup("1704", "Ceramic", false),
                    new MaterialGroup("1700", "Standard", false),
                    new MaterialGroup("3706", "Tough", false)
                }.FirstOrDefault(mg => mg.Id == g.Key))
                .Where(mg => mg != null);

        /// <summary>
        /// Maps a parent id to the ids listed under it. Some ids are both a child and a key, such
        /// as "3001" under "P3mnfs", and "1704" and "1700" list each other. A new dictionary is
        /// built on every get.
        /// </summary>
        public override Dictionary<string, string[]> MaterialsInGroupsResin
        {
            get
            {
                return new Dictionary<string, string[]>
                {
                    { "P3mnfs", new [] { "3001", "22470", "5000", "E319", "DDPv", "Ia50", "K44s", "Kn50", "LS30", "MM40", "MM70", "MM75", "MX60", "MX70" } },
                    { "3001", new [] { "3706", "5232", "E512", "ITl9", "IaiS", "INl8", "INle", "INlt", "INos", "INtl", "INtx", "INVt", "INxs", "INxt", "P74k", "P404", "MM50" } },
                    { "22470", new [] { "E442", "Ia70", "K3Hk", "KN97", "L3Ey", "MM30" } },
                    { "5000", new [] { "5614", "E110", "DDPB", "KN98", "K4Hk", "K4Nk" } },
                    { "1704", new [] { "1700" } },
                    { "1700", new [] { "1704", "E262" } },
                    { "3706", new [] { "Ia10" } },
                    { "Ia10", new[] { "E104", "E376", "Ia30" } },
                    { "5232", new[] { "E502", "K43k", "KP36", "Ka64", "I3n5", "5200", "MZpK", "L2Ey", "MM10", "Mz10", "Mz40", "MZ10", "MZ30", "MZ40", "MZs0", "MZw0" } },
                };
            }
        }
        /// <summary>
        /// Returns the elements whose Id appears under the current MaterialGroup.Id. The indexer
        /// throws KeyNotFoundException if that id is not a key in the table.
        /// </summary>
        public override IEnumerable<IPrintingProfile> PrintingProfiles
        {
            get
            {
                return Printer.Elements.Where(pp => MaterialsInGroupsResin[MaterialGroup.Id].Contains(pp.Id));
            }
        }
        /// <summary>
        /// Returns the first key whose list contains the id, or null if none does. For example,
        /// "1700" gives "1704", and "3706" gives "3001". An id that appears only as a key, like
        /// "P3mnfs", gives null.
        /// </summary>
        public override string GetMaterialGroupForMaterial(string materialId)
        {
            return MaterialsInGroupsResin.Where(m => m.Value.Contains(materialId)).Select(m => m.Key).FirstOrDefault();
        }
    }
}
