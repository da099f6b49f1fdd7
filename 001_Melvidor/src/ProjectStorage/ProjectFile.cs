/*
 * Persists a project to a store reached through SerializationHelper and restores it, with
 * ProjectFile extending ProjectStoreBase. Save stages printer identity, models, sanitized
 * settings, support, bridge and slice data, encoded print-layer bytes and a thumbnail with
 * SaveObject, then calls base.Save. Load calls base.Load first and reads the entries back,
 * choosing migration steps by comparing the project's stored software version with fixed version
 * strings. Both sides share the state returned by GetInstanceData, so Load fills Printer before
 * Settings, and Settings before any print-layer bytes are decoded. Settings from projects older
 * than 2.6.1 are read through LegacySettingsBinder, which maps stored type names onto current or
 * legacy types and accepts other names only from an allowed set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CloneableSequences;
using PrintConfiguration;
using Melvidor.Arguments.Exceptions;
using Melvidor.Configuration;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Data;
using Melvidor.Model.Models;
using Melvidor.Printers.Enums;
using Melvidor.Printers.Interfaces;
using Melvidor.Printers.JsonSerializationClasses;
using Melvidor.Printers.Models;
using Melvidor.Printers.Models.ResinValidation;
using Melvidor.Printers.Utils;
using Melvidor.Services.Json;
using Melvidor.Support;
using Melvidor.Support.Classic;

namespace ProjectStorage
{
    /// <summary>
    /// Save, SaveSettings and SaveDefaultProfile all end with base.Save, while Load,
    /// LoadDefaultProfile and GetPrinterId all begin with base.Load before any GetValue call.
    /// </summary>
    public class ProjectFile : ProjectStoreBase
    {
        /// <summary>
        /// Order matters here: every entry is staged with SaveObject from values supplied by
        /// GetInstanceData, base.Save runs once at the end, and only after that can a cancelled
        /// save be undone by deleting the file.
        /// </summary>
        public override void Save()
        {
            // Both the model name and the printer id are written because Load uses one or the
            // other as the lookup key, depending on the project's version.
            SerializationHelper().SaveObject(Id.Model, GetInstanceData().Printer.Model);
            SerializationHelper().SaveObject(Id.PrinterId, GetInstanceData().Printer.Id.ToString());

            // Platform size, offset and resin format are stored only for CustomResin_V01 hardware;
            // Load reads these six entries back when FindPrinterById throws
            // PrinterNotFoundException, and rebuilds the hardware from them.
            if (GetInstanceData().Printer.HardwareVersion == HardwareVersion.CustomResin_V01)
            {
                // Invariant culture fixes the decimal separator, so a fractional size is written
                // with a dot on every machine whatever its locale, and can be parsed back
                // anywhere.
                SerializationHelper().SaveObject(Id.PlatformSizeX, GetInstanceData().Printer.PlatformSize.X.ToString(CultureInfo.InvariantCulture));
                SerializationHelper().SaveObject(Id.PlatformSizeY, GetInstanceData().Printer.PlatformSize.Y.ToString(CultureInfo.InvariantCulture));
                SerializationHelper().SaveObject(Id.PlatformSizeZ, GetInstanceData().Printer.PlatformSize.Z.ToString(CultureInfo.InvariantCulture));
                SerializationHelper().SaveObject(Id.PlatformOffsetX, GetInstanceData().Printer.GetPlatformOffset().Width.ToString());
                SerializationHelper().SaveObject(Id.PlatformOffsetY, GetInstanceData().Printer.GetPlatformOffset().Height.ToString());
                // The supported-formats enum is written as its integer value in text form.
                SerializationHelper().SaveObject(Id.ResinSupportedFileFormat, ((int)GetInstanceData().Printer.GetSupportedResinFileFormats()).ToString());
            }

            SerializationHelper().SaveObject(Id.CurrentProjectState, GetInstanceData().CurrentProjectState);

            // The array is sized up front so each parallel iteration writes only its own slot i
            // and no locking is needed; GetTransformedModel(true, true) runs once per model, and
            // the result keeps the order of Models.
            Model3[] models = new Model3[GetInstanceData().Models.Count];
            Parallel.For(0, GetInstanceData().Models.Count, (i) =>
                models[i] = GetInstanceData().Models[i].GetTransformedModel(true, true));

            SerializationHelper().SaveObject(Id.Models, models);
            // Computed after the models are captured and before the Settings entry is written, so
            // the flag ends up inside the serialized settings; it is true only when some model is
            // unrepaired and the printer is both classic and wrapper-enabled.
            GetInstanceData().Settings.UnrepairedModelImportedClassic = GetInstanceData().Models.Any(m => m.Unrepaired) && GetInstanceData().Printer.WrapperEnabled && GetInstanceData().Printer.IsClassic;

            // Settings are written twice through PrintSettingsSanitizer, as generic and as resin
            // JSON; Load reads back only the one that matches whether the printer is resin.
            SerializationHelper().SaveObject(Id.Settings, PrintSettingsSanitizer.SettingsToJson(GetInstanceData().Settings));
            SerializationHelper().SaveObject(Id.ResinSettingsJson, PrintSettingsSanitizer.ResinSettingsToJson(GetInstanceData().Settings));

            // Support data is stored only after support generation completed; Load later checks
            // IsSupportLayerInfo to flag support parameters as changed outside the print settings.
            if (GetInstanceData().GetValidationResult().SupportCompleted)
            {
                if (GetInstanceData().InstanceDataProject().SupportStructures.Any())
                {
                    // The first structure decides the entry for the whole list: if its type
                    // derives directly from SupportStructure2 the list goes under
                    // SupportStructuresResin, otherwise under SupportStructures.
                    var t = GetInstanceData().InstanceDataProject().SupportStructures.First().GetType().BaseType == typeof(SupportStructure2) ? Id.SupportStructuresResin : Id.SupportStructures;
                    SerializationHelper().SaveObject(t, GetInstanceData().InstanceDataProject().SupportStructures);
                }
                SerializationHelper().SaveObject(Id.NozzleChanges, GetInstanceData().SupportParams().NozzleChanges);
                SerializationHelper().SaveObject(Id.SupportStructuresClassic, GetInstanceData().SeparatedData().SupportStructures);
                SerializationHelper().SaveObject(Id.IsSupportLayerInfo, true);
            }

            // Bridges are flattened across every slice and every polygon sequence into one list,
            // which Load hands back through BridgesSaver.
            if (GetInstanceData().Slices != null)
            {
                var Bridges = GetInstanceData().Slices.SelectMany((s) => s.PolygonSequences().SelectMany((p) => p.Bridges.Bridges)).ToList();
                SerializationHelper().SaveObject(Id.BridgesInfo, Bridges);
            }
            if (GetInstanceData().GetValidationResult().IsSliceLayerInfo())
            {
                SerializationHelper().SaveObject(Id.IsSliceLayerInfo, true);
                SerializationHelper().SaveObject(Id.HollowingAreas, GetInstanceData().HollowHoles);
                SerializationHelper().SaveObject(Id.HeightAreas, GetInstanceData().HeightAreas);
            }
            // Print-layer bytes are stored only when validation reports the project as sliced and
            // at least one of the two ZCode objects exists; otherwise the else branch writes empty
            // arrays, which Load skips through its Length != 0 checks.
            if (GetInstanceData().GetValidationResult().IsSliced() && (GetInstanceData().ZCode != null || GetInstanceData().Classic.ZCode != null))
            {
                // One stream holds the main encoding and is reused as the backup bytes when no
                // separate backup exists.
                MemoryStream ms = new MemoryStream();
                if (GetInstanceData().Printer.IsClassic)
                {
                    FilterOptions zPPFile = GetInstanceData().Classic.ZCode;
                    // The filter can replace zPPFile through the ref parameter before metadata is
                    // written and the stream is filled, so the saved bytes come from the filtered
                    // object.
                    GetInstanceData().Classic.GetGCodeFilter()?.PreWriteRun(ref zPPFile);
                    zPPFile.WriteMetadata(GetInstanceData().Classic.Settings.Configuration);
                    zPPFile.Save(ms);
                    SerializationHelper().SaveObject(Id.ZCodeArray, ms.ToArray());

                    // A separate backup gets its own stream; without one, the main bytes are
                    // duplicated under ZCodeArrayR, so a sliced classic project saved here has a
                    // backup entry either way.
                    if (GetInstanceData().Classic.GetZCodeBackup() != null)
                    {
                        MemoryStream ms2 = new MemoryStream();
                        FilterOptions zCode3 = GetInstanceData().Classic.GetZCodeBackup();
                        zCode3.Save(ms2);
                        GetInstanceData().Classic.GetGCodeFilter()?.PreWriteRun(ref zCode3);
                        SerializationHelper().SaveObject(Id.ZCodeArrayR, ms2.ToArray());
                    }
                    else
                    {
                        SerializationHelper().SaveObject(Id.ZCodeArrayR, ms.ToArray());
                    }

                    // The classic print settings object is saved whole; Load restores it from
                    // PrintSettings_Classic before decoding the ZCodeArray bytes.
                    SerializationHelper().SaveObject(Id.PrintSettings_Classic, GetInstanceData().Classic.Settings);
                }
                else
                {
                    // The resin path follows the classic one but attaches Configuration with
                    // SetConfigurationData instead of writing metadata.
                    PrintLayer zCode = GetInstanceData().ZCode;
                    GetInstanceData().ZCodeFilter()?.PreWriteRun(ref zCode);
                    zCode.SetConfigurationData(GetInstanceData().Configuration);
                    zCode.Save(ms);
                    SerializationHelper().SaveObject(Id.ZCodeArrayResin, ms.ToArray());

                    if (GetInstanceData().ZCodeBackup() != null)
                    {
                        MemoryStream ms2 = new MemoryStream();
                        PrintLayer zCodeTmp = GetInstanceData().ZCodeBackup();
                        zCodeTmp.Save(ms2);
                        GetInstanceData().ZCodeFilter()?.PreWriteRun(ref zCodeTmp);
                        // When the backup is the same object as ZCode, no ZCodeArrayResinR entry
                        // is written; Load then finds no such entry and points the backup at ZCode
                        // again, so the shared reference survives a save and reload.
                        if (GetInstanceData().ZCodeBackup() != GetInstanceData().ZCode)
                        {
                            SerializationHelper().SaveObject(Id.ZCodeArrayResinR, ms2.ToArray());
                        }
                    }
                    else
                    {
                        SerializationHelper().SaveObject(Id.ZCodeArrayResinR, ms.ToArray());
                    }
                }

                // Resin layer data needs both a resin printer and computed layers; because of the
                // ?. operator, AdditionalResinLayers is stored as null when there is no filter.
                if (GetInstanceData().Printer.IsResin && GetInstanceData().ResinLayers != null)
                {
                    SerializationHelper().SaveObject(Id.ResinLayers, GetInstanceData().ResinLayers);
                    SerializationHelper().SaveObject(Id.ResinLayers_RemovedHeight, GetInstanceData().ResinRemovedEmptyLayersHeight);
                    SerializationHelper().SaveObject(Id.ResinAdditionalSupportLayers, GetInstanceData().ZCodeFilter()?.AdditionalResinLayers());
                    // OriginalResinLayers is written only when it is a different object from
                    // ResinLayers; if it is null, the current ResinLayers are stored in its place.
                    if (GetInstanceData().OriginalResinLayers != GetInstanceData().ResinLayers)
                    {
                        SerializationHelper().SaveObject(Id.OriginalResinLayers, GetInstanceData().OriginalResinLayers ?? GetInstanceData().ResinLayers);
                    }

                    SerializationHelper().SaveObject(Id.NozzleChangesSupportResin, GetInstanceData().SupportParams().SupportChanges);
                }

                // Replicate vectors are stored for any sliced project, classic or resin.
                SerializationHelper().SaveObject(Id.ReplicateVectors, GetInstanceData().ReplicateMoveVectors);
            }
            else
            {
                SerializationHelper().SaveObject(Id.ZCodeArrayResin, new byte[0]);
                SerializationHelper().SaveObject(Id.ZCodeArrayResinR, new byte[0]);
                SerializationHelper().SaveObject(Id.ZCodeArray, new byte[0]);
                SerializationHelper().SaveObject(Id.ZCodeArrayR, new byte[0]);
            }

            // A missing thumbnail becomes an empty array, which Load ignores because it needs
            // Length != 0.
            SerializationHelper().SaveObject(Id.ImagePreviewArray, GetInstanceData().PerformAndGetThumbnailResults() ?? new byte[0]);

            base.Save();
            // The null check on Token comes first, so IsCancellationRequested is read only when a
            // token exists; a cancelled save then removes the file at Path.
            if (SerializationHelper().Token() != null && SerializationHelper().Token().IsCancellationRequested && File.Exists(Path))
            {
                File.Delete(Path);
            }
        }

        /// <summary>
        /// Writes the live Settings object directly rather than the sanitized JSON that Save
        /// produces, and stages nothing else before base.Save.
        /// </summary>
        public void SaveSettings()
        {
            SerializationHelper().SaveObject(Id.Settings, GetInstanceData().Settings);
            base.Save();
        }

        /// <summary>
        /// Stores only the profile; LoadDefaultProfile reads it back from ProfileData.
        /// </summary>
        public void SaveDefaultProfile(DefaultProfileToJson profile)
        {
            SerializationHelper().SaveObject(Id.ProfileData, profile);
            base.Save();
        }

        /// <summary>
        /// Early returns leave the project partly loaded; problems are reported through Invalid or
        /// InvalidatePrinterHardware rather than thrown from this method.
        /// </summary>
        public override void Load()
        {
            string model;
            string id;

            base.Load();
            // Registers the helper with the instance data so later steps can query
            // LoadProcess().CheckIf, as the support-layer check below does.
            GetInstanceData().AddLoadProcess(SerializationHelper());

            var version = SerializationHelper().GetValue<string>(Id.SoftwareVersion, null);
            // A project without a version cannot be placed against the migration thresholds, so
            // loading stops here.
            if (version == null)
            {
                SerializationHelper().Invalid(new IOException("Project does not include version number"));
                return;
            }

            // Rejects projects written by a newer software version: if this build's version maps
            // to a smaller integer than the project's, the project's version string is passed in a
            // NotSupportedException.
            if (PrintSettings.SofwareVersionStringToInt(GetSoftwareVersion()) < PrintSettings.SofwareVersionStringToInt(version))
            {
                SerializationHelper().Invalid(new NotSupportedException(version));
                return;
            }

            // True for projects written before 3.3.0; used later to turn off automatic support on
            // hardware whose family lacks support optimization.
            bool loadingV3_3_0 = this.IsNewerVersionThanThisOne("3.3.0", version);
            bool loadingLegacyVersion = false;

            if (!String.IsNullOrEmpty(version))
            {
                loadingLegacyVersion = this.IsLegacyVersion(version);
            }

            model = SerializationHelper().GetValue<string>(Id.Model, null);
            id = SerializationHelper().GetValue<string>(Id.PrinterId, null);

            PrinterBase printer;
            // Projects older than 5.6.1 find their printer by model name and newer ones by printer
            // id; in both cases a Printer that is already set is kept and not replaced.
            if (this.IsNewerVersionThanThisOne("5.6.1", version))
            {
                if (GetInstanceData().Printer == null)
                {
                    GetInstanceData().Printer = printer = HardwareHolder.FindPrinterByModel(model);
                }
            }
            else
            {
                // Only the id lookup has a fallback: a PrinterNotFoundException leads to
                // rebuilding custom resin hardware from the stored platform values, while any
                // other exception marks the project invalid.
                try
                {
                    if (GetInstanceData().Printer == null)
                    {
                        GetInstanceData().Printer = printer = HardwareHolder.FindPrinterById(id);
                    }
                }
                catch (PrinterNotFoundException)
                {
                    string dx = SerializationHelper().GetValue<string>(Id.PlatformSizeX, null);
                    string dy = SerializationHelper().GetValue<string>(Id.PlatformSizeY, null);
                    string dz = SerializationHelper().GetValue<string>(Id.PlatformSizeZ, null);
                    string ox = SerializationHelper().GetValue<string>(Id.PlatformOffsetX, null);
                    string oy = SerializationHelper().GetValue<string>(Id.PlatformOffsetY, null);
                    string ff = SerializationHelper().GetValue<string>(Id.ResinSupportedFileFormat, null);


                    // All six values must be present, and a format equal to the name of
                    // ResinFileFormat.None also counts as unusable; in either case the hardware is
                    // invalidated and loading stops.
                    if (dx == null || dy == null || dz == null || ox == null || oy == null || ff == null ||
                        ff == ResinFileFormat.None.ToString())
                    {
                        GetInstanceData().InvalidatePrinterHardware(true);
                        return;
                    }

                    try
                    {
                        // Any failure while building hardware from the stored strings is caught
                        // and turned into invalidated hardware.
                        var hw = HardwareHolder.CreateResinHwConfigurationFromDefault(id, model, dx, dy, dz, ox, oy, ff);
                        GetInstanceData().Printer = hw;
                    }
                    catch (Exception)
                    {
                        GetInstanceData().InvalidatePrinterHardware(true);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    SerializationHelper().Invalid(ex);
                    GetInstanceData().InvalidatePrinterHardware(true);
                    return;
                }
            }

            // Defaults come from the printer, so Settings is null when no printer was resolved;
            // the block that adjusts settings further down runs only when Settings is not null.
            GetInstanceData().Settings = GetInstanceData().Printer?.GenerateDefaultPrintSettings();
            // Projects older than 2.6.1 hold their settings in a binary legacy form, read through
            // load26PrintSettings; newer ones hold JSON that PrintSettingsSanitizer checks.
            if (this.IsNewerVersionThanThisOne("2.6.1", version))
            {
                load26PrintSettings();
            }
            else
            {
                PrintSettingsSanitizer settingsSanitizer = new PrintSettingsSanitizer(GetInstanceData().Settings, GetInstanceData().CustomContext().AppDataPath);
                if (GetInstanceData().Printer != null && !GetInstanceData().Printer.IsResin)
                {
                    var settingsJson = SerializationHelper().GetValue<PrintSettingsToJson>(Id.Settings, null);
                    // A failed validation does not stop loading; it only sets PrintSettingsReset
                    // on the settings.
                    if (settingsJson != null && !settingsSanitizer.ValidateAndUpdatePrintSettings(settingsJson) && GetInstanceData().Settings != null)
                    {
                        GetInstanceData().Settings.PrintSettingsReset = true;
                    }
                }
                else if(GetInstanceData().Printer != null && GetInstanceData().Printer.IsResin)
                {
                    var resinSettingsJson =
                        SerializationHelper().GetValue<ResinPrintSettingsToJson>(Id.ResinSettingsJson, null);
                    if (resinSettingsJson != null)
                    {
                        // Before validation, the stored material group is replaced by the group
                        // that the current settings map the stored printing profile to.
                        var materialGroup = GetInstanceData().Settings?.GetMaterialGroupForMaterial(resinSettingsJson.PrintingProfile);
                        if (resinSettingsJson.MaterialGroup != materialGroup)
                        {
                            resinSettingsJson.MaterialGroup = materialGroup;
                        }
                        settingsSanitizer.ValidateAndUpdateResinPrintSettings(resinSettingsJson);
                    }
                }
            }

            if (GetInstanceData().Settings != null)
            {
                // Support data was saved with the project, so its support parameters are flagged
                // as set outside the print settings.
                if(GetInstanceData().LoadProcess().CheckIf(Id.IsSupportLayerInfo))
                {
                    GetInstanceData().Settings.SupportParamsUpdatedOutsidePrintSettings = true;
                }

                // The configuration printer is matched the same way as the hardware, by name for
                // projects older than 5.6.1 and by id otherwise; with no match, the printer from
                // GenerateDefaultPrintSettings stays.
                if (this.IsNewerVersionThanThisOne("5.6.1", version))
                {
                    GetInstanceData().Settings.Printer = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance.Elements.FirstOrDefault(p => p.Name == model) ?? GetInstanceData().Settings.Printer;
                }
                else
                {
                    GetInstanceData().Settings.Printer = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance.Elements.FirstOrDefault(p => p.Id == id) ?? GetInstanceData().Settings.Printer;
                }

                if (GetInstanceData().Settings.IsAdvanced == 0)
                {
                    GetInstanceData().Settings.ResetAdvancedParams(true, false);
                }

                // External material settings are reset on every load for these two material group
                // ids.
                if (new[] { "M200PLUS", "M300PLUS" }.Contains(GetInstanceData().Settings.MaterialGroup.Id))
                {
                    GetInstanceData().Settings.ResetExternalMaterialSettings();
                }

                if (loadingV3_3_0)
                {
                    var hw = GetInstanceData().Printer;
                    if (hw != null && !SupportOptimization.IsEnabled(hw.HardwareFamily()))
                    {
                        GetInstanceData().Settings.AutomaticSupport = false;
                    }
                }

                // Support settings migrate in one of two ways: projects older than 2.6.3 get all
                // support parameters reset; otherwise density is set to SB_InfillIncrement when
                // the project predates 5.8.1 or has a density below 1, so a stored 0.5, for
                // example, is replaced.
                if (this.IsNewerVersionThanThisOne("2.6.3", version))
                {
                    GetInstanceData().Settings.ResetSupportParams(false);
                }
                else if (this.IsNewerVersionThanThisOne("5.8.1", version) || GetInstanceData().Settings.SupportDensity < 1f)
                {
                    GetInstanceData().Settings.SupportDensity = GetInstanceData().Settings.Configuration.SB_InfillIncrement;
                }

                // For projects older than 5.7.3 the first-layer gap is rebased: for external
                // materials one slice thickness is subtracted from the stored gap (0.5 minus 0.2
                // gives 0.3), while other materials take FL_ModelSpace from the configuration;
                // raft parameters are then reset.
                if (this.IsNewerVersionThanThisOne("5.7.3", version))
                {
                    if(GetInstanceData().Settings.IsExternalMaterial)
                    {
                        GetInstanceData().Settings.FirstLayerGap =
                            GetInstanceData().Settings.FirstLayerGap - GetInstanceData().Settings.GetSliceThickness();
                    }
                    else
                    {
                        GetInstanceData().Settings.FirstLayerGap = GetInstanceData().Settings.Configuration.FL_ModelSpace;
                    }

                    GetInstanceData().Settings.ResetRaftParams(true);
                }

                // Runs after the version migrations above, so non-advanced settings end with
                // default external material, first-layer and raft values whatever those migrations
                // wrote; support parameters are reset only when automatic support is on.
                if (GetInstanceData().Settings.IsAdvanced == 0)
                {
                    GetInstanceData().Settings.ResetExternalMaterialSettings();
                    GetInstanceData().Settings.ResetFirstLayerParams();
                    GetInstanceData().Settings.ResetRaftParams(true);
                    if (GetInstanceData().Settings.AutomaticSupport)
                    {
                        GetInstanceData().Settings.ResetSupportParams(true);
                    }
                }

                // The presence of the resin bytes entry marks the project as sliced; Save writes
                // that entry as an empty array for unsliced projects, so the Length checks below
                // skip those.
                var isSliced = SerializationHelper().CheckIf(Id.ZCodeArrayResin);

                if (isSliced && !GetInstanceData().Printer.IsClassic)
                {
                    byte[] zCodeArray = SerializationHelper().GetValue<byte[]>(Id.ZCodeArrayResin, null);
                    if (zCodeArray != null && zCodeArray.Length != 0 && GetInstanceData().Settings != null)
                    {
                        // Main and backup layers are both created before reading, so the backup
                        // slot is filled in this branch; LoadAndPrepareConfig runs after the main
                        // read and before the backup read.
                        GetInstanceData().ZCode = new PrintLayer(null);
                        GetInstanceData().ZCodeBackuper(new PrintLayer(null));
                        GetInstanceData().ZCode.Read(new MemoryStream(zCodeArray), GetInstanceData().CustomContext().GetWrapperConfigPath(), GetInstanceData().Settings);
                        GetInstanceData().Settings.LoadAndPrepareConfig(null, null, false, false);
                        if (SerializationHelper().CheckIf(Id.ZCodeArrayResinR))
                        {
                            GetInstanceData().ZCodeBackup().Read(new MemoryStream(SerializationHelper().GetValue<byte[]>(Id.ZCodeArrayResinR, null)), GetInstanceData().CustomContext().GetWrapperConfigPath(), GetInstanceData().Settings);
                        }
                        else
                        {
                            // Without a separate backup entry, the backup becomes the same object
                            // as ZCode, matching how Save skips that entry when both are the same
                            // object.
                            GetInstanceData().ZCodeBackuper(GetInstanceData().ZCode);
                        }
                    }
                }
                if (isSliced && GetInstanceData().Printer.IsClassic)
                {
                    byte[] zCodeArray = SerializationHelper().GetValue<byte[]>(Id.ZCodeArrayResin, null);
                    if (zCodeArray != null && zCodeArray.Length != 0 && GetInstanceData().Settings != null)
                    {
                        // The hardware version is cast to byte and then to PrinterModel2 to pick
                        // the default classic settings, which CopyPrintSettings then combines with
                        // the current Settings.
                        int code = (byte)GetInstanceData().Printer.HardwareVersion;
                        Melvidor.Classic.Configuration.PrintSettings printSettings = InfillStrategy.Defaults[(PrinterModel2)code].GenerateDefaultPrintSettings();
                        GetInstanceData().Classic.Settings = PrintSettingsExtensions.CopyPrintSettings(GetInstanceData().Settings, printSettings);
                        GetInstanceData().Classic.ZCode = new FilterOptions(null);
                        GetInstanceData().Classic.ZCodeBackuper(new FilterOptions(null));
                        GetInstanceData().Classic.ZCode.Read(new MemoryStream(zCodeArray), GetInstanceData().Classic.Settings);
                        if (SerializationHelper().CheckIf(Id.ZCodeArrayResinR))
                        {
                            GetInstanceData().Classic.GetZCodeBackup().Read(new MemoryStream(SerializationHelper().GetValue<byte[]>(Id.ZCodeArrayResinR, null)), GetInstanceData().Classic.Settings);
                        }
                        else
                        {
                            GetInstanceData().Classic.ZCodeBackuper(GetInstanceData().Classic.ZCode);
                        }
                    }
                }

                // This is the entry Save writes for classic printers; its settings come from
                // PrintSettings_Classic instead of being derived, and ZCodeArrayR supplies the
                // backup when present.
                if (SerializationHelper().CheckIf(Id.ZCodeArray))
                {
                    byte[] zCodeArray = SerializationHelper().GetValue<byte[]>(Id.ZCodeArray, null);
                    if (zCodeArray != null && zCodeArray.Length != 0 && GetInstanceData().Settings != null)
                    {
                        GetInstanceData().Classic.Settings = SerializationHelper().GetValue<Melvidor.Classic.Configuration.PrintSettings>(Id.PrintSettings_Classic, null);
                        GetInstanceData().Classic.ZCode = new FilterOptions(null);
                        GetInstanceData().Classic.ZCodeBackuper(new FilterOptions(null));
                        GetInstanceData().Classic.ZCode.Read(new MemoryStream(zCodeArray), GetInstanceData().Classic.Settings);
                        if (SerializationHelper().CheckIf(Id.ZCodeArrayR))
                        {
                            GetInstanceData().Classic.GetZCodeBackup().Read(new MemoryStream(SerializationHelper().GetValue<byte[]>(Id.ZCodeArrayR, null)), GetInstanceData().Classic.Settings);
                        }
                        else
                        {
                            GetInstanceData().Classic.ZCodeBackuper(GetInstanceData().Classic.ZCode);
                        }
                    }
                }

                // Bridges are restored only when the entry exists; Save writes it whenever Slices
                // is not null.
                if (SerializationHelper().CheckIf(Id.BridgesInfo))
                {
                    GetInstanceData().BridgesSaver(SerializationHelper().GetValue<List<PolygonSequence.BridgeData.Bridge>>(Id.BridgesInfo, null));
                }
            }

            // Legacy projects skip the stored thumbnail; IsLegacyVersion may already have cleared
            // it.
            if (!loadingLegacyVersion)
            {
                byte[] image = SerializationHelper().GetValue<byte[]>(Id.ImagePreviewArray, null);
                if (image != null && image.Length != 0)
                {
                    GetInstanceData().SaveThumbnail(image);
                }
            }

            // Only legacy projects reload settings from the configuration; for other projects this
            // call does nothing.
            ReloadSettingsFromConfig(loadingLegacyVersion);
        }

        /// <summary>
        /// Loads the store and returns the profile only when the entry assembly's directory appears
        /// as text within Path; for any other path the result is null and ProfileData is not read.
        /// </summary>
        public override DefaultProfileToJson LoadDefaultProfile()
        {
            base.Load();

            if (!Path.Contains(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location)))
            {
                return null;
            }

            return SerializationHelper().GetValue<DefaultProfileToJson>(Id.ProfileData, null);
        }

        /// <summary>
        /// Versions below 2 are legacy, and so is 2.x.y when x is below 3 and y below 1: 2.2.0 is
        /// legacy and also clears the thumbnail, while 2.2.5 and 2.3.0 are not. Every dot-separated
        /// part must parse as an int, or int.Parse throws.
        /// </summary>
        private bool IsLegacyVersion(string version)
        {
            bool legacy = false;
            int[] parts = version.Split('.').Select(int.Parse).ToArray();
            if (parts[0] < 2)
            {
                legacy = true;
            }
            if (parts[0] == 2 && parts[1] < 3 && parts[2] < 1)
            {
                GetInstanceData().SaveThumbnail(null);
                legacy = true;
            }
            return legacy;
        }

        /// <summary>
        /// Runs a full base.Load just to read the stored printer id; returns null when that entry
        /// is absent.
        /// </summary>
        public string GetPrinterId()
        {
            base.Load();
            return SerializationHelper().GetValue<string>(Id.PrinterId, null);
        }

        /// <summary>
        /// Acts only for legacy projects; it uses ?. so a null Settings is skipped.
        /// </summary>
        private void ReloadSettingsFromConfig(bool legacy)
        {
            if (legacy)
            {
                GetInstanceData().Settings?.ReloadFromConfig();
            }
        }

        /// <summary>
        /// Despite the name, this returns true when the project is older, meaning the project
        /// version's integer is smaller than that of thisOne, for example a 5.6.0 project compared
        /// with 5.6.1, as ordered by SofwareVersionStringToInt.
        /// </summary>
        private bool IsNewerVersionThanThisOne(string thisOne, string project)
        {
            var projVer = PrintSettings.SofwareVersionStringToInt(project);
            var loadVer = PrintSettings.SofwareVersionStringToInt(thisOne);
            return projVer < loadVer;
        }

        /// <summary>
        /// Maps a binary legacy settings object onto the current Settings: choice values are looked
        /// up by Id among the current option lists with FirstOrDefault, so an id with no match
        /// leaves that choice null, while plain values are copied as they are.
        /// </summary>
        private void load26PrintSettings()
        {
            var settingsOld = SerializationHelper().GetValue<Melvidor.Configuration.Legacy.PrintSettings>(Id.Settings, new LegacySettingsBinder());
            GetInstanceData().Settings.MaterialGroup = GetInstanceData().Settings.MaterialGroups.FirstOrDefault(m =>
                m.Id == settingsOld.MaterialGroup.ToString());
            GetInstanceData().Settings.PrintingProfile = GetInstanceData().Settings.PrintingProfiles.FirstOrDefault(pp =>
                pp.Id == settingsOld.PrintingProfile.Id);
            // The nozzle diameter is not taken from the old settings; the option flagged IsDefault
            // is used instead.
            GetInstanceData().Settings.NozzleDiameter = GetInstanceData().Settings.NozzleDiameters.FirstOrDefault(nd =>
                nd.IsDefault);
            GetInstanceData().Settings.LayerThickness = GetInstanceData().Settings.LayerThicknesses.FirstOrDefault(lt =>
                lt.Id == settingsOld.LayerThickness.Id);
            GetInstanceData().Settings.Quality = GetInstanceData().Settings.Qualities.FirstOrDefault(q =>
                q.Id == settingsOld.Quality.Id);
            GetInstanceData().Settings.Infill = GetInstanceData().Settings.Infills.FirstOrDefault(q =>
                q.Id == settingsOld.Infill.Id);

            GetInstanceData().Settings.InfillPattern = settingsOld.InfillPattern;
            GetInstanceData().Settings.IsAdvanced = settingsOld.IsAdvanced;
            GetInstanceData().Settings.OptimizeSupport = settingsOld.OptimizeSupport;
            GetInstanceData().Settings.OffsetsOuterContours = settingsOld.OffsetsOuterContours;
            GetInstanceData().Settings.OffsetsInnerContours = settingsOld.OffsetsInnerContours;
            GetInstanceData().Settings.RandomSeam = settingsOld.RandomSeam;
            GetInstanceData().Settings.SupportLite = settingsOld.SupportLite;
            GetInstanceData().Settings.Bridges = settingsOld.Bridges;
            GetInstanceData().Settings.AutomaticSupport = settingsOld.AutomaticSupport;
            GetInstanceData().Settings.SupportOffset = settingsOld.SupportOffset;
            GetInstanceData().Settings.XyGap = settingsOld.XyGap;
            GetInstanceData().Settings.ZGap = settingsOld.ZGap;
            // Some fields carry different names: Spacing becomes SupportDensity and PerimeterCount
            // becomes OuterWallsNumber.
            GetInstanceData().Settings.SupportDensity = settingsOld.Spacing;
            GetInstanceData().Settings.AutomaticFanSpeedEnabled = settingsOld.AutomaticFanSpeedEnabled;
            GetInstanceData().Settings.FanSpeed = settingsOld.FanSpeed;
            GetInstanceData().Settings.InfillPattern = settingsOld.InfillPattern;
            GetInstanceData().Settings.InfillDensity = settingsOld.InfillDensity;
            GetInstanceData().Settings.OuterWallsNumber = settingsOld.PerimeterCount;
            
            // Surface layer choices are looked up only when the old settings hold one; otherwise
            // the defaults stay.
            if (settingsOld.SurfaceLayersTop != null)
            {
                GetInstanceData().Settings.SurfaceLayersTop = GetInstanceData().Settings.SurfaceLayersTopOptions.FirstOrDefault(s =>
                    s.Id == settingsOld.SurfaceLayersTop.Id);
            }
            if (settingsOld.SurfaceLayersBottom != null)
            {
                GetInstanceData().Settings.SurfaceLayersBottom = GetInstanceData().Settings.SurfaceLayersBottomOptions.FirstOrDefault(s =>
                    s.Id == settingsOld.SurfaceLayersBottom.Id);
            }

            // A stored angle within 0.001 of 100 is not copied, and the current Angle stays.
            if (Math.Abs(settingsOld.Angle - 100) > 0.001)
            {
                GetInstanceData().Settings.Angle = settingsOld.Angle;
            }
            GetInstanceData().Settings.PrintBottom = settingsOld.PrintBottom;
            GetInstanceData().Settings.ShellSpiral = settingsOld.ShellSpiral;
            GetInstanceData().Settings.ExtruderTemperature = settingsOld.ExtruderTemperature;
            GetInstanceData().Settings.PlatformTemperature = settingsOld.PlatformTemperature;
            GetInstanceData().Settings.TopInfill = settingsOld.TopInfill;
            GetInstanceData().Settings.BottomInfill = settingsOld.BottomInfill;
            GetInstanceData().Settings.RetractionDistance = settingsOld.RetractionDistance;
            GetInstanceData().Settings.RetractionSpeed = settingsOld.RetractionSpeed;
            GetInstanceData().Settings.PrintSpeed = settingsOld.PrintSpeed;
            GetInstanceData().Settings.FlowRatio = settingsOld.FlowRatio;


            GetInstanceData().Settings.FirstLayerGap = settingsOld.FirstLayerGap;

            // For any material group whose ToInt is not 1, the first-layer parameters are reset,
            // replacing the FirstLayerGap copied just above.
            if (settingsOld.MaterialGroup.ToInt() != 1)
            {
                GetInstanceData().Settings.ResetFirstLayerParams();
            }

            GetInstanceData().Settings.ResinEnableRaft = settingsOld.ResinEnableRaft;
            GetInstanceData().Settings.ResinRaftHeight = settingsOld.ResinRaftHeight;
            GetInstanceData().Settings.ResinRaftOffset = settingsOld.ResinRaftOffset;
            GetInstanceData().Settings.ResinShouldLiftModel = settingsOld.ResinShouldLiftModel;
            GetInstanceData().Settings.ResinLiftModelHeight = settingsOld.ResinLiftModelHeight;
            GetInstanceData().Settings.ResinEnableCrossSupport = settingsOld.ResinEnableCrossSupport;
            GetInstanceData().Settings.ResinLayerDisplayTime = settingsOld.ResinLayerDisplayTime;
            GetInstanceData().Settings.ResinLayerBlankingTime = settingsOld.ResinLayerBlankingTime;
            GetInstanceData().Settings.ResinBottomLayerDisplayTime = settingsOld.ResinBottomLayerDisplayTime;
            GetInstanceData().Settings.ResinBottomLayersCount = settingsOld.ResinBottomLayersCount;
            GetInstanceData().Settings.ResinEnableSupportAdditionalDisplayTime = settingsOld.ResinEnableSupportAdditionalDisplayTime;
            GetInstanceData().Settings.ResinAdditionalSupportDisplayTime = settingsOld.ResinAdditionalSupportDisplayTime;
            GetInstanceData().Settings.ResinZLiftDistance = settingsOld.ResinZLiftDistance;
            GetInstanceData().Settings.ResinZLiftRetractRate = settingsOld.ResinZLiftRetractRate;
            GetInstanceData().Settings.ResinZLiftFeedRate = settingsOld.ResinZLiftFeedRate;

            // Profiles match on the part of the id before the first underscore, so PLA_fast and
            // PLA_fine both give PLA; when the old profile has a SupportId, the SupportIds must
            // also be equal.
            bool cmp = string.IsNullOrEmpty(settingsOld.PrintingProfile.SupportId) ? GetInstanceData().Settings.PrintingProfile?.Id.Split('_')[0] == settingsOld.PrintingProfile.Id.Split('_')[0] : GetInstanceData().Settings.PrintingProfile?.Id.Split('_')[0] == settingsOld.PrintingProfile.Id.Split('_')[0] && GetInstanceData().Settings.PrintingProfile.SupportId == settingsOld.PrintingProfile.SupportId;
            // If any mapped choice differs from the stored id, name or text, including a choice
            // left null by a failed lookup, PrintSettingsReset is set.
            if (GetInstanceData().Settings.MaterialGroup?.Id != settingsOld.MaterialGroup.Id ||
                !cmp ||
                GetInstanceData().Settings.LayerThickness?.Id != settingsOld.LayerThickness.Id ||
                GetInstanceData().Settings.Quality?.Name != settingsOld.Quality.Id ||
                GetInstanceData().Settings.Infill?.Id != settingsOld.Infill.ToString() ||
                (GetInstanceData().Settings.SurfaceLayersTop?.Id != settingsOld.SurfaceLayersTop?.Id) ||
                (GetInstanceData().Settings.SurfaceLayersBottom?.Id != settingsOld.SurfaceLayersBottom?.Id))
            {
                GetInstanceData().Settings.PrintSettingsReset = true;
            }
        }

        /// <summary>
        /// Resolves type names found in legacy binary settings: listed names map to legacy or
        /// current types, List wrappers around them are rebuilt, and any other name resolves only
        /// if IsAllowedLegacyType accepts it.
        /// </summary>
        private sealed class LegacySettingsBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                string namespaceStringBackup = typeName;
                string textBeforeType = String.Empty;
                // For a list, the element type is cut out: 35 is the length of the prefix
                // System.Collections.Generic.List`1[[, so System.Collections.Generic.List`1[[A.B,
                // Asm]] yields A.B, up to the first comma.
                if (typeName.StartsWith("System.Collections.Generic.List`1["))
                {
                    textBeforeType = "System.Collections.Generic.List`1[[";
                    typeName = typeName.Substring(35, typeName.IndexOf(',') - 35);
                }

                Type type;

                // Every mapped case continues to the name rebuild below; only the default branch
                // returns directly.
                switch (typeName)
                {
                    case "Melvidor.Printers.Implementation.Printers.M120.M120PrintingSettings":
                        type = typeof(Melvidor.Configuration.Legacy.Printers.M120PrintingSettings);
                        break;
                    case "Melvidor.Printers.Implementation.Printers.M200.M200PrintingSettings":
                        type = typeof(Melvidor.Configuration.Legacy.Printers.M200PrintingSettings);
                        break;
                    case "Melvidor.Printers.Implementation.Printers.M300.M300PrintingSettings":
                        type = typeof(Melvidor.Configuration.Legacy.Printers.M300PrintingSettings);
                        break;
                    case "Melvidor.Printers.Implementation.Printers.M200Plus.M200PlusPrintingSettings":
                        type = typeof(Melvidor.Configuration.Legacy.Printers.M200PlusPrintingSettings);
                        break;
                    case "Melvidor.Printers.Implementation.Printers.M300Plus.M300PlusPrintingSettings":
                        type = typeof(Melvidor.Configuration.Legacy.Printers.M300PlusPrintingSettings);
                        break;
                    case "Melvidor.Printers.Implementation.Printers.Inkspire.InkspirePrintingSettings":
                        type = typeof(Melvidor.Configuration.Legacy.Printers.InkspirePrintingSettings);
                        break;
                    case "nRZhsuM28P5Fj2C51IQ.EkGR3lMpq1d1bGYRRhu":
                        type = typeof(Melvidor.Configuration.Legacy.LegacyConfiguration);
                        break;
                    case "Melvidor.Configuration.Interfaces.Configurations.IPrinter":
                        type = typeof(Melvidor.Configuration.Legacy.IPrinter);
                        break;
                    case "Melvidor.Configuration.Interfaces.Configurations.IPrintingProfile":
                        type = typeof(Melvidor.Configuration.Legacy.IPrintingProfile);
                        break;
                    case "Melvidor.Configuration.Implementations.Configurations.Configuration":
                        type = typeof(Melvidor.Configuration.Legacy.Configuration);
                        break;
                    case "Melvidor.Configuration.Implementations.Configurations.Printer":
                        type = typeof(Melvidor.Configuration.Legacy.Printer);
                        break;
                    case "Melvidor.Configuration.Implementations.Configurations.PrintingProfile":
                        type = typeof(Melvidor.Configuration.Legacy.PrintingProfile);
                        break;
                    case "Melvidor.Configuration.PrintSettings":
                        type = typeof(Melvidor.Configuration.Legacy.PrintSettings);
                        break;
                    case "Melvidor.Configuration.Implementations.Configurations.Infill":
                        type = typeof(Melvidor.Configuration.Implementations.Configurations.Infill);
                        break;
                    case "Melvidor.Configuration.Implementations.Configurations.Quality":
                        type = typeof(Melvidor.Configuration.Implementations.Configurations.Quality);
                        break;
                    case "Melvidor.Configuration.Implementations.Configurations.LayerThickness":
                        type = typeof(Melvidor.Configuration.Implementations.Configurations.LayerThickness);
                        break;
                    case "Melvidor.Configuration.Implementations.Configurations.SurfaceLayers":
                        type = typeof(Melvidor.Configuration.Implementations.Configurations.SurfaceLayers);
                        break;
                    case "Melvidor.Configuration.Implementations.Configurations.MaterialGroup":
                        type = typeof(Melvidor.Configuration.Implementations.Configurations.MaterialGroup);
                        break;
                    case "Melvidor.Configuration.Configuration":
                        type = typeof(Melvidor.Configuration.Configuration);
                        break;
                    case "Melvidor.Configuration.Interfaces.Configurations.ILayerThickness":
                        type = typeof(Melvidor.Configuration.Interfaces.Configurations.ILayerThickness);
                        break;
                    case "Melvidor.Configuration.Interfaces.Configurations.IQuality":
                        type = typeof(Melvidor.Configuration.Interfaces.Configurations.IQuality);
                        break;
                    case "Melvidor.Configuration.Interfaces.Configurations.IInfill":
                        type = typeof(Melvidor.Configuration.Interfaces.Configurations.IInfill);
                        break;
                    case "Melvidor.Configuration.ResinConfiguration":
                        type = typeof(Melvidor.Configuration.ResinConfiguration);
                        break;
                    default:
                        // The default branch uses the untrimmed name, so a list of an unlisted
                        // type is resolved by its whole generic name and then checked together
                        // with its arguments.
                        Type resolved = Type.GetType($"{namespaceStringBackup}, {assemblyName}");
                        if (resolved == null || !IsAllowedLegacyType(resolved))
                        {
                            throw new System.Runtime.Serialization.SerializationException($"Type not allowed in legacy settings: {namespaceStringBackup}");
                        }
                        return resolved;
                }

                // The target's full name and assembly replace the stored ones; for a list with
                // element type T, the name becomes System.Collections.Generic.List`1[[T, T's
                // assembly]], resolved in the assembly that defines List<>.
                typeName = type.FullName;
                assemblyName = type.Assembly.FullName;

                if (!String.IsNullOrEmpty(textBeforeType))
                {
                    typeName = $"{textBeforeType}{typeName}, {assemblyName}]]";
                    assemblyName = typeof(List<>).Assembly.FullName;
                }

                return Type.GetType($"{typeName}, {assemblyName}");
            }

            /// <summary>
            /// Arrays are checked through their element type, and generics through their definition
            /// and every argument: Dictionary&lt;string, int&gt; passes because its definition is
            /// in System.Collections.Generic and both arguments are allowed, while a plain type
            /// outside the app assemblies is refused.
            /// </summary>
            private static bool IsAllowedLegacyType(Type t)
            {
                if (t.IsArray)
                {
                    return IsAllowedLegacyType(t.GetElementType());
                }
                if (t.IsGenericType)
                {
                    Type def = t.GetGenericTypeDefinition();
                    bool defAllowed = def.Namespace == "System.Collections.Generic" || def == typeof(Nullable<>) || IsAppAssemblyType(def);
                    return defAllowed && t.GetGenericArguments().All(IsAllowedLegacyType);
                }
                if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid))
                {
                    return true;
                }
                return IsAppAssemblyType(t);
            }

            /// <summary>
            /// App types are those in this assembly or in any assembly whose simple name starts
            /// with Melvidor, compared ordinally and so case-sensitively.
            /// </summary>
            private static bool IsAppAssemblyType(Type t)
            {
                return t.Assembly == typeof(ProjectFile).Assembly ||
                       t.Assembly.GetName().Name.StartsWith("Melvidor", StringComparison.Ordinal);
            }
        }
    }
}
