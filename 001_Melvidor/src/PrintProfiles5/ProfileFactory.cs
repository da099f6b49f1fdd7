/*
 * Loads a printer with a fixed catalogue of default printing profiles. Each profile is a tree with
 * four levels below it: nozzle diameter, layer thickness, quality and infill, and every infill
 * leaf carries the settings object returned by one of the class's Create or Build methods.
 * AddDefaultProfiles builds one profile at a time from the leaves upward, reusing the same five
 * local variables for every block. It appends the finished profile to printer.Elements only after
 * the profile's whole subtree is linked. All display text is fetched from StringTable.GetMessage
 * by number, so this code has no text literals except the empty strings passed to some profiles.
 */
using StringResources;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Configuration.Implementations.Configurations;

namespace PrintProfiles5
{
    using Infill = Melvidor.Configuration.Implementations.Configurations.Infill;
    public partial class ProfileFactory
    {
        /// <summary>
        /// Appends 31 profiles to printer.Elements in the order they appear here, one block per
        /// profile. Every block follows the same shape: create the profile and one nozzle, then for
        /// each layer thickness create one quality holding exactly two infill leaves. Because
        /// locals are reassigned from block to block, each object must be added to its parent
        /// before its variable is overwritten, or it drops out of the tree. A null printer is not
        /// checked, so the first printer.Elements access throws NullReferenceException after the
        /// first profile's settings have already been created. Nothing here looks for profiles the
        /// printer already holds, so a second call makes every Add again.
        /// </summary>
        public static void AddDefaultProfiles(IPrinter printer)
        {
            // First profile, built with the five-argument PrintingProfile constructor. Its third
            // argument, 0.00238, is shared by the second profile and by the two seven-argument
            // profiles near the end whose display text numbers, 25116 and 25382, match these two.
            // Both trailing flags are false, as they are in most blocks.
            IPrintingProfile profile = new PrintingProfile(StringTable.GetMessage(408), StringTable.GetMessage(25116), 0.00238, false, false);

            // Most profiles use this nozzle pair, 408 and 27510; the others use 24944 and 31250.
            // Message 408 also serves as this first profile's own name argument, so the same text
            // can appear at more than one level of the tree. Every NozzleDiameter, LayerThickness,
            // Quality and Infill constructor in the method receives false as its third argument.
            INozzleDiameter nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);

