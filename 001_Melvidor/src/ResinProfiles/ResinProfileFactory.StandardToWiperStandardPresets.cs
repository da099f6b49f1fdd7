/*
 * Builds fixed resin printing presets. Each static method takes no input and returns a newly
 * constructed ResinConfiguration, with every property filled from literal values in an object
 * initializer. The methods share no state, so they can be called in any order or repeatedly, and a
 * caller that edits a returned object does not change what later calls return. All presets assign
 * the same list of properties, and many values repeat across them. The differences lie mostly in
 * display times, delays, lift distances and rates, slice thickness, slicing quality, support
 * preset numbers and the wiper switch.
 */
using Melvidor.Configuration;

namespace ResinProfiles;

public partial class ResinProfileFactory
{
	/// <summary>
	/// Works as the baseline the other presets are compared against below. It is the only preset
	/// with LightIntensity 4.5; all others use 7.5. It pairs DefaultSupportPreset 4 with
	/// AvailableSupportPresets 6, a pair shared by FastDetail, Balanced, LongExposure2 and
	/// RapidRaft, while the rest use 2 and 7.
	/// </summary>
	public static ResinConfiguration CreateStandardProfile()
	{
		// FirstLayerDisplayTime is 7.5 times LayerDisplayTime here (30000 / 4000). Some values are
		// identical in every preset of this class: PlatformCoverageThreshold 1.01,
		// FirstZLiftFeedRate and FirstZLiftRetractRate 30, WiperEveryNLayer 100, WiperSpeed 40,
		// zero X and Y correction, the 0.01 simplify values, scale factors of 100, and the hollow,
		// infill, support and raft block. Changing one of these means editing every method to keep
		// them uniform. A property added to ResinConfiguration but not named in an initializer
		// keeps whatever default the type itself gives.
		return new ResinConfiguration
		{
			LayerDisplayTime = 4000,
			LayerBlankingTime = 3000,
			DelayAfterMoveDown = 2000,
			DelayMoveCompensation = 5000,
			NumberOfFirstLayers = 3,
			FirstLayerDisplayTime = 30000,
			BottomLinearTransitionNumber = 6,
			LightIntensity = 4.5f,
			LiftDistance = 4.0,
			ZLiftFeedRate = 30.0,
			FirstZLiftFeedRate = 30.0,
			FastLiftDistance = 5.0,
			FastZLiftFeedRate = 380.0,
			FastLiftRetractDistance = 5.0,
			FastZLiftRetractRate = 380.0,
			ZLiftRetractRate = 100.0,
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
			CrossSupportMaxDistance = 7f,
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
	/// Halves SliceThickness to 0.05 and shortens the fast lift to 3.0 each way at 300. It is the
	/// only preset using a fast rate of 300. ZLiftRetractRate drops to 30, equal to its
	/// ZLiftFeedRate.
	/// </summary>
	public static ResinConfiguration CreateFastDetailProfile()
	{
		// DelayAfterMoveDown 5000 is the longest in the class. LayerBlankingTime 4000 exceeds
		// LayerDisplayTime 3500, so the ratio 25000 / 3500 is about 7.1. As in every preset,
		// AntiAliasing is false while AntiAliasingLevel 4 is still stored, and EnableHollow is
		// false while the hollow values are still filled in.
		return new ResinConfiguration
		{
			LayerDisplayTime = 3500,
			LayerBlankingTime = 4000,
			DelayAfterMoveDown = 5000,
			DelayMoveCompensation = 3000,
			NumberOfFirstLayers = 3,
			FirstLayerDisplayTime = 25000,
			BottomLinearTransitionNumber = 6,
			LightIntensity = 7.5f,
			LiftDistance = 4.0,
			ZLiftFeedRate = 30.0,
			FirstZLiftFeedRate = 30.0,
			FastLiftDistance = 3.0,
			FastZLiftFeedRate = 300.0,
			FastLiftRetractDistance = 3.0,
			FastZLiftRetractRate = 300.0,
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
			CrossSupportMaxDistance = 7f,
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
	/// Differs from the Standard preset in six values. LayerDisplayTime is 4500 instead of 4000,
	/// DelayAfterMoveDown 4000 instead of 2000, DelayMoveCompensation 4000 instead of 5000,
	/// FirstLayerDisplayTime 25000 instead of 30000, LightIntensity 7.5 instead of 4.5, and
	/// ZLiftRetractRate 110 instead of 100.
	/// </summary>
	public static ResinConfiguration CreateBalancedProfile()
	{
		// The first-layer time is about 5.6 times the layer time (25000 / 4500), lower than
		// Standard's 7.5. ZLiftRetractRate 110 appears in no other preset. Lift distances, feed
		// rates and the 380 fast rates match Standard.
		return new ResinConfiguration
		{
			LayerDisplayTime = 4500,
			LayerBlankingTime = 3000,
			DelayAfterMoveDown = 4000,
			DelayMoveCompensation = 4000,
			NumberOfFirstLayers = 3,
			FirstLayerDisplayTime = 25000,
			BottomLinearTransitionNumber = 6,
			LightIntensity = 7.5f,
			LiftDistance = 4.0,
			ZLiftFeedRate = 30.0,
			FirstZLiftFeedRate = 30.0,
			FastLiftDistance = 5.0,
			FastZLiftFeedRate = 380.0,
			FastLiftRetractDistance = 5.0,
			FastZLiftRetractRate = 380.0,
			ZLiftRetractRate = 110.0,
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
			CrossSupportMaxDistance = 7f,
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
	/// Differs from CreateSlowLiftProfile2 in only three values: LayerDisplayTime 7500 instead of
	/// 7400, LayerBlankingTime 3000 instead of 4000, and DelayAfterMoveDown 2000 instead of 3000.
	/// Everything else matches, including the 2 and 7 support preset pair.
	/// </summary>
	public static ResinConfiguration CreateSlowLongExposureProfile()
	{
		// The first-layer time is about 7.3 times the layer time (55000 / 7500). LiftDistance 3.0
		// is shorter than FastLiftDistance 4.0. As in every preset, the fast lift and fast retract
		// use equal distances and equal rates.
		return new ResinConfiguration
		{
			LayerDisplayTime = 7500,
			LayerBlankingTime = 3000,
			DelayAfterMoveDown = 2000,
			DelayMoveCompensation = 3000,
			NumberOfFirstLayers = 3,
			FirstLayerDisplayTime = 55000,
			BottomLinearTransitionNumber = 6,
			LightIntensity = 7.5f,
			LiftDistance = 3.0,
			ZLiftFeedRate = 30.0,
			FirstZLiftFeedRate = 30.0,
			FastLiftDistance = 4.0,
			FastZLiftFeedRate = 380.0,
			FastLiftRetractDistance = 4.0,
			FastZLiftRetractRate = 380.0,
			ZLiftRetractRate = 100.0,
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
			CrossSupportMaxDistance = 7f,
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
	/// LayerDisplayTime 6000 sits between Standard's 4000 and SlowLongExposure's 7500.
	/// ZLiftFeedRate rises to 40 while FirstZLiftFeedRate stays 30, so the two feed rates differ
	/// here, unlike in the 30-only presets.
	/// </summary>
	public static ResinConfiguration CreateMediumExposureProfile()
	{
		// FirstLayerDisplayTime 45000 is exactly 7.5 times 6000, the same ratio as Standard.
		// DelayMoveCompensation 5000 also matches Standard, while the support preset pair is 2 and
		// 7.
		return new ResinConfiguration
		{
			LayerDisplayTime = 6000,
			LayerBlankingTime = 3000,
			DelayAfterMoveDown = 2000,
			DelayMoveCompensation = 5000,
			NumberOfFirstLayers = 3,
			FirstLayerDisplayTime = 45000,
			BottomLinearTransitionNumber = 6,
			LightIntensity = 7.5f,
			LiftDistance = 3.0,
			ZLiftFeedRate = 40.0,
			FirstZLiftFeedRate = 30.0,
			FastLiftDistance = 5.0,
			FastZLiftFeedRate = 380.0,
			FastLiftRetractDistance = 5.0,
			FastZLiftRetractRate = 380.0,
			ZLiftRetractRate = 100.0,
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
			CrossSupportMaxDistance = 7f,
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
	/// Holds the largest FastLiftDistance and FastLiftRetractDistance in the class (7.0) and the
	/// largest DelayMoveCompensation (6000). Its support preset pair is 4 and 6.
	/// </summary>
	public static ResinConfiguration CreateLongExposureProfile2()
	{
		// The first-layer time is about 7.4 times the layer time (65000 / 8800). ZLiftRetractRate
		// 120 appears only here and in CreateSteadyLiftProfile. LiftDistance 4.0 matches Standard.
		return new ResinConfiguration
		{
			LayerDisplayTime = 8800,
			LayerBlankingTime = 3000,
			DelayAfterMoveDown = 2000,
			DelayMoveCompensation = 6000,
			NumberOfFirstLayers = 3,
			FirstLayerDisplayTime = 65000,
			BottomLinearTransitionNumber = 6,
			LightIntensity = 7.5f,
			LiftDistance = 4.0,
			ZLiftFeedRate = 30.0,
			FirstZLiftFeedRate = 30.0,
			FastLiftDistance = 7.0,
			FastZLiftFeedRate = 380.0,
			FastLiftRetractDistance = 7.0,
			FastZLiftRetractRate = 380.0,
			ZLiftRetractRate = 120.0,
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
			CrossSupportMaxDistance = 7f,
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
	/// Pairs with CreateSlowLongExposureProfile; see there for the three values that set the two
	/// apart. Editing any other value in only one of them breaks that pairing.
	/// </summary>
	public static ResinConfiguration CreateSlowLiftProfile2()
	{
		// The first-layer time is about 7.4 times the layer time (55000 / 7400). LayerBlankingTime
		// 4000 and DelayAfterMoveDown 3000 are its only raised waits compared with its pair.
		return new ResinConfiguration
		{
			LayerDisplayTime = 7400,
			LayerBlankingTime = 4000,
			DelayAfterMoveDown = 3000,
			DelayMoveCompensation = 3000,
			NumberOfFirstLayers = 3,
			FirstLayerDisplayTime = 55000,
			BottomLinearTransitionNumber = 6,
			LightIntensity = 7.5f,
			LiftDistance = 3.0,
			ZLiftFeedRate = 30.0,
			FirstZLiftFeedRate = 30.0,
			FastLiftDistance = 4.0,
			FastZLiftFeedRate = 380.0,
			FastLiftRetractDistance = 4.0,
			FastZLiftRetractRate = 380.0,
			ZLiftRetractRate = 100.0,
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
			CrossSupportMaxDistance = 7f,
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
	/// ZLiftFeedRate 70 is the highest normal lift feed rate in the class, more than double the 30
	/// used by Standard. FirstZLiftFeedRate stays 30.
	/// </summary>
	public static ResinConfiguration CreateSteadyLiftProfile()
	{
		// The first-layer time is about 8.5 times the layer time (50000 / 5900). It shares
		// ZLiftRetractRate 120 with LongExposure2 and keeps the 380 fast rates with a 5.0 fast
		// distance.
		return new ResinConfiguration
		{
			LayerDisplayTime = 5900,
			LayerBlankingTime = 3000,
			DelayAfterMoveDown = 2000,
			DelayMoveCompensation = 4000,
			NumberOfFirstLayers = 3,
			FirstLayerDisplayTime = 50000,
			BottomLinearTransitionNumber = 6,
			LightIntensity = 7.5f,
			LiftDistance = 3.0,
			ZLiftFeedRate = 70.0,
			FirstZLiftFeedRate = 30.0,
			FastLiftDistance = 5.0,
			FastZLiftFeedRate = 380.0,
			FastLiftRetractDistance = 5.0,
			FastZLiftRetractRate = 380.0,
			ZLiftRetractRate = 120.0,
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
			CrossSupportMaxDistance = 7f,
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
	/// Identical to CreateRapidRaftProfile except for LayerDisplayTime (7000 instead of 5200) and
	/// the support preset pair (2 and 7 instead of 4 and 6). It is one of three presets with
	/// NumberOfFirstLayers 8. Only this preset and RapidRaft set BottomLinearTransitionNumber to 5
	/// instead of 6.
	/// </summary>
	public static ResinConfiguration CreateHeavyRaftProfile()
	{
		// LayerBlankingTime 6000, shared with RapidRaft and HighSpeedLift, is twice the 3000 used
		// by most presets. DelayAfterMoveDown 1000 is the shortest in the class. SlicingQuality is
		// 2, and the first-layer time is about 7.1 times the layer time (50000 / 7000).
		return new ResinConfiguration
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
			HollowSimplifyDistance = 0.5f,
			HollowLayersSimplifyQuantity = 4,
			InfillDensity = 50,
			InfillThickness = 1f,
			ShouldLiftModel = false,
			LiftModelHeight = 5f,
			EnableCrossSupport = true,
			EnableAdditionalSupportDisplayTime = false,
			AdditionalSupportDisplayTime = 3000,
			CrossSupportMaxDistance = 7f,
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
	/// Shares every value with CreateHeavyRaftProfile except the two noted there. To keep the
	/// presets differing only in those two values, any other edit must be made in both.
	/// </summary>
	public static ResinConfiguration CreateRapidRaftProfile()
	{
		// The shorter 5200 layer time gives a first-layer ratio of about 9.6 (50000 / 5200). It
		// keeps the 8 first layers, the transition number of 5 and the 320 fast rates of its pair.
		return new ResinConfiguration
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
			HollowSimplifyDistance = 0.5f,
			HollowLayersSimplifyQuantity = 4,
			InfillDensity = 50,
			InfillThickness = 1f,
			ShouldLiftModel = false,
			LiftModelHeight = 5f,
			EnableCrossSupport = true,
			EnableAdditionalSupportDisplayTime = false,
			AdditionalSupportDisplayTime = 3000,
			CrossSupportMaxDistance = 7f,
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
	/// LayerDisplayTime 9000 is the longest in the class. It has NumberOfFirstLayers 8 but, unlike
	/// the two raft presets, keeps BottomLinearTransitionNumber 6. Its lift values (3.0, 50, 3.0 at
	/// 320, retract 50) match the three wiper presets.
	/// </summary>
	public static ResinConfiguration CreateHighSpeedLiftProfile()
	{
		// FirstLayerDisplayTime 35000 is only about 3.9 times the 9000 layer time, the lowest such
		// ratio among the presets. SlicingQuality is 2, and the support pair is 2 and 7.
		return new ResinConfiguration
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
			HollowSimplifyDistance = 0.5f,
			HollowLayersSimplifyQuantity = 4,
			InfillDensity = 50,
			InfillThickness = 1f,
			ShouldLiftModel = false,
			LiftModelHeight = 5f,
			EnableCrossSupport = true,
			EnableAdditionalSupportDisplayTime = false,
			AdditionalSupportDisplayTime = 3000,
			CrossSupportMaxDistance = 7f,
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
	/// Combines SliceThickness 0.05 with SlicingQuality 2. It also has the largest
	/// FirstLayerDisplayTime (75000), the shortest LiftDistance (2.0), the fastest fast-lift rates
	/// (500 each way), and the smallest DelayMoveCompensation (2000) in the class.
	/// </summary>
	public static ResinConfiguration CreateThickFastProfile()
	{
		// The first-layer time is about 21.4 times the layer time (75000 / 3500), far above the
		// roughly 7 to 9 of most non-wiper presets. ZLiftFeedRate and ZLiftRetractRate are both
		// 30.
		return new ResinConfiguration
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
			HollowSimplifyDistance = 0.5f,
			HollowLayersSimplifyQuantity = 4,
			InfillDensity = 50,
			InfillThickness = 1f,
			ShouldLiftModel = false,
			LiftModelHeight = 5f,
			EnableCrossSupport = true,
			EnableAdditionalSupportDisplayTime = false,
			AdditionalSupportDisplayTime = 3000,
			CrossSupportMaxDistance = 7f,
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
	/// The three wiper presets are the only ones with EnableWiper true. They share every value
	/// except LayerDisplayTime, SliceThickness and SlicingQuality; this one uses 2500, 0.025 and 2.
	/// </summary>
	public static ResinConfiguration CreateWiperCoarseProfile()
	{
		// It has the shortest LayerDisplayTime and the thinnest SliceThickness in the class. Its
		// 60000 first-layer time is 24 times the layer time, the largest ratio of any preset.
		return new ResinConfiguration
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
			HollowSimplifyDistance = 0.5f,
			HollowLayersSimplifyQuantity = 4,
			InfillDensity = 50,
			InfillThickness = 1f,
			ShouldLiftModel = false,
			LiftModelHeight = 5f,
			EnableCrossSupport = true,
			EnableAdditionalSupportDisplayTime = false,
			AdditionalSupportDisplayTime = 3000,
			CrossSupportMaxDistance = 7f,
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
	/// The middle wiper preset, with LayerDisplayTime 3000, SliceThickness 0.05 and SlicingQuality
	/// 1. All other values equal those of the other two wiper presets.
	/// </summary>
	public static ResinConfiguration CreateWiperFineProfile2()
	{
		// The first-layer time is 20 times the layer time (60000 / 3000). Lift, delay and support
		// values are the same across all three wiper methods, so an edit to one of them must be
		// repeated in the other two to keep that match.
		return new ResinConfiguration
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
			CrossSupportMaxDistance = 7f,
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
	/// Uses LayerDisplayTime 3500, SliceThickness 0.1 and SlicingQuality 1. The slice thickness
	/// equals Standard's, but the timing, lift and support values differ from Standard's.
	/// </summary>
	public static ResinConfiguration CreateWiperStandardProfile()
	{
		// The first-layer time is about 17.1 times the layer time (60000 / 3500). WiperEveryNLayer
		// 100 and WiperSpeed 40 are the same values every preset carries, so among wiper settings
		// only EnableWiper sets these three presets apart.
		return new ResinConfiguration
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
			CrossSupportMaxDistance = 7f,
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
