/*
 * Builds a fixed catalog of printing profiles and attaches it to a printer object.
 * PopulatePrinterProfiles creates twelve five-level chains: printing profile, nozzle diameter,
 * layer thickness, quality and infill. It adds each finished chain to printer.Elements, one block
 * after another. Across the chains, only the profile's own texts and flag and the infill's
 * ResinConfiguration change. Each ResinConfiguration comes from one of the static Create…
 * factories below, and each factory call builds a new object with an object initializer. Display
 * text is fetched through StringTable.GetMessage by numeric id as each object is constructed, and
 * the class itself keeps no state between calls.
 */
using StringResources;
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;

/// <summary>
/// A class made only of static methods, with no fields, so callers never need an instance and no
/// call can affect a later one through this class.
/// </summary>
public class ProfileCatalog
{
	/// <summary>
	/// Appends twelve profiles to printer.Elements, each made the same way: construct the five
	/// levels, nest them from the infill upward, then add the top profile to the printer. Nothing
	/// here clears or inspects printer.Elements first, so running it twice on the same printer adds
	/// a second set of twelve. A null printer is first dereferenced when the first chain is
	/// attached, after that chain's objects already exist, and that access throws
	/// NullReferenceException.
	/// </summary>
	public static void PopulatePrinterProfiles(IPrinter printer)
	{
		// Every profile passes 0.0 as the fourth argument. Every profile also passes false as the
		// last argument, except the second block, which passes true. The three message ids are the
		// only per-profile inputs here, and the first one differs from block to block.
		IPrintingProfile printingProfile235 = new PrintingProfile(StringTable.GetMessage(460), StringTable.GetMessage(26530), StringTable.GetMessage(26570), 0.0, false);
		// The nozzle diameter, layer thickness and quality levels get identical message ids and a
		// true flag in all twelve blocks. A change meant for every profile must be repeated in
		// each block.
		INozzleDiameter nozzleDiameter235 = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);
		// Layer thickness is described only by message texts and a flag here. The numeric
		// SliceThickness of 0.05f is set separately inside each ResinConfiguration, and nothing in
		// this method ties the two together.
		ILayerThickness layerThickness235 = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), true);
		// The quality uses message id 460 as its first argument, the same id the infill beneath it
		// uses, in every block.
		IQuality quality235 = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
		// The fourth argument is the part of the chain that varies per profile below the top
		// level. This first profile gets LayerDisplayTime 8000, FirstLayerDisplayTime 80000 and
		// three first layers.
		IInfill infill235 = new Melvidor.Configuration.Implementations.Configurations.Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, Create8sLayer80sFirstConfiguration());
		// Nesting runs bottom-up: infill into quality, quality into layer thickness, layer
		// thickness into nozzle diameter, and nozzle diameter into profile. The profile therefore
		// reaches the printer with its whole branch already in place.
		quality235.Elements.Add(infill235);
		layerThickness235.Elements.Add(quality235);
		nozzleDiameter235.Elements.Add(layerThickness235);
		printingProfile235.Elements.Add(nozzleDiameter235);
		// Once added, this chain stays reachable through printer.Elements. Reassigning the locals
		// in the next block points them at new objects and leaves the attached chain untouched.
		printer.Elements.Add(printingProfile235);
		// The second profile, and the only one built with true as its last argument.
		printingProfile235 = new PrintingProfile(StringTable.GetMessage(24944), StringTable.GetMessage(26594), StringTable.GetMessage(26648), 0.0, true);
		nozzleDiameter235 = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);
		layerThickness235 = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), true);
		quality235 = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
		// Differs from the first profile's configuration only in FirstLayerDisplayTime: 60000
		// instead of 80000.
		infill235 = new Melvidor.Configuration.Implementations.Configurations.Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, Create8sLayer60sFirstConfiguration());
		quality235.Elements.Add(infill235);
		layerThickness235.Elements.Add(quality235);
		nozzleDiameter235.Elements.Add(layerThickness235);
		printingProfile235.Elements.Add(nozzleDiameter235);
		printer.Elements.Add(printingProfile235);
		// Third profile; from here on, each block repeats the same pattern with a different
		// factory.
		printingProfile235 = new PrintingProfile(StringTable.GetMessage(23730), StringTable.GetMessage(26674), StringTable.GetMessage(26730), 0.0, false);
		nozzleDiameter235 = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);
		layerThickness235 = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), true);
		quality235 = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
		// LayerDisplayTime 10000, FirstLayerDisplayTime 170000, five first layers.
		infill235 = new Melvidor.Configuration.Implementations.Configurations.Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, Create10sLayer170sFirstConfiguration());
		quality235.Elements.Add(infill235);
		layerThickness235.Elements.Add(quality235);
		nozzleDiameter235.Elements.Add(layerThickness235);
		printingProfile235.Elements.Add(nozzleDiameter235);
		printer.Elements.Add(printingProfile235);
		// Fourth profile.
		printingProfile235 = new PrintingProfile(StringTable.GetMessage(16188), StringTable.GetMessage(26754), StringTable.GetMessage(26792), 0.0, false);
		nozzleDiameter235 = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);
		layerThickness235 = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), true);
		quality235 = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
		// Has the longest LayerDisplayTime in the catalog, 14000, with FirstLayerDisplayTime
		// 160000 and six first layers.
		infill235 = new Melvidor.Configuration.Implementations.Configurations.Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, Create14sLayer160sFirstConfiguration());
		quality235.Elements.Add(infill235);
		layerThickness235.Elements.Add(quality235);
		nozzleDiameter235.Elements.Add(layerThickness235);
		printingProfile235.Elements.Add(nozzleDiameter235);
		printer.Elements.Add(printingProfile235);
		// Fifth profile.
		printingProfile235 = new PrintingProfile(StringTable.GetMessage(24916), StringTable.GetMessage(26814), StringTable.GetMessage(26888), 0.0, false);
		nozzleDiameter235 = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);
		layerThickness235 = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), true);
		quality235 = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
		// Same as the third profile's configuration except FirstLayerDisplayTime, which is 140000
		// instead of 170000.
		infill235 = new Melvidor.Configuration.Implementations.Configurations.Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, Create10sLayer140sFirstConfiguration());
		quality235.Elements.Add(infill235);
		layerThickness235.Elements.Add(quality235);
		nozzleDiameter235.Elements.Add(layerThickness235);
		printingProfile235.Elements.Add(nozzleDiameter235);
		printer.Elements.Add(printingProfile235);
		// Sixth profile.
		printingProfile235 = new PrintingProfile(StringTable.GetMessage(26926), StringTable.GetMessage(26932), StringTable.GetMessage(26988), 0.0, false);
		nozzleDiameter235 = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);
		layerThickness235 = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), true);
		quality235 = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
		// Same as the third profile's configuration except NumberOfFirstLayers, which is 6 instead
		// of 5.
		infill235 = new Melvidor.Configuration.Implementations.Configurations.Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, Create10sLayer170sFirstSixConfiguration());
		quality235.Elements.Add(infill235);
		layerThickness235.Elements.Add(quality235);
		nozzleDiameter235.Elements.Add(layerThickness235);
		printingProfile235.Elements.Add(nozzleDiameter235);
		printer.Elements.Add(printingProfile235);
		// Seventh profile.
		printingProfile235 = new PrintingProfile(StringTable.GetMessage(25402), StringTable.GetMessage(27028), StringTable.GetMessage(27092), 0.0, false);
		nozzleDiameter235 = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);
		layerThickness235 = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), true);
		quality235 = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
		// Shortest exposures in the catalog: LayerDisplayTime 5000 and FirstLayerDisplayTime
		// 45000. It is also one of only two configurations with ZLiftFeedRate 80 instead of 100.
		infill235 = new Melvidor.Configuration.Implementations.Configurations.Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, Create5sLayer45sFirstConfiguration());
		quality235.Elements.Add(infill235);
		layerThickness235.Elements.Add(quality235);
		nozzleDiameter235.Elements.Add(layerThickness235);
		printingProfile235.Elements.Add(nozzleDiameter235);
		printer.Elements.Add(printingProfile235);
		// Eighth profile. Its texts differ from the seventh profile's, but its factory sets the
		// same values.
		printingProfile235 = new PrintingProfile(StringTable.GetMessage(25130), StringTable.GetMessage(27116), StringTable.GetMessage(27176), 0.0, false);
		nozzleDiameter235 = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);
		layerThickness235 = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), true);
		quality235 = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
		// Create5sLayer45sFirstConfigurationB sets every property to the same value as
		// Create5sLayer45sFirstConfiguration. Each call still returns its own object, so the
		// seventh and eighth profiles do not share a configuration instance.
		infill235 = new Melvidor.Configuration.Implementations.Configurations.Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, Create5sLayer45sFirstConfigurationB());
		quality235.Elements.Add(infill235);
		layerThickness235.Elements.Add(quality235);
		nozzleDiameter235.Elements.Add(layerThickness235);
		printingProfile235.Elements.Add(nozzleDiameter235);
		printer.Elements.Add(printingProfile235);
		// Ninth profile.
		printingProfile235 = new PrintingProfile(StringTable.GetMessage(27202), StringTable.GetMessage(27210), StringTable.GetMessage(27236), 0.0, false);
		nozzleDiameter235 = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);
		layerThickness235 = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), true);
		quality235 = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
		// The only configuration with LayerBlankingTime 2000; the others use 3000 or 5000. It
		// pairs this with LayerDisplayTime 11000 and FirstLayerDisplayTime 85000.
		infill235 = new Melvidor.Configuration.Implementations.Configurations.Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, Create11sLayer85sFirstConfiguration());
		quality235.Elements.Add(infill235);
		layerThickness235.Elements.Add(quality235);
		nozzleDiameter235.Elements.Add(layerThickness235);
		printingProfile235.Elements.Add(nozzleDiameter235);
		printer.Elements.Add(printingProfile235);
		// Tenth profile.
		printingProfile235 = new PrintingProfile(StringTable.GetMessage(25422), StringTable.GetMessage(27250), StringTable.GetMessage(27278), 0.0, false);
		nozzleDiameter235 = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);
		layerThickness235 = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), true);
		quality235 = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
		// LayerDisplayTime 11500 and LayerBlankingTime 3000, with FirstLayerDisplayTime 110000.
		infill235 = new Melvidor.Configuration.Implementations.Configurations.Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, Create11Point5sLayer110sFirstConfiguration());
		quality235.Elements.Add(infill235);
		layerThickness235.Elements.Add(quality235);
		nozzleDiameter235.Elements.Add(layerThickness235);
		printingProfile235.Elements.Add(nozzleDiameter235);
		printer.Elements.Add(printingProfile235);
		// Eleventh profile.
		printingProfile235 = new PrintingProfile(StringTable.GetMessage(25452), StringTable.GetMessage(27294), StringTable.GetMessage(27332), 0.0, false);
		nozzleDiameter235 = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);
		layerThickness235 = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), true);
		quality235 = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
		// LayerDisplayTime 13000 and LayerBlankingTime 3000, with FirstLayerDisplayTime 95000.
		infill235 = new Melvidor.Configuration.Implementations.Configurations.Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, Create13sLayer95sFirstConfiguration());
		quality235.Elements.Add(infill235);
		layerThickness235.Elements.Add(quality235);
		nozzleDiameter235.Elements.Add(layerThickness235);
		printingProfile235.Elements.Add(nozzleDiameter235);
		printer.Elements.Add(printingProfile235);
		// Twelfth and last profile. After this block, printer.Elements holds twelve more entries
		// than it did on entry.
		printingProfile235 = new PrintingProfile(StringTable.GetMessage(26334), StringTable.GetMessage(26340), StringTable.GetMessage(26360), 0.0, false);
		nozzleDiameter235 = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(25968), true);
		layerThickness235 = new LayerThickness(StringTable.GetMessage(26282), StringTable.GetMessage(26290), true);
		quality235 = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
		// Same as the third profile's configuration except FirstLayerDisplayTime, which is 120000.
		infill235 = new Melvidor.Configuration.Implementations.Configurations.Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, Create10sLayer120sFirstConfiguration());
		quality235.Elements.Add(infill235);
		layerThickness235.Elements.Add(quality235);
		nozzleDiameter235.Elements.Add(layerThickness235);
		printingProfile235.Elements.Add(nozzleDiameter235);
		printer.Elements.Add(printingProfile235);
	}
	
	/// <summary>
	/// The figures in each factory name match LayerDisplayTime and FirstLayerDisplayTime divided by
	/// 1000: here 8000 and 80000 give 8 and 80. The names are only labels, though. If a value
	/// changes, the name no longer matches unless it is renamed too.
	/// </summary>
	public static ResinConfiguration Create8sLayer80sFirstConfiguration()
	{ 
		// Every factory sets the same property list. Across all twelve, only LayerDisplayTime,
		// LayerBlankingTime, NumberOfFirstLayers, FirstLayerDisplayTime and ZLiftFeedRate vary;
		// everything else matches this baseline. Several values are set while their flags are
		// false: HollowThickness with EnableHollow, WiperEveryNLayer with EnableWiper,
		// AntiAliasingLevel 4 with AntiAliasing, AdditionalSupportDisplayTime 3000,
		// LiftModelHeight 5f and SupportInterfaceModelOffset 0.04f.
		return new ResinConfiguration 
		{ 
			LayerDisplayTime = 8000,
			LayerBlankingTime = 5000,
			DelayAfterMoveDown = 0,
			DelayMoveCompensation = 0,
			NumberOfFirstLayers = 3,
			FirstLayerDisplayTime = 80000,
			BottomLinearTransitionNumber = 0,
			LightIntensity = 0,
			LiftDistance = 5,
			ZLiftFeedRate = 100,
			FirstZLiftFeedRate = 30,
			FastLiftDistance = 0,
			FastZLiftFeedRate = 0,
			FastLiftRetractDistance = 0,
			FastZLiftRetractRate = 0,
			ZLiftRetractRate = 100,
			FirstZLiftRetractRate = 30,
			PlatformCoverageThreshold = 1.01f,
			EnableWiper = false,
			WiperEveryNLayer = 1,
			WiperSpeed = 0,
			AntiAliasing = false,
			AntiAliasingLevel = 4,
			XCorrection = 0,
			YCorrection = 0,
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
			CrossSupportMaxDistance = 7f,
			EnableSupportInterface = false,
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
	/// Used by the second profile.
	/// </summary>
	public static ResinConfiguration Create8sLayer60sFirstConfiguration()
	{ 
		// Identical to the baseline except FirstLayerDisplayTime 60000. That makes the first-layer
		// time 7.5 times the 8000 layer time, against 10 times in the first configuration.
		return new ResinConfiguration 
		{ 
			LayerDisplayTime = 8000,
			LayerBlankingTime = 5000,
			DelayAfterMoveDown = 0,
			DelayMoveCompensation = 0,
			NumberOfFirstLayers = 3,
			FirstLayerDisplayTime = 60000,
			BottomLinearTransitionNumber = 0,
			LightIntensity = 0,
			LiftDistance = 5,
			ZLiftFeedRate = 100,
			FirstZLiftFeedRate = 30,
			FastLiftDistance = 0,
			FastZLiftFeedRate = 0,
			FastLiftRetractDistance = 0,
			FastZLiftRetractRate = 0,
			ZLiftRetractRate = 100,
			FirstZLiftRetractRate = 30,
			PlatformCoverageThreshold = 1.01f,
			EnableWiper = false,
			WiperEveryNLayer = 1,
			WiperSpeed = 0,
			AntiAliasing = false,
			AntiAliasingLevel = 4,
			XCorrection = 0,
			YCorrection = 0,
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
			CrossSupportMaxDistance = 7f,
			EnableSupportInterface = false,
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
	/// Used by the third profile.
	/// </summary>
	public static ResinConfiguration Create10sLayer170sFirstConfiguration()
	{ 
		// Compared with the baseline, LayerDisplayTime rises to 10000, NumberOfFirstLayers to 5
		// and FirstLayerDisplayTime to 170000, a ratio of 17 to the layer time. ZLiftFeedRate
		// stays 100 and LayerBlankingTime stays 5000.
		return new ResinConfiguration 
		{ 
			LayerDisplayTime = 10000,
			LayerBlankingTime = 5000,
			DelayAfterMoveDown = 0,
			DelayMoveCompensation = 0,
			NumberOfFirstLayers = 5,
			FirstLayerDisplayTime = 170000,
			BottomLinearTransitionNumber = 0,
			LightIntensity = 0,
			LiftDistance = 5,
			ZLiftFeedRate = 100,
			FirstZLiftFeedRate = 30,
			FastLiftDistance = 0,
			FastZLiftFeedRate = 0,
			FastLiftRetractDistance = 0,
			FastZLiftRetractRate = 0,
			ZLiftRetractRate = 100,
			FirstZLiftRetractRate = 30,
			PlatformCoverageThreshold = 1.01f,
			EnableWiper = false,
			WiperEveryNLayer = 1,
			WiperSpeed = 0,
			AntiAliasing = false,
			AntiAliasingLevel = 4,
			XCorrection = 0,
			YCorrection = 0,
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
			CrossSupportMaxDistance = 7f,
			EnableSupportInterface = false,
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
	/// Used by the fourth profile.
	/// </summary>
	public static ResinConfiguration Create14sLayer160sFirstConfiguration()
	{ 
		// The largest LayerDisplayTime here, 14000, with six first layers at 160000. The
		// first-layer to layer ratio works out to about 11.4, since 160000 / 14000 ≈ 11.43.
		return new ResinConfiguration 
		{ 
			LayerDisplayTime = 14000,
			LayerBlankingTime = 5000,
			DelayAfterMoveDown = 0,
			DelayMoveCompensation = 0,
			NumberOfFirstLayers = 6,
			FirstLayerDisplayTime = 160000,
			BottomLinearTransitionNumber = 0,
			LightIntensity = 0,
			LiftDistance = 5,
			ZLiftFeedRate = 100,
			FirstZLiftFeedRate = 30,
			FastLiftDistance = 0,
			FastZLiftFeedRate = 0,
			FastLiftRetractDistance = 0,
			FastZLiftRetractRate = 0,
			ZLiftRetractRate = 100,
			FirstZLiftRetractRate = 30,
			PlatformCoverageThreshold = 1.01f,
			EnableWiper = false,
			WiperEveryNLayer = 1,
			WiperSpeed = 0,
			AntiAliasing = false,
			AntiAliasingLevel = 4,
			XCorrection = 0,
			YCorrection = 0,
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
			CrossSupportMaxDistance = 7f,
			EnableSupportInterface = false,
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
	/// Used by the fifth profile.
	/// </summary>
	public static ResinConfiguration Create10sLayer140sFirstConfiguration()
	{ 
		// Matches Create10sLayer170sFirstConfiguration except FirstLayerDisplayTime, 140000
		// instead of 170000. Editing one of these does not update the other, because they share no
		// code.
		return new ResinConfiguration 
		{ 
			LayerDisplayTime = 10000,
			LayerBlankingTime = 5000,
			DelayAfterMoveDown = 0,
			DelayMoveCompensation = 0,
			NumberOfFirstLayers = 5,
			FirstLayerDisplayTime = 140000,
			BottomLinearTransitionNumber = 0,
			LightIntensity = 0,
			LiftDistance = 5,
			ZLiftFeedRate = 100,
			FirstZLiftFeedRate = 30,
			FastLiftDistance = 0,
			FastZLiftFeedRate = 0,
			FastLiftRetractDistance = 0,
			FastZLiftRetractRate = 0,
			ZLiftRetractRate = 100,
			FirstZLiftRetractRate = 30,
			PlatformCoverageThreshold = 1.01f,
			EnableWiper = false,
			WiperEveryNLayer = 1,
			WiperSpeed = 0,
			AntiAliasing = false,
			AntiAliasingLevel = 4,
			XCorrection = 0,
			YCorrection = 0,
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
			CrossSupportMaxDistance = 7f,
			EnableSupportInterface = false,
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
	/// Used by the sixth profile. The name adds "Six" to tell it apart from the 10 s / 170 s
	/// variant with five first layers.
	/// </summary>
	public static ResinConfiguration Create10sLayer170sFirstSixConfiguration()
	{ 
		// Matches Create10sLayer170sFirstConfiguration except NumberOfFirstLayers, which is 6 here
		// and 5 there.
		return new ResinConfiguration 
		{ 
			LayerDisplayTime = 10000,
			LayerBlankingTime = 5000,
			DelayAfterMoveDown = 0,
			DelayMoveCompensation = 0,
			NumberOfFirstLayers = 6,
			FirstLayerDisplayTime = 170000,
			BottomLinearTransitionNumber = 0,
			LightIntensity = 0,
			LiftDistance = 5,
			ZLiftFeedRate = 100,
			FirstZLiftFeedRate = 30,
			FastLiftDistance = 0,
			FastZLiftFeedRate = 0,
			FastLiftRetractDistance = 0,
			FastZLiftRetractRate = 0,
			ZLiftRetractRate = 100,
			FirstZLiftRetractRate = 30,
			PlatformCoverageThreshold = 1.01f,
			EnableWiper = false,
			WiperEveryNLayer = 1,
			WiperSpeed = 0,
			AntiAliasing = false,
			AntiAliasingLevel = 4,
			XCorrection = 0,
			YCorrection = 0,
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
			CrossSupportMaxDistance = 7f,
			EnableSupportInterface = false,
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
	/// Used by the seventh profile.
	/// </summary>
	public static ResinConfiguration Create5sLayer45sFirstConfiguration()
	{ 
		// LayerDisplayTime 5000 equals LayerBlankingTime 5000 here, the only case where the two
		// are equal. ZLiftFeedRate is lowered to 80 while ZLiftRetractRate stays 100, so lift and
		// retract rates differ in this configuration.
		return new ResinConfiguration 
		{ 
			LayerDisplayTime = 5000,
			LayerBlankingTime = 5000,
			DelayAfterMoveDown = 0,
			DelayMoveCompensation = 0,
			NumberOfFirstLayers = 5,
			FirstLayerDisplayTime = 45000,
			BottomLinearTransitionNumber = 0,
			LightIntensity = 0,
			LiftDistance = 5,
			ZLiftFeedRate = 80,
			FirstZLiftFeedRate = 30,
			FastLiftDistance = 0,
			FastZLiftFeedRate = 0,
			FastLiftRetractDistance = 0,
			FastZLiftRetractRate = 0,
			ZLiftRetractRate = 100,
			FirstZLiftRetractRate = 30,
			PlatformCoverageThreshold = 1.01f,
			EnableWiper = false,
			WiperEveryNLayer = 1,
			WiperSpeed = 0,
			AntiAliasing = false,
			AntiAliasingLevel = 4,
			XCorrection = 0,
			YCorrection = 0,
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
			CrossSupportMaxDistance = 7f,
			EnableSupportInterface = false,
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
	/// Used by the eighth profile. The B suffix tells it apart by name only; its values are the
	/// same as Create5sLayer45sFirstConfiguration.
	/// </summary>
	public static ResinConfiguration Create5sLayer45sFirstConfigurationB()
	{ 
		// Identical, property by property, to the previous factory: LayerDisplayTime 5000,
		// FirstLayerDisplayTime 45000, five first layers, ZLiftFeedRate 80. Changing one factory
		// does not change the other.
		return new ResinConfiguration 
		{ 
			LayerDisplayTime = 5000,
			LayerBlankingTime = 5000,
			DelayAfterMoveDown = 0,
			DelayMoveCompensation = 0,
			NumberOfFirstLayers = 5,
			FirstLayerDisplayTime = 45000,
			BottomLinearTransitionNumber = 0,
			LightIntensity = 0,
			LiftDistance = 5,
			ZLiftFeedRate = 80,
			FirstZLiftFeedRate = 30,
			FastLiftDistance = 0,
			FastZLiftFeedRate = 0,
			FastLiftRetractDistance = 0,
			FastZLiftRetractRate = 0,
			ZLiftRetractRate = 100,
			FirstZLiftRetractRate = 30,
			PlatformCoverageThreshold = 1.01f,
			EnableWiper = false,
			WiperEveryNLayer = 1,
			WiperSpeed = 0,
			AntiAliasing = false,
			AntiAliasingLevel = 4,
			XCorrection = 0,
			YCorrection = 0,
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
			CrossSupportMaxDistance = 7f,
			EnableSupportInterface = false,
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
	/// Used by the ninth profile.
	/// </summary>
	public static ResinConfiguration Create11sLayer85sFirstConfiguration()
	{ 
		// The only configuration with LayerBlankingTime 2000. It also has LayerDisplayTime 11000
		// and FirstLayerDisplayTime 85000, a ratio of about 7.7.
		return new ResinConfiguration 
		{ 
			LayerDisplayTime = 11000,
			LayerBlankingTime = 2000,
			DelayAfterMoveDown = 0,
			DelayMoveCompensation = 0,
			NumberOfFirstLayers = 5,
			FirstLayerDisplayTime = 85000,
			BottomLinearTransitionNumber = 0,
			LightIntensity = 0,
			LiftDistance = 5,
			ZLiftFeedRate = 100,
			FirstZLiftFeedRate = 30,
			FastLiftDistance = 0,
			FastZLiftFeedRate = 0,
			FastLiftRetractDistance = 0,
			FastZLiftRetractRate = 0,
			ZLiftRetractRate = 100,
			FirstZLiftRetractRate = 30,
			PlatformCoverageThreshold = 1.01f,
			EnableWiper = false,
			WiperEveryNLayer = 1,
			WiperSpeed = 0,
			AntiAliasing = false,
			AntiAliasingLevel = 4,
			XCorrection = 0,
			YCorrection = 0,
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
			CrossSupportMaxDistance = 7f,
			EnableSupportInterface = false,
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
	/// Used by the tenth profile. "11Point5" in the name stands for the 11500 LayerDisplayTime,
	/// since a decimal point cannot appear in a C# identifier.
	/// </summary>
	public static ResinConfiguration Create11Point5sLayer110sFirstConfiguration()
	{ 
		// LayerBlankingTime 3000 with LayerDisplayTime 11500 and FirstLayerDisplayTime 110000. The
		// ratio is about 9.6, since 110000 / 11500 ≈ 9.57.
		return new ResinConfiguration 
		{ 
			LayerDisplayTime = 11500,
			LayerBlankingTime = 3000,
			DelayAfterMoveDown = 0,
			DelayMoveCompensation = 0,
			NumberOfFirstLayers = 5,
			FirstLayerDisplayTime = 110000,
			BottomLinearTransitionNumber = 0,
			LightIntensity = 0,
			LiftDistance = 5,
			ZLiftFeedRate = 100,
			FirstZLiftFeedRate = 30,
			FastLiftDistance = 0,
			FastZLiftFeedRate = 0,
			FastLiftRetractDistance = 0,
			FastZLiftRetractRate = 0,
			ZLiftRetractRate = 100,
			FirstZLiftRetractRate = 30,
			PlatformCoverageThreshold = 1.01f,
			EnableWiper = false,
			WiperEveryNLayer = 1,
			WiperSpeed = 0,
			AntiAliasing = false,
			AntiAliasingLevel = 4,
			XCorrection = 0,
			YCorrection = 0,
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
			CrossSupportMaxDistance = 7f,
			EnableSupportInterface = false,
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
	/// Used by the eleventh profile.
	/// </summary>
	public static ResinConfiguration Create13sLayer95sFirstConfiguration()
	{ 
		// LayerDisplayTime 13000 and LayerBlankingTime 3000, the same blanking as the previous
		// configuration. FirstLayerDisplayTime is 95000, a ratio of about 7.3.
		return new ResinConfiguration 
		{ 
			LayerDisplayTime = 13000,
			LayerBlankingTime = 3000,
			DelayAfterMoveDown = 0,
			DelayMoveCompensation = 0,
			NumberOfFirstLayers = 5,
			FirstLayerDisplayTime = 95000,
			BottomLinearTransitionNumber = 0,
			LightIntensity = 0,
			LiftDistance = 5,
			ZLiftFeedRate = 100,
			FirstZLiftFeedRate = 30,
			FastLiftDistance = 0,
			FastZLiftFeedRate = 0,
			FastLiftRetractDistance = 0,
			FastZLiftRetractRate = 0,
			ZLiftRetractRate = 100,
			FirstZLiftRetractRate = 30,
			PlatformCoverageThreshold = 1.01f,
			EnableWiper = false,
			WiperEveryNLayer = 1,
			WiperSpeed = 0,
			AntiAliasing = false,
			AntiAliasingLevel = 4,
			XCorrection = 0,
			YCorrection = 0,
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
			CrossSupportMaxDistance = 7f,
			EnableSupportInterface = false,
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
	/// Used by the twelfth profile.
	/// </summary>
	public static ResinConfiguration Create10sLayer120sFirstConfiguration()
	{ 
		// Matches Create10sLayer170sFirstConfiguration except FirstLayerDisplayTime, which is
		// 120000, twelve times the 10000 layer time.
		return new ResinConfiguration 
		{ 
			LayerDisplayTime = 10000,
			LayerBlankingTime = 5000,
			DelayAfterMoveDown = 0,
			DelayMoveCompensation = 0,
			NumberOfFirstLayers = 5,
			FirstLayerDisplayTime = 120000,
			BottomLinearTransitionNumber = 0,
			LightIntensity = 0,
			LiftDistance = 5,
			ZLiftFeedRate = 100,
			FirstZLiftFeedRate = 30,
			FastLiftDistance = 0,
			FastZLiftFeedRate = 0,
			FastLiftRetractDistance = 0,
			FastZLiftRetractRate = 0,
			ZLiftRetractRate = 100,
			FirstZLiftRetractRate = 30,
			PlatformCoverageThreshold = 1.01f,
			EnableWiper = false,
			WiperEveryNLayer = 1,
			WiperSpeed = 0,
			AntiAliasing = false,
			AntiAliasingLevel = 4,
			XCorrection = 0,
			YCorrection = 0,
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
			CrossSupportMaxDistance = 7f,
			EnableSupportInterface = false,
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
