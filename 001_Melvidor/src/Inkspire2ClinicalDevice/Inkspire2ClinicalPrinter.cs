using System;
using System.Linq;
using Melvidor.Configuration;
using Enums = Melvidor.Printers.Enums;

namespace Inkspire2ClinicalDevice
{
    /// <summary>
    /// Represents Inkspire2Clinical printer
    /// </summary>
    public class Inkspire2ClinicalPrinter : PrinterBase
    {
        #region Private properties and functions
        private Guid m_guid;
        private readonly Enums.HardwareVersion m_hardwareVersion;
        private readonly BuildPlatform m_PlatformSize;
        private readonly PrintArea m_screenSettings;
        private readonly MachineSettings m_profileSource;
        private readonly ExposureSource m_exposureSource;
        private readonly bool m_wrapperEnabled;
        #endregion

        #region Public overrides
        /// <summary>
        /// Returns printer GUID
        /// </summary>
        public override Guid Id
        {
            get
            {
                // The GUID is fixed per model and is set lazily on first read. Later reads return
                // the same value, and the constructor's reset to Guid.Empty has no visible effect
                // on it.
                if (m_guid == Guid.Empty)
                {
                    m_guid = new Guid("4AB7C753-F9DF-43F3-83C0-B46CF20E8821");
                }
                return m_guid;
            }
        }

        /// <summary>
        /// Returns printer working area
        /// </summary>
        public override string WorkingArea
        {
            get
            {
                // Each dimension is floored before formatting, so for the 192 x 120 x 280 platform
                // this gives "192 x 120 x 280". Fractional millimetres are dropped rather than
                // rounded.
                return string.Format("{0} x {1} x {2}",
                    Math.Floor(PlatformSize.XSizeMM),
                    Math.Floor(PlatformSize.YSizeMM),
                    Math.Floor(PlatformSize.ZSizeMM));
            }
        }

        /// <summary>
        /// Returns printer hardware version
        /// </summary>
        public override Enums.HardwareVersion HardwareVersion => m_hardwareVersion;

        /// <summary>
        /// Returns printer platform size
        /// </summary>
        public override BuildPlatform PlatformSize => m_PlatformSize;

        /// <summary>
        /// Returns printer model
        /// </summary>
        public override string Model => "Inkspire 2 Clinical";

        /// <summary>
        /// Returns printer model enum
        /// </summary>
        public override Enums.PrinterModel PrinterModel => Enums.PrinterModel.Inkspire2Clinical;

        /// <summary>
        /// Returns printer technology
        /// </summary>
        public override string Technology => "LCD Stereolithography";

        /// <summary>
        /// Returns printer nozzle diameter
        /// </summary>
        public override string NozzleDiameter => "N/A";

        /// <summary>
        /// Returns printer materials
        /// </summary>
        public override string Materials
        {
            get
            {
                const string separator = ", ";
                // Lists the names of the material elements under the configuration entry whose
                // name matches the print settings' registry key, skipping the element whose Id is
                // 7. Every material Id must parse as an integer, or int.Parse throws. When no
                // entry matches, the result is a single empty string rather than null.
                return string.Join(separator, Melvidor.Configuration.Implementations.Configurations.Configuration.Instance.Elements
                    .FirstOrDefault(a => a.Name == CreatePrintSettings().GetRegKey())?.Elements
                    .Where(m => int.Parse(m.Id) != 7)
                    .Select(e => e.Name) ?? new[] { "" });
            }
        }

        /// <summary>
        /// Retunrs network printer icon URL
        /// </summary>
        public override string GetDisplayName() => "Images/PrinterIconOpacity20.png";

        /// <summary>
        /// Returns icon url in printer select control
        /// </summary>
        public override string ImageUrl => "images/printerselect/sm_melvidor_m200plus_right_input_45.png";

        /// <summary>
        /// Returns icon url in debug information window
        /// </summary>
        public override string GetProfileName() => "pack://application:,,,/SOLVITEC;component/Images/Debug/M200.png";

        /// <summary>
        /// Returns icon url in printer setup
        /// </summary>
        public override string BigImageUrl => "images/printerselect/phto_putty_melvidor_inkspire2_clinical_-40_pro.png";
        #endregion

        #region Public Properties and functions
        /// <summary>
        /// Returns screen settings for printer
        /// </summary>
        public override PrintArea GetScreenSettings() => m_screenSettings;

