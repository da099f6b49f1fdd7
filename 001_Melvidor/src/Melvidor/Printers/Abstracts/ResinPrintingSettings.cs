/*
 * Holds resin printer settings and moves them back and forth between this object and the
 * ResinConfiguration and Configuration objects. The constructor first sets generic print defaults,
 * taking the item flagged IsDefault from each option list. It then loads the Resin-prefixed
 * properties from ResinConfiguration. ReadConfig writes those properties back and then derives
 * three values on Configuration from the result. A material table maps each group name to the
 * names under it; PrintingProfiles walks it down from the selected group and
 * GetMaterialGroupForMaterial walks it up from a material. Support is hidden from the reflected
 * property list and CheckSupport always returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Melvidor.Configuration;
using Melvidor.Configuration.Interfaces.Configurations;
using StringTable = StringResources.StringTable;

namespace Melvidor.Printers.Abstracts
{
    /// <summary>
    /// Marked Serializable so instances can be serialized; derived printer classes supply the
    /// option lists, such as LayerThicknesses, that the constructor reads.
    /// </summary>
    [Serializable]
    public abstract class ResinPrintingSettings : PrintSettings
    {
        /// <summary>
        /// Pushes the current Resin-prefixed settings into ResinConfiguration, one property to one
        /// configuration member, in the reverse direction of the constructor's loading.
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

            // These three reads must stay after all the assignments above, so that anything
            // ResinConfiguration derives from the newly written settings is seen here; moving them
            // first would copy stale values into Configuration.
            Configuration.SliceThickness = ResinConfiguration.SliceThickness;
            // SimplifyPolygonModel gets the result of calling ModelSimplifyDistance at this
            // moment, not the method itself, so later changes to ResinConfiguration only reach it
            // after another ReadConfig.
            Configuration.SimplifyPolygonModel = ResinConfiguration.ModelSimplifyDistance();
            Configuration.SL_ContourOffset = ResinConfiguration.SimplifyOffset;
        }

        /// <summary>
        /// Sets the generic defaults first and then loads the resin-specific values, so a new
        /// instance starts from whatever ResinConfiguration currently holds rather than from fixed
        /// numbers.
        /// </summary>
        public ResinPrintingSettings()
        {
            // Each option is chosen as the first element flagged IsDefault, falling back to the
            // first element. If the list is empty, First throws InvalidOperationException, so
            // every option list must have at least one entry before construction.
            LayerThickness = LayerThicknesses.FirstOrDefault(lt => lt.IsDefault) ?? LayerThicknesses.First();

            AutomaticFanSpeedEnabled = true;
            Bridges = true;
            FanSpeed = 20;
            Infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
            InfillDensity = 50;
            InfillPattern = 0;
            OffsetsInnerContours = 0;
            OffsetsOuterContours = 0;
            // Same default rule applied to the printer's profile list: with no profile flagged
            // IsDefault the first one wins, and an empty Printer.Elements makes construction
            // throw.
            PrintingProfile = Printer.Elements.FirstOrDefault(pp => pp.IsDefault) ?? Printer.Elements.First();
            SeamType = 0;
            Quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
            SupportLite = false;
            OptimizeSupport = false;
            AutomaticSupport = false;
            Angle = 50f;
            NozzleDiameter = NozzleDiameters.FirstOrDefault(nd => nd.IsDefault) ?? NozzleDiameters.First();

            ShellBottomLayers = Configuration.SHELL_BOTTOM_LAYERS;

            // From here on each Resin-prefixed property is loaded from the ResinConfiguration
            // member of the same meaning, matching the pairs written by ReadConfig.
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
            // Starts as a new empty list instead of being read from configuration, so each
            // instance owns its own list and no two instances share one.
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
        /// Returns the base reflected properties minus the one named exactly Support. The match is
        /// by name and case-sensitive, so renaming that property in the base class would let it
        /// through again.
        /// </summary>
        public override PropertyInfo[] GetPropertiesInfo()
        {
            // Where runs lazily, and ToArray forces it, so the result is a fixed array taken at
            // call time.
            var properties = base.GetPropertiesInfo().Where(p => p.Name != "Support");
            return properties.ToArray();
        }

        /// <summary>
        /// Support checking is switched off for resin printing; this fits with the Support property
        /// being hidden above.
        /// </summary>
        protected override bool CheckSupport() => false;

        /// <summary>
        /// Each access builds a new dictionary of localized strings. Keys are group names and
        /// values are the names listed under that group. Many listed names are themselves keys
        /// further down, for example the first entry lists the keys of the next three entries, so
        /// the table forms a hierarchy of groups. Because the collection initializer calls Add, two
        /// keys that resolve to the same text would throw ArgumentException when the property is
        /// read.
        /// </summary>
        public override Dictionary<string, string[]> MaterialsInGroupsResin =>
            new Dictionary<string, string[]>
            {
                {
                    StringTable.GetMessage(408), new[]
                    {
                        StringTable.GetMessage(460), StringTable.GetMessage(24944), StringTable.GetMessage(23730),
                        StringTable.GetMessage(47522), StringTable.GetMessage(47532), StringTable.GetMessage(47542),
                        StringTable.GetMessage(47552), StringTable.GetMessage(47562), StringTable.GetMessage(47572),
                        StringTable.GetMessage(47582), StringTable.GetMessage(47592), StringTable.GetMessage(47602),
                        StringTable.GetMessage(47612), StringTable.GetMessage(47622)
                    }
                },
                {
                    StringTable.GetMessage(460), new[]
                    {
                        StringTable.GetMessage(26926), StringTable.GetMessage(25402), StringTable.GetMessage(25130),
                        StringTable.GetMessage(46122), StringTable.GetMessage(47632), StringTable.GetMessage(47642),
                        StringTable.GetMessage(47652), StringTable.GetMessage(47662), StringTable.GetMessage(47672),
                        StringTable.GetMessage(47682), StringTable.GetMessage(47692), StringTable.GetMessage(47702),
                        StringTable.GetMessage(47712), StringTable.GetMessage(47722), StringTable.GetMessage(47732),
                        StringTable.GetMessage(47742), StringTable.GetMessage(25506)
                    }
                },
                {
                    StringTable.GetMessage(24944), new[]
                    {
                        StringTable.GetMessage(27202), StringTable.GetMessage(25422), StringTable.GetMessage(25452),
                        StringTable.GetMessage(28682), StringTable.GetMessage(47752), StringTable.GetMessage(47762)
                    }
                },
                {
                    StringTable.GetMessage(23730), new[]
                    {
                        StringTable.GetMessage(25196), StringTable.GetMessage(28612), StringTable.GetMessage(28620),
                        StringTable.GetMessage(29602), StringTable.GetMessage(47772), StringTable.GetMessage(47782)
                    }
                },
                {
                    StringTable.GetMessage(16188), new[] { StringTable.GetMessage(24916) }
                },
                {
                    StringTable.GetMessage(24916), new[] { StringTable.GetMessage(16188), StringTable.GetMessage(47792) }
                },
                {
                    StringTable.GetMessage(26926), new[] { StringTable.GetMessage(26334) }
                },
                {
                    StringTable.GetMessage(26334), new[]
                    {
                        StringTable.GetMessage(25236), StringTable.GetMessage(27526), StringTable.GetMessage(29876)
                    }
                },
                {
                    StringTable.GetMessage(25402), new[]
                    {
                        StringTable.GetMessage(27916), StringTable.GetMessage(28086), StringTable.GetMessage(30418),
                        StringTable.GetMessage(30614), StringTable.GetMessage(26254), StringTable.GetMessage(28802),
                        StringTable.GetMessage(30784), StringTable.GetMessage(28864), StringTable.GetMessage(25262),
                        StringTable.GetMessage(28990), StringTable.GetMessage(30116), StringTable.GetMessage(30360),
                        StringTable.GetMessage(29060), StringTable.GetMessage(30296), StringTable.GetMessage(30548),
                        StringTable.GetMessage(30180)
                    }
                },
                {
                    StringTable.GetMessage(25130), new[]
                    {
                        StringTable.GetMessage(27638), StringTable.GetMessage(25288), StringTable.GetMessage(27858),
                        StringTable.GetMessage(31042), StringTable.GetMessage(27686)
                    }
                },
                {
                    StringTable.GetMessage(27202), new[] { StringTable.GetMessage(26168) }
                },
                {
                    StringTable.GetMessage(25422), new[]
                    {
                        StringTable.GetMessage(25886), StringTable.GetMessage(26004), StringTable.GetMessage(26086)
                    }
                },
                {
                    StringTable.GetMessage(25452), new[] { StringTable.GetMessage(26168) }
                },
                {
                    StringTable.GetMessage(46122), new[] { StringTable.GetMessage(26168) }
                },
                {
                    StringTable.GetMessage(25196), new[] { StringTable.GetMessage(26168) }
                },
                {
                    StringTable.GetMessage(28612), new[] { StringTable.GetMessage(26168) }
                },
                {
                    StringTable.GetMessage(28620), new[] { StringTable.GetMessage(26168) }
                },
                {
                    StringTable.GetMessage(29602), new[] { StringTable.GetMessage(26168) }
                },
                {
                    StringTable.GetMessage(28682), new[] { StringTable.GetMessage(26168) }
                },
                {
                    StringTable.GetMessage(25236), new[] { StringTable.GetMessage(26168) }
                },
                {
                    StringTable.GetMessage(27526), new[] { StringTable.GetMessage(26168) }
                },
                {
                    StringTable.GetMessage(27916), new[] { StringTable.GetMessage(26168) }
                },
                {
                    StringTable.GetMessage(28086), new[] { StringTable.GetMessage(26168) }
                },
                {
                    StringTable.GetMessage(30418), new[] { StringTable.GetMessage(26168) }
                },
                {
                    StringTable.GetMessage(30614), new[]
                    {
                        StringTable.GetMessage(29124), StringTable.GetMessage(29210), StringTable.GetMessage(29258),
                        StringTable.GetMessage(26282)
                    }
                }
            };

        /// <summary>
        /// Keeps the printer profiles whose Id appears in the list under the selected material
        /// group. The dictionary indexer throws KeyNotFoundException when MaterialGroup.Id is not
        /// one of the table's keys. The lambda reads MaterialsInGroupsResin once per profile, so
        /// the table is rebuilt for each element tested.
        /// </summary>
        public override IEnumerable<IPrintingProfile> PrintingProfiles => Printer.Elements.Where(pp => MaterialsInGroupsResin[MaterialGroup.Id].Contains(pp.Id));
        /// <summary>
        /// Reverse lookup that returns the first key whose list contains materialId, or null when
        /// no list does. A name listed under several groups, like the single entry shared by many
        /// of the one-item lists, resolves to whichever of those keys the enumeration reaches
        /// first, so the order of entries in the table decides the answer.
        /// </summary>
        public override string GetMaterialGroupForMaterial(string materialId) => MaterialsInGroupsResin.Where(m => m.Value.Contains(materialId)).Select(m => m.Key).FirstOrDefault();
    }
}
