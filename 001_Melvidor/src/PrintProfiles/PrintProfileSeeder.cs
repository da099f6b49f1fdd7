/*
 * Builds a fixed settings tree and attaches it to a printer the caller supplies. The tree has
 * fifteen PrintingProfile objects; each holds LayerThickness children, each of those holds Quality
 * children, and each Quality holds one or two Infill leaves. Every text argument is fetched from
 * StringTable.GetMessage with a numeric key, and every Infill gets its own Configuration from
 * NewConfiguration. PopulatePrinter reuses one local variable per level, so it builds bottom-up: a
 * child goes into its parent's Elements before the variable is reassigned, and each finished
 * profile is appended to printer.Elements. Nothing is kept between calls apart from what is added
 * to the printer passed in.
 */
using StringResources;
using Melvidor.Configuration;
using Melvidor.Configuration.Legacy;
using IPrinter = Melvidor.Configuration.Legacy.IPrinter;
using PrintingProfile = Melvidor.Configuration.Legacy.PrintingProfile;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;

namespace PrintProfiles
{
    using Infill = Melvidor.Configuration.Implementations.Configurations.Infill;
    /// <summary>
    /// Holds only static members and no fields, so callers use it without creating an instance and
    /// no call can change state for a later call.
    /// </summary>
    public class PrintProfileSeeder
    {
        /// <summary>
        /// Appends fifteen profiles to printer.Elements in a fixed order and returns nothing. It
        /// never reads the printer, only adds through its Elements collection, and it does not
        /// check what is already there. A second call on the same printer therefore issues fifteen
        /// more Add calls with newly built objects. If printer is null, a NullReferenceException is
        /// thrown at the first printer.Elements access, after the whole first profile has already
        /// been built in memory.
        /// </summary>
        public static void PopulatePrinter(IPrinter printer)
        {
            // First profile: keys 24944 and 25314, numeric argument 0.0030226, last flag false. It
            // gets three LayerThickness children (25196, 25236, 25262), each holding the same two
            // Quality children, and every boolean anywhere in this profile's tree is false.
            var printingProfile = new PrintingProfile(StringTable.GetMessage(24944), StringTable.GetMessage(25314), 0.0030226, false);

            // The three locals are declared with var, so their types are fixed by these first
            // assignments, and every later reassignment constructs that same type. LayerThickness
            // keys always come in the same pairs in this method: 25130/25136, 25196/25204,
            // 25236/25244, 25262/25270 and, once, 25288/25296.
            var layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), false);
            // Quality keys pair more loosely than layer keys: name key 460 appears with 25154,
            // 25180 or 25556, 24944 appears with 25180 or 25556, and 23730 appears only with
            // 25222.
            var quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            // Every Infill in the method uses one of two key pairs, 460/9378 or 24916/25166. A
            // Quality with a single Infill always gets the 460/9378 one. Each Infill receives a
            // separate Configuration, so no two Infill objects share one.
            var infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            // Adding to quality before infill is reassigned on the next line is what keeps this
            // object reachable; once the variable points elsewhere, the only reference left is the
            // one inside quality.Elements.
            quality.Elements.Add(infill);
            // The 24916/25166 Infill is never added alone; in every Quality that has it, it comes
            // second, after the 460/9378 one.
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            // The finished Quality is attached before quality is reassigned. The same order holds
            // at every level: infill into quality, quality into layer, layer into profile, then
            // profile into printer.
            layerThickness.Elements.Add(quality);
            // Second Quality under this layer, keyed 24944/25180. It gets the same two Infill
            // pairs as the first, but as new objects; no Quality or Infill instance is ever shared
            // between two parents.
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            // Keys are passed to StringTable.GetMessage again for each new object instead of being
            // looked up once, so each constructor receives its own lookup result.
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // The layer goes into the profile only after both qualities are attached, and the next
            // block reuses the variable for a new layer.
            printingProfile.Elements.Add(layerThickness);

            // Layers inside a profile always appear in ascending key order (25130, 25196, 25236,
            // 25262, 25288) whenever they are present. This second layer repeats the structure
            // above; only the layer keys differ.
            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // Within a layer, the qualities that are present always follow the name-key order 460,
            // 24944, 23730. The one layer that breaks this pattern is the 25288 layer, which has a
            // 24944 Quality alone.
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // Second layer attached; the profile's Elements now hold two LayerThickness objects in
            // the order they were built.
            printingProfile.Elements.Add(layerThickness);

