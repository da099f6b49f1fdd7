/*
 * Seeds a legacy printer with a fixed tree of default printing profiles. Each profile holds
 * layer-thickness nodes, each layer holds quality nodes, and each quality holds one or two infill
 * nodes, and every infill gets its own fresh configuration object. All names and descriptions are
 * looked up by numeric id through the shared string table, so the tree's text is whatever that
 * table returns. AddDefaultProfiles drives the build and calls NewLayer and AddQuality for every
 * node. It does not look at what the printer already holds before adding.
 */
using Melvidor.Configuration.Legacy;
using IPrinter = Melvidor.Configuration.Legacy.IPrinter;
using IPrintingProfile = Melvidor.Configuration.Legacy.IPrintingProfile;
using PrintingProfile = Melvidor.Configuration.Legacy.PrintingProfile;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Configuration.Implementations.Configurations;

namespace M200PlusProfiles
{
    using Infill = Melvidor.Configuration.Implementations.Configurations.Infill;
    /// <summary>
    /// Default printer configuration 
    /// </summary>
    public class ProfileSeeder
    {
        /// <summary>
        /// Builds seventeen profiles in a fixed order. Each profile is added to printer.Elements
        /// only after all its layers are attached, and each layer is added to its profile only
        /// after its qualities are attached. The only input is printer, which is first dereferenced
        /// after the whole first profile is built, so a null printer throws only at that point.
        /// Every profile reuses the same five layer id pairs, always in ascending order, and takes
        /// a subset of them.
        /// </summary>
        public static void AddDefaultProfiles(Melvidor.Configuration.Legacy.IPrinter printer)
        {
            // PrintingProfile receives a name, a description, a numeric value and a flag. The flag
            // is true only for this first profile, and every later profile passes false.
            IPrintingProfile primaryProfile = new PrintingProfile(Text(408), Text(25116), 0.00238, true);
            // layerPixel is reused for every layer in every profile. Each assignment creates a new
            // node, and reassigning the variable does not change the node already added to the
            // profile.
            ILayerThickness layerPixel = NewLayer(25130, 25136, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            // isDefault true marks this layer. The flags are passed exactly as written and never
            // cross-checked, so a profile can end with no default layer (the second one) or with
            // several (the fourth one).
            layerPixel = NewLayer(25196, 25204, true);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            // withSecondInfill: false leaves this quality with only its first infill, while the
            // other qualities on this layer get both.
            AddQuality(layerPixel, 23730, 25222, false, withSecondInfill: false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            AddQuality(layerPixel, 23730, 25222, false, withSecondInfill: false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25288, 25296, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            // The finished profile is attached to the printer here, and primaryProfile is then
            // reassigned to a new profile. The one already attached is unaffected.
            printer.Elements.Add(primaryProfile);

            // Later profiles reuse the same layer and quality id pairs. They differ in their own
            // name, description and numeric value, in which layers and qualities they include, and
            // in where the default flags fall. This profile marks nothing default.
            primaryProfile = new PrintingProfile(Text(24944), Text(25314), 0.0030226, false);
            layerPixel = NewLayer(25196, 25204, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            AddQuality(layerPixel, 23730, 25222, false);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            // Only the second layer is default here, and the 23730 quality appears on three layers
            // with both infills each time.
            primaryProfile = new PrintingProfile(Text(23730), Text(25332), 0.0024752, false);
            layerPixel = NewLayer(25130, 25136, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25196, 25204, true);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            AddQuality(layerPixel, 23730, 25222, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            AddQuality(layerPixel, 23730, 25222, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            AddQuality(layerPixel, 23730, 25222, false);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            // This profile marks two layers default. On each of them the 460 quality and its first
            // infill are also flagged default.
            primaryProfile = new PrintingProfile(Text(16188), Text(25348), 0.0028973, false);
            layerPixel = NewLayer(25196, 25204, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, true);
            // Both the quality and its first infill are marked default. infillDefault reaches only
            // the first infill that AddQuality builds.
            AddQuality(layerPixel, 460, 25154, true, infillDefault: true);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, true);
            AddQuality(layerPixel, 460, 25154, true, infillDefault: true);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            primaryProfile = new PrintingProfile(Text(24916), Text(25366), 0.0030226, false);
            layerPixel = NewLayer(25196, 25204, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, true);
            AddQuality(layerPixel, 460, 25154, true, infillDefault: true);
            AddQuality(layerPixel, 24944, 25180, false);
            AddQuality(layerPixel, 23730, 25222, false);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            // This profile marks no layer, quality or infill default and never adds the 23730
            // quality.
            primaryProfile = new PrintingProfile(Text(460), Text(25382), 0.00238, false);
            layerPixel = NewLayer(25130, 25136, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25196, 25204, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, false);
            // This layer's single quality pairs the 460 name with the 25180 description. That
            // pairing appears only here, and elsewhere 460 goes with 25154 or 25556.
            AddQuality(layerPixel, 460, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            // On every layer of this profile the 460 quality is built without its second infill,
            // while the 24944 quality keeps both.
            primaryProfile = new PrintingProfile(Text(25402), Text(25408), 0.0031, false);
            layerPixel = NewLayer(25130, 25136, false);
            AddQuality(layerPixel, 460, 25154, false, withSecondInfill: false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25196, 25204, false);
            AddQuality(layerPixel, 460, 25154, false, withSecondInfill: false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, false);
            AddQuality(layerPixel, 460, 25154, false, withSecondInfill: false);
            AddQuality(layerPixel, 24944, 25180, false);
            AddQuality(layerPixel, 23730, 25222, false, withSecondInfill: false);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            // Here the 23730 quality always lacks its second infill, while the 460 and 24944
            // qualities on the same layers keep both.
            primaryProfile = new PrintingProfile(Text(25422), Text(25430), 0.0032, false);
            layerPixel = NewLayer(25130, 25136, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25196, 25204, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            AddQuality(layerPixel, 23730, 25222, false, withSecondInfill: false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, true);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            AddQuality(layerPixel, 23730, 25222, false, withSecondInfill: false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            AddQuality(layerPixel, 23730, 25222, false, withSecondInfill: false);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            primaryProfile = new PrintingProfile(Text(25452), Text(25460), 0.00279, false);
            layerPixel = NewLayer(25130, 25136, false);
            // On this layer the first infill of both qualities is marked default, though neither
            // quality nor the layer itself is.
            AddQuality(layerPixel, 460, 25154, false, infillDefault: true);
            AddQuality(layerPixel, 24944, 25180, false, infillDefault: true);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25196, 25204, false);
            AddQuality(layerPixel, 460, 25154, false);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, true);
            AddQuality(layerPixel, 460, 25154, true);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, true);
            AddQuality(layerPixel, 460, 25154, true);
            AddQuality(layerPixel, 24944, 25180, false);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            // This profile and the last one have the same shape and the same numeric value: three
            // layers with the middle one default, each holding one default 460 quality. They
            // differ only in their name and description ids.
            primaryProfile = new PrintingProfile(Text(25196), Text(25482), 0.0024686, false);
            layerPixel = NewLayer(25196, 25204, false);
            AddQuality(layerPixel, 460, 25154, true);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, true);
            AddQuality(layerPixel, 460, 25154, true);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, false);
            AddQuality(layerPixel, 460, 25154, true);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            // From this profile through the one starting with 25784, each layer gets a single
            // quality whose description id is 25556 rather than 25154 or 25180.
            primaryProfile = new PrintingProfile(Text(25506), Text(25516), 0.00238, false);
            layerPixel = NewLayer(25130, 25136, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25196, 25204, true);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25288, 25296, false);
            // The last layer here takes the 24944 quality name instead of 460, still with the
            // 25556 description.
            AddQuality(layerPixel, 24944, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            primaryProfile = new PrintingProfile(Text(25574), Text(25584), 0.0024752, false);
            layerPixel = NewLayer(25130, 25136, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25196, 25204, true);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            // Only the last layer is default, and its quality and that quality's first infill are
            // both default too.
            primaryProfile = new PrintingProfile(Text(25626), Text(25636), 0.0030226, false);
            layerPixel = NewLayer(25196, 25204, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, true);
            AddQuality(layerPixel, 460, 25556, true, infillDefault: true);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            primaryProfile = new PrintingProfile(Text(25678), Text(25688), 0.0030226, false);
            layerPixel = NewLayer(25196, 25204, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            primaryProfile = new PrintingProfile(Text(25730), Text(25740), 0.0028973, false);
            layerPixel = NewLayer(25196, 25204, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, true);
            AddQuality(layerPixel, 460, 25556, true, infillDefault: true);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, false);
            AddQuality(layerPixel, 460, 25556, true, infillDefault: true);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            primaryProfile = new PrintingProfile(Text(25784), Text(25794), 0.0032, false);
            layerPixel = NewLayer(25130, 25136, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25196, 25204, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, true);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, false);
            AddQuality(layerPixel, 460, 25556, false);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);

            primaryProfile = new PrintingProfile(Text(25834), Text(25844), 0.0024686, false);
            layerPixel = NewLayer(25196, 25204, false);
            AddQuality(layerPixel, 460, 25154, true);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25236, 25244, true);
            AddQuality(layerPixel, 460, 25154, true);
            primaryProfile.Elements.Add(layerPixel);
            layerPixel = NewLayer(25262, 25270, false);
            AddQuality(layerPixel, 460, 25154, true);
            primaryProfile.Elements.Add(layerPixel);
            printer.Elements.Add(primaryProfile);
        }

