/*
 * Builds a fixed catalogue of 38 printing profiles and appends them to a printer's element tree.
 * Each profile is a five-level chain: a PrintingProfile holds one NozzleDiameter, which holds one
 * to three LayerThickness entries, each of which holds one Quality that holds one Infill. The
 * Infill carries the settings object returned by a parameterless Create* or Get* method, and that
 * method is the main thing that differs from one layer to the next. Every label comes from
 * Messages.GetMessage by integer id, so the visible text lives in the string table rather than
 * here. The tree is built bottom-up with reused local variables, and each finished profile is
 * added to printer.Elements before the next one is started.
 */
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Configuration.Implementations.Configurations;

namespace ResinProfiles
{
    using Infill = Melvidor.Configuration.Implementations.Configurations.Infill;
	using Messages = StringResources.StringTable;

	public partial class ResinProfileFactory
	{
		/// <summary>
		/// The printer's Elements collection receives the profiles; the method returns nothing and
		/// its whole result is that side effect. It only adds: nothing here clears, searches or
		/// deduplicates what the collection already holds, so the 38 profiles come after any
		/// existing elements, in the order they are built below. A null printer is not checked up
		/// front. The first dereference is printer.Elements at the end of the first profile, so
		/// that profile's objects are built and then dropped when the access throws a
		/// NullReferenceException.
		/// </summary>
		public static void AddDefaultProfiles(IPrinter printer)
		{
			// First profile: three message ids give its labels, the fourth argument is 0 and the
			// fifth is false. Across all 38 profiles the fourth argument is always 0, and the
			// fifth is true for only two of them: those labelled from ids 24944 and 29124. A new
			// profile copied from this line therefore gets false unless it is changed.
			IPrintingProfile profile = new PrintingProfile(Messages.GetMessage(460), Messages.GetMessage(26530), Messages.GetMessage(26570), 0, false);

			// Every profile gets exactly one nozzle, always with ids 408 and 25968 and the flag
			// true. Only the layers below it and their settings vary from profile to profile.
			INozzleDiameter nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			// Layer flags follow one rule throughout the method: each nozzle ends up with exactly
			// one LayerThickness whose third argument is true. In this three-layer nozzle that is
			// the 26282 layer, and the 26254 and 25978 layers get false. Adding a second layer
			// with true, or dropping the only true one, would break a pattern that every profile
			// here keeps.
			ILayerThickness layer = new LayerThickness(Messages.GetMessage(26254), Messages.GetMessage(26262), false);

			// Quality nodes are identical everywhere, with ids 460 and 25154 and the flag true,
			// and there is one per layer. A layer's Quality therefore never tells one branch from
			// another.
			IQuality quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			// The Infill is the leaf and the only node that carries a settings object, here the
			// one returned by CreateLowExposureFineProfile. Its labels (460, 9378) and flag true
			// repeat in every infill, so the method called for the fourth argument is what
			// separates one layer's settings from another's. That method runs at this point, while
			// the tree is being built, once for this call site.
			IInfill infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateLowExposureFineProfile());

			// Attachment runs bottom-up: the infill goes into its quality, the quality into its
			// layer, and the layer into the nozzle. At each level Elements gets exactly one child,
			// except the nozzle, which collects all of the profile's layers.
			quality.Elements.Add(infill);

			// layer.Elements receives a single quality; no layer in the method gets more than one.
			layer.Elements.Add(quality);

			// The layer is attached here, before the variable is reassigned in the next statement.
			// The reassignment only repoints the local, so the layer already in nozzle.Elements
			// stays. Skipping this Add would leave that layer, with its quality and infill,
			// unreachable once the variable is reused.
			nozzle.Elements.Add(layer);

			// Second layer, ids 26282/26290, which is the one flagged true in this nozzle. The
			// quality and infill are rebuilt for it rather than shared with the first layer.
			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateLowExposureMediumProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			// nozzle.Elements now holds two layers, in the order they were added.
			nozzle.Elements.Add(layer);

			// Third layer, ids 25978/25988, flag false. Wherever layers appear in this method they
			// keep the relative order 26254, then 26282, then 25978, whether a nozzle has one, two
			// or three of them.
			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateLowExposureCoarseProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			// The nozzle joins the profile only after all of its layers are in it. The profile is
			// not touched again after the next line.
			profile.Elements.Add(nozzle);

