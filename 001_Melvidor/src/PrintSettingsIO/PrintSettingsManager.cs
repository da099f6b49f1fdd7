/*
 * Loads, saves and converts a printer's print settings, which are held in the shared PrintSettings
 * property that every instance method reads or replaces. LoadSettings starts from the platform's
 * current settings and reads a JSON dictionary from disk. It applies each entry through
 * ApplyPropertyValue, corrects FirstLayerGap for older files, and falls back to defaults when the
 * result is invalid or any step throws. SaveSettings writes the reverse dictionary, turning option
 * objects into their Ids through ToSerializableValue. ToJsonSettings and ApplyJsonSettings convert
 * to and from a separate PrintSettingsToJson shape, and both shift FirstLayerGap by SliceThickness
 * in opposite directions.
 */
namespace PrintSettingsIO
{
    public class PrintSettingsManager
    {
        /// <summary>
        /// The default settings file path is built once per process. It formats the template from
        /// zp76GhknG1a(29878) with the per-user application data folder, passing the platform
        /// directory separator as the second and third arguments. LoadSettings and SaveSettings use
        /// it whenever their path argument is null.
        /// </summary>
        private static readonly string DefaultSettingsPath =
            string.Format(
                GCodeResources.GCodeTemplates.zp76GhknG1a(29878),
                System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                System.IO.Path.DirectorySeparatorChar,
                System.IO.Path.DirectorySeparatorChar);
        /// <summary>
        /// Properties of the class.
        /// </summary>
        /// <value>A <see cref="Melvidor.Classic.Configuration.PrintSettings"/></value>
        private Melvidor.Classic.Configuration.PrintSettings printSettings;
        /// <summary>
        /// The settings object shared by all instance methods. LoadSettings replaces it, while
        /// ApplyJsonSettings, SaveSettings and the reflection helpers read and mutate it in place.
        /// It must be non-null before any of those helpers run.
        /// </summary>
        public Melvidor.Classic.Configuration.PrintSettings PrintSettings
        {
            get { return printSettings; }
            set { printSettings = value; }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PrintSettingsManager()
        {
        }

        /// <summary>
        /// A constructor that assigns print settings.
        /// </summary>
        /// <param name="settings">A <see cref="Melvidor.Classic.Configuration.PrintSettings"/> object.</param>
        public PrintSettingsManager(Melvidor.Classic.Configuration.PrintSettings settings)
        {
            // The settings are stored as given, with no copy and no null check. This instance and
            // the caller share the same object, so later mutations are visible to both.
            PrintSettings = settings;
        }

        /// <summary>
        /// Loads print settings from a file and checks their correctness.
        /// </summary>
        /// <param name="platformInfo">A <see cref="PlatformInfo"/> interface.</param>
        public Melvidor.Classic.Configuration.PrintSettings LoadSettings(
            PlatformInfo platformInfo, string path = null)
        {
            // Every failure inside this block is caught below and turns into fallback settings.
            // That includes a missing file, malformed JSON, a required key missing in OrderEntries
            // or the printer-name check, and a null lookup inside the apply helpers.
            try
            {
                // Values read from the file are layered on top of the platform's current settings.
                // Any property the file does not mention, or whose value fails to parse, keeps its
                // current value.
                PrintSettings = platformInfo.CurrentSettings();
                System.Reflection.PropertyInfo[] properties = PrintSettings.GetPropertiesInfo();
                // Newtonsoft deserializes into a plain string-to-object dictionary, so each value
                // arrives as a JSON primitive and not as the property's own type.
                // ApplyPropertyValue later converts these values by matching Ids or by parsing
                // their text.
                System.Collections.Generic.Dictionary<
                        string,
                        object> values =
                    Newtonsoft.Json.JsonConvert
                        .DeserializeObject<
                            System.Collections.Generic.
                            Dictionary<string, object>>(System.IO.File.ReadAllText(path ?? DefaultSettingsPath));
                // OrderEntries removes its six leading keys from the values dictionary. After this
                // call only the returned list holds the complete set of entries.
                System.Collections.Generic.List<
                        System.Collections.Generic.KeyValuePair<string, object>
                    > entries = OrderEntries(values);
                // These are the names of the properties found by reflection, used to decide which
                // file keys can be applied. Distinct removes repeated names; it does not change
                // the result of Contains.
                System.Collections.Generic.List<string> propertyNames =
                    System.Linq.Enumerable
                        .ToList(
                            System.Linq.Enumerable
                                .Distinct(
                                    System.Linq.Enumerable
                                        .Select(
                                            properties,
                                            (
                                                kvp =>
                                                {
                                                    return kvp.Name;
                                                }
                                            ))));
                // Entries are applied in the order OrderEntries produced, so its six leading keys
                // are set before all others.
                foreach (var mapElement in entries)
                {
                    // Keys that name no reflected property are skipped silently here. They stay in
                    // the list for the version and printer-name lookups below.
                    if (propertyNames.Contains(mapElement.Key))
                    {
                        // First cannot fail here because Contains has just confirmed that a
                        // property with this name exists.
                        System.Reflection.PropertyInfo property =
                            System.Linq.Enumerable
                                .First(
                                    properties,
                                    x =>
                                    {
                                        return x.Name == mapElement.Key;
                                    });
                        ApplyPropertyValue(
                            property,
                            mapElement.Value);
                    }
                }
                // The version entry is the one SaveSettings writes under the key from
                // zp76GhknG1a(29744). The result is null when the file has no such key.
                object version =
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            System.Linq.Enumerable
                                .Select(
                                    System.Linq.Enumerable
                                        .Where(
                                            entries,
                                            (
                                                kvp =>
                                                {
                                                    return kvp.Key == GCodeResources.GCodeTemplates.zp76GhknG1a(29744);
                                                })),
                                    (
                                        kvp =>
                                        {
                                            return kvp.Value;
                                        })));
                if (version != null)
                {
                    // Both version strings are converted to integers and compared. Files written
                    // by a version below the threshold string are treated as holding the older
                    // form of FirstLayerGap.
                    if (
                        Melvidor.Classic.Configuration.PrintSettings.SofwareVersionStringToInt(
                                version.ToString()) <
                            Melvidor.Classic.Configuration.PrintSettings
                                .SofwareVersionStringToInt(
                                    GCodeResources.GCodeTemplates.zp76GhknG1a(29552)))
                    {
                        // The in-memory gap is the file value minus SliceThickness. For example, a
                        // stored 0.3 with SliceThickness 0.1 becomes roughly 0.2. ToJsonSettings
                        // adds the thickness back when exporting.
                        PrintSettings.FirstLayerGap -=
                            PrintSettings.Configuration.SliceThickness;
                    }
                }
                else
                {
                    // A file with no version entry is corrected the same way as an older one.
                    PrintSettings.FirstLayerGap -=
                        PrintSettings.Configuration.SliceThickness;
                }
                // Both sides are evaluated because of the non-short-circuit &. The file must name
                // the same printer as the loaded settings. If the key from zp76GhknG1a(1146) is
                // absent, First throws and the catch returns fallback settings.
                bool valid =
                    PrintSettings
                        .IsValid()
                    &
                    System.Linq.Enumerable
                        .First(
                            entries,
                            x =>
                            {
                                return x.Key == GCodeResources.GCodeTemplates.zp76GhknG1a(1146);
                            })
                        .Value
                        .ToString() ==
                        PrintSettings
                            .Printer
                            .Name;
                // When the settings are invalid, the result of LoadDefault is returned. The
                // PrintSettings property is not reassigned here, so it still holds the loaded
                // object.
                return
                    valid
                    ? PrintSettings
                    : PrintSettings
                        .LoadDefault();
            }
            catch (System.Exception) //exception while loading the config. return the default
            {
                // The property keeps whatever was applied before the exception. The caller
                // receives a fresh CurrentSettings result instead of that object.
                return
                    LoadFallbackSettings(
                        platformInfo);
            }
        }

