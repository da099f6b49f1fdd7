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
    public static class ZCodeSerializationExtender
    {
        /// <summary>
        /// Resin printers with a ZCodeType other than ZCodeX, ZCodeX2 or Zcs3d return without
        /// writing any section. Every non-resin printer goes through SaveFilamentProject.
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
        /// The steps run in order: the file is loaded, the version is checked, the printer and its
        /// settings are replaced, and then material, resin settings and layers or filament commands
        /// are restored from the file's sections.
        /// </summary>
        public static void Load(this ZCodeFile self, Context.JobContext tabState, IServiceProvider serviceProvider, System.IO.Stream stream, string path = "")
        {
            self.Load(
                stream);
            tabState.c9DUguRErSO(self);
            var reader = new MetadataWrapper(tabState.Printer.ZCodeType);
            var metadata = self.nRlUoMlc5m5<MetadataWrapper>(reader);
            var min = Melvidor.Configuration.PrintSettings.SofwareVersionStringToInt(
                tabState.HOBUCz7uVqi()
                    .jjFUx7DgUR1());
            // A file written by a newer software version than the one running is rejected, with
            // the file's version string as the exception message. Files from an equal or older
            // version load.
            if (min <
                Melvidor.Configuration.PrintSettings.SofwareVersionStringToInt(
                    metadata
                        .T306Ni8s8f2()
                        .SoftwareVersion))
            {
                throw new NotSupportedException(
                    metadata
                        .T306Ni8s8f2()
                        .SoftwareVersion);
            }

            var payload = new JsonPayload();
            if (metadata.T306Ni8s8f2() is ZCodeMetadata zCodeMetadata)
            {
                // Pauses from ZCodeX metadata are applied before the printer lookup, so they are
                // restored even when the model is unknown.
                tabState.a90UCqBWsM0(zCodeMetadata.Pauses);
            }

            // Only a printer model known to PrinterRegistry gets its settings restored from the
            // file. Otherwise only RXCUgAUHJ9W(true) runs.
            if (
                serviceProvider.GetRequiredService<PrinterRegistry>()
                    .mtK6ZFvO7VB(
                        metadata
                            .T306Ni8s8f2()
                            .PrinterModelEnumId)
            )
            {
                tabState.Printer = (Printer)
                    serviceProvider.GetRequiredService<PrinterRegistry>()
                        .fiR6ZhTifAF(
                            metadata
                                .T306Ni8s8f2()
                                .PrinterModelEnumId);
                // Settings come from the newly chosen printer, so this must follow the printer
                // assignment and come before any settings are overwritten from the file.
                tabState.Settings = tabState.Printer.V7KUbZVgvMa();
                if (
                    tabState.Printer.ZCodeType ==
                    ZCodeType.ZCodeX2 || tabState.Printer.ZCodeType == ZCodeType.Zcs3d)
                {
                    var additional = new ZCodeX2AdditionalMetadata();
                    // The additional block is optional and is read only when XZHUox4UMV2 returns
                    // true for it.
                    if (self.XZHUox4UMV2(additional))
                    {
                        var additionalMetadata = self.nRlUoMlc5m5(additional);
                        tabState.a90UCqBWsM0(additionalMetadata.Pauses);
                    }
                }

                var envir = new AdditionalDataBlock();
                tabState.nLRUCfj40DG(
                    self.nRlUoMlc5m5(envir)
                        .GKc6NgZUQ8u());
                if (tabState.Printer.IsResin)
                {
                    tabState.SLsUCibcyPG(
                        JsonConvert.DeserializeObject<ResinReportToJson>(
                            self.nRlUoMlc5m5(payload)
                                .NBs6N1DFOPv()));

                    // When the report has no MaterialId, it is looked up in the configuration
                    // first by model name, with "Melvidor " removed, and then by material type
                    // name. Either lookup can fail, which leaves MaterialId null.
                    if (string.IsNullOrWhiteSpace(
                            tabState.fZdUCcpw3VX()
                                .MaterialId))
                    {
                        var data = tabState.fZdUCcpw3VX();
                        data.MaterialId = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance.Elements
                            .FirstOrDefault(pm => pm.Name == tabState.Printer.Model.Replace("Melvidor ", string.Empty))
                            ?.Elements.FirstOrDefault(m => m.Name == tabState.fZdUCcpw3VX().MaterialType)?.Id;
                    }

                    var resinMetadata = new ResinMetadata();
                    if (tabState.Printer.ZCodeType == ZCodeType.ZCodeX2 || tabState.Printer.ZCodeType == ZCodeType.Zcs3d)
                    {
                        // The first metadata read used the ZCodeType of the printer that was
                        // active before the file was opened. Here it is read again with the type
                        // of the printer just chosen. If the result is not ZCodeX2Metadata,
                        // LayerThickness keeps whatever a fresh ResinMetadata holds.
                        var reader2 = new MetadataWrapper(tabState.Printer.ZCodeType);
                        var metadata2 = self.nRlUoMlc5m5<MetadataWrapper>(reader2);
                        if (metadata2.T306Ni8s8f2() is ZCodeX2Metadata meta)
                        {
                            resinMetadata.LayerThickness = meta.LayerThickness;
                        }
                    }
                    else
                    {
                        // ZCodeX keeps resin settings in a separate section, which SaveResinZCodeX
                        // writes last.
                        var res = self.nRlUoMlc5m5<ResinMetadataSerializer>(new ResinMetadataSerializer());
                        resinMetadata = res.ResinMetadata;
                    }

                    // This is null when the model or MaterialId is not in the configuration, and
                    // it is assigned as the printing profile even then.
                    var printerAttributes = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance
                        .Elements
                        .FirstOrDefault(pm => pm.Name == tabState.Printer.Model.Replace("Melvidor ", string.Empty))
                        ?.Elements.FirstOrDefault(m => m.Id == tabState.fZdUCcpw3VX().MaterialId);
                    // This picks the default nozzle entry's layer thickness that matches the
                    // file's value within 0.00001, which absorbs float rounding between the stored
                    // value and the parsed one. The result is null when there is no default entry
                    // or no match.
                    var thickness = tabState
                        .Settings
                        .NozzleDiameters
                        .FirstOrDefault(nd => nd.IsDefault)
                        ?.Elements
                        .FirstOrDefault(x => Math.Abs(x.ToResinFloat() - resinMetadata.LayerThickness) < 0.00001);

                    tabState.Settings.PrintingProfile = printerAttributes;
                    tabState.Settings.LayerThickness = thickness;
                    tabState.ResinConfiguration.SliceThickness = resinMetadata.LayerThickness;
                    tabState.ResinConfiguration.NumberOfFirstLayers = tabState.fZdUCcpw3VX().BottomLayersCount;
                    // Null values in the report fall back to defaults: counts, delays, distances,
                    // rates, intensity and corrections become 0, and the wiper interval becomes 1.
                    tabState.ResinConfiguration.BottomLinearTransitionNumber =
                        tabState.fZdUCcpw3VX().BottomLinearTransitionNumber ?? 0;
                    tabState.ResinConfiguration.LayerDisplayTime = tabState.fZdUCcpw3VX().LayerExposureTime;
                    tabState.ResinConfiguration.FirstLayerDisplayTime = tabState.fZdUCcpw3VX().BottomLayerExposureTime;
                    tabState.ResinConfiguration.LayerBlankingTime = tabState.fZdUCcpw3VX().ExposureOffTime;
                    tabState.ResinConfiguration.DelayAfterMoveDown = tabState.fZdUCcpw3VX().DelayAfterMoveDown ?? 0;
                    tabState.ResinConfiguration.DelayMoveCompensation = tabState.fZdUCcpw3VX().DelayMoveCompensation ?? 0;
                    tabState.ResinConfiguration.LightIntensity = tabState.fZdUCcpw3VX().LightIntensity ?? 0F;
                    tabState.ResinConfiguration.EnableAdditionalSupportDisplayTime =
                        Convert.ToBoolean(
                            tabState.fZdUCcpw3VX()
                                .SupportAdditionalExposureEnabled);
                    tabState.ResinConfiguration.AdditionalSupportDisplayTime =
                        tabState.fZdUCcpw3VX()
                            .SupportAdditionalExposureTime;
                    tabState.ResinConfiguration.LiftDistance = tabState.fZdUCcpw3VX().ZLiftDistance;
                    tabState.ResinConfiguration.ZLiftFeedRate = tabState.fZdUCcpw3VX().ZLiftFeedRate;
                    tabState.ResinConfiguration.FastLiftDistance = tabState.fZdUCcpw3VX().FastZLiftDistance ?? 0;
                    tabState.ResinConfiguration.FastZLiftFeedRate = tabState.fZdUCcpw3VX().FastZLiftFeedRate ?? 0;
                    tabState.ResinConfiguration.FastLiftRetractDistance =
                        tabState.fZdUCcpw3VX().FastZLiftRetractDistance ?? 0;
                    tabState.ResinConfiguration.FastZLiftRetractRate = tabState.fZdUCcpw3VX().FastZLiftRetractRate ?? 0;
                    tabState.ResinConfiguration.ZLiftRetractRate = tabState.fZdUCcpw3VX().ZLiftRetractRate;
                    tabState.ResinConfiguration.EnableWiper = Convert.ToBoolean(tabState.fZdUCcpw3VX().WiperEnabled);
                    tabState.ResinConfiguration.WiperEveryNLayer = tabState.fZdUCcpw3VX().WiperEveryNLayer ?? 1;
                    tabState.ResinConfiguration.WiperSpeed = tabState.fZdUCcpw3VX().WiperSpeed ?? 0;
                    tabState.ResinConfiguration.AntiAliasing = Convert.ToBoolean(tabState.fZdUCcpw3VX().AntiAliasing);
                    tabState.ResinConfiguration.XCorrection = tabState.fZdUCcpw3VX().XCorrection ?? 0;
                    tabState.ResinConfiguration.YCorrection = tabState.fZdUCcpw3VX().YCorrection ?? 0;

                    // This must come after the ResinConfiguration assignments above, because
                    // LoadResinLayers reads SliceThickness, NumberOfFirstLayers and both display
                    // times. The return keeps the filament steps below from running.
                    LoadResinLayers(self, tabState);
                    return;
                }

                tabState.bkyUC5gPh7b(
                    JsonConvert.DeserializeObject<ReportToJson>(
                        self.nRlUoMlc5m5(payload)
                            .NBs6N1DFOPv()));
                // This is the same fallback lookup as on the resin path.
                if (string.IsNullOrWhiteSpace(
                        tabState.yO1UC8mr3KX()
                            .MaterialId))
                {
                    var data = tabState.yO1UC8mr3KX();
                    data.MaterialId = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance.Elements
                        .FirstOrDefault(pm => pm.Name == tabState.Printer.Model.Replace("Melvidor ", string.Empty))
                        ?.Elements.FirstOrDefault(m => m.Name == tabState.yO1UC8mr3KX().MaterialType)?.Id;
                }

                // FillSettings must run before LoadFilamentCommands, which takes
                // Settings.PrintingProfile and copies Settings.LayerThickness into the header.
                tabState.yO1UC8mr3KX()
                    .FillSettings(
                        tabState.Settings);
                LoadFilamentCommands(self, tabState, tabState.Settings.PrintingProfile, metadata);

                var printer = tabState.Printer as SolubleSupportPrinter;
                // Only soluble-support printers take this call. For any other printer the cast
                // gives null and nothing happens.
                printer?.MAhUbmUxRDD(tabState.Settings.SolubleSupportEnabled());
            }
            else
            {
                tabState.RXCUgAUHJ9W(true);
            }
        }

        /// <summary>
        /// When there is a header from a loaded file, its metadata is reused and only the fields
        /// that depend on the current job are refreshed. Otherwise metadata is built from scratch
        /// for ZCodeX or ZCodeX2.
        /// </summary>
        private static void SaveFilamentProject(ZCodeFile a, Context.JobContext b)
        {
            var additional = new ZCodeX2AdditionalMetadata();
            var headInfo = b.gBXUggkyH43();

            MetadataWrapper reader;
            if (headInfo != null)
            {
                reader = new MetadataWrapper(b.Printer.ZCodeType);
                // This runs before the material, bounding box and usage fields below read
                // Settings.
                b.Settings.LoadAndPrepareConfig(null, null, false, false);
                var originalReader = headInfo.nRlUoMlc5m5(reader);
                reader = originalReader;
                originalReader.T306Ni8s8f2()
                    .SoftwareVersion = b.HOBUCz7uVqi()
                        .jjFUx7DgUR1();
                originalReader.T306Ni8s8f2()
                    .PrintTime = b.ZCode.Header.FRu6RVshYsP();
                // ZCodeX2 metadata keeps material usages and pauses in the additional block, while
                // ZCodeX metadata keeps them in the metadata itself.
                var meta = originalReader.T306Ni8s8f2() as ZCodeX2Metadata;
                if (meta != null)
                {
                    meta.Materials = GetMaterialsX2(
                        b);
                }
                else
                {
                    ((ZCodeMetadata) originalReader.T306Ni8s8f2()).Materials = GetMaterials(
                        b);
                }

                originalReader.T306Ni8s8f2()
                    .PrintBoundingBox = GetPrintBoundingBox(
                        b);
                originalReader.T306Ni8s8f2()
                    .CommandCount = b.ZCode.Kpn6g4CT2l9()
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
                    ((ZCodeMetadata) originalReader.T306Ni8s8f2()).MaterialUsages = GetMaterialUsages(
                        b);
                    ((ZCodeMetadata) originalReader.T306Ni8s8f2()).Pauses = GetPauses(
                        b);
                }

                // A near-zero stored diameter (below 0.0001) is replaced by the text before the
                // first space in the default nozzle entry's name. With no default entry, "0" is
                // parsed. A failed parse also leaves 0.
                if (originalReader.T306Ni8s8f2()
                        .NozzleDiameter <
                    0.0001D)
                {
                    var data = b.Settings.NozzleDiameters.FirstOrDefault(nd => nd.IsDefault)?.Name.Split(' ')
                        .First();
                    float.TryParse(data ?? "0", NumberStyles.Float, CultureInfo.InvariantCulture, out var n);
                    originalReader.T306Ni8s8f2()
                        .NozzleDiameter = n;
                }
            }
            else
            {
                // Without a loaded header only ZCodeX and ZCodeX2 are handled. Any other type
                // throws, Zcs3d included.
                switch (b.Printer.ZCodeType)
                {
                    case ZCodeType.ZCodeX:
                        reader = new MetadataWrapper(
                            new ZCodeMetadata
                            {
                                ZCodexVersion = "1.0",
                                SoftwareVersion = b.HOBUCz7uVqi()
                                    .jjFUx7DgUR1(),
                                MinFirmwareVersion =
                                    $"{b.ZCode.Header.KQC6RmITM8v()}.{b.ZCode.Header.syC6RC0HQFt()}.{b.ZCode.Header.RI06Rxikdo5()}",
                                PrinterModelEnumId = b.ZCode.Header.sVH6ROJSt6r(),
                                PrinterName = b.Printer.Model,
                                PrintTime = b.ZCode.Header.FRu6RVshYsP(),
                                Materials = GetMaterials(
                                    b),
                                HeatbedTemperature = b.Configuration.TempBed,
                                ChamberTemperature = b.Configuration.TempChamber,
                                PrintBoundingBox = GetPrintBoundingBox(
                                    b),
                                CommandCount = b.ZCode.Kpn6g4CT2l9()
                                    .Count,
                                Pauses = GetPauses(
                                    b),
                                MaterialUsages = GetMaterialUsages(
                                    b),
                                NozzleDiameter = b.Settings.Configuration.NozzleDiameter
                            });
                        break;
                    case ZCodeType.ZCodeX2:
                        // PrintId is a fresh upper-case GUID on every save. LayerThickness is the
                        // first word of the layer thickness name parsed with the invariant
                        // culture, e.g. "0.1 mm" gives 0.1. A name that does not start with a
                        // number throws.
                        var x2Meta = new ZCodeX2Metadata
                        {
                            PrintId = Guid.NewGuid()
                                .ToString()
                                .ToUpper(),
                            ZCodexVersion = "1.0",
                            SoftwareVersion = b.HOBUCz7uVqi()
                                .jjFUx7DgUR1(),
                            MinFirmwareVersion =
                                $"{b.ZCode.Header.KQC6RmITM8v()}.{b.ZCode.Header.syC6RC0HQFt()}.{b.ZCode.Header.RI06Rxikdo5()}",
                            PrinterModelEnumId = b.ZCode.Header.sVH6ROJSt6r(),
                            PrinterName = b.Printer.Model,
                            PrintTime = b.ZCode.Header.FRu6RVshYsP(),
                            Materials = GetMaterialsX2(
                                b),
                            HeatbedTemperature = b.Configuration.TempBed,
                            ChamberTemperature = b.Configuration.TempChamber,
                            PrintBoundingBox = GetPrintBoundingBox(
                                b),
                            CommandCount = b.ZCode.Kpn6g4CT2l9()
                                .Count,
                            NozzleDiameter = b.Settings.Configuration.NozzleDiameter,
                            LayerThickness =
                                float.Parse(b.Settings.LayerThickness.Name.Split(' ')[0],
                                    CultureInfo.InvariantCulture)
                        };
                        // The layer count is 0 when DsSUCwQx2KE() is null.
                        x2Meta.TotalLayersCount = b.DsSUCwQx2KE()
                                                      ?.KyN61skwXTw() ??
                                                  0;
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

            var commands = new CommandSection(
                b.ZCode.Kpn6g4CT2l9());
            var configuration = new ConfigurationSection(b.Configuration);
            var report =
                new JsonPayload(
                    JsonConvert.SerializeObject(
                        b.yO1UC8mr3KX()));
            a.CsfUo1DIWFx(reader);
            // Only ZCodeX2 projects get the additional section here.
            if (b.Printer.ZCodeType == ZCodeType.ZCodeX2)
            {
                a.CsfUo1DIWFx(additional);
            }

            a.CsfUo1DIWFx(
                commands);
            // && binds tighter than ||, so this block runs in two cases: wAWUCjtLYW3() is non-null
            // and there is more than one replicate move vector, or there are no replicate move
            // vectors at all.
            if (b.wAWUCjtLYW3() != null && b.ReplicateMoveVectors.Length > 1 || b.ReplicateMoveVectors.Length == 0)
            {
                // The move-vector section is skipped when wAWUCjtLYW3() is the same container as
                // ZCode, because those commands were already written as the command section.
                if (b.wAWUCjtLYW3() != b.ZCode)
                {
                    var zCodeSlicedLayersCreator =
                        new MoveVectorSection(
                            b.wAWUCjtLYW3()
                                ?.Kpn6g4CT2l9());

                    a.CsfUo1DIWFx(
                        zCodeSlicedLayersCreator);
                }
            }

            a.CsfUo1DIWFx(configuration);
            a.CsfUo1DIWFx(report);
            if (b.CErUCt4Jip5() != null)
            {
                // When ejuUgMKwo7e() is true, the block is filled from the raw bytes through
                // FromBytes. Otherwise it is built from the bytes and the replicate move vector
                // count.
                var metadataCollection = b.ejuUgMKwo7e()
                    ? new AdditionalDataBlock()
                    : new AdditionalDataBlock(b.CErUCt4Jip5(), b.ReplicateMoveVectors.Length);
                if (b.ejuUgMKwo7e())
                {
                    metadataCollection.FromBytes(b.CErUCt4Jip5());
                }

                a.CsfUo1DIWFx(
                    metadataCollection);
            }

            // This section name must match the one LoadFilamentCommands reads back.
            if (b.x7NUgWOI0Vh() != null)
            {
                a.CsfUo1DIWFx(
                    "Melvidor.Latitude1.io.Serialization.BambooModel.xml",
                    b.x7NUgWOI0Vh());
            }
        }

        private static Material[] GetMaterials(Context.JobContext a)
        {
            if (a.Printer.FVkUbV8pJVt() is MultiExtruderPrinter)
            {
                var list = new List<Material>();
                // The material number is the part of the profile Id before the first '_', e.g.
                // "12_x" gives 12. Numbers over 100 are written as Id 128 named "TEMP". Other
                // numbers keep their value and take the upper-cased profile name up to its first
                // '_'.
                var materialId = int.Parse(a.Settings.PrintingProfile.Id.Split('_')[0]);
                list.Add(new Material
                {
                    ExtruderType = a.Printer.FVkUbV8pJVt()
                        .DXh6ZrYCb1w(0),
                    Id = materialId > 100 ? 128 : materialId,
                    Name = materialId > 100 ? "TEMP" : a.Settings.PrintingProfile.Name.ToUpper()
                        .Split('_')[0],
                    Usage = a.ZCode.Header.l4V6RS4B2wO(),
                    Temperature = a.Configuration.TempExtruder
                });
                // A support material entry for the second extruder is added only for the "normal"
                // and "universal" material groups.
                if (
                    new[]
                    {
                        "normal",
                        "universal"
                    }
                    .Contains(
                        a.Settings.MaterialGroup.Id))
                {
                    // SupportId must be an integer, and it also selects the name from
                    // SupportMaterials. When the primary number is over 100, the support entry is
                    // written as Id 127 named "SUPPORT".
                    var supportMaterialId = int.Parse(a.Settings.PrintingProfile.SupportId);
                    list.Add(new Material
                    {
                        ExtruderType = a.Printer.FVkUbV8pJVt()
                            .DXh6ZrYCb1w(1),
                        Id = materialId > 100 ? 127 : supportMaterialId,
                        Name = materialId > 100 ? "SUPPORT" : a.Settings.SupportMaterials[supportMaterialId],
                        Usage = a.ZCode.Header.t5v6R2yQH7y(),
                        Temperature = a.Configuration.SupportTempExtruder
                    });
                }

                return list.ToArray();
            }

            return new[]
            {
                new Material
                {
                    // For a single extruder the whole profile Id is parsed, so here it must be a
                    // plain integer. An Id containing '_' throws FormatException.
                    ExtruderType = a.Printer.FVkUbV8pJVt().DXh6ZrYCb1w(0),
                    Id = int.Parse(a.Settings.PrintingProfile.Id),
                    Name = int.Parse(a.Settings.PrintingProfile.Id.Split('_')[0]) > 100
                        ? "TEMP"
                        : a.Settings.PrintingProfile.Name.ToUpper()
                            .Split('_')[0],
                    Usage = a.ZCode.Header.l4V6RS4B2wO(),
                    Temperature = a.Configuration.TempExtruder
                }
            };
        }

        /// <summary>
        /// This follows the same rules as GetMaterials and adds UsageGrams from the report weights,
        /// formatted with "F".
        /// </summary>
        private static MaterialX2[] GetMaterialsX2(Context.JobContext a)
        {
            if (a.Printer.FVkUbV8pJVt() is MultiExtruderPrinter)
            {
                var list = new List<MaterialX2>();
                var materialId = int.Parse(a.Settings.PrintingProfile.Id.Split('_')[0]);
                list.Add(new MaterialX2
                {
                    ExtruderType = a.Printer.FVkUbV8pJVt()
                        .DXh6ZrYCb1w(0),
                    Id = materialId > 100 ? 128 : materialId,
                    Name = materialId > 100 ? "TEMP" : a.Settings.PrintingProfile.Name.ToUpper()
                        .Split('_')[0],
                    Usage = a.ZCode.Header.l4V6RS4B2wO(),
                    UsageGrams = a.yO1UC8mr3KX()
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
                        ExtruderType = a.Printer.FVkUbV8pJVt()
                            .DXh6ZrYCb1w(1),
                        Id = materialId > 100 ? 127 : supportMaterialId,
                        Name = materialId > 100 ? "SUPPORT" : a.Settings.SupportMaterials[supportMaterialId],
                        Usage = a.ZCode.Header.t5v6R2yQH7y(),
                        UsageGrams = a.yO1UC8mr3KX()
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
                    ExtruderType = a.Printer.FVkUbV8pJVt().DXh6ZrYCb1w(0),
                    Id = int.Parse(a.Settings.PrintingProfile.Id),
                    Name = int.Parse(a.Settings.PrintingProfile.Id.Split('_')[0]) > 100
                        ? "TEMP"
                        : a.Settings.PrintingProfile.Name.ToUpper()
                            .Split('_')[0],
                    Usage = a.ZCode.Header.l4V6RS4B2wO(),
                    UsageGrams = a.yO1UC8mr3KX()
                        .MaterialWeight.ToString("F"),
                    Temperature = a.Configuration.TempExtruder
                }
            };
        }

        private static PrintBoundingBox GetPrintBoundingBox(Context.JobContext a)
        {
            // Without a DsSUCwQx2KE() result, the box is computed from the ZCode commands.
            // Coordinates are multiplied by 1000 and cast to long, which truncates toward zero,
            // e.g. 12.3456 → 12345 and -0.0009 → 0.
            if (a.DsSUCwQx2KE() == null)
            {
                var calculator = new BoundingBoxCalculator(a.ZCode, a.HOBUCz7uVqi()
                    .walUxTPrKa7(), null, false, false);
                return new PrintBoundingBox
                {
                    MinX = (long) (calculator.MXXCde2ZpB.X * 1000.0),
                    MinY = (long) (calculator.MXXCde2ZpB.Y * 1000.0),
                    MinZ = (long) (calculator.MXXCde2ZpB.Z * 1000.0),
                    MaxX = (long) (calculator.B6FC29Kpx1.X * 1000.0),
                    MaxY = (long) (calculator.B6FC29Kpx1.Y * 1000.0),
                    MaxZ = (long) (calculator.B6FC29Kpx1.Z * 1000.0)
                };
            }

            var printBoundingBox = a.DsSUCwQx2KE()
                .HFJ61AmKLaO();
            // MinZ is forced to 0 on the returned box before conversion, so the written box always
            // starts at Z 0.
            printBoundingBox.qpargxuorar()
                .Z = 0.0;
            return new PrintBoundingBox
            {
                MinX = (long) (printBoundingBox.qpargxuorar()
                                   .X * 1000.0),
                MinY = (long) (printBoundingBox.qpargxuorar()
                                   .Y * 1000.0),
                MinZ = (long) (printBoundingBox.qpargxuorar()
                                   .Z *
                               1000.0),
                MaxX = (long) (printBoundingBox.N6PrgOXgVOF()
                                   .X * 1000.0),
                MaxY = (long) (printBoundingBox.N6PrgOXgVOF()
                                   .Y * 1000.0),
                MaxZ = (long) (printBoundingBox.N6PrgOXgVOF()
                                   .Z *
                               1000.0)
            };
        }

        private static Pause[] GetPauses(Context.JobContext a)
        {
            var list = new List<Pause>();
            if (a.DsSUCwQx2KE() == null)
            {
                // Without a DsSUCwQx2KE() result, the stored pauses are returned, or an empty
                // array when there are none.
                return a.FtPUCGniFmJ() ?? list.ToArray();
            }

            foreach (var number in a.DsSUCwQx2KE()
                         .Msm61I6dPrr())
            {
                // A pause layer number with no matching layer result is skipped. Time is truncated
                // to a whole long.
                var layerResult = a.DsSUCwQx2KE()
                    .YiR61Y0sq6d()
                    .FirstOrDefault(l => l.Mt5616NEwqw() == number);
                if (layerResult != null)
                {
                    list.Add(new Pause
                    {
                        Time = (long) layerResult.bKO6lzKYhwW(),
                        Material = layerResult.oqF61pTVDg6()[FilamentType.Material]
                            .XmP6nTGquct()
                            .ToString("F"),
                        LayerNumber = number
                    });
                }
            }

            return list.ToArray();
        }

        private static MaterialUsage[] GetMaterialUsages(Context.JobContext a)
        {
            // Commands with code 11 are treated as material progress. Every such command must be a
            // MaterialProgress, or the cast throws. A missing material entry is written as an
            // empty string.
            return a.ZCode.Kpn6g4CT2l9()
                .Where(c => c.bGHU4TKjha7() == 11)
                .ToList()
                .Select(
                    command =>
                    {
                        var progress = (MaterialProgress) command;
                        return new MaterialUsage
                        {
                            Percentage = progress.Progress,
                            Usage = progress.sja6QaoBOfM()
                                .ContainsKey(FilamentType.Material)
                                ? progress.sja6QaoBOfM()[FilamentType.Material]
                                    .ToString("F")
                                : string.Empty
                        };
                    })
                .ToArray();
        }

        private static MaterialUsageX2[] GetMaterialUsagesX2(Context.JobContext a)
        {
            return a.ZCode.Kpn6g4CT2l9()
                .Where(c => c.bGHU4TKjha7() == 11)
                .ToList()
                .Select(
                    command =>
                    {
                        var progress = (MaterialProgress) command;
                        return new MaterialUsageX2
                        {
                            Percentage = progress.Progress,
                            UsageGrams = progress.sja6QaoBOfM()
                                .ContainsKey(FilamentType.Material)
                                ? progress.sja6QaoBOfM()[FilamentType.Material]
                                    .ToString("F")
                                : string.Empty,
                            SupportUsage = progress.sja6QaoBOfM()
                                .ContainsKey(FilamentType.Support)
                                ? progress.sja6QaoBOfM()[FilamentType.Support]
                                    .ToString("F")
                                : string.Empty
                        };
                    })
                .ToArray();
        }

        private static void SaveResinZCodeX2(ZCodeFile a, Context.JobContext b)
        {
            // This requires at least one layer result. The last one supplies the print time and
            // the total volume and weight.
            var lastLayer = b.DsSUCwQx2KE()
                .YiR61Y0sq6d()[
                    b.DsSUCwQx2KE()
                        .YiR61Y0sq6d()
                        .Count - 1];
            // Math.Round rounds halves to even: 3599.5 → 3600 and 3600.5 → 3600.
            var printTime = (int) Math.Round(lastLayer.bKO6lzKYhwW());
            var materialId = int.Parse(b.Settings.PrintingProfile.Id);
            MetadataWrapper metadata;
            var pauses = (from l in b.DsSUCwQx2KE()
                                .YiR61Y0sq6d()
                          where l.Pause
                          select l)
                .Select((l, i) => new Pause
                {
                    LayerNumber = l.Mt5616NEwqw(),
                    Time = (int) l.bKO6lzKYhwW()
                })
                .ToArray();
            var roundPrecision = 2;
            // Layers with a negative number are left out of the per-layer list. Volume comes from
            // the first entry of oqF61pTVDg6(), rounded to 2 decimals.
            var layers = (from l in b.DsSUCwQx2KE()
                                .YiR61Y0sq6d()
                          where l.Mt5616NEwqw() >= 0
                          select l)
                .Select(
                    l =>
                        new ResinMetaLayer
                        {
                            Layer = l.Mt5616NEwqw(),
                            UsedMaterialVolume = Math.Round(
                                l.oqF61pTVDg6()
                                    .First()
                                    .Value.ghh6nb9uF0K(), roundPrecision)
                        })
                .ToArray();
            // Disabled extra support exposure is written as 0, and a disabled wiper as interval
            // -1. DisableSettingsChanges is true once ResinLayers hold more than one distinct
            // thickness, e.g. both 0.05 and 0.1.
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

            var headInfo = b.gBXUggkyH43();
            if (headInfo != null)
            {
                metadata = new MetadataWrapper(b.Printer.ZCodeType);
                metadata = headInfo.nRlUoMlc5m5(metadata);
                metadata.T306Ni8s8f2()
                    .SoftwareVersion = b.HOBUCz7uVqi()
                        .jjFUx7DgUR1();
                metadata.T306Ni8s8f2()
                    .PrintTime = printTime;
                // A reused loaded header still gets a new PrintId and Guid on every save, and all
                // totals are recomputed.
                if (metadata.T306Ni8s8f2() is ZCodeX2Metadata existing)
                {
                    existing.PrintId = Guid.NewGuid()
                        .ToString()
                        .ToUpper();
                    existing.Guid = Guid.NewGuid()
                        .ToString()
                        .ToUpper();
                    existing.LayerThickness = b.Settings.LayerThickness.ToResinFloat();
                    existing.TotalMaterialVolumeUsed = Math.Round(
                        lastLayer.oqF61pTVDg6()
                            .First()
                            .Value.ghh6nb9uF0K(), roundPrecision);
                    existing.TotalMaterialWeightUsed = Math.Round(
                        lastLayer.oqF61pTVDg6()
                            .First()
                            .Value.XmP6nTGquct(), roundPrecision);
                    // This is one less than the number of layer results, e.g. 201 → 200.
                    existing.TotalLayersCount = b.DsSUCwQx2KE()
                                                    .YiR61Y0sq6d()
                                                    .Count - 1;
                    existing.ResinMetadata = configData;
                    existing.PrintBoundingBox = GetPrintBoundingBox(b);
                    existing.Timestamp = GetTimestamp();
                }
            }
            else
            {
                var x2Metadata = new ZCodeX2Metadata
                {
                    ZCodexVersion = "1.0",
                    SoftwareVersion = b.HOBUCz7uVqi()
                        .jjFUx7DgUR1(),
                    MinFirmwareVersion =
                        $"{b.ZCode.Header.KQC6RmITM8v()}.{b.ZCode.Header.syC6RC0HQFt()}.{b.ZCode.Header.RI06Rxikdo5()}",
                    PrinterModelEnumId = b.Printer
                        .HardwareVersion,
                    PrinterName = b.Printer.Model,
                    PrintTime = printTime,
                    Materials = new[]
                    {
                        new MaterialX2
                        {
                            // Resin materials numbered over 100 are written as Id 7 named "TEMP".
                            // Usage is the volume rounded up, e.g. 12.01 → 13. UsageGrams is
                            // formatted with the invariant culture.
                            Id = materialId > 100 ? 7 : materialId,
                            ExtruderType = b.Printer.FVkUbV8pJVt()
                                .DXh6ZrYCb1w(0),
                            Name = materialId > 100 ? "TEMP" : b.Settings.PrintingProfile.Name.ToUpper(),
                            ShortName = materialId > 100 ? "TEMP" : b.Settings.PrintingProfile.ShortName.ToUpper(),
                            Usage = (int) Math.Ceiling(
                                lastLayer.oqF61pTVDg6()
                                    .First()
                                    .Value.ghh6nb9uF0K()),
                            UsageGrams = Math.Round(
                                    lastLayer.oqF61pTVDg6()
                                        .First()
                                        .Value.XmP6nTGquct(), roundPrecision)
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
                        lastLayer.oqF61pTVDg6()
                            .First()
                            .Value.ghh6nb9uF0K(), roundPrecision),
                    TotalMaterialWeightUsed = Math.Round(
                        lastLayer.oqF61pTVDg6()
                            .First()
                            .Value.XmP6nTGquct(), roundPrecision),
                    TotalLayersCount = b.DsSUCwQx2KE()
                                           .YiR61Y0sq6d()
                                           .Count - 1,
                    ResinMetadata = configData,
                    PrintBoundingBox = GetPrintBoundingBox(b),
                    Timestamp = GetTimestamp()
                };
                metadata = new MetadataWrapper(x2Metadata);
            }

            var additional = new ZCodeX2AdditionalMetadata
            {
                Layers = layers,
                MaterialUsages = null,
                Pauses = pauses
            };

            byte[] layerScript;
            // ToArray copies the buffer, so the bytes survive disposal of the stream.
            using (var stream = new System.IO.MemoryStream())
            {
                LayerScriptWriter.WriteLayerScript(stream, b.W0TUg43HIKs(), b.ResinLayers, b.ResinConfiguration);
                layerScript = stream.ToArray();
            }

            var bytes = new List<NamedSection>(b.ResinLayers.Length);
            // Each layer block adds one PNG, hybrid blocks add two, and any other kind adds none.
            foreach (var layerResult in b.W0TUg43HIKs())
            {
                switch (layerResult.JBgozNkHxg2())
                {
                    case ImageBlockKind.ResinLoomLayer:
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV1) layerResult).S35rRb8mJ4h()}.png",
                                ((ImageBlockV1) layerResult).yfOrR4THqX9()[0]
                                .ToArray()));
                        break;
                    case ImageBlockKind.ResinHybridLayer:
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV2) layerResult).S35rRb8mJ4h()}.png",
                                ((ImageBlockV2) layerResult).uPxrR7rmv2G()[0]
                                .ToArray()));
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV2) layerResult).GAbrRA364st()}.png",
                                ((ImageBlockV2) layerResult).FdQrRQLXNQ4()[0]
                                .ToArray()));
                        break;
                    case ImageBlockKind.LcdPlusLayer:
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV3) layerResult).S35rRb8mJ4h()}.png",
                                ((ImageBlockV3) layerResult).dZjrRletRp2()[0]
                                .ToArray()));
                        break;
                }
            }

            var preview = new PreviewImageSection(layerScript);

            var layerData =
                new LayerDataSerializer(b.ResinLayers,
                    b.DsSUCwQx2KE()
                        .Msm61I6dPrr());

            // The write order is metadata, additional, layer script, layer images, layer data, the
            // optional additional data block, then the report.
            a.CsfUo1DIWFx(metadata);
            a.CsfUo1DIWFx(additional);
            a.CsfUo1DIWFx(preview);
            foreach (var file in bytes)
            {
                a.CsfUo1DIWFx(file);
            }

            a.CsfUo1DIWFx(
                layerData);
            if (b.CErUCt4Jip5() != null)
            {
                var metadataCollection = new AdditionalDataBlock(
                    b.CErUCt4Jip5(), b.ReplicateMoveVectors.Length);

                a.CsfUo1DIWFx(
                    metadataCollection);
            }

            var report =
                new JsonPayload(
                    JsonConvert.SerializeObject(
                        b.fZdUCcpw3VX()));
            a.CsfUo1DIWFx(
                report);
        }

        private static void SaveResinZCodeX(ZCodeFile a, Context.JobContext b)
        {
            // The (int) cast truncates, e.g. 3599.9 → 3599, whereas SaveResinZCodeX2 rounds.
            var metadata = b.DsSUCwQx2KE()
                .YiR61Y0sq6d()[b.DsSUCwQx2KE()
                                   .YiR61Y0sq6d()
                                   .Count - 1]
                .bKO6lzKYhwW();
            var materialId = int.Parse(b.Settings.PrintingProfile.Id);
            MetadataWrapper originalReader;

            var headInfo = b.gBXUggkyH43();
            // A reused header only gets its software version and print time refreshed. Materials
            // and all other fields stay as loaded.
            if (headInfo != null)
            {
                originalReader = new MetadataWrapper(ZCodeType.ZCodeX);
                originalReader = headInfo.nRlUoMlc5m5(originalReader);
                originalReader.T306Ni8s8f2()
                    .SoftwareVersion = b.HOBUCz7uVqi()
                        .jjFUx7DgUR1();
                originalReader.T306Ni8s8f2()
                    .PrintTime = (int) metadata;
            }
            else
            {
                var x = new ZCodeMetadata
                {
                    ZCodexVersion = "1.0",
                    SoftwareVersion = b.HOBUCz7uVqi()
                        .jjFUx7DgUR1(),
                    MinFirmwareVersion =
                        $"{b.ZCode.Header.KQC6RmITM8v()}.{b.ZCode.Header.syC6RC0HQFt()}.{b.ZCode.Header.RI06Rxikdo5()}",
                    PrinterModelEnumId = b.Printer
                        .HardwareVersion,
                    PrinterName = b.Printer.Model,
                    PrintTime = (int) metadata,
                    Materials = new[]
                    {
                        new Material
                        {
                            ExtruderType = b.Printer.FVkUbV8pJVt()
                                .DXh6ZrYCb1w(0),
                            Name = materialId > 100 ? "TEMP" : b.Settings.PrintingProfile.Name.ToUpper()
                        }
                    }
                };

                originalReader = new MetadataWrapper(x);
            }

            var resinList = (from l in b.DsSUCwQx2KE()
                    .YiR61Y0sq6d()
                where l.Pause
                select l)
                .Select((l, i) => new ResinMetaPause
                {
                    LayerNumber = l.Mt5616NEwqw(),
                    TimeToPause = (int) l.bKO6lzKYhwW()
                })
                .ToArray();
            var list3 = (from l in b.DsSUCwQx2KE()
                    .YiR61Y0sq6d()
                where l.Mt5616NEwqw() >= 0
                select l)
                .Select(
                    l =>
                        new ResinMetaLayer
                        {
                            Layer = l.Mt5616NEwqw(),
                            UsedMaterialVolume = Math.Round(
                                l.oqF61pTVDg6()
                                    .First()
                                    .Value.ghh6nb9uF0K(), 2)
                        })
                .ToArray();
            // Guid is new on every save. A material numbered over 100 is written as "TEMP" with
            // MaterialId 7, the same as in SaveResinZCodeX2.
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
                TotalLayersCount = b.DsSUCwQx2KE()
                                       .YiR61Y0sq6d()
                                       .Count - 1,
                TotalMaterialVolumeUsed = Math.Round(
                    b.DsSUCwQx2KE()
                        .YiR61Y0sq6d()[b.DsSUCwQx2KE()
                                           .YiR61Y0sq6d()
                                           .Count - 1]
                        .oqF61pTVDg6()
                        .First()
                        .Value.ghh6nb9uF0K(), 2),
                TotalMaterialWeightUsed = Math.Round(
                    b.DsSUCwQx2KE()
                        .YiR61Y0sq6d()[b.DsSUCwQx2KE()
                                           .YiR61Y0sq6d()
                                           .Count - 1]
                        .oqF61pTVDg6()
                        .First()
                        .Value.XmP6nTGquct(), 2),
                DisableSettingsChanges = b.ResinLayers.Select(x => x.LayerThickness)
                                             .Distinct()
                                             .Count() >
                                         1,
                Pauses = resinList,
                Layers = list3
            };

            byte[] layerScript;
            using (var destination = new System.IO.MemoryStream())
            {
                LegacyResinWriter.IH86No0FJm0(destination, b.W0TUg43HIKs(), b.ResinLayers, b.ResinConfiguration);
                layerScript = destination.ToArray();
            }

            var bytes = new List<NamedSection>(b.ResinLayers.Length);
            foreach (var layerResult in b.W0TUg43HIKs())
            {
                switch (layerResult.JBgozNkHxg2())
                {
                    case ImageBlockKind.ResinLoomLayer:
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV1) layerResult).S35rRb8mJ4h()}.png",
                                ((ImageBlockV1) layerResult).yfOrR4THqX9()[0]));
                        break;
                    case ImageBlockKind.ResinHybridLayer:
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV2) layerResult).S35rRb8mJ4h()}.png",
                                ((ImageBlockV2) layerResult).uPxrR7rmv2G()[0]));
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV2) layerResult).GAbrRA364st()}.png",
                                ((ImageBlockV2) layerResult).FdQrRQLXNQ4()[0]));
                        break;
                    case ImageBlockKind.LcdPlusLayer:
                        bytes.Add(
                            new NamedSection(
                                $"{((ImageBlockV3) layerResult).S35rRb8mJ4h()}.png",
                                ((ImageBlockV3) layerResult).dZjrRletRp2()[0]));
                        break;
                }
            }

            var preview = new PreviewImageSection(layerScript);
            var layerData =
                new LayerDataSerializer(b.ResinLayers,
                    b.DsSUCwQx2KE()
                        .Msm61I6dPrr());

            a.CsfUo1DIWFx(originalReader);
            a.CsfUo1DIWFx(preview);
            foreach (var file in bytes)
            {
                a.CsfUo1DIWFx(file);
            }

            a.CsfUo1DIWFx(
                layerData);
            if (b.CErUCt4Jip5() != null)
            {
                var metadataCollection = new AdditionalDataBlock(
                    b.CErUCt4Jip5(), b.ReplicateMoveVectors.Length);

                a.CsfUo1DIWFx(
                    metadataCollection);
            }

            var report =
                new JsonPayload(
                    JsonConvert.SerializeObject(
                        b.fZdUCcpw3VX()));
            a.CsfUo1DIWFx(
                report);

            // The resin settings section comes last, and Load reads it back for ZCodeX through
            // ResinMetadataSerializer.
            var resinMetadataSection = new ResinMetadataSerializer(resinMetadata);
            a.CsfUo1DIWFx(resinMetadataSection);
        }

        private static void LoadFilamentCommands(ZCodeFile a, Context.JobContext b, IPrintingProfile c,
            MetadataWrapper d)
        {
            // The container is built for the printer model id stored in the file's metadata.
            var zCode =
                new ZCodeContainer(
                    PrinterModelResolver.Q4v6otEocYA(
                        PrinterModelCatalog.l096Zyl991y(d.T306Ni8s8f2()
                            .PrinterModelEnumId)));
            var commands =
                new CommandSection();
            commands = a.nRlUoMlc5m5(commands);

            // `as` yields null if the section's commands are not a List<ZCodeCommand>.
            zCode.KpR6gJ80mQE(
                commands.I836N4yFAQ0() as List<ZCodeCommand>);
            b.lMtUgdH9YDb(a.nRlUoMlc5m5("Melvidor.Latitude1.io.Serialization.BambooModel.xml"));
            b.Configuration.TempBed = d.T306Ni8s8f2()
                .HeatbedTemperature;
            b.Configuration.TempChamber = d.T306Ni8s8f2()
                .ChamberTemperature;
            b.Settings.Configuration.NozzleDiameter = d.T306Ni8s8f2()
                .NozzleDiameter;
            b.Settings.RaftLayers = b.yO1UC8mr3KX()
                .RaftLayers;
            // This reverses the "a.b.c" MinFirmwareVersion string written on save. Each part is
            // parsed as a byte, so a part over 255 or a non-numeric part throws. Fewer than three
            // parts fails at version[2]. A missing version gives 0.0.0.
            var version = d.T306Ni8s8f2()
                              .MinFirmwareVersion?.Split('.')
                              .Select(byte.Parse)
                              .ToArray() ?? new byte[3];
            var header = new ZCodeHeader();
            header.aBl6Rw0R6pe(d.T306Ni8s8f2()
                .PrinterModelEnumId);
            header.rXE6RZlocDV(d.T306Ni8s8f2()
                .CommandCount);
            header.ost6RM7slOu(d.T306Ni8s8f2()
                .PrintTime);
            // c is the Settings.PrintingProfile passed in by Load, so assigning the header's
            // profile back to Settings below leaves the same profile in place.
            header.PrintingProfile = c;
            header.nPm6RpdWgfQ(version[0]);
            header.i1P6RDl2Ct0(version[1]);
            header.l1g6ReUVhhC(version[2]);
            header.LayerThickness = b.Settings.LayerThickness;
            header.SoftwareVersion = d.T306Ni8s8f2()
                .SoftwareVersion;
            zCode.Header = header;
            b.Settings.PrintingProfile = zCode.Header.PrintingProfile;
            b.ZCode = zCode;
            b.UCMUCJ5C36V(zCode);
            var x = new MoveVectorSection();
            // Move vectors are optional. When present, they form a second container that shares
            // this header object, and it is passed to UCMUCJ5C36V after the main one.
            if (
                a.XZHUox4UMV2(x))
            {
                a.nRlUoMlc5m5<MoveVectorSection>(x);
                var i =
                    PrinterModelResolver.Q4v6otEocYA(
                        PrinterModelCatalog.l096Zyl991y(zCode.Header.sVH6ROJSt6r()));
                var zCodeSlicedLayersCreator =
                    new ZCodeContainer(i)
                    {
                        Header = zCode.Header
                    };
                zCodeSlicedLayersCreator.KpR6gJ80mQE(
                    x.I836N4yFAQ0() as List<ZCodeCommand>);
                b.UCMUCJ5C36V(zCodeSlicedLayersCreator);
            }
        }

        private static void LoadResinLayers(ZCodeFile a, Context.JobContext b)
        {
            var k = new LayerDataSerializer();
            // k is used after the call, so the read fills the instance passed in.
            a.nRlUoMlc5m5<LayerDataSerializer>(k);
            b.ResinLayers = k.GetLayers();
            b.OriginalResinLayers = k.GetLayers();
            b.PX4UC2Rjim4(k.GetLayerIds());
            float? num =
                b.ResinLayers.FirstOrDefault()
                    ?.LayerThickness;
            // Comparing a null float? with < gives false, so a file with no layers skips this
            // block. A thickness below 0.001 means the layers carry none, so slice thickness and
            // exposure are taken from the ResinConfiguration that Load filled just before.
            if (num < 0.001)
            {
                var sliceThickness = b.ResinConfiguration.SliceThickness;
                for (var i = 0; i < b.ResinLayers.Length; i++)
                {
                    // The first NumberOfFirstLayers layers get the bottom exposure. With 5,
                    // indices 0–4 get FirstLayerDisplayTime and the rest get LayerDisplayTime.
                    var obj = i < b.ResinConfiguration.NumberOfFirstLayers
                        ? b.ResinConfiguration.FirstLayerDisplayTime
                        : b.ResinConfiguration.LayerDisplayTime;
                    b.ResinLayers[i].KntrRroks5g(sliceThickness, obj);
                    // This uses the same index i as ResinLayers, so both arrays must have the same
                    // length.
                    b.OriginalResinLayers[i].KntrRroks5g(sliceThickness, obj);
                }

                // The height is the first layer's vajrRylcmPR times slice thickness, e.g. 4 × 0.05
                // = 0.2.
                b.ResinRemovedEmptyLayersHeight = b.ResinLayers.First()
                                                      .vajrRylcmPR *
                                                  sliceThickness;
            }
        }

        private static string GetTimestamp()
        {
            // This is local time with seven fractional digits and no UTC offset.
            return DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss.fffffff");
        }
    }
}
