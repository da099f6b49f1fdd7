/*
 * Describes the Endureal printer on top of the M300 dual base: hardware version Endureal_V01, a
 * 400 by 300 by 300 platform, images and Endureal print settings. The constructor fills readonly
 * fields that the overrides hand back unchanged, so IsCalibrated reports true and GetFirmware
 * returns a handler whose apply steps do nothing. CreateSettingsGenerator and
 * GetPlatformSizeLabelData both read waste-tower values from the configuration they get: the first
 * to pick a job type, the second to place a rectangle.
 */
using System;
using Devices.Controls;
using PolygonPaths;
using EndurealSettings;
using FirmwareVersions;
using LongGeometry;
using M300Dual;
using ProfileHandlers;
using SettingGeneration;
using StandardJobs;
using StringResources;
using WasteTowerJobs;
using Melvidor.Configuration;
using Melvidor.Data.Structs;
using Melvidor.Printers.Enums;

namespace EndurealDevices
{
    public class EndurealPrinter : M300DualPrinter
    {
        private Guid _guid;
        private readonly HardwareVersion _hardwareVersion;
        private readonly PlatformSize _platformSize;
        private readonly ProfileVersionTracker _versionTracker;
        private readonly bool _calibrationShouldPr;

        /// <summary>
        /// The constructor leaves the field empty, so the first read stores the fixed identifier
        /// and every later read returns it.
        /// </summary>
        public override Guid Id => _guid != Guid.Empty ? _guid : _guid = new Guid("0f9f5230-1503-4a4a-a3c3-58a995b35eb5");
        public override HardwareVersion HardwareVersion => _hardwareVersion;
        public override PlatformSize BuildPlatform() => _platformSize;
        public override string Model => "Endureal";
        public override PrinterModel GetPrinterModel() => PrinterModel.Endureal;
        public override string ImageUrl => "http://www.printer-vendor.example/solvitec/endureal/img/01.png";
        public override string GetThumbnailUrl() => StringTable.GetMessage(44666);
        public override string BigImageUrl => "http://www.printer-vendor.example/solvitec/endureal/img/01.png";

        public override SettingsGenerator CreateSettingsGenerator(IDeviceControls controls,
            Configuration configuration)
        {
            // An enabled waste tower selects WasteTowerPrintJob, otherwise StandardPrintJob; both
            // get the same controls and configuration.
            if (configuration.ES_WasteTowerEnable)
            {
                return new WasteTowerPrintJob(controls, configuration);
            }
            return new StandardPrintJob(controls, configuration);
        }

        public override ProfileVersionTracker GetFirmware() => _versionTracker;
        public override PrintSettings CurrentSettings() => new EndurealPrintingSettings();
        public override bool IsCalibrated() => _calibrationShouldPr;
        public override bool HasSupportMode() => true;
        public override ZCodeType ZCodeType => ZCodeType.ZCodeX2;
        
        public override double? DualPlatformWidth => 390;
        public override double? SecondaryOffsetY => 290;
        
        public override Polygon2 GetPlatformSizeLabelData(Configuration configuration)
        {
            // Half the tower width plus RB_RG_Enlarge is the half-extent around the tower centre,
            // and all edges are scaled by 10,000,000 for LongPair; e.g. SizeX 20, enlarge 2 and
            // centre 100 give 12, so X runs from 880,000,000 to 1,120,000,000, and with platform Y
            // 300 the strip spans 3,000,000,000 to 3,070,000,000, seven units past the platform's
            // Y size.
            var wasteTowerXStart = configuration.ES_WasteTowerSizeX/2f + configuration.RB_RG_Enlarge;
            var xStart = (configuration.ES_WasteTowerCenterX - wasteTowerXStart)*10_000_000;
            var xEnd = (configuration.ES_WasteTowerCenterX + wasteTowerXStart)*10_000_000;

            return new Polygon2(0)
            {
                new LongPair(xStart, BuildPlatform().Y * 10_000_000),
                new LongPair(xStart, (BuildPlatform().Y + 7)*10_000_000),
                new LongPair(xEnd, (BuildPlatform().Y + 7)*10_000_000),
                new LongPair(xEnd, BuildPlatform().Y * 10_000_000)
            };
        }

        public EndurealPrinter()
        {
            _guid = Guid.Empty;
            _hardwareVersion = HardwareVersion.Endureal_V01;
            _platformSize = new PlatformSize{X = 400, Y = 300, Z = 300};
            _versionTracker = new NoOpProfileHandler();
            _calibrationShouldPr = true;
        }
    }
}