        /// <summary>
        /// Returns profile source for printer
        /// </summary>
        public override MachineSettings GetProfileSource() => m_profileSource;

        /// <summary>
        /// Returns printing settings for printer
        /// </summary>
        public override PrintSettings CreatePrintSettings() => new Melvidor.Printers.Implementation.Printers.Inkspire2Clinical.Inkspire2ClinicalPrintingSettings();

        /// <summary>
        /// Returns material type for printer
        /// </summary>
        public override MaterialType GetMaterialType() => MaterialType.MC_NONE;

        /// <summary>
        /// Returns printe hardware revision for printer
        /// </summary>
        public override ExtruderMode GetFirmwareType() => ExtruderMode.MD_NULL;

        /// <summary>
        /// Defines if printer is uses resolution for printing
        /// </summary>
        public override bool IsResin => true;

        /// <summary>
        /// Returns resin resolution struct for printer
        /// </summary>
        public override PrinterResolution GetResolution() => new PrinterResolution { Width=3840, Height=2400 };

        /// <summary>
        /// Returns model file extension for printer
        /// </summary>
        public override Enums.ResinFileFormat GetResinFileFormat() => Enums.ResinFileFormat.Zcs3d;
        /// <summary>
        /// Returns zcode type for printer
        /// </summary>
        public override Enums.ZCodeType ZCodeType => Enums.ZCodeType.Zcs3d;
        /// <summary>
        /// Returns packed file struct for export
        /// </summary>
        /// <returns><seealso cref="DisplayGeometry"/></returns>
        public override DisplayGeometry CreateExportSettings()
        {
            // The export geometry is taken from the platform and the resolution: X maps to
            // LengthMM, Y to WidthMM and Z to HeightMM, at 3840 x 2400 pixels. That is 192 mm over
            // 3840 px and 120 mm over 2400 px, or 0.05 mm per pixel on both axes. GetResolution
            // builds a new struct on each call.
            return new DisplayGeometry
            {
                HeightMM = PlatformSize.ZSizeMM,
                LengthMM = PlatformSize.XSizeMM,
                WidthMM = PlatformSize.YSizeMM,
                Height = GetResolution().Height,
                Width = GetResolution().Width,
                FlipModel = false
            };
        }
        /// <summary>
        /// Returns print session for printer
        /// </summary>
        /// <param name="a">Source layer</param>
        /// <param name="b">Current configuration</param>
        /// <returns><seealso cref="ResinPrintSession"/></returns>
        public override ExtruderPlanner CreateSession(LayerBase a, Melvidor.Configuration.Configuration b)
        {
            return new ResinPrintSession(a, b);
        }

        /// <summary>
        /// Returns exposure source for printer
        /// </summary>
        public override ExposureSource GetExposureSource() => m_exposureSource;

        /// <summary>
        /// This property always returns true. GetWrapperEnabled reads the value that the
        /// constructor sets instead.
        /// </summary>
        public override bool WrapperEnabled => true;

        public override bool GetWrapperEnabled() => m_wrapperEnabled;

        /// <summary>
        /// Defines if printer supports layer preview
        /// </summary>
        public override bool SupportsLayerPreview() => true;

        /// <summary>
        /// Returns build height for printer
        /// </summary>
        public override double GetBuildHeight() => PlatformSize.ZSizeMM;
    


	    public override bool IsClassic => false;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates new instance of <see cref="Inkspire2ClinicalPrinter"/>
        /// </summary>
        public Inkspire2ClinicalPrinter():base()
        {
            m_guid = Guid.Empty;
            m_hardwareVersion = Enums.HardwareVersion.Inkspire2Clinical_V01;
            // Platform size in millimetres. It drives WorkingArea, the export geometry and the
            // build height.
            m_PlatformSize = new BuildPlatform { XSizeMM = 192, YSizeMM = 120, ZSizeMM = 280 };
            // Screen brightness, PWM period and power level values for this model. The top and
            // bottom PWM periods differ, at 791 and 800.
            m_screenSettings = new PrintArea
            {
                HwVar0BrightnessBot = 20,
                HwVar0BrightnessTOP = 20,
                HwVar0PWMperiodBot = 800,
                HwVar0PWMperiodTOP = 791,
                PowerLevelLrc = 960
            };
            // The profile source for this model is WasteTowerSource.
            m_profileSource = new WasteTowerSource();
            m_exposureSource = new DefaultPrinterDefaults();
            m_wrapperEnabled = true;
        }
		#endregion
	}
}
