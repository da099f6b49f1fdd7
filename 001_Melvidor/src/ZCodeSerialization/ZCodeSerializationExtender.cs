/*
 * Writes a slicing job held in a JobContext into the sections of a ZCodeFile, and reads such a
 * file back into a JobContext. SaveProject picks the writer from the printer: filament jobs go to
 * SaveFilamentProject, and resin jobs go to SaveResinZCodeX or SaveResinZCodeX2 according to
 * ZCodeType. The private Get* helpers build the materials, pauses, usages and bounding box that
 * these writers store. Load checks the stored software version, restores the printer, settings and
 * report JSON, and then hands off to LoadResinLayers or LoadFilamentCommands. Load registers the
 * file with SetLoadedFile, so a later save patches that file's metadata section instead of
 * building a new one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using arm06neuxLVlPamjtWe;
using Dk6Qq8lU989HZlwZLYC;
using djmIXw5cdOs7S3XTgkG;
using eM4n1hdDWy7hmto7WpW;
using F0XXqQZgnrbf9sdfuSQ;
using hR7erTdeP38XhKVAITO;
using HIwX8EdO3Ng7eaSjxkb;
using jd9fwQvdsEEcMxCcpJq;
using jjMIeAZrArTTAUauh10;
using jsKLDn5g0yM37lhdevm;
using lNJdvddSfv1ySx5e83a;
using Microsoft.Extensions.DependencyInjection;
using Mkou1Reb20fkc4r2N2b;
using Newtonsoft.Json;
using OiY50UZHBkZcprsExXp;
using Q3LVTq5mA3hu4dsOdGW;
using RUKI8jltcIvwMFn4MCX;
using sIqrIf5Be03HUGLAZaw;
using sSUAx5lMfWjyrvbPLNU;
using sycJnJd8tXXMCZBuclW;
using tOYETMm2YRQc5wiVuEh;
using uJe1NoPa7wHFBxBKHxJ;
using VuVc3Jmac9DHLmBvCiD;
using WRqWxTdAGpFihtgSUbU;
using x8o0k680sjG1tlBvv7l;
using XjeYNddleUI4Yk5xoP4;
using Yl0itidC3AsoTB3wOwq;
using z7TbeMP1ENd3Vj9O7uA;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Printers.Enums;
using Melvidor.Printers.JsonSerializationClasses;
using Melvidor.ZCode.Implementation.Calculators;
using Melvidor.ZCode.Implementation.ZCodex;
using Melvidor.ZCode.Layers;
using Melvidor.ZCode.Metadata;

namespace ZCodeSerialization
{
    /// <summary>
    /// Holds no state. Every member is static and works only on the ZCodeFile and JobContext it is
    /// given.
    /// </summary>
    public static class ZCodeSerializationExtender
    {
        /// <summary>
        /// Resin printers are dispatched on ZCodeType: ZCodeX uses the legacy writer, and ZCodeX2
        /// and Zcs3d share the X2 writer. Any other ZCodeType on a resin printer writes nothing and
        /// returns. Non-resin printers always take the filament path, whatever their ZCodeType.
        /// </summary>
        public static void SaveProject(this ZCodeFile a, Context.JobContext b)
        {
            if (b.Printer.IsResin)
            {
                switch (b.Printer.ZCodeType)
                {
                    case ZCodeType.ZCodeX:
                        SaveResinZCodeX(a, b);
                        return;
                    case ZCodeType.ZCodeX2:
                    case ZCodeType.Zcs3d:
                        SaveResinZCodeX2(a, b);
                        return;
                }
                return;
            }
            SaveFilamentProject(a, b);
        }

        /// <summary>
        /// Restores a job from stream. The order matters: the file must be filled from the stream
        /// before any ReadSection call. The metadata is read once with a wrapper built for the
        /// printer that was current before loading. Only after that check may the printer be
        /// replaced by the one the file names.
        /// </summary>
        public static void Load(this ZCodeFile self, Context.JobContext tabState, IServiceProvider serviceProvider, System.IO.Stream stream, string path = "")
        {
            // This one-argument Load call fills self from the stream. Every ReadSection below
            // depends on it having run first.
            self.Load(
                stream);
            // Registering the file here lets a later save fetch it through GetLoadedFile and reuse
            // its metadata section.
            tabState.SetLoadedFile(self);
            // The wrapper is built from the pre-load printer's ZCodeType, so it chooses the
            // metadata layout for that type. The resin branch reads the section again once the
            // printer has been replaced.
            var reader = new MetadataWrapper(tabState.Printer.ZCodeType);
            var metadata = self.ReadSection<MetadataWrapper>(reader);
            // min is the running application's version converted by SofwareVersionStringToInt. A
            // file whose converted version is greater is rejected with a NotSupportedException
            // whose message is the file's version string. An equal or lower file version passes.
            var min = Melvidor.Configuration.PrintSettings.SofwareVersionStringToInt(
                tabState.GetAppEnvironment()
                    .GetSoftwareVersion());
            if (min <
                Melvidor.Configuration.PrintSettings.SofwareVersionStringToInt(
                    metadata
                        .GetMetadata()
                        .SoftwareVersion))
            {
                throw new NotSupportedException(
                    metadata
                        .GetMetadata()
                        .SoftwareVersion);
            }

            // One JsonPayload instance is the reader for the report section in both the resin and
            // the filament branch.
            var payload = new JsonPayload();
            // Pauses are taken from ZCodeMetadata before the printer check, so even an unknown
            // printer keeps them. For ZCodeX2 and Zcs3d files they can be overwritten below from
            // the optional additional block.
            if (metadata.GetMetadata() is ZCodeMetadata zCodeMetadata)
            {
                tabState.SetPauses(zCodeMetadata.Pauses);
            }

            // Only a printer model known to PrinterRegistry gets its settings restored from the
            // file. Otherwise only SetUnknownPrinter(true) runs.
            if (
                serviceProvider.GetRequiredService<PrinterRegistry>()
                    .IsKnownModel(
                        metadata
                            .GetMetadata()
                            .PrinterModelEnumId)
            )
            {
                // The printer becomes the registry's instance for the file's model id, and
                // Settings is reset to that printer's current settings. Every later step reads
                // these new objects, so these two assignments must stay ahead of them.
                tabState.Printer = (Printer)
                    serviceProvider.GetRequiredService<PrinterRegistry>()
                        .FindPrinter(
                            metadata
                                .GetMetadata()
                                .PrinterModelEnumId);
                tabState.Settings = tabState.Printer.CurrentSettings();
                if (
                    tabState.Printer.ZCodeType ==
                    ZCodeType.ZCodeX2 || tabState.Printer.ZCodeType == ZCodeType.Zcs3d)
                {
                    var additional = new ZCodeX2AdditionalMetadata();
                    // The additional block is optional and is read only when Contains returns
                    // true for it.
                    if (self.Contains(additional))
                    {
                        var additionalMetadata = self.ReadSection(additional);
                        tabState.SetPauses(additionalMetadata.Pauses);
                    }
                }

                // The thumbnail block is read on every known printer without a Contains check,
                // unlike the additional metadata block above.
                var envir = new AdditionalDataBlock();
                tabState.SetThumbnail(
                    self.ReadSection(envir)
                        .GetImageBytes());
                // Resin files carry a ResinReportToJson payload. This branch ends with
                // LoadResinLayers and returns, so the filament report and the command section are
                // never read for resin jobs.
                if (tabState.Printer.IsResin)
                {
                    tabState.SetResinReportJson(
                        JsonConvert.DeserializeObject<ResinReportToJson>(
                            self.ReadSection(payload)
                                .GetText()));

                    // When the report has no MaterialId, it is looked up in the configuration
                    // first by model name, with "Melvidor " removed, and then by material type
                    // name. Either lookup can fail, which leaves MaterialId null.
                    if (string.IsNullOrWhiteSpace(
                            tabState.GetResinReportJson()
                                .MaterialId))
                    {
                        var data = tabState.GetResinReportJson();
                        data.MaterialId = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance.Elements
                            .FirstOrDefault(pm => pm.Name == tabState.Printer.Model.Replace("Melvidor ", string.Empty))
                            ?.Elements.FirstOrDefault(m => m.Name == tabState.GetResinReportJson().MaterialType)?.Id;
                    }

                    // resinMetadata starts as an empty instance. For ZCodeX2 and Zcs3d only
                    // LayerThickness is filled, from the X2 metadata. ZCodeX files replace the
                    // whole object with the one in their ResinMetadataSerializer section.
                    var resinMetadata = new ResinMetadata();
                    if (tabState.Printer.ZCodeType == ZCodeType.ZCodeX2 || tabState.Printer.ZCodeType == ZCodeType.Zcs3d)
                    {
                        // The metadata is read a second time with a wrapper for the new printer's
                        // ZCodeType, because the first read used the pre-load printer's type. If
                        // the result is not ZCodeX2Metadata, LayerThickness keeps its default
                        // value.
                        var newPrinterReader = new MetadataWrapper(tabState.Printer.ZCodeType);
                        var newPrinterMetadata = self.ReadSection<MetadataWrapper>(newPrinterReader);
                        if (newPrinterMetadata.GetMetadata() is ZCodeX2Metadata meta)
                        {
                            resinMetadata.LayerThickness = meta.LayerThickness;
                        }
                    }
                    else
                    {
                        var res = self.ReadSection<ResinMetadataSerializer>(new ResinMetadataSerializer());
                        resinMetadata = res.ResinMetadata;
                    }

                    // printerAttributes is matched by MaterialId, which the name lookup above may
                    // have just filled. If the model or the material is not found, it is null, and
                    // PrintingProfile is then set to null.
                    var printerAttributes = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance
                        .Elements
                        .FirstOrDefault(pm => pm.Name == tabState.Printer.Model.Replace("Melvidor ", string.Empty))
                        ?.Elements.FirstOrDefault(m => m.Id == tabState.GetResinReportJson().MaterialId);
                    // Picks the element of the default nozzle diameter whose ToResinFloat value
                    // lies within 0.00001 of the file's layer thickness. For example, a stored
                    // 0.05 matches an element that converts to 0.05 but not one that converts to
                    // 0.0501. With no default nozzle or no match, Settings.LayerThickness becomes
                    // null.
                    var thickness = tabState
                        .Settings
                        .NozzleDiameters
                        .FirstOrDefault(nd => nd.IsDefault)
                        ?.Elements
                        .FirstOrDefault(x => Math.Abs(x.ToResinFloat() - resinMetadata.LayerThickness) < 0.00001);

                    tabState.Settings.PrintingProfile = printerAttributes;
                    tabState.Settings.LayerThickness = thickness;
                    tabState.ResinConfiguration.SliceThickness = resinMetadata.LayerThickness;
                    // The report fields map one to one onto ResinConfiguration. Fields read with
                    // ?? fall back to 0 when the report has no value, except WiperEveryNLayer,
                    // which falls back to 1.
                    tabState.ResinConfiguration.NumberOfFirstLayers = tabState.GetResinReportJson().BottomLayersCount;
                    tabState.ResinConfiguration.BottomLinearTransitionNumber =
                        tabState.GetResinReportJson().BottomLinearTransitionNumber ?? 0;
                    tabState.ResinConfiguration.LayerDisplayTime = tabState.GetResinReportJson().LayerExposureTime;
                    tabState.ResinConfiguration.FirstLayerDisplayTime = tabState.GetResinReportJson().BottomLayerExposureTime;
                    tabState.ResinConfiguration.LayerBlankingTime = tabState.GetResinReportJson().ExposureOffTime;
                    tabState.ResinConfiguration.DelayAfterMoveDown = tabState.GetResinReportJson().DelayAfterMoveDown ?? 0;
                    tabState.ResinConfiguration.DelayMoveCompensation = tabState.GetResinReportJson().DelayMoveCompensation ?? 0;
                    tabState.ResinConfiguration.LightIntensity = tabState.GetResinReportJson().LightIntensity ?? 0F;
                    // Convert.ToBoolean turns the report's flag values into booleans. For numeric
                    // values, 0 gives false and any other number gives true.
                    tabState.ResinConfiguration.EnableAdditionalSupportDisplayTime =
                        Convert.ToBoolean(
                            tabState.GetResinReportJson()
                                .SupportAdditionalExposureEnabled);
                    tabState.ResinConfiguration.AdditionalSupportDisplayTime =
                        tabState.GetResinReportJson()
                            .SupportAdditionalExposureTime;
                    tabState.ResinConfiguration.LiftDistance = tabState.GetResinReportJson().ZLiftDistance;
                    tabState.ResinConfiguration.ZLiftFeedRate = tabState.GetResinReportJson().ZLiftFeedRate;
                    tabState.ResinConfiguration.FastLiftDistance = tabState.GetResinReportJson().FastZLiftDistance ?? 0;
                    tabState.ResinConfiguration.FastZLiftFeedRate = tabState.GetResinReportJson().FastZLiftFeedRate ?? 0;
                    tabState.ResinConfiguration.FastLiftRetractDistance =
                        tabState.GetResinReportJson().FastZLiftRetractDistance ?? 0;
                    tabState.ResinConfiguration.FastZLiftRetractRate = tabState.GetResinReportJson().FastZLiftRetractRate ?? 0;
                    tabState.ResinConfiguration.ZLiftRetractRate = tabState.GetResinReportJson().ZLiftRetractRate;
                    tabState.ResinConfiguration.EnableWiper = Convert.ToBoolean(tabState.GetResinReportJson().WiperEnabled);
                    tabState.ResinConfiguration.WiperEveryNLayer = tabState.GetResinReportJson().WiperEveryNLayer ?? 1;
                    tabState.ResinConfiguration.WiperSpeed = tabState.GetResinReportJson().WiperSpeed ?? 0;
                    tabState.ResinConfiguration.AntiAliasing = Convert.ToBoolean(tabState.GetResinReportJson().AntiAliasing);
                    tabState.ResinConfiguration.XCorrection = tabState.GetResinReportJson().XCorrection ?? 0;
                    tabState.ResinConfiguration.YCorrection = tabState.GetResinReportJson().YCorrection ?? 0;

                    // Layers are loaded only after ResinConfiguration is filled, because
                    // LoadResinLayers reads SliceThickness, NumberOfFirstLayers and both display
                    // times from it.
                    LoadResinLayers(self, tabState);
                    return;
                }

                // Filament files carry a ReportToJson payload. It is deserialized into the job and
                // then filled with a MaterialId when that is blank, using the same two-step lookup
                // as the resin branch.
                tabState.SetReportJson(
                    JsonConvert.DeserializeObject<ReportToJson>(
                        self.ReadSection(payload)
                            .GetText()));
                if (string.IsNullOrWhiteSpace(
                        tabState.GetReportJson()
                            .MaterialId))
                {
                    var data = tabState.GetReportJson();
                    data.MaterialId = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance.Elements
                        .FirstOrDefault(pm => pm.Name == tabState.Printer.Model.Replace("Melvidor ", string.Empty))
                        ?.Elements.FirstOrDefault(m => m.Name == tabState.GetReportJson().MaterialType)?.Id;
                }

                // FillSettings copies the report into Settings. The PrintingProfile passed on the
                // next line is therefore the one FillSettings left behind.
                tabState.GetReportJson()
                    .FillSettings(
                        tabState.Settings);
                LoadFilamentCommands(self, tabState, tabState.Settings.PrintingProfile, metadata);

                // Only a SolubleSupportPrinter gets its enabled state set from the restored
                // settings. For any other printer the cast yields null and the call is skipped.
                var printer = tabState.Printer as SolubleSupportPrinter;
                printer?.SetEnabled(tabState.Settings.SolubleSupportEnabled());
            }
            else
            {
                tabState.SetUnknownPrinter(true);
            }
        }

        /// <summary>
        /// Writes a filament job. Sections go in this order: metadata, the additional block
        /// (ZCodeX2 only), commands, optional move vectors, configuration, report, optional
        /// thumbnail block and optional export data. For a previously loaded file the metadata
        /// comes from that file and is patched. Otherwise it is built fresh.
        /// </summary>
        private static void SaveFilamentProject(ZCodeFile a, Context.JobContext b)
        {
            // additional is created up front but filled only on the X2 paths. It is written only
            // when the printer's ZCodeType is ZCodeX2.
            var additional = new ZCodeX2AdditionalMetadata();
            var headInfo = b.GetLoadedFile();

            MetadataWrapper reader;
            if (headInfo != null)
            {
                reader = new MetadataWrapper(b.Printer.ZCodeType);
                b.Settings.LoadAndPrepareConfig(null, null, false, false);
                // The loaded file's metadata section is read and then becomes the section that
                // gets written. Any field not patched below keeps the value it had in the loaded
                // file.
                var originalReader = headInfo.ReadSection(reader);
                reader = originalReader;
                originalReader.GetMetadata()
                    .SoftwareVersion = b.GetAppEnvironment()
                        .GetSoftwareVersion();
                originalReader.GetMetadata()
                    .PrintTime = b.ZCode.Header.GetPrintTime();
                // meta is non-null for X2-layout metadata. In that case materials use the X2
                // types, and material usages and pauses go into the additional block instead of
                // the metadata.
                var meta = originalReader.GetMetadata() as ZCodeX2Metadata;
                if (meta != null)
                {
                    meta.Materials = GetMaterialsX2(
                        b);
                }
                else
                {
                    ((ZCodeMetadata) originalReader.GetMetadata()).Materials = GetMaterials(
                        b);
                }

                originalReader.GetMetadata()
                    .PrintBoundingBox = GetPrintBoundingBox(
                        b);
                originalReader.GetMetadata()
                    .CommandCount = b.ZCode.GetCommands()
                        .Count;
                if (meta != null)
                {
                    additional.MaterialUsages = GetMaterialUsagesX2(
                        b);
                    additional.Pauses = GetPauses(
                        b);
                }
                else
                {
                    ((ZCodeMetadata) originalReader.GetMetadata()).MaterialUsages = GetMaterialUsages(
                        b);
                    ((ZCodeMetadata) originalReader.GetMetadata()).Pauses = GetPauses(
                        b);
                }

                // A stored nozzle diameter below 0.0001 counts as unset. It is replaced by the
                // first space-separated token of the default nozzle's Name, parsed with the
                // invariant culture; for example, a Name of "0.4 mm" gives 0.4. With no default
                // nozzle the text "0" is parsed, and a failed parse leaves n at 0.
                if (originalReader.GetMetadata()
                        .NozzleDiameter <
                    0.0001D)
                {
                    var data = b.Settings.NozzleDiameters.FirstOrDefault(nd => nd.IsDefault)?.Name.Split(' ')
                        .First();
                    float.TryParse(data ?? "0", NumberStyles.Float, CultureInfo.InvariantCulture, out var n);
                    originalReader.GetMetadata()
                        .NozzleDiameter = n;
                }
            }
            else
            {
                // Without a loaded file the metadata is built from the current job. Only ZCodeX
                // and ZCodeX2 are handled; any other ZCodeType, including Zcs3d, throws
                // ArgumentOutOfRangeException.
                switch (b.Printer.ZCodeType)
                {
                    case ZCodeType.ZCodeX:
                        // ZCodeX keeps materials, pauses and material usages inside ZCodeMetadata
                        // itself. MinFirmwareVersion joins the header's major, minor and patch
                        // with dots, so 2, 1 and 0 give "2.1.0". LoadFilamentCommands splits that
                        // same form back into bytes.
                        reader = new MetadataWrapper(
                            new ZCodeMetadata
                            {
                                ZCodexVersion = "1.0",
                                SoftwareVersion = b.GetAppEnvironment()
                                    .GetSoftwareVersion(),
                                MinFirmwareVersion =
                                    $"{b.ZCode.Header.GetMinFirmwareMajor()}.{b.ZCode.Header.GetMinFirmwareMinor()}.{b.ZCode.Header.GetMinFirmwarePatch()}",
                                PrinterModelEnumId = b.ZCode.Header.GetHardwareVersion(),
                                PrinterName = b.Printer.Model,
                                PrintTime = b.ZCode.Header.GetPrintTime(),
                                Materials = GetMaterials(
                                    b),
                                HeatbedTemperature = b.Configuration.TempBed,
                                ChamberTemperature = b.Configuration.TempChamber,
                                PrintBoundingBox = GetPrintBoundingBox(
                                    b),
                                CommandCount = b.ZCode.GetCommands()
                                    .Count,
                                Pauses = GetPauses(
                                    b),
                                MaterialUsages = GetMaterialUsages(
                                    b),
                                NozzleDiameter = b.Settings.Configuration.NozzleDiameter
                            });
                        break;
                    case ZCodeType.ZCodeX2:
                        // Each save gets a fresh upper-case GUID as PrintId. LayerThickness is the
                        // first space-separated token of the selected thickness's Name, parsed
                        // with the invariant culture; for example, "0.2 mm" gives 0.2. float.Parse
                        // throws if that token is not a number.
                        var x2Meta = new ZCodeX2Metadata
                        {
                            PrintId = Guid.NewGuid()
                                .ToString()
                                .ToUpper(),
                            ZCodexVersion = "1.0",
                            SoftwareVersion = b.GetAppEnvironment()
                                .GetSoftwareVersion(),
                            MinFirmwareVersion =
                                $"{b.ZCode.Header.GetMinFirmwareMajor()}.{b.ZCode.Header.GetMinFirmwareMinor()}.{b.ZCode.Header.GetMinFirmwarePatch()}",
                            PrinterModelEnumId = b.ZCode.Header.GetHardwareVersion(),
                            PrinterName = b.Printer.Model,
                            PrintTime = b.ZCode.Header.GetPrintTime(),
                            Materials = GetMaterialsX2(
                                b),
                            HeatbedTemperature = b.Configuration.TempBed,
                            ChamberTemperature = b.Configuration.TempChamber,
                            PrintBoundingBox = GetPrintBoundingBox(
                                b),
                            CommandCount = b.ZCode.GetCommands()
                                .Count,
                            NozzleDiameter = b.Settings.Configuration.NozzleDiameter,
                            LayerThickness =
                                float.Parse(b.Settings.LayerThickness.Name.Split(' ')[0],
                                    CultureInfo.InvariantCulture)
                        };
                        // The layer count is 0 when GetResinProfile() is null.
                        x2Meta.TotalLayersCount = b.GetResinProfile()
                                                      ?.GetLayerCount() ??
                                                  0;
                        // Timestamp is local clock time from GetTimestamp. Usages and pauses go
                        // into the additional block, which is written right after the metadata.
                        x2Meta.Timestamp = GetTimestamp();
                        additional.MaterialUsages = GetMaterialUsagesX2(
                            b);
                        additional.Pauses = GetPauses(
                            b);
                        reader = new MetadataWrapper(x2Meta);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(b.Printer.ZCodeType), b.Printer.ZCodeType, null);
                }
            }

            // Commands, configuration and the serialized report JSON are written on every filament
            // save, whichever branch built the metadata.
            var commands = new CommandSection(
                b.ZCode.GetCommands());
            var configuration = new ConfigurationSection(b.Configuration);
            var report =
                new JsonPayload(
                    JsonConvert.SerializeObject(
                        b.GetReportJson()));
            a.AddSection(reader);
            // The additional section is added only for ZCodeX2, directly after the metadata
            // section.
            if (b.Printer.ZCodeType == ZCodeType.ZCodeX2)
            {
                a.AddSection(additional);
            }

            a.AddSection(
                commands);
            // && binds tighter than ||. The condition therefore holds when wAWUCjtLYW3() is
            // non-null and there is more than one replicate move vector, or when there are no
            // replicate move vectors at all. The section is then added only if wAWUCjtLYW3()
            // returns an object other than b.ZCode.
            if (b.wAWUCjtLYW3() != null && b.ReplicateMoveVectors.Length > 1 || b.ReplicateMoveVectors.Length == 0)
            {
                if (b.wAWUCjtLYW3() != b.ZCode)
                {
                    var zCodeSlicedLayersCreator =
                        new MoveVectorSection(
                            b.wAWUCjtLYW3()
                                ?.GetCommands());

                    a.AddSection(
                        zCodeSlicedLayersCreator);
                }
            }

            a.AddSection(configuration);
            a.AddSection(report);
            if (b.GetThumbnail() != null)
            {
                // When GetIsExportReady() is true, the block is filled from the raw bytes through
                // FromBytes. Otherwise it is built from the bytes and the replicate move vector
                // count.
                var metadataCollection = b.GetIsExportReady()
                    ? new AdditionalDataBlock()
                    : new AdditionalDataBlock(b.GetThumbnail(), b.ReplicateMoveVectors.Length);
                if (b.GetIsExportReady())
                {
                    metadataCollection.FromBytes(b.GetThumbnail());
                }

                a.AddSection(
                    metadataCollection);
            }

            // Export data is stored under a fixed section name, and LoadFilamentCommands reads the
            // same name back into SetExportData.
            if (b.GetExportData() != null)
            {
                a.AddSection(
                    "Melvidor.Latitude1.io.Serialization.BambooModel.xml",
                    b.GetExportData());
            }
        }

        /// <summary>
        /// Builds the ZCodeX material list. On a multi-extruder printer the part of
        /// PrintingProfile.Id before the first underscore is parsed. An id above 100 is written as
        /// a placeholder, so "150_x" gives Id 128 named "TEMP". "12_pla" keeps Id 12 and takes the
        /// profile Name's upper-cased text before its first underscore, e.g. "pla_basic" gives
        /// "PLA".
        /// </summary>
        private static Material[] GetMaterials(Context.JobContext a)
        {
            if (a.Printer.GetExtruders() is MultiExtruderPrinter)
            {
                var list = new List<Material>();
                var materialId = int.Parse(a.Settings.PrintingProfile.Id.Split('_')[0]);
                list.Add(new Material
                {
                    ExtruderType = a.Printer.GetExtruders()
                        .GetExtruderType(0),
                    Id = materialId > 100 ? 128 : materialId,
                    Name = materialId > 100 ? "TEMP" : a.Settings.PrintingProfile.Name.ToUpper()
                        .Split('_')[0],
                    Usage = a.ZCode.Header.GetMaterialUsage(),
                    Temperature = a.Configuration.TempExtruder
                });
                // A support entry is added only when MaterialGroup.Id is exactly "normal" or
                // "universal". Its id is PrintingProfile.SupportId, which also indexes
                // SupportMaterials for the name. With a placeholder main material (above 100) the
                // entry becomes Id 127 named "SUPPORT", but SupportId is still parsed first.
                if (
                    new[]
                    {
                        "normal",
                        "universal"
                    }
                    .Contains(
                        a.Settings.MaterialGroup.Id))
                {
                    var supportMaterialId = int.Parse(a.Settings.PrintingProfile.SupportId);
                    list.Add(new Material
                    {
                        ExtruderType = a.Printer.GetExtruders()
                            .GetExtruderType(1),
                        Id = materialId > 100 ? 127 : supportMaterialId,
                        Name = materialId > 100 ? "SUPPORT" : a.Settings.SupportMaterials[supportMaterialId],
                        Usage = a.ZCode.Header.GetSupportUsage(),
                        Temperature = a.Configuration.SupportTempExtruder
                    });
                }

                return list.ToArray();
            }

            // Single-extruder printers get one entry. Id parses the whole PrintingProfile.Id,
            // while Name compares only the part before the first underscore against 100. For
            // example, "150" gives Id 150 with Name "TEMP".
            return new[]
            {
                new Material
                {
                    ExtruderType = a.Printer.GetExtruders().GetExtruderType(0),
                    Id = int.Parse(a.Settings.PrintingProfile.Id),
                    Name = int.Parse(a.Settings.PrintingProfile.Id.Split('_')[0]) > 100
                        ? "TEMP"
                        : a.Settings.PrintingProfile.Name.ToUpper()
                            .Split('_')[0],
                    Usage = a.ZCode.Header.GetMaterialUsage(),
                    Temperature = a.Configuration.TempExtruder
                }
            };
        }

        /// <summary>
        /// Uses the same id, name and support rules as GetMaterials and adds UsageGrams from the
        /// report JSON weights. Format "F" without a precision uses the current culture's default
        /// number of decimal digits and its decimal separator, e.g. 12.5 → "12.50" where that
        /// default is two.
        /// </summary>
        private static MaterialX2[] GetMaterialsX2(Context.JobContext a)
        {
            if (a.Printer.GetExtruders() is MultiExtruderPrinter)
            {
                var list = new List<MaterialX2>();
                var materialId = int.Parse(a.Settings.PrintingProfile.Id.Split('_')[0]);
                list.Add(new MaterialX2
                {
                    ExtruderType = a.Printer.GetExtruders()
                        .GetExtruderType(0),
                    Id = materialId > 100 ? 128 : materialId,
                    Name = materialId > 100 ? "TEMP" : a.Settings.PrintingProfile.Name.ToUpper()
                        .Split('_')[0],
                    Usage = a.ZCode.Header.GetMaterialUsage(),
                    UsageGrams = a.GetReportJson()
                        .MaterialWeight.ToString("F"),
                    Temperature = a.Configuration.TempExtruder
                });
                if (
                    new[]
                    {
                        "normal",
                        "universal"
                    }
                    .Contains(
                        a.Settings.MaterialGroup.Id))
                {
                    var supportMaterialId = int.Parse(a.Settings.PrintingProfile.SupportId);
                    list.Add(new MaterialX2
                    {
                        ExtruderType = a.Printer.GetExtruders()
                            .GetExtruderType(1),
                        Id = materialId > 100 ? 127 : supportMaterialId,
                        Name = materialId > 100 ? "SUPPORT" : a.Settings.SupportMaterials[supportMaterialId],
                        Usage = a.ZCode.Header.GetSupportUsage(),
                        UsageGrams = a.GetReportJson()
                            .SupportWeight.ToString("F"),
                        Temperature = a.Configuration.SupportTempExtruder
                    });
                }

                return list.ToArray();
            }

            return new[]
            {
                new MaterialX2
                {
                    ExtruderType = a.Printer.GetExtruders().GetExtruderType(0),
                    Id = int.Parse(a.Settings.PrintingProfile.Id),
                    Name = int.Parse(a.Settings.PrintingProfile.Id.Split('_')[0]) > 100
                        ? "TEMP"
                        : a.Settings.PrintingProfile.Name.ToUpper()
                            .Split('_')[0],
                    Usage = a.ZCode.Header.GetMaterialUsage(),
                    UsageGrams = a.GetReportJson()
                        .MaterialWeight.ToString("F"),
                    Temperature = a.Configuration.TempExtruder
                }
            };
        }

        private static PrintBoundingBox GetPrintBoundingBox(Context.JobContext a)
        {
            // Without a GetResinProfile() result, the box is computed from the ZCode commands.
            // Coordinates are multiplied by 1000 and cast to long, which truncates toward zero,
            // e.g. 12.3456 → 12345 and -0.0009 → 0.
            if (a.GetResinProfile() == null)
            {
                // The ZCode commands, the value from walUxTPrKa7() and the fixed null and false
                // arguments feed the calculator; only its Min and Max are read afterwards.
                var calculator = new BoundingBoxCalculator(a.ZCode, a.GetAppEnvironment()
                    .walUxTPrKa7(), null, false, false);
                return new PrintBoundingBox
                {
                    MinX = (long) (calculator.Min.X * 1000.0),
                    MinY = (long) (calculator.Min.Y * 1000.0),
                    MinZ = (long) (calculator.Min.Z * 1000.0),
                    MaxX = (long) (calculator.Max.X * 1000.0),
                    MaxY = (long) (calculator.Max.Y * 1000.0),
                    MaxZ = (long) (calculator.Max.Z * 1000.0)
                };
            }

            // Resin jobs take their bounds from the resin profile. The minimum Z is set to 0 on
            // the object GetMin() returns, and all coordinates are then scaled by 1000 and
            // truncated as in the branch above.
            var printBoundingBox = a.GetResinProfile()
                .GetBounds();
            printBoundingBox.GetMin()
                .Z = 0.0;
            return new PrintBoundingBox
            {
                MinX = (long) (printBoundingBox.GetMin()
                                   .X * 1000.0),
                MinY = (long) (printBoundingBox.GetMin()
                                   .Y * 1000.0),
                MinZ = (long) (printBoundingBox.GetMin()
                                   .Z *
                               1000.0),
                MaxX = (long) (printBoundingBox.GetMax()
                                   .X * 1000.0),
                MaxY = (long) (printBoundingBox.GetMax()
                                   .Y * 1000.0),
                MaxZ = (long) (printBoundingBox.GetMax()
                                   .Z *
                               1000.0)
            };
        }

        /// <summary>
        /// For resin jobs, each paused layer number is looked up among the profile's layers, and
        /// numbers with no matching layer are skipped. Each Pause records the layer's elapsed time
        /// truncated to a long and its material weight formatted with "F".
        /// </summary>
        private static Pause[] GetPauses(Context.JobContext a)
        {
            var list = new List<Pause>();
            if (a.GetResinProfile() == null)
            {
                // Without a GetResinProfile() result, the stored pauses are returned, or an empty
                // array when there are none.
                return a.GetPauses() ?? list.ToArray();
            }

            foreach (var number in a.GetResinProfile()
                         .GetPausedLayerList())
            {
                // The match is made on the GetLayerIndex() value, not on the layer's position in
                // the list.
                var layerResult = a.GetResinProfile()
                    .GetLayers()
                    .FirstOrDefault(l => l.GetLayerIndex() == number);
                if (layerResult != null)
                {
                    list.Add(new Pause
                    {
                        Time = (long) layerResult.GetElapsedTime(),
                        Material = layerResult.GetFilamentUsage()[FilamentType.Material]
                            .GetWeight()
                            .ToString("F"),
                        LayerNumber = number
                    });
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Keeps only commands whose GetVersion() is 11 and casts each one to MaterialProgress,
        /// keeping command order. Usage is the material amount formatted with "F", or an empty
        /// string when the progress has no material entry.
        /// </summary>
        private static MaterialUsage[] GetMaterialUsages(Context.JobContext a)
        {
            return a.ZCode.GetCommands()
                .Where(c => c.GetVersion() == 11)
                .ToList()
                .Select(
                    command =>
                    {
                        var progress = (MaterialProgress) command;
                        return new MaterialUsage
                        {
                            Percentage = progress.Progress,
                            Usage = progress.GetUsageByFilament()
                                .ContainsKey(FilamentType.Material)
                                ? progress.GetUsageByFilament()[FilamentType.Material]
                                    .ToString("F")
                                : string.Empty
                        };
                    })
                .ToArray();
        }

        /// <summary>
        /// Applies the same filter and cast as GetMaterialUsages and adds a support field. Each
        /// field is an empty string when its filament type has no entry in the progress.
        /// </summary>
        private static MaterialUsageX2[] GetMaterialUsagesX2(Context.JobContext a)
        {
            return a.ZCode.GetCommands()
                .Where(c => c.GetVersion() == 11)
                .ToList()
                .Select(
                    command =>
                    {
                        var progress = (MaterialProgress) command;
                        return new MaterialUsageX2
                        {
                            Percentage = progress.Progress,
                            UsageGrams = progress.GetUsageByFilament()
                                .ContainsKey(FilamentType.Material)
                                ? progress.GetUsageByFilament()[FilamentType.Material]
                                    .ToString("F")
                                : string.Empty,
                            SupportUsage = progress.GetUsageByFilament()
                                .ContainsKey(FilamentType.Support)
                                ? progress.GetUsageByFilament()[FilamentType.Support]
                                    .ToString("F")
                                : string.Empty
                        };
                    })
                .ToArray();
        }

        /// <summary>
        /// Writes a resin job in the X2 layout. Sections go in this order: metadata, the additional
        /// block with per-layer volumes and pauses, the layer-script preview, one section per layer
        /// image, the layer data, an optional thumbnail block and the resin report JSON. Totals
        /// come from the last layer in the profile, using the first entry of its filament usage, so
        /// the profile must hold at least one layer.
        /// </summary>
        private static void SaveResinZCodeX2(ZCodeFile a, Context.JobContext b)
        {
            var lastLayer = b.GetResinProfile()
                .GetLayers()[
                    b.GetResinProfile()
                        .GetLayers()
                        .Count - 1];
            // Math.Round rounds to the nearest integer and sends halves to the even neighbour,
            // e.g. 3599.6 → 3600 and 2.5 → 2.
            var printTime = (int) Math.Round(lastLayer.GetElapsedTime());
            // PrintingProfile.Id must parse as a whole integer here. When new metadata is built,
            // ids above 100 become the placeholder material with Id 7 named "TEMP".
            var materialId = int.Parse(b.Settings.PrintingProfile.Id);
            MetadataWrapper metadata;
            // Only layers whose Pause flag is set become pauses, and their Time is the elapsed
            // time truncated to int.
            var pauses = (from l in b.GetResinProfile()
                                .GetLayers()
                          where l.Pause
                          select l)
                .Select((l, i) => new Pause
                {
                    LayerNumber = l.GetLayerIndex(),
                    Time = (int) l.GetElapsedTime()
                })
                .ToArray();
            var roundPrecision = 2;
            // Layers with a negative number are left out of the per-layer list. Volume comes from
            // the first entry of GetFilamentUsage(), rounded to 2 decimals.
            var layers = (from l in b.GetResinProfile()
                                .GetLayers()
                          where l.GetLayerIndex() >= 0
                          select l)
                .Select(
                    l =>
                        new ResinMetaLayer
                        {
                            Layer = l.GetLayerIndex(),
                            UsedMaterialVolume = Math.Round(
                                l.GetFilamentUsage()
                                    .First()
                                    .Value.GetVolume(), roundPrecision)
                        })
                .ToArray();
            // ConfigData is a snapshot of ResinConfiguration. The additional support time is 0
            // unless enabled, and WiperEveryNLayer becomes -1 when the wiper is off.
            // DisableSettingsChanges is true when ResinLayers use more than one distinct
            // LayerThickness: 0.05 and 0.1 give true, while all 0.05 gives false.
            var configData = new ConfigData
            {
                LayerTime = b.ResinConfiguration.LayerDisplayTime,
                BottomLayersTime = b.ResinConfiguration.FirstLayerDisplayTime,
                AdditionalSupportLayerTime = b.ResinConfiguration.EnableAdditionalSupportDisplayTime
                    ? b.ResinConfiguration.AdditionalSupportDisplayTime
                    : 0,
                BottomLayersNumber = b.ResinConfiguration.NumberOfFirstLayers,
                BottomLinearTransitionNumber = b.ResinConfiguration.BottomLinearTransitionNumber,
                BlankingLayerTime = b.ResinConfiguration.LayerBlankingTime,
                DelayAfterMoveDown = b.ResinConfiguration.DelayAfterMoveDown,
                DelayMoveCompensation = b.ResinConfiguration.DelayMoveCompensation,
                WiperEveryNLayer = b.ResinConfiguration.EnableWiper ? b.ResinConfiguration.WiperEveryNLayer : -1,
                WiperSpeed = b.ResinConfiguration.WiperSpeed,
                DisableSettingsChanges = b.ResinLayers.Select(x => x.LayerThickness)
                                             .Distinct()
                                             .Count() >
                                         1
            };

            var headInfo = b.GetLoadedFile();
            // With a loaded file its metadata is read again and patched. Software version and
            // print time are always updated. For ZCodeX2Metadata, PrintId and Guid are regenerated
            // and thickness, totals, layer count, config snapshot, bounding box and timestamp are
            // replaced, while other fields such as Materials keep their loaded values.
            if (headInfo != null)
            {
                metadata = new MetadataWrapper(b.Printer.ZCodeType);
                metadata = headInfo.ReadSection(metadata);
                metadata.GetMetadata()
                    .SoftwareVersion = b.GetAppEnvironment()
                        .GetSoftwareVersion();
                metadata.GetMetadata()
                    .PrintTime = printTime;
                if (metadata.GetMetadata() is ZCodeX2Metadata existing)
                {
                    existing.PrintId = Guid.NewGuid()
                        .ToString()
                        .ToUpper();
                    existing.Guid = Guid.NewGuid()
                        .ToString()
                        .ToUpper();
                    // Here thickness comes from ToResinFloat on the selected thickness, not from
                    // parsing its Name text as the filament X2 path does.
                    existing.LayerThickness = b.Settings.LayerThickness.ToResinFloat();
                    existing.TotalMaterialVolumeUsed = Math.Round(
                        lastLayer.GetFilamentUsage()
                            .First()
                            .Value.GetVolume(), roundPrecision);
                    existing.TotalMaterialWeightUsed = Math.Round(
                        lastLayer.GetFilamentUsage()
                            .First()
                            .Value.GetWeight(), roundPrecision);
                    // The profile's layer count minus one, e.g. 201 layers → 200.
                    existing.TotalLayersCount = b.GetResinProfile()
                                                    .GetLayers()
                                                    .Count - 1;
                    existing.ResinMetadata = configData;
                    existing.PrintBoundingBox = GetPrintBoundingBox(b);
                    existing.Timestamp = GetTimestamp();
                }
            }
            else
            {
                // New metadata holds one material entry. Its Usage is the last layer's volume
                // rounded up, e.g. 12.01 → 13, and UsageGrams is its weight rounded to two
                // decimals in invariant text, e.g. 8.456 → "8.46". Total volume and weight are
                // rounded to two decimals as well.
                var x2Metadata = new ZCodeX2Metadata
                {
                    ZCodexVersion = "1.0",
                    SoftwareVersion = b.GetAppEnvironment()
                        .GetSoftwareVersion(),
                    MinFirmwareVersion =
                        $"{b.ZCode.Header.GetMinFirmwareMajor()}.{b.ZCode.Header.GetMinFirmwareMinor()}.{b.ZCode.Header.GetMinFirmwarePatch()}",
                    PrinterModelEnumId = b.Printer
                        .HardwareVersion,
                    PrinterName = b.Printer.Model,
                    PrintTime = printTime,
                    Materials = new[]
                    {
                        new MaterialX2
                        {
                            Id = materialId > 100 ? 7 : materialId,
                            ExtruderType = b.Printer.GetExtruders()
                                .GetExtruderType(0),
                            Name = materialId > 100 ? "TEMP" : b.Settings.PrintingProfile.Name.ToUpper(),
                            ShortName = materialId > 100 ? "TEMP" : b.Settings.PrintingProfile.ShortName.ToUpper(),
                            Usage = (int) Math.Ceiling(
                                lastLayer.GetFilamentUsage()
                                    .First()
                                    .Value.GetVolume()),
                            UsageGrams = Math.Round(
                                    lastLayer.GetFilamentUsage()
                                        .First()
                                        .Value.GetWeight(), roundPrecision)
                                .ToString(CultureInfo.InvariantCulture)
                        }
                    },
                    PrintId = Guid.NewGuid()
                        .ToString()
                        .ToUpper(),
                    Guid = Guid.NewGuid()
                        .ToString()
                        .ToUpper(),
                    LayerThickness = b.Settings.LayerThickness.ToResinFloat(),
                    TotalMaterialVolumeUsed = Math.Round(
                        lastLayer.GetFilamentUsage()
                            .First()
                            .Value.GetVolume(), roundPrecision),
                    TotalMaterialWeightUsed = Math.Round(
                        lastLayer.GetFilamentUsage()
                            .First()
                            .Value.GetWeight(), roundPrecision),
                    TotalLayersCount = b.GetResinProfile()
                                           .GetLayers()
                                           .Count - 1,
                    ResinMetadata = configData,
                    PrintBoundingBox = GetPrintBoundingBox(b),
                    Timestamp = GetTimestamp()
                };
                metadata = new MetadataWrapper(x2Metadata);
            }

            // MaterialUsages stays null for resin jobs, because per-layer volumes and pauses
            // travel in this block instead.
            var additional = new ZCodeX2AdditionalMetadata
            {
                Layers = layers,
                MaterialUsages = null,
                Pauses = pauses
            };

            byte[] layerScript;
            // The layer script is written to a memory stream first, because PreviewImageSection is
            // built from the finished byte array.
            using (var stream = new System.IO.MemoryStream())
            {
                LayerScriptWriter.WriteLayerScript(stream, b.GetImageBlocks(), b.ResinLayers, b.ResinConfiguration);
                layerScript = stream.ToArray();
            }

            // Creates one section per image, with ResinLayers.Length as the initial capacity. Each
            // name is the block's Position(), or its support image name, followed by ".png". Only
            // the first entry of each image list is stored, hybrid layers add a main and a support
            // section, and kinds not listed add nothing.
            var bytes = new List<NamedSection>(b.ResinLayers.Length);
            foreach (var layerResult in b.GetImageBlocks())
            {
                switch (layerResult.GetKind())
                {
                    case ImageBlockKind.ResinLoomLayer:
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV1) layerResult).Position()}.png",
                                ((ImageBlockV1) layerResult).Data()[0]
                                .ToArray()));
                        break;
                    case ImageBlockKind.ResinHybridLayer:
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV2) layerResult).Position()}.png",
                                ((ImageBlockV2) layerResult).FirstData()[0]
                                .ToArray()));
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV2) layerResult).GetSupportImageName()}.png",
                                ((ImageBlockV2) layerResult).GetSupportImages()[0]
                                .ToArray()));
                        break;
                    case ImageBlockKind.LcdPlusLayer:
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV3) layerResult).Position()}.png",
                                ((ImageBlockV3) layerResult).GetImages()[0]
                                .ToArray()));
                        break;
                }
            }

            var preview = new PreviewImageSection(layerScript);

            // Pairs the layer array with the paused layer numbers. LoadResinLayers reads the
            // layers and layer ids back from this section.
            var layerData =
                new LayerDataSerializer(b.ResinLayers,
                    b.GetResinProfile()
                        .GetPausedLayerList());

            // The metadata goes first and the additional block second, followed by the preview and
            // the image sections in image-block order.
            a.AddSection(metadata);
            a.AddSection(additional);
            a.AddSection(preview);
            foreach (var file in bytes)
            {
                a.AddSection(file);
            }

            a.AddSection(
                layerData);
            // Unlike the filament path, the thumbnail block is always built from the bytes and the
            // replicate move vector count, with no export-ready branch.
            if (b.GetThumbnail() != null)
            {
                var metadataCollection = new AdditionalDataBlock(
                    b.GetThumbnail(), b.ReplicateMoveVectors.Length);

                a.AddSection(
                    metadataCollection);
            }

            var report =
                new JsonPayload(
                    JsonConvert.SerializeObject(
                        b.GetResinReportJson()));
            a.AddSection(
                report);
        }

        /// <summary>
        /// Writes a resin job in the ZCodeX layout. Metadata is reused from a loaded file, with
        /// only software version and print time patched, or it is built new with one material that
        /// carries just extruder type and name. Pauses, per-layer volumes, totals and exposure
        /// settings go into a separate ResinMetadata section, written last after the report JSON.
        /// Images and the layer script follow the X2 writer's naming but use LegacyResinWriter.
        /// </summary>
        private static void SaveResinZCodeX(ZCodeFile a, Context.JobContext b)
        {
            // metadata holds the last layer's elapsed time. Every PrintTime below truncates it to
            // int, e.g. 3599.9 → 3599, where the X2 writer rounds instead.
            var metadata = b.GetResinProfile()
                .GetLayers()[b.GetResinProfile()
                                   .GetLayers()
                                   .Count - 1]
                .GetElapsedTime();
            var materialId = int.Parse(b.Settings.PrintingProfile.Id);
            MetadataWrapper originalReader;

            var headInfo = b.GetLoadedFile();
            if (headInfo != null)
            {
                // The wrapper is fixed to ZCodeX, which matches the only ZCodeType for which
                // SaveProject calls this method.
                originalReader = new MetadataWrapper(ZCodeType.ZCodeX);
                originalReader = headInfo.ReadSection(originalReader);
                originalReader.GetMetadata()
                    .SoftwareVersion = b.GetAppEnvironment()
                        .GetSoftwareVersion();
                originalReader.GetMetadata()
                    .PrintTime = (int) metadata;
            }
            else
            {
                var x = new ZCodeMetadata
                {
                    ZCodexVersion = "1.0",
                    SoftwareVersion = b.GetAppEnvironment()
                        .GetSoftwareVersion(),
                    MinFirmwareVersion =
                        $"{b.ZCode.Header.GetMinFirmwareMajor()}.{b.ZCode.Header.GetMinFirmwareMinor()}.{b.ZCode.Header.GetMinFirmwarePatch()}",
                    PrinterModelEnumId = b.Printer
                        .HardwareVersion,
                    PrinterName = b.Printer.Model,
                    PrintTime = (int) metadata,
                    Materials = new[]
                    {
                        new Material
                        {
                            ExtruderType = b.Printer.GetExtruders()
                                .GetExtruderType(0),
                            Name = materialId > 100 ? "TEMP" : b.Settings.PrintingProfile.Name.ToUpper()
                        }
                    }
                };

                originalReader = new MetadataWrapper(x);
            }

            // Pauses come from layers whose Pause flag is set, and TimeToPause truncates each
            // one's elapsed time to int.
            var resinList = (from l in b.GetResinProfile()
                    .GetLayers()
                where l.Pause
                select l)
                .Select((l, i) => new ResinMetaPause
                {
                    LayerNumber = l.GetLayerIndex(),
                    TimeToPause = (int) l.GetElapsedTime()
                })
                .ToArray();
            // Layers with a negative index are left out, and each volume is the first filament
            // usage entry rounded to two decimals.
            var resinLayers = (from l in b.GetResinProfile()
                    .GetLayers()
                where l.GetLayerIndex() >= 0
                select l)
                .Select(
                    l =>
                        new ResinMetaLayer
                        {
                            Layer = l.GetLayerIndex(),
                            UsedMaterialVolume = Math.Round(
                                l.GetFilamentUsage()
                                    .First()
                                    .Value.GetVolume(), 2)
                        })
                .ToArray();
            // Gets a fresh upper-case Guid on each save. Ids above 100 become Material "TEMP" with
            // MaterialId 7. Totals repeat the last-layer lookup and round to two decimals, and
            // TotalLayersCount is the layer count minus one.
            var resinMetadata = new ResinMetadata
            {
                Guid = Guid.NewGuid()
                    .ToString()
                    .ToUpper(),
                Material = materialId > 100 ? "TEMP" : b.Settings.PrintingProfile.ShortName.ToUpper(),
                MaterialId = materialId > 100 ? 7 : materialId,
                LayerThickness = b.Settings.LayerThickness.ToResinFloat(),
                PrintTime = (int) metadata,
                LayerTime = b.ResinConfiguration.LayerDisplayTime,
                BottomLayersTime = b.ResinConfiguration.FirstLayerDisplayTime,
                BottomLayersNumber = b.ResinConfiguration.NumberOfFirstLayers,
                BlankingLayerTime = b.ResinConfiguration.LayerBlankingTime,
                AdditionalSupportLayerTime = b.ResinConfiguration.EnableAdditionalSupportDisplayTime
                    ? b.ResinConfiguration.AdditionalSupportDisplayTime
                    : 0,
                TotalLayersCount = b.GetResinProfile()
                                       .GetLayers()
                                       .Count - 1,
                TotalMaterialVolumeUsed = Math.Round(
                    b.GetResinProfile()
                        .GetLayers()[b.GetResinProfile()
                                           .GetLayers()
                                           .Count - 1]
                        .GetFilamentUsage()
                        .First()
                        .Value.GetVolume(), 2),
                TotalMaterialWeightUsed = Math.Round(
                    b.GetResinProfile()
                        .GetLayers()[b.GetResinProfile()
                                           .GetLayers()
                                           .Count - 1]
                        .GetFilamentUsage()
                        .First()
                        .Value.GetWeight(), 2),
                DisableSettingsChanges = b.ResinLayers.Select(x => x.LayerThickness)
                                             .Distinct()
                                             .Count() >
                                         1,
                Pauses = resinList,
                Layers = resinLayers
            };

            // The legacy layer script is written to a memory stream first, because the preview
            // section is built from its bytes.
            byte[] layerScript;
            using (var destination = new System.IO.MemoryStream())
            {
                LegacyResinWriter.WriteLayerScript(destination, b.GetImageBlocks(), b.ResinLayers, b.ResinConfiguration);
                layerScript = destination.ToArray();
            }

            // Images are named and ordered as in the X2 writer. Here the first image entry is
            // passed to NamedSection as it is.
            var bytes = new List<NamedSection>(b.ResinLayers.Length);
            foreach (var layerResult in b.GetImageBlocks())
            {
                switch (layerResult.GetKind())
                {
                    case ImageBlockKind.ResinLoomLayer:
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV1) layerResult).Position()}.png",
                                ((ImageBlockV1) layerResult).Data()[0]));
                        break;
                    case ImageBlockKind.ResinHybridLayer:
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV2) layerResult).Position()}.png",
                                ((ImageBlockV2) layerResult).FirstData()[0]));
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV2) layerResult).GetSupportImageName()}.png",
                                ((ImageBlockV2) layerResult).GetSupportImages()[0]));
                        break;
                    case ImageBlockKind.LcdPlusLayer:
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV3) layerResult).Position()}.png",
                                ((ImageBlockV3) layerResult).GetImages()[0]));
                        break;
                }
            }

            var preview = new PreviewImageSection(layerScript);
            var layerData =
                new LayerDataSerializer(b.ResinLayers,
                    b.GetResinProfile()
                        .GetPausedLayerList());

            // Sections go in this order: metadata, preview, image sections, layer data, optional
            // thumbnail, report and then ResinMetadata. This layout has no additional block.
            a.AddSection(originalReader);
            a.AddSection(preview);
            foreach (var file in bytes)
            {
                a.AddSection(file);
            }

            a.AddSection(
                layerData);
            if (b.GetThumbnail() != null)
            {
                var metadataCollection = new AdditionalDataBlock(
                    b.GetThumbnail(), b.ReplicateMoveVectors.Length);

                a.AddSection(
                    metadataCollection);
            }

            var report =
                new JsonPayload(
                    JsonConvert.SerializeObject(
                        b.GetResinReportJson()));
            a.AddSection(
                report);

            // Load reads this section back with ResinMetadataSerializer for ZCodeX files to
            // recover the layer thickness.
            var resinMetadataSection = new ResinMetadataSerializer(resinMetadata);
            a.AddSection(resinMetadataSection);
        }

        /// <summary>
        /// Rebuilds the filament ZCode from the file. The command section fills a new container
        /// whose estimator comes from the printer model mapped from the metadata's
        /// PrinterModelEnumId. Temperatures, nozzle diameter and raft layers are copied into the
        /// job, and a new header is assembled from metadata fields, the passed profile c and the
        /// current layer thickness. The container becomes b.ZCode and is registered with
        /// SetZCodeDocument.
        /// </summary>
        private static void LoadFilamentCommands(ZCodeFile a, Context.JobContext b, IPrintingProfile c,
            MetadataWrapper d)
        {
            var zCode =
                new ZCodeContainer(
                    PrinterModelResolver.CreateEstimator(
                        PrinterModelCatalog.ToPrinterModel(d.GetMetadata()
                            .PrinterModelEnumId)));
            var commands =
                new CommandSection();
            // ReadSection returns the filled section, which replaces the empty instance.
            commands = a.ReadSection(commands);

            // The as cast yields null when GetCommands() is not a List<ZCodeCommand>, and
            // SetCommands then receives null.
            zCode.SetCommands(
                commands.GetCommands() as List<ZCodeCommand>);
            // Reads the export data by the same fixed name that SaveFilamentProject writes it
            // under.
            b.SetExportData(a.ReadSection("Melvidor.Latitude1.io.Serialization.BambooModel.xml"));
            b.Configuration.TempBed = d.GetMetadata()
                .HeatbedTemperature;
            b.Configuration.TempChamber = d.GetMetadata()
                .ChamberTemperature;
            b.Settings.Configuration.NozzleDiameter = d.GetMetadata()
                .NozzleDiameter;
            b.Settings.RaftLayers = b.GetReportJson()
                .RaftLayers;
            // MinFirmwareVersion is split on dots into bytes, e.g. "2.1.0" → {2, 1, 0}. A null
            // version gives three zero bytes. byte.Parse throws on a part outside 0 to 255 or one
            // that is not a number.
            var version = d.GetMetadata()
                              .MinFirmwareVersion?.Split('.')
                              .Select(byte.Parse)
                              .ToArray() ?? new byte[3];
            // The header is rebuilt, not read from the file. Hardware version, command count,
            // print time and software version come from metadata, and the firmware parts come from
            // the parsed version.
            var header = new ZCodeHeader();
            header.SetHardwareVersion(d.GetMetadata()
                .PrinterModelEnumId);
            header.SetCommandCount(d.GetMetadata()
                .CommandCount);
            header.SetPrintTime(d.GetMetadata()
                .PrintTime);
            header.PrintingProfile = c;
            header.SetMinFirmwareMajor(version[0]);
            header.SetMinFirmwareMinor(version[1]);
            header.SetMinFirmwarePatch(version[2]);
            header.LayerThickness = b.Settings.LayerThickness;
            header.SoftwareVersion = d.GetMetadata()
                .SoftwareVersion;
            zCode.Header = header;
            // Settings.PrintingProfile ends up as c, passed through the new header.
            b.Settings.PrintingProfile = zCode.Header.PrintingProfile;
            // A later save compares wAWUCjtLYW3() against this same object when it decides whether
            // to write a move-vector section.
            b.ZCode = zCode;
            b.SetZCodeDocument(zCode);
            var x = new MoveVectorSection();
            // Move vectors are optional. When present, they form a second container that shares
            // this header object, and it is passed to SetZCodeDocument after the main one.
            if (
                a.Contains(x))
            {
                // The move-vector commands below are taken from x after this call; the value
                // ReadSection returns is not kept.
                a.ReadSection<MoveVectorSection>(x);
                var i =
                    PrinterModelResolver.CreateEstimator(
                        PrinterModelCatalog.ToPrinterModel(zCode.Header.GetHardwareVersion()));
                var zCodeSlicedLayersCreator =
                    new ZCodeContainer(i)
                    {
                        Header = zCode.Header
                    };
                zCodeSlicedLayersCreator.SetCommands(
                    x.GetCommands() as List<ZCodeCommand>);
                b.SetZCodeDocument(zCodeSlicedLayersCreator);
            }
        }

        /// <summary>
        /// Reads the layer data section into both ResinLayers and OriginalResinLayers and stores
        /// the layer ids. When the first layer's LayerThickness is below 0.001, each layer in both
        /// arrays is given SliceThickness and a display time through KntrRroks5g.
        /// ResinRemovedEmptyLayersHeight is then set.
        /// </summary>
        private static void LoadResinLayers(ZCodeFile a, Context.JobContext b)
        {
            var k = new LayerDataSerializer();
            a.ReadSection<LayerDataSerializer>(k);
            b.ResinLayers = k.GetLayers();
            b.OriginalResinLayers = k.GetLayers();
            b.SetLayerIds(k.GetLayerIds());
            // num is null when there are no layers. A lifted comparison against null is false, so
            // an empty array skips the branch.
            float? num =
                b.ResinLayers.FirstOrDefault()
                    ?.LayerThickness;
            if (num < 0.001)
            {
                var sliceThickness = b.ResinConfiguration.SliceThickness;
                for (var i = 0; i < b.ResinLayers.Length; i++)
                {
                    // The first NumberOfFirstLayers layers use FirstLayerDisplayTime. With 3,
                    // indices 0, 1 and 2 use it, and index 3 onward uses LayerDisplayTime.
                    var obj = i < b.ResinConfiguration.NumberOfFirstLayers
                        ? b.ResinConfiguration.FirstLayerDisplayTime
                        : b.ResinConfiguration.LayerDisplayTime;
                    b.ResinLayers[i].KntrRroks5g(sliceThickness, obj);
                    b.OriginalResinLayers[i].KntrRroks5g(sliceThickness, obj);
                }

                // The first layer's vajrRylcmPR is multiplied by SliceThickness, e.g. 4 × 0.05 =
                // 0.2.
                b.ResinRemovedEmptyLayersHeight = b.ResinLayers.First()
                                                      .vajrRylcmPR *
                                                  sliceThickness;
            }
        }

        /// <summary>
        /// Local clock time with seven fractional-second digits and no time zone offset. The T is
        /// quoted as a literal. In .NET custom formats ":" is the current culture's time separator,
        /// so the text can differ between cultures.
        /// </summary>
        private static string GetTimestamp()
        {
            return DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss.fffffff");
        }
    }
}
