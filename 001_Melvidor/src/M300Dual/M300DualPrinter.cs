/*
 * Describes one dual-extrusion printer model to the base printer framework. Fixed hardware data
 * lives in read-only fields, and display text comes from the shared string table by numeric
 * message id. Through ISwitchable, SetEnabled switches between a dual and a single profile by
 * changing the state that Mode and Variant return. The settings generator class and the label
 * polygon are both chosen or computed from the waste-tower values in the configuration passed in.
 */
using System;
using App.M200PlusSettings;
using PrintLayout;
using Devices.Controls;
using PolygonPaths;
using FirmwareVersions;
using PrinterState;
using Localization;
using LongGeometry;
using PrinterModes;
using NoWasteTower;
using Printing.Models;
using ProfileOverrides;
using PrinterCapabilities;
using SettingGeneration;
using ThirdStrings;
using PrinterVariants;
using WasteTower;
using Melvidor.Configuration;
using Melvidor.Data.Structs;
using Melvidor.Printers.Enums;

namespace M300Dual
{
    public class M300DualPrinter : PrinterBase, ISwitchable
    {
        /// <summary>
        /// Starts as Guid.Empty and is filled on the first read of Id.
        /// </summary>
        private Guid id;

        /// <summary>
        /// Starts as Dual to match enabled being true; SetEnabled keeps the two in step.
        /// </summary>
        protected ProfileKind mode = ProfileKind.Dual;
        protected ChamberMode variant;
        protected bool enabled = true;
        private readonly HardwareVersion hardwareVersion = HardwareVersion.M300Dual_V01;
        /// <summary>
        /// Read through BuildPlatform by Resolution and by GetPlatformSizeLabelData, so changing it
        /// moves both results.
        /// </summary>
        private readonly PlatformSize platformSize = new PlatformSize { X = 265d, Y = 265d, Z = 300d };
        private readonly PrintDimensions dimensions = new PrintDimensions { Left = 1000, Top = 1000, Right = 1000, Margin = 1000 };
        private readonly ProfileVersionTracker firmware = new PrintingProfileOverrides();
        private readonly StringTable encoder = new ThirdStringTable();
        private readonly PrinterFlags resinOptions = new PrinterFlags { IsEnabled = true, IsVisible = true, IsLocked = true };

        public override Guid Id
        {
            get
            {
                // The string is parsed only once; new Guid throws FormatException if the table
                // text is not in GUID form, and the id stays empty so the next read retries.
                if (this.id == Guid.Empty)
                {
                    this.id = new Guid(StringResources.StringTable.GetMessage(42026));
                }

                return this.id;
            }
        }

        public override HardwareVersion HardwareVersion
        {
            get
            {
                return this.hardwareVersion;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override PlatformSize BuildPlatform()
        {
            return this.platformSize;
        }

        public override string Model
        {
            get
            {
                return StringResources.StringTable.GetMessage(42102);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override PrinterModel GetPrinterModel()
        {
            return PrinterModel.M300Dual;
        }

        public override string Technology
        {
            get
            {
                return StringResources.StringTable.GetMessage(42124);
            }
        }

        public override string Materials
        {
            get
            {
                // Appends the support material names to the base list, with the same table
                // separator placed before them and between them; CurrentSettings builds a new
                // settings object on each call.
                return base.Materials + StringResources.StringTable.GetMessage(21296) + string.Join(StringResources.StringTable.GetMessage(21296), this.CurrentSettings().SupportMaterials.Values);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override string ModelName()
        {
            return StringResources.StringTable.GetMessage(42144);
        }

        public override string ImageUrl
        {
            get
            {
                return StringResources.StringTable.GetMessage(41568);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override string GetThumbnailUrl()
        {
            return StringResources.StringTable.GetMessage(41720);
        }

        public override string BigImageUrl
        {
            get
            {
                return StringResources.StringTable.GetMessage(41872);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override PrintDimensions PrinterKind()
        {
            return this.dimensions;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override ProfileVersionTracker GetFirmware()
        {
            return this.firmware;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override PrintSettings CurrentSettings()
        {
            // Each call returns a fresh default object, so changes made to a returned instance are
            // not seen by later callers.
            return new M200PlusDefaultSettings();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override ProfileKind Mode()
        {
            return this.mode;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override ChamberMode Variant()
        {
            return this.variant;
        }

        public override SettingsGenerator CreateSettingsGenerator(IDeviceControls controls, Melvidor.Configuration.Configuration configuration)
        {
            // With the waste tower on, the generator selects a support extruder; otherwise the
            // plain setup-settings generator is used.
            if (configuration.ES_WasteTowerEnable)
            {
                return new PrinterWithWasteTower(controls, configuration);
            }

            return new PrinterWithoutWasteTower(controls, configuration);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override StringTable Encoder()
        {
            return this.encoder;
        }

        public override ZCodeType ZCodeType
        {
            get
            {
                return ZCodeType.ZCodeX2;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override PrinterFlags ResinOptions()
        {
            return this.resinOptions;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool IsEnabled()
        {
            return this.enabled;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetEnabled(bool value)
        {
            // Both branches reset variant to Default, so only mode depends on the flag: true gives
            // Dual, false gives Single.
            this.enabled = value;
            if (this.enabled)
            {
                this.mode = ProfileKind.Dual;
                this.variant = ChamberMode.Default;
                return;
            }

            this.mode = ProfileKind.Single;
            this.variant = ChamberMode.Default;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override bool SupportsFeature()
        {
            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override double Resolution()
        {
            // With the 300 Z height this gives 300 + 2.73 = about 302.73, computed in float before
            // it widens to double.
            return this.BuildPlatform().Z + 2.73f;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override bool SupportsWifi()
        {
            return true;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public override bool CanPrint()
        {
            return false;
        }

        public override Polygon2 GetPlatformSizeLabelData(Melvidor.Configuration.Configuration configuration)
        {
            // Half the tower width plus the enlargement; for example size 20 and enlarge 1 give
            // 11.
            float tower_length = configuration.ES_WasteTowerSizeX / 2 + configuration.RB_RG_Enlarge;

            // The coordinates are scaled by 10,000,000 into LongPair units; centre 100 with length
            // 11 gives 890,000,000 and 1,110,000,000.
            float min_x = (configuration.ES_WasteTowerCenterX - tower_length) * 10000000;
            float max_x = (configuration.ES_WasteTowerCenterX + tower_length) * 10000000;

            // Builds a rectangle across the tower's enlarged width, running from the platform's Y
            // edge (265 × 10,000,000 = 2,650,000,000) up to the fixed 2,860,000,000.
            return new Polygon2(0)
            {
                new LongPair(min_x, this.BuildPlatform().Y * 10000000),
                new LongPair(min_x, 2860000000),
                new LongPair(max_x, 2860000000),
                new LongPair(max_x, this.BuildPlatform().Y * 10000000)
            };
        }
    }
}
