/*
 * Builds a fixed tree of configuration objects and attaches it to the given printer. The tree has
 * fourteen PrintingProfile nodes; each holds one NozzleDiameter, which holds LayerThickness nodes,
 * which hold Quality nodes, which hold Infill leaves. Every node gets its two text arguments from
 * GCodeResources.GCodeTemplates.GetString with a numeric key. Each Infill leaf also takes the
 * object returned by an unqualified Create… call, so those methods supply the leaf content and
 * Load only arranges it. Inside each profile the tree is built bottom-up: a node is filled through
 * its own Elements.Add calls before it is added to its parent, and each finished profile goes into
 * printer.Elements before the next one is started.
 */
using System.Text;
using Melvidor.Classic.Configuration.Interfaces.Configurations;
using Melvidor.Classic.Configuration.Implementations.Configurations;

namespace PrintProfiles2
{
    using Infill = Melvidor.Classic.Configuration.Implementations.Configurations.Infill;
    public partial class ProfileFactory
    {
        /// <summary>
        /// Appends fourteen PrintingProfile subtrees to printer.Elements and returns nothing. The
        /// printer must be non-null and its Elements collection must already exist; there is no
        /// guard, and the first access comes only after the whole first subtree has been built, so
        /// a null printer fails with a NullReferenceException at that point. Nothing checks what
        /// printer.Elements already holds, so a second call adds a second set unless the collection
        /// refuses them. If any GetString or Create… call throws, Load stops there and the profiles
        /// already added stay in the printer.
        /// </summary>
        public static void Load(IPrinter printer)
        {
            // Profile numbers below follow the _profile_N suffix. Arguments are evaluated left to
            // right: two GetString lookups, then the double and the bool. The double varies by
            // profile and is passed on as written. The value 0.0030226 is used here and in
            // profiles 2, 9 and 10; 0.0024752 in 1 and 8; 0.00238 in 3 and 7; 0.0032 in 5 and 12.
            // Profiles 4, 6, 11 and 13 each have a value of their own. The bool is false in all
            // fourteen PrintingProfile constructions.
            IPrintingProfile _profile_0 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(24450), 0.0030226, false);
            {
                // Each local is named after the level that contains it, not after the type it
                // holds. So _printer_profile_N holds an INozzleDiameter, _nozzle_N an
                // ILayerThickness, _layer_thickness_N an IQuality and _quality_N an IInfill, with
                // N counting up across the whole method. Go by the declared interface when
                // editing. All fourteen NozzleDiameter nodes use keys 450 and 21424; only the bool
                // varies, and it is true here and in profiles 3, 7 and 11.
                INozzleDiameter _printer_profile_0 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), true);
                {
                    // LayerThickness keys always travel in fixed pairs: 21440 with 21446, 21476
                    // with 21484, 21502 with 21510, 21562 with 21570, and 24364 with 24372.
                    // Profile 0 has three branches, 21476, 21502 and 21562, in that order. It has
                    // no 21440 branch; profiles 2, 9, 10 and 11 also lack one, while the other
                    // nine profiles start with it.
                    ILayerThickness _nozzle_0 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), false);
                    {
                        // Through profile 6, Quality keys mostly come in three pairs: 502 with
                        // 21464, 21722 with 21728, and 24344 with 24350. The exceptions are
                        // _layer_thickness_32 and the 21476 and 21502 branches of profile 6. From
                        // profile 7 on, the second key is always 24652. This first Quality is
                        // filled with its two leaves before it is attached to the LayerThickness.
                        IQuality _layer_thickness_0 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // GetString(502) and GetString(9286) run first, then
                            // CreateStandardProfile28(), then the constructor. If the Create call
                            // throws, no Infill exists and the Add below never runs. Infill keys
                            // always come as (502, 9286) or (21632, 21638); whenever a Quality
                            // holds both kinds, the 502 leaf is added first, in every profile.
                            IInfill _quality_0 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile28());
                            // The leaf goes into the Quality held in _layer_thickness_0. This is
                            // the first of profile 0's fifteen leaves, _quality_0 through
                            // _quality_14.
                            _layer_thickness_0.Elements.Add(_quality_0);
                        }
                        {
                            // Second leaf of the same Quality, keyed (21632, 21638), with its
                            // content from CreateDraftProfile5(). Each Infill receives the return
                            // value of a separate Create… call made at this point, so all leaf
                            // content is produced during Load and not beforehand.
                            IInfill _quality_1 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDraftProfile5());
                            _layer_thickness_0.Elements.Add(_quality_1);
                        }
                        // Only after both leaves are in place is the Quality added to the
                        // LayerThickness in _nozzle_0. The next two blocks add the 21722 and 24344
                        // Quality nodes after it, so within this branch the Quality order is 502,
                        // 21722, 24344.
                        _nozzle_0.Elements.Add(_layer_thickness_0);
                    }
                    {
                        // Second Quality of the branch, keys (21722, 21728). It is built and
                        // filled exactly like the first; only the Create… methods behind its two
                        // leaves differ. To change the content for this combination, change those
                        // methods, not the tree layout here.
                        IQuality _layer_thickness_1 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // First leaf of the 21722 Quality, _quality_2 overall. Its content
                            // comes from CreateHighSpeedProfile(), the only unnumbered HighSpeed
                            // method called in Load. HighSpeedProfile2 through HighSpeedProfile12
                            // fill other leaves elsewhere.
                            IInfill _quality_2 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateHighSpeedProfile());
                            _layer_thickness_1.Elements.Add(_quality_2);
                        }
                        {
                            // Closes the 21722 Quality with its (21632, 21638) leaf. By this point
                            // profile 0 has four leaves, _quality_0 to _quality_3.
                            IInfill _quality_3 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDefaultProfile7());
                            _layer_thickness_1.Elements.Add(_quality_3);
                        }
                        _nozzle_0.Elements.Add(_layer_thickness_1);
                    }
                    {
                        // Third Quality, keys (24344, 24350). In profile 0 each of the three
                        // branches ends with a Quality keyed this way, so the profile holds nine
                        // Quality nodes in all.
                        IQuality _layer_thickness_2 = new Quality(GCodeResources.GCodeTemplates.GetString(24344), GCodeResources.GCodeTemplates.GetString(24350), false);
                        {
                            // Leaf _quality_4, filled by CreateCompactProfile(). It sits in branch
                            // 21476, Quality 24344, first position.
                            IInfill _quality_4 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateCompactProfile());
                            _layer_thickness_2.Elements.Add(_quality_4);
                        }
                        {
                            // Sixth and last leaf of the 21476 branch. The branch is now three
                            // Quality nodes by two leaves.
                            IInfill _quality_5 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile14());
                            _layer_thickness_2.Elements.Add(_quality_5);
                        }
                        _nozzle_0.Elements.Add(_layer_thickness_2);
                    }
                    // The finished 21476 branch goes into the NozzleDiameter. Its siblings for
                    // 21502 and 21562 follow in the next two blocks, in that order.
                    _printer_profile_0.Elements.Add(_nozzle_0);
                }
                {
                    // Second branch of profile 0, keys (21502, 21510). It repeats the first
                    // branch's three-by-two layout exactly, so only the six Create… methods called
                    // below tell the two branches apart.
                    ILayerThickness _nozzle_1 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), false);
                    {
                        // The 502 Quality of the 21502 branch, again with second key 21464. Its
                        // leaves are _quality_6 and _quality_7.
                        IQuality _layer_thickness_3 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // Leaf _quality_6, content from CreateDefaultProfile2(). The numbering
                            // continues across branches, so the index alone does not tell which
                            // branch a leaf is in.
                            IInfill _quality_6 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDefaultProfile2());
                            _layer_thickness_3.Elements.Add(_quality_6);
                        }
                        {
                            IInfill _quality_7 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile13());
                            _layer_thickness_3.Elements.Add(_quality_7);
                        }
                        _nozzle_1.Elements.Add(_layer_thickness_3);
                    }
                    {
                        IQuality _layer_thickness_4 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // Leaf _quality_8, first leaf of the 21722 Quality under the 21502
                            // branch, filled by CreateHighSpeedProfile11().
                            IInfill _quality_8 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateHighSpeedProfile11());
                            _layer_thickness_4.Elements.Add(_quality_8);
                        }
                        {
                            IInfill _quality_9 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateSlowProfile2());
                            _layer_thickness_4.Elements.Add(_quality_9);
                        }
                        _nozzle_1.Elements.Add(_layer_thickness_4);
                    }
                    {
                        // Third Quality of the 21502 branch, keys (24344, 24350), holding leaves
                        // _quality_10 and _quality_11.
                        IQuality _layer_thickness_5 = new Quality(GCodeResources.GCodeTemplates.GetString(24344), GCodeResources.GCodeTemplates.GetString(24350), false);
                        {
                            IInfill _quality_10 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateMediumProfile());
                            _layer_thickness_5.Elements.Add(_quality_10);
                        }
                        {
                            IInfill _quality_11 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFastProfile3());
                            _layer_thickness_5.Elements.Add(_quality_11);
                        }
                        _nozzle_1.Elements.Add(_layer_thickness_5);
                    }
                    // The 21502 branch is attached after the 21476 branch, so the NozzleDiameter
                    // now holds two of profile 0's three LayerThickness nodes.
                    _printer_profile_0.Elements.Add(_nozzle_1);
                }
                {
                    // Third branch, keys (21562, 21570). Each of its three Quality nodes gets only
                    // a (21632, 21638) leaf and no (502, 9286) leaf. The branch therefore adds
                    // three leaves instead of six: 6 + 6 + 3 = 15 for the profile.
                    ILayerThickness _nozzle_2 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21562), GCodeResources.GCodeTemplates.GetString(21570), false);
                    {
                        IQuality _layer_thickness_6 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // Sole leaf of this Quality, content from CreateStandardProfile12().
                            // After the Add below, this Quality's Elements holds exactly one
                            // Infill.
                            IInfill _quality_12 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfile12());
                            _layer_thickness_6.Elements.Add(_quality_12);
                        }
                        _nozzle_2.Elements.Add(_layer_thickness_6);
                    }
                    {
                        IQuality _layer_thickness_7 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // Again a lone (21632, 21638) leaf, this time under the 21722 Quality,
                            // filled by CreateAutofanProfile().
                            IInfill _quality_13 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAutofanProfile());
                            _layer_thickness_7.Elements.Add(_quality_13);
                        }
                        _nozzle_2.Elements.Add(_layer_thickness_7);
                    }
                    {
                        IQuality _layer_thickness_8 = new Quality(GCodeResources.GCodeTemplates.GetString(24344), GCodeResources.GCodeTemplates.GetString(24350), false);
                        {
                            // Last leaf of profile 0, _quality_14, under the 24344 Quality of the
                            // 21562 branch.
                            IInfill _quality_14 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateReducedQuantityProfile());
                            _layer_thickness_8.Elements.Add(_quality_14);
                        }
                        _nozzle_2.Elements.Add(_layer_thickness_8);
                    }
                    _printer_profile_0.Elements.Add(_nozzle_2);
                }
                // The NozzleDiameter joins the PrintingProfile only once all three branches are
                // inside it. Profile 0 is then complete: 1 NozzleDiameter, 3 LayerThickness, 9
                // Quality and 15 Infill.
                _profile_0.Elements.Add(_printer_profile_0);
            }
            // From here on profile 0 is in the printer, whatever happens later in Load. Profile 1
            // has not been constructed yet.
            printer.Elements.Add(_profile_0);

            // Profile 1, keys (24344, 24468), with the double 0.0024752 that profile 8 also uses.
            // Key 24344 is also the first key of the third Quality in many branches. Each use is a
            // separate GetString call, and Load makes no link between them.
            IPrintingProfile _profile_1 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(24344), GCodeResources.GCodeTemplates.GetString(24468), 0.0024752, false);
            {
                // The NozzleDiameter flag is false here; profile 1's one true flag is on its 21476
                // LayerThickness. Profiles 5, 8 and 12 also put it on a LayerThickness. Profiles
                // 0, 3, 7 and 11 put it on the NozzleDiameter, profile 6 on two Infill leaves, and
                // profiles 2, 4, 9, 10 and 13 have none.
                INozzleDiameter _printer_profile_1 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    // Profile 1 opens with a (21440, 21446) branch, which profile 0 lacks. The
                    // branch holds two Quality nodes, 502 and 21722, and no 24344 Quality.
                    ILayerThickness _nozzle_3 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21440), GCodeResources.GCodeTemplates.GetString(21446), false);
                    {
                        // This Quality receives only the (502, 9286) leaf. That is the reverse of
                        // profile 0's 21562 branch, whose Quality nodes received only the 21632
                        // leaf.
                        IQuality _layer_thickness_9 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_15 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile7());
                            _layer_thickness_9.Elements.Add(_quality_15);
                        }
                        _nozzle_3.Elements.Add(_layer_thickness_9);
                    }
                    {
                        // The 21722 Quality here has both leaves, so the 21440 branch holds three
                        // leaves in total: _quality_15, _quality_16 and _quality_17.
                        IQuality _layer_thickness_10 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_16 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateHighSpeedProfile5());
                            _layer_thickness_10.Elements.Add(_quality_16);
                        }
                        {
                            IInfill _quality_17 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile6());
                            _layer_thickness_10.Elements.Add(_quality_17);
                        }
                        _nozzle_3.Elements.Add(_layer_thickness_10);
                    }
                    // The 21440 branch is attached first, ahead of the three branches that profile
                    // 1 shares with profile 0.
                    _printer_profile_1.Elements.Add(_nozzle_3);
                }
                {
                    // The only true flag in profile 1, passed as the third LayerThickness
                    // argument. Apart from it, this branch has the usual three Quality nodes with
                    // two leaves each, _quality_18 to _quality_23.
                    ILayerThickness _nozzle_4 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), true);
                    {
                        IQuality _layer_thickness_11 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_18 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateBalancedProfile());
                            _layer_thickness_11.Elements.Add(_quality_18);
                        }
                        {
                            IInfill _quality_19 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile18());
                            _layer_thickness_11.Elements.Add(_quality_19);
                        }
                        _nozzle_4.Elements.Add(_layer_thickness_11);
                    }
                    {
                        IQuality _layer_thickness_12 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_20 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateHighSpeedProfile6());
                            _layer_thickness_12.Elements.Add(_quality_20);
                        }
                        {
                            IInfill _quality_21 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateBaseProfile());
                            _layer_thickness_12.Elements.Add(_quality_21);
                        }
                        _nozzle_4.Elements.Add(_layer_thickness_12);
                    }
                    {
                        IQuality _layer_thickness_13 = new Quality(GCodeResources.GCodeTemplates.GetString(24344), GCodeResources.GCodeTemplates.GetString(24350), false);
                        {
                            IInfill _quality_22 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFastProfile7());
                            _layer_thickness_13.Elements.Add(_quality_22);
                        }
                        {
                            IInfill _quality_23 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFasterProfile());
                            _layer_thickness_13.Elements.Add(_quality_23);
                        }
                        _nozzle_4.Elements.Add(_layer_thickness_13);
                    }
                    // After this Add the NozzleDiameter holds the 21440 and 21476 branches; 21502
                    // and 21562 follow.
                    _printer_profile_1.Elements.Add(_nozzle_4);
                }
                {
                    // Third branch, keys (21502, 21510), with the full three-by-two layout: six
                    // leaves, _quality_24 to _quality_29.
                    ILayerThickness _nozzle_5 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), false);
                    {
                        IQuality _layer_thickness_14 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_24 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile17());
                            _layer_thickness_14.Elements.Add(_quality_24);
                        }
                        {
                            IInfill _quality_25 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateSlowProfile());
                            _layer_thickness_14.Elements.Add(_quality_25);
                        }
                        _nozzle_5.Elements.Add(_layer_thickness_14);
                    }
                    {
                        IQuality _layer_thickness_15 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_26 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFastProfile());
                            _layer_thickness_15.Elements.Add(_quality_26);
                        }
                        {
                            IInfill _quality_27 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfile2());
                            _layer_thickness_15.Elements.Add(_quality_27);
                        }
                        _nozzle_5.Elements.Add(_layer_thickness_15);
                    }
                    {
                        IQuality _layer_thickness_16 = new Quality(GCodeResources.GCodeTemplates.GetString(24344), GCodeResources.GCodeTemplates.GetString(24350), false);
                        {
                            IInfill _quality_28 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateSlowProfile4());
                            _layer_thickness_16.Elements.Add(_quality_28);
                        }
                        {
                            IInfill _quality_29 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile15());
                            _layer_thickness_16.Elements.Add(_quality_29);
                        }
                        _nozzle_5.Elements.Add(_layer_thickness_16);
                    }
                    _printer_profile_1.Elements.Add(_nozzle_5);
                }
                {
                    // Last branch of profile 1, keys (21562, 21570). Profile 0's branch with the
                    // same keys had one leaf per Quality; this one has both leaves under each of
                    // its three Quality nodes.
                    ILayerThickness _nozzle_6 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21562), GCodeResources.GCodeTemplates.GetString(21570), false);
                    {
                        IQuality _layer_thickness_17 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // Leaf _quality_30, content from CreateDefaultSettings(). Here and in
                            // the next few leaves the Create… methods use a Settings suffix, but
                            // they are passed in exactly the same way as the Profile-named ones.
                            IInfill _quality_30 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDefaultSettings());
                            _layer_thickness_17.Elements.Add(_quality_30);
                        }
                        {
                            IInfill _quality_31 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateSettings());
                            _layer_thickness_17.Elements.Add(_quality_31);
                        }
                        _nozzle_6.Elements.Add(_layer_thickness_17);
                    }
                    {
                        IQuality _layer_thickness_18 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_32 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateHighSpeedSettings());
                            _layer_thickness_18.Elements.Add(_quality_32);
                        }
                        {
                            IInfill _quality_33 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDefaultProfile());
                            _layer_thickness_18.Elements.Add(_quality_33);
                        }
                        _nozzle_6.Elements.Add(_layer_thickness_18);
                    }
                    {
                        IQuality _layer_thickness_19 = new Quality(GCodeResources.GCodeTemplates.GetString(24344), GCodeResources.GCodeTemplates.GetString(24350), false);
                        {
                            IInfill _quality_34 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateLowSpeedProfile3());
                            _layer_thickness_19.Elements.Add(_quality_34);
                        }
                        {
                            IInfill _quality_35 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateVariantProfile());
                            _layer_thickness_19.Elements.Add(_quality_35);
                        }
                        _nozzle_6.Elements.Add(_layer_thickness_19);
                    }
                    // The 21562 branch closes profile 1's NozzleDiameter with four branches.
                    _printer_profile_1.Elements.Add(_nozzle_6);
                }
                _profile_1.Elements.Add(_printer_profile_1);
            }
            // Profile 1 is added with 4 LayerThickness, 11 Quality and 21 Infill leaves
            // (_quality_15 to _quality_35): 3 + 6 + 6 + 6.
            printer.Elements.Add(_profile_1);

            // Profile 2, keys (21632, 21700), double 0.0030226 as in profile 0. Its first key,
            // 21632, is also the first key of every second-kind Infill leaf, and again each use is
            // its own GetString call. The profile has only two branches, 21476 and 21502.
            IPrintingProfile _profile_2 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21700), 0.0030226, false);
            {
                INozzleDiameter _printer_profile_2 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    // Full three-by-two layout: Quality 502, 21722 and 24344, each with a (502,
                    // 9286) leaf and a (21632, 21638) leaf.
                    ILayerThickness _nozzle_7 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), false);
                    {
                        IQuality _layer_thickness_20 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_36 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile22());
                            _layer_thickness_20.Elements.Add(_quality_36);
                        }
                        {
                            // Second leaf of the first Quality, content from
                            // CreateZeroInfillIncrementProfile(). Load places it exactly like
                            // every other leaf and treats it no differently.
                            IInfill _quality_37 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateZeroInfillIncrementProfile());
                            _layer_thickness_20.Elements.Add(_quality_37);
                        }
                        _nozzle_7.Elements.Add(_layer_thickness_20);
                    }
                    {
                        IQuality _layer_thickness_21 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_38 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateHighSpeedProfile8());
                            _layer_thickness_21.Elements.Add(_quality_38);
                        }
                        {
                            IInfill _quality_39 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateCoarseProfile());
                            _layer_thickness_21.Elements.Add(_quality_39);
                        }
                        _nozzle_7.Elements.Add(_layer_thickness_21);
                    }
                    {
                        IQuality _layer_thickness_22 = new Quality(GCodeResources.GCodeTemplates.GetString(24344), GCodeResources.GCodeTemplates.GetString(24350), false);
                        {
                            IInfill _quality_40 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile6());
                            _layer_thickness_22.Elements.Add(_quality_40);
                        }
                        {
                            IInfill _quality_41 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile11());
                            _layer_thickness_22.Elements.Add(_quality_41);
                        }
                        _nozzle_7.Elements.Add(_layer_thickness_22);
                    }
                    _printer_profile_2.Elements.Add(_nozzle_7);
                }
                {
                    // Second and last branch of profile 2, with the same three-by-two layout. The
                    // profile totals 6 Quality and 12 leaves, _quality_36 to _quality_47.
                    ILayerThickness _nozzle_8 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), false);
                    {
                        IQuality _layer_thickness_23 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_42 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDefaultSettings2());
                            _layer_thickness_23.Elements.Add(_quality_42);
                        }
                        {
                            IInfill _quality_43 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateNoInfillIncrementSettings());
                            _layer_thickness_23.Elements.Add(_quality_43);
                        }
                        _nozzle_8.Elements.Add(_layer_thickness_23);
                    }
                    {
                        IQuality _layer_thickness_24 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_44 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFastSettings());
                            _layer_thickness_24.Elements.Add(_quality_44);
                        }
                        {
                            IInfill _quality_45 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfile24());
                            _layer_thickness_24.Elements.Add(_quality_45);
                        }
                        _nozzle_8.Elements.Add(_layer_thickness_24);
                    }
                    {
                        IQuality _layer_thickness_25 = new Quality(GCodeResources.GCodeTemplates.GetString(24344), GCodeResources.GCodeTemplates.GetString(24350), false);
                        {
                            IInfill _quality_46 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFastProfile6());
                            _layer_thickness_25.Elements.Add(_quality_46);
                        }
                        {
                            IInfill _quality_47 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile4());
                            _layer_thickness_25.Elements.Add(_quality_47);
                        }
                        _nozzle_8.Elements.Add(_layer_thickness_25);
                    }
                    _printer_profile_2.Elements.Add(_nozzle_8);
                }
                _profile_2.Elements.Add(_printer_profile_2);
            }
            // Profile 2 is added with no true flag anywhere in its subtree.
            printer.Elements.Add(_profile_2);

            // Profile 3, keys (502, 24502), double 0.00238, which profile 7 also uses. The
            // NozzleDiameter flag below is true. There are four branches: the first three hold two
            // Quality nodes each, the last holds one.
            IPrintingProfile _profile_3 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24502), 0.00238, false);
            {
                INozzleDiameter _printer_profile_3 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), true);
                {
                    // None of profile 3's branches has a 24344 Quality. Every Quality here is
                    // keyed 502 or 21722, and each carries both leaves.
                    ILayerThickness _nozzle_9 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21440), GCodeResources.GCodeTemplates.GetString(21446), false);
                    {
                        IQuality _layer_thickness_26 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // Leaf _quality_48, the first of profile 3's fourteen leaves, filled
                            // by CreateBaseProfile2().
                            IInfill _quality_48 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateBaseProfile2());
                            _layer_thickness_26.Elements.Add(_quality_48);
                        }
                        {
                            IInfill _quality_49 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile());
                            _layer_thickness_26.Elements.Add(_quality_49);
                        }
                        _nozzle_9.Elements.Add(_layer_thickness_26);
                    }
                    {
                        IQuality _layer_thickness_27 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_50 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateHighSpeedProfile7());
                            _layer_thickness_27.Elements.Add(_quality_50);
                        }
                        {
                            IInfill _quality_51 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile3());
                            _layer_thickness_27.Elements.Add(_quality_51);
                        }
                        _nozzle_9.Elements.Add(_layer_thickness_27);
                    }
                    _printer_profile_3.Elements.Add(_nozzle_9);
                }
                {
                    // Second branch, keys (21476, 21484): Quality 502 and 21722, leaves
                    // _quality_52 to _quality_55.
                    ILayerThickness _nozzle_10 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), false);
                    {
                        IQuality _layer_thickness_28 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_52 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile16());
                            _layer_thickness_28.Elements.Add(_quality_52);
                        }
                        {
                            IInfill _quality_53 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile7());
                            _layer_thickness_28.Elements.Add(_quality_53);
                        }
                        _nozzle_10.Elements.Add(_layer_thickness_28);
                    }
                    {
                        IQuality _layer_thickness_29 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_54 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile23());
                            _layer_thickness_29.Elements.Add(_quality_54);
                        }
                        {
                            IInfill _quality_55 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile9());
                            _layer_thickness_29.Elements.Add(_quality_55);
                        }
                        _nozzle_10.Elements.Add(_layer_thickness_29);
                    }
                    _printer_profile_3.Elements.Add(_nozzle_10);
                }
                {
                    // Third branch, keys (21502, 21510): again Quality 502 and 21722, leaves
                    // _quality_56 to _quality_59.
                    ILayerThickness _nozzle_11 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), false);
                    {
                        IQuality _layer_thickness_30 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_56 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickLayerProfile2());
                            _layer_thickness_30.Elements.Add(_quality_56);
                        }
                        {
                            IInfill _quality_57 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfile29());
                            _layer_thickness_30.Elements.Add(_quality_57);
                        }
                        _nozzle_11.Elements.Add(_layer_thickness_30);
                    }
                    {
                        IQuality _layer_thickness_31 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_58 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateSpeedProfile());
                            _layer_thickness_31.Elements.Add(_quality_58);
                        }
                        {
                            IInfill _quality_59 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateHighSpeedProfile3());
                            _layer_thickness_31.Elements.Add(_quality_59);
                        }
                        _nozzle_11.Elements.Add(_layer_thickness_31);
                    }
                    _printer_profile_3.Elements.Add(_nozzle_11);
                }
                {
                    // The last branch, keys (21562, 21570), holds a single Quality.
                    ILayerThickness _nozzle_12 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21562), GCodeResources.GCodeTemplates.GetString(21570), false);
                    {
                        // This Quality pairs first key 502 with second key 21728, a pairing used
                        // nowhere else in Load; elsewhere 502 goes with 21464 or 24652.
                        IQuality _layer_thickness_32 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_60 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile19());
                            _layer_thickness_32.Elements.Add(_quality_60);
                        }
                        {
                            IInfill _quality_61 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateVariantProfile2());
                            _layer_thickness_32.Elements.Add(_quality_61);
                        }
                        _nozzle_12.Elements.Add(_layer_thickness_32);
                    }
                    _printer_profile_3.Elements.Add(_nozzle_12);
                }
                _profile_3.Elements.Add(_printer_profile_3);
            }
            // Profile 3 is added with 4 LayerThickness, 7 Quality and 14 leaves, _quality_48 to
            // _quality_61.
            printer.Elements.Add(_profile_3);

            // Profile 4, keys (24522, 24528), double 0.0031, a value no other profile uses. It has
            // three branches, 21440, 21476 and 21502, and no 21562 branch.
            IPrintingProfile _profile_4 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(24522), GCodeResources.GCodeTemplates.GetString(24528), 0.0031, false);
            {
                INozzleDiameter _printer_profile_4 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    // In every branch of profile 4, the Quality keyed 502 or 24344 carries only
                    // the (502, 9286) leaf, while the 21722 Quality carries both leaves.
                    ILayerThickness _nozzle_13 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21440), GCodeResources.GCodeTemplates.GetString(21446), false);
                    {
                        // The first Quality of profile 4 holds one leaf, _quality_62, filled by
                        // CreateFineProfile6().
                        IQuality _layer_thickness_33 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_62 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFineProfile6());
                            _layer_thickness_33.Elements.Add(_quality_62);
                        }
                        _nozzle_13.Elements.Add(_layer_thickness_33);
                    }
                    {
                        // The 21722 Quality of the 21440 branch gets two leaves, _quality_63 and
                        // _quality_64, giving the branch three.
                        IQuality _layer_thickness_34 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_63 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile11());
                            _layer_thickness_34.Elements.Add(_quality_63);
                        }
                        {
                            IInfill _quality_64 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDraftProfile());
                            _layer_thickness_34.Elements.Add(_quality_64);
                        }
                        _nozzle_13.Elements.Add(_layer_thickness_34);
                    }
                    _printer_profile_4.Elements.Add(_nozzle_13);
                }
                {
                    // Second branch, keys (21476, 21484): one leaf under Quality 502 and two under
                    // Quality 21722, with the Create… methods for those two named Preset.
                    ILayerThickness _nozzle_14 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), false);
                    {
                        IQuality _layer_thickness_35 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_65 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickLayerProfile4());
                            _layer_thickness_35.Elements.Add(_quality_65);
                        }
                        _nozzle_14.Elements.Add(_layer_thickness_35);
                    }
                    {
                        IQuality _layer_thickness_36 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_66 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardPreset());
                            _layer_thickness_36.Elements.Add(_quality_66);
                        }
                        {
                            IInfill _quality_67 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateSlowPreset());
                            _layer_thickness_36.Elements.Add(_quality_67);
                        }
                        _nozzle_14.Elements.Add(_layer_thickness_36);
                    }
                    _printer_profile_4.Elements.Add(_nozzle_14);
                }
                {
                    // Third branch, keys (21502, 21510). It is the only branch in profile 4 with a
                    // 24344 Quality, and that Quality holds just one leaf. Branch total: 1 + 2 + 1
                    // = 4.
                    ILayerThickness _nozzle_15 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), false);
                    {
                        IQuality _layer_thickness_37 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_68 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickLayerPreset());
                            _layer_thickness_37.Elements.Add(_quality_68);
                        }
                        _nozzle_15.Elements.Add(_layer_thickness_37);
                    }
                    {
                        IQuality _layer_thickness_38 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_69 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateNormalProfile());
                            _layer_thickness_38.Elements.Add(_quality_69);
                        }
                        {
                            IInfill _quality_70 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateSlowProfile3());
                            _layer_thickness_38.Elements.Add(_quality_70);
                        }
                        _nozzle_15.Elements.Add(_layer_thickness_38);
                    }
                    {
                        IQuality _layer_thickness_39 = new Quality(GCodeResources.GCodeTemplates.GetString(24344), GCodeResources.GCodeTemplates.GetString(24350), false);
                        {
                            IInfill _quality_71 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFastProfile4());
                            _layer_thickness_39.Elements.Add(_quality_71);
                        }
                        _nozzle_15.Elements.Add(_layer_thickness_39);
                    }
                    _printer_profile_4.Elements.Add(_nozzle_15);
                }
                _profile_4.Elements.Add(_printer_profile_4);
            }
            // Profile 4 is added with 3 LayerThickness, 7 Quality and 10 leaves, _quality_62 to
            // _quality_71.
            printer.Elements.Add(_profile_4);

            // Profile 5, keys (24542, 24550), double 0.0032, which profile 12 also uses. Four
            // branches: 21440 and 21476 with two Quality nodes each, 21502 with three, 21562 with
            // two.
            IPrintingProfile _profile_5 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(24542), GCodeResources.GCodeTemplates.GetString(24550), 0.0032, false);
            {
                INozzleDiameter _printer_profile_5 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    // The 21440 branch holds Quality 502 and 21722, each with both leaves:
                    // _quality_72 to _quality_75.
                    ILayerThickness _nozzle_16 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21440), GCodeResources.GCodeTemplates.GetString(21446), false);
                    {
                        IQuality _layer_thickness_40 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_72 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile15());
                            _layer_thickness_40.Elements.Add(_quality_72);
                        }
                        {
                            IInfill _quality_73 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateQualityProfile());
                            _layer_thickness_40.Elements.Add(_quality_73);
                        }
                        _nozzle_16.Elements.Add(_layer_thickness_40);
                    }
                    {
                        IQuality _layer_thickness_41 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_74 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFastProfile8());
                            _layer_thickness_41.Elements.Add(_quality_74);
                        }
                        {
                            IInfill _quality_75 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile());
                            _layer_thickness_41.Elements.Add(_quality_75);
                        }
                        _nozzle_16.Elements.Add(_layer_thickness_41);
                    }
                    _printer_profile_5.Elements.Add(_nozzle_16);
                }
                {
                    // The 21476 branch has the same two-Quality layout, with leaves _quality_76 to
                    // _quality_79.
                    ILayerThickness _nozzle_17 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), false);
                    {
                        IQuality _layer_thickness_42 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_76 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile32());
                            _layer_thickness_42.Elements.Add(_quality_76);
                        }
                        {
                            IInfill _quality_77 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDraftProfile8());
                            _layer_thickness_42.Elements.Add(_quality_77);
                        }
                        _nozzle_17.Elements.Add(_layer_thickness_42);
                    }
                    {
                        IQuality _layer_thickness_43 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_78 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile20());
                            _layer_thickness_43.Elements.Add(_quality_78);
                        }
                        {
                            IInfill _quality_79 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile19());
                            _layer_thickness_43.Elements.Add(_quality_79);
                        }
                        _nozzle_17.Elements.Add(_layer_thickness_43);
                    }
                    _printer_profile_5.Elements.Add(_nozzle_17);
                }
                {
                    // The true flag sits on this LayerThickness, the 21502 branch, the same branch
                    // where profile 12 puts it; profiles 1 and 8 put it on the 21476 branch. This
                    // branch is also the only one in profile 5 with a 24344 Quality.
                    ILayerThickness _nozzle_18 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), true);
                    {
                        IQuality _layer_thickness_44 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_80 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDraftProfile9());
                            _layer_thickness_44.Elements.Add(_quality_80);
                        }
                        {
                            IInfill _quality_81 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfile());
                            _layer_thickness_44.Elements.Add(_quality_81);
                        }
                        _nozzle_18.Elements.Add(_layer_thickness_44);
                    }
                    {
                        IQuality _layer_thickness_45 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_82 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateHighSpeedProfile4());
                            _layer_thickness_45.Elements.Add(_quality_82);
                        }
                        {
                            IInfill _quality_83 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDraftProfile2());
                            _layer_thickness_45.Elements.Add(_quality_83);
                        }
                        _nozzle_18.Elements.Add(_layer_thickness_45);
                    }
                    {
                        IQuality _layer_thickness_46 = new Quality(GCodeResources.GCodeTemplates.GetString(24344), GCodeResources.GCodeTemplates.GetString(24350), false);
                        {
                            IInfill _quality_84 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile3());
                            _layer_thickness_46.Elements.Add(_quality_84);
                        }
                        {
                            IInfill _quality_85 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile16());
                            _layer_thickness_46.Elements.Add(_quality_85);
                        }
                        _nozzle_18.Elements.Add(_layer_thickness_46);
                    }
                    _printer_profile_5.Elements.Add(_nozzle_18);
                }
                {
                    // The last branch has no 24344 Quality and ends after the 21722 Quality, with
                    // leaves _quality_86 to _quality_89.
                    ILayerThickness _nozzle_19 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21562), GCodeResources.GCodeTemplates.GetString(21570), false);
                    {
                        IQuality _layer_thickness_47 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_86 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDraftProfile7());
                            _layer_thickness_47.Elements.Add(_quality_86);
                        }
                        {
                            IInfill _quality_87 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateLowSpeedProfile());
                            _layer_thickness_47.Elements.Add(_quality_87);
                        }
                        _nozzle_19.Elements.Add(_layer_thickness_47);
                    }
                    {
                        IQuality _layer_thickness_48 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_88 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateHighSpeedProfile9());
                            _layer_thickness_48.Elements.Add(_quality_88);
                        }
                        {
                            IInfill _quality_89 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateMediumSpeedProfile());
                            _layer_thickness_48.Elements.Add(_quality_89);
                        }
                        _nozzle_19.Elements.Add(_layer_thickness_48);
                    }
                    _printer_profile_5.Elements.Add(_nozzle_19);
                }
                _profile_5.Elements.Add(_printer_profile_5);
            }
            // Profile 5 is added with 4 LayerThickness, 9 Quality and 18 leaves, _quality_72 to
            // _quality_89: 4 + 4 + 6 + 4.
            printer.Elements.Add(_profile_5);

            // Profile 6, keys (24572, 24580), double 0.00279, a value no other profile uses. Its
            // NozzleDiameter and LayerThickness flags are all false; its only true flags are on
            // two Infill leaves in the first branch.
            IPrintingProfile _profile_6 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(24572), GCodeResources.GCodeTemplates.GetString(24580), 0.00279, false);
            {
                INozzleDiameter _printer_profile_6 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    ILayerThickness _nozzle_20 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21440), GCodeResources.GCodeTemplates.GetString(21446), false);
                    {
                        IQuality _layer_thickness_49 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            // One of the only two Infill constructions in Load that pass true as
                            // the third argument; the other is _quality_92 below. Both are (502,
                            // 9286) leaves in profile 6's 21440 branch.
                            IInfill _quality_90 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), true, CreateStandardProfile8());
                            _layer_thickness_49.Elements.Add(_quality_90);
                        }
                        {
                            IInfill _quality_91 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile17());
                            _layer_thickness_49.Elements.Add(_quality_91);
                        }
                        _nozzle_20.Elements.Add(_layer_thickness_49);
                    }
                    {
                        IQuality _layer_thickness_50 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            // The second true Infill flag, on the 502-keyed leaf of the 21722
                            // Quality. Its sibling (21632, 21638) leaf stays false.
                            IInfill _quality_92 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), true, CreateFastProfile2());
                            _layer_thickness_50.Elements.Add(_quality_92);
                        }
                        {
                            IInfill _quality_93 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile4());
                            _layer_thickness_50.Elements.Add(_quality_93);
                        }
                        _nozzle_20.Elements.Add(_layer_thickness_50);
                    }
                    _printer_profile_6.Elements.Add(_nozzle_20);
                }
                {
                    // In this branch and the next, the Quality keys are mixed: first key 21722
                    // goes with second key 21464, and first key 24344 with 21728. Neither branch
                    // has a 502 Quality.
                    ILayerThickness _nozzle_21 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), false);
                    {
                        IQuality _layer_thickness_51 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_94 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile25());
                            _layer_thickness_51.Elements.Add(_quality_94);
                        }
                        {
                            IInfill _quality_95 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfileCopy());
                            _layer_thickness_51.Elements.Add(_quality_95);
                        }
                        _nozzle_21.Elements.Add(_layer_thickness_51);
                    }
                    {
                        // The (24344, 21728) Quality of the 21476 branch, with both leaves,
                        // _quality_96 and _quality_97.
                        IQuality _layer_thickness_52 = new Quality(GCodeResources.GCodeTemplates.GetString(24344), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_96 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile27());
                            _layer_thickness_52.Elements.Add(_quality_96);
                        }
                        {
                            IInfill _quality_97 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfileCopy2());
                            _layer_thickness_52.Elements.Add(_quality_97);
                        }
                        _nozzle_21.Elements.Add(_layer_thickness_52);
                    }
                    _printer_profile_6.Elements.Add(_nozzle_21);
                }
                {
                    // Same mixed-key layout as the 21476 branch: Quality (21722, 21464), then
                    // (24344, 21728), each with two leaves.
                    ILayerThickness _nozzle_22 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), false);
                    {
                        IQuality _layer_thickness_53 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_98 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateCoarseLayerProfile());
                            _layer_thickness_53.Elements.Add(_quality_98);
                        }
                        {
                            IInfill _quality_99 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDefaultProfile6());
                            _layer_thickness_53.Elements.Add(_quality_99);
                        }
                        _nozzle_22.Elements.Add(_layer_thickness_53);
                    }
                    {
                        IQuality _layer_thickness_54 = new Quality(GCodeResources.GCodeTemplates.GetString(24344), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_100 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateSecondProfile());
                            _layer_thickness_54.Elements.Add(_quality_100);
                        }
                        {
                            IInfill _quality_101 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateThirdProfile());
                            _layer_thickness_54.Elements.Add(_quality_101);
                        }
                        _nozzle_22.Elements.Add(_layer_thickness_54);
                    }
                    _printer_profile_6.Elements.Add(_nozzle_22);
                }
                {
                    // The last branch goes back to the ordinary pairs (502, 21464) and (21722,
                    // 21728), each Quality with both leaves.
                    ILayerThickness _nozzle_23 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21562), GCodeResources.GCodeTemplates.GetString(21570), false);
                    {
                        IQuality _layer_thickness_55 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(21464), false);
                        {
                            IInfill _quality_102 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDefaultConfiguration());
                            _layer_thickness_55.Elements.Add(_quality_102);
                        }
                        {
                            IInfill _quality_103 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDefaultCopyConfiguration());
                            _layer_thickness_55.Elements.Add(_quality_103);
                        }
                        _nozzle_23.Elements.Add(_layer_thickness_55);
                    }
                    {
                        IQuality _layer_thickness_56 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(21728), false);
                        {
                            IInfill _quality_104 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateHighSpeedConfiguration());
                            _layer_thickness_56.Elements.Add(_quality_104);
                        }
                        {
                            IInfill _quality_105 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile20());
                            _layer_thickness_56.Elements.Add(_quality_105);
                        }
                        _nozzle_23.Elements.Add(_layer_thickness_56);
                    }
                    _printer_profile_6.Elements.Add(_nozzle_23);
                }
                _profile_6.Elements.Add(_printer_profile_6);
            }
            // Profile 6 is added with 4 LayerThickness, 8 Quality and 16 leaves, _quality_90 to
            // _quality_105.
            printer.Elements.Add(_profile_6);

            // Profile 7, keys (24602, 24612), double 0.00238 as in profile 3, NozzleDiameter flag
            // true. It has five branches, more than any other profile, and each holds a single
            // Quality with both leaves.
            IPrintingProfile _profile_7 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(24602), GCodeResources.GCodeTemplates.GetString(24612), 0.00238, false);
            {
                INozzleDiameter _printer_profile_7 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), true);
                {
                    ILayerThickness _nozzle_24 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21440), GCodeResources.GCodeTemplates.GetString(21446), false);
                    {
                        // From this profile on, the second Quality key is always 24652, whatever
                        // the first key; the older pairings do not appear again.
                        IQuality _layer_thickness_57 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_106 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile33());
                            _layer_thickness_57.Elements.Add(_quality_106);
                        }
                        {
                            IInfill _quality_107 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile21());
                            _layer_thickness_57.Elements.Add(_quality_107);
                        }
                        _nozzle_24.Elements.Add(_layer_thickness_57);
                    }
                    _printer_profile_7.Elements.Add(_nozzle_24);
                }
                {
                    // Second branch, keys (21476, 21484), with one 502 Quality holding
                    // _quality_108 and _quality_109.
                    ILayerThickness _nozzle_25 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), false);
                    {
                        IQuality _layer_thickness_58 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_108 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDefaultProfile5());
                            _layer_thickness_58.Elements.Add(_quality_108);
                        }
                        {
                            IInfill _quality_109 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile2());
                            _layer_thickness_58.Elements.Add(_quality_109);
                        }
                        _nozzle_25.Elements.Add(_layer_thickness_58);
                    }
                    _printer_profile_7.Elements.Add(_nozzle_25);
                }
                {
                    ILayerThickness _nozzle_26 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), false);
                    {
                        IQuality _layer_thickness_59 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_110 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickLayerProfile());
                            _layer_thickness_59.Elements.Add(_quality_110);
                        }
                        {
                            IInfill _quality_111 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfile14());
                            _layer_thickness_59.Elements.Add(_quality_111);
                        }
                        _nozzle_26.Elements.Add(_layer_thickness_59);
                    }
                    _printer_profile_7.Elements.Add(_nozzle_26);
                }
                {
                    ILayerThickness _nozzle_27 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21562), GCodeResources.GCodeTemplates.GetString(21570), false);
                    {
                        IQuality _layer_thickness_60 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_112 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateCoarseProfile2());
                            _layer_thickness_60.Elements.Add(_quality_112);
                        }
                        {
                            IInfill _quality_113 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateCoarseProfileAlt());
                            _layer_thickness_60.Elements.Add(_quality_113);
                        }
                        _nozzle_27.Elements.Add(_layer_thickness_60);
                    }
                    _printer_profile_7.Elements.Add(_nozzle_27);
                }
                {
                    // Fifth branch, keys (24364, 24372); no other LayerThickness in Load uses
                    // these keys. Its Quality is keyed (21722, 24652), the only Quality from
                    // profile 7 onward whose first key is not 502.
                    ILayerThickness _nozzle_28 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(24364), GCodeResources.GCodeTemplates.GetString(24372), false);
                    {
                        IQuality _layer_thickness_61 = new Quality(GCodeResources.GCodeTemplates.GetString(21722), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_114 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDefaultProfile3());
                            _layer_thickness_61.Elements.Add(_quality_114);
                        }
                        {
                            IInfill _quality_115 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDraftProfile4());
                            _layer_thickness_61.Elements.Add(_quality_115);
                        }
                        _nozzle_28.Elements.Add(_layer_thickness_61);
                    }
                    _printer_profile_7.Elements.Add(_nozzle_28);
                }
                _profile_7.Elements.Add(_printer_profile_7);
            }
            // Profile 7 is added with 5 LayerThickness, 5 Quality and 10 leaves, _quality_106 to
            // _quality_115.
            printer.Elements.Add(_profile_7);

            // Profile 8, keys (24670, 24680), double 0.0024752 as in profile 1. It has four
            // branches, 21440, 21476, 21502 and 21562, each with one 502 Quality.
            IPrintingProfile _profile_8 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(24670), GCodeResources.GCodeTemplates.GetString(24680), 0.0024752, false);
            {
                INozzleDiameter _printer_profile_8 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    // The 21440 branch gets only the (502, 9286) leaf, so profile 8 has seven
                    // leaves rather than eight.
                    ILayerThickness _nozzle_29 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21440), GCodeResources.GCodeTemplates.GetString(21446), false);
                    {
                        IQuality _layer_thickness_62 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_116 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile34());
                            _layer_thickness_62.Elements.Add(_quality_116);
                        }
                        _nozzle_29.Elements.Add(_layer_thickness_62);
                    }
                    _printer_profile_8.Elements.Add(_nozzle_29);
                }
                {
                    // The true flag is on this LayerThickness, the 21476 branch, the same branch
                    // as profile 1's true LayerThickness.
                    ILayerThickness _nozzle_30 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), true);
                    {
                        IQuality _layer_thickness_63 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_117 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile30());
                            _layer_thickness_63.Elements.Add(_quality_117);
                        }
                        {
                            IInfill _quality_118 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile3());
                            _layer_thickness_63.Elements.Add(_quality_118);
                        }
                        _nozzle_30.Elements.Add(_layer_thickness_63);
                    }
                    _printer_profile_8.Elements.Add(_nozzle_30);
                }
                {
                    ILayerThickness _nozzle_31 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), false);
                    {
                        IQuality _layer_thickness_64 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_119 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickLayerProfile5());
                            _layer_thickness_64.Elements.Add(_quality_119);
                        }
                        {
                            IInfill _quality_120 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile5());
                            _layer_thickness_64.Elements.Add(_quality_120);
                        }
                        _nozzle_31.Elements.Add(_layer_thickness_64);
                    }
                    _printer_profile_8.Elements.Add(_nozzle_31);
                }
                {
                    ILayerThickness _nozzle_32 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21562), GCodeResources.GCodeTemplates.GetString(21570), false);
                    {
                        IQuality _layer_thickness_65 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_121 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile31());
                            _layer_thickness_65.Elements.Add(_quality_121);
                        }
                        {
                            IInfill _quality_122 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateDraftProfile3());
                            _layer_thickness_65.Elements.Add(_quality_122);
                        }
                        _nozzle_32.Elements.Add(_layer_thickness_65);
                    }
                    _printer_profile_8.Elements.Add(_nozzle_32);
                }
                _profile_8.Elements.Add(_printer_profile_8);
            }
            // Profile 8 is added with 4 Quality and 7 leaves, _quality_116 to _quality_122.
            printer.Elements.Add(_profile_8);

            // Profile 9, keys (24722, 24732), double 0.0030226. It has two branches, 21476 and
            // 21502, as profile 2 does, but each holds a single Quality with two leaves: four
            // leaves in all, _quality_123 to _quality_126.
            IPrintingProfile _profile_9 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(24722), GCodeResources.GCodeTemplates.GetString(24732), 0.0030226, false);
            {
                INozzleDiameter _printer_profile_9 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    ILayerThickness _nozzle_33 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), false);
                    {
                        IQuality _layer_thickness_66 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_123 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile21());
                            _layer_thickness_66.Elements.Add(_quality_123);
                        }
                        {
                            // Second leaf of the 21476 branch, content from
                            // CreateNoInfillIncrementProfile(). Like the other leaves, it is
                            // passed to the constructor without any extra handling.
                            IInfill _quality_124 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateNoInfillIncrementProfile());
                            _layer_thickness_66.Elements.Add(_quality_124);
                        }
                        _nozzle_33.Elements.Add(_layer_thickness_66);
                    }
                    _printer_profile_9.Elements.Add(_nozzle_33);
                }
                {
                    ILayerThickness _nozzle_34 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), false);
                    {
                        IQuality _layer_thickness_67 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_125 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickLayerProfile6());
                            _layer_thickness_67.Elements.Add(_quality_125);
                        }
                        {
                            IInfill _quality_126 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateHighSpeedProfile2());
                            _layer_thickness_67.Elements.Add(_quality_126);
                        }
                        _nozzle_34.Elements.Add(_layer_thickness_67);
                    }
                    _printer_profile_9.Elements.Add(_nozzle_34);
                }
                _profile_9.Elements.Add(_printer_profile_9);
            }
            // Profile 9 is added with no true flag in its subtree.
            printer.Elements.Add(_profile_9);

            // Profile 10, keys (24774, 24784), double 0.0030226. It has three branches, 21476,
            // 21502 and 21562, each with one 502 Quality.
            IPrintingProfile _profile_10 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(24774), GCodeResources.GCodeTemplates.GetString(24784), 0.0030226, false);
            {
                INozzleDiameter _printer_profile_10 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    ILayerThickness _nozzle_35 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), false);
                    {
                        IQuality _layer_thickness_68 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_127 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile26());
                            _layer_thickness_68.Elements.Add(_quality_127);
                        }
                        {
                            IInfill _quality_128 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile8());
                            _layer_thickness_68.Elements.Add(_quality_128);
                        }
                        _nozzle_35.Elements.Add(_layer_thickness_68);
                    }
                    _printer_profile_10.Elements.Add(_nozzle_35);
                }
                {
                    ILayerThickness _nozzle_36 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), false);
                    {
                        IQuality _layer_thickness_69 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_129 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDefaultProfile8());
                            _layer_thickness_69.Elements.Add(_quality_129);
                        }
                        {
                            IInfill _quality_130 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile12());
                            _layer_thickness_69.Elements.Add(_quality_130);
                        }
                        _nozzle_36.Elements.Add(_layer_thickness_69);
                    }
                    _printer_profile_10.Elements.Add(_nozzle_36);
                }
                {
                    // The 21562 branch's Quality carries only a (21632, 21638) leaf, so profile 10
                    // has five leaves, _quality_127 to _quality_131: 2 + 2 + 1.
                    ILayerThickness _nozzle_37 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21562), GCodeResources.GCodeTemplates.GetString(21570), false);
                    {
                        IQuality _layer_thickness_70 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_131 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateThickLayerProfile3());
                            _layer_thickness_70.Elements.Add(_quality_131);
                        }
                        _nozzle_37.Elements.Add(_layer_thickness_70);
                    }
                    _printer_profile_10.Elements.Add(_nozzle_37);
                }
                _profile_10.Elements.Add(_printer_profile_10);
            }
            // Profile 10 is added with 3 LayerThickness and 3 Quality.
            printer.Elements.Add(_profile_10);

            // Profile 11, keys (24826, 24836), double 0.0028973, NozzleDiameter flag true. It has
            // three branches, 21476, 21502 and 21562, each with one Quality holding both leaves:
            // six leaves, _quality_132 to _quality_137.
            IPrintingProfile _profile_11 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(24826), GCodeResources.GCodeTemplates.GetString(24836), 0.0028973, false);
            {
                INozzleDiameter _printer_profile_11 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), true);
                {
                    ILayerThickness _nozzle_38 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), false);
                    {
                        IQuality _layer_thickness_71 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_132 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile10());
                            _layer_thickness_71.Elements.Add(_quality_132);
                        }
                        {
                            IInfill _quality_133 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfileAlt());
                            _layer_thickness_71.Elements.Add(_quality_133);
                        }
                        _nozzle_38.Elements.Add(_layer_thickness_71);
                    }
                    _printer_profile_11.Elements.Add(_nozzle_38);
                }
                {
                    ILayerThickness _nozzle_39 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), false);
                    {
                        IQuality _layer_thickness_72 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_134 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile35());
                            _layer_thickness_72.Elements.Add(_quality_134);
                        }
                        {
                            IInfill _quality_135 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile22());
                            _layer_thickness_72.Elements.Add(_quality_135);
                        }
                        _nozzle_39.Elements.Add(_layer_thickness_72);
                    }
                    _printer_profile_11.Elements.Add(_nozzle_39);
                }
                {
                    ILayerThickness _nozzle_40 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21562), GCodeResources.GCodeTemplates.GetString(21570), false);
                    {
                        IQuality _layer_thickness_73 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_136 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile13());
                            _layer_thickness_73.Elements.Add(_quality_136);
                        }
                        {
                            IInfill _quality_137 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile10());
                            _layer_thickness_73.Elements.Add(_quality_137);
                        }
                        _nozzle_40.Elements.Add(_layer_thickness_73);
                    }
                    _printer_profile_11.Elements.Add(_nozzle_40);
                }
                _profile_11.Elements.Add(_printer_profile_11);
            }
            // Profile 11 is added; like profiles 0, 3 and 7, its only true flag is on the
            // NozzleDiameter.
            printer.Elements.Add(_profile_11);

            // Profile 12, keys (24880, 24890), double 0.0032 as in profile 5. It has four
            // branches, each with one 502 Quality holding both leaves: eight leaves, _quality_138
            // to _quality_145. The true flag is on the 21502 branch.
            IPrintingProfile _profile_12 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(24880), GCodeResources.GCodeTemplates.GetString(24890), 0.0032, false);
            {
                INozzleDiameter _printer_profile_12 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    ILayerThickness _nozzle_41 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21440), GCodeResources.GCodeTemplates.GetString(21446), false);
                    {
                        IQuality _layer_thickness_74 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_138 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile9());
                            _layer_thickness_74.Elements.Add(_quality_138);
                        }
                        {
                            IInfill _quality_139 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateHighSpeedProfile12());
                            _layer_thickness_74.Elements.Add(_quality_139);
                        }
                        _nozzle_41.Elements.Add(_layer_thickness_74);
                    }
                    _printer_profile_12.Elements.Add(_nozzle_41);
                }
                {
                    ILayerThickness _nozzle_42 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), false);
                    {
                        IQuality _layer_thickness_75 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_140 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateThickLayerProfile7());
                            _layer_thickness_75.Elements.Add(_quality_140);
                        }
                        {
                            IInfill _quality_141 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFineProfile2());
                            _layer_thickness_75.Elements.Add(_quality_141);
                        }
                        _nozzle_42.Elements.Add(_layer_thickness_75);
                    }
                    _printer_profile_12.Elements.Add(_nozzle_42);
                }
                {
                    // The true LayerThickness flag of profile 12, on the same branch keys as in
                    // profile 5.
                    ILayerThickness _nozzle_43 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), true);
                    {
                        IQuality _layer_thickness_76 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_142 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDraftProfile6());
                            _layer_thickness_76.Elements.Add(_quality_142);
                        }
                        {
                            IInfill _quality_143 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfile18());
                            _layer_thickness_76.Elements.Add(_quality_143);
                        }
                        _nozzle_43.Elements.Add(_layer_thickness_76);
                    }
                    _printer_profile_12.Elements.Add(_nozzle_43);
                }
                {
                    ILayerThickness _nozzle_44 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21562), GCodeResources.GCodeTemplates.GetString(21570), false);
                    {
                        IQuality _layer_thickness_77 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_144 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateDefaultProfile4());
                            _layer_thickness_77.Elements.Add(_quality_144);
                        }
                        {
                            IInfill _quality_145 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateAlternateProfile5());
                            _layer_thickness_77.Elements.Add(_quality_145);
                        }
                        _nozzle_44.Elements.Add(_layer_thickness_77);
                    }
                    _printer_profile_12.Elements.Add(_nozzle_44);
                }
                _profile_12.Elements.Add(_printer_profile_12);
            }
            // Profile 12 is added with 4 LayerThickness, 4 Quality and 8 leaves.
            printer.Elements.Add(_profile_12);

            // Profile 13, keys (24930, 24940), double 0.002893, which differs from profile 11's
            // 0.0028973 and is passed as written. It has three branches, 21440, 21476 and 21502,
            // and no 21562 branch, each with one Quality holding both leaves.
            IPrintingProfile _profile_13 = new PrintingProfile(GCodeResources.GCodeTemplates.GetString(24930), GCodeResources.GCodeTemplates.GetString(24940), 0.002893, false);
            {
                INozzleDiameter _printer_profile_13 = new NozzleDiameter(GCodeResources.GCodeTemplates.GetString(450), GCodeResources.GCodeTemplates.GetString(21424), false);
                {
                    ILayerThickness _nozzle_45 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21440), GCodeResources.GCodeTemplates.GetString(21446), false);
                    {
                        IQuality _layer_thickness_78 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_146 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateFineLayerProfile());
                            _layer_thickness_78.Elements.Add(_quality_146);
                        }
                        {
                            IInfill _quality_147 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateStandardProfile5());
                            _layer_thickness_78.Elements.Add(_quality_147);
                        }
                        _nozzle_45.Elements.Add(_layer_thickness_78);
                    }
                    _printer_profile_13.Elements.Add(_nozzle_45);
                }
                {
                    ILayerThickness _nozzle_46 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21476), GCodeResources.GCodeTemplates.GetString(21484), false);
                    {
                        IQuality _layer_thickness_79 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_148 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateLowSpeedProfile2());
                            _layer_thickness_79.Elements.Add(_quality_148);
                        }
                        {
                            IInfill _quality_149 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateHighSpeedProfile10());
                            _layer_thickness_79.Elements.Add(_quality_149);
                        }
                        _nozzle_46.Elements.Add(_layer_thickness_79);
                    }
                    _printer_profile_13.Elements.Add(_nozzle_46);
                }
                {
                    ILayerThickness _nozzle_47 = new LayerThickness(GCodeResources.GCodeTemplates.GetString(21502), GCodeResources.GCodeTemplates.GetString(21510), false);
                    {
                        IQuality _layer_thickness_80 = new Quality(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(24652), false);
                        {
                            IInfill _quality_150 = new Infill(GCodeResources.GCodeTemplates.GetString(502), GCodeResources.GCodeTemplates.GetString(9286), false, CreateStandardProfile4());
                            _layer_thickness_80.Elements.Add(_quality_150);
                        }
                        {
                            IInfill _quality_151 = new Infill(GCodeResources.GCodeTemplates.GetString(21632), GCodeResources.GCodeTemplates.GetString(21638), false, CreateFastProfile5());
                            _layer_thickness_80.Elements.Add(_quality_151);
                        }
                        _nozzle_47.Elements.Add(_layer_thickness_80);
                    }
                    _printer_profile_13.Elements.Add(_nozzle_47);
                }
                _profile_13.Elements.Add(_printer_profile_13);
            }
            // Final Add. Across Load, printer.Elements gains fourteen PrintingProfile entries,
            // _profile_0 to _profile_13, holding 14 NozzleDiameter, 48 LayerThickness, 81 Quality
            // and 152 Infill nodes in total. Load keeps no reference to any of them afterwards.
            printer.Elements.Add(_profile_13);
        }
    }
}
