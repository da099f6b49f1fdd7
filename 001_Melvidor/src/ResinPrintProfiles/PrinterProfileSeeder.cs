/*
 * Builds a fixed set of resin printing profiles and attaches them to a printer that the caller
 * supplies. For each profile, PopulatePrintingProfiles creates a nested chain of elements:
 * profile, nozzle diameter, layer thickness, quality and infill. The captions for these elements
 * come from StringResources.StringTable.GetMessage by numeric id. The innermost infill node of
 * each chain carries a ResinConfiguration produced by one of the seven static factory methods
 * below. Each factory builds a new configuration from an object initializer, so no configuration
 * instance is shared between infill nodes. The seven factories differ only in a few timing,
 * motion, slice-thickness and wiper values, and every other value is identical across them.
 */
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;

namespace ResinPrintProfiles
{
    using Infill = Melvidor.Configuration.Implementations.Configurations.Infill;
    /// <summary>
    /// Holds no state and has only static members, so a call needs no instance and each call builds
    /// its own element objects.
    /// </summary>
    public class PrinterProfileSeeder
    {
        /// <summary>
        /// Appends five profiles to printer.Elements in a fixed order, and each profile is paired
        /// with one configuration factory. Each chain is assembled from the inside out, and a
        /// profile is added to the printer only after its whole subtree is linked. Nothing is
        /// cleared first, so calling this twice on one printer adds the five profiles again. A null
        /// printer throws at the first printer.Elements access, after the first chain has been
        /// built.
        /// </summary>
        public static void PopulatePrintingProfiles(IPrinter printer)
        {
            // Of the five profiles, only this one passes true as its last constructor argument,
            // and all five pass 0.0 as the fourth.
            IPrintingProfile profile = new PrintingProfile(StringResources.StringTable.GetMessage(29124), StringResources.StringTable.GetMessage(29132), StringResources.StringTable.GetMessage(29178), 0.0, true);
            // The nozzle-diameter, layer-thickness and quality captions use the same message ids
            // in the next two profiles. The first three chains therefore differ only in their
            // profile text and in the configuration on the infill node.
            INozzleDiameter nozzleDiameter = new NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(25968), true);
            ILayerThickness layerThickness = new LayerThickness(StringResources.StringTable.GetMessage(25978), StringResources.StringTable.GetMessage(25988), true);
            IQuality quality = new Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), true);
            // Infill resolves to the alias declared inside the namespace above the class. In every
            // chain of this method, the quality and infill nodes both take message id 460 as their
            // first argument.
            IInfill infill = new Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), true, CreateStandardResinConfiguration());
            // Linking runs from the inside out: infill into quality, quality into layer thickness,
            // layer thickness into nozzle diameter, and finally nozzle diameter into the profile.
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            profile.Elements.Add(nozzleDiameter);
            // The profile is added only once its subtree is complete, so an exception thrown while
            // building a chain leaves that chain's profile off the printer.
            printer.Elements.Add(profile);
            // Reassigning the locals creates new objects, so the objects of the first chain are
            // not touched by the statements that follow.
            profile = new PrintingProfile(StringResources.StringTable.GetMessage(29210), StringResources.StringTable.GetMessage(29218), StringResources.StringTable.GetMessage(29238), 0.0, false);
            nozzleDiameter = new NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(25968), true);
            layerThickness = new LayerThickness(StringResources.StringTable.GetMessage(25978), StringResources.StringTable.GetMessage(25988), true);
            quality = new Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), true);
            // The only change from the first chain is this factory. Its LayerDisplayTime is 5200
            // instead of 7000, and its DefaultSupportPreset and AvailableSupportPresets are 4 and
            // 6 instead of 2 and 7.
            infill = new Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), true, CreateAlternateResinConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            profile.Elements.Add(nozzleDiameter);
            printer.Elements.Add(profile);
            // The third profile has the same nested shape and, like the second, passes false as
            // its last constructor argument.
            profile = new PrintingProfile(StringResources.StringTable.GetMessage(29258), StringResources.StringTable.GetMessage(29266), StringResources.StringTable.GetMessage(29294), 0.0, false);
            nozzleDiameter = new NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(25968), true);
            layerThickness = new LayerThickness(StringResources.StringTable.GetMessage(25978), StringResources.StringTable.GetMessage(25988), true);
            quality = new Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), true);
            // The slow-layer factory gives the longest LayerDisplayTime of the seven, 9000, and
            // raises DelayAfterMoveDown to 4000.
            infill = new Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), true, CreateSlowLayerResinConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            profile.Elements.Add(nozzleDiameter);
            printer.Elements.Add(profile);
            // The fourth profile uses message id 26282 as its first argument, the same id its
            // layer-thickness node uses below.
            profile = new PrintingProfile(StringResources.StringTable.GetMessage(26282), StringResources.StringTable.GetMessage(29322), StringResources.StringTable.GetMessage(29376), 0.0, false);
            nozzleDiameter = new NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(25968), true);
            // This layer-thickness node uses ids 26282 and 26290 instead of 25978 and 25988. Its
            // configuration sets SliceThickness to 0.05, where the first three profiles use 0.1.
            layerThickness = new LayerThickness(StringResources.StringTable.GetMessage(26282), StringResources.StringTable.GetMessage(26290), true);
            quality = new Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), true);
            // This factory is the only one with fast lift and retract rates of 500, fast distances
            // of 5.0, a LiftDistance of 2.0 and a DelayMoveCompensation of 2000.
            infill = new Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), true, CreateFastThinLayerResinConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            profile.Elements.Add(nozzleDiameter);
            printer.Elements.Add(profile);
            // The fifth profile has a different shape: one nozzle-diameter node holds three
            // layer-thickness branches, each with its own quality, infill and wiper-enabled
            // configuration. The nozzle node is added to the profile only after all three branches
            // are attached.
            profile = new PrintingProfile(StringResources.StringTable.GetMessage(26334), StringResources.StringTable.GetMessage(26340), StringResources.StringTable.GetMessage(26360), 0.0, false);
            nozzleDiameter = new NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(25968), true);
            // This first branch and the third pass false as their last argument, and the middle
            // branch passes true. These two are the only false values on any layer-thickness node
            // in this method.
            layerThickness = new LayerThickness(StringResources.StringTable.GetMessage(26254), StringResources.StringTable.GetMessage(26262), false);
            quality = new Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), true);
            // The fine-layer wiper configuration has a SliceThickness of 0.025 and a
            // LayerDisplayTime of 2500, the smallest values of both across the seven factories.
            infill = new Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), true, CreateWiperFineLayerResinConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // The locals are now reused for the second branch, which goes into this same
            // nozzleDiameter because that variable is not reassigned.
            nozzleDiameter.Elements.Add(layerThickness);
            // The second branch reuses ids 26282 and 26290, as the fourth profile does.
            layerThickness = new LayerThickness(StringResources.StringTable.GetMessage(26282), StringResources.StringTable.GetMessage(26290), true);
            quality = new Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), true);
            // The medium wiper configuration has a SliceThickness of 0.05 and a LayerDisplayTime
            // of 3000.
            infill = new Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), true, CreateWiperMediumLayerResinConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // The third branch returns to ids 25978 and 25988, which the first three profiles use.
            layerThickness = new LayerThickness(StringResources.StringTable.GetMessage(25978), StringResources.StringTable.GetMessage(25988), false);
            quality = new Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), true);
            // The standard wiper configuration has a SliceThickness of 0.1 and a LayerDisplayTime
            // of 3500. Across the three branches, each step doubles the slice thickness and adds
            // 500 to the display time: 0.025 with 2500, 0.05 with 3000, and 0.1 with 3500.
            infill = new Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), true, CreateWiperStandardResinConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // The nozzle node, now holding the fine, medium and standard branches in that order,
            // is added to the profile once.
            profile.Elements.Add(nozzleDiameter);
            // This is the fifth and last Add to printer.Elements made by the method.
            printer.Elements.Add(profile);
        }

        /// <summary>
        /// Supplies the configuration for the first profile. Every other factory repeats most of
        /// these values, so a comparison against this one shows what each of them changes.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateStandardResinConfiguration()
        {
            // Every call returns a new instance, so changing one result does not affect infill
            // nodes built earlier. EnableWiper is false here, yet WiperEveryNLayer and WiperSpeed
            // still carry 100 and 40, as they do in all seven factories.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 7000,
                LayerBlankingTime = 6000,
                DelayAfterMoveDown = 1000,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 8,
                FirstLayerDisplayTime = 50000,
                BottomLinearTransitionNumber = 5,
                LightIntensity = 7.5f,
                LiftDistance = 3.0,
                ZLiftFeedRate = 40.0,
                FirstZLiftFeedRate = 30.0,
                FastLiftDistance = 4.0,
                FastZLiftFeedRate = 320.0,
                FastLiftRetractDistance = 4.0,
                FastZLiftRetractRate = 320.0,
                ZLiftRetractRate = 70.0,
                FirstZLiftRetractRate = 30.0,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = false,
                WiperEveryNLayer = 100,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 0,
                YCorrection = 0,
                SliceThickness = 0.1f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 2,
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.50f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5,
                EnableCrossSupport = true,
                EnableAdditionalSupportDisplayTime = false,
                AdditionalSupportDisplayTime = 3000,
                CrossSupportMaxDistance = 7,
                EnableSupportInterface = true,
                SupportInterfaceModelOffset = 0.04f,
                DefaultSupportPreset = 2,
                AvailableSupportPresets = 7,
                EnableRaft = true,
                RaftHeight = 1f,
                RaftOffset = 4f,
                RaftModelOffset = 1f,
                RaftCloseHolesMultiplier = 0.5f
            };
        }

        /// <summary>
        /// Supplies the configuration for the second profile. It matches the standard factory
        /// except for LayerDisplayTime, which drops from 7000 to 5200, and the two support-preset
        /// fields.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateAlternateResinConfiguration()
        {
            // This is the only factory whose DefaultSupportPreset (4) and AvailableSupportPresets
            // (6) differ from the 2 and 7 used by the other six.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 5200,
                LayerBlankingTime = 6000,
                DelayAfterMoveDown = 1000,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 8,
                FirstLayerDisplayTime = 50000,
                BottomLinearTransitionNumber = 5,
                LightIntensity = 7.5f,
                LiftDistance = 3.0,
                ZLiftFeedRate = 40.0,
                FirstZLiftFeedRate = 30.0,
                FastLiftDistance = 4.0,
                FastZLiftFeedRate = 320.0,
                FastLiftRetractDistance = 4.0,
                FastZLiftRetractRate = 320.0,
                ZLiftRetractRate = 70.0,
                FirstZLiftRetractRate = 30.0,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = false,
                WiperEveryNLayer = 100,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 0,
                YCorrection = 0,
                SliceThickness = 0.1f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 2,
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.50f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5,
                EnableCrossSupport = true,
                EnableAdditionalSupportDisplayTime = false,
                AdditionalSupportDisplayTime = 3000,
                CrossSupportMaxDistance = 7,
                EnableSupportInterface = true,
                SupportInterfaceModelOffset = 0.04f,
                DefaultSupportPreset = 4,
                AvailableSupportPresets = 6,
                EnableRaft = true,
                RaftHeight = 1f,
                RaftOffset = 4f,
                RaftModelOffset = 1f,
                RaftCloseHolesMultiplier = 0.5f
            };
        }

        /// <summary>
        /// Supplies the configuration for the third profile. Its longer LayerDisplayTime of 9000
        /// and DelayAfterMoveDown of 4000 come with the shortest FirstLayerDisplayTime of the
        /// seven, 35000.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateSlowLayerResinConfiguration()
        {
            // It keeps the eight first layers of the first two factories, while the other four use
            // 3. Its lift and retract values (3.0, 50, 320, 3.0, 320, 50) are the same ones the
            // three wiper factories use.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 9000,
                LayerBlankingTime = 6000,
                DelayAfterMoveDown = 4000,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 8,
                FirstLayerDisplayTime = 35000,
                BottomLinearTransitionNumber = 6,
                LightIntensity = 7.5f,
                LiftDistance = 3.0,
                ZLiftFeedRate = 50.0,
                FirstZLiftFeedRate = 30.0,
                FastLiftDistance = 3.0,
                FastZLiftFeedRate = 320.0,
                FastLiftRetractDistance = 3.0,
                FastZLiftRetractRate = 320.0,
                ZLiftRetractRate = 50.0,
                FirstZLiftRetractRate = 30.0,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = false,
                WiperEveryNLayer = 100,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 0,
                YCorrection = 0,
                SliceThickness = 0.1f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 2,
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.50f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5,
                EnableCrossSupport = true,
                EnableAdditionalSupportDisplayTime = false,
                AdditionalSupportDisplayTime = 3000,
                CrossSupportMaxDistance = 7,
                EnableSupportInterface = true,
                SupportInterfaceModelOffset = 0.04f,
                DefaultSupportPreset = 2,
                AvailableSupportPresets = 7,
                EnableRaft = true,
                RaftHeight = 1f,
                RaftOffset = 4f,
                RaftModelOffset = 1f,
                RaftCloseHolesMultiplier = 0.5f
            };
        }

        /// <summary>
        /// Supplies the configuration for the fourth profile. Its SliceThickness of 0.05 is half
        /// the value used by the first three, and its LayerDisplayTime is 3500.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateFastThinLayerResinConfiguration()
        {
            // NumberOfFirstLayers drops to 3 while FirstLayerDisplayTime rises to 75000, the
            // longest of the seven. Its LayerBlankingTime of 4000 sits between the 6000 of the
            // first three factories and the 3000 of the wiper ones.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 3500,
                LayerBlankingTime = 4000,
                DelayAfterMoveDown = 3000,
                DelayMoveCompensation = 2000,
                NumberOfFirstLayers = 3,
                FirstLayerDisplayTime = 75000,
                BottomLinearTransitionNumber = 6,
                LightIntensity = 7.5f,
                LiftDistance = 2.0,
                ZLiftFeedRate = 30.0,
                FirstZLiftFeedRate = 30.0,
                FastLiftDistance = 5.0,
                FastZLiftFeedRate = 500.0,
                FastLiftRetractDistance = 5.0,
                FastZLiftRetractRate = 500.0,
                ZLiftRetractRate = 30.0,
                FirstZLiftRetractRate = 30.0,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = false,
                WiperEveryNLayer = 100,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 0,
                YCorrection = 0,
                SliceThickness = 0.05f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 2,
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.50f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5,
                EnableCrossSupport = true,
                EnableAdditionalSupportDisplayTime = false,
                AdditionalSupportDisplayTime = 3000,
                CrossSupportMaxDistance = 7,
                EnableSupportInterface = true,
                SupportInterfaceModelOffset = 0.04f,
                DefaultSupportPreset = 2,
                AvailableSupportPresets = 7,
                EnableRaft = true,
                RaftHeight = 1f,
                RaftOffset = 4f,
                RaftModelOffset = 1f,
                RaftCloseHolesMultiplier = 0.5f
            };
        }

        /// <summary>
        /// Supplies the configuration for the first branch of the fifth profile. It is one of the
        /// three factories that set EnableWiper to true, and all three are used only under that
        /// profile.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateWiperFineLayerResinConfiguration()
        {
            // The three wiper factories share every value except LayerDisplayTime and
            // SliceThickness, including blanking, delay and compensation values of 3000, three
            // first layers and a FirstLayerDisplayTime of 60000. A change meant for all three must
            // be repeated in each of them.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 2500,
                LayerBlankingTime = 3000,
                DelayAfterMoveDown = 3000,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 3,
                FirstLayerDisplayTime = 60000,
                BottomLinearTransitionNumber = 6,
                LightIntensity = 7.5f,
                LiftDistance = 3.0,
                ZLiftFeedRate = 50.0,
                FirstZLiftFeedRate = 30.0,
                FastLiftDistance = 3.0,
                FastZLiftFeedRate = 320.0,
                FastLiftRetractDistance = 3.0,
                FastZLiftRetractRate = 320.0,
                ZLiftRetractRate = 50.0,
                FirstZLiftRetractRate = 30.0,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 100,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 0,
                YCorrection = 0,
                SliceThickness = 0.025f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 2,
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.50f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5,
                EnableCrossSupport = true,
                EnableAdditionalSupportDisplayTime = false,
                AdditionalSupportDisplayTime = 3000,
                CrossSupportMaxDistance = 7,
                EnableSupportInterface = true,
                SupportInterfaceModelOffset = 0.04f,
                DefaultSupportPreset = 2,
                AvailableSupportPresets = 7,
                EnableRaft = true,
                RaftHeight = 1f,
                RaftOffset = 4f,
                RaftModelOffset = 1f,
                RaftCloseHolesMultiplier = 0.5f
            };
        }

        /// <summary>
        /// Supplies the configuration for the middle branch of the fifth profile. It differs from
        /// the fine variant only in LayerDisplayTime, 3000 instead of 2500, and SliceThickness,
        /// 0.05 instead of 0.025.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateWiperMediumLayerResinConfiguration()
        {
            // Its SliceThickness of 0.05 equals the fast-thin-layer factory's, but its slower lift
            // rates, smaller fast distances and enabled wiper keep the two configurations apart.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 3000,
                LayerBlankingTime = 3000,
                DelayAfterMoveDown = 3000,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 3,
                FirstLayerDisplayTime = 60000,
                BottomLinearTransitionNumber = 6,
                LightIntensity = 7.5f,
                LiftDistance = 3.0,
                ZLiftFeedRate = 50.0,
                FirstZLiftFeedRate = 30.0,
                FastLiftDistance = 3.0,
                FastZLiftFeedRate = 320.0,
                FastLiftRetractDistance = 3.0,
                FastZLiftRetractRate = 320.0,
                ZLiftRetractRate = 50.0,
                FirstZLiftRetractRate = 30.0,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 100,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 0,
                YCorrection = 0,
                SliceThickness = 0.05f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 2,
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.50f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5,
                EnableCrossSupport = true,
                EnableAdditionalSupportDisplayTime = false,
                AdditionalSupportDisplayTime = 3000,
                CrossSupportMaxDistance = 7,
                EnableSupportInterface = true,
                SupportInterfaceModelOffset = 0.04f,
                DefaultSupportPreset = 2,
                AvailableSupportPresets = 7,
                EnableRaft = true,
                RaftHeight = 1f,
                RaftOffset = 4f,
                RaftModelOffset = 1f,
                RaftCloseHolesMultiplier = 0.5f
            };
        }

        /// <summary>
        /// Supplies the configuration for the third branch of the fifth profile. Its SliceThickness
        /// of 0.1 matches the first three factories, while its LayerDisplayTime of 3500 is half the
        /// standard factory's 7000.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateWiperStandardResinConfiguration()
        {
            // Apart from LayerDisplayTime and SliceThickness, every value here is the same as in
            // the other two wiper factories.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 3500,
                LayerBlankingTime = 3000,
                DelayAfterMoveDown = 3000,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 3,
                FirstLayerDisplayTime = 60000,
                BottomLinearTransitionNumber = 6,
                LightIntensity = 7.5f,
                LiftDistance = 3.0,
                ZLiftFeedRate = 50.0,
                FirstZLiftFeedRate = 30.0,
                FastLiftDistance = 3.0,
                FastZLiftFeedRate = 320.0,
                FastLiftRetractDistance = 3.0,
                FastZLiftRetractRate = 320.0,
                ZLiftRetractRate = 50.0,
                FirstZLiftRetractRate = 30.0,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 100,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 0,
                YCorrection = 0,
                SliceThickness = 0.1f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 2,
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.50f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5,
                EnableCrossSupport = true,
                EnableAdditionalSupportDisplayTime = false,
                AdditionalSupportDisplayTime = 3000,
                CrossSupportMaxDistance = 7,
                EnableSupportInterface = true,
                SupportInterfaceModelOffset = 0.04f,
                DefaultSupportPreset = 2,
                AvailableSupportPresets = 7,
                EnableRaft = true,
                RaftHeight = 1f,
                RaftOffset = 4f,
                RaftModelOffset = 1f,
                RaftCloseHolesMultiplier = 0.5f
            };
        }
    }
}