            // Third and last layer of the first profile, keys 25262/25270, again with two
            // identical qualities and all flags false.
            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // The first profile is appended to the printer. The order of the Add calls fixes the
            // order of profiles in printer.Elements, so this one comes first.
            printer.Elements.Add(printingProfile);

            // Second profile: keys 23730/25332, numeric argument 0.0024752, which is also passed
            // for the 25574/25584 profile. It has four layers: the 25130 layer has two qualities,
            // and the other three add a third Quality, 23730/25222.
            printingProfile = new PrintingProfile(StringTable.GetMessage(23730), StringTable.GetMessage(25332), 0.0024752, false);

            // The 25130/25136 layer appears here for the first time. It has the two usual
            // qualities but not the 23730/25222 one.
            layerThickness = new LayerThickness(StringTable.GetMessage(25130), StringTable.GetMessage(25136), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // In this profile only the 25196/25204 layer passes true; all of its Quality and
            // Infill children pass false, so the flag is set at the layer level alone.
            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // Third Quality, 23730/25222, which only some layers receive. Here it holds both
            // Infill pairs, unlike in the fifth and sixth profiles, where it holds only the
            // 460/9378 one.
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            // With this add, the 25196 layer of the second profile holds three qualities, one more
            // than the layer with the same keys holds in the first profile. Layers that share keys
            // are built separately and do not have to match.
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // The 25236 layer has the same three-quality shape as the 25196 layer above, with
            // every flag false.
            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // The last layer of the second profile repeats the same shape; this profile ends with
            // eleven Quality objects (2 + 3 + 3 + 3) and twenty-two Infill objects.
            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // The second profile is appended, so it sits right after the first in
            // printer.Elements.
            printer.Elements.Add(printingProfile);

            // Third profile: keys 24916/25366, numeric argument 0.0030226, the same value as the
            // first profile. Its 25196 and 25236 layers hold two qualities each, and its 25262
            // layer holds three.
            printingProfile = new PrintingProfile(StringTable.GetMessage(24916), StringTable.GetMessage(25366), 0.0030226, false);

            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // The 25236 layer here matches the first profile's 25236 layer: two qualities, both
            // Infill pairs under each, all flags false.
            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // Here true runs down one chain: the 25262 layer, its first Quality (460/25154) and
            // that quality's first Infill (460/9378). Their siblings, including the 24916/25166
            // Infill right after, pass false.
            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // The third profile is appended to the printer.
            printer.Elements.Add(printingProfile);

            // Fourth profile: keys 460/25382, numeric argument 0.00238, also passed for the ninth
            // profile. It has four layers; the first three hold the two usual qualities, the last
            // holds a single Quality, and every flag in this profile is false.
            printingProfile = new PrintingProfile(StringTable.GetMessage(460), StringTable.GetMessage(25382), 0.00238, false);

            // Like the second profile, this one starts with the 25130 layer, but none of its
            // layers has a 23730/25222 Quality.
            layerThickness = new LayerThickness(StringTable.GetMessage(25130), StringTable.GetMessage(25136), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), false);
            // This single Quality pairs name key 460 with second key 25180, the second key that
            // the other layers give to their 24944 Quality. It still holds both Infill pairs.
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // The profile's last layer is attached with one Quality, so this profile holds seven
            // Quality objects (2 + 2 + 2 + 1) and fourteen Infill objects.
            printingProfile.Elements.Add(layerThickness);
            // The fourth profile is appended to the printer.
            printer.Elements.Add(printingProfile);

            // Fifth profile: keys 25402/25408, numeric argument 0.0031, used by no other profile.
            // Its 460/25154 qualities hold only the 460/9378 Infill, while its 24944/25180
            // qualities hold both pairs; every flag is false.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25402), StringTable.GetMessage(25408), 0.0031, false);

