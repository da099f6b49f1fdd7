/*
 * Supplies shared printer behaviour. Subclasses provide the model name, build platform, current
 * settings, mode and variant. From these the base builds the build-volume string, the material and
 * nozzle lists read from the global configuration, the build-area rectangle in scaled long
 * coordinates, and the effective platform for dual profiles. The resin and FFF queries return zero
 * or false defaults created once in the constructor. GetPrinterConfiguration matches incoming
 * settings against the printer's current settings by id and returns the matched infill's
 * configuration with four support values copied in.
 */
using PolygonPaths;
using System;
using System.Linq;
using App.Geometry;
using Devices.Controls;
using Localization;
using LongGeometry;
using PrinterDefinitions;
using Rendering.Frames;
using SettingGeneration;
using Melvidor.Configuration;
using Melvidor.Configuration.Interfaces.Configurations;
using Melvidor.Printers.Enums;
using DeviceKinds;
using PrinterModes;
using PrinterVariants;
using PrinterState;
using PrintLayout;
using PlatformSize = Melvidor.Data.Structs.PlatformSize;
using PrinterConfigurations = Melvidor.Configuration.Implementations.Configurations.Configuration;

namespace Printing.Models
{
    public abstract class PrinterBase : PrinterDefinition
    {
        #region VARIABLES

        Guid id;
        /// <summary>
        /// These five readonly fields are set only in the constructor and are returned unchanged by
        /// the resin and FFF accessors unless a subclass overrides them.
        /// </summary>
        private readonly Dimensions resinFileData;
        private readonly FrameInfo platformHeight;
        private readonly PrinterFlags unitsData;
        private readonly bool supportsExposureTime;
        private readonly bool supportsCountedLayers;

        #endregion


        #region IPRINTER PROPERTIES

        public abstract string ModelName();
        public abstract PrintDimensions PrinterKind();
        public abstract PlatformSize BuildPlatform();
        public abstract double Resolution();
        public abstract PrintSettings CurrentSettings();
        public abstract ProfileKind Mode();
        public abstract ChamberMode Variant();
        public abstract SettingsGenerator CreateSettingsGenerator(IDeviceControls deviceControls, Configuration configuration);
        public abstract StringTable Encoder();
        public abstract ZCodeType ZCodeType { get; }

        public virtual Guid Id
        {
            get => id;
            protected set => id = value;
        }

        /// <summary>
        /// Calls BuildPlatform once per axis and joins the doubles with "x", so a 200 by 150 by 100
        /// platform gives "200x150x100", formatted in the current culture.
        /// </summary>
        public virtual string FormatVolume() => BuildPlatform().X + "x" + BuildPlatform().Y + "x" + BuildPlatform().Z;

        public string BuildVolume => FormatVolume();

        public virtual string NozzleDiameter => "0";

        /// <summary>
        /// Finds the configuration element named by the current settings' registry key and keeps
        /// children whose id prefix before the first '_' parses below 100. It then lists each name
        /// prefix once, so "PLA_1", "PLA_2" and "ABS_1" give "PLA ABS". With no matching element
        /// the result is an empty string. A non-numeric id prefix makes int.Parse throw.
        /// </summary>
        public virtual string Materials => string.Join(" ", 
            PrinterConfigurations.Instance.Elements.FirstOrDefault(x => x.Name == CurrentSettings().GetRegKey())?.Elements
                .Where(m => int.Parse(m.Id.Split('_')[0]) < 100).GroupBy(e => e.Name.Split('_')[0]).Select(x => x.First().Name.Split('_')[0]) ?? Array.Empty<string>());

        /// <summary>
        /// Uses the same element and id filter as Materials. For each material it takes the first
        /// name per child id, then removes names repeated across materials before joining them with
        /// spaces.
        /// </summary>
        public virtual string NozzleDiameters => string.Join(" ", 
            PrinterConfigurations.Instance.Elements.FirstOrDefault(x => x.Name == CurrentSettings().GetRegKey())?.Elements
                .Where(m => int.Parse(m.Id.Split('_')[0]) < 100)
                .SelectMany(m => m.Elements.GroupBy(nd => nd.Id)).Select(x => x.First().Name).Distinct() ?? Array.Empty<string>());

        /// <summary>
        /// Null means no dual width, so CreateDualBuildArea and GetEffectivePlatform fall back to
        /// BuildPlatform().X.
        /// </summary>
        public virtual double? DualPlatformWidth => null;

