/*
 * Describes a resin printer model to the shared printer base: a fixed 192 by 120 by 280 build
 * platform, a 3840 by 2400 exposure image and ZCodeX2 output, with most display strings read from
 * the string table by number. Its Id is built lazily from a table string. Materials reads the
 * material profile names from the global configuration, under the registry key of a fresh settings
 * object. Settings generation is handed to an Inkspire2Session.
 */
using System;
using System.Linq;
using App.Geometry;
using PrintLayout;
using DefaultStrings;
using Devices.Controls;
using FirmwareVersions;
using PrinterModes;
using Printing.Models;
using Inkspire2ProfileHandlers;
using Rendering.Frames;
using Sessions;
using SettingGeneration;
using PrinterVariants;
using Melvidor.Data.Structs;
using Melvidor.Printers.Enums;

namespace Inkspire2Devices
{
    public class Inkspire2Printer : PrinterBase
    {
        private System.Guid _id;
        public override Guid Id
        {
            get
            {
                // The constructor leaves _id empty, so the first read parses the table string into
                // a Guid and later reads reuse the cached value. A string that is not in GUID
                // format makes the Guid constructor throw FormatException.
                if (_id == Guid.Empty)
                    _id = new Guid(StringResources.StringTable.GetMessage(43108));
                return _id;
            }
        }
        /// <summary>
        /// Each axis is floored before formatting, so the fixed platform gives "192, 120, 280".
        /// </summary>
        public override string FormatVolume() =>
            $"{Math.Floor(BuildPlatform().X)}, {Math.Floor(BuildPlatform().Y)}, {Math.Floor(BuildPlatform().Z)}";
        private readonly HardwareVersion _hardwareVersion = HardwareVersion.Inkspire2_V01;
        public override HardwareVersion HardwareVersion => _hardwareVersion;
        private readonly PlatformSize _printableSize = new PlatformSize() { X = 192.0, Y = 120.0, Z = 280.0 };
        public override PlatformSize BuildPlatform() => _printableSize;
        public override string Model => StringResources.StringTable.GetMessage(43184);
        public override PrinterModel GetPrinterModel() => PrinterModel.Inkspire2;
        public override string Technology => StringResources.StringTable.GetMessage(43208);
        public override string NozzleDiameter => StringResources.StringTable.GetMessage(43224);
        public override string Materials
        {
            get
            {
                var separator = StringResources.StringTable.GetMessage(21296);
                // Finds the configuration element whose Name equals the settings registry key,
                // drops children whose Id parses to 7 and keeps their names. int.Parse throws on a
                // non-numeric Id, and the chain yields null when no element matches.
                var allProfiles = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance.Elements.FirstOrDefault(m => m.Name == CurrentSettings().GetRegKey())?.Elements.Where(m => int.Parse(m.Id) != 7).Select(e => e.Name);
                // When no element matched, the result is one empty name, so Join gets a non-null
                // sequence and returns an empty string.
                allProfiles ??= new[] { "" };
                return string.Join(separator, allProfiles);
            }
        }
        public override string ModelName() => "inkspire2";
        public override string ImageUrl => StringResources.StringTable.GetMessage(43236);
        public override string GetThumbnailUrl() => StringResources.StringTable.GetMessage(43388);
        public override string BigImageUrl => StringResources.StringTable.GetMessage(43540);
        private readonly PrintDimensions _printDimensions = new PrintDimensions()
        {
            Left = 20,
            Top = 20,
            Right = 800,
            Bottom = 791,
            Margin = 960,
        };
        public override PrintDimensions PrinterKind() => _printDimensions;
        private readonly ProfileVersionTracker _profileVersionTracker = new NoOpProfileHandler();
        public override ProfileVersionTracker GetFirmware() => _profileVersionTracker;
        /// <summary>
        /// Each call builds a new settings object, so callers such as Materials get a fresh
        /// instance every time.
        /// </summary>
        public override Melvidor.Configuration.PrintSettings CurrentSettings() => new Melvidor.Printers.Implementation.Printers.Inkspire2.Inkspire2PrintingSettings();
        public override ProfileKind Mode() => ProfileKind.None;
        public override ChamberMode Variant() => ChamberMode.None;
        public override bool IsResin => true;
        public override Dimensions ResinResolution() => new() { Width = 3840, Height = 2400 };
        public override ResinFileFormat ResinFormat() => ResinFileFormat.ZCodeX2;
        public override ZCodeType ZCodeType => ZCodeType.ZCodeX2;
        /// <summary>
        /// Pairs the platform with the image size: 3840 pixels over a width of 192 and 2400 pixels
        /// over a depth of 120 both give 20 pixels per unit.
        /// </summary>
        public override FrameInfo ResinExposure() => new()
        {
            PlatformWidth = BuildPlatform().X, PlatformDepth = BuildPlatform().Y, PlatformHeight = BuildPlatform().Z, IsRotated = false,
            Width = ResinResolution().Width, Height = ResinResolution().Height
        };
        public override SettingsGenerator CreateSettingsGenerator(IDeviceControls controls, Melvidor.Configuration.Configuration Config) => new Inkspire2Session(controls, Config);
        private readonly Localization.StringTable _stringTable = new DefaultStringTable();
        public override Localization.StringTable Encoder() => _stringTable;
        private readonly bool _isLegacy = true;
        public override bool IsLegacy() => _isLegacy;
        public override bool SupportsFeature() => true;
        /// <summary>
        /// Returns the Z extent of the platform, 280, not a pixel count.
        /// </summary>
        public override double Resolution() => BuildPlatform().Z;
        public Inkspire2Printer()
        {
            // Keeping _id empty here is what makes the Id getter parse the table string on its
            // first read.
            _id = Guid.Empty;
        }
    }
}
