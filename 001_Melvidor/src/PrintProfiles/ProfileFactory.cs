/*
 * Builds a fixed catalogue of printing profiles and appends it to a printer's configuration tree.
 * Each profile is a five-level tree: PrintingProfile, then one NozzleDiameter, then two or three
 * LayerThickness entries, each with one Quality, each Quality with two Infill entries. Every
 * Infill carries the object returned by one of this class's Create… methods. Every label and key
 * comes from GCodeResources.GCodeTemplates.GetString with an integer key, so the numbers here are
 * resource keys, and editing a resource entry changes every node that uses that key. Each subtree
 * is filled completely before it is attached to its parent, and nothing is added to the printer
 * until a whole profile is built.
 */
namespace PrintProfiles
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Appends eighteen PrintingProfile trees to printer.Elements, in the order written, and
        /// returns nothing. It neither reads nor clears what the printer already holds, so a second
        /// call adds another eighteen entries unless Elements itself rejects them. A null printer
        /// is not caught up front: the first profile tree, including its Create… calls, is built
        /// before the first printer.Elements access throws NullReferenceException. If any
        /// GetString, constructor or Create… call throws, the profiles already appended stay on the
        /// printer, and the partly built profile is dropped with the exception.
        /// </summary>
        public static void Load(Melvidor.Configuration.Interfaces.Configurations.IPrinter printer)
        {
            // g is declared once at method scope and reassigned for each of the eighteen profiles.
            // The bare brace block after each assignment only scopes h, i, j and k. In the first
            // eleven profiles the fourth argument repeats the first key (here 450 and 450) and the
            // fifth argument is 0d. In the last seven, the fourth argument is key 21416 and the
            // fifth is 0.002161. The sixth argument is false everywhere except in the profile
            // keyed 21382.
            var g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(24314), 0.00238, GCodeResources.GCodeTemplates.GetString(450), 0d, false);
            {
                // Every profile in this method gets exactly one NozzleDiameter, built from the
                // same key pair 450 and 21424 with false. Key 450 is also the first and fourth key
                // of this first PrintingProfile, so one resource entry feeds two different roles.
                // h is declared fresh inside each profile block, so the eighteen nozzle nodes
                // never share a variable.
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    // The first LayerThickness tier of every profile uses keys 39322 and 43044. i
                    // is declared here once per nozzle block and then reassigned for the second
                    // and third tiers. The tiers are added to h in the order built, first 39322,
                    // then 39202, then 39638 where present, so any consumer that reads Elements by
                    // position sees that order.
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        // Under the first two LayerThickness tiers of every profile the Quality
                        // uses keys 502 and 21464. The third tier usually switches to 21722 and
                        // 21728; the one exception is the profile keyed 24522. j is redeclared in
                        // each sibling block, which C# allows because the blocks are separate
                        // scopes.
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // Arguments are evaluated left to right, so both GetString lookups run
                            // before CreateBaseProfile. The value that method returns becomes the
                            // Infill's fourth argument. Every first Infill in this method uses
                            // keys 502 and 9286, and every second one uses 21632 and 21638; only
                            // the Create… method differs from node to node.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateBaseProfile());
                            // The first Infill is added before k is reassigned. Reassigning the
                            // variable afterwards does not affect the entry already stored in
                            // j.Elements.
                            j.Elements.Add(k);
                            // Reusing k is only a variable reassignment. The second Infill gets
                            // its own CreateRevisedProfile result, so the two Infill nodes under
                            // this Quality hold separately produced objects.
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateRevisedProfile());
                            j.Elements.Add(k);
                        }
                        // j joins i only after both Infill entries are in place. This
                        // fill-then-attach order holds at every level, so the finished tree is the
                        // same whether Elements keeps references to its items or copies of them.
                        i.Elements.Add(j);
                    }
                    // The first tier is attached to h before i is reassigned, so the 39322 tier
                    // keeps its position ahead of the 39202 tier that follows.
                    h.Elements.Add(i);
                    // Second tier, keys 39202 and 39210. Its Quality uses 502 and 21464 again, and
                    // its two Infill entries take CreateThickLayerProfile and CreateFineProfile7.
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The same 502 and 9286 Infill key pair appears as in the first tier.
                            // The Infill nodes differ by tier only through the Create… method
                            // passed in, here CreateThickLayerProfile.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickLayerProfile());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile7());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    // Third tier, keys 39638 and 43062. Fifteen of the eighteen profiles have this
                    // tier; those keyed 21652, 43126 and 21588 stop after the second tier.
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        // In the third tier the Quality uses 21722 and 21728 instead of 502 and
                        // 21464. Key 21722 is also the first key of the next PrintingProfile, so
                        // that one resource entry is read in both roles.
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The third-tier Infill pair here takes CreateCoarseProfile and
                            // CreateBalancedProfile, with the same 502/9286 and 21632/21638 key
                            // pairs used at every Infill in this method.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateCoarseProfile());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateBalancedProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    // The nozzle node is attached to g only after all three tiers are built under
                    // it, keeping the fill-then-attach order at the top of the tree.
                    g.Elements.Add(h);
                }
                // The first profile reaches the printer only here. Anything thrown earlier in its
                // block leaves printer.Elements untouched by this profile.
                printer.Elements.Add(g);
            }
            // Second profile: keys 21722 and 24450, value 0.0030226, fourth key again equal to the
            // first. The profile keyed 43114 later reuses both 24450 and 0.0030226, but with
            // fourth key 21416 and fifth value 0.002161.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(24450), 0.0030226, GCodeResources.GCodeTemplates.GetString(21722), 0d, false);
            {
                // Nozzle, tier and Quality keys repeat the first profile exactly. Only the Create…
                // methods under each Infill differ between this profile and the others.
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier Infill pair takes CreateStandardProfile20 and
                            // CreateAlternateProfile8.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile20());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile8());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier Infill pair takes CreateCoarseProfile2 and
                            // CreateFineProfile12. Each Create… result is used for exactly this
                            // one Infill here.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateCoarseProfile2());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile12());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // In the third tier, CreateStandardProfile (no numeric suffix) and
                            // CreateDraftProfile3 feed the Infill pair under the 21722/21728
                            // Quality.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDraftProfile3());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                // After this call printer.Elements holds two more entries than before Load began,
                // in the order keyed 450 then 21722.
                printer.Elements.Add(g);
            }
            // Third profile: first and fourth key 21632, second key 21700, value 0.0030226. Key
            // 21632 is also the first key of every second Infill, so it is read in two roles. The
            // profile keyed 21382 later repeats 21700 and 0.0030226.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21700), 0.0030226, GCodeResources.GCodeTemplates.GetString(21632), 0d, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier Infill pair takes CreateStandardProfile8 and
                            // CreateVariantProfile2.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile8());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateVariantProfile2());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateDraftProfile and
                            // CreateFineProfile13.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDraftProfile());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile13());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The third-tier pair takes CreateStandardProfile12 and
                            // CreateAlternateProfile12 under the 21722/21728 Quality.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile12());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile12());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // Fourth profile: first and fourth key 502, second key 24502. Its value 0.00238 is the
            // same number the first profile passes. Key 502 is also the first key of most Quality
            // nodes and of every first Infill.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24502), 0.00238, GCodeResources.GCodeTemplates.GetString(502), 0d, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateStandardProfile10 and
                            // CreateAlternateProfile10.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile10());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile10());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateThickLayerProfile6 and
                            // CreateFineProfile9.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickLayerProfile6());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile9());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The third-tier pair takes CreateDefaultProfile7 and
                            // CreateStandardAlternateProfile.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDefaultProfile7());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardAlternateProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // Fifth profile: keys 24522 and 24528, value 0.0031, fourth key 24522. The profile
            // keyed 43126 later shares second key 24528 but passes 0.0030226, not 0.0031, so the
            // two are not copies of each other.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(24522), GCodeResources.GCodeTemplates.GetString(24528), 0.0031, GCodeResources.GCodeTemplates.GetString(24522), 0d, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateDefaultProfile4 and
                            // CreateVariantProfile.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDefaultProfile4());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateVariantProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateFastProfile5 and
                            // CreateFineProfile14.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFastProfile5());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile14());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        // Unlike every other third tier in this method, the Quality here uses 502
                        // and 21464, the same keys as the first two tiers, not 21722 and 21728.
                        // Any code that finds a third-tier Quality by key will see this profile
                        // differently.
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The third-tier pair takes CreateStandardProfile13 and
                            // CreateAlternateProfile under that 502-keyed Quality.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile13());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // Sixth profile: keys 21790 and 21796, value 0.0027911, fourth key 21790. The profile
            // keyed 21652 later repeats 21796 and 0.0027911 with fourth key 21416.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(21790), GCodeResources.GCodeTemplates.GetString(21796), 0.0027911, GCodeResources.GCodeTemplates.GetString(21790), 0d, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateDefaultProfile2 and
                            // CreateSecondaryProfile.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDefaultProfile2());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateSecondaryProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateFastProfile and CreateFineProfile2.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFastProfile());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile2());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The third-tier pair takes CreateStandardProfile7 and
                            // CreateAlternateProfile3.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile7());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile3());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // Seventh profile: keys 24542 and 24550, value 0.0032, fourth key 24542. The profile
            // keyed 43138 later repeats 24550 and 0.0032.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(24542), GCodeResources.GCodeTemplates.GetString(24550), 0.0032, GCodeResources.GCodeTemplates.GetString(24542), 0d, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateStandardProfile21 and
                            // CreateAlternateProfile9.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile21());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile9());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateDraftProfile5 and
                            // CreateAlternateProfile13.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDraftProfile5());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile13());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The third-tier pair takes CreateStandardProfile16 and
                            // CreateStandardProfileVariant.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile16());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfileVariant());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // Eighth profile: keys 24572 and 24580, value 0.00279, fourth key 24572. This number
            // is written with fewer digits than the 0.0027911 passed by the profiles keyed 21790,
            // 21652 and 21588, so it is a distinct value, not a shared one.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(24572), GCodeResources.GCodeTemplates.GetString(24580), 0.00279, GCodeResources.GCodeTemplates.GetString(24572), 0d, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateFineProfile5 and
                            // CreateVariantProfile5.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFineProfile5());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateVariantProfile5());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateCoarseProfile4 and
                            // CreateStandardProfile3.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateCoarseProfile4());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfile3());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The third-tier pair takes CreateFastProfile4 and
                            // CreateFastProfileVariant.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFastProfile4());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFastProfileVariant());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // Ninth profile: first and fourth key 39322, which is also the key every first
            // LayerThickness tier uses, second key 43080, value 0.002256.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43080), 0.002256, GCodeResources.GCodeTemplates.GetString(39322), 0d, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateStandardProfile18 and
                            // CreateBalancedProfile2.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile18());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateBalancedProfile2());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateThickLayerProfile5 and
                            // CreateFineProfile4.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickLayerProfile5());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile4());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The third-tier pair takes CreateStandardProfile9 and
                            // CreateDefaultProfile6.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile9());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDefaultProfile6());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // Tenth profile: keys 39330 and 43096, value 0.001953, fourth key 39330. This is the
            // smallest third argument passed in the method.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(39330), GCodeResources.GCodeTemplates.GetString(43096), 0.001953, GCodeResources.GCodeTemplates.GetString(39330), 0d, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateStandardProfile6 and
                            // CreateHighOffsetProfile.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile6());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateHighOffsetProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateThickLayerProfile4 and
                            // CreateHighSpeedProfile.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickLayerProfile4());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateHighSpeedProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The third-tier pair takes CreateStandardProfile14 and
                            // CreateDetailProfile.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile14());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDetailProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // Eleventh profile, and the last with a fourth key equal to its first and a fifth
            // argument of 0d. Its keys are 21744 and 21752 with value 0.002851. The profile keyed
            // 21528 later repeats 21752 and 0.002851.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(21744), GCodeResources.GCodeTemplates.GetString(21752), 0.002851, GCodeResources.GCodeTemplates.GetString(21744), 0d, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateStandardProfile19 and
                            // CreateAlternateContourProfile.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile19());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateContourProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateThickLayerProfile2 and
                            // CreateStandardProfile11.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickLayerProfile2());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfile11());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The third-tier pair takes CreateFastProfile3 and CreateFineProfile3.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFastProfile3());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile3());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // First of the last seven profiles. From here on the fourth argument is always key
            // 21416 and the fifth is 0.002161, not a repeat of the first key with 0d. Keys 43114
            // and 24450 with value 0.0030226 match the second profile in everything except those
            // two arguments.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(43114), GCodeResources.GCodeTemplates.GetString(24450), 0.0030226, GCodeResources.GCodeTemplates.GetString(21416), 0.002161, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateStandardProfile22 and
                            // CreateFineVariantProfile.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile22());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineVariantProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateThickProfile and
                            // CreateFineProfile11.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickProfile());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile11());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The third-tier pair takes CreateStandardProfile15 and
                            // CreateAlternateProfile2.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile15());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile2());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // The only PrintingProfile built with true as its last argument; all seventeen others
            // pass false. Its other arguments, 21700, 0.0030226, 21416 and 0.002161, follow the
            // second-group pattern.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(21382), GCodeResources.GCodeTemplates.GetString(21700), 0.0030226, GCodeResources.GCodeTemplates.GetString(21416), 0.002161, true);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateDefaultProfile3 and
                            // CreateAlternateProfile6.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDefaultProfile3());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile6());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateCoarseProfile3 and
                            // CreateFineProfile8.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateCoarseProfile3());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile8());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The third-tier pair takes CreateStandardProfile17 and
                            // CreateAlternateProfile5.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile17());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile5());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // Keys 21528 and 21752 with value 0.002851 mirror the profile keyed 21744, apart from
            // the second-group fourth and fifth arguments.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(21528), GCodeResources.GCodeTemplates.GetString(21752), 0.002851, GCodeResources.GCodeTemplates.GetString(21416), 0.002161, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateStandardProfile2 and
                            // CreateAlternateProfile4.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile2());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile4());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateDraftProfile4 and
                            // CreateFineProfile10.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDraftProfile4());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile10());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The third-tier pair takes CreateDraftProfile2 and
                            // CreateFastProfile2.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDraftProfile2());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFastProfile2());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // Keys 21652 and 21796 with value 0.0027911. This profile has only two LayerThickness
            // tiers, 39322 and 39202, so its nozzle node has two children instead of three.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(21652), GCodeResources.GCodeTemplates.GetString(21796), 0.0027911, GCodeResources.GCodeTemplates.GetString(21416), 0.002161, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateDefaultProfile5 and
                            // CreateAlternateProfile11.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDefaultProfile5());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile11());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickLayerProfile3());
                            j.Elements.Add(k);
                            // CreateDefaultProfile, with no numeric suffix, feeds the second
                            // Infill of this second tier. The nozzle is attached to g right after
                            // this tier closes, since no 39638 tier follows.
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDefaultProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // Keys 43126 and 24528 with value 0.0030226, and again only two tiers. Code that
            // expects a third tier under every nozzle must handle the two-child case for this
            // profile and for those keyed 21652 and 21588.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(43126), GCodeResources.GCodeTemplates.GetString(24528), 0.0030226, GCodeResources.GCodeTemplates.GetString(21416), 0.002161, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateFixedFanProfile and
                            // CreateFixedFanAltProfile.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFixedFanProfile());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFixedFanAltProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateStandardProfile5 and
                            // CreateVariantProfile3, and this tier is the last child of this
                            // nozzle.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile5());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateVariantProfile3());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // Keys 43138 and 24550 with value 0.0032, mirroring the profile keyed 24542 apart from
            // the second-group arguments. Unlike its two neighbours, this profile has all three
            // tiers.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(43138), GCodeResources.GCodeTemplates.GetString(24550), 0.0032, GCodeResources.GCodeTemplates.GetString(21416), 0.002161, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateThinLayerProfile and
                            // CreateFineProfile.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThinLayerProfile());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateStandardProfile4 and
                            // CreateAlternateProfile7.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile4());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile7());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39638), GCodeResources.GCodeTemplates.GetString(43062), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The third-tier pair takes CreateBaseProfile2 and
                            // CreateVariantProfile4 under the 21722/21728 Quality.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateBaseProfile2());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateVariantProfile4());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                printer.Elements.Add(g);
            }
            // Last profile: keys 21588 and 21766 with value 0.0027911. Second key 21766 appears on
            // no other PrintingProfile here. Like the profiles keyed 21652 and 43126, it has only
            // two tiers.
            g = new Melvidor.Configuration.Implementations.Configurations.PrintingProfile(GCodeResources.GCodeTemplates.GetString(21588), GCodeResources.GCodeTemplates.GetString(21766), 0.0027911, GCodeResources.GCodeTemplates.GetString(21416), 0.002161, false);
            {
                var h = new Melvidor.Configuration.Implementations.Configurations.NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    var i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39322), GCodeResources.GCodeTemplates.GetString(43044), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The first-tier pair takes CreateFineProfile6 and
                            // CreateThinLayerProfile2.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFineProfile6());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateThinLayerProfile2());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    i = new Melvidor.Configuration.Implementations.Configurations.LayerThickness(GCodeResources.GCodeTemplates.GetString(39202), GCodeResources.GCodeTemplates.GetString(39210), false);
                    {
                        var j = new Melvidor.Configuration.Implementations.Configurations.Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // The second-tier pair takes CreateStandardLayerProfile and
                            // CreateStandardLayerAltProfile.
                            var k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardLayerProfile());
                            j.Elements.Add(k);
                            k = new Melvidor.Configuration.Implementations.Configurations.Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardLayerAltProfile());
                            j.Elements.Add(k);
                        }
                        i.Elements.Add(j);
                    }
                    h.Elements.Add(i);
                    g.Elements.Add(h);
                }
                // This last Add completes the call. If nothing threw, printer.Elements now ends
                // with the eighteen profiles in the order built, fifteen with three tiers and
                // three with two.
                printer.Elements.Add(g);
            }
        }
    }
}