            layerThickness = new LayerThickness(StringTable.GetMessage(25130), StringTable.GetMessage(25136), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            // Only one Infill is added here. The layer takes this Quality right away and a new
            // Quality is built next, so this Quality ends with a single child.
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            // Attaching the one-Infill Quality here and then building the 24944 Quality gives this
            // layer uneven children: one Infill under the first Quality, two under the second.
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // The 25196 layer repeats the uneven 1-then-2 Infill shape of the 25130 layer above.
            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // Last layer of the fifth profile, and the only one in it with a third Quality
            // (23730/25222), which also holds a single Infill. The profile totals ten Infill
            // objects (3 + 3 + 4).
            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // The fifth profile is appended to the printer.
            printer.Elements.Add(printingProfile);

            // Sixth profile: keys 25422/25430, numeric argument 0.0032, which is also passed for
            // the 25784/25794 profile. The 25130 layer has two qualities; each of the other three
            // layers adds a 23730/25222 Quality that holds only the 460/9378 Infill.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25422), StringTable.GetMessage(25430), 0.0032, false);

            layerThickness = new LayerThickness(StringTable.GetMessage(25130), StringTable.GetMessage(25136), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // From this layer on, each layer of the sixth profile holds three qualities, with both
            // Infill pairs under the first two and one under the third.
            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // The 25236/25244 layer is the only element in this profile passed true; everything
            // beneath it passes false.
            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // The final layer of the sixth profile has the same three-quality shape, with all
            // flags false.
            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(23730), StringTable.GetMessage(25222), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // The sixth profile is appended to the printer.
            printer.Elements.Add(printingProfile);

            // Seventh profile: keys 25452/25460, numeric argument 0.00279, used by no other
            // profile. It has four layers of two qualities each, and true flags appear at
            // different levels in different layers.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25452), StringTable.GetMessage(25460), 0.00279, false);

            layerThickness = new LayerThickness(StringTable.GetMessage(25130), StringTable.GetMessage(25136), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            // In the 25130 layer, true is passed on the 460/9378 Infill under both qualities,
            // while the layer and both qualities pass false. Elsewhere true runs down a single
            // chain from a layer; here it sits on two sibling branches at the Infill level.
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // The 25196 layer is the only layer in the seventh profile where the layer, its
            // qualities and its infills all pass false.
            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // Both the 25236 and 25262 layers pass true, and in each of them only the first
            // Quality (460/25154) does too; none of their Infill objects pass true.
            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // The 25262 layer repeats the flag pattern of the 25236 layer exactly: layer and first
            // Quality true, second Quality and every Infill false.
            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // The seventh profile is appended to the printer.
            printer.Elements.Add(printingProfile);

            // Eighth profile: name key 25196, the same key used for a layer name elsewhere, second
            // key 25482 and numeric argument 0.0024686, also passed for the last profile. Each of
            // its three layers holds one 460/25154 Quality passed true.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25196), StringTable.GetMessage(25482), 0.0024686, false);

            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), false);
            // Here the Quality carries true while its 25196 layer passes false; only the middle
            // layer of this profile passes true itself.
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // In the last layer of the eighth profile the layer passes false again while its
            // single Quality passes true.
            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // The eighth profile is appended to the printer.
            printer.Elements.Add(printingProfile);

            // Ninth profile: keys 25506/25516, numeric argument 0.00238, and the only
            // PrintingProfile built with its last argument true. Every Quality in it uses second
            // key 25556, and it has five layers, one of them the only 25288/25296 layer in the
            // method.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25506), StringTable.GetMessage(25516), 0.00238, true);

            layerThickness = new LayerThickness(StringTable.GetMessage(25130), StringTable.GetMessage(25136), false);
            // Second key 25556 appears here for the first time. From this profile on, it replaces
            // 25154 and 25180 in most qualities.
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // The 25196 layer is the only true flag inside this profile; all of its qualities and
            // infills pass false.
            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // The 25288/25296 layer appears nowhere else, and its single Quality uses name key
            // 24944 instead of 460, paired with 25556.
            layerThickness = new LayerThickness(StringTable.GetMessage(25288), StringTable.GetMessage(25296), false);
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // The ninth profile is appended to the printer with five layers, more than any other
            // profile here.
            printer.Elements.Add(printingProfile);

            // Tenth profile: keys 25574/25584, numeric argument 0.0024752, the same value as the
            // second profile. Each of its four layers holds one 460/25556 Quality with both Infill
            // pairs, and only the 25196 layer passes true.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25574), StringTable.GetMessage(25584), 0.0024752, false);

            layerThickness = new LayerThickness(StringTable.GetMessage(25130), StringTable.GetMessage(25136), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // The last layer of the tenth profile keeps every flag false, like the 25130 and 25236
            // layers before it.
            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // The tenth profile is appended to the printer.
            printer.Elements.Add(printingProfile);

            // Eleventh profile: keys 25626/25636, numeric argument 0.0030226. Like the first and
            // third profiles it has no 25130 layer and starts at 25196; each of its three layers
            // holds one 460/25556 Quality.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25626), StringTable.GetMessage(25636), 0.0030226, false);

            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // The true flag runs down the 25262 layer, its Quality and the 460/9378 Infill, while
            // the second Infill passes false.
            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), true);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // The eleventh profile is appended to the printer.
            printer.Elements.Add(printingProfile);

