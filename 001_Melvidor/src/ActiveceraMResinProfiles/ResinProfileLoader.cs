/*
 * Builds fixed resin print settings and attaches them to a printer as a tree of labelled nodes.
 * Eleven static factory methods each return a new ResinConfiguration filled from literal values.
 * Across all eleven, only LayerDisplayTime and SliceThickness take different values.
 * PopulatePrinterProfiles calls each factory exactly once and places each result at the bottom of
 * a chain: PrintingProfile holds NozzleDiameter, which holds LayerThickness, which holds Quality,
 * which holds Infill. The labels on those nodes come from StringTable message lookups. The
 * factories share no state, so they can be called in any order and any number of times; five
 * profiles end up on the printer passed in.
 */
using StringTable = StringResources.StringTable;
using Melvidor;
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;
namespace ActiveceraMResinProfiles
{
    using Infill = Melvidor.Configuration.Implementations.Configurations.Infill;
    /// <summary>
    /// Has no fields or instance members, and every method is static, so callers never need an
    /// instance and no data carries over between calls.
    /// </summary>
    public class ResinProfileLoader
    {
        /// <summary>
        /// Returns a new object built by an object initializer, so each call yields a separate
        /// instance and changing one returned configuration never affects a later call. These
        /// values are the baseline: every other factory repeats them and changes at most
        /// LayerDisplayTime (13000 here) and SliceThickness (0.1 here).
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateStandardResinConfig()
        {
            // Properties not named in the initializer keep whatever the ResinConfiguration
            // constructor gives them. As a worked ratio, FirstLayerDisplayTime 200000 is about
            // 15.4 times LayerDisplayTime 13000, and NumberOfFirstLayers and
            // BottomLinearTransitionNumber are both 4.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 13000,
                LayerBlankingTime = 0,
                DelayAfterMoveDown = 0,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 4,
                FirstLayerDisplayTime = 200000,
                BottomLinearTransitionNumber = 4,
                LightIntensity = 1.5f,
                LiftDistance = 4,
                ZLiftFeedRate = 10,
                FirstZLiftFeedRate = 30,
                FastLiftDistance = 5,
                FastZLiftFeedRate = 200,
                FastLiftRetractDistance = 3,
                FastZLiftRetractRate = 350,
                ZLiftRetractRate = 50,
                FirstZLiftRetractRate = 30,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 5,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 1,
                YCorrection = 1,
                SliceThickness = 0.1f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 1,
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.5f,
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
                RaftCloseHolesMultiplier = 0.5f,
            };
        }

