/*
 * Fills a printer with a fixed tree of four printing profiles, each holding layer thicknesses,
 * which hold qualities, which hold infill strategies. Load builds every node from literal names,
 * key strings, numbers and flags, and attaches children to parents through their Elements
 * collections. It adds each finished profile to the printer, and every infill leaf gets its own
 * configuration object from CreateConfiguration. The using aliases make IPrinter,
 * IPrintingProfile, PrintingProfile, Infill and Con resolve to the namespace named here.
 */
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Configuration.Legacy;
using IPrinter = Melvidor.Configuration.Legacy.IPrinter;
using IPrintingProfile = Melvidor.Configuration.Legacy.IPrintingProfile;
using PrintingProfile = Melvidor.Configuration.Legacy.PrintingProfile;

namespace PrinterProfiles
{
    using Infill = Melvidor.Configuration.Implementations.Configurations.Infill;
    using Con = Melvidor.Configuration.Configuration;
    public class PrinterProfileLoader
    {
        /// <summary>
        /// Only adds to printer.Elements and never clears it, so calling Load twice on one printer
        /// leaves two copies of all four profiles. A null printer is not checked and fails at the
        /// first printer.Elements access, after the first profile tree is built. In all it creates
        /// 26 Infill nodes: 6 for Structure Dynamix, 8 for High Speed, 8 for Flex and 4 for Snap.
        /// </summary>
        public static void Load(IPrinter printer)
        {
            IPrintingProfile p = new PrintingProfile("Structure Dynamix", "PRINTING_PROFILE_STRUCTURE_DYNAMIX", 0.0030226, "nozzle-0.3mm", 0.002933f, true);
            // The locals p, l, q and i are reused for every node; each object is added to its
            // parent before its variable is reassigned, and moving an Add after that reassignment
            // would drop the node from the tree.
            ILayerThickness l = new LayerThickness("0.1", "LAYER_THICKNNESS_01", false);
            IQuality q = new Quality("Sparse", "QUALITY_SPARSE", true);
            IInfill i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            // Children are attached bottom-up: infill into quality, quality into thickness,
            // thickness into profile, and the profile into the printer once all its thicknesses
            // are in.
            q.Elements.Add(i);
            l.Elements.Add(q);
            // Key strings such as QUALITY_SPARSE and STRATEGY_CUBE repeat under each parent, so a
            // key names a node only together with its path from the profile.
            q = new Quality("Full", "QUALITY_FULL", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            l = new LayerThickness("0.2", "LAYER_THICKNNESS_02", false);
            q = new Quality("Sparse", "QUALITY_SPARSE", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            q = new Quality("Full", "QUALITY_FULL", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            // Thicknesses are added in the order 0.1, 0.2, 0.19 (and 0.3 where present), not
            // sorted by value.
            l = new LayerThickness("0.19", "LAYER_THICKNNESS_019", false);
            q = new Quality("Sparse", "QUALITY_SPARSE", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            q = new Quality("Full", "QUALITY_FULL", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            printer.Elements.Add(p);
            // High Speed repeats the Sparse and Full pairs of Structure Dynamix, adds a 0.3
            // thickness and passes true rather than false as the last LayerThickness argument for
            // all four of its thicknesses.
            p = new PrintingProfile("High Speed", "PRINTING_PROFILE_HIGHSPEED", 0.003, "nozzle-0.3mm", 0.002933f, true);
            l = new LayerThickness("0.1", "LAYER_THICKNNESS_01", true);
            q = new Quality("Sparse", "QUALITY_SPARSE", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            q = new Quality("Full", "QUALITY_FULL", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            l = new LayerThickness("0.2", "LAYER_THICKNNESS_02", true);
            q = new Quality("Sparse", "QUALITY_SPARSE", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            q = new Quality("Full", "QUALITY_FULL", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            l = new LayerThickness("0.19", "LAYER_THICKNNESS_019", true);
            q = new Quality("Sparse", "QUALITY_SPARSE", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            q = new Quality("Full", "QUALITY_FULL", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            l = new LayerThickness("0.3", "LAYER_THICKNNESS_03", true);
            q = new Quality("Sparse", "QUALITY_SPARSE", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            q = new Quality("Full", "QUALITY_FULL", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            printer.Elements.Add(p);
            // Flex gives each of its four thicknesses only a Sparse quality, which holds two
            // infills, Cube then Auto.
            p = new PrintingProfile("Flex", "PRINTING_PROFILE_FLEX", 0.0024686, "nozzle-0.3mm", 0.002933f, true);
            l = new LayerThickness("0.1", "LAYER_THICKNNESS_01", true);
            q = new Quality("Sparse", "QUALITY_SPARSE", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            i = new Infill("Auto", "STRATEGY_AUTO", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            l = new LayerThickness("0.2", "LAYER_THICKNNESS_02", true);
            q = new Quality("Sparse", "QUALITY_SPARSE", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            i = new Infill("Auto", "STRATEGY_AUTO", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            l = new LayerThickness("0.19", "LAYER_THICKNNESS_019", true);
            q = new Quality("Sparse", "QUALITY_SPARSE", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            i = new Infill("Auto", "STRATEGY_AUTO", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            l = new LayerThickness("0.3", "LAYER_THICKNNESS_03", true);
            q = new Quality("Sparse", "QUALITY_SPARSE", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            i = new Infill("Auto", "STRATEGY_AUTO", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            printer.Elements.Add(p);
            // Snap differs from the other profiles in its nozzle key, its numeric arguments and
            // its final false flag; only its 0.19 thickness holds an Auto infill, and both infills
            // there are the only Infill nodes built with true.
            p = new PrintingProfile("Snap", "PRINTING_PROFILE_SNAP", 0.002791099429021, "nozzle-0.35mm", 0.0027f, false);
            l = new LayerThickness("0.1", "LAYER_THICKNNESS_01", false);
            q = new Quality("Sparse", "QUALITY_SPARSE", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            l = new LayerThickness("0.2", "LAYER_THICKNNESS_02", false);
            q = new Quality("Sparse", "QUALITY_SPARSE", true);
            i = new Infill("Cube", "STRATEGY_CUBE", false, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            l = new LayerThickness("0.19", "LAYER_THICKNNESS_019", true);
            q = new Quality("Sparse", "QUALITY_SPARSE", true);
            i = new Infill("Cube", "STRATEGY_CUBE", true, CreateConfiguration());
            q.Elements.Add(i);
            i = new Infill("Auto", "STRATEGY_AUTO", true, CreateConfiguration());
            q.Elements.Add(i);
            l.Elements.Add(q);
            p.Elements.Add(l);
            printer.Elements.Add(p);
        }

        /// <summary>
        /// Returns a new instance on every call, so the 26 Infill nodes built by Load each receive
        /// a distinct object rather than a shared one.
        /// </summary>
        public static Con CreateConfiguration()
        {
            return new Con();
        }
    }
}
