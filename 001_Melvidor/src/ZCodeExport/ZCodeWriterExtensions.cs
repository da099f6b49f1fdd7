/*
 * Reads and writes print archives for filament and resin printers, as extension methods on
 * IPersistable. WriteZCode picks a writer from the printer kind and ZCode type. Each writer builds
 * a metadata header, either reused from the session's export options or built fresh, and then adds
 * the header, layer data, settings JSON and an optional thumbnail to the archive. LoadZCode works
 * in the other direction: it loads a stream, checks the software version and resolves the printer
 * variant. It then fills the session's settings, resin configuration or filament commands from the
 * archive items. The session is the only state the helpers share, and all numbers written as text
 * use a dot as decimal separator.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using App.Slicing.Session;
using BinaryPacking;
using BinaryPayload;
using BufferCommands;
using ByteCommands;
using ChromaKeyImages;
using LayerFormat;
using LayerTableExport;
using LiftScriptExport;
using Messages.Filament;
using MessagePackLayers;
using MetadataBinding;
using NamedBlobs;
using Operations;
using PairCommands;
using Persistence;
using PrintTimeEstimationFactory;
using PrinterCatalog;
using PrinterModelMapping;
using Printing.Models;
using RecordStreams;
using ResinJson;
using SignedConfig;
using SliceData;
using TextMetadata;
using ThirdStrings;
using Validation.Models;
using ZCodeXRecords;
using PrinterCapabilities;
using Melvidor.Configuration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Printers.Enums;
using Melvidor.Printers.JsonSerializationClasses;
using Melvidor.ZCode.Implementation.Calculators;
using Melvidor.ZCode.Implementation.ZCodex;

namespace ZCodeExport
{
    public static class ZCodeWriterExtensions
    {
        /// <summary>
        /// Usage, weight and pause strings are formatted with "F2" against this object, so they
        /// always use a dot, whatever the machine culture. For example, 3.14159 becomes "3.14".
        /// NumberDecimalDigits does not change those results, because every call here passes an
        /// explicit precision.
        /// </summary>
        private static readonly NumberFormatInfo NumberFormat = new NumberFormatInfo
        {
            NumberDecimalSeparator = ".",
            NumberDecimalDigits = 2
        };

        /// <summary>
        /// Resin printers are dispatched on ZCodeType. ZCodeX goes to WriteResinZCodeX, while
        /// ZCodeX2, Zcs3d and AmCoe share WriteResinZCodeX2. A resin printer with any other type
        /// writes nothing. Filament printers go to WriteFilamentZCode. When printFile is given
        /// there, it replaces session.ZCode as the source of the layer records and of the X2 header
        /// fields.
        /// </summary>
        public static void WriteZCode(this IPersistable archive, ISlicingSession session, PrintFile printFile = null)
        {
            if (session.Printer.IsResin)
            {
                switch (session.Printer.ZCodeType)
                {
                    case ZCodeType.ZCodeX:
                        WriteResinZCodeX(archive, session);
                        break;
                    case ZCodeType.ZCodeX2:
                    case ZCodeType.Zcs3d:
                    case ZCodeType.AmCoe:
                        WriteResinZCodeX2(archive, session);
                        break;
                }

                // This return keeps resin sessions out of the filament writer, even when no case
                // above matched.
                return;
            }

            WriteFilamentZCode(archive, session, printFile);
        }

        /// <summary>
        /// Order matters here. The archive must be loaded before any item is read from it. It is
        /// then handed to SetExportOptions, and the writers read their header from
        /// GetExportOptions, so saving the session again reuses this file's header. The version
        /// check and the unknown-printer check both run before the session's printer or settings
        /// are replaced.
        /// </summary>
        public static void LoadZCode(this IPersistable archive, ISlicingSession session, IServiceProvider services, Stream stream, string fileName = "")
        {
            var tabState = session;
            archive.Load(stream);

            tabState.SetExportOptions(archive);

            // This container is created from the ZCode type of the printer that was active before
            // the load. The container returned by GetItem2222 is the one used from here on.
            var zcHeader = new MetadataContainer(tabState.Printer.ZCodeType);
            zcHeader =
                archive.GetItem2222<MetadataContainer>(
                    zcHeader);

            // Both version strings go through SofwareVersionStringToInt before being compared. A
            // file whose version is higher than the running software throws NotSupportedException,
            // with the file's version string as the message. Equal versions pass.
            if (PrintSettings.SofwareVersionStringToInt(tabState.GetAppEnvironment().GetSoftwareVersion()) <
                PrintSettings.SofwareVersionStringToInt(zcHeader.GetMetadata().SoftwareVersion))
            {
                throw new NotSupportedException(zcHeader.GetMetadata().SoftwareVersion);
            }

            // This empty TextResource is the key for reading the settings JSON later on, in both
            // the resin path and the filament path.
            var settingsReaders = new TextResource();

            // Pauses are taken from ZCodeMetadata at this point. For the X2 family they may be
            // replaced further down by the pauses in the additional metadata item.
            if (zcHeader.GetMetadata() is ZCodeMetadata metadata)
            {
                tabState.SetPauses(metadata.Pauses);
            }

            // When the file's printer model id has no profile variant, the session is only flagged
            // as unknown and the method returns. The printer, settings, thumbnail and layers stay
            // as they were. The export options and any pauses set above stay in place.
            if (!services
                .GetRequiredService<ProfileSourceBase>().HasVariant(zcHeader
                    .GetMetadata().PrinterModelEnumId))
            {
                tabState.SetUnknownPrinter(true);
                return;
            }

            // From here on, every branch uses the printer resolved from the file, including its
            // IsResin flag and its ZCodeType. Settings are also reset from that printer's current
            // settings.
            tabState.Printer = (PrinterBase)services
                .GetRequiredService<ProfileSourceBase>().FindVariant(zcHeader.GetMetadata()
                    .PrinterModelEnumId);
            tabState.Settings = tabState.Printer.CurrentSettings();

            // Archives of the X2 family may keep their pauses in a separate additional-metadata
            // item. It is read only when the archive contains one. When present, its pauses
            // replace any set earlier.
            if (tabState.Printer.ZCodeType == ZCodeType.ZCodeX2 ||
                tabState.Printer.ZCodeType == ZCodeType.Zcs3d || tabState.Printer.ZCodeType == ZCodeType.AmCoe)
            {
                var additionalMetadata = new ZCodeX2AdditionalMetadata();
                if (archive.Contains(additionalMetadata))
                {
                    additionalMetadata = archive.GetItem2222<ZCodeX2AdditionalMetadata>(additionalMetadata);
                    tabState.SetPauses(additionalMetadata.Pauses);
                }
            }

            // The bytes of the ChromaKeyImage item become the session thumbnail, for both resin
            // and filament files.
            var firmwareMinVersion = new ChromaKeyImage();
            tabState.SetThumbnail(archive.GetItem2222(firmwareMinVersion).GetImageBytes());

            if (tabState.Printer.IsResin)
            {
                // The settings text is deserialized into the resin report, and every resin
                // configuration value below is read from that report.
                tabState.SetResinReportJson(
                    JsonConvert.DeserializeObject<ResinReportToJson>(
                        archive.GetItem2222(settingsReaders).GetText()));
                // Files without a material id get one looked up by material name in the printer's
                // catalogue entry. The catalogue entry name is the printer model with "Melvidor"
                // removed, compared ignoring case. If no entry or material matches, the id stays
                // null.
                if (string.IsNullOrWhiteSpace(tabState.GetResinReportJson()
                        .MaterialId))
                {
                    tabState.GetResinReportJson().MaterialId = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance
                        .Elements.FirstOrDefault(pm =>
                            string.Equals(pm.Name, tabState.Printer.Model.Replace("Melvidor", string.Empty),
                                StringComparison.OrdinalIgnoreCase))
                        ?.Elements.FirstOrDefault(m => m.Name == tabState.GetResinReportJson().MaterialType)?.Id;
                }

                // internalHeader only supplies the layer thickness. For the X2 family, the header
                // is read again using the ZCode type of the newly resolved printer, because the
                // read above used the previous printer's type. If the metadata is not
                // ZCodeX2Metadata, the thickness keeps the default of a new ResinMetadata. ZCodeX
                // files take the thickness from their ResinMetadataJson item, which
                // WriteResinZCodeX writes.
                var internalHeader = new ResinMetadata();
                if (tabState.Printer.ZCodeType == ZCodeType.ZCodeX2 || tabState.Printer.ZCodeType == ZCodeType.Zcs3d ||
                    tabState.Printer.ZCodeType == ZCodeType.AmCoe)
                {
                    zcHeader = new MetadataContainer(tabState.Printer.ZCodeType);
                    zcHeader = archive.GetItem2222<MetadataContainer>(zcHeader);
                    if (zcHeader.GetMetadata() is ZCodeX2Metadata xMetadata)
                    {
                        internalHeader.LayerThickness = xMetadata.LayerThickness;
                    }
                }
                else
                {
                    var resinHeader = new ResinMetadataJson();
                    internalHeader = archive.GetItem2222(resinHeader).ResinMetadata;
                }

                // The printing profile is found by MaterialId within the same catalogue entry used
                // for the name lookup above. It is null when no entry or material matches.
                var printingProfile = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance.Elements.FirstOrDefault(
                        pm => string.Equals(pm.Name, tabState.Printer.Model.Replace("Melvidor", string.Empty),
                            StringComparison.OrdinalIgnoreCase))
                    ?.Elements.FirstOrDefault(m => m.Id == tabState.GetResinReportJson().MaterialId);

                // The layer-thickness option is chosen from the elements of the default nozzle
                // diameter. An element matches when its ToResinFloat value lies within 0.00001 of
                // the header thickness. For example, a header thickness of 0.05 matches an element
                // whose float is 0.05, despite float rounding. When nothing matches, or there is
                // no default nozzle, the result is null.
                var rperties = tabState.Settings.NozzleDiameters.FirstOrDefault(nd => nd.IsDefault)?.Elements.FirstOrDefault(x =>
                     Math.Abs(x.ToResinFloat() - internalHeader.LayerThickness) < 0.00001);

                tabState.Settings.PrintingProfile = printingProfile;

                tabState.Settings.LayerThickness = rperties;

                // Resin configuration values are copied one by one from the report. Nullable
                // fields become 0 through GetValueOrDefault when they are missing. Integer flags
                // go through Convert.ToBoolean, so any non-zero value turns an option on.
                tabState.ResinConfiguration.SliceThickness = internalHeader.LayerThickness;
                tabState.ResinConfiguration.NumberOfFirstLayers = tabState.GetResinReportJson().BottomLayersCount;
                tabState.ResinConfiguration.BottomLinearTransitionNumber =
                    tabState.GetResinReportJson()
                        .BottomLinearTransitionNumber.GetValueOrDefault();
                tabState.ResinConfiguration.LayerDisplayTime = tabState.GetResinReportJson().LayerExposureTime;
                tabState.ResinConfiguration.FirstLayerDisplayTime = tabState.GetResinReportJson().BottomLayerExposureTime;
                tabState.ResinConfiguration.LayerBlankingTime = tabState.GetResinReportJson().ExposureOffTime;
                tabState.ResinConfiguration.DelayAfterMoveDown = tabState.GetResinReportJson().DelayAfterMoveDown
                    .GetValueOrDefault();
                tabState.ResinConfiguration.DelayMoveCompensation = tabState.GetResinReportJson().DelayMoveCompensation
                    .GetValueOrDefault();
                tabState.ResinConfiguration.LightIntensity = tabState.GetResinReportJson().LightIntensity
                    .GetValueOrDefault();
                tabState.ResinConfiguration.EnableAdditionalSupportDisplayTime =
                    Convert.ToBoolean(tabState.GetResinReportJson().SupportAdditionalExposureEnabled);
                tabState.ResinConfiguration.AdditionalSupportDisplayTime =
                    tabState.GetResinReportJson().SupportAdditionalExposureTime;
                tabState.ResinConfiguration.LiftDistance = tabState.GetResinReportJson().ZLiftDistance;
                tabState.ResinConfiguration.ZLiftFeedRate = tabState.GetResinReportJson().ZLiftFeedRate;
                tabState.ResinConfiguration.FastLiftDistance =
                    tabState.GetResinReportJson().FastZLiftDistance.GetValueOrDefault();
                tabState.ResinConfiguration.FastZLiftFeedRate =
                    tabState.GetResinReportJson()
                        .FastZLiftFeedRate.GetValueOrDefault();
                tabState.ResinConfiguration.FastLiftRetractDistance =
                    tabState.GetResinReportJson()
                        .FastZLiftRetractDistance.GetValueOrDefault();
                tabState.ResinConfiguration.FastZLiftRetractRate =
                    tabState.GetResinReportJson()
                        .FastZLiftRetractRate.GetValueOrDefault();
                tabState.ResinConfiguration.ZLiftRetractRate = tabState.GetResinReportJson().ZLiftRetractRate;
                tabState.ResinConfiguration.EnableWiper = Convert.ToBoolean(tabState.GetResinReportJson().WiperEnabled);
                // A missing WiperEveryNLayer becomes 1 rather than 0. On export, WriteResinZCodeX2
                // writes -1 here whenever the wiper is disabled.
                tabState.ResinConfiguration.WiperEveryNLayer =
                    tabState.GetResinReportJson()
                        .WiperEveryNLayer.GetValueOrDefault(1);
                tabState.ResinConfiguration.WiperSpeed = tabState.GetResinReportJson().WiperSpeed.GetValueOrDefault();
                tabState.ResinConfiguration.AntiAliasing = Convert.ToBoolean(tabState.GetResinReportJson().AntiAliasing);
                tabState.ResinConfiguration.XCorrection = tabState.GetResinReportJson().XCorrection.GetValueOrDefault();
                tabState.ResinConfiguration.YCorrection = tabState.GetResinReportJson().YCorrection.GetValueOrDefault();

                // This must run after ResinConfiguration is filled. LoadResinLayers uses
                // SliceThickness, NumberOfFirstLayers and the display times for layers that carry
                // no thickness.
                LoadResinLayers(archive, tabState);

                return;
            }

            // Filament path: the same settings text is read as a ReportToJson, and a missing
            // material id is resolved by name in the same way as for resin.
            tabState.SetReportJson(
                JsonConvert.DeserializeObject<ReportToJson>(archive.GetItem2222(settingsReaders).GetText()));

            if (string.IsNullOrWhiteSpace(tabState.GetReportJson().MaterialId))
            {
                tabState.GetReportJson().MaterialId = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance.Elements.FirstOrDefault(pm =>
                        string.Equals(pm.Name, tabState.Printer.Model.Replace("Melvidor", string.Empty),
                            StringComparison.OrdinalIgnoreCase))
                    ?.Elements.FirstOrDefault(m => m.Name == tabState.GetReportJson().MaterialType)?.Id;
            }

            // FillSettings runs before LoadFilamentCommands, so the PrintingProfile passed next is
            // the one FillSettings left in Settings.
            tabState.GetReportJson().FillSettings(tabState.Settings, tabState.IsVersionNewer,
                zcHeader.GetMetadata().SoftwareVersion);
            LoadFilamentCommands(archive, tabState, tabState.Settings.PrintingProfile, zcHeader);

            // Switchable printers are enabled or disabled depending on whether the loaded settings
            // use soluble support.
            if (tabState.Printer is PrinterCapabilities.ISwitchable printerModel)
            {
                printerModel.SetEnabled(tabState.Settings.SolubleSupportEnabled());
            }
        }

        /// <summary>
        /// zCode is printFile when one is given, otherwise session.ZCode. It feeds the record
        /// collection and the fields of a fresh X2 header. Print time, materials, bounds, usages,
        /// the ZCodeX header and the reused header's command count still read session.ZCode.
        /// </summary>
        private static void WriteFilamentZCode(IPersistable archive, ISlicingSession session, PrintFile printFile = null)
        {
            var zCode = printFile ?? session.ZCode;
            var additionalMetadata = new ZCodeX2AdditionalMetadata();
            MetadataContainer zHeader;

            // With export options, the header from the previously loaded archive is reused.
            // Software version, print time, materials, bounds, command count, usages, pauses and,
            // when unset, the nozzle diameter are refreshed. LoadAndPrepareConfig is called before
            // the header is read.
            if (session.GetExportOptions() != null)
            {
                zHeader = new MetadataContainer(session.Printer.ZCodeType);

                session.Settings.LoadAndPrepareConfig();
                zHeader = session.GetExportOptions().GetItem2222(zHeader);
                zHeader.GetMetadata().SoftwareVersion = session.GetAppEnvironment().GetSoftwareVersion();
                zHeader.GetMetadata().PrintTime = session.ZCode.Header.GetPrintTime();

                // The reused metadata is either ZCodeX2Metadata, whose materials carry grams, or
                // it is cast to ZCodeMetadata. Any other metadata type throws InvalidCastException
                // at that cast.
                var metadata = zHeader.GetMetadata() as ZCodeX2Metadata;
                if (metadata != null)
                {
                    metadata.Materials = GetMaterialsX2(session);
                }
                else
                {
                    ((ZCodeMetadata)zHeader.GetMetadata()).Materials = GetMaterials(session);
                }

                zHeader.GetMetadata().PrintBoundingBox = GetPrintBoundingBox(session);
                zHeader.GetMetadata().CommandCount = session.ZCode.GetLayers().Count;

                // X2 metadata keeps usages and pauses in the additional-metadata item, not in the
                // header. That item is added to the archive only for ZCodeX2.
                if (metadata != null)
                {
                    additionalMetadata.MaterialUsages = GetMaterialUsagesX2(session);
                    additionalMetadata.Pauses = BuildPauses(session);
                }
                else
                {
                    var zXMetaTemp = (ZCodeMetadata)zHeader.GetMetadata();
                    zXMetaTemp.MaterialUsages = GetMaterialUsages(session);
                    zXMetaTemp.Pauses = BuildPauses(session);
                }

                // A nozzle diameter below 0.0001 is treated as unset. It is then taken from the
                // first space-separated word of the default nozzle diameter's name, so "0.4 mm"
                // gives 0.4. With no default nozzle or an unparsable word, TryParse leaves 0.
                if (zHeader.GetMetadata().NozzleDiameter < 0.0001)
                {
                    var nozzleDiameter = session.Settings.NozzleDiameters.FirstOrDefault(nd => nd.IsDefault)?.Name
                        .Split(' ').First();
                    // TryParse here uses the invariant culture, like the parse of the layer
                    // thickness below.
                    float.TryParse(nozzleDiameter, NumberStyles.Float, CultureInfo.InvariantCulture, out var parsedDiameter);

                    zHeader.GetMetadata().NozzleDiameter = parsedDiameter;
                }
            }
            else
            {
                // Without export options, a fresh header is built. ZCodeX keeps pauses and
                // material usages inside the header. ZCodeX2 puts them in additionalMetadata
                // instead. Any other type, including Zcs3d and AmCoe, throws
                // ArgumentOutOfRangeException.
                switch (session.Printer.ZCodeType)
                {
                    case ZCodeType.ZCodeX:
                        var bCodeHeader = new ZCodeMetadata
                        {
                            ZCodexVersion = "010003",
                            SoftwareVersion = session.GetAppEnvironment().GetSoftwareVersion(),
                            MinFirmwareVersion =
                                $"{session.ZCode.Header.GetMinFirmwareMajor()}.{session.ZCode.Header.GetMinFirmwareMinor()}.{session.ZCode.Header.GetMinFirmwarePatch()}",
                            PrinterModelEnumId = session.ZCode.Header.GetHardwareVersion(),
                            PrinterName = session.Printer.Model,
                            PrintTime = session.ZCode.Header.GetPrintTime(),
                            Materials = GetMaterials(session),
                            HeatbedTemperature = session.Configuration.TempBed,
                            ChamberTemperature = session.Configuration.TempChamber,
                            PrintBoundingBox = GetPrintBoundingBox(session),
                            CommandCount = session.ZCode.GetLayers().Count,
                            Pauses = BuildPauses(session),
                            MaterialUsages = GetMaterialUsages(session),
                            NozzleDiameter = session.Settings.Configuration.NozzleDiameter
                        };

                        zHeader = new MetadataContainer(bCodeHeader);
                        break;
                    case ZCodeType.ZCodeX2:
                        // Each write gets a new upper-case PrintId. LayerThickness is parsed from
                        // the first word of the thickness option's name, so "0.2 mm" gives 0.2,
                        // and a non-numeric word throws FormatException. TotalLayersCount counts
                        // the records whose Version is 16.
                        var x2Header = new ZCodeX2Metadata
                        {
                            PrintId = Guid.NewGuid().ToString().ToUpper(),
                            ZCodexVersion = "010003",
                            SoftwareVersion = session.GetAppEnvironment().GetSoftwareVersion(),
                            MinFirmwareVersion =
                                $"{zCode.Header.GetMinFirmwareMajor()}.{zCode.Header.GetMinFirmwareMinor()}.{zCode.Header.GetMinFirmwarePatch()}",
                            PrinterModelEnumId = zCode.Header.GetHardwareVersion(),
                            PrinterName = session.Printer.Model,
                            PrintTime = zCode.Header.GetPrintTime(),
                            Materials = GetMaterialsX2(session),
                            HeatbedTemperature = session.Configuration.TempBed,
                            ChamberTemperature = session.Configuration.TempChamber,
                            PrintBoundingBox = GetPrintBoundingBox(session),
                            CommandCount = zCode.GetLayers().Count,
                            NozzleDiameter = session.Settings.Configuration.NozzleDiameter,
                            LayerThickness = float.Parse(session.Settings.LayerThickness.Name.Split(' ')[0], CultureInfo.InvariantCulture),
                            TotalLayersCount = zCode.GetLayers().Where(c => c.Version == 16)
                                .ToList().Count,
                            Timestamp = GetTimestamp()
                        };
                        additionalMetadata.MaterialUsages = GetMaterialUsagesX2(session);
                        additionalMetadata.Pauses = BuildPauses(session);

                        zHeader = new MetadataContainer(x2Header);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(session.Printer.ZCodeType), session.Printer.ZCodeType,
                            null);
                }
            }

            // Items are added in this order: header, then additional metadata (ZCodeX2 only),
            // layer records, an optional ZCodeXRecordCollection, the signed configuration, the
            // report JSON, an optional thumbnail and optional UIBED.dat bytes.
            var firmwareMinVersion = new RecordCollection(zCode.GetLayers());
            var lowLevelCommandsFooter = new SignedConfiguration(session.Configuration);
            var configJson = new TextResource(JsonConvert.SerializeObject(session.GetReportJson()));

            archive.AddItem(zHeader);

            if (session.Printer.ZCodeType == ZCodeType.ZCodeX2)
                archive.AddItem(additionalMetadata);

            archive.AddItem(firmwareMinVersion);

            // Because && binds tighter than ||, this reads as (document set and more than one
            // replicate vector) or no replicate vectors at all. The inner check then adds the
            // second collection only when the document is a different object from zCode.
            if (session.GetZCodeDocument() != null && session.ReplicateMoveVectors.Length > 1 || session.ReplicateMoveVectors.Length == 0)
            {
                // LoadFilamentCommands sets the document to the same PrintFile as ZCode unless the
                // archive held a ZCodeXRecordCollection. A plain reload followed by a save
                // therefore writes no second collection.
                if (session.GetZCodeDocument() != zCode)
                {
                    var slcHeader = new ZCodeXRecordCollection(session.GetZCodeDocument()?.GetLayers());
                    archive.AddItem(slcHeader);
                }
            }

            archive.AddItem(lowLevelCommandsFooter);
            archive.AddItem(configJson);

            if (session.GetThumbnail() != null)
            {
                // When the session is export-ready, an empty image is filled through FromBytes
                // with the thumbnail bytes. Otherwise the image is built from the thumbnail
                // together with the number of replicate vectors.
                var gyroStatus = session.GetIsExportReady()
                    ? new ChromaKeyImage()
                    : new ChromaKeyImage(session.GetThumbnail(),
                        session.ReplicateMoveVectors.Length);
                if (session.GetIsExportReady())
                    gyroStatus.FromBytes(session.GetThumbnail());
                archive.AddItem(gyroStatus);
            }

            // These bytes are the ones LoadFilamentCommands reads from the same "UIBED.dat" entry.
            // They are written back under that name.
            if (session.GetExportData() != null)
                archive.AddItem("UIBED.dat", session.GetExportData());
        }

        /// <summary>
        /// With a ThirdStringTable encoder, up to two materials are returned. The primary id is the
        /// part of PrintingProfile.Id before the first '_'. For example, "12_x" gives 12 and the
        /// name is taken from the profile name the same way, so "pla_basic" gives "PLA". An id
        /// above 100, such as "205_x", gives id 128 and the name "CUSTOMER".
        /// </summary>
        private static Material[] GetMaterials(ISlicingSession session)
        {
            if (session.Printer.Encoder() is ThirdStringTable)
            {
                var materials = new List<Material>();
                var extruder1Intenalid = int.Parse(session.Settings.PrintingProfile.Id.Split('_')[0]);
                materials.Add(new Material
                {
                    ExtruderType = session.Printer.Encoder()[0],
                    Id = extruder1Intenalid > 100 ? 128 : extruder1Intenalid,
                    Name = extruder1Intenalid > 100 ? "CUSTOMER" : session.Settings.PrintingProfile.Name.ToUpper().Split('_')[0],
                    Usage = session.ZCode.Header.GetMaterialUsage(),
                    Temperature = session.Configuration.TempExtruder
                });
                // A support material is added only for the two listed material-group ids. Its id
                // is SupportId, and its name is looked up in SupportMaterials under that id. When
                // the primary id is above 100, the support entry gets id 127 and "CUSTOMER"
                // instead.
                if (new[] { "SOLUBLE_SUPPORT", "UNSYNCRONSUPPORT" }.Contains(session.Settings.MaterialGroup.Id))
                {
                    var extruder2Intenalid = int.Parse(session.Settings.PrintingProfile.SupportId);
                    materials.Add(
                        new Material
                        {
                            ExtruderType = session.Printer.Encoder()[1],
                            Id = extruder1Intenalid > 100 ? 127 : extruder2Intenalid,
                            Name = extruder1Intenalid > 100 ? "CUSTOMER" : session.Settings.SupportMaterials[extruder2Intenalid],
                            Usage = session.ZCode.Header.GetSupportUsage(),
                            Temperature = session.Configuration.SupportTempExtruder
                        });
                }

                return materials.ToArray();
            }

            // Other encoders get a single material. Its Id parses the whole profile id, while the
            // CUSTOMER test uses only the part before '_'.
            return new[]
            {
                new Material
                {
                    ExtruderType = session.Printer.Encoder()[0],
                    Id = int.Parse(session.Settings.PrintingProfile.Id),
                    Name = int.Parse(session.Settings.PrintingProfile.Id.Split('_')[0]) > 100
                        ? "CUSTOMER"
                        : session.Settings.PrintingProfile.Name.ToUpper().Split('_')[0],
                    Usage = session.ZCode.Header.GetMaterialUsage(),
                    Temperature = session.Configuration.TempExtruder
                }
            };
        }

        /// <summary>
        /// Same rules as GetMaterials, with UsageGrams added from the report's MaterialWeight and
        /// SupportWeight. Each is formatted "F2" with a dot, so 12.5 becomes "12.50".
        /// </summary>
        private static MaterialX2[] GetMaterialsX2(ISlicingSession session)
        {
            if (session.Printer.Encoder() is ThirdStringTable)
            {
                var materials = new List<MaterialX2>();
                var extruder1Intenalid = int.Parse(session.Settings.PrintingProfile.Id.Split('_')[0]);
                materials.Add(new MaterialX2
                {
                    ExtruderType = session.Printer.Encoder()[0],
                    Id = extruder1Intenalid > 100 ? 128 : extruder1Intenalid,
                    Name = extruder1Intenalid > 100 ? "CUSTOMER" : session.Settings.PrintingProfile.Name.ToUpper().Split('_')[0],
                    Usage = session.ZCode.Header.GetMaterialUsage(),
                    UsageGrams = session.GetReportJson().MaterialWeight.ToString("F2", NumberFormat),
                    Temperature = session.Configuration.TempExtruder
                });
                if (new[] { "SOLUBLE_SUPPORT", "UNSYNCRONSUPPORT" }.Contains(session.Settings.MaterialGroup.Id))
                {
                    var extruder2Intenalid = int.Parse(session.Settings.PrintingProfile.SupportId);
                    materials.Add(
                        new MaterialX2
                        {
                            ExtruderType = session.Printer.Encoder()[1],
                            Id = extruder1Intenalid > 100 ? 127 : extruder2Intenalid,
                            Name = extruder1Intenalid > 100 ? "CUSTOMER" : session.Settings.SupportMaterials[extruder2Intenalid],
                            Usage = session.ZCode.Header.GetSupportUsage(),
                            UsageGrams = session.GetReportJson().SupportWeight.ToString("F2", NumberFormat),
                            Temperature = session.Configuration.SupportTempExtruder
                        });
                }

                return materials.ToArray();
            }

            return new[]
            {
                new MaterialX2
                {
                    ExtruderType = session.Printer.Encoder()[0],
                    Id = int.Parse(session.Settings.PrintingProfile.Id),
                    Name = int.Parse(session.Settings.PrintingProfile.Id.Split('_')[0]) > 100
                        ? "CUSTOMER"
                        : session.Settings.PrintingProfile.Name.ToUpper().Split('_')[0],
                    Usage = session.ZCode.Header.GetMaterialUsage(),
                    UsageGrams = session.GetReportJson().MaterialWeight.ToString("F2", NumberFormat),
                    Temperature = session.Configuration.TempExtruder
                }
            };
        }

        /// <summary>
        /// Filament sessions, and any session without a resin profile, take bounds from ZCode.
        /// Resin sessions use the resin profile bounds with Min.Z forced to 0. Coordinates are
        /// multiplied by 1000 and truncated toward zero by the long cast. For example, 12.3456
        /// becomes 12345 and -0.0005 becomes 0.
        /// </summary>
        private static PrintBoundingBox GetPrintBoundingBox(ISlicingSession session)
        {
            if (session.GetResinProfile() is null || !session.Printer.IsResin)
            {
                var tmp = session.ZCode.GetBounds(null, false, false, session.GetAppEnvironment().IsDatabaseAccessible());

                return new PrintBoundingBox
                {
                    MinX = (long)(tmp.Min.X * 1000),
                    MinY = (long)(tmp.Min.Y * 1000),
                    MinZ = (long)(tmp.Min.Z * 1000),
                    MaxX = (long)(tmp.Max.X * 1000),
                    MaxY = (long)(tmp.Max.Y * 1000),
                    MaxZ = (long)(tmp.Max.Z * 1000)
                };
            }
            else
            {
                var bBox = session.GetResinProfile().GetBounds();
                bBox.Min.Z = 0;
                return new PrintBoundingBox
                {
                    MinX = (long)(bBox.Min.X * 1000),
                    MinY = (long)(bBox.Min.Y * 1000),
                    MinZ = (long)(bBox.Min.Z * 1000),
                    MaxX = (long)(bBox.Max.X * 1000),
                    MaxY = (long)(bBox.Max.Y * 1000),
                    MaxZ = (long)(bBox.Max.Z * 1000)
                };
            }
        }

        /// <summary>
        /// Without a resin profile, the session's pauses (for example, those set on load) are
        /// returned, or an empty array when there are none. With a profile, each paused layer index
        /// is matched to the first layer with that index, and indices without a layer are skipped.
        /// Time is the layer feed rate truncated to a long. Material is the Material entry's second
        /// coefficient formatted "F2".
        /// </summary>
        private static Pause[] BuildPauses(ISlicingSession session)
        {
            var pauses = new List<Pause>();
            if (session.GetResinProfile() is null)
            {
                return session.GetPauses() ?? pauses.ToArray();
            }
            foreach (var layerNumber in session.GetResinProfile().GetPausedLayerList())
            {
                var progress = session.GetResinProfile().GetLayers().FirstOrDefault(l =>
                    l.GetLayerIndex() == layerNumber);
                if (progress != null)
                {
                    pauses.Add(new Pause
                    {
                        Time = (long)progress.GetFeedRate(),
                        Material = progress.GetFilamentSettings()[FilamentType.Material].GetCoefficient2()
                            .ToString("F2", NumberFormat),
                        LayerNumber = layerNumber
                    });
                }
            }
            return pauses.ToArray();
        }

        /// <summary>
        /// Records with Version 11 are cast to FilamentUsageMessage, so a record of another type
        /// with that version would throw InvalidCastException. Each record gives a percentage and a
        /// usage string. The usage is empty when the record has no Material entry.
        /// </summary>
        private static MaterialUsage[] GetMaterialUsages(ISlicingSession session) => session.ZCode.GetLayers()
            .Where(c => c.Version == 11).Cast<FilamentUsageMessage>().ToList().ConvertAll(progress =>
                new MaterialUsage
                {
                    Percentage = progress.Progress,
                    Usage = progress.GetUsageByFilament().ContainsKey(FilamentType.Material)
                        ? progress.GetUsageByFilament()[FilamentType.Material].ToString("F2", NumberFormat)
                        : string.Empty
                }).ToArray();

        /// <summary>
        /// Same selection as GetMaterialUsages, with a SupportUsage string added. It is empty when
        /// the record has no Support entry.
        /// </summary>
        private static MaterialUsageX2[] GetMaterialUsagesX2(ISlicingSession session) => session.ZCode.GetLayers()
            .Where(c => c.Version == 11).Cast<FilamentUsageMessage>().ToList().ConvertAll(progress =>
                new MaterialUsageX2
                {
                    Percentage = progress.Progress,
                    UsageGrams = progress.GetUsageByFilament().ContainsKey(FilamentType.Material)
                        ? progress.GetUsageByFilament()[FilamentType.Material].ToString("F2", NumberFormat)
                        : string.Empty,
                    SupportUsage = progress.GetUsageByFilament().ContainsKey(FilamentType.Support)
                        ? progress.GetUsageByFilament()[FilamentType.Support].ToString("F2", NumberFormat)
                        : string.Empty,
                }).ToArray();

        /// <summary>
        /// Print time is the last layer's feed rate rounded with Math.Round, so 3600.6 gives 3601.
        /// At least one layer must exist. The material id comes from parsing the whole
        /// PrintingProfile.Id as an integer.
        /// </summary>
        private static void WriteResinZCodeX2(IPersistable archive, ISlicingSession session)
        {
            int roundPrecision;
            var lastLayer = (int)Math.Round(session.GetResinProfile().GetLayers()[session.GetResinProfile().GetLayers().Count - 1]
                .GetFeedRate());
            var additional = int.Parse(session.Settings.PrintingProfile.Id);
            MetadataContainer zCodeXHeader;

            // Only layers flagged Pause become pauses. Their time is the feed rate truncated to an
            // int.
            var pauses = session.GetResinProfile().GetLayers().Where(l => l.Pause).Select((l, i) =>
                new Pause
                {
                    LayerNumber = l.GetLayerIndex(),
                    Time = (int)l.GetFeedRate()
                }).ToArray();

            roundPrecision = 2;
            // Only layers with a non-negative index are listed. Each gets the first filament
            // setting's third coefficient, rounded to two places. TotalLayersCount below is the
            // layer count minus one.
            var resinMetaLayers = session.GetResinProfile().GetLayers().Where(l => l.GetLayerIndex() >= 0).Select(l =>
                new ResinMetaLayer
                {
                    Layer = l.GetLayerIndex(),
                    UsedMaterialVolume = Math.Round(
                        l.GetFilamentSettings().First().Value.GetCoefficient3(), roundPrecision)
                }).ToArray();

            // AdditionalSupportLayerTime is 0 when additional support exposure is off, and
            // WiperEveryNLayer is -1 when the wiper is off. DisableSettingsChanges is true when
            // ResinLayers hold more than one distinct thickness, for example 0.05 and 0.1.
            var configData = new ConfigData
            {
                LayerTime = session.ResinConfiguration.LayerDisplayTime,
                BottomLayersTime = session.ResinConfiguration.FirstLayerDisplayTime,
                AdditionalSupportLayerTime = session.ResinConfiguration.EnableAdditionalSupportDisplayTime
                    ? session.ResinConfiguration.AdditionalSupportDisplayTime
                    : 0,
                BottomLayersNumber = session.ResinConfiguration.NumberOfFirstLayers,
                BottomLinearTransitionNumber = session.ResinConfiguration.BottomLinearTransitionNumber,
                BlankingLayerTime = session.ResinConfiguration.LayerBlankingTime,
                DelayAfterMoveDown = session.ResinConfiguration.DelayAfterMoveDown,
                DelayMoveCompensation = session.ResinConfiguration.DelayMoveCompensation,
                WiperEveryNLayer = session.ResinConfiguration.EnableWiper ? session.ResinConfiguration.WiperEveryNLayer : -1,
                WiperSpeed = session.ResinConfiguration.WiperSpeed,
                DisableSettingsChanges = session.ResinLayers.Select(x => x.LayerThickness).Distinct().Count() > 1
            };

            // A reused header always gets a new software version and print time. The X2 fields are
            // refreshed only when the metadata is ZCodeX2Metadata, and each write then gets a new
            // PrintId and Guid. The third coefficient of the last layer feeds the volume totals,
            // and the second coefficient feeds the weight totals.
            if (session.GetExportOptions() != null)
            {
                zCodeXHeader = new MetadataContainer(session.Printer.ZCodeType);
                zCodeXHeader = session.GetExportOptions().GetItem2222(zCodeXHeader);
                zCodeXHeader.GetMetadata().SoftwareVersion = session.GetAppEnvironment().GetSoftwareVersion();
                zCodeXHeader.GetMetadata().PrintTime = lastLayer;

                if (zCodeXHeader.GetMetadata() is ZCodeX2Metadata zCodeX2Metadata)
                {
                    zCodeX2Metadata.PrintId = Guid.NewGuid().ToString().ToUpper();
                    zCodeX2Metadata.Guid = Guid.NewGuid().ToString().ToUpper();
                    zCodeX2Metadata.LayerThickness = session.Settings.LayerThickness.ToResinFloat();
                    zCodeX2Metadata.TotalMaterialVolumeUsed = Math.Round(
                        session.GetResinProfile().GetLayers().Last().GetFilamentSettings().First().Value.GetCoefficient3(),
                        roundPrecision);
                    zCodeX2Metadata.TotalMaterialWeightUsed = Math.Round(
                        session.GetResinProfile().GetLayers().Last().GetFilamentSettings().First().Value.GetCoefficient2(),
                        roundPrecision);
                    zCodeX2Metadata.TotalLayersCount = session.GetResinProfile().GetLayers().Count - 1;
                    zCodeX2Metadata.ResinMetadata = configData;
                    zCodeX2Metadata.PrintBoundingBox = GetPrintBoundingBox(session);
                    zCodeX2Metadata.Timestamp = GetTimestamp();
                }
            }
            else
            {
                // In a fresh header, a profile id above 100 gives material id 7 and "CUSTOMER" for
                // both Name and ShortName. Usage rounds the last volume up, so 12.01 gives 13.
                // UsageGrams is rounded and then printed invariantly without padding, so 8.40
                // gives "8.4" rather than "8.40".
                var metadata = new ZCodeX2Metadata
                {
                    ZCodexVersion = "010003",
                    SoftwareVersion = session.GetAppEnvironment().GetSoftwareVersion(),
                    MinFirmwareVersion =
                        $"{session.ZCode.Header.GetMinFirmwareMajor()}.{session.ZCode.Header.GetMinFirmwareMinor()}.{session.ZCode.Header.GetMinFirmwarePatch()}",
                    PrinterModelEnumId = session.Printer.HardwareVersion,
                    PrinterName = session.Printer.Model,
                    PrintTime = lastLayer,
                    Materials = new[]
                    {
                        new MaterialX2
                        {
                            Id = additional > 100 ? 7 : additional,
                            ExtruderType = session.Printer.Encoder()[0],
                            Name = additional > 100 ? "CUSTOMER" : session.Settings.PrintingProfile.Name.ToUpper(),
                            ShortName = additional > 100 ? "CUSTOMER" : session.Settings.PrintingProfile.ShortName.ToUpper(),
                            Usage = (int)Math.Ceiling(session.GetResinProfile().GetLayers().Last().GetFilamentSettings().First().Value
                                .GetCoefficient3()),
                            UsageGrams = Math.Round(
                                session.GetResinProfile().GetLayers().Last().GetFilamentSettings().First().Value.GetCoefficient2(),
                                roundPrecision).ToString(CultureInfo.InvariantCulture)
                        }
                    },
                    PrintId = Guid.NewGuid().ToString().ToUpper(),
                    Guid = Guid.NewGuid().ToString().ToUpper(),
                    LayerThickness = session.Settings.LayerThickness.ToResinFloat(),
                    TotalMaterialVolumeUsed = Math.Round(
                        session.GetResinProfile().GetLayers().Last().GetFilamentSettings().First().Value.GetCoefficient3(),
                        roundPrecision),
                    TotalMaterialWeightUsed = Math.Round(
                        session.GetResinProfile().GetLayers().Last().GetFilamentSettings().First().Value.GetCoefficient2(),
                        roundPrecision),
                    TotalLayersCount = session.GetResinProfile().GetLayers().Count - 1,
                    ResinMetadata = configData,
                    PrintBoundingBox = GetPrintBoundingBox(session),
                    Timestamp = GetTimestamp()
                };

                zCodeXHeader = new MetadataContainer(metadata);
            }

            // Resin X2 archives keep per-layer volumes and pauses here. MaterialUsages is left
            // null.
            var additionalMetadata = new ZCodeX2AdditionalMetadata
            {
                Layers = resinMetaLayers,
                MaterialUsages = null,
                Pauses = pauses
            };

            // The layer table is written into memory from the print notes, resin layers and
            // configuration. Its bytes are stored as a RawDataFile.
            byte[] resinData;
            using (var ms = new MemoryStream())
            {
                LayerTableWriter.WriteLayerTable(ms, session.GetPrintNotes(), session.ResinLayers,
                    session.ResinConfiguration);
                resinData = ms.ToArray();
            }

            // Each operation adds one or two blobs named layer{n}.1bit. Model and Support use
            // Position. ModelAndSupport adds two blobs: the first data at Position and the second
            // at Cursor. Only element [0] of each data set is stored, and other kinds add nothing.
            // Every element of the print notes is cast to Operation.
            var layerImages = new List<NamedBlob>(session.ResinLayers.Length);
            foreach (Operation result in session.GetPrintNotes())
            {
                switch (result.Kind())
                {
                    case LayerKind.Model:
                        layerImages.Add(new NamedBlob(
                            $"layer{((ByteOperation)result).Position()}.1bit", ((ByteOperation)result).Data()[0]
                                .ToArray()));
                        break;
                    case LayerKind.ModelAndSupport:
                        layerImages.Add(new NamedBlob(
                            $"layer{((PairOperation)result).Position()}.1bit", ((PairOperation)result).FirstData()[0]
                                .ToArray()));

                        layerImages.Add(new NamedBlob(
                            $"layer{((PairOperation)result).Cursor()}.1bit", ((PairOperation)result).SecondData()[0]
                                .ToArray()));
                        break;
                    case LayerKind.Support:
                        layerImages.Add(new NamedBlob(
                            $"layer{((BufferOperation)result).Position()}.1bit", ((BufferOperation)result).Payload()[0].ToArray()));
                        break;
                }
            }

            // The X2 archive order is: header, additional metadata, raw layer table, layer images,
            // the LayerBundle with the paused layer list, optional thumbnail, and settings JSON.
            var externalSettingsJson = new TextResource(JsonConvert.SerializeObject(session.GetResinReportJson()));

            archive.AddItem(zCodeXHeader);
            archive.AddItem(additionalMetadata);

            archive.AddItem(new RawDataFile(resinData));

            foreach (var layerImage in layerImages)
                archive.AddItem(layerImage);

            archive.AddItem(new LayerBundle(session.ResinLayers, session.GetResinProfile().GetPausedLayerList()));

            if (session.GetThumbnail() != null)
            {
                var gyro = new ChromaKeyImage(session.GetThumbnail(),
                    session.ReplicateMoveVectors.Length);
                archive.AddItem(gyro);
            }
            archive.AddItem(externalSettingsJson);
        }

        /// <summary>
        /// Print time is the last layer's feed rate truncated by an int cast, so 3600.6 gives 3600.
        /// With export options, only the software version and print time of the reused header
        /// change. A fresh header carries one material with only extruder type and name. All resin
        /// details go into a ResinMetadataJson item instead.
        /// </summary>
        private static void WriteResinZCodeX(IPersistable archive, ISlicingSession session)
        {
            int roundPrecision;
            var printTime = session.GetResinProfile().GetLayers()[session.GetResinProfile().GetLayers().Count - 1].GetFeedRate();
            var additional = int.Parse(session.Settings.PrintingProfile.Id);

            MetadataContainer headerToSave;
            if (session.GetExportOptions() != null)
            {
                var zCodeXHeader = new MetadataContainer(ZCodeType.ZCodeX);
                zCodeXHeader = session.GetExportOptions().GetItem2222(zCodeXHeader);
                zCodeXHeader.GetMetadata().SoftwareVersion = session.GetAppEnvironment().GetSoftwareVersion();
                zCodeXHeader.GetMetadata().PrintTime = (int)printTime;
                headerToSave = zCodeXHeader;
            }
            else
            {
                var metadata = new ZCodeMetadata
                {
                    ZCodexVersion = "010003",
                    SoftwareVersion = session.GetAppEnvironment().GetSoftwareVersion(),
                    MinFirmwareVersion =
                        $"{session.ZCode.Header.GetMinFirmwareMajor()}.{session.ZCode.Header.GetMinFirmwareMinor()}.{session.ZCode.Header.GetMinFirmwarePatch()}",
                    PrinterModelEnumId = session.Printer.HardwareVersion,
                    PrinterName = session.Printer.Model,
                    PrintTime = (int)printTime,
                    Materials = new[]
                    {
                        new Material
                        {
                            ExtruderType = session.Printer.Encoder()[0],
                            Name = additional > 100 ? "CUSTOMER" : session.Settings.PrintingProfile.Name.ToUpper()
                        }
                    }
                };
                headerToSave = new MetadataContainer(metadata);
            }

            // Pauses come from layers flagged Pause, with the feed rate truncated to whole units
            // for TimeToPause.
            var pauses = session.GetResinProfile().GetLayers().Where(l => l.Pause).ToArray()
                .Select((l, i) => new ResinMetaPause { LayerNumber = l.GetLayerIndex(), TimeToPause = (int)l.GetFeedRate() }).ToArray();

            roundPrecision = 2;
            var layers = session.GetResinProfile().GetLayers().Where(l => l.GetLayerIndex() >= 0).Select(l =>
                new ResinMetaLayer
                {
                    Layer = l.GetLayerIndex(),
                    UsedMaterialVolume = Math.Round(
                        l.GetFilamentSettings().First().Value.GetCoefficient3(),
                        roundPrecision)
                }).ToArray();

            // LoadZCode reads this block back through ResinMetadataJson for ZCodeX files and takes
            // its LayerThickness from it. The material id is 7 and the names are "CUSTOMER" for
            // profile ids above 100.
            var metadataResinData = new ResinMetadata
            {
                Guid = Guid.NewGuid().ToString().ToUpper(),
                Material = additional > 100 ? "CUSTOMER" : session.Settings.PrintingProfile.ShortName.ToUpper(),
                MaterialId = additional > 100 ? 7 : additional,
                LayerThickness = session.Settings.LayerThickness.ToResinFloat(),
                PrintTime = (int)printTime,
                LayerTime = session.ResinConfiguration.LayerDisplayTime,
                BottomLayersTime = session.ResinConfiguration.FirstLayerDisplayTime,
                BottomLayersNumber = session.ResinConfiguration.NumberOfFirstLayers,
                BlankingLayerTime = session.ResinConfiguration.LayerBlankingTime,
                AdditionalSupportLayerTime = session.ResinConfiguration.EnableAdditionalSupportDisplayTime
                    ? session.ResinConfiguration.AdditionalSupportDisplayTime
                    : 0,
                TotalLayersCount = session.GetResinProfile().GetLayers().Count - 1,
                TotalMaterialVolumeUsed = Math.Round(
                    session.GetResinProfile().GetLayers().Last().GetFilamentSettings().First().Value.GetCoefficient3(),
                    roundPrecision),
                TotalMaterialWeightUsed = Math.Round(
                    session.GetResinProfile().GetLayers().Last().GetFilamentSettings().First().Value.GetCoefficient2(),
                    roundPrecision),
                DisableSettingsChanges = session.ResinLayers.Select(x => x.LayerThickness).Distinct().Count() > 1,
                Pauses = pauses,
                Layers = layers
            };

            // ZCodeX uses LiftScriptWriter, where X2 uses LayerTableWriter, over the same notes,
            // layers and configuration.
            byte[] resinData;
            using (var ms = new MemoryStream())
            {
                LiftScriptWriter.WriteLiftScript(ms, session.GetPrintNotes(), session.ResinLayers,
                    session.ResinConfiguration);
                resinData = ms.ToArray();
            }

            // Blob naming follows the same rules as the X2 writer, but each data element [0] is
            // passed as it is rather than through ToArray.
            var layerImages = new List<NamedBlob>(session.ResinLayers.Length);
            foreach (Operation result in session.GetPrintNotes())
            {
                switch (result.Kind())
                {
                    case LayerKind.Model:
                        layerImages.Add(new NamedBlob(
                            $"layer{((ByteOperation)result).Position()}.1bit", ((ByteOperation)result).Data()
                                [0]));
                        break;
                    case LayerKind.ModelAndSupport:
                        layerImages.Add(new NamedBlob(
                            $"layer{((PairOperation)result).Position()}.1bit", ((PairOperation)result).FirstData()
                                [0]));
                        layerImages.Add(new NamedBlob(
                            $"layer{((PairOperation)result).Cursor()}.1bit", ((PairOperation)result).SecondData()[0])
                        );
                        break;
                    case LayerKind.Support:
                        layerImages.Add(new NamedBlob(
                            $"layer{((BufferOperation)result).Position()}.1bit", ((BufferOperation)result).Payload()[0]));
                        break;
                }
            }

            // This LayerBundle is the item LoadResinLayers reads back to restore the resin layers.
            var resinInternalMetadata = new ResinMetadataJson(metadataResinData);
            var forceAdditionalSmoothingFooter = new LayerBundle(session.ResinLayers, session.GetResinProfile().GetPausedLayerList());
            var externalSettingsJson = new TextResource(JsonConvert.SerializeObject(session.GetResinReportJson()));

            // The ZCodeX archive order is: header, raw lift script, layer images, layer bundle,
            // optional thumbnail, settings JSON, and resin metadata JSON.
            archive.AddItem(headerToSave);

            archive.AddItem(new RawDataFile(resinData));

            foreach (var layerImage in layerImages)
                archive.AddItem(layerImage);

            archive.AddItem(forceAdditionalSmoothingFooter);

            if (session.GetThumbnail() != null)
            {
                var gyro = new ChromaKeyImage(session.GetThumbnail(),
                    session.ReplicateMoveVectors.Length);
                archive.AddItem(gyro);
            }

            archive.AddItem(externalSettingsJson);
            archive.AddItem(resinInternalMetadata);
        }

        /// <summary>
        /// The loaded layers are rebuilt into a PrintFile whose estimator matches the printer model
        /// id from the header. Records come from the RecordCollection item, and UIBED.dat bytes go
        /// to the export data. Bed, chamber and nozzle values come from the header, and raft layers
        /// come from the report.
        /// </summary>
        private static void LoadFilamentCommands(IPersistable archive, ISlicingSession session, IPrintingProfile printingProfile,
            MetadataContainer header)
        {
            var zcp = new PrintFile(EstimatorFactory.Create(
                HardwareVersionExtensions.ToPrinterModel(header.GetMetadata().PrinterModelEnumId)));
            var footer = new RecordCollection();
            footer = archive.GetItem2222(footer);
            zcp.SetLayers(footer.GetRecords() as List<IBinaryPacked>);
            session.SetExportData(archive.GetItem2222("UIBED.dat"));

            session.Configuration.TempBed = header.GetMetadata().HeatbedTemperature;
            session.Configuration.TempChamber = header.GetMetadata().ChamberTemperature;
            session.Settings.Configuration.NozzleDiameter = header.GetMetadata().NozzleDiameter;
            session.Settings.RaftLayers = session.GetReportJson().RaftLayers;

            // "a.b.c" is split into bytes, so "1.4.12" gives [1, 4, 12]. A null version gives
            // three zeros. Fewer than three parts makes the indexing below throw, and a part above
            // 255 makes byte.Parse throw OverflowException.
            var minFwVersionBytes = header.GetMetadata().MinFirmwareVersion
                ?.Split('.')
                .Select(byte.Parse).ToArray() ?? new byte[3];

            // The writers read these header values back: hardware version, print time and minimum
            // firmware parts, when building a fresh header from session.ZCode.
            var documentHeader = new DocumentHeader();
            documentHeader.SetHardwareVersion(header.GetMetadata().PrinterModelEnumId);
            documentHeader.SetCommandCount(header.GetMetadata().CommandCount);
            documentHeader.SetPrintTime(header.GetMetadata().PrintTime);
            documentHeader.PrintingProfile = printingProfile;
            documentHeader.SetMinFirmwareMajor(minFwVersionBytes[0]);
            documentHeader.SetMinFirmwareMinor(minFwVersionBytes[1]);
            documentHeader.SetMinFirmwarePatch(minFwVersionBytes[2]);
            documentHeader.LayerThickness = session.Settings.LayerThickness;
            documentHeader.SoftwareVersion = header.GetMetadata().SoftwareVersion;
            zcp.Header = documentHeader;

            // ZCode and the document are set to the same PrintFile. Because of that, the filament
            // writer skips the second record collection unless one is loaded below.
            session.Settings.PrintingProfile = zcp.Header.PrintingProfile;
            session.ZCode = zcp;
            session.SetZCodeDocument(zcp);

            var mmu = new ZCodeXRecordCollection();

            // When the archive holds a ZCodeXRecordCollection, its records go into a second
            // PrintFile that shares the header and becomes the document. ZCode keeps the main
            // records.
            if (archive.Contains(mmu))
            {
                archive.GetItem2222(mmu);
                var slcPrinterModel = EstimatorFactory.Create(
                    HardwareVersionExtensions.ToPrinterModel(zcp.Header.GetHardwareVersion()));

                var slcCommander = new PrintFile(slcPrinterModel)
                {
                    Header = zcp.Header
                };

                slcCommander.SetLayers(mmu.GetRecords() as List<IBinaryPacked>);
                session.SetZCodeDocument(slcCommander);
            }
        }

        /// <summary>
        /// Both ResinLayers and OriginalResinLayers are filled from the bundle's layers, and the
        /// layer indices are restored with them.
        /// </summary>
        private static void LoadResinLayers(IPersistable archive, ISlicingSession session)
        {
            var resinMetadataFooter = new LayerBundle();
            archive.GetItem2222(resinMetadataFooter);
            session.ResinLayers = resinMetadataFooter.GetLayers();
            session.OriginalResinLayers = resinMetadataFooter.GetLayers();
            session.SetLayerIndices(resinMetadataFooter.GetLayerIndices());

            // A first-layer thickness below 0.001 means the layers carry no data. Every layer then
            // gets SliceThickness, and the first NumberOfFirstLayers layers get
            // FirstLayerDisplayTime. For example, with 3 bottom layers, layers 0 to 2 use the
            // bottom time and layer 3 onward use LayerDisplayTime. With no layers, the lifted
            // comparison is false and nothing changes.
            if (session.ResinLayers.FirstOrDefault()?.LayerThickness < 0.001)
            {
                var layerThickness = session.ResinConfiguration.SliceThickness;
                for (int i = 0; i < session.ResinLayers.Length; i++)
                {
                    int displayTime = i < session.ResinConfiguration.NumberOfFirstLayers
                        ? session.ResinConfiguration.FirstLayerDisplayTime
                        : session.ResinConfiguration.LayerDisplayTime;

                    session.ResinLayers[i].SetLayerData(layerThickness, displayTime);
                    session.OriginalResinLayers[i].SetLayerData(layerThickness, displayTime);
                }
                // The height of the removed empty layers is the first layer's Index times the
                // thickness. For example, 4 × 0.05 gives 0.2.
                session.ResinRemovedEmptyLayersHeight = session.ResinLayers.First().Index * layerThickness;
            }
        }

        /// <summary>
        /// The timestamp uses local time on a 24-hour clock, with no time zone attached.
        /// </summary>
        private static string GetTimestamp() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