        /// <summary>
        /// Builds the application order: five keys that must exist, plus one optional key, go first
        /// in a fixed sequence, followed by every remaining entry. The passed dictionary is
        /// modified, because the leading keys are removed from it.
        /// </summary>
        private System.Collections.Generic.List<
                System.Collections.Generic.KeyValuePair<string, object>
            > OrderEntries(System.Collections.Generic.IDictionary<string, object> entries)
        {
            object existingValue;
            // This key is the only optional one among the leading six. When the file lacks it, the
            // entry is synthesized with the value from zp76GhknG1a(450), so it is still applied.
            System.Collections.Generic.KeyValuePair<
                string,
                object> requiredEntry =new System.Collections.Generic.KeyValuePair<string, object>(GCodeResources.GCodeTemplates.zp76GhknG1a(29570),
                    entries.TryGetValue(GCodeResources.GCodeTemplates.zp76GhknG1a(29570), out existingValue)
                    ? existingValue
                    : (object)GCodeResources.GCodeTemplates.zp76GhknG1a(450)
                    );
            // Each First throws InvalidOperationException when its key is absent. LoadSettings
            // catches that exception and returns fallback settings, so a file missing any of these
            // five keys is never applied.
            System.Collections.Generic.List<
                System.Collections.Generic.KeyValuePair<string, object>
            > ordered =new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>>()
            {
                System.Linq.Enumerable
                    .First(
                        entries,
                        x =>
                        {
                            return x.Key == GCodeResources.GCodeTemplates.zp76GhknG1a(29602);
                        }),
                System.Linq.Enumerable
                    .First(
                        entries,
                        x =>
                        {
                            return x.Key == GCodeResources.GCodeTemplates.zp76GhknG1a(29632);
                        }),
                requiredEntry,
                System.Linq.Enumerable
                    .First(
                        entries,
                        x =>
                        {
                            return x
                                       .Key ==
                                   GCodeResources.GCodeTemplates
                                       .zp76GhknG1a(29666);
                        }),
                System.Linq.Enumerable
                    .First(
                        entries,
                        x =>
                        {
                            return x.Key == GCodeResources.GCodeTemplates.zp76GhknG1a(29698);
                        }),
                System.Linq.Enumerable
                    .First(
                        entries,
                        x =>
                        {
                            return x.Key == GCodeResources.GCodeTemplates.zp76GhknG1a(29716);
                        })
            };
            // The leading keys are removed so that AddRange below does not add them a second time.
            // Remove on a key that was never present, such as a synthesized required entry, simply
            // returns false.
            entries.Remove(GCodeResources.GCodeTemplates.zp76GhknG1a(29602));
            entries.Remove(GCodeResources.GCodeTemplates.zp76GhknG1a(29632));
            entries.Remove(GCodeResources.GCodeTemplates.zp76GhknG1a(29570));
            entries.Remove(GCodeResources.GCodeTemplates.zp76GhknG1a(29666));
            entries.Remove(GCodeResources.GCodeTemplates.zp76GhknG1a(29698));
            entries.Remove(GCodeResources.GCodeTemplates.zp76GhknG1a(29716));
            // The remaining entries follow in the dictionary's own enumeration order, which this
            // code does not control.
            ordered.AddRange(entries);

            return ordered;
        }

