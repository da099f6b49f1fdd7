/*
 * Appends a fixed catalogue of printing profiles to a printer's configuration tree. It does this
 * through one static method, PopulatePrinterProfiles, which builds 23 profile subtrees one after
 * another. Each subtree is five levels deep: a PrintingProfile holds a NozzleDiameter, which holds
 * a LayerThickness, which holds a Quality, which holds two Infill nodes. Each Infill gets its
 * contents from its own parameterless Create… factory call. All visible text is looked up by
 * numeric id through the statically imported GetMessage, so the labels are whatever the string
 * table returns when the method runs.
 */
using System.Configuration;
using System.Windows;
using static StringResources.StringTable;

namespace PrintProfiles3
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Builds and appends 23 PrintingProfile subtrees to printer.Elements in a fixed order.
        /// That is 23 × 6 = 138 new configuration objects and 46 factory calls. Nothing in this
        /// method removes existing entries, so anything already in printer.Elements stays ahead of
        /// the new profiles. A second call constructs another set of brand-new objects. A null
        /// printer throws NullReferenceException at the first printer.Elements access, after the
        /// first subtree has been built but before anything is appended.
        /// </summary>
        public static void PopulatePrinterProfiles(Melvidor.Configuration.Interfaces.Configurations.IPrinter printer)
        {
            // Block 1 shows the pattern the other 22 blocks repeat. The constructor takes two
            // string-table ids, a numeric value, a third string id, a second numeric value (0d
            // here) and two flags. Blocks differ almost only in these PrintingProfile arguments,
            // in the layer-thickness id pair, and in which factory methods feed the two Infill
            // nodes.
            Melvidor.Configuration.Interfaces.Configurations.IPrintingProfile element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(408), GetMessage(25116), 0.00238, GetMessage(285), 0d, false, false);
            // Every block builds its NozzleDiameter with the same ids (408, 27510) and false. A
            // change meant for all profiles must therefore be repeated in all 23 blocks.
            Melvidor.Configuration.Interfaces.Configurations.INozzleDiameter element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            // This id pair (27526, 27534) is the default layer-thickness node. Six blocks use the
            // pair (26254, 27606) instead, so check each block before assuming a layer-thickness
            // edit applies everywhere.
            Melvidor.Configuration.Interfaces.Configurations.ILayerThickness element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            // The Quality node is identical in every block, ids (460, 25154) and false. It is the
            // only parent of the two Infill nodes, so both infill variants of a profile sit side
            // by side under it.
            Melvidor.Configuration.Interfaces.Configurations.IQuality element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            // The first Infill in every block uses ids (460, 9378). Its fourth argument is
            // evaluated right here, so the factory method runs once per call to
            // PopulatePrinterProfiles. Across the whole method, no factory method is passed to
            // more than one Infill.
            Melvidor.Configuration.Interfaces.Configurations.IInfill element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultProfile4());
            // Children are attached from the innermost level outward: both Infill nodes go into
            // Quality before Quality goes into LayerThickness, and so on up to the printer. The
            // profile therefore reaches printer.Elements with its whole subtree already in place.
            element4.Elements.Add(element5);
            // Reusing element5 only rebinds the local variable to a newly constructed Infill. The
            // Infill added on the previous line is a different object and is not changed by this
            // assignment. The second Infill in every block uses ids (24916, 25166).
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternateProfile());
            element4.Elements.Add(element5);
            // Quality is attached only after both Infill nodes, so it already has its two children
            // when it joins the layer-thickness level.
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            // This is the first of 23 appends to the printer. The locals are overwritten by the
            // next block, so each block must finish all its Add calls before the next block's new
            // expressions begin.
            printer.Elements.Add(element1);
            // Block 2 keeps the same nested layout but changes the profile's second id, its
            // numeric value (0.0027911) and its fourth id (31461). It also uses its own pair of
            // factory methods for the infills.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(460), GetMessage(25382), 0.0027911, GetMessage(31461), 0d, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultProfile11());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateNoIncrementProfile());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            // Reassigning element1 through element5 in the next block creates fresh objects. The
            // profile appended here keeps its own children.
            printer.Elements.Add(element1);
            // Block 3 has the same numeric value as block 2 (0.0027911) but returns to id 285 for
            // the fourth argument. The fifth argument is still 0d.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(26926), GetMessage(27552), 0.0027911, GetMessage(285), 0d, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultProfile8());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternateProfile7());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 4 passes the same id, 26254, as both its first and fourth string. It is also
            // the first block whose layer thickness uses the alternate pair.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(26254), GetMessage(27582), 0.002962, GetMessage(26254), 0d, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            // Alternate layer-thickness pair (26254, 27606). The same pair appears in blocks 7,
            // 15, 16, 17 and 23.
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(26254), GetMessage(27606), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultConfiguration3());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternateConfiguration3());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 5 goes back to the default layer pair and id 285, with numeric value 0.002851.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(27202), GetMessage(27624), 0.002851, GetMessage(285), 0d, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateStandardProfile5());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternateProfile5());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 6 uses a fourth id found in no other block (31715). Its numeric value,
            // 0.0023904, returns in block 20.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(27638), GetMessage(27646), 0.0023904, GetMessage(31715), 0d, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultConfiguration());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternateConfiguration2());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 7 uses id 26254 as its fourth argument, as block 4 does, and the alternate
            // layer-thickness pair on the line after the nozzle.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(27686), GetMessage(27694), 0.003003, GetMessage(26254), 0d, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            // The alternate layer pair again, matching block 4.
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(26254), GetMessage(27606), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateStandardConfiguration());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternateProfile8());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 8's second id (27736) and value (0.002829) reappear in block 21, which differs
            // only in its fourth and fifth arguments and its factory methods.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(26168), GetMessage(27736), 0.002829, GetMessage(285), 0d, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultConfiguration2());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateZeroIncrementConfiguration());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // This block alone calls the shorter PrintingProfile overload. It passes two ids, one
            // numeric value and the two flags, with no fourth id and no second numeric value.
            // Whatever that overload fills in for the missing arguments is decided by the
            // constructor, not here.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(26004), GetMessage(27788), 0.002651, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultProfile10());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateZeroIncrementProfile());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 10 keeps the common shape: id 285, a fifth argument of 0d and both flags
            // false. Its numeric value is 0.002852.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(25886), GetMessage(27816), 0.002852, GetMessage(285), 0d, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultProfile3());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateSecondaryProfile());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 11 is the last block with a fifth argument of 0d. Its second id (27866) and
            // value (0.0028379) are reused by block 22.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(27858), GetMessage(27866), 0.0028379, GetMessage(285), 0d, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateStandardProfile3());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternateProfile9());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // From this block to the end, the fifth argument is never 0d. Block 12 repeats block
            // 1's second id (25116) and numeric value (0.00238) but passes fourth id 27916 and
            // fifth value 0.002519.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(27904), GetMessage(25116), 0.00238, GetMessage(27916), 0.002519, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultProfile7());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateZeroInfillIncrementProfile());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 13 mirrors block 2 (second id 25382, value 0.0027911) with the 27916 /
            // 0.002519 combination.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(27924), GetMessage(25382), 0.0027911, GetMessage(27916), 0.002519, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateStandardProfile4());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternateProfile2());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 14 mirrors block 3 (second id 27552, value 0.0027911), again with 27916 and
            // 0.002519.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(27936), GetMessage(27552), 0.0027911, GetMessage(27916), 0.002519, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultProfile9());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateVariantProfile2());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // This is the only block whose first flag is true. The second flag stays false. It
            // also uses the alternate layer-thickness pair.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(27948), GetMessage(27962), 0.002952, GetMessage(27916), 0.002519, true, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            // Alternate layer pair, as in blocks 4 and 7.
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(26254), GetMessage(27606), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateStandardProfile());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternateProfile4());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 16 mirrors block 4's second id (27582) and value (0.002962). Unlike the 27916
            // blocks, its fourth id is 27526 and its fifth value is 0.003037.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(27978), GetMessage(27582), 0.002962, GetMessage(27526), 0.003037, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            // Alternate layer pair, shared with the next block.
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(26254), GetMessage(27606), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultProfile6());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternateProfile6());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 17 shares the 27526 / 0.003037 combination with block 16 but has its own
            // second id (28006). Its value, 0.002952, matches block 15.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(27992), GetMessage(28006), 0.002952, GetMessage(27526), 0.003037, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(26254), GetMessage(27606), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateStandardPreset());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternatePreset());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // This is one of only two blocks whose second flag is true; the other is the next
            // block. Its numeric value, 0.0116, is about four times block 2's 0.0027911 (0.0116 /
            // 0.0027911 ≈ 4.16). The fourth and fifth arguments are 28086 and 0.003297.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(28030), GetMessage(28044), 0.0116, GetMessage(28086), 0.003297, false, true);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            // The default layer pair returns here even though the profile arguments above stand
            // apart from the rest.
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateStandardConfiguration2());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternateConfiguration());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 19 shares 28086, 0.003297 and the true second flag with block 18, with value
            // 0.01073 and its own first and second ids.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(28094), GetMessage(28108), 0.01073, GetMessage(28086), 0.003297, false, true);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultProfile2());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateVariantProfile());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 20 mirrors block 6's second id (27646) and value (0.0023904) with the 27916 /
            // 0.002519 combination.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(28156), GetMessage(27646), 0.0023904, GetMessage(27916), 0.002519, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultProfile12());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateVariantProfile3());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 21 mirrors block 8 (27736, 0.002829) with 27916 / 0.002519.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(28170), GetMessage(27736), 0.002829, GetMessage(27916), 0.002519, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultProfile5());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternateProfile3());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 22 mirrors block 11 (27866, 0.0028379) with 27916 / 0.002519.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(28184), GetMessage(27866), 0.0028379, GetMessage(27916), 0.002519, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(27526), GetMessage(27534), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            // Like every other Infill here, this factory call is not shared with any other Infill
            // in the method.
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateDefaultProfile());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateProfileVariant());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            printer.Elements.Add(element1);
            // Block 23 has second id 28212 and value 0.003056, found in no other block. It closes
            // the catalogue with 27916 / 0.002519 and the alternate layer-thickness pair.
            element1 = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GetMessage(28198), GetMessage(28212), 0.003056, GetMessage(27916), 0.002519, false, false);
            element2 = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GetMessage(408), GetMessage(27510), false);
            // Alternate layer pair, the sixth and last use in this method.
            element3 = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GetMessage(26254), GetMessage(27606), false);
            element4 = new Melvidor.Configuration.Implementations.Configurations.Quality(GetMessage(460), GetMessage(25154), false);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(460), GetMessage(9378), false, CreateStandardProfile2());
            element4.Elements.Add(element5);
            element5 = new Melvidor.Configuration.Implementations.Configurations.Infill(GetMessage(24916), GetMessage(25166), false, CreateAlternateProfile10());
            element4.Elements.Add(element5);
            element3.Elements.Add(element4);
            element2.Elements.Add(element3);
            element1.Elements.Add(element2);
            // The final append leaves this profile last among those the method adds, 23 entries
            // after whatever printer.Elements held on entry. New profiles placed after this block
            // will follow it.
            printer.Elements.Add(element1);
        }
    }
}