            // First of up to three layer-thickness nodes under this nozzle. Across the method a
            // layer built from 28612/31180 or 27526/27534 always gets a quality built from
            // 460/25154, while 28990/31198 and 27858/31266 always get 24944/25180. Keeping that
            // pairing matters if a block is copied and edited.
            ILayerThickness layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            // Each layer gets a single quality node. That node has to collect its two infill
            // leaves before it is added to the layer at the end of this group; the order is kept
            // for readability, since the layer holds a reference and would see later additions
            // anyway.
            IQuality quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            // The settings call runs before the Infill constructor and its result becomes the
            // fourth argument. Every quality in the method receives this 460/9378 entry first and
            // the 24916/25166 entry second, so code reading quality.Elements by position sees the
            // same two kinds in the same order throughout.
            IInfill infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile8());
            // Adding before the next assignment is what keeps this leaf: the following line reuses
            // the infill variable, and without this Add the first leaf would be unreachable.
            quality.Elements.Add(infill);
            // Second infill leaf of the pair, built with the 24916/25166 text numbers and a
            // different settings method. Once it is added, the variable is free for the next
            // layer's leaves.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile3());
            quality.Elements.Add(infill);
            // The quality, now holding both leaves, is attached to the first layer, and the layer
            // is attached to the nozzle right after. This lets the next line reassign layer
            // without losing this branch.
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Second layer of this nozzle, 27526/27534. It is rebuilt with a fresh Quality and
            // fresh Infill objects rather than sharing the first layer's quality node, so each
            // branch owns its own nodes.
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            // The leaf text numbers repeat those of the first layer, but the settings come from
            // another method. In this method the settings object is the only thing that
            // distinguishes one layer's leaves from another's.
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile19());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile24());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // Third layer, 28990/31198. As the pairing rule requires, it takes the 24944/25180
            // quality instead of the 460/25154 quality used for the first two layers.
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultPreset());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile29());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // The nozzle goes into the profile only after all three layers are attached. From this
            // point the profile's tree is complete: one nozzle, three layers, three qualities and
            // six infill leaves.
            profile.Elements.Add(nozzle);
            // The profile joins the printer only now. If an earlier settings call throws, the
            // half-built profile never reaches printer.Elements, while profiles appended by
            // earlier blocks stay there.
            printer.Elements.Add(profile);

            // Second profile. Its nozzle, layer, quality and infill text numbers match the first
            // block exactly; only the profile's first two arguments and the settings methods
            // differ. It also has the same 0.00238 third argument as the first profile.
            profile = new PrintingProfile(StringTable.GetMessage(460), StringTable.GetMessage(25382), 0.00238, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            // Settings for this profile's first leaf. Since structure and labels match the first
            // profile, the two profiles differ below the top level only in these returned objects.
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile4());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile17());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile26());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile5());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile6());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAltInfillProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Appended second, so it sits after the first profile in printer.Elements. Any code
            // that picks profiles by index depends on the block order in this method.
            printer.Elements.Add(profile);


            // Third profile, five-argument constructor, with third argument 0.0024752 and name
            // message 23730. It keeps the full three-layer layout of the first two.
            profile = new PrintingProfile(StringTable.GetMessage(23730), StringTable.GetMessage(25332), 0.0024752, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            // The Configuration-named methods are used exactly like the Profile-named ones: each
            // call's result goes straight into one Infill as its fourth argument.
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration4());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateConfiguration4());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile13());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile25());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile29());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile7());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Appended third. Every block up to here contributes one nozzle with three layers,
            // giving six settings calls per profile.
            printer.Elements.Add(profile);

            // Fourth profile, name message 16188 and third argument 0.0028974. The layout is
            // unchanged; only the top-level values and the settings sources differ.
            profile = new PrintingProfile(StringTable.GetMessage(16188), StringTable.GetMessage(25348), 0.0028974, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile10());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile19());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile10());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile17());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile18());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Closing step of the fourth block. Its objects are reachable only through this
            // profile once the locals are reassigned in the next block.
            printer.Elements.Add(profile);

            // Fifth profile, third argument 0.0030226. The same value appears for the next profile
            // and for three later seven-argument profiles, and display text 25366 is reused by two
            // of those later ones.
            profile = new PrintingProfile(StringTable.GetMessage(24916), StringTable.GetMessage(25366), 0.0030226, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            // Build-named methods are called the same way as the Create-named ones; the prefix
            // changes nothing about how the result is attached here.
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, BuildBaseProfile());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, BuildFallbackProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            // Middle layer of the fifth profile, filled from the Settings-named methods. Its
            // placement in the tree follows the same layer and quality pairing as every other
            // 27526 layer.
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultSettings());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateBackupSettings());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile7());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateSecondaryProfile2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Fifth profile appended with its full three-layer layout.
            printer.Elements.Add(profile);

            // Sixth profile. It shares 0.0030226 with the fifth, and its display text number 25314
            // is used again by a later seven-argument profile whose sixth argument is true.
            profile = new PrintingProfile(StringTable.GetMessage(24944), StringTable.GetMessage(25314), 0.0030226, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile8());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile13());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile3());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateFallbackProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            // Third-layer leaves for the sixth profile, filled from the Config-named methods;
            // their text numbers are the same 460/9378 and 24916/25166 pair used everywhere.
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfig());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateDefaultConfigAlt());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Sixth profile appended. It is the last block in this run to have all three layers
            // before two shorter blocks follow.
            printer.Elements.Add(profile);

            // Seventh profile, third argument 0.0031. Unlike the blocks above, it builds only the
            // 28612 and 27526 layers and has no 28990 layer, so its nozzle ends with two layer
            // children.
            profile = new PrintingProfile(StringTable.GetMessage(25402), StringTable.GetMessage(25408), 0.0031, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile30());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile11());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile4());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            // Second and final layer of this profile is attached here. Without a third layer, the
            // nozzle goes straight into the profile on the next line.
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            printer.Elements.Add(profile);

            // Eighth profile, third argument 0.0032, the largest among the profiles that use the
            // 408 nozzle with more than one layer. Like the seventh, it stops after the 28612 and
            // 27526 layers.
            profile = new PrintingProfile(StringTable.GetMessage(25422), StringTable.GetMessage(25430), 0.0032, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile24());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateSecondaryProfile3());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, BuildPrimaryProfile());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile31());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Eighth profile appended with two layers and four infill leaves.
            printer.Elements.Add(profile);

            // Ninth profile, back to three layers. Its display text 25460 and third argument
            // 0.00279 reappear together in a later seven-argument profile.
            profile = new PrintingProfile(StringTable.GetMessage(25452), StringTable.GetMessage(25460), 0.00279, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile9());
            quality.Elements.Add(infill);
            // The leaf's settings come from a method whose name carries a trailing 2; it is
            // attached exactly like the others and gets no special handling here.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroInfillIncrementProfile2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile20());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile4());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile6());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Ninth profile appended.
            printer.Elements.Add(profile);

            // Tenth profile. Its third argument, 0.001953, is the smallest passed to any
            // PrintingProfile here; the largest is 0.0116, in one of the last blocks.
            profile = new PrintingProfile(StringTable.GetMessage(28620), StringTable.GetMessage(31300), 0.001953, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile23());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            // Preset-named settings methods fill this middle layer; the tree position is the same
            // as for Profile-named ones.
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardPreset());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternatePreset2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateBaseProfile());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile15());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Tenth profile appended with its three layers.
            printer.Elements.Add(profile);

            // Eleventh profile, third argument 0.002851, with only the 28612 and 27526 layers, so
            // it is shaped like the seventh and eighth.
            profile = new PrintingProfile(StringTable.GetMessage(27202), StringTable.GetMessage(27624), 0.002851, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile28());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile23());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration5());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateSecondaryConfiguration());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Eleventh profile appended; its nozzle holds two layers.
            printer.Elements.Add(profile);

            // Twelfth profile, the smallest 408-nozzle tree in the method: its single layer is
            // 27526, giving one quality and two leaves. Its name message 28612 is the same number
            // used elsewhere for the first layer's name, another case of text reused across
            // levels.
            profile = new PrintingProfile(StringTable.GetMessage(28612), StringTable.GetMessage(31284), 0.002256, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            // The only layer of this profile. Because no 28612 layer precedes it, a lookup by
            // layer position would find 27526 first here, unlike the multi-layer profiles.
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile2());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateNoIvIncrementProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Twelfth profile appended.
            printer.Elements.Add(profile);

            // Thirteenth profile, third argument 0.0023904, full three-layer layout. Display text
            // 27646 is reused by a later seven-argument profile.
            profile = new PrintingProfile(StringTable.GetMessage(27638), StringTable.GetMessage(27646), 0.0023904, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile30());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile27());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile5());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile4());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultPreset3());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAltInfillPreset());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Thirteenth profile appended.
            printer.Elements.Add(profile);

            // Fourteenth profile, the first to use the 24944/31250 nozzle. Under that nozzle the
            // only layers built anywhere in this method are 28990 and 27858, and both get the
            // 24944/25180 quality.
            profile = new PrintingProfile(StringTable.GetMessage(28990), StringTable.GetMessage(31318), 0.00248, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(24944), StringTable.GetMessage(31250), false);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile7());
            quality.Elements.Add(infill);
            // Second leaf of the 28990 layer. Its settings method carries a Copy suffix but is
            // attached like every other leaf; nothing here compares it with the first leaf's
            // settings.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateDefaultProfileCopy());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            // First use of the 27858/31266 layer. It appears only under the 24944 nozzle and, like
            // 28990, takes the 24944/25180 quality.
            layer = new LayerThickness(StringTable.GetMessage(27858), StringTable.GetMessage(31266), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile31());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateSecondaryProfile4());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Fourteenth profile appended with two layers under its 24944 nozzle.
            printer.Elements.Add(profile);

            // Fifteenth profile, the first to call the seven-argument PrintingProfile constructor.
            // The extra fourth and fifth arguments are an empty string and 0d here rather than a
            // message and a number, and both flags stay false.
            profile = new PrintingProfile(StringTable.GetMessage(30116), StringTable.GetMessage(31370), 0.003229, "", 0d, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(24944), StringTable.GetMessage(31250), false);
            // This profile has only the 28990 layer, so its tree is one nozzle, one layer, one
            // quality and two leaves.
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile3());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Fifteenth profile appended.
            printer.Elements.Add(profile);

            // Sixteenth profile, back to the five-argument constructor with third argument
            // 0.00233. It repeats the fourteenth profile's layout: the 24944 nozzle with the 28990
            // and 27858 layers.
            profile = new PrintingProfile(StringTable.GetMessage(25262), StringTable.GetMessage(31420), 0.00233, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(24944), StringTable.GetMessage(31250), false);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile18());
            quality.Elements.Add(infill);
            // The second leaf under 28990 takes its settings from a method whose name starts
            // CreateNo; it is wired in exactly as the other second leaves are.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateNoContinuousInfillProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27858), StringTable.GetMessage(31266), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile12());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile11());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Sixteenth profile appended.
            printer.Elements.Add(profile);

            // Seventeenth profile, seven-argument constructor again with an empty string and 0d in
            // the extra positions, third argument 0.002944. Single 28990 layer under the 24944
            // nozzle.
            profile = new PrintingProfile(StringTable.GetMessage(30360), StringTable.GetMessage(31468), 0.002944, "", 0d, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(24944), StringTable.GetMessage(31250), false);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile15());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile14());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Seventeenth profile appended.
            printer.Elements.Add(profile);

            // Eighteenth profile, five-argument constructor, third argument 0.0024771. It returns
            // to the 408 nozzle with three layers; the same 0.0024771 appears later in a
            // seven-argument profile.
            profile = new PrintingProfile(StringTable.GetMessage(25288), StringTable.GetMessage(31518), 0.0024771, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultSettings3());
            quality.Elements.Add(infill);
            // Fallback-named settings fill the second leaf of the first layer; position in the
            // tree, not the name, decides where the result goes.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateFallbackSettings());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile15());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile9());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile16());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile3());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Eighteenth profile appended.
            printer.Elements.Add(profile);

            // Nineteenth profile, seven-argument form with an empty string and 0d, third argument
            // 0.003052. Single 28990 layer under the 24944 nozzle.
            profile = new PrintingProfile(StringTable.GetMessage(29060), StringTable.GetMessage(31548), 0.003052, "", 0d, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(24944), StringTable.GetMessage(31250), false);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile18());
            quality.Elements.Add(infill);
            // Second leaf of this profile's only layer; as in every quality, it follows the
            // 460/9378 leaf.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateNoFirstLayerRaftProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Nineteenth profile appended.
            printer.Elements.Add(profile);

            // Twentieth profile, same shape as the nineteenth: seven-argument form with an empty
            // string and 0d, third argument 0.003017, one 28990 layer.
            profile = new PrintingProfile(StringTable.GetMessage(29876), StringTable.GetMessage(31586), 0.003017, "", 0d, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(24944), StringTable.GetMessage(31250), false);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile11());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile12());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Twentieth profile appended.
            printer.Elements.Add(profile);

            // Twenty-first profile, five-argument constructor, third argument 0.0028379, full
            // three-layer layout under the 408 nozzle. Its name message 27858 matches the number
            // used for the fourth layer kind.
            profile = new PrintingProfile(StringTable.GetMessage(27858), StringTable.GetMessage(27866), 0.0028379, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile22());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile16());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile21());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile22());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile25());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile32());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Twenty-first profile appended; it is the last five-argument profile with three
            // layers.
            printer.Elements.Add(profile);

            // Twenty-second profile, the first seven-argument call with a real message, 25236, and
            // a nonzero fifth argument, 0.002556, in the extra positions. Its display text 25116
            // and third argument 0.00238 match the first profile, so the two differ at the top
            // only in the first and extra arguments.
            profile = new PrintingProfile(StringTable.GetMessage(31620), StringTable.GetMessage(25116), 0.00238, StringTable.GetMessage(25236), 0.002556, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration3());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateConfiguration5());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile14());
            quality.Elements.Add(infill);
            // The settings method named NoInfillIncrement fills a second leaf; the text numbers on
            // the leaf are the standard 24916/25166.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateNoInfillIncrementProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile32());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile28());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Twenty-second profile appended.
            printer.Elements.Add(profile);

            // Twenty-third profile. It pairs with the second profile the way the previous block
            // pairs with the first: the same 25382 text and 0.00238, plus the 25236/0.002556
            // extras.
            profile = new PrintingProfile(StringTable.GetMessage(31632), StringTable.GetMessage(25382), 0.00238, StringTable.GetMessage(25236), 0.002556, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile17());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile33());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile9());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile20());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile12());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile21());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Twenty-third profile appended.
            printer.Elements.Add(profile);

            // Twenty-fourth profile. It is the first with true as the sixth argument, and its
            // extras are 29602 and 0.0021612. Text 25366 and 0.0030226 match the fifth profile.
            profile = new PrintingProfile(StringTable.GetMessage(31644), StringTable.GetMessage(25366), 0.0030226, StringTable.GetMessage(29602), 0.0021612, true, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile33());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile19());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile16());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile5());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile6());
            quality.Elements.Add(infill);
            // Third-layer second leaf, filled from a Duplicate-named method; it is still a
            // separate call whose result is attached only here.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateDuplicateProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Twenty-fourth profile appended.
            printer.Elements.Add(profile);

            // Twenty-fifth profile. Its arguments match the previous profile except for the extra
            // message, 30418 instead of 29602, and the sixth argument, which is back to false.
            profile = new PrintingProfile(StringTable.GetMessage(31656), StringTable.GetMessage(25366), 0.0030226, StringTable.GetMessage(30418), 0.0021612, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration2());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateConfiguration3());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile34());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile5());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateSecondaryProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Twenty-fifth profile appended.
            printer.Elements.Add(profile);

            // Twenty-sixth profile, the second and last with a true sixth argument. It uses 29602
            // and 0.0021612 as extras and shares 25314 and 0.0030226 with the sixth profile.
            profile = new PrintingProfile(StringTable.GetMessage(31668), StringTable.GetMessage(25314), 0.0030226, StringTable.GetMessage(29602), 0.0021612, true, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultSettings2());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateSettings());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration7());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateConfiguration2());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration6());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateConfiguration());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Twenty-sixth profile appended.
            printer.Elements.Add(profile);

            // Twenty-seventh profile, seven-argument form with 25236/0.002556 extras. It mirrors
            // the ninth profile through the same 25460 text and 0.00279 third argument.
            profile = new PrintingProfile(StringTable.GetMessage(31680), StringTable.GetMessage(25460), 0.00279, StringTable.GetMessage(25236), 0.002556, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateProfile());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile26());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile13());
            quality.Elements.Add(infill);
            // The Zero-named settings methods in this block are attached like all others; the
            // method passes their results through unchanged.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroIncrementProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroIvIncrementConfiguration());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Twenty-seventh profile appended.
            printer.Elements.Add(profile);

            // Twenty-eighth profile. It reuses text 27646 from the thirteenth profile but takes
            // its third argument, 0.0024771, from the eighteenth, and adds the 25236/0.002556
            // extras.
            profile = new PrintingProfile(StringTable.GetMessage(31694), StringTable.GetMessage(27646), 0.0024771, StringTable.GetMessage(25236), 0.002556, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultPreset2());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternatePreset());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile14());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroInfillIncrementProfile());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile10());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile7());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Twenty-eighth profile appended, ending the run of three-layer seven-argument
            // profiles.
            printer.Elements.Add(profile);

            // Twenty-ninth profile, the first with true as the seventh argument. Its third
            // argument, 0.0116, is several times larger than the profiles above, and its extras
            // are 28086 and 0.003297. It has only the 27526 layer.
            profile = new PrintingProfile(StringTable.GetMessage(28030), StringTable.GetMessage(28044), 0.0116, StringTable.GetMessage(28086), 0.003297, false, true);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            // The single layer here is 27526 with the 460/25154 quality, so the tree is one
            // nozzle, one layer, one quality and two leaves.
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile2());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile6());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Twenty-ninth profile appended.
            printer.Elements.Add(profile);

            // Thirtieth profile, the same shape as the twenty-ninth: seventh argument true, extras
            // 28086 and 0.003297, one 27526 layer. Its third argument is 0.01073.
            profile = new PrintingProfile(StringTable.GetMessage(28094), StringTable.GetMessage(28108), 0.01073, StringTable.GetMessage(28086), 0.003297, false, true);
            nozzle = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layer = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile34());
            quality.Elements.Add(infill);
            // The only Build-named method in this block supplies the second leaf; it is attached
            // exactly as the Create-named results are.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, BuildDuplicateConfiguration());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // Thirtieth profile appended.
            printer.Elements.Add(profile);

            // Thirty-first and final profile, seven-argument form with an empty string and 0d,
            // third argument 0.008771. It uses the 24944 nozzle with one 28990 layer.
            profile = new PrintingProfile(StringTable.GetMessage(26086), StringTable.GetMessage(31708), 0.008771, "", 0d, false, false);
            nozzle = new NozzleDiameter(StringTable.GetMessage(24944), StringTable.GetMessage(31250), false);
            layer = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile27());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile8());
            quality.Elements.Add(infill);
            layer.Elements.Add(quality);
            nozzle.Elements.Add(layer);
            profile.Elements.Add(nozzle);
            // The final append; after it the printer holds this method's 31 profiles after
            // whatever it held before the call, in block order.
            printer.Elements.Add(profile);
        }
    }
}
