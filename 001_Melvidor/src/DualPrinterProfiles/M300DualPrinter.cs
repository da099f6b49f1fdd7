/*
 * Describes the M300 Dual printer model for the slicing pipeline: fixed build and print-area
 * sizes, toolhead defaults, fan flags, display text and the ZCodeX2 output type. It also picks the
 * layer planner and builds the waste tower outline from configuration. One piece of state can
 * change after construction: the waste tower mode and extruder mode, which SetWasteTowerActive
 * switches together. Everything set in the constructor stays fixed, and the getters return it
 * unchanged.
 */
using LongGeometry;
using System;
using System.Collections.Generic;
using Melvidor.Configuration;
using Melvidor.Printers.Enums;

namespace DualPrinterProfiles
{
    public class M300DualPrinter : PrinterBase, IPrinter2
    {
        #region Constructors

        public M300DualPrinter()
        {
            // Id starts as Guid.Empty, so the Id getter assigns the fixed identifier the first
            // time it is read.
            id = Guid.Empty;
            // The printer starts with the tower active in Dual mode, the same state
            // SetWasteTowerActive(true) produces; extruderMode is not set here and keeps its field
            // default.
            wasteTowerMode = MaterialType.Dual;
            isWasteTowerActive = true;

            hardwareVersion = HardwareVersion.M300Dual_V01;

            platformSize = new BuildPlatform
            {
                X = 265,
                Y = 265,
                Z = 300
            };

            // The print-area limits are 1000 on every axis and are independent of the 265 x 265 x
            // 300 platform above.
            printArea = new PrintArea
            {
                Xmm = 1000,
                Ymm = 1000,
                Zmm = 1000,
                EXTmm = 1000
            };

            toolheadSettings = new DefaultToolheadSettings();

            profileExtras = new DefaultProfileExtras();
            
            featureFlags = new FeatureFlags
            {
                HasFAN1 = true,
                HasFAN2 = true,
                HasFAN3 = true
            };
        }

        #endregion Constructors

        #region Discovery

        public override Guid Id
        {
            // The first read stores the fixed GUID in id, and later reads return the stored value;
            // id is assigned nowhere else.
            get { return id == Guid.Empty ? id = new Guid("8B2A7E44-F2F2-4EB7-94BE-009011B0EF64") : id; }
        }

        public override HardwareVersion HardwareVersion
        {
            get { return hardwareVersion; }
        }

        public override BuildPlatform PlatformSize
        {
            get { return platformSize; }
        }

        public override string Model
        {
            get { return "Melvidor M300 Dual"; }
        }

        public override PrinterModel PrinterModel
        {
            get { return PrinterModel.M300Dual; }
        }

        public override string Technology
        {
            get { return "LPD (Layer Plotting Digital)"; }
        }

        public override string Materials
        {
            // A new M300DualPrintSettings is created on every read, and its SupportMaterials
            // values are appended to the base list, separated by ", ".
            get { return $"{base.Materials}, {string.Join(", ", CreatePrintSettings().SupportMaterials.Values)}"; }
        }

        public override string GetDisplayName()
        {
            return "M300 Dual";
        }

        public override string ImageUrl
        {
            get { return "/Presentation/Images/Printers/M300DUAL-front.png"; }
        }

        public override string GetDescription()
        {
            return "Dual extrusion printer";
        }

        public override string BigImageUrl
        {
            get { return "/Presentation/Images/Printers/M300DUAL-big.png"; }
        }

        #endregion Discovery

        #region SCode

        public override PrintArea GetPrintArea()
        {
            return printArea;
        }

        public override MachineSettings GetToolheadSettings()
        {
            return toolheadSettings;
        }

        public override PrintSettings CreatePrintSettings()
        {
            return new M300DualPrintSettings();
        }

        public override MaterialType GetWasteTowerMode()
        {
            return wasteTowerMode;
        }

        public override ExtruderMode GetExtruderMode()
        {
            return extruderMode;
        }

        public override ExtruderPlanner CreatePrintJob(LayerBase layer, Configuration config)
        {
            // The choice of planner depends only on this configuration flag, not on
            // isWasteTowerActive or wasteTowerMode.
            if (config.ES_WasteTowerEnable)
            {
                return new TowerPrintJob(layer, config);
            }

            return new StandardPrintJob(layer, config);
        }

        public override ExposureSource GetProfileExtras()
        {
            return profileExtras;
        }

        public override ZCodeType ZCodeType
        {
            get { return ZCodeType.ZCodeX2; }
        }

        public override FeatureFlags GetFeatureFlags()
        {
            return featureFlags;
        }

        #endregion SCode

        public bool IsWasteTowerActive()
        {
            return isWasteTowerActive;
        }

        public void SetWasteTowerActive(bool value)
        {
            // Both branches reset extruderMode to Default; only wasteTowerMode differs, Dual when
            // active and None when inactive.
            isWasteTowerActive = value;
            if (isWasteTowerActive)
            {
                wasteTowerMode = MaterialType.Dual;
                extruderMode = ExtruderMode.Default;
                return;
            }

            wasteTowerMode = MaterialType.None;
            extruderMode = ExtruderMode.Default;
        }

        public override bool IsAvailable()
        {
            return true;
        }

        public override double GetPlatformHeight()
        {
            // The fixed offset is added as a float, so this returns about 302.73 for the 300
            // platform height.
            return platformSize.Z + 2.73f; // add offset out of printing area
        }

        public override bool SupportsAutoLeveling()
        {
            return true;
        }

        public override bool IsExperimental()
        {
            return false;
        }

        public override List<LongPair> GetWasteTowerOutline(Configuration config)
        {
            // The half-width is widened by RB_RG_Enlarge on each side; for example, SizeX 20 and
            // Enlarge 1 give 11.
            float halfSizeX = (config.ES_WasteTowerSizeX / 2.0f) + config.RB_RG_Enlarge;

            // Coordinates are scaled by 1e7 into LongPair units; with CenterX 100 and a half-width
            // of 11, start is 8.9e8 and end is 1.11e9.
            float startPlusOffsetX = (config.ES_WasteTowerCenterX - halfSizeX) * 1e7f;
            float endPlusOffsetX = (config.ES_WasteTowerCenterX + halfSizeX) * 1e7f;

            var location = new List<LongPair>();
            // The four points trace a rectangle from the platform's far Y edge (265 * 1e7 =
            // 2.65e9) to the fixed 2.86e9, between start and end.
            location.Add(new LongPair(startPlusOffsetX, PlatformSize.Y * 1e7));
            location.Add(new LongPair(startPlusOffsetX, 2.86e9));
            location.Add(new LongPair(endPlusOffsetX, 2.86e9));
            location.Add(new LongPair(endPlusOffsetX, PlatformSize.Y * 1e7));

            return location;
        }

        #region Fields

        private Guid id;
        /// <summary>
        /// These three fields are protected and mutable, so they can be changed after construction;
        /// SetWasteTowerActive writes them.
        /// </summary>
        protected MaterialType wasteTowerMode;
        protected ExtruderMode extruderMode;
        protected bool isWasteTowerActive;
        /// <summary>
        /// The readonly fields are assigned once in the constructor and are returned as-is by the
        /// matching getters.
        /// </summary>
        private readonly HardwareVersion hardwareVersion;
        private readonly BuildPlatform platformSize;
        private readonly PrintArea printArea;
        private readonly MachineSettings toolheadSettings;
        private readonly ExposureSource profileExtras;
        private readonly FeatureFlags featureFlags;

        #endregion Fields
    }
}