        /// <summary>
        /// Returns default print settings.
        /// </summary>
        /// <param name="platformInfo">A <see cref="PlatformInfo"/> interface.</param>
        public Melvidor.Classic.Configuration.PrintSettings LoadFallbackSettings(PlatformInfo platformInfo)
        {
            // Returns the platform's current settings directly. It does not touch the
            // PrintSettings property.
            return platformInfo.CurrentSettings();
        }

        /// <summary>
        /// Change <see cref="Melvidor.Classic.Configuration.PrintSettings"/> to a serializable <see cref="PrintSettingsToJson"/>.
        /// </summary>
        public static Melvidor.Classic.Printers.JsonSerializationClasses.PrintSettingsToJson ToJsonSettings(
        Melvidor.Classic.Configuration.PrintSettings settings)
        {
            // Selected options are reduced to identifying strings: Name for the printer and
            // quality, Id for the others, and ToByte for infill. Only the part of
            // PrintingProfile's Id before the first underscore is kept; for example, "ab_cd"
            // becomes "ab". FirstLayerGap has SliceThickness added back, is formatted with the
            // format string from zp76GhknG1a(29732), and is parsed again in the current culture.
            // As a result, the exported value keeps only the precision that format allows.
            return
                new Melvidor.Classic.Printers.JsonSerializationClasses.PrintSettingsToJson()
                {
                    Model =
                        settings.Printer.Name,
                    IsAdvanced =
                        settings.IsAdvanced,
                    MaterialGroup =
                        settings.MaterialGroup.Id,
                    OptimizeSupport =
                        settings.OptimizeSupport,
                    Quality =
                        settings.Quality.Name,
                    OffsetsOuterContours =
                        settings.OffsetsOuterContours,
                    OffsetsInnerContours =
                        settings.OffsetsInnerContours,
                    RandomSeam =
                        settings.RandomSeam,
                    SupportLite =
                        settings.SupportLite,
                    Bridges =
                        settings.Bridges,
                    AutomaticSupport =
                        settings.AutomaticSupport,
                    Offset =
                        settings.SupportOffset,
                    XyGap =
                        settings.XyGap,
                    ZGap =
                        settings.ZGap,
                    Spacing =
                        settings.Spacing,
                    AutomaticFanSpeedEnabled =
                        settings.AutomaticFanSpeedEnabled,
                    FanSpeed =
                        settings.FanSpeed,
                    FirstLayerGap =
                        System.Single
                            .Parse((settings.FirstLayerGap + settings.Configuration.SliceThickness).ToString(GCodeResources.GCodeTemplates.zp76GhknG1a(29732))),
                    Infill =
                        settings.Infill
                            .ToByte(),
                    InfillPattern =
                        settings.InfillPattern,
                    InfillDensity =
                        settings.InfillDensity,
                    PerimeterCount =
                        settings.PerimeterCount,
                    NozzleDiameter =
                        settings.NozzleDiameter
                            .Id,
                    PrintingProfile =
                        settings.PrintingProfile
                            .Id
                            .Split('_')[0],
                    LayerThickness =
                        settings.LayerThickness
                            .Id,
                    SurfaceLayersTop =
                        settings.SurfaceLayersTop
                            .Id,
                    SurfaceLayersBottom =
                        settings.SurfaceLayersBottom
                            .Id,
                    SurfaceLayersTopMin =
                        System.Linq.Enumerable
                            .Min(
                                settings.SurfaceLayersTopOptions
                                 ,
                                (
                                    o =>
                                    {
                                        // Min and Max over an empty options sequence throw
                                        // InvalidOperationException, so both option lists must
                                        // contain at least one item for this conversion to
                                        // succeed.
                                        return o.ToInt();
                                    })),
                    SurfaceLayersTopMax =
                        System.Linq.Enumerable
                            .Max(
                                settings.SurfaceLayersTopOptions
                                 ,
                                (
                                    o =>
                                    {
                                        return o.ToInt();
                                    })),
                    SurfaceLayersBottomMin =
                        System.Linq.Enumerable
                            .Min(
                                settings.SurfaceLayersBottomOptions
                                 ,
                                (
                                    o =>
                                    {
                                        return o.ToInt();
                                    })),
                    SurfaceLayersBottomMax =
                        System.Linq.Enumerable
                            .Max(
                                settings.SurfaceLayersBottomOptions
                                 ,
                                (
                                    o =>
                                    {
                                        return o.ToInt();
                                    })),
                    Angle =
                        settings.Angle
                            .ToString(System.Globalization.CultureInfo.InvariantCulture),
                    PrintBottom =
                        settings.PrintBottom,
                    ShellSpiral =
                        settings.ShellSpiral,
                    SupportMaterialId =
                        settings.PrintingProfile.SupportId,
                    RaftEnabled =
                        settings.RaftEnabled,
                    RaftLayers =
                        settings.RaftLayers,
                    RaftPlatformGap =
                        settings.RaftPlatformGap,
                    RaftDensity =
                        settings.RaftDensity,
                    RaftPrintSpeed =
                        settings.RaftPrintSpeed,
                    RaftFlowRatio =
                        settings.RaftFlowRatio,
                    ModelLift =
                        settings.ModelLift,
                    BrimOffset =
                        settings.BrimOffset,
                    BrimWidth =
                        settings.BrimWidth,
                    FirstLayerDensity =
                        settings.FirstLayerDensity,
                    FirstLayerPrintSpeed =
                        settings.FirstLayerPrintSpeed,
                    FirstLayerFlowRatio =
                        settings.FirstLayerFlowRatio,
                    ExtruderTemperature =
                        settings.ExtruderTemperature,
                    PlatformTemperature =
                        settings.PlatformTemperature,
                    TopInfill =
                        settings.TopInfill,
                    BottomInfill =
                        settings.BottomInfill,
                    RetractionDistance =
                        settings.RetractionDistance,
                    RetractionSpeed =
                        settings.RetractionSpeed,
                    PrintSpeed =
                        settings.PrintSpeed,
                    FlowRatio =
                        settings.FlowRatio
                };
        }

