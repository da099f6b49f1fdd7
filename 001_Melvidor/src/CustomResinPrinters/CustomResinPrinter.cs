/*
 * Describes a user-defined resin printer. The constructor supplies its identity, model name,
 * platform size, pixel resolution and resin file format, and fixes its hardware version, print
 * margins, profile handler, string table and legacy flag. Display strings and image paths are not
 * stored but looked up by message number in the shared string table. The material list reads the
 * global configuration and uses the printer entry whose name equals the registration key of a
 * fresh CustomResinPrintingSettings. The constructor computes the exposure frame info once,
 * swapping the platform axes when the platform and the pixel grid are oriented the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Geometry;
using PrintLayout;
using PrinterVariants;
using PrinterModes;
using DefaultStrings;
using Devices.Controls;
using FirmwareVersions;
using InternalProfileHandlers;
using Localization;
using NoWasteTowerJobs;
using Printing.Models;
using Rendering.Frames;
using SettingGeneration;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Data.Structs;
using Melvidor.Printers.Enums;
using Melvidor.Printers.Implementation.Printers.CustomResin;

namespace CustomResinPrinters
{
    /// <summary>
    /// Represents a resin printer defined by the user
    /// </summary>
    public class CustomResinPrinter : PrinterBase
    {
        private readonly Guid _id;
        private readonly HardwareVersion _hardwareVersion;
        private readonly PlatformSize _platformSize;
        private readonly string _model;
        private readonly PrintDimensions _printDimensions;
        private readonly ProfileVersionTracker _firmware;
        private readonly Dimensions _resolution;
        private readonly ResinFileFormat _resinFormat;
        private readonly FrameInfo _frameInfo;
        private readonly StringTable _encoder;
        private readonly bool _isLegacy;

        public override Guid Id => _id;

        public override string FormatVolume()
        {
            // Calls BuildPlatform three times, once per axis, and fills X, Y and Z into the format
            // template in that order.
            return string.Format(StringResources.StringTable.GetMessage(44960), BuildPlatform().X, BuildPlatform().Y, BuildPlatform().Z);
        }

        public override HardwareVersion HardwareVersion => _hardwareVersion;

        public override PlatformSize BuildPlatform()
        {
            return _platformSize;
        }

        public override string Model => _model;

        public override PrinterModel GetPrinterModel()
        {
            return PrinterModel.CustomResin;
        }

        public override string Company => string.Empty;

        public override bool HasExtendedFeatures()
        {
            return true;
        }

        public override string Technology => StringResources.StringTable.GetMessage(43208);

        public override string NozzleDiameter => StringResources.StringTable.GetMessage(43224);

        public override string Materials
        {
            get
            {
                string separator = StringResources.StringTable.GetMessage(21296);
                // Takes the first configuration printer whose name matches the registration key;
                // when none matches, printer is null and the null-conditional chain leaves
                // profileNames null.
                IPrinter printer = Configuration.Instance.Elements.FirstOrDefault(IsCurrentPrinter);
                // Profiles whose Id parses to 7 are left out; int.Parse throws on an Id that is
                // not an integer, so every profile Id under the matched printer must be numeric.
                IEnumerable<string> profileNames = printer?.Elements
                    .Where(profile => int.Parse(profile.Id) != 7)
                    .Select(profile => profile.Name);
                // With no matching printer a single empty name is joined, so the result is an
                // empty string rather than null.
                if (profileNames == null)
                {
                    profileNames = new string[] { "" };
                }
                return string.Join(separator, profileNames);
            }
        }

        public override string ModelName()
        {
            return StringResources.StringTable.GetMessage(41526);
        }

        public override string ImageUrl => StringResources.StringTable.GetMessage(45016);

        public override string GetThumbnailUrl()
        {
            return StringResources.StringTable.GetMessage(45170);
        }

        public override string BigImageUrl => StringResources.StringTable.GetMessage(45322);

        public override PrintDimensions PrinterKind()
        {
            return _printDimensions;
        }

        public override ProfileVersionTracker GetFirmware()
        {
            return _firmware;
        }

        public override Melvidor.Configuration.PrintSettings CurrentSettings()
        {
            return new CustomResinPrintingSettings();
        }

        public override ProfileKind Mode()
        {
            return default(ProfileKind);
        }

        public override ChamberMode Variant()
        {
            return default(ChamberMode);
        }

        public override bool IsResin => true;

        public override Dimensions ResinResolution()
        {
            return _resolution;
        }

        public override ResinFileFormat ResinFormat()
        {
            return _resinFormat;
        }

        public override FrameInfo ResinExposure()
        {
            return _frameInfo;
        }

        /// <summary>
        /// Each call builds a new job from the given controls and configuration; no generator is
        /// kept between calls.
        /// </summary>
        public override SettingsGenerator CreateSettingsGenerator(IDeviceControls controls, Melvidor.Configuration.Configuration configuration)
        {
            return new NoWasteTowerPrintJob(controls, configuration);
        }

        public override StringTable Encoder()
        {
            return _encoder;
        }

        public override ZCodeType ZCodeType => ZCodeType.ZCodeX;

        public override bool IsLegacy()
        {
            return _isLegacy;
        }

        public override bool SupportsFeature()
        {
            return false;
        }

        public override double Resolution()
        {
            // Returns the platform's Z size, the same value FormatVolume shows as its third
            // figure.
            return BuildPlatform().Z;
        }

        /// <summary>
        /// x, y and z are the platform sizes, and width and height are the pixel counts; none is
        /// checked, so zero or negative values pass straight into the stored structures.
        /// </summary>
        public CustomResinPrinter(Guid id, string model, float x, float y, float z, int width, int height, ResinFileFormat format)
        {
            _hardwareVersion = HardwareVersion.CustomResin_V01;
            _printDimensions = new PrintDimensions { Left = 20, Top = 20, Right = 800, Bottom = 791, Margin = 960 };
            _firmware = new InternalNoOpProfileHandler();
            _encoder = new DefaultStringTable();
            _isLegacy = true;
            _id = id;
            _model = model;
            _platformSize = new PlatformSize { X = x, Y = y, Z = z };
            _resolution = new Dimensions { Width = width, Height = height };
            _resinFormat = format;

            // Rotated is true when the platform's longer axis and the image's longer axis match:
            // x=100, y=60, width=1920, height=1080 gives x>y and height<width, so PlatformWidth
            // becomes 60 and PlatformDepth 100. Equal sides on either pair give false.
            bool rotated = x > y && height < width || x < y && height > width;
            // The frame's Width and Height always take height and width swapped, whatever rotated
            // is; only the platform axes depend on the flag.
            _frameInfo = new FrameInfo
            {
                PlatformWidth = rotated ? y : x,
                PlatformDepth = rotated ? x : y,
                PlatformHeight = z,
                Width = height,
                Height = width,
                IsRotated = rotated
            };
        }

        private bool IsCurrentPrinter(IPrinter printer)
        {
            // Builds a new settings object on every comparison, so the lookup in Materials creates
            // one for each configuration printer it checks.
            return printer.Name == CurrentSettings().GetRegKey();
        }
    }
}
