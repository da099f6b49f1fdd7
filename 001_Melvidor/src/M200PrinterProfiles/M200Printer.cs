/*
 * Describes the M200 printer model: fixed platform and print-area sizes, M200 toolhead settings,
 * the plain ZCode output type and display text. Unlike a dual profile, it has no changeable state.
 * The waste tower is always off, the extruder mode is always Default, and every layer gets an
 * M200PrintJob whatever the configuration says. IsAvailable returns false for this model.
 */
using System;
using Melvidor.Configuration;
using Melvidor.Printers.Enums;
using Melvidor.Printers.Implementation.Printers.M200;

namespace M200PrinterProfiles
{
    public class M200Printer : PrinterBase
    {
        #region Constructors

        public M200Printer()
        {
            // Id starts as Guid.Empty, and the Id getter replaces it with the fixed identifier the
            // first time it is read.
            id = Guid.Empty;

            hardwareVersion = HardwareVersion.M200_V01_and_V03_BallScrew;

            platformSize = new BuildPlatform
            {
                X = 200,
                Y = 200,
                Z = 180
            };

            // The print area carries its own axis limits plus ZohmS200, all independent of the 200
            // x 200 x 180 platform.
            printArea = new PrintArea
            {
                Xmm = 640,
                Ymm = 640,
                Zmm = 800,
                ZohmS200 = 791,
                EXTmm = 960
            };

            toolheadSettings = new M200ToolheadSettings();

            profileExtras = new DefaultPrinterDefaults();
        }

        #endregion Constructors

        #region Discovery

        public override Guid Id
        {
            // The first read stores the fixed GUID, and later reads return the same stored value.
            get { return id == Guid.Empty ? id = new Guid("0370FD52-0164-4C54-B35C-B874C5C90AF8") : id; }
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
            get { return "Melvidor M200"; }
        }

        public override PrinterModel PrinterModel
        {
            get { return PrinterModel.M200; }
        }

        public override string GetDisplayName()
        {
            return "M200";
        }

        public override string ImageUrl
        {
            get { return "/Presentation/Images/Printers/M200-front.png"; }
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
            return new M200PrintingSettings();
        }

        public override MaterialType GetWasteTowerMode()
        {
            // Both the tower mode and the extruder mode are constants here rather than fields, so
            // no caller can change them.
            return MaterialType.None;
        }

        public override ExtruderMode GetExtruderMode()
        {
            return ExtruderMode.Default;
        }

        public override ExtruderPlanner CreatePrintJob(LayerBase layer, Configuration config)
        {
            // The config is passed through to the planner, but it does not affect which planner is
            // chosen.
            return new M200PrintJob(layer, config);
        }

        public override ExposureSource GetProfileExtras()
        {
            return profileExtras;
        }

        public override ZCodeType ZCodeType
        {
            get { return ZCodeType.ZCode; }
        }

        #endregion SCode

        public override bool IsAvailable()
        {
            // The model reports itself as unavailable, while still supplying full settings and
            // planners.
            return false;
        }

        public override double GetPlatformHeight()
        {
            // The fixed float offset gives about 182.11 for the 180 platform height.
            return platformSize.Z + 2.11f; // add offset out of printing area
        }

        #region Fields

        private Guid id;
        private readonly HardwareVersion hardwareVersion;
        private readonly BuildPlatform platformSize;
        private readonly PrintArea printArea;
        private readonly MachineSettings toolheadSettings;
        private readonly ExposureSource profileExtras;

        #endregion Fields
    }
}