        public virtual double? SecondaryOffsetY => null;
        
        /// <summary>
        /// By default this returns a polygon with no points.
        /// </summary>
        public virtual Polygon2 GetPlatformSizeLabelData(Configuration configuration)
        {
            return new Polygon2(0);
        }
        
        public virtual Polygon2 CreateDualBuildArea(IPrintingProfile printingProfile, bool forHatching = true)
        {
            // The dual rectangle is used only when the subclass supplies a dual width and the
            // profile is dual. Otherwise the full BuildPlatform rectangle below is returned.
            if (DualPlatformWidth != null && printingProfile.IsDual)
            {
                // SecondaryOffsetY replaces the platform depth only when forHatching is false;
                // hatching always uses BuildPlatform().Y.
                var photoWorkarea = !forHatching && SecondaryOffsetY != null
                    ? SecondaryOffsetY!.Value
                    : BuildPlatform().Y;
                // Platform sizes are scaled by 1e7 into LongPair's coordinates, so a depth of 150
                // becomes 1.5e9.
                var workareaY = photoWorkarea * 1e7;

                // Corners run from the origin along +X to the far corner, then back along +Y.
                return new Polygon2(0)
                {
                    new LongPair(0, 0),
                    new LongPair(DualPlatformWidth!.Value * 1e7, 0),
                    new LongPair(DualPlatformWidth!.Value * 1e7, workareaY),
                    new LongPair(0, workareaY),
                };
            }
            
            return new Polygon2(0)
            {
                new LongPair(0, 0),
                new LongPair(BuildPlatform().X * 1e7, 0),
                new LongPair(BuildPlatform().X * 1e7, BuildPlatform().Y * 1e7),
                new LongPair(0, BuildPlatform().Y * 1e7),
            };
        }

        /// <summary>
        /// Width and depth are swapped independently: a dual profile may take the dual width, the
        /// secondary depth, both or neither, depending on which values the subclass supplies.
        /// Height always stays BuildPlatform().Z.
        /// </summary>
        public PlatformSize GetEffectivePlatform(IPrintingProfile printingProfile)
        {
            // Example: with a dual width of 100, no secondary depth and a 200 by 150 by 100
            // platform, a dual profile gets 100 by 150 by 100.
            var cW = DualPlatformWidth != null && printingProfile.IsDual
                ? DualPlatformWidth!.Value
                : BuildPlatform().X;
            var cH = SecondaryOffsetY != null && printingProfile.IsDual
                ? SecondaryOffsetY!.Value
                : BuildPlatform().Y;

            return new PlatformSize
            {
                X = cW,
                Y = cH,
                Z = BuildPlatform().Z
            };
        }
        /// <summary>
        /// By default every printer reports a support mode.
        /// </summary>
        public virtual bool HasSupportMode() => true;

        /// <summary>
        /// While true the support service sends no support parts to the page; no printer here sets it.
        /// </summary>
        public virtual bool IsMovableBusy => false;
        #endregion

        #region IRESIN
        
        public virtual bool IsResin => false;

        public virtual Dimensions ResinResolution() => resinFileData;

        public virtual ResinFileFormat ResinFormat() => ResinFileFormat.None;
        #endregion

        #region IFFF

        public virtual FrameInfo ResinExposure() => platformHeight;
        
        public virtual PrinterFlags ResinOptions() => unitsData;

        public virtual bool IsCalibrated() => supportsExposureTime;

        public virtual bool IsLegacy() => supportsCountedLayers;

        /// <summary>
        /// True for a Standard profile kind, or for any SingleHeadPrinter whatever its Mode.
        /// </summary>
        /// <summary>
        /// Whether the second extruder is switched in, in the two-valued form EnumExtensions.ToBoolean
        /// reads: ExtraHigh on a printer in dual mode, Standard otherwise.
        /// </summary>
        public virtual ProfileKind GetExtruderSwitching() => Mode() == ProfileKind.Dual ? ProfileKind.ExtraHigh : ProfileKind.Standard;

        /// <summary>
        /// Reads Mode() on each access, so it follows any mode change a subclass reports.
        /// </summary>
        public virtual bool IsSingleExtruder => Mode() == ProfileKind.Standard || this is PrinterCapabilities.SingleHeadPrinter;
        #endregion
        