            // Twelfth profile: keys 25678/25688, numeric argument 0.0030226. Its layers, qualities
            // and Infill pairs match the eleventh profile's layer for layer, but every flag here
            // is false.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25678), StringTable.GetMessage(25688), 0.0030226, false);

            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // The twelfth profile is appended to the printer.
            printer.Elements.Add(printingProfile);

            // Thirteenth profile: keys 25730/25740, numeric argument 0.0028973, used by no other
            // profile. It has three layers; the last one mixes second keys, holding a 460/25154
            // Quality and a 24944/25180 Quality where the first two layers use 25556.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25730), StringTable.GetMessage(25740), 0.0028973, false);

            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // From here, both remaining layers pass true on the layer, on their first Quality and
            // on that quality's 460/9378 Infill.
            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), true);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), true);
            // Unlike the earlier layers of this profile, this Quality uses second key 25154
            // instead of 25556.
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), true, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            // This second Quality under the 25262 layer is the only 24944 Quality in the
            // thirteenth profile, and it and both of its Infill objects pass false.
            quality = new Quality(StringTable.GetMessage(24944), StringTable.GetMessage(25180), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // The thirteenth profile is appended to the printer.
            printer.Elements.Add(printingProfile);

            // Fourteenth profile: keys 25784/25794, numeric argument 0.0032. Each of its four
            // layers holds one 460/25556 Quality, and only the 25236 layer passes true.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25784), StringTable.GetMessage(25794), 0.0032, false);

            // This profile uses the same four layer keys as the tenth profile, with the true flag
            // on a different layer: 25236 here, 25196 there.
            layerThickness = new LayerThickness(StringTable.GetMessage(25130), StringTable.GetMessage(25136), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25556), false);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // The fourteenth profile is appended to the printer.
            printer.Elements.Add(printingProfile);

            // Fifteenth and last profile: keys 25834/25844, numeric argument 0.0024686. It mirrors
            // the eighth profile's shape and flags: three layers with one 460/25154 Quality each,
            // every Quality passed true, and only the 25236 layer passed true itself.
            printingProfile = new PrintingProfile(StringTable.GetMessage(25834), StringTable.GetMessage(25844), 0.0024686, false);

            layerThickness = new LayerThickness(StringTable.GetMessage(25196), StringTable.GetMessage(25204), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            layerThickness = new LayerThickness(StringTable.GetMessage(25236), StringTable.GetMessage(25244), true);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);

            // The last layer built by the method: layer flag false, its single Quality true, both
            // infills false.
            layerThickness = new LayerThickness(StringTable.GetMessage(25262), StringTable.GetMessage(25270), false);
            quality = new Quality(StringTable.GetMessage(460), StringTable.GetMessage(25154), true);
            infill = new Infill(StringTable.GetMessage(460), StringTable.GetMessage(9378), false, NewConfiguration());
            quality.Elements.Add(infill);
            infill = new Infill(StringTable.GetMessage(24916), StringTable.GetMessage(25166), false, NewConfiguration());
            quality.Elements.Add(infill);
            layerThickness.Elements.Add(quality);
            printingProfile.Elements.Add(layerThickness);
            // Final append. After this the locals go out of scope, and the objects built in this
            // call can be reached only through printer.Elements.
            printer.Elements.Add(printingProfile);
        }

        /// <summary>
        /// Makes the object each Infill receives. The return type is written with its full name
        /// because Melvidor.Configuration is also a namespace imported above, and the full name
        /// leaves no doubt about which type is meant. Each call constructs a new instance, so every
        /// Infill in the tree owns a distinct Configuration and a change to one does not reach
        /// another.
        /// </summary>
        public static Melvidor.Configuration.Configuration NewConfiguration()
        {
            // Uses the parameterless constructor and sets nothing further, so each Configuration
            // starts with whatever that constructor gives it.
            return new Melvidor.Configuration.Configuration();
        }
    }
}
