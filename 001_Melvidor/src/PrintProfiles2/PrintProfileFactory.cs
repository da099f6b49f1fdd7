/*
 * Builds fifteen fixed printing profiles and appends them to the printer's Elements. Each profile
 * is a nested tree: PrintingProfile holds NozzleDiameter nodes, which hold LayerThickness nodes,
 * which hold Quality nodes, and every Quality holds exactly two Infill leaves. Each leaf wraps the
 * preset returned by a parameterless builder call. All labels come from StringTable.GetMessage by
 * numeric key, so the text changes with the string table and not here. Five local variables are
 * reused as cursors: a node is filled, attached to its parent, and only then pointed at a new
 * node, so a profile reaches data only once its whole subtree is complete.
 */
using StringResources;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;

namespace PrintProfiles2
{
    using Infill = Melvidor.Configuration.Implementations.Configurations.Infill;
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Touches data only through data.Elements.Add, once per profile, and reads nothing else
        /// from it. data is first dereferenced after the first profile tree is fully built. A null
        /// argument therefore throws NullReferenceException there, after that profile's builder
        /// calls have already run. The method does not look for existing entries, so a second call
        /// appends another fifteen profiles, and any rejection of duplicates is up to the Elements
        /// collection. An exception from a lookup or a builder stops seeding partway; profiles
        /// already appended are not removed.
        /// </summary>
        public static void SeedPrinterProfiles(IPrinter data)
        {
            // First profile, with key 408 and description 25116. It is the only one whose fourth
            // constructor argument is true; the other fourteen pass false, false. Its third
            // argument, 0.00238, recurs on the profile keyed 460 further down. Its shape is one
            // 408 nozzle holding four layer groups, keyed 27202, 28612, 27526 and 28990, each with
            // two qualities.
            IPrintingProfile printingProfile = new PrintingProfile(StringTable.GetMessage(408), StringTable.GetMessage(25116), 0.00238, true, false);
            // In this method a nozzle keyed 408 always carries description 27510, and every one of
            // the fifteen profiles has one. Three profiles also carry nozzles keyed 460 and 24944.
            INozzleDiameter nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            // As a layer key, 27202 is paired with description 31162 every time. The same number
            // is also passed as a printing-profile key further down, so a message key alone does
            // not tell which level a node belongs to.
            ILayerThickness layerThickness = new LayerThickness(StringTable.GetMessage(27202), StringTable.GetMessage(31162), false);
            // First quality of the 27202 group: key 460, description 25154. It receives both of
            // its Infill leaves before it is attached to layerThickness below.
            IQuality quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            // Infill arguments are key, description, a false flag and the preset. The preset call
            // runs at this point, so builder methods execute one per Infill, in the order written.
            // Every first Infill in a quality uses keys 460 and 9378, and every second one uses
            // 24916 and 25166.
            IInfill infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, BuildDefaultProfile());
            // Attach before reassigning. The next statement points infill at a new object, so
            // skipping this Add would leave the preceding leaf out of the tree with nothing else
            // referring to it.
            quality.Elements.Add(infill);
            // Second leaf slot of the same quality. Reusing the variable is harmless here because
            // the earlier leaf was already passed to quality.Elements.Add.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, BuildAlternateProfile());
            // After this Add the 460 quality holds its two leaves in slot order: the 460/9378
            // leaf, then the 24916/25166 leaf.
            quality.Elements.Add(infill);
            // Closes the first quality of the 27202 group. The quality variable is reassigned on
            // the next statement, so this Add has to stay ahead of it.
            layerThickness.Elements.Add(quality);
            // Second quality, key 23730 with description 25222. In every layer group that holds
            // two qualities, the 23730 quality is the second one.
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            // Trace of one leaf: GetMessage(460) and GetMessage(9378) supply its text, false fills
            // the flag, and CreateDefaultProfile28() supplies the preset. The finished Infill
            // lands under quality 23730, layer 27202, nozzle 408 of the first profile.
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile28());
            quality.Elements.Add(infill);
            // CreateZeroInfillIncrementProfile2 fills the second slot of this quality. Slot keys
            // are fixed; only the builder call changes from leaf to leaf.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroInfillIncrementProfile2());
            quality.Elements.Add(infill);
            // Both qualities are now in the 27202 group. Attaching it to the nozzle next finishes
            // the group before layerThickness is reused for 28612.
            layerThickness.Elements.Add(quality);
            // Nozzle now holds one layer group. The groups are attached one at a time, in the
            // order they are written.
            nozzleDiameter.Elements.Add(layerThickness);
            // Second layer group, key 28612 with description 31180. It has the same two-quality
            // layout as the group above but different presets.
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            // The key and description numbers repeat those of the earlier 460 quality. Identical
            // labels across groups are therefore expected, and only the preset tells these leaves
            // apart.
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile44());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile4());
            quality.Elements.Add(infill);
            // Quality 460 of the 28612 group is complete with its two leaves and joins the layer.
            layerThickness.Elements.Add(quality);
            // Opens the 23730 quality for 28612. Its text keys match the 23730 quality of the
            // 27202 group exactly.
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile24());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile1());
            quality.Elements.Add(infill);
            // 28612 group finished with two qualities. It must be attached before layerThickness
            // is reassigned for the 27526 group.
            layerThickness.Elements.Add(quality);
            // The nozzle now holds 27202 and 28612.
            nozzleDiameter.Elements.Add(layerThickness);
            // Third layer group, key 27526. Wherever 27526 appears as a layer key, its description
            // is 27534.
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            // CreateDefaultConfiguration6 feeds the 460/9378 slot. Builders with Configuration,
            // Profile or Preset in their names all go into the same fourth argument.
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration6());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateConfiguration7());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // Second quality of the 27526 group, again keyed 23730.
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile52());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile2());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // 27526 group attached, which leaves one layer group to go for this nozzle.
            nozzleDiameter.Elements.Add(layerThickness);
            // Fourth layer group, key 28990 with description 31198. Its first quality is keyed
            // 24944 with description 25180 instead of 460 with 25154. Every 28990 group in this
            // method starts with a 24944 quality.
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            // Quality key 24944 pairs with description 25180 each time it appears as a quality.
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile5());
            quality.Elements.Add(infill);
            // The leaf slots are unchanged under a 24944 quality: 460/9378 first, then
            // 24916/25166.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile27());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // The 23730 quality still comes second here, as in the groups that start with 460.
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile39());
            quality.Elements.Add(infill);
            // CreateNoFirstLayerProfile fills the last leaf of the first profile.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateNoFirstLayerProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // Last layer group attached. The nozzle now holds four groups in the order 27202,
            // 28612, 27526, 28990.
            nozzleDiameter.Elements.Add(layerThickness);
            // This profile has a single nozzle, so attaching it completes the profile's subtree.
            printingProfile.Elements.Add(nozzleDiameter);
            // First use of data. Because the profile is appended only after its subtree is built,
            // a failure inside that build leaves data without a partial profile.
            data.Elements.Add(printingProfile);

            // Second profile, key 28802 with description 31216, third argument 0.002407, which the
            // profile keyed 27638 also uses. It has no 27202 group: a single 408 nozzle holds
            // 28612, 27526 and 28990.
            printingProfile = new PrintingProfile(StringTable.GetMessage(28802), StringTable.GetMessage(31216), 0.002407, false, false);
            // Reassigning the local leaves the nozzle already inside the first profile unchanged;
            // it only drops this variable's reference to it.
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            // The first group of this profile is 28612, so the layer order starts one step later
            // than in the first profile.
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile25());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile25());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // The 23730 quality gets CreateStandardProfile17 and CreateAlternateProfile26 as its
            // two presets.
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile17());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile26());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // 28612 group attached to the single nozzle of the second profile.
            nozzleDiameter.Elements.Add(layerThickness);
            // 27526 group, the same text keys as in the first profile.
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration2());
            quality.Elements.Add(infill);
            // The second slot here calls CreateZeroInfillIncrementConfiguration; like every
            // builder call, it runs when this Infill is constructed.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroInfillIncrementConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile20());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile17());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // Nozzle holds two groups at this point.
            nozzleDiameter.Elements.Add(layerThickness);
            // Final 28990 group of this profile, which opens with a 24944 quality.
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            // A 24944 quality holding the CreateDefaultProfile2 and CreateAlternateProfile34
            // presets.
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile2());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile34());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // Second quality of the 28990 group, 23730, with CreateDefaultConfiguration5 and
            // CreateAlternateConfiguration5.
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration5());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateConfiguration5());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // All three groups are attached to the nozzle.
            nozzleDiameter.Elements.Add(layerThickness);
            // Single-nozzle profile, so it is complete here.
            printingProfile.Elements.Add(nozzleDiameter);
            // Second profile appended; data now holds two.
            data.Elements.Add(printingProfile);

            // Third profile, key 24944 with description 25314, third argument 0.0030226, shared
            // with the profile keyed 24916. The layout is a 408 nozzle with 28612, 27526 and
            // 28990, the same as the second profile.
            printingProfile = new PrintingProfile(StringTable.GetMessage(24944), StringTable.GetMessage(25314), 0.0030226, false, false);
            // Fresh 408 nozzle for this profile. No nozzle node is shared between profiles.
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardPreset());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternatePreset());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultPreset());
            quality.Elements.Add(infill);
            // CreateZeroInfillIncrementPreset fills the second slot of the 28612 group's 23730
            // quality.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroInfillIncrementPreset());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 27526 group of the third profile, whose presets come from GetDefaultProfile and
            // GetZeroIncrementProfile.
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, GetDefaultProfile());
            quality.Elements.Add(infill);
            // A Get-prefixed builder is passed exactly as the Create-prefixed ones are, as the
            // Infill's fourth argument.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, GetZeroIncrementProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, BuildDefaultProfile3());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile3());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // Last group of the third profile, 28990, again starting with a 24944 quality.
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile21());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile24());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile41());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile2());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // One nozzle, so the profile is done.
            printingProfile.Elements.Add(nozzleDiameter);
            // Third profile appended to data.
            data.Elements.Add(printingProfile);

            // Fourth profile, key 23730 with description 25332, third argument 0.0024752, and the
            // first with three nozzles, attached in the order 460, 408, 24944. The 460 nozzle
            // holds 27202 and 28612 with one quality each. The 408 nozzle holds all four groups.
            // The 24944 nozzle holds 28990 and 27858 with one quality each.
            printingProfile = new PrintingProfile(StringTable.GetMessage(23730), StringTable.GetMessage(25332), 0.0024752, false, false);
            // Nozzle key 460 pairs with description 31234 each time it appears. Its groups hold
            // only a 460 quality and never a 23730 one.
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(460), StringTable.GetMessage(31234), false);
            // 27202 group under the 460 nozzle, built with a single quality.
            layerThickness = new LayerThickness(StringTable.GetMessage(27202), StringTable.GetMessage(31162), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile18());
            quality.Elements.Add(infill);
            // The only quality of this group is attached. No second Quality is built before the
            // layer closes.
            layerThickness.Elements.Add(quality);
            // Single-quality group attached to the 460 nozzle.
            nozzleDiameter.Elements.Add(layerThickness);
            // 28612 group under the 460 nozzle, also with one quality.
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile10());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroIncrementProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // The 460 nozzle now holds its two groups, 27202 then 28612.
            nozzleDiameter.Elements.Add(layerThickness);
            // First nozzle attached. The profile is not appended to data yet because two more
            // nozzles follow, and printingProfile keeps accumulating until then.
            printingProfile.Elements.Add(nozzleDiameter);
            // Second nozzle, 408. Reassigning nozzleDiameter is safe only because the 460 nozzle
            // was attached on the previous statement.
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(27202), StringTable.GetMessage(31162), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile23());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile36());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile27());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroIncrementProfile4());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // 27202 group attached under the 408 nozzle. This nozzle goes on to get all four
            // groups, as in the first profile.
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile34());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile12());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateAdditionalProfile4());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile5());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // 28612 group of the 408 nozzle attached. Its 23730 quality takes both of its presets
            // from CreateAdditionalProfile4 and CreateAdditionalProfile5.
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration3());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateConfiguration2());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateAdditionalProfile6());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroInfillIncrementProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 28990 group under the 408 nozzle, opening with a 24944 quality as usual.
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile21());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile3());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile3());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroIncrementProfile3());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 408 nozzle complete with four groups and attached as the profile's second nozzle.
            printingProfile.Elements.Add(nozzleDiameter);
            // Third nozzle, key 24944 with description 31250. That pairing holds each time it
            // appears as a nozzle.
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(24944), StringTable.GetMessage(31250), false);
            // 28990 group under the 24944 nozzle, holding only a 24944 quality.
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile2());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile37());
            quality.Elements.Add(infill);
            // Single 24944 quality attached; the layer closes without a 23730 quality.
            layerThickness.Elements.Add(quality);
            // 28990 group attached to the 24944 nozzle.
            nozzleDiameter.Elements.Add(layerThickness);
            // As a layer key, 27858 pairs with description 31266 and appears only under 24944
            // nozzles. The same number is the key of the last printing profile.
            layerThickness = new LayerThickness(StringTable.GetMessage(27858), StringTable.GetMessage(31266), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile37());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile5());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // 27858 group attached, giving this nozzle two single-quality groups.
            nozzleDiameter.Elements.Add(layerThickness);
            // Third nozzle attached, so the profile holds 460, 408 and 24944 in that order.
            printingProfile.Elements.Add(nozzleDiameter);
            // Appended only after all three nozzles are in place, which makes data four profiles
            // long.
            data.Elements.Add(printingProfile);

            // Fifth profile, key 16188 with description 25348, third argument 0.0028974. A single
            // 408 nozzle holds 28612, 27526 and 28990.
            printingProfile = new PrintingProfile(StringTable.GetMessage(16188), StringTable.GetMessage(25348), 0.0028974, false, false);
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateBaseProfile());
            quality.Elements.Add(infill);
            // CreateBaseProfileClone is a separate call from CreateBaseProfile above and runs
            // after it, so the two leaves receive whatever each call returns.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateBaseProfileClone());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile19());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile7());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 27526 group of the fifth profile, with CreateStandardProfile10 and
            // CreateAdditionalProfile8 as the 460 quality's presets.
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile10());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile8());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreatePrintProfile());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternatePrintProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 28990 group of the fifth profile, starting with a 24944 quality.
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateAdditionalProfile9());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile10());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration8());
            quality.Elements.Add(infill);
            // CreateDuplicateConfiguration fills the final slot of the fifth profile.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateDuplicateConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // The profile's only nozzle is attached.
            printingProfile.Elements.Add(nozzleDiameter);
            // Fifth profile appended.
            data.Elements.Add(printingProfile);

            // Sixth profile, key 24916 with description 25366, third argument 0.0030226, the same
            // as the third profile. It has the same three-group, single-nozzle layout.
            printingProfile = new PrintingProfile(StringTable.GetMessage(24916), StringTable.GetMessage(25366), 0.0030226, false, false);
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile22());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile11());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration4());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 27526 group, whose 460 quality is fed by BuildStandardProfile and
            // BuildAlternateProfile3.
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, BuildStandardProfile());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, BuildAlternateProfile3());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateAdditionalProfile12());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroInfillIncrementProfile5());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 28990 group of the sixth profile.
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile35());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile31());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile15());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile13());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            printingProfile.Elements.Add(nozzleDiameter);
            // Sixth profile appended.
            data.Elements.Add(printingProfile);

            // Seventh profile, key 460 with description 25382. Its third argument is 0.00238, as
            // in the first profile, but its fourth argument is false. It has the three-nozzle
            // shape of the profile keyed 23730: 460, 408, 24944.
            printingProfile = new PrintingProfile(StringTable.GetMessage(460), StringTable.GetMessage(25382), 0.00238, false, false);
            // 460 nozzle, holding single-quality groups for 27202 and 28612.
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(460), StringTable.GetMessage(31234), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(27202), StringTable.GetMessage(31162), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateAdditionalProfile14());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile7());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile13());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile13());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // First of three nozzles attached; the profile stays open.
            printingProfile.Elements.Add(nozzleDiameter);
            // 408 nozzle for the seventh profile, with all four layer groups.
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(27202), StringTable.GetMessage(31162), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile17());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile15());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateAdditionalProfile16());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile17());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateAdditionalProfile18());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile5());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile38());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile14());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile5());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile7());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateLowInfillIncrementProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile13());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile22());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile11());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile39());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 408 nozzle attached as the second nozzle.
            printingProfile.Elements.Add(nozzleDiameter);
            // 24944 nozzle, holding single 24944 qualities under 28990 and 27858.
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(24944), StringTable.GetMessage(31250), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile6());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroInfillIncrementProfile4());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 27858 group under the 24944 nozzle. Its second leaf comes from
            // CreateNoIvIncrementProfile2.
            layerThickness = new LayerThickness(StringTable.GetMessage(27858), StringTable.GetMessage(31266), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile6());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateNoIvIncrementProfile2());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // Third nozzle attached.
            printingProfile.Elements.Add(nozzleDiameter);
            // Seventh profile appended after its three nozzles.
            data.Elements.Add(printingProfile);

            // Eighth profile, key 25402 with description 25408, third argument 0.0031. One 408
            // nozzle holds all four layer groups, like the first profile.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25402), StringTable.GetMessage(25408), 0.0031, false, false);
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(27202), StringTable.GetMessage(31162), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile7());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroIncrementProfile5());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile9());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile30());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration7());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateConfiguration8());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile51());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile23());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 27526 group. Its 460 quality takes CreateDefaultConfiguration9 and
            // CreateIvZeroIncrementConfiguration.
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration9());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateIvZeroIncrementConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile40());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroIvIncrementProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 28990 group, starting with a 24944 quality.
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile24());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile28());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile3());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile10());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            printingProfile.Elements.Add(nozzleDiameter);
            // Eighth profile appended.
            data.Elements.Add(printingProfile);

            // Ninth profile, key 25422 with description 25430, third argument 0.0032, the largest
            // in this method. It has the four-group layout under a single 408 nozzle.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25422), StringTable.GetMessage(25430), 0.0032, false, false);
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(27202), StringTable.GetMessage(31162), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile26());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile33());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile47());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroIncrementProfile6());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateConfiguration6());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile3());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 27526 group of the ninth profile.
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateConfiguration4());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile48());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroIvIncrementProfile2());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile49());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile15());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile16());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile6());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            printingProfile.Elements.Add(nozzleDiameter);
            // Ninth profile appended.
            data.Elements.Add(printingProfile);

            // Tenth profile, key 25452 with description 25460, third argument 0.00279, with four
            // layer groups under a single 408 nozzle.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25452), StringTable.GetMessage(25460), 0.00279, false, false);
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(27202), StringTable.GetMessage(31162), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultPreset2());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile19());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile42());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile21());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile19());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile11());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile4());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile12());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile8());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile35());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile18());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile14());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 28990 group of the tenth profile.
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile46());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile9());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile8());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateNoIronIncrementProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            printingProfile.Elements.Add(nozzleDiameter);
            // Tenth profile appended.
            data.Elements.Add(printingProfile);

            // Eleventh profile, key 28612 with description 31284, third argument 0.002256. It is
            // the smallest tree here: one nozzle, one layer group keyed 27526, one 460 quality and
            // two leaves.
            printingProfile = new PrintingProfile(StringTable.GetMessage(28612), StringTable.GetMessage(31284), 0.002256, false, false);
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            // The only layer group of this profile is 27526, so neither 28612 nor 28990 appears
            // under it.
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            // Only one quality is built for this layer.
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile20());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateInfillIncrementZeroProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // The single layer group is attached.
            nozzleDiameter.Elements.Add(layerThickness);
            // The single nozzle is attached.
            printingProfile.Elements.Add(nozzleDiameter);
            // Eleventh profile appended, adding just two Infill leaves.
            data.Elements.Add(printingProfile);

            // Twelfth profile, key 28620 with description 31300, third argument 0.001953, the
            // smallest in this method. A single 408 nozzle holds 28612, 27526 and 28990.
            printingProfile = new PrintingProfile(StringTable.GetMessage(28620), StringTable.GetMessage(31300), 0.001953, false, false);
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile9());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile2());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile38());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroIncrementProfile2());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile33());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile19());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile26());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile29());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 28990 group of the twelfth profile.
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile31());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile14());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile12());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            printingProfile.Elements.Add(nozzleDiameter);
            // Twelfth profile appended.
            data.Elements.Add(printingProfile);

            // Thirteenth profile, key 27202 with description 27624, third argument 0.002851. A
            // single 408 nozzle holds three groups.
            printingProfile = new PrintingProfile(StringTable.GetMessage(27202), StringTable.GetMessage(27624), 0.002851, false, false);
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile12());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile32());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile11());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile11());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile25());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile20());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile18());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateNoIvIncrementProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 28990 group of the thirteenth profile.
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile23());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile20());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateAdditionalProfile21());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateConfiguration3());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            printingProfile.Elements.Add(nozzleDiameter);
            // Thirteenth profile appended.
            data.Elements.Add(printingProfile);

            // Fourteenth profile, key 27638 with description 27646, third argument 0.002407, as in
            // the second profile. A single 408 nozzle holds three groups.
            printingProfile = new PrintingProfile(StringTable.GetMessage(27638), StringTable.GetMessage(27646), 0.002407, false, false);
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, GetDefaultProfile2());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, GetAlternateProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile14());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile10());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 27526 group of the fourteenth profile.
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile4());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile8());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile22());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateProfileWithoutIvInfill());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile50());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile8());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile29());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroIncrementProfile7());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            printingProfile.Elements.Add(nozzleDiameter);
            // Fourteenth profile appended.
            data.Elements.Add(printingProfile);

            // Fifteenth profile, key 27858 with description 27866, third argument 0.0028379. It is
            // the third to use three nozzles, in the same 460, 408, 24944 order as the profiles
            // keyed 23730 and 460.
            printingProfile = new PrintingProfile(StringTable.GetMessage(27858), StringTable.GetMessage(27866), 0.0028379, false, false);
            // 460 nozzle, holding single-quality groups for 27202 and 28612.
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(460), StringTable.GetMessage(31234), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(27202), StringTable.GetMessage(31162), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile32());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateProfileWithoutIvIncrement());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile43());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile6());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // First nozzle attached; two more follow before the profile is appended.
            printingProfile.Elements.Add(nozzleDiameter);
            // 408 nozzle with all four groups.
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(408), StringTable.GetMessage(27510), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(27202), StringTable.GetMessage(31162), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile45());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile4());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile16());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile9());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(28612), StringTable.GetMessage(31180), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateStandardProfile27());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateNoInfillIncrementProfile());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile30());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile7());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            layerThickness = new LayerThickness(StringTable.GetMessage(27526), StringTable.GetMessage(27534), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, GetDefaultConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAdditionalProfile22());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile53());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateVariantProfile13());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 28990 group of the 408 nozzle. It is fed by BuildDefaultProfile2,
            // BuildAlternateProfile2, CreateAdditionalProfile23 and GetAlternateConfiguration, in
            // that order.
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, BuildDefaultProfile2());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, BuildAlternateProfile2());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateAdditionalProfile23());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, GetAlternateConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 408 nozzle attached as the second nozzle.
            printingProfile.Elements.Add(nozzleDiameter);
            // 24944 nozzle, the last nozzle built in this method.
            nozzleDiameter = new NozzleDiameter(StringTable.GetMessage(24944), StringTable.GetMessage(31250), false);
            layerThickness = new LayerThickness(StringTable.GetMessage(28990), StringTable.GetMessage(31198), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile15());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateZeroInfillIncrementProfile3());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // 27858 group under the 24944 nozzle, with one 24944 quality.
            layerThickness = new LayerThickness(StringTable.GetMessage(27858), StringTable.GetMessage(31266), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, CreateDefaultProfile36());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, CreateAlternateProfile16());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            nozzleDiameter.Elements.Add(layerThickness);
            // Third nozzle attached.
            printingProfile.Elements.Add(nozzleDiameter);
            // Final append. When the method returns, data has received fifteen profiles, in the
            // order they are written.
            data.Elements.Add(printingProfile);
        }
    }
}