        /// <summary>
        /// Every printer derived from this base reports NEW_ARCH unless it overrides this member
        /// again.
        /// </summary>
        public override DeviceKind GetPrinterSettings() => DeviceKind.NEW_ARCH;

        public virtual bool SupportsWifi() => false;

        public virtual bool HasExtendedFeatures() => false;

        public virtual bool CanPrint() => true;

        /// <summary>
        /// A printer the user defined (the custom resin printers), as the scene lists them apart.
        /// </summary>
        public virtual bool IsCustomPrinter() => GetPrinterModel() == PrinterModel.CustomResin;
        
        /// <summary>
        /// Builds the zeroed dimensions, frame info and disabled flags that the resin and FFF
        /// accessors hand out by default.
        /// </summary>
        protected PrinterBase() 
        {
            resinFileData = new Dimensions()
            {
                Width = 0,
                Height = 0
            };
            
            platformHeight = new FrameInfo()
            {
                PlatformWidth = 0,
                PlatformDepth = 0,
                PlatformHeight = 0,
                Width = 0,
                Height = 0,
                IsRotated = false
            };

            unitsData = new PrinterFlags()
            {
                IsEnabled = false,
                IsVisible = false
            };

            supportsCountedLayers = false;
            supportsExposureTime = false;
        }
        
        public virtual Configuration GetPrinterConfiguration(PrintSettings settings)
        {
            // The assignments below change the object CurrentSettings returns, not the incoming
            // settings.
            var finalPrintSettings = CurrentSettings();
            // Material groups MTLG_20 and MTLG_30 are redirected to MTLG_8 and MTLG_10; any other
            // id leaves MaterialGroup as it was. A missing target sets it to null.
            switch(settings.MaterialGroup.Id)
            {
                case "MTLG_20":
                    finalPrintSettings.MaterialGroup = finalPrintSettings.MaterialGroups.FirstOrDefault(mg => mg.Id == "MTLG_8");
                    break;
                case "MTLG_30":
                    finalPrintSettings.MaterialGroup = finalPrintSettings.MaterialGroups.FirstOrDefault(mg => mg.Id == "MTLG_10");
                    break;
            }
            
            // Only the id prefix before the first '_' counts. "3000_2" selects profile "3001",
            // while "2000_5" selects "2000". The result is null when no profile matches.
            if (settings.PrintingProfile.Id.Split('_')[0] == "3000")
                finalPrintSettings.PrintingProfile = finalPrintSettings.PrintingProfiles.FirstOrDefault(pp => pp.Id == "3001");
            else
                finalPrintSettings.PrintingProfile =
                    finalPrintSettings.PrintingProfiles.FirstOrDefault(pp =>
                        pp.Id == settings.PrintingProfile.Id.Split('_')[0]);
            
            // Nozzle, layer thickness, quality and infill are each matched by id and become null
            // when the current settings' list has no such id.
            finalPrintSettings.NozzleDiameter =
                finalPrintSettings.NozzleDiameters.FirstOrDefault(nd => nd.Id == settings.NozzleDiameter.Id);

            finalPrintSettings.LayerThickness =
                finalPrintSettings.LayerThicknesses.FirstOrDefault(lt => lt.Id == settings.LayerThickness.Id);

            finalPrintSettings.Quality = finalPrintSettings.Qualities.FirstOrDefault(q => q.Id == settings.Quality.Id);
            finalPrintSettings.Infill = finalPrintSettings.Infills.FirstOrDefault(inf => inf.Id == settings.Infill.Id);
            var infillConfiguration = finalPrintSettings.Infill?.Configuration;
            // Without a matched infill, or an infill without a configuration, the incoming
            // configuration is returned untouched.
            if (infillConfiguration == null)
                return settings.Configuration;

            // The infill's configuration object is changed in place, so these four support values
            // replace whatever it held before.
            infillConfiguration.SUPPORT_LITE = settings.Configuration.SUPPORT_LITE;
            infillConfiguration.USE_MODEL_MATERIAL_FOR_SUPPORT = settings.Configuration.USE_MODEL_MATERIAL_FOR_SUPPORT;
            infillConfiguration.SB_VerticalSpaceTop = settings.Configuration.SB_VerticalSpaceTop;
            infillConfiguration.SB_VerticalSpaceBottom = settings.Configuration.SB_VerticalSpaceBottom;
            return infillConfiguration;
        }
        
    }
}