        /// <summary>
        /// Change <see cref="PrintSettingsToJson"/> to an object of type <see cref="Melvidor.Classic.Configuration.PrintSettings"/>.
        /// </summary>
        public void ApplyJsonSettings(
            Melvidor.Classic.Printers.JsonSerializationClasses.PrintSettingsToJson settings)
        {
            // Each option lookup uses FirstOrDefault. When nothing matches, the property is set to
            // null instead of keeping its old value.
            PrintSettings.MaterialGroup =
                System.Linq.Enumerable
                    .FirstOrDefault(
                        PrintSettings.MaterialGroups,
                        m =>
                        {
                            return m.Id == ((object)settings.MaterialGroup).ToString();
                        });
            // Profiles are matched on the Id part before the first underscore, as ToJsonSettings
            // exports it. With no support material the first match in PrintingProfiles wins.
            // Otherwise the printer's Elements are searched, and SupportId must match as well.
            PrintSettings.PrintingProfile =
                string
                    .IsNullOrEmpty(settings.SupportMaterialId)
                    ? System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.PrintingProfiles,
                            p =>
                            {
                                return p.Id.Split('_')[0] == settings.PrintingProfile;
                            })
                    : System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.Printer.Elements
                             ,
                            p =>
                            {
                                // With PrintingProfile "ab" and SupportMaterialId "s1", an element
                                // with Id "ab_x" and SupportId "s1" matches. An element "ab_y"
                                // with SupportId "s2" does not.
                                return p.Id.Split('_')[0] == settings.PrintingProfile &&
                                       p.SupportId == settings.SupportMaterialId;
                            });
            PrintSettings.NozzleDiameter =
                System.Linq.Enumerable
                    .FirstOrDefault(
                        PrintSettings.NozzleDiameters,
                        nd =>
                        {
                            return nd.Id == settings.NozzleDiameter;
                        });
            PrintSettings.LayerThickness =
                System.Linq.Enumerable
                    .FirstOrDefault(
                        PrintSettings.LayerThicknesses,
                        lt =>
                        {
                            return lt.Id == settings.LayerThickness;
                        });
            // Quality is matched by Name here, mirroring ToJsonSettings. The file path, handled by
            // ToSerializableValue and ApplyPropertyValue, matches quality by Id instead.
            PrintSettings.Quality =
                System.Linq.Enumerable
                    .FirstOrDefault(
                        PrintSettings.Qualities,
                        q =>
                        {
                            return q.Name == settings.Quality;
                        });
            // The byte exported from Infill.ToByte is compared as text against each infill Id.
            PrintSettings.Infill =
                System.Linq.Enumerable
                    .FirstOrDefault(
                        PrintSettings.Infills,
                        q =>
                        {
                            return q.Id == settings.Infill.ToString();
                        });
            // The plain values from here on are copied without range checks. Any validation is
            // left to the settings object's setters or to IsValid.
            PrintSettings.InfillPattern =
                settings.InfillPattern;
            PrintSettings.IsAdvanced =
                settings.IsAdvanced;
            PrintSettings.OptimizeSupport =
                settings.OptimizeSupport;
            PrintSettings.OffsetsOuterContours =
                settings.OffsetsOuterContours;
            PrintSettings.OffsetsInnerContours =
                settings.OffsetsInnerContours;
            PrintSettings.RandomSeam =
                settings.RandomSeam;
            PrintSettings.SupportLite =
                settings.SupportLite;
            PrintSettings.Bridges =
                settings.Bridges;
            PrintSettings.AutomaticSupport =
                settings.AutomaticSupport;
            PrintSettings.SupportOffset =
                settings.Offset;
            PrintSettings.XyGap =
                settings.XyGap;
            PrintSettings.ZGap =
                settings.ZGap;
            PrintSettings.Spacing =
                settings.Spacing;
            PrintSettings.AutomaticFanSpeedEnabled =
                settings.AutomaticFanSpeedEnabled;
            PrintSettings.FanSpeed =
                settings.FanSpeed;
            PrintSettings.InfillPattern =
                settings.InfillPattern;
            PrintSettings.InfillDensity =
                settings.InfillDensity;
            PrintSettings.PerimeterCount =
                settings.PerimeterCount;
            // Surface layer options are matched by Id within their own top or bottom option list.
            PrintSettings.SurfaceLayersTop =
                System.Linq.Enumerable
                    .FirstOrDefault(
                        PrintSettings.SurfaceLayersTopOptions,
                        s =>
                        {
                            return s.Id == settings.SurfaceLayersTop;
                        });
            PrintSettings.SurfaceLayersBottom =
                System.Linq.Enumerable
                    .FirstOrDefault(
                        PrintSettings.SurfaceLayersBottomOptions,
                        s =>
                        {
                            return s.Id == settings.SurfaceLayersBottom;
                        });

