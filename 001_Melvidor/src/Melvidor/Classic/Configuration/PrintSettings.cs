/*
 * Holds one printer's user-editable slicing settings and turns them into a per-job Configuration.
 * A chain of choices (printer, printing profile, nozzle diameter, layer thickness, quality,
 * infill) is resolved lazily from a shared static catalog. Each getter falls back to the default
 * child when the stored choice is not among its parent's current children. RefreshConfiguration
 * walks the same chain and clones the matched infill's Configuration, and ReadDefaultConfig then
 * writes the scalar settings into that clone, scaling raft and first-layer values by percentages.
 * The Reset methods read values back out of the current Configuration, so one must be loaded
 * before they run, which the constructor does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LegacyMaterials;
using Melvidor.Classic.Configuration.Implementations.Configurations;
using Melvidor.Classic.Configuration.Interfaces.Configurations;
using SlicePreparation;
using ExposedSettingAttribute = Annotations.PropertyMarkerAttribute;

namespace Melvidor.Classic.Configuration
{
    using Infill = Melvidor.Classic.Configuration.Implementations.Configurations.Infill;
    /// <summary>
    /// Base for printer-specific settings; subclasses supply the printer key, the Id and a default
    /// instance that ReloadFromConfig uses for fallback choices.
    /// </summary>
    [Serializable]
    public abstract class PrintSettings
    {
        #region Fields

        /// <summary>
        /// One catalog shared by every instance; all chain lookups and RefreshConfiguration read
        /// from it, and RefreshConfiguration clones from it, so per-job edits go to the clone.
        /// </summary>
        private static readonly PrinterCatalog _configuration = Melvidor.Classic.Configuration.Implementations.Configurations.Configuration.Instance;
        /// <summary>
        /// Cached chain choices. Null means nothing chosen yet, and the getters below fill them in
        /// on first read.
        /// </summary>
        private Melvidor.Classic.Configuration.Interfaces.Configurations.IPrinter _printer;
        private Melvidor.Classic.Configuration.Interfaces.Configurations.IPrintingProfile _printingProfile;
        private Melvidor.Classic.Configuration.Interfaces.Configurations.INozzleDiameter _nozzleDiameter;
        private Melvidor.Classic.Configuration.Interfaces.Configurations.ILayerThickness _layerThickness;
        private Melvidor.Classic.Configuration.Interfaces.Configurations.IQuality _quality;
        private Melvidor.Classic.Configuration.Interfaces.Configurations.IInfill _infill;
        private int _infillPattern;
        private float _angle;
        private SurfaceLayerOption _surfaceLayersTop;
        private SurfaceLayerOption _surfaceLayersBottom;
        private ILegacyMaterialGroup _materialGroup;

        private byte isAdvanced;
        private bool supportLite;
        private bool optimizeSupport;
        private byte fanSpeed;
        private bool automaticFanSpeedEnabled;
        private byte infillDensity;
        private float offsetsOuterContours;
        private float offsetsInnerContours;
        private int perimeterCount;
        private bool randomSeam;
        private bool bridges;
        private bool printBottom;
        private bool shellSpiral;
        private bool raftEnabled;
        private int raftLayers;
        private float raftPlatformGap;
        private int raftDensity;
        private int raftPrintSpeed;
        private int raftFlowRatio;
        private float modelLift;
        private float brimOffset;
        private int brimWidth;
        private int firstLayerDensity;
        private int firstLayerPrintSpeed;
        private int firstLayerFlowRatio;
        private uint extruderTemperature;
        private uint topInfill;
        private uint bottomInfill;
        private uint platformTemperature;
        private float retractionDistance;
        private uint retractionSpeed;
        private int printSpeed;
        private int flowRatio;
        private float firstLayerGap;
        /// <summary>
        /// Field initializers run before the constructor, but ResetAdvancedParams then sets
        /// SupportOffset to false. It leaves AutomaticSupport alone, so that one starts as true.
        /// </summary>
        private bool automaticSupport = true;
        private bool supportOffset = true;
        private float xyGap;
        private int zGap;
        private float spacing;
        private bool unrepairedModelImported;
        #endregion

        public static int SofwareVersionStringToInt(string version)
        {
            {
                var numbers = version.Split('.').Select(byte.Parse).ToArray();
                return numbers[0] << 24 | numbers[1] << 16 | numbers[2] << 8 | numbers[3];
            }
        }

        /// <summary>
        /// RefreshConfiguration must run first because every reset reads Configuration, which is
        /// still null at this point. The base constructor calls the virtual GetRegKey before any
        /// derived constructor body runs, so an override must not rely on fields set there.
        /// </summary>
        protected PrintSettings()
        {
            RefreshConfiguration();
            ResetAdvancedParams();
        }

        /// <summary>
        /// ReloadFromConfig keeps only the chain choices of the returned object and uses them as
        /// fallbacks.
        /// </summary>
        public abstract PrintSettings LoadDefault();

        public abstract byte Id { get; }

        #region PrinterProperties

        [ExposedSetting]
        public virtual byte IsAdvanced
        {
            get => isAdvanced;
            set => isAdvanced = value;
        }

        [ExposedSetting]
        public virtual bool SupportLite
        {
            get => supportLite;
            set => supportLite = value;
        }

        [ExposedSetting]
        public virtual bool OptimizeSupport
        {
            get => optimizeSupport;
            set => optimizeSupport = value;
        }

        [ExposedSetting]
        public virtual byte FanSpeed
        {
            get => fanSpeed;
            set => fanSpeed = value;
        }

        [ExposedSetting]
        public virtual bool AutomaticFanSpeedEnabled
        {
            get => automaticFanSpeedEnabled;
            set => automaticFanSpeedEnabled = value;
        }

        [ExposedSetting]
        public virtual byte InfillDensity
        {
            get => infillDensity;
            set => infillDensity = value;
        }

        [ExposedSetting]
        public virtual float OffsetsOuterContours
        {
            get => offsetsOuterContours;
            set => offsetsOuterContours = value;
        }

        [ExposedSetting]
        public virtual float OffsetsInnerContours
        {
            get => offsetsInnerContours;
            set => offsetsInnerContours = value;
        }

        [ExposedSetting]
        public virtual int PerimeterCount
        {
            get => perimeterCount;
            set => perimeterCount = value;
        }

        [ExposedSetting]
        public virtual bool RandomSeam
        {
            get => randomSeam;
            set => randomSeam = value;
        }

        [ExposedSetting]
        public virtual bool Bridges
        {
            get => bridges;
            set => bridges = value;
        }

        [ExposedSetting]
        public virtual bool PrintBottom
        {
            get => printBottom;
            set => printBottom = value;
        }

        [ExposedSetting]
        public virtual bool ShellSpiral
        {
            get => shellSpiral;
            set => shellSpiral = value;
        }

        public virtual IEnumerable<IPrinter> Printers => _configuration.Elements;

        public virtual IPrinter Printer
        {
            // Not cached when unset: each read looks for the catalog printer whose Id equals
            // GetRegKey(), then falls back to the first printer. First throws on an empty catalog.
            get => _printer ?? Printers.FirstOrDefault(p => p.Id == GetRegKey()) ?? Printers.First();
            set => _printer = value;
        }

        public virtual IEnumerable<IPrintingProfile> PrintingProfiles
        {
            get
            {
                // Filters profiles by the number before the first '_' in their Id, compared with
                // 100, and by whether SupportId names a different prefix. Group 1 keeps prefixes
                // above 100 with no separate support, group 2 keeps those below 100 with one,
                // group 3 keeps those above 100 with one, and any other value keeps those below
                // 100 without. With an unrepaired model, only profiles with some path down to an
                // infill named "Hollow" remain. Group 1 skips the support test in that case.
                // int.Parse throws on a non-numeric prefix.
                switch (MaterialGroup.ToInt())
                {
                    case 1:
                        return UnrepairedModelImported
                            ? Printer.Elements.Where(pp => pp.Elements.Any(nd => nd.Elements.Any(lt => lt.Elements.Any(q => q.Elements.FirstOrDefault(i => i.Name == "Hollow") != null)))).Where(e => int.Parse(e.Id.Split('_').First()) > 100)
                            : Printer.Elements.Where(e => int.Parse(e.Id.Split('_').First()) > 100 && (string.IsNullOrWhiteSpace(e.SupportId) || e.SupportId == e.Id.Split('_').First()));
                    case 2:
                        return UnrepairedModelImported
                            ? Printer.Elements.Where(pp => pp.Elements.Any(nd => nd.Elements.Any(lt => lt.Elements.Any(q => q.Elements.FirstOrDefault(i => i.Name == "Hollow") != null))) && pp.SupportId != pp.Id.Split('_').First()).Where(e => int.Parse(e.Id.Split('_').First()) < 100)
                            : Printer.Elements.Where(e => int.Parse(e.Id.Split('_').First()) < 100 && !string.IsNullOrWhiteSpace(e.SupportId) && e.SupportId != e.Id.Split('_').First());
                    case 3:
                        return UnrepairedModelImported
                            ? Printer.Elements.Where(pp => pp.Elements.Any(nd => nd.Elements.Any(lt => lt.Elements.Any(q => q.Elements.FirstOrDefault(i => i.Name == "Hollow") != null))) && pp.SupportId != pp.Id.Split('_').First()).Where(e => int.Parse(e.Id.Split('_').First()) > 100)
                            : Printer.Elements.Where(e => int.Parse(e.Id.Split('_').First()) > 100 && !string.IsNullOrWhiteSpace(e.SupportId) && e.SupportId != e.Id.Split('_').First());
                    default:
                        return UnrepairedModelImported
                            ? Printer.Elements.Where(pp => pp.Elements.Any(nd => nd.Elements.Any(lt => lt.Elements.Any(q => q.Elements.FirstOrDefault(i => i.Name == "Hollow") != null))) && (string.IsNullOrWhiteSpace(pp.SupportId) || pp.SupportId == pp.Id.Split('_').First())).Where(e => int.Parse(e.Id.Split('_').First()) < 100)
                            : Printer.Elements.Where(e => int.Parse(e.Id.Split('_').First()) < 100 && (string.IsNullOrWhiteSpace(e.SupportId) || e.SupportId == e.Id.Split('_').First()));
                }
            }
        }

        [ExposedSetting]
        public virtual IPrintingProfile PrintingProfile
        {
            get
            {
                // Checked again on every read, so a stored profile that drops out after
                // MaterialGroup or UnrepairedModelImported changes is replaced by the default
                // profile, then the first. If the list is empty, the old value is kept rather than
                // throwing.
                if (_printingProfile == null || PrintingProfiles.All(pp => pp.Id != _printingProfile.Id))
                    _printingProfile = PrintingProfiles.FirstOrDefault(pp => pp.IsDefault) ?? PrintingProfiles.FirstOrDefault() ?? _printingProfile;
                return _printingProfile;
            }
            set => _printingProfile = value;
        }

        /// <summary>
        /// With an unrepaired model, keeps only diameters that lead down to a "Hollow" infill,
        /// matching the filter applied to profiles.
        /// </summary>
        public virtual IEnumerable<INozzleDiameter> NozzleDiameters => UnrepairedModelImported ? PrintingProfile.Elements.Where(nd => nd.Elements.Any(lt => lt.Elements.Any(q => q.Elements.FirstOrDefault(i => i.Name == "Hollow") != null))) : PrintingProfile.Elements;

        [ExposedSetting]
        public INozzleDiameter NozzleDiameter
        {
            get
            {
                // Same revalidation as PrintingProfile, but First throws InvalidOperationException
                // when no diameter is left. The layer, quality and infill getters below follow
                // this pattern.
                if (_nozzleDiameter == null || NozzleDiameters.All(nd => nd.Id != _nozzleDiameter.Id))
                    _nozzleDiameter = NozzleDiameters.FirstOrDefault(nd => nd.IsDefault) ?? NozzleDiameters.First();
                return _nozzleDiameter;
            }
            set => _nozzleDiameter = value;
        }

        public IEnumerable<ILayerThickness> LayerThicknesses => UnrepairedModelImported ? NozzleDiameter.Elements.Where(lt => lt.Elements.Any(q => q.Elements.FirstOrDefault(i => i.Name == "Hollow") != null)) : NozzleDiameter.Elements;

        [ExposedSetting]
        public ILayerThickness LayerThickness
        {
            get
            {
                if (_layerThickness == null || LayerThicknesses.All(lt => lt.Id != _layerThickness.Id))
                    _layerThickness = LayerThicknesses.FirstOrDefault(l => l.IsDefault) ?? LayerThicknesses.First();
                return _layerThickness;
            }
            set => _layerThickness = value;
        }

        public IEnumerable<IQuality> Qualities => UnrepairedModelImported ? LayerThickness.Elements.Where(q => q.Elements.FirstOrDefault(i => i.Name == "Hollow") != null) : LayerThickness.Elements;

        [ExposedSetting]
        public IQuality Quality
        {
            get
            {
                if (_quality == null || Qualities.All(q => q.Id != _quality.Id))
                    _quality = Qualities.FirstOrDefault(q => q.IsDefault) ?? Qualities.First();
                return _quality;
            }
            set => _quality = value;
        }

        /// <summary>
        /// With an unrepaired model, only infills named "Hollow" are offered, so Infill can only
        /// resolve to one of them.
        /// </summary>
        public IEnumerable<IInfill> Infills => UnrepairedModelImported ? Quality.Elements.Where(x => x.Name == "Hollow") : Quality.Elements;

        [ExposedSetting]
        public IInfill Infill
        {
            get
            {
                if (_infill == null || Infills.All(i => i.Id != _infill.Id))
                    _infill = Infills.FirstOrDefault(i => i.IsDefault) ?? Infills.First();
                return _infill;
            }
            set
            {
                // Store the value first: RefreshConfiguration reads Infill back through the getter
                // to find the catalog entry to clone.
                _infill = value;
                // Replaces Configuration with a fresh clone, discarding anything ReadDefaultConfig
                // had already written.
                RefreshConfiguration();
            }
        }

        [ExposedSetting]
        public int InfillPattern
        {
            get => _infillPattern;
            set => _infillPattern = value;
        }

        [ExposedSetting]
        public float Angle
        {
            get => _angle;
            set => _angle = value;
        }

        public IEnumerable<SurfaceLayerOption> SurfaceLayersTopOptions
        {
            get
            {
                // Runs from max(3, VT_SurfaceQuantity + 1) to max(10, VT_Quantity), and the entry
                // equal to VT_Quantity is flagged as the default. With VT_SurfaceQuantity 2 and
                // VT_Quantity 5, the options are 3 to 10 with 5 as the default. If VT_Quantity
                // falls below the start, no option is the default.
                var numOfSmallestSurface = Math.Max(3, Configuration.VT_SurfaceQuantity + 1);
                for (var i = numOfSmallestSurface; i <= Math.Max(10, Configuration.VT_Quantity); i++)
                    yield return new SurfaceLayers(i.ToString(), i.ToString(),
                        i == Configuration.VT_Quantity);
            }
        }

        public IEnumerable<SurfaceLayerOption> SurfaceLayersBottomOptions
        {
            get
            {
                // Runs from 1 to max(6, VB_Quantity), with VB_Quantity as the default. VB_Quantity
                // 8 gives options 1 to 8.
                for (var i = 1; i <= Math.Max(6, Configuration.VB_Quantity); i++)
                    yield return new SurfaceLayers(i.ToString(), i.ToString(),
                        i == Configuration.VB_Quantity);
            }
        }

        [ExposedSetting]
        public SurfaceLayerOption SurfaceLayersTop
        {
            // The default is found once and cached. If no option is flagged, FirstOrDefault gives
            // null, nothing sticks, and the search runs again on the next read.
            get => _surfaceLayersTop ?? (_surfaceLayersTop = SurfaceLayersTopOptions.FirstOrDefault(s => s.IsDefault));
            set => _surfaceLayersTop = value;
        }

        [ExposedSetting]
        public SurfaceLayerOption SurfaceLayersBottom
        {
            get => _surfaceLayersBottom ?? (_surfaceLayersBottom = SurfaceLayersBottomOptions.FirstOrDefault(s => s.IsDefault));
            set => _surfaceLayersBottom = value;
        }

        [ExposedSetting]
        public bool RaftEnabled
        {
            get => raftEnabled;
            set => raftEnabled = value;
        }

        [ExposedSetting]
        public int RaftLayers
        {
            get => raftLayers;
            set => raftLayers = value;
        }

        [ExposedSetting]
        public float RaftPlatformGap
        {
            get => raftPlatformGap;
            set => raftPlatformGap = value;
        }

        [ExposedSetting]
        public int RaftDensity
        {
            get => raftDensity;
            set => raftDensity = value;
        }

        [ExposedSetting]
        public int RaftPrintSpeed
        {
            get => raftPrintSpeed;
            set => raftPrintSpeed = value;
        }

        [ExposedSetting]
        public int RaftFlowRatio
        {
            get => raftFlowRatio;
            set => raftFlowRatio = value;
        }

        [ExposedSetting]
        public float ModelLift
        {
            get => modelLift;
            set => modelLift = value;
        }

        [ExposedSetting]
        public float BrimOffset
        {
            get => brimOffset;
            set => brimOffset = value;
        }

        [ExposedSetting]
        public int BrimWidth
        {
            get => brimWidth;
            set => brimWidth = value;
        }

        [ExposedSetting]
        public int FirstLayerDensity
        {
            get => firstLayerDensity;
            set => firstLayerDensity = value;
        }

        [ExposedSetting]
        public int FirstLayerPrintSpeed
        {
            get => firstLayerPrintSpeed;
            set => firstLayerPrintSpeed = value;
        }

        [ExposedSetting]
        public int FirstLayerFlowRatio
        {
            get => firstLayerFlowRatio;
            set => firstLayerFlowRatio = value;
        }

        /// <summary>
        /// A new array is built on every read, so the groups are matched by Id rather than by
        /// reference. The first entry is the only one flagged as default.
        /// </summary>
        public virtual IEnumerable<ILegacyMaterialGroup> MaterialGroups => new[]
        {
            new MaterialGroup("450", "256D00_71C3DE", true),
            new MaterialGroup("502", "256D00_9E9E9E", false)
        };

        [ExposedSetting]
        public virtual ILegacyMaterialGroup MaterialGroup
        {
            // Cached on first read; First throws if no group is flagged as default.
            get => _materialGroup ?? (_materialGroup = MaterialGroups.First(mg => mg.IsDefault));
            set => _materialGroup = value;
        }

        /// <summary>
        /// True only for the group with Id "502", the second entry of MaterialGroups. This switches
        /// on the extra checks in IsValid and the overrides in ReadDefaultConfig.
        /// </summary>
        public virtual bool IsExternalMaterial => MaterialGroup.Id == "502";

        [ExposedSetting]
        public virtual uint ExtruderTemperature
        {
            get => extruderTemperature;
            set => extruderTemperature = value;
        }

        [ExposedSetting]
        public virtual uint PlatformTemperature
        {
            get => platformTemperature;
            set => platformTemperature = value;
        }

        [ExposedSetting]
        public virtual uint TopInfill
        {
            get => topInfill;
            set => topInfill = value;
        }

        [ExposedSetting]
        public virtual uint BottomInfill
        {
            get => bottomInfill;
            set => bottomInfill = value;
        }

        [ExposedSetting]
        public virtual float RetractionDistance
        {
            get => retractionDistance;
            set => retractionDistance = value;
        }

        [ExposedSetting]
        public virtual uint RetractionSpeed
        {
            get => retractionSpeed;
            set => retractionSpeed = value;
        }

        [ExposedSetting]
        public virtual int PrintSpeed
        {
            get => printSpeed;
            set => printSpeed = value;
        }

        [ExposedSetting]
        public virtual int FlowRatio
        {
            get => flowRatio;
            set => flowRatio = value;
        }

        [ExposedSetting]
        public virtual float FirstLayerGap
        {
            get => firstLayerGap;
            set => firstLayerGap = value;
        }

        [ExposedSetting]
        public virtual bool AutomaticSupport
        {
            get => automaticSupport;
            set => automaticSupport = value;
        }

        [ExposedSetting]
        public virtual bool SupportOffset
        {
            get => supportOffset;
            set => supportOffset = value;
        }

        [ExposedSetting]
        public virtual float XyGap
        {
            get => xyGap;
            set => xyGap = value;
        }

        [ExposedSetting]
        public virtual int ZGap
        {
            get => zGap;
            set => zGap = value;
        }

        [ExposedSetting]
        public virtual float Spacing
        {
            get => spacing;
            set => spacing = value;
        }

        public virtual Dictionary<int, string> SupportMaterials => new Dictionary<int, string>
        {
            {7, "PLA"},
            {13, "ABS, PLA"},
            {17, "ABS, PLA Flex"}
        };


        public virtual bool UnrepairedModelImported
        {
            get => unrepairedModelImported;
            set => unrepairedModelImported = value;
        }
        #endregion

        /// <summary>
        /// For external material, the increment is divided by the percentage: TopInfill 50 doubles
        /// the base increment and 150 makes it two thirds. IsValid keeps TopInfill within 50 to
        /// 150.
        /// </summary>
        public float TopInfillIncrement => IsExternalMaterial ? 100f / TopInfill * Configuration.VT_InfillIncrement : Configuration.VT_InfillIncrement;

        public float BottomInfillIncrement => IsExternalMaterial ? 100f / BottomInfill * Configuration.VB_InfillIncrement : Configuration.VB_InfillIncrement;

        /// <summary>
        /// Uses the bottom percentage with the first-layer base increment.
        /// </summary>
        public float FirstLayerInfillIncrement => IsExternalMaterial ? 100f / BottomInfill * Configuration.FL_InfillIncrement : Configuration.FL_InfillIncrement;

        /// <summary>
        /// Copies the current Configuration values into the user fields. R_BackSpeed is divided by
        /// 60 after the cast to uint, so 1800 gives 30 and 1850 also gives 30. ReadDefaultConfig
        /// multiplies by 60 on the way back. PrintSpeed and FlowRatio go to 0, which lies inside
        /// IsValid's -50 to 50 range.
        /// </summary>
        public void ResetExternalMaterialSettings()
        {
            ExtruderTemperature = (uint)Configuration.TempExtruder;
            PlatformTemperature = (uint)Configuration.TempBed;
            TopInfill = 100;
            BottomInfill = 100;
            RetractionDistance = Configuration.R_Back;
            RetractionSpeed = (uint)Configuration.R_BackSpeed / 60;
            PrintSpeed = 0;
            FlowRatio = 0;
        }

        /// <summary>
        /// Matched against catalog printer Ids, both by the Printer fallback and by
        /// RefreshConfiguration.
        /// </summary>
        public abstract string GetRegKey();

        /// <summary>
        /// Per-job working copy; it is replaced whenever RefreshConfiguration runs, including on
        /// each Infill assignment.
        /// </summary>
        public Configuration Configuration { get; protected set; }

        /// <summary>
        /// The order matters. LoadConfig produces a fresh clone, three flags are copied in
        /// unfiltered, the optional resets pull the clone's stock values into the user fields, and
        /// only then does ReadConfig write user values. Because ReadDefaultConfig multiplies
        /// existing values by percentages, running it twice on the same clone would compound the
        /// scaling.
        /// </summary>
        public void LoadAndPrepareConfig(string configurationDirectory = null, bool resetConfigurationSettings = false)
        {
            LoadConfig(configurationDirectory);
            Configuration.SHELL_BOTTOM = PrintBottom;
            Configuration.OPTIMIZE_SUPPORT = OptimizeSupport;
            Configuration.SHELL_PERIMETER_COUNT = PerimeterCount;
            if (resetConfigurationSettings)
            {
                ResetExternalMaterialSettings();
                ResetSupportParams();
            }

            ReadConfig();
        }

        public void LoadConfig(string configurationDirectory = null, ConfigOverrides properties = null)
        {
            // ReloadFromConfig assigns Infill, which refreshes again, so the final Configuration
            // is the clone made for the reselected chain.
            RefreshConfiguration();
            ReloadFromConfig();
        }
        
        /// <summary>
        /// Walks the catalog from the printer with Id GetRegKey() down the current chain by Id.
        /// Single throws if any level has zero or several matches. The matched infill's
        /// Configuration is cloned, so later edits leave the catalog unchanged, and reading it
        /// needs the concrete Infill type.
        /// </summary>
        public void RefreshConfiguration()
        {

            IInfill infill;
            infill = _configuration.Elements.Single(p => p.Id == GetRegKey()).Elements.Single(pp => pp.Id == PrintingProfile.Id)
                .Elements.Single(nd => nd.Id == NozzleDiameter.Id).Elements.Single(lt => lt.Id == LayerThickness.Id)
                .Elements.Single(q => q.Id == Quality.Id).Elements.Single(i => i.Id == Infill.Id);

            Configuration = (Configuration)((Infill)infill).Configuration.Clone();
        }
        public void ReloadFromConfig()
        {
            // Captured before reselection, so the density mapping below reflects the previous
            // infill choice.
            var oldInfillId = Infill.ToByte();

            var oldPrintSettings = LoadDefault();

            // Reselects by name with Single, so a missing or duplicated printer name throws.
            Printer = _configuration.Elements.Single(p => p.Name == Printer.Name);
            // Each level searches the list of the parent just assigned, so parents must be set
            // first. A child Id not found there falls back to the choice of the default settings
            // object.
            PrintingProfile = Printer.Elements.FirstOrDefault(p => p.Id == PrintingProfile.Id) ?? oldPrintSettings.PrintingProfile;
            NozzleDiameter = PrintingProfile.Elements.FirstOrDefault(nd => nd.Id == NozzleDiameter.Id) ?? oldPrintSettings.NozzleDiameter;
            LayerThickness = NozzleDiameter.Elements.FirstOrDefault(l => l.Id == LayerThickness.Id) ?? oldPrintSettings.LayerThickness;
            Quality = LayerThickness.Elements.FirstOrDefault(q => q.Id == Quality.Id) ?? oldPrintSettings.Quality;
            Infill = Quality.Elements.FirstOrDefault(i => i.Id == Infill.Id) ?? oldPrintSettings.Infill;

            // Maps an infill Id below 10 to a density: 8 gives 10, 2 gives 30, 7 gives 50, 6 gives
            // 70 and 4 gives 0. Other Ids leave InfillDensity unchanged.
            if (oldInfillId < 10)
            {
                switch (oldInfillId)
                {
                    case 8:
                        InfillDensity = 10;
                        break;
                    case 2:
                        InfillDensity = 30;
                        break;
                    case 7:
                        InfillDensity = 50;
                        break;
                    case 6:
                        InfillDensity = 70;
                        break;
                    case 4:
                        InfillDensity = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Called after UnrepairedModelImported changes, because the filtered lists change with it.
        /// Each level keeps the same Id if it is still offered, else takes the first. A null here
        /// is replaced by the getter's default or first entry on the next read. The Infill
        /// assignment refreshes Configuration.
        /// </summary>
        public void ReloadForUnrepairedModel()
        {
            PrintingProfile = PrintingProfiles.FirstOrDefault(p => p.Id == PrintingProfile.Id) ?? PrintingProfiles.FirstOrDefault();
            NozzleDiameter = NozzleDiameters.FirstOrDefault(nd => nd.Id == NozzleDiameter.Id) ?? NozzleDiameters.FirstOrDefault();
            LayerThickness = LayerThicknesses.FirstOrDefault(l => l.Id == LayerThickness.Id) ?? LayerThicknesses.FirstOrDefault();
            Quality = Qualities.FirstOrDefault(q => q.Id == Quality.Id) ?? Qualities.FirstOrDefault();
            Infill = Infills.FirstOrDefault(i => i.Id == Infill.Id) ?? Infills.FirstOrDefault();

            if (Infill?.ToInt() == 5)
            {
                IsAdvanced = 1;
            }
        }

        /// <summary>
        /// Hook for subclasses, which can call ReadDefaultConfig with a list of allowed settings to
        /// restrict what is written.
        /// </summary>
        protected virtual void ReadConfig()
        {
            ReadDefaultConfig();
        }

        /// <summary>
        /// Needs a freshly cloned Configuration, because most of the lines below scale current
        /// values instead of setting them. A null list applies every setting and an empty list
        /// applies none of the filtered ones.
        /// </summary>
        protected void ReadDefaultConfig(List<string> allowedSettings = null)
        {
            SetValueIfAllowed(ref Configuration.SUPPORT_LITE, SupportLite, allowedSettings, "enSupLite");
            // Converts a percentage to 0 to 255 with integer division: FanSpeed 50 gives 12750 /
            // 100 = 127. IsValid keeps FanSpeed at 100 or below, so the byte cast cannot wrap.
            SetValueIfAllowed(ref Configuration.ADDITIONAL_FAN_SPEED, (byte)((255 * FanSpeed) / 100), allowedSettings, "ADDITIONAL_FAN_SPEED");
            // Reset to the base value unconditionally, so that if the next line is filtered out,
            // the field holds the base value and not an earlier sum.
            Configuration.NozzleOffsetHoleAdd = Configuration.NozzleOffsetHole;
            // The outer offset is stored with its sign flipped, while the inner offset below is
            // added to the base hole offset.
            SetValueIfAllowed(ref Configuration.PRINT_NOOZLE_OFFSET_ADD, -OffsetsOuterContours, allowedSettings, "PRINT_NOOZLE_OFFSET_ADD");
            SetValueIfAllowed(ref Configuration.NozzleOffsetHoleAdd,Configuration.NozzleOffsetHole + OffsetsInnerContours, allowedSettings, "NOZZLE_OFFSET_HOLE_ADD");
            // Inverted: RandomSeam true turns VERTICAL_SEAM off.
            SetValueIfAllowed(ref Configuration.VERTICAL_SEAM, !RandomSeam, allowedSettings, "VERTICAL_SEAM");
            SetValueIfAllowed(ref Configuration.AutofanEnable, AutomaticFanSpeedEnabled, allowedSettings, "AUTOFAN");
            SetValueIfAllowed(ref Configuration.EnableBridge, Bridges, allowedSettings, "enableBridge");
            SetValueIfAllowed(ref Configuration.SHELL_SPIRAL, ShellSpiral, allowedSettings, "SHELL_SPIRAL");
            SetValueIfAllowed(ref Configuration.FL_ModelSpace, FirstLayerGap, allowedSettings, "FL_ModelSpace");
            SetInfill();

            if (IsExternalMaterial)
            {
                // Only external material overrides temperature and retraction. Back and forward
                // retraction share one distance and speed, and the speed is multiplied by 60, so
                // 30 becomes 1800, the inverse of ResetExternalMaterialSettings.
                SetValueIfAllowed(ref Configuration.TempExtruder, (int)ExtruderTemperature, allowedSettings, "TempExtruder");
                SetValueIfAllowed(ref Configuration.TempBed, (int)PlatformTemperature, allowedSettings, "TempBed");
                SetValueIfAllowed(ref Configuration.R_Back, RetractionDistance, allowedSettings, "R_Back");
                SetValueIfAllowed(ref Configuration.R_Forward, RetractionDistance, allowedSettings, "R_Back");
                SetValueIfAllowed(ref Configuration.R_BackSpeed, (int)RetractionSpeed * 60, allowedSettings, "R_BackSpeed");
                SetValueIfAllowed(ref Configuration.R_ForwardSpeed, (int)RetractionSpeed * 60, allowedSettings, "R_BackSpeed");
            }

            // Base CheckSupport always returns true, so unless a subclass overrides it, the
            // support gaps are always written.
            Configuration.EnableSupport = CheckSupport();
            if (Configuration.EnableSupport)
            {
                // Adds two contour offsets to the user gap, the inverse of ResetSupportParams:
                // XyGap 0.3 with SL_ContourOffset 0.2 gives 0.7.
                Configuration.SB_HorizontalSpace = XyGap + 2 * Configuration.SL_ContourOffset;
                Configuration.SB_VerticalSpaceTop = ZGap;
                Configuration.SB_Increment = Spacing;
            }

            Configuration.EnableRaft = RaftEnabled;
            if (Configuration.EnableRaft)
            {
                Configuration.RB_Height = RaftPlatformGap;
                // Percentages scale the stock values, so 100 leaves them unchanged. RaftPrintSpeed
                // 80 turns a speed of 50 into 40.
                Configuration.RB_Speed = Configuration.RB_Speed * RaftPrintSpeed / 100;
                Configuration.R2_Speed = Configuration.R2_Speed * RaftPrintSpeed / 100;
                Configuration.RG_Speed = Configuration.RG_Speed * RaftPrintSpeed / 100;
                Configuration.RS_Speed = Configuration.RS_Speed * RaftPrintSpeed / 100;
                Configuration.RB_Feed *= RaftFlowRatio / 100f;
                Configuration.R2_Feed *= RaftFlowRatio / 100f;
                Configuration.RG_Feed *= RaftFlowRatio / 100f;
                Configuration.RS_Feed *= RaftFlowRatio / 100f;
                // A factor of (200 - density) / 100 turns density into spacing: 100 keeps the
                // increment, 150 halves it for a denser raft, and 50 multiplies it by 1.5.
                Configuration.RG_Increment = Configuration.RG_Increment * (2 * 100 - RaftDensity) / 100f;
                Configuration.RS_Increment = Configuration.RS_Increment * (2 * 100 - RaftDensity) / 100f;
            }
            else
            {
                // Without a raft, the brim is placed using RS_Increment, which is unscaled here
                // because only the raft branch changes it. BrimWidth becomes the number of brim
                // lines.
                Configuration.RS_ContourOffset = BrimOffset + Configuration.SL_ContourOffset + Configuration.RS_Increment/2;
                Configuration.RS_Quantity = BrimWidth;
            }

            // The same percentage scaling is applied to the first layer. FirstLayerDensity uses
            // the (200 - density) / 100 spacing factor, so 100 leaves FL_InfillIncrement
            // unchanged.
            Configuration.FL_ContourFeed = Configuration.FL_ContourFeed * FirstLayerFlowRatio / 100f;
            Configuration.FL_InfillFeed = Configuration.FL_InfillFeed *FirstLayerFlowRatio / 100f;
            Configuration.FL_SupportFeed = Configuration.FL_SupportFeed * FirstLayerFlowRatio / 100;
            Configuration.FL_ContourSpeed = Configuration.FL_ContourSpeed * FirstLayerPrintSpeed / 100;
            Configuration.FL_InfillSpeed = Configuration.FL_InfillSpeed * FirstLayerPrintSpeed / 100;
            Configuration.FL_InfillIncrement = Configuration.FL_InfillIncrement * (2 * 100 - FirstLayerDensity) / 100f;
        }

        protected void SetInfill()
        {
            // Both 0 and 100 set the increment to 0, ending before the formula below divides by
            // InfillDensity.
            if (InfillDensity == 0)
            {
                Configuration.IV_InfillIncrement = 0;
                return;
            }

            if (InfillDensity == 100)
            {
                Configuration.IV_InfillIncrement = 0;
                return;
            }

            // Reads the base from the selected infill's own Configuration rather than the clone,
            // so repeated calls do not compound. With base increment b, density 90 gives exactly
            // b, and with real arithmetic density 10 gives 10 whatever b is. Traced with b = 1 and
            // density 50: scaled is 1.8, the factor is 1 + (1/9)(40/80), and the result is 1.9.
            var baseVal = Infill.Configuration.IV_InfillIncrement * 9;
            var slope = 10 / baseVal - 1;
            var scaled = baseVal * 10 / InfillDensity;
            Configuration.IV_InfillIncrement = scaled * (1 + slope * (90 - InfillDensity) / 80);
        }

        /// <summary>
        /// Subclasses can override this to turn support off. When it returns false,
        /// ReadDefaultConfig skips writing the support gaps.
        /// </summary>
        protected virtual bool CheckSupport()
        {
            return true;
        }

        /// <summary>
        /// Taking the target by ref lets one helper write any Configuration member, which therefore
        /// has to be a field: C# cannot pass a property by ref.
        /// </summary>
        protected void SetValueIfAllowed<T>(ref T param, T value, List<string> allowedSettings, string paramName)
        {
            if (allowedSettings == null || allowedSettings.Contains(paramName))
            {
                param = value;
            }
        }

        public bool IsValid()
        {
            // The layer bounds match the ranges SurfaceLayersTopOptions and
            // SurfaceLayersBottomOptions generate. All checks are inclusive, and external-material
            // limits are checked only when that material is selected.
            if (CheckMinMax(SurfaceLayersBottom.ToInt(), 1, Math.Max(6, Configuration.VB_Quantity)) &&
                CheckMinMax(SurfaceLayersTop.ToInt(), 3, Math.Max(10, Configuration.VT_Quantity)) &&
                CheckMinMax(FanSpeed, 0, 100) &&
                CheckMinMax(Angle, 0, 100) &&
                CheckMinMax(OffsetsInnerContours, 0, 1) &&
                CheckMinMax(OffsetsOuterContours, 0, 1) &&
                CheckMinMax(PerimeterCount, 1, 3) &&
                CheckMinMax(FirstLayerGap, -.5f, 1))
            {
                return !IsExternalMaterial || CheckExternalMaterials();
            }

            return false;
        }

        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        private static bool CheckMinMax(int value, int min, int max)
        {
            return value >= min && value <= max;
        }

        private static bool CheckMinMax(float value, float min, float max)
        {
            return value >= min && value <= max;
        }

        protected bool CheckExternalMaterials()
        {
            // uint has no implicit conversion to int, so the calls with uint values bind to the
            // float overload. Printer "1042" uses a platform range of 0 to 90; every other printer
            // uses 30 to 105.
            if (CheckMinMax(ExtruderTemperature, 130U, 290U) &&
                (Printer.Id == "1042" ? CheckMinMax(PlatformTemperature, 0, 90U) : CheckMinMax(PlatformTemperature, 30, 105U)) &&
                CheckMinMax(TopInfill, 50U, 150U) &&
                CheckMinMax(BottomInfill, 50U, 150U) &&
                CheckMinMax(RetractionDistance, 0, 2F) &&
                CheckMinMax(PrintSpeed, -50, 50) &&
                CheckMinMax(FlowRatio, -50, 50))
            { 
                return true;
            }

            return false;
        }

        public virtual PropertyInfo[] GetPropertiesInfo()
        {
            // GetProperties returns public properties, and the attribute type must match exactly.
            // CustomAttributes lists only attributes on that declaration, so an override in a
            // subclass must carry the attribute again to be listed.
            return this.GetType().GetProperties().Where(p => p.CustomAttributes.Any(a => a.AttributeType == typeof(ExposedSettingAttribute))).ToArray();
        }

        public void ResetSupportParams()
        {
            // The inverse of the support block in ReadDefaultConfig, so reading values back and
            // writing them again gives the same Configuration values.
            XyGap = Configuration.SB_HorizontalSpace - 2 * Configuration.SL_ContourOffset;
            ZGap = Configuration.SB_VerticalSpaceTop;
            Spacing = Configuration.SB_Increment;
        }

        public void ResetRaftParams()
        {
            RaftEnabled = true;
            RaftFlowRatio = 100;
            RaftPrintSpeed = 100;
            RaftDensity = 100;
            RaftPlatformGap = Configuration.RB_Height;
            // Counts one layer plus the RS, R2 and RG layer counts of the current Configuration.
            RaftLayers = 1 + Configuration.RS_Quantity + Configuration.R2_Quantity + Configuration.RG_Quantity;
            BrimWidth = 10;
            BrimOffset = 0;
            ModelLift = 0;
        }

        public void ResetFirstLayerParams()
        {
            FirstLayerDensity = 100;
            FirstLayerFlowRatio = 100;
            FirstLayerPrintSpeed = 100;
            // The density, flow and speed percentages go to 100, the values at which
            // ReadDefaultConfig leaves the stock first-layer values unchanged.
            FirstLayerGap = Configuration.FL_ModelSpace;
        }

        /// <summary>
        /// Every value read here comes from Configuration, so it must already be loaded. FanSpeed,
        /// InfillDensity, OptimizeSupport, AutomaticSupport and Angle keep their current values.
        /// </summary>
        public void ResetAdvancedParams()
        {
            ResetSupportParams();
            ResetRaftParams();
            ResetFirstLayerParams();
            ResetExternalMaterialSettings();
            OffsetsOuterContours = 0;
            OffsetsInnerContours = 0;
            PerimeterCount = Configuration.SHELL_PERIMETER_COUNT;
            RandomSeam = false;
            SupportLite = false;
            SupportOffset = false;
            Bridges = false;
            PrintBottom = Configuration.SHELL_BOTTOM;
            ShellSpiral = false;
            SurfaceLayersTop = SurfaceLayersTopOptions.FirstOrDefault(s => s.IsDefault);
            SurfaceLayersBottom = SurfaceLayersBottomOptions.FirstOrDefault(s => s.IsDefault);
            AutomaticFanSpeedEnabled = true;
        }
    }
}
