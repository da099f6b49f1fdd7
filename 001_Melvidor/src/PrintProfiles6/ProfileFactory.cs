/*
 * Builds a fixed catalogue of printing profiles into a printer configuration as a five-level
 * object tree: PrintingProfile, then NozzleDiameter, LayerThickness, Quality and Infill, with each
 * level held in its parent's Elements collection. BuildProfiles uses five local variables as
 * cursors and creates every node with two captions fetched from StringResources.StringTable by
 * numeric message ID. Children are attached bottom-up, so each node reaches its parent only after
 * its own children are in place. The only state the method changes is the printer passed in. The
 * settings object of each leaf comes from a Create, Build or Get helper call made at the point
 * where that Infill is constructed.
 */
namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Appends fifteen PrintingProfile trees to printer.Elements in a fixed order and returns
        /// nothing, so callers see the result only through that collection. Counted from the
        /// statements below, one call creates 15 profiles, 21 nozzle nodes, 62 layer nodes, 111
        /// quality nodes and 222 infill nodes: 431 constructor calls and 862 GetMessage lookups.
        /// The method first dereferences printer after the whole first profile is built, so a null
        /// printer fails only after 16 infill helpers have run. Nothing here clears or inspects
        /// printer.Elements, so a second call issues another 15 Add calls, and any de-duplication
        /// depends on that collection.
        /// </summary>
        public static void BuildProfiles(Melvidor.Configuration.Interfaces.Configurations.IPrinter printer)
        {
            // Starts the first profile. Its fourth constructor argument is true; of the fifteen
            // PrintingProfile calls in this method, this is the only one where that argument is
            // true, and the fifth argument is false in every one. The double 0.00238 recurs in the
            // seventh profile, so this number alone does not tell profiles apart. The variables
            // declared here and on the next four lines are typed by interface and are reassigned
            // to new nodes many times below. Once reassigned, an earlier node stays alive only
            // through the Elements collection it was added to.
            Melvidor.Configuration.Interfaces.Configurations.IPrintingProfile profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(25116), 0.00238, true, false);
            // A NozzleDiameter built with IDs 408 and 27510 appears in every profile of this
            // method; in the three profiles that have three nozzles it is the middle one. ID 408
            // is also this profile's first caption ID, which shows that one message ID can serve
            // at several tree levels: the constructor type, not the ID, marks the level. The
            // trailing false is passed to every NozzleDiameter, LayerThickness, Quality and Infill
            // constructor in this method.
            Melvidor.Configuration.Interfaces.Configurations.INozzleDiameter nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            // LayerThickness 27202/31162 is the first layer only in some trees: under the single
            // nozzle of the first, eighth, ninth and tenth profiles, and under both the 460 and
            // 408 nozzles of the fourth, seventh and fifteenth. The second, third, fifth, sixth,
            // twelfth, thirteenth and fourteenth profiles start their 408 nozzle at layer 28612,
            // and the eleventh starts it at 27526.
            Melvidor.Configuration.Interfaces.Configurations.ILayerThickness layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27202), StringResources.StringTable.GetMessage(31162), false);
            // Quality 460/25154 is the first quality under every layer except the 28990 and 27858
            // layers, whose first quality is 24944/25180. In every layer that holds two qualities,
            // the second is 23730/25222. The order inside a layer is therefore always the 460 or
            // 24944 quality first and the 23730 quality second.
            Melvidor.Configuration.Interfaces.Configurations.IQuality quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            // C# evaluates arguments left to right, so both GetMessage lookups and the false
            // literal come before CreateDefaultProfile15 runs, and the Infill constructor runs
            // last. If the helper throws, no Infill is built and this slot adds nothing. The first
            // infill of every quality in this method uses IDs 460 and 9378.
            Melvidor.Configuration.Interfaces.Configurations.IInfill infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile15());
            // Add stores the reference, so the quality now holds this node through its Elements
            // collection. That lets the next line point the infill variable at a new node without
            // losing this one. Reassigning infill before this call would drop the first leaf and
            // its helper result with no error.
            quality.Elements.Add(infill);
            // Second infill slot. Every quality in this method gets exactly two infills, and the
            // second always uses IDs 24916 and 25166. In add order, each quality's Elements
            // therefore holds the 460/9378 leaf first and the 24916/25166 leaf second.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile31());
            // The quality now has both infills before it is attached to the layer on the next
            // line. The method never adds to a quality after it has been attached.
            quality.Elements.Add(infill);
            // Layer 27202 of the first profile now holds one quality with two infills, and the
            // quality variable is free to be reused.
            layer.Elements.Add(quality);
            // Reassigning quality leaves the 460 quality reachable only through layer.Elements.
            // This second quality, 23730/25222, gets its own new Infill objects. No Infill is ever
            // shared between two qualities, because every leaf comes from its own new expression.
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            // The caption IDs match the first slot of the previous quality, but the helper is
            // different (CreateStandardProfile13). Between these two leaves, only the settings
            // object differs, not the captions.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile13());
            quality.Elements.Add(infill);
            // Helper names in the second slot vary a great deal across the method, but every
            // second slot is built in the same way with IDs 24916 and 25166. Only the helper name
            // decides which settings that leaf receives.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroInfillIncrementProfile3());
            quality.Elements.Add(infill);
            // Layer 27202 of the first profile is complete: two qualities and four infills, added
            // as the 460 quality first and the 23730 quality second.
            layer.Elements.Add(quality);
            // The finished layer must be attached before layer is reassigned on the next line.
            // Without this Add, the 27202 branch and its four helper results would be built and
            // then discarded. The nozzle now holds one layer.
            nozzle.Elements.Add(layer);
            // Second layer of the first profile, 28612/31180. This layer kind sits under the 408
            // nozzle of every profile except the eleventh, and also under the 460 nozzle of the
            // fourth, seventh and fifteenth profiles.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            // CreateStandardProfile2 supplies the first-slot settings for the 460 quality of layer
            // 28612. Its result belongs only to this Infill.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile2());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile4());
            quality.Elements.Add(infill);
            // After this Add, layer 28612 holds one quality. The 23730 quality built next is what
            // brings it to two, matching the 27202 layer above.
            layer.Elements.Add(quality);
            // The second quality for layer 28612 repeats the 23730/25222 pair, keeping the rule
            // that a two-quality layer ends with the 23730 quality.
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile21());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile30());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // The nozzle now holds two layers, 27202 then 28612. The repeated cycle of creating a
            // layer, filling two qualities and adding it to the nozzle is what sets this order.
            nozzle.Elements.Add(layer);
            // Third layer, 27526/27534. This is the one layer kind found in all fifteen profiles,
            // and it always sits under the 408 nozzle.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile18());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile5());
            quality.Elements.Add(infill);
            // Layer 27526 gets its 460 quality first, as the first two layers did.
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile34());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateProfileWithZeroIvInfillIncrement());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // Three layers are now under this nozzle (27202, 28612, 27526), holding twelve infills
            // between them.
            nozzle.Elements.Add(layer);
            // Fourth and last layer of the first profile, 28990/31198. Under a 408 nozzle, this
            // layer's first quality is 24944/25180 instead of 460/25154.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            // This is the first quality in the method built with IDs 24944/25180. ID 24944 is also
            // used further down for a profile caption and a nozzle caption.
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            // CreateDefaultProfile50 fills the first slot of the 24944 quality. The caption IDs
            // 460/9378 are the same as in the 460 qualities, so the quality kind does not change
            // the leaf captions.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile50());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile26());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // The second quality of the 28990 layer keeps the usual 23730/25222 pair. Every layer
            // under a 408 nozzle ends with a 23730 quality, except in the eleventh profile, whose
            // only layer has just the 460 quality.
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile25());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile21());
            quality.Elements.Add(infill);
            // Layer 28990 now holds the 24944 quality and the 23730 quality, four infills in all.
            layer.Elements.Add(quality);
            // All four layers are attached. The first profile's single nozzle covers 16 infills (4
            // layers x 2 qualities x 2 infills).
            nozzle.Elements.Add(layer);
            // A profile receives a nozzle only after that nozzle holds all of its layers, so the
            // profile never exposes a half-filled nozzle during this method.
            profile.Elements.Add(nozzle);
            // This is the first point where printer is dereferenced. If printer is null, the
            // NullReferenceException is thrown here, after the first profile's 16 helper calls
            // have already run. If any later helper throws, this profile stays in
            // printer.Elements, while the profile being built at that moment is never added,
            // because each profile is attached only at its end.
            printer.Elements.Add(profile);
            // Second profile, 28802/31216, with 0.002407; the fourteenth profile passes the same
            // double. From this profile on, the fourth argument is false in every call.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(28802), StringResources.StringTable.GetMessage(31216), 0.002407, false, false);
            // This nozzle is a new object with the same IDs as the first profile's nozzle. Nozzle
            // nodes are never shared between profiles, so changing one profile's tree cannot
            // affect another's.
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            // This profile has no 27202 layer. Its nozzle starts at 28612 and holds three layers
            // (28612, 27526, 28990), which gives 3 x 2 x 2 = 12 infills.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            // The helper name differs from the one in the first profile
            // (CreateDefaultConfiguration here, CreateDefaultProfile15 there), but the call has
            // the same role: it supplies first-slot settings for the 460 quality of the first
            // layer.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultConfiguration());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateConfiguration6());
            quality.Elements.Add(infill);
            // The 460 quality of layer 28612 is attached with its two leaves before the variable
            // moves on to the 23730 quality.
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile25());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroIvIncrementProfile2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // With layer 28612 attached, this nozzle holds one entry. The first profile's nozzle,
            // already stored in that profile, is not affected by reusing the variable.
            nozzle.Elements.Add(layer);
            // Layer 27526 of the second profile, the second of its three layers.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateProfileSettings1());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroIncrementProfile6());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile9());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroIncrementProfile2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // The second profile's nozzle now holds 28612 then 27526, with eight infills.
            nozzle.Elements.Add(layer);
            // The last layer of this profile follows the same pattern as in the first profile: the
            // 24944 quality first and the 23730 quality second.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile12());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile25());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile20());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile22());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // All three layers are attached. This nozzle's layer list has one fewer entry than the
            // first profile's, because there is no 27202 layer.
            nozzle.Elements.Add(layer);
            // The nozzle, with 12 infills, goes into the second profile.
            profile.Elements.Add(nozzle);
            // The second profile becomes the second entry this method adds to printer.Elements.
            printer.Elements.Add(profile);
            // Third profile, 24944/25314, with 0.0030226; the sixth profile reuses this double.
            // Its tree has the same shape as the second profile's: one 408 nozzle with layers
            // 28612, 27526 and 28990.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25314), 0.0030226, false, false);
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            // The first layer is again 28612, not 27202.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile49());
            quality.Elements.Add(infill);
            // The second-slot helper here is CreateZeroIncrementProfile. Helper names differ at
            // almost every slot, so a copied block keeps a leaf tied to the old helper unless its
            // name is changed.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroIncrementProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultConfiguration6());
            quality.Elements.Add(infill);
            // CreateVariantConfiguration2 supplies the second leaf of the 23730 quality in layer
            // 28612.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantConfiguration2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // Layer 28612 is attached, so the third profile's nozzle holds one layer.
            nozzle.Elements.Add(layer);
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardPreset3());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateIvZeroIncrementPreset());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile28());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile12());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // Two layers are attached, with eight infills so far in this profile.
            nozzle.Elements.Add(layer);
            // The closing 28990 layer of the third profile, starting again with the 24944 quality.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile15());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroIncrementProfile5());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile30());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile15());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // The nozzle, holding three layers and 12 infills, is placed in the profile.
            profile.Elements.Add(nozzle);
            // The third profile becomes the third entry in printer.Elements.
            printer.Elements.Add(profile);
            // Fourth profile, 23730/25332, with 0.0024752. It is the first of three profiles (the
            // fourth, seventh and fifteenth) that hold three nozzles, always added in the order
            // 460, 408, 24944. It holds 4 + 16 + 4 = 24 infills. Its caption ID 23730 is also the
            // first ID of the second quality kind.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25332), 0.0024752, false, false);
            // Nozzle 460/31234 appears only as the first nozzle of the three-nozzle profiles.
            // Under it, each layer holds a single 460 quality instead of two.
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(31234), false);
            // Layer 27202 under nozzle 460, the first of that nozzle's two layers.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27202), StringResources.StringTable.GetMessage(31162), false);
            // This is the only quality of the layer. No 23730 quality follows, so this layer holds
            // two infills in total.
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultConfiguration4());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateConfiguration8());
            quality.Elements.Add(infill);
            // The layer is attached after just one quality. This one-quality form of layer 27202
            // appears only under the 460 nozzles.
            layer.Elements.Add(quality);
            // Nozzle 460 now holds its first layer.
            nozzle.Elements.Add(layer);
            // Second and last layer of nozzle 460, 28612, again with a single 460 quality.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile54());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile9());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // Nozzle 460 now holds two layers and four infills.
            nozzle.Elements.Add(layer);
            // The first nozzle of the fourth profile is attached. The nozzle variable is
            // reassigned on the next line, so this Add is what keeps the 460 branch.
            profile.Elements.Add(nozzle);
            // Second nozzle, 408/27510, with the full four-layer set also used by the first
            // profile: 27202, 28612, 27526 and 28990, two qualities each, 16 infills.
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            // In this profile, layer 27202 now exists twice, once under nozzle 460 and once here.
            // They are separate objects filled by different helpers.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27202), StringResources.StringTable.GetMessage(31162), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardConfiguration3());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAltInfillConfiguration());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile23());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile7());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // Nozzle 408 of the fourth profile holds one layer, 27202, with four infills.
            nozzle.Elements.Add(layer);
            // Layer 28612 under nozzle 408 has two qualities here, whereas under nozzle 460 above
            // it has one.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardConfiguration2());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantConfiguration());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile24());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile11());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // Nozzle 408 now holds 27202 and 28612.
            nozzle.Elements.Add(layer);
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            // BuildStandardSettings fills this first slot. It is called like the Create helpers,
            // and its return value is passed as the Infill's fourth argument in the same way.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, BuildStandardSettings());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateProfileSettings2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateProfileSettings3());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile15());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // Three layers are attached to nozzle 408.
            nozzle.Elements.Add(layer);
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile8());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile10());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile48());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile8());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // The fourth layer completes nozzle 408 with 16 infills.
            nozzle.Elements.Add(layer);
            // The second nozzle is attached, so the profile now holds nozzle 460 then nozzle 408.
            profile.Elements.Add(nozzle);
            // Third nozzle, 24944/31250. It appears only in the fourth, seventh and fifteenth
            // profiles and is always the last nozzle. Its two layers are 28990 and 27858, each
            // with one 24944 quality.
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(31250), false);
            // Under nozzle 24944, layer 28990 holds only the 24944 quality, unlike its two-quality
            // form under nozzle 408.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            // A new 24944 quality; the one built for the 28990 layer under nozzle 408 stays in
            // that branch.
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultConfiguration7());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateConfiguration());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // Nozzle 24944 holds one layer with two infills.
            nozzle.Elements.Add(layer);
            // Layer 27858/31266 is the only layer kind that appears solely under the 24944 nozzle.
            // Its ID 27858 is also the caption ID of the fifteenth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27858), StringResources.StringTable.GetMessage(31266), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile26());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile33());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // Nozzle 24944 now holds two layers and four infills.
            nozzle.Elements.Add(layer);
            // The profile now holds three nozzles in the order 460, 408, 24944.
            profile.Elements.Add(nozzle);
            // The fourth profile is the fourth entry in printer.Elements, and with 24 infills it
            // ties with the seventh and fifteenth profiles as the largest.
            printer.Elements.Add(profile);
            // Fifth profile, 16188/25348, with 0.0028974. It has the same three-layer, 408-only
            // shape as the second and third profiles.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(16188), StringResources.StringTable.GetMessage(25348), 0.0028974, false, false);
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            // The first layer is 28612; there is no 27202 layer in this profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile19());
            quality.Elements.Add(infill);
            // CreateBackupProfile supplies the second leaf of the 460 quality in layer 28612. Its
            // result is stored only in this Infill.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateBackupProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 27526, the second of this profile's three layers.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreatePrintProfile());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternatePrintProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultConfiguration9());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateConfiguration3());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Closing layer 28990, following the usual 24944-then-23730 quality order.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile5());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile41());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile36());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile6());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // The nozzle goes into the fifth profile with 12 infills.
            profile.Elements.Add(nozzle);
            // The fifth profile becomes the fifth entry in printer.Elements.
            printer.Elements.Add(profile);
            // Sixth profile, 24916/25366, with 0.0030226, the same double as the third profile.
            // Its caption ID 24916 is also the ID every second-slot Infill uses; as elsewhere,
            // only the constructor type separates these uses.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25366), 0.0030226, false, false);
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            // GetDefaultPreset, named with Get rather than Create, is called in the same place and
            // way as the Create helpers. Its return value is used in the same way, as the Infill's
            // fourth argument.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, GetDefaultPreset());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, GetAlternatePreset());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            // CreateProfileSettings4 fills the first slot of the 23730 quality in layer 28612.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateProfileSettings4());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAltInfillProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 27526, the middle layer of the sixth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardPreset());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternatePreset2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultSettings());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateSettings());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28990 closes the sixth profile's nozzle.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile21());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile16());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroInfillIncrementProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // The sixth profile's nozzle is attached with three layers and 12 infills.
            profile.Elements.Add(nozzle);
            // The sixth profile becomes the sixth entry.
            printer.Elements.Add(profile);
            // Seventh profile, 460/25382, passing 0.00238 like the first profile but false as its
            // fourth argument. Apart from the caption IDs, that boolean is the only constructor
            // argument that differs between these two profiles. The tree repeats the fourth
            // profile's three-nozzle shape, with 24 infills.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25382), 0.00238, false, false);
            // Nozzle 460 opens the seventh profile, with one-quality layers 27202 and 28612.
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(31234), false);
            // Layer 27202 under nozzle 460 holds only the 460 quality.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27202), StringResources.StringTable.GetMessage(31162), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile22());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile7());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28612 under nozzle 460, again with one quality.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile8());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile11());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Nozzle 460 must be attached here, before the variable is reassigned for nozzle 408.
            profile.Elements.Add(nozzle);
            // Nozzle 408 of the seventh profile, with four layers of two qualities each.
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            // A separate layer 27202 object, distinct from the one under nozzle 460 a few lines
            // above.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27202), StringResources.StringTable.GetMessage(31162), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile19());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile39());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile40());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28612 under nozzle 408, in two-quality form.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile14());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateProfileSettings5());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile18());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 27526, the third layer of nozzle 408.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateProfileSettings6());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateRevisedConfiguration());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile47());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile14());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28990, the last layer of nozzle 408.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile51());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile13());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile6());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile18());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Nozzle 408 is attached, so the profile holds two nozzles.
            profile.Elements.Add(nozzle);
            // Nozzle 24944 again, with layers 28990 then 27858, each holding one 24944 quality.
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(31250), false);
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardConfiguration());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateConfiguration5());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 27858, appearing here only because this is a 24944 nozzle.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27858), StringResources.StringTable.GetMessage(31266), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile17());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile32());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // The third nozzle completes the seventh profile at 24 infills.
            profile.Elements.Add(nozzle);
            // The seventh profile becomes the seventh entry.
            printer.Elements.Add(profile);
            // Eighth profile, 25402/25408, with 0.0031. It has one 408 nozzle with all four
            // layers, the same 16-infill shape as the first profile.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(25402), StringResources.StringTable.GetMessage(25408), 0.0031, false, false);
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            // The eighth profile starts its nozzle with layer 27202, as the first profile does.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27202), StringResources.StringTable.GetMessage(31162), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile33());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile4());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile43());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile23());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28612, the second of four.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile32());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile24());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile24());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile19());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 27526, the third of four.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile13());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile38());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile29());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroIvIncrementProfile3());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28990, the last of four.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile11());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile3());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile3());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateDefaultProfileAlt());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // The nozzle is attached with 16 infills.
            profile.Elements.Add(nozzle);
            // The eighth profile becomes the eighth entry.
            printer.Elements.Add(profile);
            // Ninth profile, 25422/25430, with 0.0032, the largest third argument among the
            // fifteen profiles. Its tree has the same four-layer shape as the eighth profile's.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(25422), StringResources.StringTable.GetMessage(25430), 0.0032, false, false);
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27202), StringResources.StringTable.GetMessage(31162), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile17());
            quality.Elements.Add(infill);
            // CreateNoInfillIncrementProfile3 fills the second slot of the first quality. Its
            // name, like other names in this method, has no effect on how the node is built.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateNoInfillIncrementProfile3());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile5());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile5());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28612 of the ninth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile12());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile42());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultConfiguration8());
            quality.Elements.Add(infill);
            // CreateNoIroningConfiguration supplies the second leaf of the 23730 quality in layer
            // 28612.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateNoIroningConfiguration());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 27526 of the ninth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile45());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile12());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile4());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile37());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28990 of the ninth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultPreset());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternatePreset3());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardSettings());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateSettings2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // The nozzle is attached with 16 infills.
            profile.Elements.Add(nozzle);
            // The ninth profile becomes the ninth entry.
            printer.Elements.Add(profile);
            // Tenth profile, 25452/25460, with 0.00279. It is the last of the four single-nozzle
            // profiles (the first, eighth, ninth and tenth) that include layer 27202.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(25452), StringResources.StringTable.GetMessage(25460), 0.00279, false, false);
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27202), StringResources.StringTable.GetMessage(31162), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile10());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile3());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile31());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroIncrementProfile4());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28612 of the tenth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile11());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile28());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile7());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile16());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 27526 of the tenth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile10());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroIncrementProfile7());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile20());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile35());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28990 of the tenth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile41());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreatePrintProfile2());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAltPrintProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // The nozzle is attached with 16 infills.
            profile.Elements.Add(nozzle);
            // The tenth profile becomes the tenth entry.
            printer.Elements.Add(profile);
            // Eleventh profile, 28612/31284, with 0.002256. It is the smallest tree in the method:
            // one 408 nozzle, one 27526 layer, one 460 quality and two infills. Its caption ID
            // 28612 equals a layer ID, yet it holds no 28612 layer.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31284), 0.002256, false, false);
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            // This is the only 408 nozzle in the method whose first and only layer is 27526.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            // CreateDefaultProfile38 and the helper on the next Infill line are the only two
            // settings sources for this whole profile.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile38());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile14());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // The layer is attached with one quality, without the 23730 quality that other
            // 408-nozzle layers carry.
            nozzle.Elements.Add(layer);
            // The nozzle holds a single layer.
            profile.Elements.Add(nozzle);
            // The eleventh profile becomes the eleventh entry, with 2 infills.
            printer.Elements.Add(profile);
            // Twelfth profile, 28620/31300, with 0.001953, the smallest third argument in the
            // method. It has the three-layer, 408-only shape.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(28620), StringResources.StringTable.GetMessage(31300), 0.001953, false, false);
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            // Layer 28612 opens the twelfth profile's nozzle.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile42());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile29());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile52());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroIvIncrementProfile4());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 27526 of the twelfth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile53());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile34());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile14());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateNoInfillIncrementProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28990 of the twelfth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardPreset2());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternatePreset());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateProfileSettings7());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateProfileSettings8());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // The nozzle is attached with 12 infills.
            profile.Elements.Add(nozzle);
            // The twelfth profile becomes the twelfth entry.
            printer.Elements.Add(profile);
            // Thirteenth profile, 27202/27624, with 0.002851. Although its caption ID matches
            // layer 27202, its nozzle starts at 28612 and holds three layers.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(27202), StringResources.StringTable.GetMessage(27624), 0.002851, false, false);
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            // Layer 28612 of the thirteenth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            // CreateProfileSettings9 fills the first slot of the 460 quality in layer 28612.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateProfileSettings9());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternatePreset4());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile39());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile8());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 27526 of the thirteenth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, BuildStandardConfiguration());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, BuildAlternateConfiguration());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile44());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile17());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28990 of the thirteenth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile9());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile36());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile37());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroInfillIncrementProfile2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // The nozzle is attached with 12 infills.
            profile.Elements.Add(nozzle);
            // The thirteenth profile becomes the thirteenth entry.
            printer.Elements.Add(profile);
            // Fourteenth profile, 27638/27646, with 0.002407, the same double as the second
            // profile. It has three layers under one 408 nozzle.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(27638), StringResources.StringTable.GetMessage(27646), 0.002407, false, false);
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            // Layer 28612 of the fourteenth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile35());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile27());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile27());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateProfileSettings10());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 27526 of the fourteenth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateProfileSettings11());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile6());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile16());
            quality.Elements.Add(infill);
            // CreateInfillVariantProfile supplies the second leaf of the 23730 quality in layer
            // 27526.
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateInfillVariantProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28990 of the fourteenth profile.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile22());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroIvIncrementProfile5());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile23());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile13());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // The nozzle is attached with 12 infills.
            profile.Elements.Add(nozzle);
            // The fourteenth profile becomes the fourteenth entry.
            printer.Elements.Add(profile);
            // Fifteenth and last profile, 27858/27866, with 0.0028379. It is the third profile
            // with three nozzles (460, 408, 24944) and holds 24 infills.
            profile = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(StringResources.StringTable.GetMessage(27858), StringResources.StringTable.GetMessage(27866), 0.0028379, false, false);
            // Nozzle 460 opens the last profile, with one-quality layers 27202 and 28612.
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(31234), false);
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27202), StringResources.StringTable.GetMessage(31162), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile4());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroIncrementProfile3());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28612 under nozzle 460, with a single 460 quality.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile40());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateZeroIvIncrementProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Nozzle 460 is attached before the variable moves to nozzle 408.
            profile.Elements.Add(nozzle);
            // Nozzle 408 of the last profile, with four two-quality layers.
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(408), StringResources.StringTable.GetMessage(27510), false);
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27202), StringResources.StringTable.GetMessage(31162), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultConfiguration2());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateConfiguration4());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile3());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile16());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28612 under nozzle 408, the second of four.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28612), StringResources.StringTable.GetMessage(31180), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile6());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateVariantProfile10());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultConfiguration3());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateConfiguration7());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 27526, the third of four.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27526), StringResources.StringTable.GetMessage(27534), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(25154), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultConfiguration5());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateConfiguration2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile27());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile43());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 28990, the last of four.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile46());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile9());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(23730), StringResources.StringTable.GetMessage(25222), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile7());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateNoIncrementProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Nozzle 408 is attached, so the profile holds two nozzles.
            profile.Elements.Add(nozzle);
            // Nozzle 24944 closes out the method's nozzle list, with layers 28990 and 27858.
            nozzle = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(31250), false);
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(28990), StringResources.StringTable.GetMessage(31198), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateStandardProfile26());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateNoInfillIncrementProfile2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Layer 27858, the final layer built in this method.
            layer = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(StringResources.StringTable.GetMessage(27858), StringResources.StringTable.GetMessage(31266), false);
            quality = new Melvidor.Configuration.Implementations.Configurations.Quality(StringResources.StringTable.GetMessage(24944), StringResources.StringTable.GetMessage(25180), false);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(460), StringResources.StringTable.GetMessage(9378), false, CreateDefaultProfile2());
            quality.Elements.Add(infill);
            infill = new Melvidor.Configuration.Implementations.Configurations.Infill(StringResources.StringTable.GetMessage(24916), StringResources.StringTable.GetMessage(25166), false, CreateAlternateProfile20());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // The profile now holds nozzles 460, 408 and 24944, in that order.
            profile.Elements.Add(nozzle);
            // This is the fifteenth and last Add on printer.Elements, one per profile, in build
            // order. The method neither removes nor reorders entries that were already present.
            printer.Elements.Add(profile);
        }
    }
}
