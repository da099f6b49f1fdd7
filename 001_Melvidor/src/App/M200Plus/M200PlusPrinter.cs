/*
 * Describes the M200 Plus printer by overriding PrinterBase members with fixed values. The
 * readonly fields each hold one instance that the matching method returns on every call, so all
 * callers get the same platform size, dimensions, string table, version tracker and flags objects.
 * Only CurrentSettings and CreateSettingsGenerator create a new object per call. Id is assigned
 * lazily from a constant GUID, and Resolution is derived from the platform height.
 */
using Printing.Models;
using System;
using System.Text;
using PrintLayout;
using Melvidor.Configuration;
using Melvidor.Printers.Enums;
using PrinterState;
using FirmwareVersions;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Printers.Implementation.Printers.M200Plus;
using DefaultStrings;
using SettingGeneration;
using Melvidor.Data.Structs;
using Devices.Controls;
using Localization;
using PrinterVariants;
using PrinterModes;
using App.Firmware;
using App.PrinterSetup;

namespace App.M200Plus
{
    public class M200PlusPrinter : PrinterBase
    {
        /// <summary>
        /// Guid.Empty means the id has not been assigned yet; the Id getter replaces it on first
        /// read.
        /// </summary>
        private Guid id = Guid.Empty;
        private readonly HardwareVersion hardwareVersion = HardwareVersion.M200Plus_V01;

        private readonly PlatformSize platformSize = new PlatformSize()
        {
            X = 200.0,
            Y = 200.0,
            Z = 180.0
        };

        private readonly PrintDimensions printDimensions = new PrintDimensions
        {
            Left = 1000,
            Top = 1000,
            Right = 1000,
            Bottom = 0,
            Margin = 1000
        };

        private readonly StringTable stringTable = new DefaultStringTable();

        /// <summary>
        /// GetFirmware hands out this tracker, which applies the profile and quality version rules
        /// from PrintingProfileVersionRules.
        /// </summary>
        private readonly ProfileVersionTracker versionTracker = new PrintingProfileVersionRules();
        private readonly PrinterFlags printerFlags = new PrinterFlags
        {
            IsEnabled = true,
            IsVisible = true,
            IsLocked = false
        };
        private readonly bool isLegacy = true;

        public override Guid Id
        {
            get
            {
                // This lazy assignment has no lock, but concurrent first reads would all write the
                // same constant value.
                if (id == Guid.Empty)
                {
                    id = new Guid("2BDAC454-A20F-41E5-BB2F-3520005A875B");
                }

                return id;
            }
        }

        public override HardwareVersion HardwareVersion
        {
            get
            {
                return hardwareVersion;
            }
        }

        public override PlatformSize BuildPlatform()
        {
            return platformSize;
        }

        public override PrintDimensions PrinterKind()
        {
            return printDimensions;
        }

        public override string Model
        {
            get
            {
                return "M200 Plus";
            }
        }

        public override PrinterModel GetPrinterModel()
        {
            return PrinterModel.M200Plus;
        }

        public override string ModelName()
        {
            return "M200+";
        }

        public override string ImageUrl
        {
            get
            {
                return "http://www.melvidor.com/products/3d-printers/m200-plus/";
            }
        }

        public override string GetThumbnailUrl()
        {
            // The string interpolates the Id Guid, whose default ToString gives lowercase
            // hyphenated text, e.g.
            // "printer_configurations_master\2bdac454-a20f-41e5-bb2f-3520005a875b". The escaped
            // backslash is a single character.
            return $"printer_configurations_master\\{Id}";
        }

        public override string BigImageUrl
        {
            get
            {
                return "https://content-static.melvidor.com/Melvidor_M200Plus_Platform_3dprinter_17d6a2698d.jpg";
            }
        }

        public override StringTable Encoder()
        {
            return stringTable;
        }

        public override ProfileVersionTracker GetFirmware()
        {
            return versionTracker;
        }

        /// <summary>
        /// Each call builds a new settings object, unlike the shared instances returned by the
        /// neighbouring members.
        /// </summary>
        public override PrintSettings CurrentSettings()
        {
            return new M200PlusPrintingSettings();
        }

        public override ProfileKind Mode()
        {
            return ProfileKind.MoveTop;
        }

        public override ChamberMode Variant()
        {
            return ChamberMode.Middle;
        }

        public override ZCodeType ZCodeType
        {
            get
            {
                return ZCodeType.ZCodeX2;
            }
        }

        /// <summary>
        /// This returns the M200PlusSetupSettings generator, whose IsEnabled reports false.
        /// </summary>
        public override SettingsGenerator CreateSettingsGenerator(IDeviceControls controls, Melvidor.Configuration.Configuration configuration)
        {
            return new M200PlusSetupSettings(controls, configuration);
        }

        public override PrinterFlags ResinOptions()
        {
            return printerFlags;
        }

        /// <summary>
        /// This value comes from a readonly field that is fixed to true.
        /// </summary>
        public override bool IsLegacy()
        {
            return isLegacy;
        }

        public override bool SupportsFeature()
        {
            return true;
        }

        public override double Resolution()
        {
            // The float literal is widened to double before the addition. With Z = 180.0 the
            // result is about 182.0199999809, not exactly 182.02, because 2.02f cannot be stored
            // exactly.
            return BuildPlatform().Z + 2.02f;
        }
    }
}