        /// <summary>
        /// Produces values equal to CreateStandardResinConfig. Here RaftOffset is written as the
        /// int 4 and RaftModelOffset as 1, where the other factory writes 4f and 1f. Since both
        /// forms compile against the same properties, the int literal converts implicitly and the
        /// stored values match. PopulatePrinterProfiles uses this factory only for the second
        /// profile, so editing it leaves the first profile unchanged.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateStandardResinConfigAlt()
        {
            // None of the eleven initializers is derived from another. A change meant for every
            // profile must therefore be repeated in each of them, or the profiles will drift
            // apart.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 13000,
                LayerBlankingTime = 0,
                DelayAfterMoveDown = 0,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 4,
                FirstLayerDisplayTime = 200000,
                BottomLinearTransitionNumber = 4,
                LightIntensity = 1.5f,
                LiftDistance = 4,
                ZLiftFeedRate = 10,
                FirstZLiftFeedRate = 30,
                FastLiftDistance = 5,
                FastZLiftFeedRate = 200,
                FastLiftRetractDistance = 3,
                FastZLiftRetractRate = 350,
                ZLiftRetractRate = 50,
                FirstZLiftRetractRate = 30,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 5,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 1,
                YCorrection = 1,
                SliceThickness = 0.1f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 1,
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.5f,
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
                RaftOffset = 4,
                RaftModelOffset = 1,
                RaftCloseHolesMultiplier = 0.5f,
            };
        }

        /// <summary>
        /// This is the only factory with LayerDisplayTime 12500; all its other values match the
        /// standard set, including SliceThickness 0.1. That value lies between the 12000 of the
        /// 0.05 factories and the 13000 of the standard set. It feeds only the third printing
        /// profile.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateSlowExposureResinConfig()
        {
            // LiftModelHeight is written as 5f and RaftHeight and RaftModelOffset as 1 here, the
            // reverse of some other factories. The stored values are the same in every case.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 12500,
                LayerBlankingTime = 0,
                DelayAfterMoveDown = 0,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 4,
                FirstLayerDisplayTime = 200000,
                BottomLinearTransitionNumber = 4,
                LightIntensity = 1.5f,
                LiftDistance = 4,
                ZLiftFeedRate = 10,
                FirstZLiftFeedRate = 30,
                FastLiftDistance = 5,
                FastZLiftFeedRate = 200,
                FastLiftRetractDistance = 3,
                FastZLiftRetractRate = 350,
                ZLiftRetractRate = 50,
                FirstZLiftRetractRate = 30,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 5,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 1,
                YCorrection = 1,
                SliceThickness = 0.1f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 1,
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.5f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5f,
                EnableCrossSupport = true,
                EnableAdditionalSupportDisplayTime = false,
                AdditionalSupportDisplayTime = 3000,
                CrossSupportMaxDistance = 7,
                EnableSupportInterface = true,
                SupportInterfaceModelOffset = 0.04f,
                DefaultSupportPreset = 2,
                AvailableSupportPresets = 7,
                EnableRaft = true,
                RaftHeight = 1,
                RaftOffset = 4f,
                RaftModelOffset = 1,
                RaftCloseHolesMultiplier = 0.5f,
            };
        }

        /// <summary>
        /// Sets the smallest SliceThickness in the file, 0.025, together with the shortest
        /// LayerDisplayTime, 11500. Every value equals CreateFineFastResinConfig's.
        /// PopulatePrinterProfiles hangs this configuration under the LayerThickness built from
        /// messages 26254 and 26262 in the fourth profile.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateFineResinConfig()
        {
            // Compared with the standard set, thickness falls by a factor of 4 (0.1 / 0.025), but
            // LayerDisplayTime only falls from 13000 to 11500, about 88 percent of it.
            // FirstLayerDisplayTime stays at 200000, roughly 17.4 times the per-layer value.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 11500,
                LayerBlankingTime = 0,
                DelayAfterMoveDown = 0,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 4,
                FirstLayerDisplayTime = 200000,
                BottomLinearTransitionNumber = 4,
                LightIntensity = 1.5f,
                LiftDistance = 4,
                ZLiftFeedRate = 10,
                FirstZLiftFeedRate = 30,
                FastLiftDistance = 5,
                FastZLiftFeedRate = 200,
                FastLiftRetractDistance = 3,
                FastZLiftRetractRate = 350,
                ZLiftRetractRate = 50,
                FirstZLiftRetractRate = 30,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 5,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 1,
                YCorrection = 1,
                SliceThickness = 0.025f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 1,
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.5f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5f,
                EnableCrossSupport = true,
                EnableAdditionalSupportDisplayTime = false,
                AdditionalSupportDisplayTime = 3000,
                CrossSupportMaxDistance = 7,
                EnableSupportInterface = true,
                SupportInterfaceModelOffset = 0.04f,
                DefaultSupportPreset = 2,
                AvailableSupportPresets = 7,
                EnableRaft = true,
                RaftHeight = 1,
                RaftOffset = 4f,
                RaftModelOffset = 1,
                RaftCloseHolesMultiplier = 0.5f,
            };
        }

        /// <summary>
        /// Sets SliceThickness 0.05, which is twice the 0.025 value and half the standard 0.1, with
        /// LayerDisplayTime 12000. Every value equals CreateMediumFastResinConfig's. It fills the
        /// branch labelled by messages 26282 and 26290 in the fourth profile.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateMediumResinConfig()
        {
            // Worked series across the thickness steps 0.025, 0.05, 0.1 and 0.2: display times are
            // 11500, 12000, 13000 and 15000. Each doubling of thickness adds 500, 1000 and then
            // 2000, so the display time is not scaled in proportion to thickness.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 12000,
                LayerBlankingTime = 0,
                DelayAfterMoveDown = 0,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 4,
                FirstLayerDisplayTime = 200000,
                BottomLinearTransitionNumber = 4,
                LightIntensity = 1.5f,
                LiftDistance = 4,
                ZLiftFeedRate = 10,
                FirstZLiftFeedRate = 30,
                FastLiftDistance = 5,
                FastZLiftFeedRate = 200,
                FastLiftRetractDistance = 3,
                FastZLiftRetractRate = 350,
                ZLiftRetractRate = 50,
                FirstZLiftRetractRate = 30,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 5,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 1,
                YCorrection = 1,
                SliceThickness = 0.05f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 1,
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.5f,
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
                RaftHeight = 1,
                RaftOffset = 4f,
                RaftModelOffset = 1f,
                RaftCloseHolesMultiplier = 0.5f,
            };
        }

        /// <summary>
        /// LayerDisplayTime is 13000 and SliceThickness 0.1, and every value equals
        /// CreateStandardResinConfig's. The only visible difference is the literal form of
        /// RaftOffset, written as 4 instead of 4f. It fills the branch labelled by messages 25978
        /// and 25988 in the fourth profile.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateLongExposureResinConfig()
        {
            // Each call returns a new object, so the fourth profile's 0.1 branch never shares a
            // configuration instance with the first three profiles, even though the values match.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 13000,
                LayerBlankingTime = 0,
                DelayAfterMoveDown = 0,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 4,
                FirstLayerDisplayTime = 200000,
                BottomLinearTransitionNumber = 4,
                LightIntensity = 1.5f,
                LiftDistance = 4,
                ZLiftFeedRate = 10,
                FirstZLiftFeedRate = 30,
                FastLiftDistance = 5,
                FastZLiftFeedRate = 200,
                FastLiftRetractDistance = 3,
                FastZLiftRetractRate = 350,
                ZLiftRetractRate = 50,
                FirstZLiftRetractRate = 30,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 5,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 1,
                YCorrection = 1,
                SliceThickness = 0.1f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 1,
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.5f,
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
                RaftOffset = 4,
                RaftModelOffset = 1f,
                RaftCloseHolesMultiplier = 0.5f,
            };
        }

        /// <summary>
        /// Sets the largest SliceThickness in the file, 0.2, which is double the standard 0.1, and
        /// the longest LayerDisplayTime, 15000. Every value equals CreateCoarseLongResinConfig's.
        /// It fills the branch labelled by messages 26308 and 26318 in the fourth profile.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateCoarseResinConfig()
        {
            // 15000 against 13000 is about 1.15 times the standard display time for twice the
            // thickness. Because FirstLayerDisplayTime stays at 200000, the ratio of first-layer
            // to per-layer display time falls to about 13.3.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 15000,
                LayerBlankingTime = 0,
                DelayAfterMoveDown = 0,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 4,
                FirstLayerDisplayTime = 200000,
                BottomLinearTransitionNumber = 4,
                LightIntensity = 1.5f,
                LiftDistance = 4,
                ZLiftFeedRate = 10,
                FirstZLiftFeedRate = 30,
                FastLiftDistance = 5,
                FastZLiftFeedRate = 200,
                FastLiftRetractDistance = 3,
                FastZLiftRetractRate = 350,
                ZLiftRetractRate = 50,
                FirstZLiftRetractRate = 30,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 5,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 1,
                YCorrection = 1,
                SliceThickness = 0.2f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 1,
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.5f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5f,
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
                RaftOffset = 4,
                RaftModelOffset = 1f,
                RaftCloseHolesMultiplier = 0.5f,
            };
        }

        /// <summary>
        /// Returns the same values as CreateFineResinConfig, including LayerDisplayTime 11500 and
        /// SliceThickness 0.025. As a result, the fifth profile's 26254/26262 branch is configured
        /// exactly like the matching branch of the fourth profile.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateFineFastResinConfig()
        {
            // FastZLiftFeedRate 200, FastZLiftRetractRate 350 and FastLiftDistance 5 are identical
            // in every factory, so the lift settings do not set this configuration apart from any
            // other.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 11500,
                LayerBlankingTime = 0,
                DelayAfterMoveDown = 0,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 4,
                FirstLayerDisplayTime = 200000,
                BottomLinearTransitionNumber = 4,
                LightIntensity = 1.5f,
                LiftDistance = 4,
                ZLiftFeedRate = 10,
                FirstZLiftFeedRate = 30,
                FastLiftDistance = 5,
                FastZLiftFeedRate = 200,
                FastLiftRetractDistance = 3,
                FastZLiftRetractRate = 350,
                ZLiftRetractRate = 50,
                FirstZLiftRetractRate = 30,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 5,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 1,
                YCorrection = 1,
                SliceThickness = 0.025f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 1,
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.5f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5f,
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
                RaftOffset = 4,
                RaftModelOffset = 1,
                RaftCloseHolesMultiplier = 0.5f,
            };
        }

        /// <summary>
        /// Equal in every value to CreateMediumResinConfig, with LayerDisplayTime 12000 and
        /// SliceThickness 0.05. It fills the 26282/26290 branch of the fifth profile.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateMediumFastResinConfig()
        {
            // CreateMediumResinConfig writes LiftModelHeight as 5 and RaftHeight as 1, while this
            // one writes 5f and 1f. The implicit int-to-float conversion makes the stored values
            // identical.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 12000,
                LayerBlankingTime = 0,
                DelayAfterMoveDown = 0,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 4,
                FirstLayerDisplayTime = 200000,
                BottomLinearTransitionNumber = 4,
                LightIntensity = 1.5f,
                LiftDistance = 4,
                ZLiftFeedRate = 10,
                FirstZLiftFeedRate = 30,
                FastLiftDistance = 5,
                FastZLiftFeedRate = 200,
                FastLiftRetractDistance = 3,
                FastZLiftRetractRate = 350,
                ZLiftRetractRate = 50,
                FirstZLiftRetractRate = 30,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 5,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 1,
                YCorrection = 1,
                SliceThickness = 0.05f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 1,
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.5f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5f,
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
                RaftCloseHolesMultiplier = 0.5f,
            };
        }

        /// <summary>
        /// Holds LayerDisplayTime 13000 and SliceThickness 0.1 like the standard set, and every
        /// other value is equal too. It fills the fifth profile's 25978/25988 branch, which is the
        /// only LayerThickness in that profile constructed with true.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateStandardHighResinConfig()
        {
            // SlicingQuality, XCorrection and YCorrection are 1, and ModelAutoScaleFactorX, Y and
            // Z are 100, in this and every other factory. No profile therefore differs from
            // another in scaling or correction.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 13000,
                LayerBlankingTime = 0,
                DelayAfterMoveDown = 0,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 4,
                FirstLayerDisplayTime = 200000,
                BottomLinearTransitionNumber = 4,
                LightIntensity = 1.5f,
                LiftDistance = 4,
                ZLiftFeedRate = 10,
                FirstZLiftFeedRate = 30,
                FastLiftDistance = 5,
                FastZLiftFeedRate = 200,
                FastLiftRetractDistance = 3,
                FastZLiftRetractRate = 350,
                ZLiftRetractRate = 50,
                FirstZLiftRetractRate = 30,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 5,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 1,
                YCorrection = 1,
                SliceThickness = 0.1f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 1,
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.5f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5f,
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
                RaftOffset = 4,
                RaftModelOffset = 1,
                RaftCloseHolesMultiplier = 0.5f,
            };
        }

        /// <summary>
        /// Equal in every value to CreateCoarseResinConfig, with LayerDisplayTime 15000 and
        /// SliceThickness 0.2. It fills the 26308/26318 branch, which is the last branch this file
        /// attaches.
        /// </summary>
        public static Melvidor.Configuration.ResinConfiguration CreateCoarseLongResinConfig()
        {
            // In every factory, EnableWiper, EnableCrossSupport, EnableSupportInterface and
            // EnableRaft are true, while AntiAliasing, EnableHollow, ShouldLiftModel and
            // EnableAdditionalSupportDisplayTime are false. No profile switches a feature
            // differently from another.
            return new Melvidor.Configuration.ResinConfiguration
            {
                LayerDisplayTime = 15000,
                LayerBlankingTime = 0,
                DelayAfterMoveDown = 0,
                DelayMoveCompensation = 3000,
                NumberOfFirstLayers = 4,
                FirstLayerDisplayTime = 200000,
                BottomLinearTransitionNumber = 4,
                LightIntensity = 1.5f,
                LiftDistance = 4,
                ZLiftFeedRate = 10,
                FirstZLiftFeedRate = 30,
                FastLiftDistance = 5,
                FastZLiftFeedRate = 200,
                FastLiftRetractDistance = 3,
                FastZLiftRetractRate = 350,
                ZLiftRetractRate = 50,
                FirstZLiftRetractRate = 30,
                PlatformCoverageThreshold = 1.01f,
                EnableWiper = true,
                WiperEveryNLayer = 5,
                WiperSpeed = 40,
                AntiAliasing = false,
                AntiAliasingLevel = 4,
                XCorrection = 1,
                YCorrection = 1,
                SliceThickness = 0.2f,
                OtherSimplifyDistance = 0.01f,
                SimplifyOffset = 0.01f,
                SlicingQuality = 1,
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
                EnableHollow = false,
                HollowThickness = 2f,
                HollowSimplifyDistance = 0.5f,
                HollowLayersSimplifyQuantity = 4,
                InfillDensity = 50,
                InfillThickness = 1f,
                ShouldLiftModel = false,
                LiftModelHeight = 5f,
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
                RaftCloseHolesMultiplier = 0.5f,
            };
        }
        /// <summary>
        /// Attaches five printing profiles to printer, each a tree whose leaves are Infill nodes
        /// carrying one ResinConfiguration. The first three profiles have a single branch each. The
        /// fourth and fifth each have one NozzleDiameter with four LayerThickness branches, added
        /// in SliceThickness order 0.025, 0.05, 0.1, 0.2. A null printer throws
        /// NullReferenceException at the first printer.Elements access, after the first tree is
        /// already built. Nothing inspects printer.Elements first, so a second call adds another
        /// five profiles unless that collection's Add refuses them.
        /// </summary>
        public static void PopulatePrinterProfiles(IPrinter printer)
        {
            // The last argument is true only for this first profile and false for the other four,
            // and the 0 argument is the same for all five. Each profile takes its three labels
            // from its own distinct triple of message ids.
            IPrintingProfile printingProfile = new PrintingProfile(StringTable.GetMessage(25886), StringTable.GetMessage(25894), StringTable.GetMessage(25940), 0, true);

            // Every profile builds its own NozzleDiameter with the message pair 408/25968 and
            // true. The five nodes are separate objects, even though their arguments are the same.
            INozzleDiameter nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);

            // The LayerThickness built from 25978/25988 with true appears in all five profiles. In
            // every case the configuration beneath it has SliceThickness 0.1.
            ILayerThickness layerThickness = new LayerThickness(StringTable.GetMessage(25978), StringTable.GetMessage(25988), true);
            // Every Quality uses messages 460 and 25154, and every Infill uses 460 and 9378,
            // always with true. Only the configuration passed to Infill changes from branch to
            // branch.
            IQuality quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            // Infill resolves through the alias declared inside the namespace to the
            // Implementations.Configurations type. A freshly built configuration is passed as its
            // fourth argument, so no two leaves share one.
            IInfill infilll = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, CreateStandardResinConfig());

            // The chain is linked from the leaf outward: Infill into Quality, Quality into
            // LayerThickness, then LayerThickness into NozzleDiameter. The profile is passed to
            // printer only after its single branch is attached.
            quality.Elements.Add(infilll);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            printingProfile.Elements.Add(nozzleDiameter);
            // Hands the first profile to printer. The locals are then rebound to new nodes, which
            // changes only the variables and leaves the objects already passed to Add untouched.
            printer.Elements.Add(printingProfile);

            // Second profile: the same node shape and labels below the profile as the first. Its
            // leaf gets CreateStandardResinConfigAlt, whose values equal the first profile's.
            printingProfile = new PrintingProfile(StringTable.GetMessage(26004), StringTable.GetMessage(26012), StringTable.GetMessage(26058), 0, false);

            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);

            layerThickness = new LayerThickness(StringTable.GetMessage(25978), StringTable.GetMessage(25988), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            // A new configuration object again, so editing the second profile's settings later
            // does not reach the first profile's.
            infilll = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, CreateStandardResinConfigAlt());

            quality.Elements.Add(infilll);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            printingProfile.Elements.Add(nozzleDiameter);
            // After this Add, printer has received two profiles from this method.
            printer.Elements.Add(printingProfile);

            // Third profile: the same single-branch layout. It differs from the first two in its
            // message triple and in taking LayerDisplayTime 12500 from
            // CreateSlowExposureResinConfig.
            printingProfile = new PrintingProfile(StringTable.GetMessage(26086), StringTable.GetMessage(26094), StringTable.GetMessage(26140), 0, false);

            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);

            layerThickness = new LayerThickness(StringTable.GetMessage(25978), StringTable.GetMessage(25988), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            // This is the only place the 12500 configuration is used.
            infilll = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, CreateSlowExposureResinConfig());

            quality.Elements.Add(infilll);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            printingProfile.Elements.Add(nozzleDiameter);
            printer.Elements.Add(printingProfile);

            // Fourth profile: one nozzleDiameter gathers four LayerThickness branches. It is
            // attached to the profile only after the fourth branch, so the profile and printer
            // Adds appear once, at the end of this block.
            printingProfile = new PrintingProfile(StringTable.GetMessage(26168), StringTable.GetMessage(26176), StringTable.GetMessage(26222), 0, false);

            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);

            // This branch and the 26282 and 26308 branches are constructed with false. Only the
            // 25978/25988 branch passes true.
            layerThickness = new LayerThickness(StringTable.GetMessage(26254), StringTable.GetMessage(26262), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            // Fine branch: SliceThickness 0.025, LayerDisplayTime 11500.
            infilll = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, CreateFineResinConfig());

            quality.Elements.Add(infilll);
            layerThickness.Elements.Add(quality);
            // The branch joins nozzleDiameter now, but nozzleDiameter itself is not yet in the
            // profile.
            nozzleDiameter.Elements.Add(layerThickness);

            // Rebinding layerThickness, quality and infilll starts a second branch under the same
            // nozzleDiameter. This branch carries SliceThickness 0.05 and LayerDisplayTime 12000.
            layerThickness = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infilll = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, CreateMediumResinConfig());

            quality.Elements.Add(infilll);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);

            // Third branch: reuses the labels and true flag of the single-branch profiles and
            // holds SliceThickness 0.1 with LayerDisplayTime 13000.
            layerThickness = new LayerThickness(StringTable.GetMessage(25978), StringTable.GetMessage(25988), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infilll = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, CreateLongExposureResinConfig());

            quality.Elements.Add(infilll);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);

            // Fourth branch: SliceThickness 0.2 and LayerDisplayTime 15000.
            layerThickness = new LayerThickness(StringTable.GetMessage(26308), StringTable.GetMessage(26318), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infilll = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, CreateCoarseResinConfig());

            quality.Elements.Add(infilll);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // The nozzle node is attached only after all four branches are in place. The profile
            // then goes to printer as the fourth profile this method adds.
            printingProfile.Elements.Add(nozzleDiameter);
            printer.Elements.Add(printingProfile);

            // Fifth profile: the same four-branch layout and labels as the fourth. Its FineFast,
            // MediumFast, StandardHigh and CoarseLong factories match the fourth profile's Fine,
            // Medium, LongExposure and Coarse configurations one for one.
            printingProfile = new PrintingProfile(StringTable.GetMessage(26334), StringTable.GetMessage(26340), StringTable.GetMessage(26360), 0, false);

            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);

            // Branch labelled 26254/26262 with false. It takes SliceThickness 0.025 and
            // LayerDisplayTime 11500, as in the fourth profile.
            layerThickness = new LayerThickness(StringTable.GetMessage(26254), StringTable.GetMessage(26262), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infilll = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, CreateFineFastResinConfig());

            quality.Elements.Add(infilll);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);

            // Branch labelled 26282/26290 with false, holding SliceThickness 0.05 and
            // LayerDisplayTime 12000.
            layerThickness = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infilll = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, CreateMediumFastResinConfig());

            quality.Elements.Add(infilll);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);

            // Branch labelled 25978/25988 with true, holding SliceThickness 0.1 and
            // LayerDisplayTime 13000.
            layerThickness = new LayerThickness(StringTable.GetMessage(25978), StringTable.GetMessage(25988), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infilll = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, CreateStandardHighResinConfig());

            quality.Elements.Add(infilll);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);

            // Last branch, labelled 26308/26318 with false, holding SliceThickness 0.2 and
            // LayerDisplayTime 15000.
            layerThickness = new LayerThickness(StringTable.GetMessage(26308), StringTable.GetMessage(26318), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infilll = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, CreateCoarseLongResinConfig());

            quality.Elements.Add(infilll);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // The nozzle node joins the profile only after all four branches. This leaves eleven
            // Infill leaves across the five profiles: one each in the first three and four each in
            // the last two.
            printingProfile.Elements.Add(nozzleDiameter);
            // Attaches the fifth and final profile, after which the method returns without further
            // checks on printer.
            printer.Elements.Add(printingProfile);
        }
    }
}