        /// <summary>
        /// Resolves a string id through StringResources.StringTable.GetMessage. Every text in the
        /// tree passes through here, and each call does a fresh lookup because nothing is cached,
        /// so a repeated id such as 460 yields the table's result each time.
        /// </summary>
        private static string Text(int id) => StringResources.StringTable.GetMessage(id);

        /// <summary>
        /// Creates a layer-thickness node from a name id, a value id and a default flag. The node
        /// has no qualities until AddQuality is called on it and belongs to no profile until it is
        /// added to one.
        /// </summary>
        private static ILayerThickness NewLayer(int nameId, int valueId, bool isDefault) =>
            new LayerThickness(Text(nameId), Text(valueId), isDefault);

        /// <summary>
        /// Builds one quality with its infills and appends it to layer. Example: AddQuality(layer,
        /// 460, 25154, false) creates Quality(Text(460), Text(25154), false) holding
        /// Infill(Text(460), Text(9378), false, new configuration), then Infill(Text(24916),
        /// Text(25166), false, new configuration). Passing withSecondInfill: false stops after the
        /// first infill.
        /// </summary>
        private static void AddQuality(ILayerThickness layer, int nameId, int descriptionId, bool isDefault, bool infillDefault = false, bool withSecondInfill = true)
        {
            IQuality qualityPixelCyan = new Quality(Text(nameId), Text(descriptionId), isDefault);
            // Infill resolves to the Implementations.Configurations type through the namespace
            // alias. Each infill gets its own configuration from NewConfiguration, so no two
            // infills share one.
            IInfill infillPixelCyan = new Infill(Text(460), Text(9378), infillDefault, NewConfiguration());
            qualityPixelCyan.Elements.Add(infillPixelCyan);
            if (withSecondInfill)
            {
                // The second infill is always created with its default flag false, whatever
                // infillDefault is.
                infillPixelCyan = new Infill(Text(24916), Text(25166), false, NewConfiguration());
                qualityPixelCyan.Elements.Add(infillPixelCyan);
            }
            // The quality is attached only after its infills are in place, so the layer never
            // receives a quality that still lacks them.
            layer.Elements.Add(qualityPixelCyan);
        }

        /// <summary>
        /// Returns a newly constructed Configuration on every call through the target-typed new. It
        /// is public, so callers outside this class can obtain the same kind of blank configuration
        /// the infills get.
        /// </summary>
        public static Melvidor.Configuration.Configuration NewConfiguration() => new();
    }
}
