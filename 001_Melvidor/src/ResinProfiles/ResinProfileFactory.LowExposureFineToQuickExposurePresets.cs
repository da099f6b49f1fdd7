/*
 * Builds fixed resin print configurations through sixteen static factory methods on the partial
 * ResinProfileFactory. None of them takes input, reads shared state or depends on call order. Each
 * call constructs and returns a new ResinConfiguration from an object initializer made only of
 * literals. The presets mainly differ in exposure and blanking times, move delays, first-layer
 * settings, lift and retract speeds, wiper settings, slice thickness and slicing quality. The
 * remaining fields hold the same literals in every method: anti-aliasing, corrections, simplify
 * distances, scale factors, hollow, infill, model lift, supports and raft.
 */
using Melvidor.Configuration;

namespace ResinProfiles;

public partial class ResinProfileFactory
{
    /// <summary>
    /// Each call allocates a separate object holding only value-type literals, so changing one
    /// returned instance does not affect the next call's result. Within the low-exposure trio this
    /// is the thin-slice member: SliceThickness 0.025 is paired with SlicingQuality 2 and the
    /// shortest LayerDisplayTime of the three, 1700.
    /// </summary>
    public static ResinConfiguration CreateLowExposureFineProfile()
    {
        // The object initializer runs after the parameterless constructor, so any
        // ResinConfiguration member not named here keeps whatever the constructor gives it. The
        // fast lift and fast retract use distance 3.0 at rate 320, the lower pair found only in
        // the low-exposure presets. The first-layer feed and retract rates stay at 30, while the
        // regular ZLiftFeedRate is 50 and ZLiftRetractRate is 120.
        return new ResinConfiguration
        {
            LayerDisplayTime = 1700, 
            LayerBlankingTime = 2000, 
            DelayAfterMoveDown = 2000, 
            DelayMoveCompensation = 2000, 
            NumberOfFirstLayers = 3, 
            FirstLayerDisplayTime = 40000, 
            BottomLinearTransitionNumber = 6, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 50.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 3.0,
            FastZLiftFeedRate = 320.0,
            FastLiftRetractDistance = 3.0,
            FastZLiftRetractRate = 320.0,
            ZLiftRetractRate = 120.0,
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
            HollowSimplifyDistance = 0.5f, 
            HollowLayersSimplifyQuantity = 4, 
            InfillDensity = 50, 
            InfillThickness = 1f, 
            ShouldLiftModel = false, 
            LiftModelHeight = 5f, 
            EnableCrossSupport = true, 
            EnableAdditionalSupportDisplayTime = false, 
            AdditionalSupportDisplayTime = 3000, 
            CrossSupportMaxDistance = 7.0f, 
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
    /// Medium member of the low-exposure trio. Compared with the fine preset, only three values
    /// change: LayerDisplayTime (2200 vs 1700), SliceThickness (0.05 vs 0.025) and SlicingQuality
    /// (1 vs 2). Every other value is the same.
    /// </summary>
    public static ResinConfiguration CreateLowExposureMediumProfile()
    {
        // FirstLayerDisplayTime stays at 40000 as in the fine preset, so doubling the slice
        // thickness changes only the per-layer display time here. It goes from 1700 to 2200, an
        // increase of 500 rather than a doubling.
        return new ResinConfiguration
        {
            LayerDisplayTime = 2200, 
            LayerBlankingTime = 2000, 
            DelayAfterMoveDown = 2000, 
            DelayMoveCompensation = 2000, 
            NumberOfFirstLayers = 3, 
            FirstLayerDisplayTime = 40000, 
            BottomLinearTransitionNumber = 6, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 50.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 3.0,
            FastZLiftFeedRate = 320.0,
            FastLiftRetractDistance = 3.0,
            FastZLiftRetractRate = 320.0,
            ZLiftRetractRate = 120.0,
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
            SlicingQuality = 1, 
            ModelAutoScaleFactorX = 100f, 
            ModelAutoScaleFactorY = 100f, 
            ModelAutoScaleFactorZ = 100f, 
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
            CrossSupportMaxDistance = 7.0f, 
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
    /// Coarse member of the low-exposure trio, with SliceThickness 0.1 and SlicingQuality 1. Along
    /// the trio LayerDisplayTime goes 1700, 2200, 2900. Each doubling of thickness (0.025 to 0.05
    /// to 0.1) adds 500 and then 700 rather than scaling in proportion.
    /// </summary>
    public static ResinConfiguration CreateLowExposureCoarseProfile()
    {
        // Unlike the fine and medium low-exposure presets, FirstLayerDisplayTime rises to 45000
        // here. NumberOfFirstLayers (3) and BottomLinearTransitionNumber (6) are unchanged, as are
        // all lift, wiper and support values.
        return new ResinConfiguration
        {
            LayerDisplayTime = 2900, 
            LayerBlankingTime = 2000, 
            DelayAfterMoveDown = 2000, 
            DelayMoveCompensation = 2000, 
            NumberOfFirstLayers = 3, 
            FirstLayerDisplayTime = 45000, 
            BottomLinearTransitionNumber = 6, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 50.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 3.0,
            FastZLiftFeedRate = 320.0,
            FastLiftRetractDistance = 3.0,
            FastZLiftRetractRate = 320.0,
            ZLiftRetractRate = 120.0,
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
            SlicingQuality = 1, 
            ModelAutoScaleFactorX = 100f, 
            ModelAutoScaleFactorY = 100f, 
            ModelAutoScaleFactorZ = 100f, 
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
            CrossSupportMaxDistance = 7.0f, 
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
    /// Fast-lift counterpart of the low-exposure fine preset. The fast lift and retract distances
    /// go from 3.0 to 4.0, both fast rates go from 320 to 380, and LayerDisplayTime goes from 1700
    /// to 1900. SliceThickness 0.025, SlicingQuality 2 and FirstLayerDisplayTime 40000 match that
    /// preset.
    /// </summary>
    public static ResinConfiguration CreateFastLiftFineProfile()
    {
        // The regular motion values are kept as in the low-exposure presets: LiftDistance 3.0,
        // ZLiftFeedRate 50 and ZLiftRetractRate 120. In this preset the fast lift therefore covers
        // 1.0 more distance than the regular lift, 4.0 against 3.0.
        return new ResinConfiguration
        {
            LayerDisplayTime = 1900, 
            LayerBlankingTime = 2000, 
            DelayAfterMoveDown = 2000, 
            DelayMoveCompensation = 2000, 
            NumberOfFirstLayers = 3, 
            FirstLayerDisplayTime = 40000, 
            BottomLinearTransitionNumber = 6, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 50.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 4.0,
            FastZLiftFeedRate = 380.0,
            FastLiftRetractDistance = 4.0,
            FastZLiftRetractRate = 380.0,
            ZLiftRetractRate = 120.0,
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
            HollowSimplifyDistance = 0.5f, 
            HollowLayersSimplifyQuantity = 4, 
            InfillDensity = 50, 
            InfillThickness = 1f, 
            ShouldLiftModel = false, 
            LiftModelHeight = 5f, 
            EnableCrossSupport = true, 
            EnableAdditionalSupportDisplayTime = false, 
            AdditionalSupportDisplayTime = 3000, 
            CrossSupportMaxDistance = 7.0f, 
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
    /// Medium fast-lift preset. Its LayerDisplayTime of 2200 equals the low-exposure medium
    /// preset's. The two differ only in FirstLayerDisplayTime (45000 vs 40000) and the fast lift
    /// settings (4.0 and 380 vs 3.0 and 320).
    /// </summary>
    public static ResinConfiguration CreateFastLiftMediumProfile()
    {
        // SliceThickness 0.05 is paired with SlicingQuality 1 here, as in the low-exposure and
        // wiper medium presets. The slow-lift, slow-cure and high-intensity medium presets pair
        // 0.05 with SlicingQuality 2, so no method in this class derives quality from thickness.
        return new ResinConfiguration
        {
            LayerDisplayTime = 2200, 
            LayerBlankingTime = 2000, 
            DelayAfterMoveDown = 2000, 
            DelayMoveCompensation = 2000, 
            NumberOfFirstLayers = 3, 
            FirstLayerDisplayTime = 45000, 
            BottomLinearTransitionNumber = 6, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 50.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 4.0,
            FastZLiftFeedRate = 380.0,
            FastLiftRetractDistance = 4.0,
            FastZLiftRetractRate = 380.0,
            ZLiftRetractRate = 120.0,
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
            SlicingQuality = 1, 
            ModelAutoScaleFactorX = 100f, 
            ModelAutoScaleFactorY = 100f, 
            ModelAutoScaleFactorZ = 100f, 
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
            CrossSupportMaxDistance = 7.0f, 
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
    /// Coarse fast-lift preset, matching the low-exposure coarse preset in LayerDisplayTime (2900),
    /// SliceThickness (0.1) and SlicingQuality (1). Across the fine, medium and coarse fast-lift
    /// presets, FirstLayerDisplayTime climbs 40000, 45000, 50000, a step of 5000 each time.
    /// </summary>
    public static ResinConfiguration CreateFastLiftCoarseProfile()
    {
        // Apart from FirstLayerDisplayTime and the four fast lift values, everything is identical
        // to the low-exposure coarse preset. That includes the wiper being enabled with WiperSpeed
        // 40 and WiperEveryNLayer 100.
        return new ResinConfiguration
        {
            LayerDisplayTime = 2900, 
            LayerBlankingTime = 2000, 
            DelayAfterMoveDown = 2000, 
            DelayMoveCompensation = 2000, 
            NumberOfFirstLayers = 3, 
            FirstLayerDisplayTime = 50000, 
            BottomLinearTransitionNumber = 6, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 50.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 4.0,
            FastZLiftFeedRate = 380.0,
            FastLiftRetractDistance = 4.0,
            FastZLiftRetractRate = 380.0,
            ZLiftRetractRate = 120.0,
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
            SlicingQuality = 1, 
            ModelAutoScaleFactorX = 100f, 
            ModelAutoScaleFactorY = 100f, 
            ModelAutoScaleFactorZ = 100f, 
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
            CrossSupportMaxDistance = 7.0f, 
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
    /// First of the slow-lift presets, which differ broadly from the fast-lift ones. ZLiftFeedRate
    /// drops from 50 to 30, equal to FirstZLiftFeedRate, and ZLiftRetractRate drops from 120 to 60.
    /// The timings are longer as well: LayerDisplayTime 3500, LayerBlankingTime 5000 and
    /// DelayAfterMoveDown 3000.
    /// </summary>
    public static ResinConfiguration CreateSlowLiftFineProfile()
    {
        // The first-layer block is heavy here: NumberOfFirstLayers 6, FirstLayerDisplayTime 180000
        // and BottomLinearTransitionNumber 10, against 3, 40000 and 6 in the fine fast-lift
        // preset. EnableWiper is false, yet WiperEveryNLayer and WiperSpeed are still given
        // values, so the returned object carries them whatever the flag says.
        return new ResinConfiguration
        {
            LayerDisplayTime = 3500, 
            LayerBlankingTime = 5000, 
            DelayAfterMoveDown = 3000, 
            DelayMoveCompensation = 2000, 
            NumberOfFirstLayers = 6, 
            FirstLayerDisplayTime = 180000, 
            BottomLinearTransitionNumber = 10, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 30.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 4.0,
            FastZLiftFeedRate = 380.0,
            FastLiftRetractDistance = 4.0,
            FastZLiftRetractRate = 380.0,
            ZLiftRetractRate = 60.0,
            FirstZLiftRetractRate = 30.0, 
            PlatformCoverageThreshold = 1.01f, 
            EnableWiper = false, 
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
            HollowSimplifyDistance = 0.5f, 
            HollowLayersSimplifyQuantity = 4, 
            InfillDensity = 50, 
            InfillThickness = 1f, 
            ShouldLiftModel = false, 
            LiftModelHeight = 5f, 
            EnableCrossSupport = true, 
            EnableAdditionalSupportDisplayTime = false, 
            AdditionalSupportDisplayTime = 3000, 
            CrossSupportMaxDistance = 7.0f, 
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
    /// Medium slow-lift preset. LayerDisplayTime rises from 3500 to 4100 for the step from 0.025 to
    /// 0.05 slice thickness. NumberOfFirstLayers falls from 6 to 5; this is the only family in
    /// which the medium member uses fewer first layers than the fine one.
    /// </summary>
    public static ResinConfiguration CreateSlowLiftMediumProfile()
    {
        // FirstLayerDisplayTime stays at 180000, and SlicingQuality stays at 2 despite the thicker
        // 0.05 slice. The low-exposure and fast-lift medium presets drop to SlicingQuality 1
        // instead. LayerBlankingTime 5000 and the disabled wiper carry over from the fine
        // slow-lift preset.
        return new ResinConfiguration
        {
            LayerDisplayTime = 4100, 
            LayerBlankingTime = 5000, 
            DelayAfterMoveDown = 3000, 
            DelayMoveCompensation = 2000, 
            NumberOfFirstLayers = 5, 
            FirstLayerDisplayTime = 180000, 
            BottomLinearTransitionNumber = 10, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 30.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 4.0,
            FastZLiftFeedRate = 380.0,
            FastLiftRetractDistance = 4.0,
            FastZLiftRetractRate = 380.0,
            ZLiftRetractRate = 60.0,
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
            HollowSimplifyDistance = 0.5f, 
            HollowLayersSimplifyQuantity = 4, 
            InfillDensity = 50, 
            InfillThickness = 1f, 
            ShouldLiftModel = false, 
            LiftModelHeight = 5f, 
            EnableCrossSupport = true, 
            EnableAdditionalSupportDisplayTime = false, 
            AdditionalSupportDisplayTime = 3000, 
            CrossSupportMaxDistance = 7.0f, 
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
    /// Slow-cure variant of the slow-lift fine preset, keeping LayerDisplayTime 3500, slice 0.025
    /// and six first layers. It shortens LayerBlankingTime from 5000 to 2000 and
    /// FirstLayerDisplayTime from 180000 to 160000. It also raises DelayMoveCompensation from 2000
    /// to 3000 and lowers both fast rates from 380 to 300.
    /// </summary>
    public static ResinConfiguration CreateSlowLiftSlowCureProfile()
    {
        // Regular motion matches slow lift, with ZLiftFeedRate 30, ZLiftRetractRate 60 and the
        // wiper disabled. The fast rate of 300, shared only with the medium slow-cure preset, is
        // the lowest fast rate in the class. It sits below the 320 of the low-exposure presets and
        // the 380 used everywhere else.
        return new ResinConfiguration
        {
            LayerDisplayTime = 3500, 
            LayerBlankingTime = 2000, 
            DelayAfterMoveDown = 3000, 
            DelayMoveCompensation = 3000, 
            NumberOfFirstLayers = 6, 
            FirstLayerDisplayTime = 160000, 
            BottomLinearTransitionNumber = 10, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 30.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 4.0,
            FastZLiftFeedRate = 300.0,
            FastLiftRetractDistance = 4.0,
            FastZLiftRetractRate = 300.0,
            ZLiftRetractRate = 60.0,
            FirstZLiftRetractRate = 30.0, 
            PlatformCoverageThreshold = 1.01f, 
            EnableWiper = false, 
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
            HollowSimplifyDistance = 0.5f, 
            HollowLayersSimplifyQuantity = 4, 
            InfillDensity = 50, 
            InfillThickness = 1f, 
            ShouldLiftModel = false, 
            LiftModelHeight = 5f, 
            EnableCrossSupport = true, 
            EnableAdditionalSupportDisplayTime = false, 
            AdditionalSupportDisplayTime = 3000, 
            CrossSupportMaxDistance = 7.0f, 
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
    /// Medium slow-cure preset. It keeps every motion and delay value of the fine slow-cure preset
    /// and changes only three values. LayerDisplayTime goes from 3500 to 4100, the same pair as the
    /// slow-lift presets; FirstLayerDisplayTime goes from 160000 to 165000; SliceThickness goes
    /// from 0.025 to 0.05.
    /// </summary>
    public static ResinConfiguration CreateSlowLiftSlowCureMediumProfile()
    {
        // NumberOfFirstLayers stays at 6 here, whereas the slow-lift medium preset reduces it to
        // 5. SlicingQuality stays at 2 for the 0.05 slice, and LayerBlankingTime remains at the
        // shorter 2000 of the slow-cure pair.
        return new ResinConfiguration
        {
            LayerDisplayTime = 4100, 
            LayerBlankingTime = 2000, 
            DelayAfterMoveDown = 3000, 
            DelayMoveCompensation = 3000, 
            NumberOfFirstLayers = 6, 
            FirstLayerDisplayTime = 165000, 
            BottomLinearTransitionNumber = 10, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 30.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 4.0,
            FastZLiftFeedRate = 300.0,
            FastLiftRetractDistance = 4.0,
            FastZLiftRetractRate = 300.0,
            ZLiftRetractRate = 60.0,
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
            HollowSimplifyDistance = 0.5f, 
            HollowLayersSimplifyQuantity = 4, 
            InfillDensity = 50, 
            InfillThickness = 1f, 
            ShouldLiftModel = false, 
            LiftModelHeight = 5f, 
            EnableCrossSupport = true, 
            EnableAdditionalSupportDisplayTime = false, 
            AdditionalSupportDisplayTime = 3000, 
            CrossSupportMaxDistance = 7.0f, 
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
    /// Only this family changes LightIntensity, from 4.5 to 7.5. At the same 0.025 slice thickness,
    /// LayerDisplayTime is 3900, which is 400 more than the slow-lift fine preset's 3500.
    /// FirstLayerDisplayTime is 155000, which is 25000 less than that preset's 180000.
    /// </summary>
    public static ResinConfiguration CreateHighIntensityFineProfile()
    {
        // Motion resembles slow lift with ZLiftFeedRate 30, but ZLiftRetractRate is 80, between
        // the 60 of slow lift and the 100 of the wiper presets. NumberOfFirstLayers is 4,
        // LayerBlankingTime 5000 and DelayMoveCompensation 3000, and the wiper is disabled.
        return new ResinConfiguration
        {
            LayerDisplayTime = 3900, 
            LayerBlankingTime = 5000, 
            DelayAfterMoveDown = 3000, 
            DelayMoveCompensation = 3000, 
            NumberOfFirstLayers = 4, 
            FirstLayerDisplayTime = 155000, 
            BottomLinearTransitionNumber = 10, 
            LightIntensity = 7.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 30.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 4.0,
            FastZLiftFeedRate = 380.0,
            FastLiftRetractDistance = 4.0,
            FastZLiftRetractRate = 380.0,
            ZLiftRetractRate = 80.0,
            FirstZLiftRetractRate = 30.0, 
            PlatformCoverageThreshold = 1.01f, 
            EnableWiper = false, 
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
            HollowSimplifyDistance = 0.5f, 
            HollowLayersSimplifyQuantity = 4, 
            InfillDensity = 50, 
            InfillThickness = 1f, 
            ShouldLiftModel = false, 
            LiftModelHeight = 5f, 
            EnableCrossSupport = true, 
            EnableAdditionalSupportDisplayTime = false, 
            AdditionalSupportDisplayTime = 3000, 
            CrossSupportMaxDistance = 7.0f, 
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
    /// Medium high-intensity preset, with the largest LayerDisplayTime in the class: 5100, against
    /// 3900 for the fine high-intensity preset. That is a rise of 1200 for the step from 0.025 to
    /// 0.05 slice thickness.
    /// </summary>
    public static ResinConfiguration CreateHighIntensityMediumProfile()
    {
        // FirstLayerDisplayTime rises from 155000 to 170000, while NumberOfFirstLayers stays at 4.
        // LightIntensity 7.5, ZLiftRetractRate 80, the fast rate 380 and SlicingQuality 2 all
        // carry over unchanged from the fine high-intensity preset.
        return new ResinConfiguration
        {
            LayerDisplayTime = 5100, 
            LayerBlankingTime = 5000, 
            DelayAfterMoveDown = 3000, 
            DelayMoveCompensation = 3000, 
            NumberOfFirstLayers = 4, 
            FirstLayerDisplayTime = 170000, 
            BottomLinearTransitionNumber = 10, 
            LightIntensity = 7.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 30.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 4.0,
            FastZLiftFeedRate = 380.0,
            FastLiftRetractDistance = 4.0,
            FastZLiftRetractRate = 380.0,
            ZLiftRetractRate = 80.0,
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
            HollowSimplifyDistance = 0.5f, 
            HollowLayersSimplifyQuantity = 4, 
            InfillDensity = 50, 
            InfillThickness = 1f, 
            ShouldLiftModel = false, 
            LiftModelHeight = 5f, 
            EnableCrossSupport = true, 
            EnableAdditionalSupportDisplayTime = false, 
            AdditionalSupportDisplayTime = 3000, 
            CrossSupportMaxDistance = 7.0f, 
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
    /// The wiper presets keep EnableWiper true but slow WiperSpeed from 40 to 25, the lowest wiper
    /// speed in the class. They also lengthen DelayAfterMoveDown to 4000, the longest value of that
    /// field here. Their motion sits between the fast and slow families, with ZLiftFeedRate 40 and
    /// ZLiftRetractRate 100.
    /// </summary>
    public static ResinConfiguration CreateWiperFineProfile()
    {
        // This fine wiper member uses LayerDisplayTime 3100, LayerBlankingTime 4000,
        // DelayMoveCompensation 3000 and FirstLayerDisplayTime 60000, with three first layers and
        // BottomLinearTransitionNumber 10. The medium and coarse wiper presets drop
        // DelayMoveCompensation to 2000.
        return new ResinConfiguration
        {
            LayerDisplayTime = 3100, 
            LayerBlankingTime = 4000, 
            DelayAfterMoveDown = 4000, 
            DelayMoveCompensation = 3000, 
            NumberOfFirstLayers = 3, 
            FirstLayerDisplayTime = 60000, 
            BottomLinearTransitionNumber = 10, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 40.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 4.0,
            FastZLiftFeedRate = 380.0,
            FastLiftRetractDistance = 4.0,
            FastZLiftRetractRate = 380.0,
            ZLiftRetractRate = 100.0,
            FirstZLiftRetractRate = 30.0, 
            PlatformCoverageThreshold = 1.01f, 
            EnableWiper = true, 
            WiperEveryNLayer = 100, 
            WiperSpeed = 25, 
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
            HollowSimplifyDistance = 0.5f, 
            HollowLayersSimplifyQuantity = 4, 
            InfillDensity = 50, 
            InfillThickness = 1f, 
            ShouldLiftModel = false, 
            LiftModelHeight = 5f, 
            EnableCrossSupport = true, 
            EnableAdditionalSupportDisplayTime = false, 
            AdditionalSupportDisplayTime = 3000, 
            CrossSupportMaxDistance = 7.0f, 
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
    /// Medium wiper preset. LayerDisplayTime is 3300, only 200 more than the fine wiper preset
    /// although the slice is twice as thick (0.05 against 0.025). FirstLayerDisplayTime is 65000
    /// and SlicingQuality is 1.
    /// </summary>
    public static ResinConfiguration CreateWiperMediumProfile()
    {
        // DelayMoveCompensation is 2000 here, not the 3000 of the fine wiper preset. WiperSpeed
        // 25, DelayAfterMoveDown 4000 and the regular lift and retract rates of 40 and 100 are
        // unchanged.
        return new ResinConfiguration
        {
            LayerDisplayTime = 3300, 
            LayerBlankingTime = 4000, 
            DelayAfterMoveDown = 4000, 
            DelayMoveCompensation = 2000, 
            NumberOfFirstLayers = 3, 
            FirstLayerDisplayTime = 65000, 
            BottomLinearTransitionNumber = 10, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 40.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 4.0,
            FastZLiftFeedRate = 380.0,
            FastLiftRetractDistance = 4.0,
            FastZLiftRetractRate = 380.0,
            ZLiftRetractRate = 100.0,
            FirstZLiftRetractRate = 30.0, 
            PlatformCoverageThreshold = 1.01f, 
            EnableWiper = true, 
            WiperEveryNLayer = 100, 
            WiperSpeed = 25, 
            AntiAliasing = false, 
            AntiAliasingLevel = 4, 
            XCorrection = 0, 
            YCorrection = 0, 
            SliceThickness = 0.05f, 
            OtherSimplifyDistance = 0.01f, 
            SimplifyOffset = 0.01f, 
            SlicingQuality = 1, 
            ModelAutoScaleFactorX = 100f, 
            ModelAutoScaleFactorY = 100f, 
            ModelAutoScaleFactorZ = 100f, 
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
            CrossSupportMaxDistance = 7.0f, 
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
    /// Coarse wiper preset with SliceThickness 0.1 and SlicingQuality 1. Its LayerDisplayTime of
    /// 4800 is 1500 above the medium wiper preset's 3300, the largest jump for a doubling of
    /// thickness in the class. The other steps are 500 and 700 for low exposure, 300 and 700 for
    /// fast lift, and 1200 for high intensity.
    /// </summary>
    public static ResinConfiguration CreateWiperCoarseProfile2()
    {
        // FirstLayerDisplayTime continues the wiper family's 5000 step: 60000, 65000, 70000. All
        // remaining values equal those of the medium wiper preset, including DelayMoveCompensation
        // 2000 and WiperSpeed 25.
        return new ResinConfiguration
        {
            LayerDisplayTime = 4800, 
            LayerBlankingTime = 4000, 
            DelayAfterMoveDown = 4000, 
            DelayMoveCompensation = 2000, 
            NumberOfFirstLayers = 3, 
            FirstLayerDisplayTime = 70000, 
            BottomLinearTransitionNumber = 10, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 40.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 4.0,
            FastZLiftFeedRate = 380.0,
            FastLiftRetractDistance = 4.0,
            FastZLiftRetractRate = 380.0,
            ZLiftRetractRate = 100.0,
            FirstZLiftRetractRate = 30.0, 
            PlatformCoverageThreshold = 1.01f, 
            EnableWiper = true, 
            WiperEveryNLayer = 100, 
            WiperSpeed = 25, 
            AntiAliasing = false, 
            AntiAliasingLevel = 4, 
            XCorrection = 0, 
            YCorrection = 0, 
            SliceThickness = 0.1f, 
            OtherSimplifyDistance = 0.01f, 
            SimplifyOffset = 0.01f, 
            SlicingQuality = 1, 
            ModelAutoScaleFactorX = 100f, 
            ModelAutoScaleFactorY = 100f, 
            ModelAutoScaleFactorZ = 100f, 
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
            CrossSupportMaxDistance = 7.0f, 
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
    /// The shortest LayerDisplayTime in the class, 1300, which is 400 below the low-exposure fine
    /// preset's 1700 at the same 0.025 slice and SlicingQuality 2. It also differs from that preset
    /// in FirstLayerDisplayTime, 55000 instead of 40000. LayerBlankingTime, DelayAfterMoveDown and
    /// DelayMoveCompensation are each 3000 instead of 2000.
    /// </summary>
    public static ResinConfiguration CreateQuickExposureProfile()
    {
        // Otherwise the motion follows the low-exposure presets: ZLiftFeedRate 50,
        // ZLiftRetractRate 120 and BottomLinearTransitionNumber 6. The fast lift, though, uses the
        // 4.0 distance and 380 rate of the fast-lift presets. WiperSpeed is 35, the only value
        // between the 25 of the wiper presets and the 40 used by every other preset.
        return new ResinConfiguration
        {
            LayerDisplayTime = 1300, 
            LayerBlankingTime = 3000, 
            DelayAfterMoveDown = 3000, 
            DelayMoveCompensation = 3000, 
            NumberOfFirstLayers = 3, 
            FirstLayerDisplayTime = 55000, 
            BottomLinearTransitionNumber = 6, 
            LightIntensity = 4.5f, 
            LiftDistance = 3.0, 
            ZLiftFeedRate = 50.0, 
            FirstZLiftFeedRate = 30.0, 
            FastLiftDistance = 4.0,
            FastZLiftFeedRate = 380.0,
            FastLiftRetractDistance = 4.0,
            FastZLiftRetractRate = 380.0,
            ZLiftRetractRate = 120.0,
            FirstZLiftRetractRate = 30.0, 
            PlatformCoverageThreshold = 1.01f, 
            EnableWiper = true, 
            WiperEveryNLayer = 100, 
            WiperSpeed = 35, 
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
            HollowSimplifyDistance = 0.5f, 
            HollowLayersSimplifyQuantity = 4, 
            InfillDensity = 50, 
            InfillThickness = 1f, 
            ShouldLiftModel = false, 
            LiftModelHeight = 5f, 
            EnableCrossSupport = true, 
            EnableAdditionalSupportDisplayTime = false, 
            AdditionalSupportDisplayTime = 3000, 
            CrossSupportMaxDistance = 7.0f, 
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