            // The initial value is overwritten by the out parameter. What keeps the current angle
            // on a failed parse is the ternary below.
            float angle = PrintSettings.Angle;
            // The angle is parsed with the invariant culture, matching the invariant formatting in
            // ToJsonSettings. Text that fails to parse, such as an empty string, leaves the angle
            // unchanged.
            PrintSettings.Angle = float.TryParse(settings.Angle, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out angle) ? angle : PrintSettings.Angle;
            PrintSettings.PrintBottom =
                settings.PrintBottom;
            PrintSettings.ShellSpiral =
                settings.ShellSpiral;
            // Nullable raft fields supply defaults when absent: raft enabled, platform gap from
            // the configuration's RB_Height, and 100 for density, speed and flow ratio.
            PrintSettings.RaftEnabled =
                settings.RaftEnabled ?? true;
            PrintSettings.RaftLayers =
                settings.RaftLayers;
            PrintSettings.RaftPlatformGap =
                settings.RaftPlatformGap ?? PrintSettings.Configuration.RB_Height;
            PrintSettings.RaftDensity =
                settings.RaftDensity ?? 100;
            PrintSettings.RaftPrintSpeed =
                settings.RaftPrintSpeed ?? 100;
            PrintSettings.RaftFlowRatio =
                settings.RaftFlowRatio ?? 100;
            PrintSettings.ModelLift =
                settings.ModelLift;
            PrintSettings.BrimOffset =
                settings.BrimOffset;
            PrintSettings.BrimWidth =
                settings.BrimWidth;
            // For these three first-layer values, a zero in the JSON means no value was supplied,
            // so the current setting is kept.
            if (settings.FirstLayerDensity != 0)
            {
                PrintSettings.FirstLayerDensity =
                    settings.FirstLayerDensity;
            }
            if (settings.FirstLayerPrintSpeed != 0)
            {
                PrintSettings.FirstLayerPrintSpeed =
                    settings.FirstLayerPrintSpeed;
            }
            if (settings.FirstLayerFlowRatio != 0)
            {
                PrintSettings.FirstLayerFlowRatio =
                    settings.FirstLayerFlowRatio;
            }
            PrintSettings.ExtruderTemperature =
                settings.ExtruderTemperature;
            PrintSettings.PlatformTemperature =
                settings.PlatformTemperature;
            PrintSettings.TopInfill =
                settings.TopInfill;
            PrintSettings.BottomInfill =
                settings.BottomInfill;
            PrintSettings.RetractionDistance =
                settings.RetractionDistance;
            PrintSettings.RetractionSpeed =
                settings.RetractionSpeed;
            PrintSettings.PrintSpeed =
                settings.PrintSpeed;
            PrintSettings.FlowRatio =
                settings.FlowRatio;
            // This reverses the addition in ToJsonSettings. An exported 0.3 with SliceThickness
            // 0.1 is stored again as about 0.2.
            PrintSettings.FirstLayerGap =
                settings.FirstLayerGap - PrintSettings.Configuration.SliceThickness;
            // The reset runs after every assignment above, so whatever it resets overrides values
            // just copied from the JSON.
            if (PrintSettings.IsAdvanced == 0)
            {
                PrintSettings.ResetAdvancedParams();
            }
        }

        /// <summary>
        /// Saves print settings to a file.
        /// </summary>
        public void SaveSettings(
            string softwareVersion,
            string path = null)
        {
            // Writes one dictionary entry per reflected property, plus the printer name and the
            // software version. LoadSettings reads the same keys back.
            System.Reflection.PropertyInfo[] properties = PrintSettings.GetPropertiesInfo();
            System.Collections.Generic.Dictionary<string, object> values =
                new System.Collections.Generic.Dictionary<string, object>();
            foreach (System.Reflection.PropertyInfo property in properties)
            {
                // Values are read through reflection, so all properties returned by
                // GetPropertiesInfo are saved, including ones that LoadSettings may later skip.
                object value = property.GetValue(PrintSettings, null);
                // The indexer overwrites an earlier entry when a property name repeats, so only
                // the last value is kept.
                values[property.Name] =
                    ToSerializableValue(
                        property,
                        value);
            }
            // Add, unlike the indexer above, throws ArgumentException if a reflected property
            // already produced the same key. In that case the file is not written.
            values.Add(GCodeResources.GCodeTemplates.zp76GhknG1a(1146), PrintSettings.Printer.Name);
            values.Add(GCodeResources.GCodeTemplates.zp76GhknG1a(29744), softwareVersion);
            string json =
                Newtonsoft.Json.JsonConvert
                    .SerializeObject(values);
            // The file is written only after all conversions succeed. Any exception leaves the
            // existing file untouched.
            System.IO.File.WriteAllText(path ?? DefaultSettingsPath, json);
        }

        /// <summary>
        /// Converts option-typed properties to their Ids by finding the element in the matching
        /// list whose Id equals the value's ToString() text. Other values are returned unchanged.
        /// If value is null, or if no element matches and FirstOrDefault returns null, reading Id
        /// throws and SaveSettings fails.
        /// </summary>
        private object ToSerializableValue(
            System.Reflection.PropertyInfo property,
            object value)
        {
            if (property.PropertyType == typeof(Melvidor.Classic.Configuration.Interfaces.Configurations.IPrinter))
            {
                return
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.Printers,
                            p =>
                            {
                                return p.Id == value.ToString();
                            })
                        .Id;
            }
            else if (property.PropertyType ==
                     typeof(Melvidor.Classic.Configuration.Interfaces.Configurations.IPrintingProfile))
            {
                // Profiles are looked up in the current printer's Elements when saving.
                // ApplyPropertyValue searches PrintingProfiles when loading, so a saved Id must
                // appear in both lists to round-trip.
                return
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.Printer.Elements
                             ,
                            pp =>
                            {
                                return pp.Id == value.ToString();
                            })
                        .Id;
            }
            else if (property.PropertyType ==
                     typeof(Melvidor.Classic.Configuration.Interfaces.Configurations.INozzleDiameter))
            {
                return
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.NozzleDiameters,
                            nd =>
                            {
                                return nd.Id == value.ToString();
                            })
                        .Id;
            }
            else if (property.PropertyType ==
                     typeof(Melvidor.Classic.Configuration.Interfaces.Configurations.ILayerThickness))
            {
                return
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.LayerThicknesses,
                            lt =>
                            {
                                return lt.Id == value.ToString();
                            })
                        .Id;
            }
            else if (property.PropertyType ==
                     typeof(Melvidor.Classic.Configuration.Interfaces.Configurations.IQuality))
            {
                return
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.Qualities,
                            q =>
                            {
                                return q.Id == value.ToString();
                            })
                        .Id;
            }
            else if (property.PropertyType ==
                     typeof(Melvidor.Classic.Configuration.Interfaces.Configurations.IInfill))
            {
                return
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.Infills,
                            i =>
                            {
                                return i.Id == value.ToString();
                            })
                        .Id;
            }
            else if (property.PropertyType ==
                         typeof(SurfaceLayerOption) &&
                     property.Name ==
                         GCodeResources.GCodeTemplates
                             .zp76GhknG1a(29778))
            {
                // Both surface layer properties share one type, so the property name selects which
                // option list is searched.
                return
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.SurfaceLayersTopOptions
                             ,
                            s =>
                            {
                                return s.Id == value.ToString();
                            })
                        .Id;
            }
            else if (property.PropertyType ==
                         typeof(SurfaceLayerOption) &&
                     property.Name ==
                         GCodeResources.GCodeTemplates
                             .zp76GhknG1a(29814))
            {
                return
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.SurfaceLayersBottomOptions
                             ,
                            s =>
                            {
                                return s.Id == value.ToString();
                            })
                        .Id;
            }
            else if (property.PropertyType == typeof(MaterialGroupOption))
            {
                return
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.MaterialGroups,
                            m =>
                            {
                                return m.Id == value.ToString();
                            })
                        .Id;
            }
            else
            {
                // Values of any other type are passed to Newtonsoft as they are.
                return value;
            }
        }

        /// <summary>
        /// Assigns the value of the parameter to the corresponding property.
        /// </summary>
        /// <param name="property">The <see cref="System.Reflection.PropertyInfo"/> of the class.</param>
        /// <param name="value">The object represented by the  property .</param>
        public void ApplyPropertyValue(
            System.Reflection.PropertyInfo property,
            object value)
        {
            // The type checks are independent ifs, not an else chain, so every check runs for each
            // property. Each lookup matches the file value's text against element Ids, and the
            // property is set to null when nothing matches.
            if (property.PropertyType == typeof(Melvidor.Classic.Configuration.Interfaces.Configurations.IPrinter))
            {
                PrintSettings.Printer =
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.Printers,
                            p =>
                            {
                                return p.Id == value.ToString();
                            });
            }
            if (property.PropertyType ==
                typeof(Melvidor.Classic.Configuration.Interfaces.Configurations.IPrintingProfile))
            {
                PrintSettings.PrintingProfile =
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.PrintingProfiles,
                            pp =>
                            {
                                return pp.Id == value.ToString();
                            });
            }
            if (property.PropertyType ==
                typeof(Melvidor.Classic.Configuration.Interfaces.Configurations.INozzleDiameter))
            {
                PrintSettings.NozzleDiameter =
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.NozzleDiameters,
                            nd =>
                            {
                                return nd.Id == value.ToString();
                            });
            }
            if (property.PropertyType ==
                typeof(Melvidor.Classic.Configuration.Interfaces.Configurations.ILayerThickness))
            {
                PrintSettings.LayerThickness =
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.LayerThicknesses,
                            lt =>
                            {
                                return lt.Id == value.ToString();
                            });
            }
            if (property.PropertyType == typeof(Melvidor.Classic.Configuration.Interfaces.Configurations.IQuality))
            {
                PrintSettings.Quality =
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.Qualities,
                            q =>
                            {
                                return q.Id == value.ToString();
                            });
            }
            if (property.PropertyType == typeof(Melvidor.Classic.Configuration.Interfaces.Configurations.IInfill))
            {
                PrintSettings.Infill =
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.Infills,
                            i =>
                            {
                                return i.Id == value.ToString();
                            });
            }
            // The property name picks between the two SurfaceLayerOption properties, mirroring
            // ToSerializableValue.
            if (property.PropertyType == typeof(SurfaceLayerOption) &&
                property.Name ==
                GCodeResources.GCodeTemplates.zp76GhknG1a(29778))
            {
                PrintSettings.SurfaceLayersTop =
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.SurfaceLayersTopOptions,
                            s =>
                            {
                                return s.Id == value.ToString();
                            });
            }
            if (property.PropertyType == typeof(SurfaceLayerOption) &&
                property.Name ==
                GCodeResources.GCodeTemplates.zp76GhknG1a(29814))
            {
                PrintSettings.SurfaceLayersBottom =
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.SurfaceLayersBottomOptions,
                            s =>
                            {
                                return s.Id == value.ToString();
                            });
            }
            if (property.PropertyType == typeof(MaterialGroupOption))
            {
                PrintSettings.MaterialGroup =
                    System.Linq.Enumerable
                        .FirstOrDefault(
                            PrintSettings.MaterialGroups,
                            m =>
                            {
                                return m.Id == value.ToString();
                            });
            }
            // Interface types have a null BaseType, so properties handled by the interface
            // branches above end here.
            if (property.PropertyType.BaseType == null)
            {
                return;
            }

            // Only properties whose base type name equals the string from zp76GhknG1a(29856) are
            // parsed as plain values; all others are left as loaded.
            if (property.PropertyType.BaseType.Name ==
                GCodeResources.GCodeTemplates.zp76GhknG1a(29856))
            {
                SetPrimitiveValue(
                    property,
                    value);
            }
        }

        /// <summary>
        /// Parses the value's text into the property's exact type and assigns it through
        /// reflection. Bool, int, uint, byte, float and double are handled, and any other type is
        /// never set.
        /// </summary>
        private void SetPrimitiveValue(
        System.Reflection.PropertyInfo property,
        object value)
        {
            object parsed = null;
            if (property.PropertyType == typeof(bool))
            {
                bool boolValue;
                // bool.TryParse accepts the "True" or "False" text that a deserialized boolean
                // produces through ToString.
                if (bool.TryParse(value.ToString(), out boolValue))
                {
                    parsed = boolValue;
                }
            }
            else if (property.PropertyType == typeof(int))
            {
                int intValue;
                if (int.TryParse(value.ToString(), out intValue))
                {
                    parsed = intValue;
                }
            }
            else if (property.PropertyType == typeof(uint))
            {
                uint uintValue;
                if (uint.TryParse(value.ToString(), out uintValue))
                {
                    parsed = uintValue;
                }
            }
            else if (property.PropertyType == typeof(byte))
            {
                byte byteValue;
                // A value out of range fails the parse. For example, "300" is not a valid byte, so
                // the property keeps its current value.
                if (byte.TryParse(value.ToString(), out byteValue))
                {
                    parsed = byteValue;
                }
            }
            else if (property.PropertyType == typeof(float))
            {
                float floatValue;
                // Float and double use current-culture parsing on the text produced by ToString,
                // which also follows the current culture.
                if (float.TryParse(value.ToString(), out floatValue))
                {
                    parsed = floatValue;
                }
            }
            else
            {
                double doubleValue;
                if (property.PropertyType == typeof(double) && double.TryParse(value.ToString(), out doubleValue))
                {
                    parsed = doubleValue;
                }
            }
            // A failed parse leaves parsed as null, so the property is not changed and keeps the
            // value from CurrentSettings.
            if (parsed != null)
            {
                property.SetValue(PrintSettings, parsed, null);
            }
        }
    }
}
