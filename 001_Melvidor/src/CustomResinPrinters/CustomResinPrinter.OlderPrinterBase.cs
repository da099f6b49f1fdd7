/*
 * Models a resin printer whose identity, build volume, pixel resolution and file format come from
 * constructor arguments, while most other members return fixed values. The constructor derives
 * every stored value once, and the matching properties only return those fields. The exception is
 * the display geometry, which swaps axes depending on orientation. Materials reads the global
 * configuration on each access, using the key from a freshly created CustomResinPrintingSettings,
 * and returns the material names as one delimited string.
 */
using System;
using System.Linq;
using Melvidor.Printers.Enums;
using Melvidor.Printers.Implementation.Printers.CustomResin;

namespace CustomResinPrinters
{
    public class CustomResinPrinter : PrinterBase
    {
        #region Private properties

        private readonly Guid guid;
        private readonly HardwareVersion hardwareVersion;
        private readonly BuildPlatform platformSize;
        private readonly string sModel;
        private readonly PrintArea positioningArea;
        private readonly MachineSettings platformSupportsMetrics;
        private readonly PrinterResolution toolPathResin;
        private readonly ResinFileFormat resinFileFormat;
        private readonly DisplayGeometry autoSupportsMetrics;
        private readonly ExposureSource exposureMetrics;
        private readonly bool _defaultProfileUsage;

        #endregion

        public override Guid Id => guid;

        /// <summary>
        /// For a 120 x 68 x 150 platform this yields "120mm x 68mm x 150mm". The floats are
        /// formatted with the current culture.
        /// </summary>
        public override string WorkingArea => $"{PlatformSize.Width}mm x {PlatformSize.Depth}mm x {PlatformSize.Height}mm";

        public override HardwareVersion HardwareVersion => hardwareVersion;

        public override BuildPlatform PlatformSize => platformSize;

        public override string Model => sModel;

        public override PrinterModel PrinterModel => PrinterModel.CustomResin;

        public override string Company => string.Empty;

        public override bool Visible => true;

        public override string Technology => "DLP";

        public override string NozzleDiameter => "";

        public override string Materials
        {
            get
            {
                // The marker joins the names into one string, so callers must split on this exact
                // text.
                var separator = "ZZZSEPARATORZZZ";

                // This returns null when no configuration element is named after the registry key
                // of the print settings.
                var drukarka = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance.Elements.FirstOrDefault(a => a.Name == PrintSettings.GetRegKey());

                // Each child Id must parse as an int, otherwise int.Parse throws. Entries whose Id
                // is 7 are left out of the list.
                var stringy = drukarka?.Elements.Where(m => int.Parse(m.Id) != 7).Select(e => e.Name);

                // With no matching element the result becomes a single empty name, so the property
                // returns an empty string rather than null.
                if(stringy == null)
                {
                    stringy = new string[] { "" };
                }

                // For example, the names "A" and "B" give "AZZZSEPARATORZZZB".
                return string.Join(separator, stringy);
            }
        }

        public override string Description => "Custom Resin Printer (Dummy/DLP)";

        public override string ImageUrl => "img/usbAll/small/generic.jpg";

        public override string ResourceManagerName => "FormatConventer.CustomResinPrinter";

        public override string BigImageUrl => "img/usbAll/big/generic.jpg";

        public override PrintArea PositioningArea => positioningArea;

        public override MachineSettings PlatformSupportsMetrics => platformSupportsMetrics;

        /// <summary>
        /// Each read creates a new settings object, and Materials depends on it for its lookup key.
        /// </summary>
        public override Melvidor.Configuration.PrintSettings PrintSettings => new CustomResinPrintingSettings();

        public override MaterialType CartridgeType => default;

        public override ExtruderMode ReloadableCartridge => default;

        public override bool IsResin => true;

        public override PrinterResolution ToolPathResin => toolPathResin;

        public override ResinFileFormat ResinFileFormat => resinFileFormat;

        public override DisplayGeometry AutoSupportsMetrics => autoSupportsMetrics;

        public override ExtruderPlanner PrintsPreviewSlices(LayerBase layer, Melvidor.Configuration.Configuration configuration) => new SessionImplementation(layer, configuration);

        public override ExposureSource ExposureMetrics => exposureMetrics;

        public override ZCodeType ZCodeType => ZCodeType.ZCodeX;

        public override bool WrapperEnabled => false;

        public override bool DefaultProfileUsage => _defaultProfileUsage;

        public override bool DySliceProposeApply => false;

        /// <summary>
        /// This reports the full Z height of the platform, as set by maxZ in the constructor.
        /// </summary>
        public override double AfterTrimmingPrintShakingStartLayerHeight => PlatformSize.Height;

        public override bool IsClassic => false;

        #region Constructor

        public CustomResinPrinter(Guid guid, string sModel, float xSize, float depthSize, float maxZ, int width, int height, ResinFileFormat resinFileFormat)
        {
            hardwareVersion = HardwareVersion.CustomResin_V01;

            // These borders are fixed and do not depend on the size arguments passed in.
            positioningArea = new PrintArea
            {
                Y_MinBorderPointInMM = 20,
                X_MinBorderPointInMM = 20,
                X_MaxBorderPointInMM = 800,
                X_DefaultActivePointInMM = 791,
                Y_MaxBorderPointInMM = 960
            };

            platformSupportsMetrics = new DefaultMachineSettings(); 

            // The pixel resolution is stored as given, whereas the display geometry below swaps
            // it.
            toolPathResin = new PrinterResolution
            {
                Width = width,
                Height = height
            };

            exposureMetrics = new DefaultPrinterDefaults();

            _defaultProfileUsage = true;

            this.guid = guid;
            this.sModel = sModel;
            this.platformSize = new BuildPlatform()
            {
                Width = xSize,
                Depth = depthSize,
                Height = maxZ
            };

            this.resinFileFormat = resinFileFormat;

            // Because && binds tighter than ||, this reads as two alternatives. For example, xSize
            // 120, depthSize 68, width 2560 and height 1440 gives true. Equal sides on either axis
            // give false.
            bool rotate = xSize > depthSize && height < width || xSize < depthSize && height > width;
            // Width and Height swap the pixel arguments whether or not rotate is set. Only the
            // platform lengths depend on rotate, so the example above gives X 68 mm, Y 120 mm,
            // Width 1440 and Height 2560.
            autoSupportsMetrics = new DisplayGeometry
            {
                PlatformLenXInMM = rotate ? depthSize : xSize,
                PlatformLenYInMM = rotate ? xSize : depthSize,
                PlatformLenZInMM = maxZ,
                Width = height,
                Height = width,
                Transposition = rotate
            };
        }

        #endregion
    }
}
