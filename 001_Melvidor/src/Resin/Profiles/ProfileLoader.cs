/*
 * Builds a fixed tree of printing profiles and attaches it to a printer, taking no input other
 * than the printer itself. Load creates three profiles. Each holds one nozzle diameter, which
 * holds three layer thicknesses (0.025, 0.050 and 0.100 mm), each with one quality and one infill;
 * the infill carries the machine and slicing values. Those values come from nine factory methods,
 * one per profile and thickness. They fall into three families whose bodies differ only in a few
 * timing, light and lift fields. Every factory call returns a new ResinConfiguration, so no two
 * infills share a settings object.
 */
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Resin.Profiles
{
    using Infill = Melvidor.Configuration.Implementations.Configurations.Infill;
	/// <summary>
	/// Has only static members and keeps no state, so Load and the factories need no instance; Load
	/// makes no check of what the printer already holds before adding to it.
	/// </summary>
	public class ProfileLoader
	{
		/// <summary>
		/// Repeats one pattern three times. It creates a profile and its nozzle, then for each
		/// thickness builds a quality and an infill and links them child-first: infill into
		/// quality, quality into thickness, thickness into nozzle. Finally it adds the nozzle to
		/// the profile and the profile to the printer. Thicknesses are added in ascending order,
		/// 0.025 then 0.050 then 0.100 mm, and the profiles in the order shown.
		/// </summary>
		public static void Load(IPrinter printer)
		{
			// The fifth constructor argument is true only for the second profile; the first and
			// third profiles pass false.
			IPrintingProfile profile = new PrintingProfile("HD12_TrueGray_Durable", "funcOAQQAjOWaLEDKXOkoUrRuDCYqvnHqRcMziLq3pDApddCUN1fueB873", "Profile description", 0.0, false);
			// All three profiles use the same nozzle name, id and true flag, but each profile gets
			// its own NozzleDiameter instance.
			INozzleDiameter nozzle = new NozzleDiameter("Diameter 0.4 horizontal", "DIAMETER_INDEX_2", true);
			// Within each profile only the 0.050 mm thickness is created with true as its third
			// argument; the 0.025 and 0.100 mm entries pass false.
			ILayerThickness layerThickness = new LayerThickness("0.025 mm", "RESIN_HD12_0_025_INDEX", false);
			// Each thickness has exactly one quality and one infill, and all of them reuse the
			// same id strings, so the id alone does not tell the branches apart; only the parent
			// thickness does.
			IQuality quality = new Quality("Quality_Profile_Book_INDEX", "fastest", true);
			// The infill is the only node that carries a ResinConfiguration. For 0.025 mm in this
			// profile it comes from CreateSettingsFor25umLayers, whose SliceThickness of 0.025f
			// matches the "0.025 mm" label of its parent. If a thickness label changes, the
			// SliceThickness in the matching factory must change with it, because nothing here
			// ties the two together.
			IInfill infill = new Infill("Infill_Profile_Book_INDEX", "No infill", true, ProfileLoader.CreateSettingsFor25umLayers());
			quality.Elements.Add(infill);
			layerThickness.Elements.Add(quality);
			nozzle.Elements.Add(layerThickness);
			// The layerThickness, quality and infill variables are reused, but each step makes new objects, so
			// entries already added are not changed.
			layerThickness = new LayerThickness("0.050 mm", "RESIN_HD12_0_050_INDEX", true);
			quality = new Quality("Quality_Profile_Book_INDEX", "fastest", true);
			infill = new Infill("Infill_Profile_Book_INDEX", "No infill", true, ProfileLoader.CreateSettingsFor50umLayers());
			quality.Elements.Add(infill);
			layerThickness.Elements.Add(quality);
			nozzle.Elements.Add(layerThickness);
			layerThickness = new LayerThickness("0.100 mm", "RESIN_HD12_0_1_INDEX", false);
			quality = new Quality("Quality_Profile_Book_INDEX", "fastest", true);
			infill = new Infill("Infill_Profile_Book_INDEX", "No infill", true, ProfileLoader.CreateSettingsFor100umLayers());
			quality.Elements.Add(infill);
			layerThickness.Elements.Add(quality);
			nozzle.Elements.Add(layerThickness);
			profile.Elements.Add(nozzle);
			printer.Elements.Add(profile);
			// Second profile: the same structure and labels, with settings taken from the FastLift
			// family.
			profile = new PrintingProfile("ProImage_14K_White_Durable", "funcOAQQAjOWaLEDKXOkoUrRuDCYqvnHqRcMSFXcdAwpt4MsVm", "Profile description", 0.0, true);
			nozzle = new NozzleDiameter("Diameter 0.4 horizontal", "DIAMETER_INDEX_2", true);
			layerThickness = new LayerThickness("0.025 mm", "RESIN_HD12_0_025_INDEX", false);
			quality = new Quality("Quality_Profile_Book_INDEX", "fastest", true);
			// The 25 µm FastLift settings differ from the plain 25 µm ones in LayerDisplayTime
			// (1900 against 1700) and in the four fast-lift fields (4.0 distance and 380 rate
			// against 3.0 and 320).
			infill = new Infill("Infill_Profile_Book_INDEX", "No infill", true, ProfileLoader.CreateSettingsFor25umFastLift());
			quality.Elements.Add(infill);
			layerThickness.Elements.Add(quality);
			nozzle.Elements.Add(layerThickness);
			layerThickness = new LayerThickness("0.050 mm", "RESIN_HD12_0_050_INDEX", true);
			quality = new Quality("Quality_Profile_Book_INDEX", "fastest", true);
			infill = new Infill("Infill_Profile_Book_INDEX", "No infill", true, ProfileLoader.CreateSettingsFor50umFastLift());
			quality.Elements.Add(infill);
			layerThickness.Elements.Add(quality);
			nozzle.Elements.Add(layerThickness);
			layerThickness = new LayerThickness("0.100 mm", "RESIN_HD12_0_1_INDEX", false);
			quality = new Quality("Quality_Profile_Book_INDEX", "fastest", true);
			infill = new Infill("Infill_Profile_Book_INDEX", "No infill", true, ProfileLoader.CreateSettingsFor100umFastLift());
			quality.Elements.Add(infill);
			layerThickness.Elements.Add(quality);
			nozzle.Elements.Add(layerThickness);
			profile.Elements.Add(nozzle);
			printer.Elements.Add(profile);
			// Third profile: the same structure again, with settings taken from the SlowBottom
			// family.
			profile = new PrintingProfile("SDHD11C_14K_DM_Yellow", "funcOAQQAjOWaLEDKXOkoUrRuDCYqvnHqRcMh13ApdZCGYvliWMv3RuAs5wqfIvHZS)", "Profile description", 0.0, false);
			nozzle = new NozzleDiameter("Diameter 0.4 horizontal", "DIAMETER_INDEX_2", true);
			layerThickness = new LayerThickness("0.025 mm", "RESIN_HD12_0_025_INDEX", false);
			quality = new Quality("Quality_Profile_Book_INDEX", "fastest", true);
			// The SlowBottom settings use a light intensity of 7.5 instead of 4.5, 3000 for
			// blanking and both delays instead of 2000, and 60000 for the first layers. They also
			// set ZLiftRetractRate to 50, equal to their ZLiftFeedRate, instead of 120.
			infill = new Infill("Infill_Profile_Book_INDEX", "No infill", true, ProfileLoader.CreateSettingsFor25umSlowBottom());
			quality.Elements.Add(infill);
			layerThickness.Elements.Add(quality);
			nozzle.Elements.Add(layerThickness);
			layerThickness = new LayerThickness("0.050 mm", "RESIN_HD12_0_050_INDEX", true);
			quality = new Quality("Quality_Profile_Book_INDEX", "fastest", true);
			infill = new Infill("Infill_Profile_Book_INDEX", "No infill", true, ProfileLoader.CreateSettingsFor50umSlowBottom());
			quality.Elements.Add(infill);
			layerThickness.Elements.Add(quality);
			nozzle.Elements.Add(layerThickness);
			layerThickness = new LayerThickness("0.100 mm", "RESIN_HD12_0_1_INDEX", false);
			quality = new Quality("Quality_Profile_Book_INDEX", "fastest", true);
			infill = new Infill("Infill_Profile_Book_INDEX", "No infill", true, ProfileLoader.CreateSettingsFor100umSlowBottom());
			quality.Elements.Add(infill);
			layerThickness.Elements.Add(quality);
			nozzle.Elements.Add(layerThickness);
			profile.Elements.Add(nozzle);
			printer.Elements.Add(profile);
		}

		/// <summary>
		/// Plain family for 0.025 mm. Across the three plain factories only LayerDisplayTime (1700,
		/// 2200, 2900), FirstLayerDisplayTime (40000, 40000, 45000) and SliceThickness (0.025,
		/// 0.05, 0.1) change. A change to a field shared by every factory, such as RaftHeight, has
		/// to be made in all nine to keep them matching.
		/// </summary>
		public static ResinConfiguration CreateSettingsFor25umLayers()
		{
			// Returns a new object on every call through an object initializer; properties not
			// listed keep whatever defaults ResinConfiguration gives them.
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
				EnableRaft = true,
				RaftHeight = 1f,
				RaftOffset = 4f,
				RaftModelOffset = 1f,
				RaftCloseHolesMultiplier = 0.5f
			};
		}

		/// <summary>
		/// 0.050 mm plain settings: the same as the 0.025 mm ones except for LayerDisplayTime 2200
		/// and SliceThickness 0.05f.
		/// </summary>
		public static ResinConfiguration CreateSettingsFor50umLayers()
		{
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
				SlicingQuality = 2,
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
				EnableRaft = true,
				RaftHeight = 1f,
				RaftOffset = 4f,
				RaftModelOffset = 1f,
				RaftCloseHolesMultiplier = 0.5f
			};
		}

		/// <summary>
		/// 0.100 mm plain settings: LayerDisplayTime 2900, FirstLayerDisplayTime 45000 and
		/// SliceThickness 0.1f; every other field matches the other plain factories.
		/// </summary>
		public static ResinConfiguration CreateSettingsFor100umLayers()
		{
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
				SlicingQuality = 2,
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
				EnableRaft = true,
				RaftHeight = 1f,
				RaftOffset = 4f,
				RaftModelOffset = 1f,
				RaftCloseHolesMultiplier = 0.5f
			};
		}

		/// <summary>
		/// FastLift family: FastLiftDistance and FastLiftRetractDistance are 4.0 and both fast
		/// rates are 380, against 3.0 and 320 in the other two families. The ordinary lift values
		/// (LiftDistance 3.0, ZLiftFeedRate 50, ZLiftRetractRate 120) are the same as in the plain
		/// family.
		/// </summary>
		public static ResinConfiguration CreateSettingsFor25umFastLift()
		{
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
				EnableRaft = true,
				RaftHeight = 1f,
				RaftOffset = 4f,
				RaftModelOffset = 1f,
				RaftCloseHolesMultiplier = 0.5f
			};
		}

		/// <summary>
		/// 0.050 mm FastLift: LayerDisplayTime is 2200, the same as plain 0.050 mm, but
		/// FirstLayerDisplayTime is 45000 instead of 40000.
		/// </summary>
		public static ResinConfiguration CreateSettingsFor50umFastLift()
		{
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
				SlicingQuality = 2,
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
				EnableRaft = true,
				RaftHeight = 1f,
				RaftOffset = 4f,
				RaftModelOffset = 1f,
				RaftCloseHolesMultiplier = 0.5f
			};
		}

		/// <summary>
		/// 0.100 mm FastLift: LayerDisplayTime is 2900, like plain 0.100 mm, and
		/// FirstLayerDisplayTime rises to 50000. In this family the first-layer time grows by 5000
		/// per step: 40000, 45000, 50000.
		/// </summary>
		public static ResinConfiguration CreateSettingsFor100umFastLift()
		{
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
				SlicingQuality = 2,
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
				EnableRaft = true,
				RaftHeight = 1f,
				RaftOffset = 4f,
				RaftModelOffset = 1f,
				RaftCloseHolesMultiplier = 0.5f
			};
		}

		/// <summary>
		/// SlowBottom family: LayerDisplayTime steps up by 500 with thickness (2500, 3000, 3500),
		/// while FirstLayerDisplayTime stays at 60000 for all three. The longer blanking and delay
		/// times (3000) and the slower ZLiftRetractRate (50) are the same at every thickness.
		/// </summary>
		public static ResinConfiguration CreateSettingsFor25umSlowBottom()
		{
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
				EnableRaft = true,
				RaftHeight = 1f,
				RaftOffset = 4f,
				RaftModelOffset = 1f,
				RaftCloseHolesMultiplier = 0.5f
			};
		}

		/// <summary>
		/// 0.050 mm SlowBottom: LayerDisplayTime is 3000, equal to its LayerBlankingTime and both
		/// delays.
		/// </summary>
		public static ResinConfiguration CreateSettingsFor50umSlowBottom()
		{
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
				SlicingQuality = 2,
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
				EnableRaft = true,
				RaftHeight = 1f,
				RaftOffset = 4f,
				RaftModelOffset = 1f,
				RaftCloseHolesMultiplier = 0.5f
			};
		}

		/// <summary>
		/// 0.100 mm SlowBottom: LayerDisplayTime 3500 and SliceThickness 0.1f; every other field
		/// matches the 0.025 and 0.050 mm SlowBottom settings.
		/// </summary>
		public static ResinConfiguration CreateSettingsFor100umSlowBottom()
		{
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
				SlicingQuality = 2,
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
				EnableRaft = true,
				RaftHeight = 1f,
				RaftOffset = 4f,
				RaftModelOffset = 1f,
				RaftCloseHolesMultiplier = 0.5f
			};
		}
	}
}