			// Appends the finished profile as the first of the 38. With a null printer, this is
			// where the method throws.
			printer.Elements.Add(profile);
			// Second profile, and one of only two whose fifth argument is true. Its tree has the
			// same shape as the first (three layers, with 26282 flagged true). It differs only in
			// its labels and in the FastLift methods that supply the infill settings.
			profile = new PrintingProfile(Messages.GetMessage(24944), Messages.GetMessage(26594), Messages.GetMessage(26648), 0, true);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26254), Messages.GetMessage(26262), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateFastLiftFineProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateFastLiftMediumProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateFastLiftCoarseProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			// profile.Elements receives only this nozzle; no profile in the method gets a second
			// child.
			profile.Elements.Add(nozzle);

			// Profiles reach the printer one at a time. If a later constructor or settings method
			// throws, the profiles already appended stay in printer.Elements, because nothing in
			// this method removes them.
			printer.Elements.Add(profile);
			// Two-layer profile: only the 26254 and 26282 layers, with 26282 flagged true. There
			// is no 25978 layer, so the nozzle gets two children.
			profile = new PrintingProfile(Messages.GetMessage(27202), Messages.GetMessage(27210), Messages.GetMessage(27236), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26254), Messages.GetMessage(26262), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateSlowLiftFineProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateSlowLiftMediumProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Same two-layer shape as the previous profile, using the SlowLiftSlowCure methods for
			// the 26254 and 26282 layers.
			profile = new PrintingProfile(Messages.GetMessage(25422), Messages.GetMessage(27250), Messages.GetMessage(27278), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26254), Messages.GetMessage(26262), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateSlowLiftSlowCureProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateSlowLiftSlowCureMediumProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Another two-layer profile of the same shape; the HighIntensity methods supply the
			// settings.
			profile = new PrintingProfile(Messages.GetMessage(25452), Messages.GetMessage(27294), Messages.GetMessage(27332), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26254), Messages.GetMessage(26262), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateHighIntensityFineProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateHighIntensityMediumProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Back to three layers with the false/true/false flags of the first profile, filled by
			// the Wiper methods.
			profile = new PrintingProfile(Messages.GetMessage(25196), Messages.GetMessage(29402), Messages.GetMessage(29444), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26254), Messages.GetMessage(26262), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateWiperFineProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateWiperMediumProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			// CreateWiperCoarseProfile2 is a different method from CreateWiperCoarseProfile. The
			// final profile of the method uses that one, for its 26254 layer rather than a 25978
			// one.
			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateWiperCoarseProfile2());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Three-layer profile whose first layer uses a Create method and whose other two use
			// Get methods. Both kinds are called the same way, with no arguments, and their result
			// is passed straight into the Infill constructor.
			profile = new PrintingProfile(Messages.GetMessage(28612), Messages.GetMessage(29470), Messages.GetMessage(29512), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26254), Messages.GetMessage(26262), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateQuickExposureProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetStandardFineProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetStandardThickProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// From this profile through the one labelled from id 27916, every infill's settings
			// come from a Get* method.
			profile = new PrintingProfile(Messages.GetMessage(28620), Messages.GetMessage(29538), Messages.GetMessage(29578), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26254), Messages.GetMessage(26262), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetStandardThinProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetStandardMediumProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetThickSlowProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Three layers with the usual order and flags, filled by GetFineMediumProfile,
			// GetStandardSlowProfile and GetCoarseSlowProfile.
			profile = new PrintingProfile(Messages.GetMessage(29602), Messages.GetMessage(29610), Messages.GetMessage(29652), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26254), Messages.GetMessage(26262), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetFineMediumProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetStandardSlowProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetCoarseSlowProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Its 25978 layer uses GetThickLiftProfile, which the next profile calls again for its
			// 26282 layer. Each call site invokes the method separately, so each of the two
			// infills gets whatever its own call returns.
			profile = new PrintingProfile(Messages.GetMessage(28682), Messages.GetMessage(29678), Messages.GetMessage(29710), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26254), Messages.GetMessage(26262), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetHighSpeedProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetFineLongProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetThickLiftProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Two-layer profile without a 26254 layer: 26282 comes first and carries the true
			// flag, and 25978 follows with false. The same shape recurs in several later profiles.
			profile = new PrintingProfile(Messages.GetMessage(25236), Messages.GetMessage(29730), Messages.GetMessage(29790), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			// Second call to GetThickLiftProfile in the method, this time under a 26282 layer
			// rather than a 25978 one.
			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetThickLiftProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetThickExtendedProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Single-layer profile: the nozzle holds only the 26282 layer. That layer is flagged
			// true, so it alone meets the one-true-layer pattern.
			profile = new PrintingProfile(Messages.GetMessage(27526), Messages.GetMessage(29806), Messages.GetMessage(29852), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetMediumLiftProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Single 26282 layer again, with settings from GetMediumExtendedProfile.
			profile = new PrintingProfile(Messages.GetMessage(29876), Messages.GetMessage(29884), Messages.GetMessage(29930), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetMediumExtendedProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// 26282 plus 25978, the same shape as the profile labelled from id 25236.
			profile = new PrintingProfile(Messages.GetMessage(27916), Messages.GetMessage(29954), Messages.GetMessage(29990), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetQuickLiftProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, GetThickExposureProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Single-layer profile. From here to the end of the method, every infill's settings
			// come from a Create* method.
			profile = new PrintingProfile(Messages.GetMessage(28864), Messages.GetMessage(30004), Messages.GetMessage(30044), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateLongExposureProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			profile = new PrintingProfile(Messages.GetMessage(28990), Messages.GetMessage(30060), Messages.GetMessage(30100), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			// CreateMediumExposureProfile2 is a different method from CreateMediumExposureProfile,
			// which the profile labelled from id 25288 uses.
			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateMediumExposureProfile2());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateThickLayerProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Single 26282 layer, flagged true. The next several profiles mostly keep this
			// one-layer shape.
			profile = new PrintingProfile(Messages.GetMessage(30116), Messages.GetMessage(30124), Messages.GetMessage(30164), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateFastLayerProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			profile = new PrintingProfile(Messages.GetMessage(30180), Messages.GetMessage(30188), Messages.GetMessage(30228), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateHighLiftProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			profile = new PrintingProfile(Messages.GetMessage(28086), Messages.GetMessage(30246), Messages.GetMessage(30282), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			// CreateHighSpeedLiftProfile2 is a different method from CreateHighSpeedLiftProfile,
			// which feeds the profile labelled from id 29258.
			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateHighSpeedLiftProfile2());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// 26282 plus 25978 again. The 25978 layer gets its settings from
			// CreateThickLongExposureProfile.
			profile = new PrintingProfile(Messages.GetMessage(30296), Messages.GetMessage(30304), Messages.GetMessage(30344), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateHeavyLiftProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateThickLongExposureProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			profile = new PrintingProfile(Messages.GetMessage(30360), Messages.GetMessage(30368), Messages.GetMessage(30404), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			// CreateSlowLiftProfile is a different method from CreateSlowLiftProfile2, which feeds
			// the profile labelled from id 31042.
			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateSlowLiftProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Two layers, 26282 flagged true and 25978 false, with settings from
			// CreateShortExposureProfile and CreateThickDenseLiftProfile.
			profile = new PrintingProfile(Messages.GetMessage(30418), Messages.GetMessage(30426), Messages.GetMessage(30466), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateShortExposureProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateThickDenseLiftProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			profile = new PrintingProfile(Messages.GetMessage(29060), Messages.GetMessage(30484), Messages.GetMessage(30528), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateLongBlankingProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			profile = new PrintingProfile(Messages.GetMessage(30548), Messages.GetMessage(30556), Messages.GetMessage(30596), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateLowIntensityProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			profile = new PrintingProfile(Messages.GetMessage(30614), Messages.GetMessage(30622), Messages.GetMessage(30658), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateExtendedDelayProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Its first label id, 26254, is also the id used for a LayerThickness label elsewhere
			// in the method. Ids are only looked up, so the same id can label nodes of different
			// kinds.
			profile = new PrintingProfile(Messages.GetMessage(26254), Messages.GetMessage(30672), Messages.GetMessage(30710), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateLowIntensityLiftProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// 26282 plus 25978 again; the 25978 layer uses CreateStandardProfile.
			profile = new PrintingProfile(Messages.GetMessage(28802), Messages.GetMessage(30726), Messages.GetMessage(30766), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateStandardLowLightProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateStandardProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Same two-layer shape, filled by CreateFastDetailProfile and CreateBalancedProfile.
			profile = new PrintingProfile(Messages.GetMessage(30784), Messages.GetMessage(30792), Messages.GetMessage(30828), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateFastDetailProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateBalancedProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// From here through the profile labelled from id 29258, each nozzle holds a single
			// 25978 layer. Because it is the only layer, it is flagged true, and these are the
			// only places a 25978 layer gets true.
			profile = new PrintingProfile(Messages.GetMessage(27638), Messages.GetMessage(30842), Messages.GetMessage(30882), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateSlowLongExposureProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			profile = new PrintingProfile(Messages.GetMessage(25288), Messages.GetMessage(30902), Messages.GetMessage(30948), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateMediumExposureProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			profile = new PrintingProfile(Messages.GetMessage(27858), Messages.GetMessage(30974), Messages.GetMessage(31018), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			// CreateLongExposureProfile2 is a different method from the CreateLongExposureProfile
			// used by the profile labelled from id 28864.
			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateLongExposureProfile2());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			profile = new PrintingProfile(Messages.GetMessage(31042), Messages.GetMessage(31050), Messages.GetMessage(31080), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			// CreateSlowLiftProfile2 is a different method from the CreateSlowLiftProfile used by
			// the profile labelled from id 30360.
			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateSlowLiftProfile2());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			profile = new PrintingProfile(Messages.GetMessage(27686), Messages.GetMessage(31090), Messages.GetMessage(31136), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateSteadyLiftProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Second and last profile whose fifth argument is true. Its tree is a single 25978
			// layer, like its neighbours.
			profile = new PrintingProfile(Messages.GetMessage(29124), Messages.GetMessage(29132), Messages.GetMessage(29178), 0, true);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateHeavyRaftProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			profile = new PrintingProfile(Messages.GetMessage(29210), Messages.GetMessage(29218), Messages.GetMessage(29238), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateRapidRaftProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			profile = new PrintingProfile(Messages.GetMessage(29258), Messages.GetMessage(29266), Messages.GetMessage(29294), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			// CreateHighSpeedLiftProfile here is a different method from the
			// CreateHighSpeedLiftProfile2 used by the profile labelled from id 28086.
			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateHighSpeedLiftProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Single 26282 layer flagged true, which ends the run of profiles that hold only a
			// 25978 layer.
			profile = new PrintingProfile(Messages.GetMessage(26282), Messages.GetMessage(29322), Messages.GetMessage(29376), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateThickFastProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			printer.Elements.Add(profile);
			// Final profile, with three layers in the same 26254/26282/25978 order and the same
			// false/true/false flags as the first.
			profile = new PrintingProfile(Messages.GetMessage(26334), Messages.GetMessage(26340), Messages.GetMessage(26360), 0, false);

			nozzle = new NozzleDiameter(Messages.GetMessage(408), Messages.GetMessage(25968), true);

			layer = new LayerThickness(Messages.GetMessage(26254), Messages.GetMessage(26262), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			// CreateWiperCoarseProfile feeds the 26254 layer here, while CreateWiperCoarseProfile2
			// fed a 25978 layer in the profile labelled from id 25196.
			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateWiperCoarseProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(26282), Messages.GetMessage(26290), true);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			// CreateWiperFineProfile2 is a different method from the CreateWiperFineProfile used
			// by the profile labelled from id 25196.
			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateWiperFineProfile2());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			layer = new LayerThickness(Messages.GetMessage(25978), Messages.GetMessage(25988), false);

			quality = new Quality(Messages.GetMessage(460), Messages.GetMessage(25154), true);

			// The 25978 layer uses CreateWiperStandardProfile, which no other infill in the method
			// calls.
			infill = new Infill(Messages.GetMessage(460), Messages.GetMessage(9378), true, CreateWiperStandardProfile());

			quality.Elements.Add(infill);

			layer.Elements.Add(quality);

			nozzle.Elements.Add(layer);

			profile.Elements.Add(nozzle);

			// Appends the 38th and last profile. Every profile object passed to
			// printer.Elements.Add in this method was created new during this call.
			printer.Elements.Add(profile);
		}
	}
}
