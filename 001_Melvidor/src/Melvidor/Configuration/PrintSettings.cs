using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Annotations;
using Catalog;
using Loading.Data;
using Materials;
using StringResources;
using Surfaces;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration
{
    /// <summary>
    /// Stores settings for print
    /// </summary>
    [Serializable]
    public abstract class PrintSettings
    {
        /// <summary>
        /// Shared configuration catalog with printers and their profiles
        /// </summary>
        private static readonly ConfigurationSet _configuration = Melvidor.Configuration.Implementations.Configurations.Configuration.Instance;

        /// <summary>
        /// Printer to print with
        /// </summary>
        private IPrinter _printer;

        /// <summary>
        /// Printing profile to print with, 1 printing profile has multiple nozzles
        /// </summary>
        private IPrintingProfile _printingProfile;

        /// <summary>
        /// 1 nozzle with multiple layer thicknesses
        /// </summary>
        private INozzleDiameter _nozzleDiameter;

        /// <summary>
        /// 1 layer thickness with multuple quality(print speeds, deccelerations)
        /// </summary>
        private ILayerThickness _layerThickness;

        /// <summary>
        /// 1 quality with multiple infills (speeds, feeds)
        /// </summary>
        private IQuality _quality;

        /// <summary>
        /// 1 infill with different parameters
        /// </summary>
        private IInfill _infill;

        /// <summary>
        /// Infill pattern
        /// </summary>
        private int _infillPattern;

        /// <summary>
        /// Angle
        /// </summary>
        private float _angle;

        /// <summary>
        /// Top surface layers setting
        /// </summary>
        private SurfaceLayerOption _surfaceLayersTop;

        /// <summary>
        /// Bottom surface layers setting
        /// </summary>
        private SurfaceLayerOption _surfaceLayersBottom;

        /// <summary>
        /// Selected material group, like External or Orange
        /// </summary>
        private IMaterialGroup _materialGroup;

        /// <summary>
        /// Flag for the advanced mode
        /// </summary>
        [PropertyMarker]
        public virtual byte IsAdvanced { get; set; }

        /// <summary>
        /// Flag for the support lite mode
        /// </summary>
        [PropertyMarker]
        public virtual bool SupportLite { get; set; }

        /// <summary>
        /// Flag for optimize support option
        /// </summary>
        [PropertyMarker]
        public virtual bool OptimizeSupport { get; set; }

        /// <summary>
        /// Fann speed
        /// </summary>
        [PropertyMarker]
        public virtual byte FanSpeed { get; set; }

        /// <summary>
        /// Flag for automatic fan speed
        /// </summary>
        [PropertyMarker]
        public virtual bool AutomaticFanSpeedEnabled { get; set; }

        /// <summary>
        /// Infill density
        /// </summary>
        [PropertyMarker]
        public virtual byte InfillDensity { get; set; }

        /// <summary>
        /// Offsets of outer contours
        /// </summary>
        [PropertyMarker]
        public virtual float OffsetsOuterContours { get; set; }

        /// <summary>
        /// Offsets of inner contours
        /// </summary>
        [PropertyMarker]
        public virtual float OffsetsInnerContours { get; set; }

        /// <summary>
        /// Offset of inner contours
        /// </summary>
        [PropertyMarker]
        public float InnerContoursOffset { get; set; }

        /// <summary>
        /// Random seam flag
        /// </summary>
        [PropertyMarker]
        public virtual bool RandomSeam { get; set; }

        /// <summary>
        /// Type of seam
        /// </summary>
        [PropertyMarker]
        public virtual int SeamType { get; set; }

        /// <summary>
        /// Flag for avoid overhangs
        /// </summary>
        [PropertyMarker]
        public virtual bool AvoidOverhangs { get; set; }

        /// <summary>
        /// X value of seam point
        /// </summary>
        [PropertyMarker]
        public virtual float SeamPointX { get; set; }

        /// <summary>
        /// Y value of seam point
        /// </summary>
        [PropertyMarker]
        public virtual float SeamPointY { get; set; }

        /// <summary>
        /// Bridges flag
        /// </summary>
        [PropertyMarker]
        public virtual bool Bridges { get; set; }

        /// <summary>
        /// Flag if support params updated outside print settings , yes by advanced settings
        /// </summary>
        public virtual bool SupportParamsUpdatedOutsidePrintSettings { get; set; }

        /// <summary>
        /// Print bottom flag
        /// </summary>
        [PropertyMarker]
        public virtual bool PrintBottom { get; set; }

        /// <summary>
        /// Shell spiral flag
        /// </summary>
        [PropertyMarker]
        public virtual bool ShellSpiral { get; set; }

        /// <summary>
        /// Maximum wall thickness
        /// </summary>
        [PropertyMarker]
        public virtual float MaxWallThickness { get; set; }

        /// <summary>
        /// Called when configuration has to be reloaded for matrix slicing
        /// </summary>
        [NonSerialized]
        public Action ReloadConfigForMatrixSlicing;

        /// <summary>
        /// Returns the id of the printer handled by these settings
        /// </summary>
        public abstract string GetRegKey();

        /// <summary>
        /// Returns default settings
        /// </summary>
        public abstract PrintSettings LoadDefault();

        /// <summary>
        /// Returns possible material groups, can be overriden for each machine type
        /// </summary>
        public virtual IEnumerable<IMaterialGroup> MaterialGroups
        {
            get
            {
                return new MaterialGroup[]
                {
                    new MaterialGroup(ConfigurationHelper.ExternalMaterialGroupId, ConfigurationHelper.ExternalMaterialGroupName, true),
                    new MaterialGroup(ConfigurationHelper.InnerMaterialGroupId, ConfigurationHelper.InnerMaterialGroupName, false)
                };
            }
        }

        /// <summary>
        /// Material group, like External or Inner
        /// </summary>
        [PropertyMarker]
        public virtual IMaterialGroup MaterialGroup
        {
            get
            {
                // Lazily picks the first default group; First throws if no group is marked
                // default.
                return _materialGroup ?? (_materialGroup = MaterialGroups.First(mg => mg.IsDefault));
            }
            set
            {
                _materialGroup = value;
            }
        }

        /// <summary>
        /// Helper property, telling if given material is External
        /// </summary>
        public virtual bool IsExternalMaterial
        {
            get
            {
                // Counts the Inner group or Orange as external, which is the gate for the external
                // material settings.
                return new string[] { ConfigurationHelper.InnerMaterialGroupId, Resources.Orange }.Contains(MaterialGroup.Id);
            }
        }

        /// <summary>
        /// Extruder temperature
        /// </summary>
        [PropertyMarker]
        public virtual uint ExtruderTemperature { get; set; }

        /// <summary>
        /// Platform temperature
        /// </summary>
        [PropertyMarker]
        public virtual uint PlatformTemperature { get; set; }

        /// <summary>
        /// Chamber temperature
        /// </summary>
        [PropertyMarker]
        public uint ChamberTemperature { get; set; }

        /// <summary>
        /// Top infill percentage (only for External/Orange Materials)
        /// </summary>
        [PropertyMarker]
        public virtual uint TopInfill { get; set; }

        /// <summary>
        /// Bottom infill percentage (only for External/Orange Materials)
        /// </summary>
        [PropertyMarker]
        public virtual uint BottomInfill { get; set; }

        /// <summary>
        /// Distance of retraction in milimiters (only for External/Orange Materials)
        /// </summary>
        [PropertyMarker]
        public virtual float RetractionDistance { get; set; }

        /// <summary>
        /// Speed of retraction in  mm/s (only for External/Orange Materials)
        /// </summary>
        [PropertyMarker]
        public virtual uint RetractionSpeed { get; set; }

        /// <summary>
        /// Print speed offset (only for External/Orange Materials)
        /// </summary>
        [PropertyMarker]
        public virtual int PrintSpeed { get; set; }

        /// <summary>
        /// Flow ratio (only for External/Orange Materials)
        /// </summary>
        [PropertyMarker]
        public virtual int FlowRatio { get; set; }

        /// <summary>
        /// Distance from here to first layer deposition (only for External/Orange Materials)
        /// </summary>
        [PropertyMarker]
        public virtual float FirstLayerGap { get; set; }

        /// <summary>
        /// Support material extrusion temperature (only for External/Orange Materials)
        /// </summary>
        [PropertyMarker]
        public virtual int SupportTemperature { get; set; }

        /// <summary>
        /// Flag telling if prints anti. warping ring around model (only for External/Orange Materials)
        /// </summary>
        [PropertyMarker]
        public virtual bool AntiWarpingRing { get; set; }

        /// <summary>
        /// Increment of internal structure of support (only for External/Orange Materials)
        /// </summary>
        [PropertyMarker]
        public virtual float SupportDensity { get; set; }

        /// <summary>
        /// Support print speed offset (100 - normal, 80 - slow)
        /// </summary>
        [PropertyMarker]
        public virtual int SupportPrintSpeed { get; set; }

        /// <summary>
        /// Support flow ratio
        /// </summary>
        [PropertyMarker]
        public virtual int SupportFlowRatio { get; set; }

        /// <summary>
        /// Support top infill
        /// </summary>
        [PropertyMarker]
        public virtual int SupportSurfaceLayers { get; set; }

        /// <summary>
        /// Support top density
        /// </summary>
        [PropertyMarker]
        public virtual int SupportSurfaceDensity { get; set; }

        /// <summary>
        /// Resin Raft enabled
        /// </summary>
        [PropertyMarker]
        public virtual bool ResinEnableRaft { get; set; }

        /// <summary>
        /// Resin raft height
        /// </summary>
        [PropertyMarker]
        public virtual float ResinRaftHeight { get; set; }

        /// <summary>
        /// Resin raft offset
        /// </summary>
        [PropertyMarker]
        public virtual float ResinRaftOffset { get; set; }

        /// <summary>
        /// For ShouldLiftModel
        /// </summary>
        [PropertyMarker]
        public virtual bool ResinShouldLiftModel { get; set; }

        /// <summary>
        /// Resin lift model height
        /// </summary>
        [PropertyMarker]
        public virtual float ResinLiftModelHeight { get; set; }

        /// <summary>
        /// Resin enable cross support
        /// </summary>
        [PropertyMarker]
        public virtual bool ResinEnableCrossSupport { get; set; }

        /// <summary>
        /// Resin layer display time
        /// </summary>
        [PropertyMarker]
        public virtual int ResinLayerDisplayTime { get; set; }

        /// <summary>
        ///  Resin layer thicknesses display time
        /// </summary>
        [PropertyMarker]
        public virtual List<LayerThicknessDisplayTime> ResinLayerThicknessesDisplayTime { get; set; }

        /// <summary>
        /// Resin layer blanking time
        /// </summary>
        [PropertyMarker]
        public virtual int ResinLayerBlankingTime { get; set; }

        /// <summary>
        /// Resin delay after move down 
        /// </summary>
        [PropertyMarker]
        public virtual int ResinDelayAfterMoveDown { get; set; }

        /// <summary>
        /// Delay move compensation
        /// </summary>
        [PropertyMarker]
        public virtual int ResinDelayMoveCompensation { get; set; }

        /// <summary>
        /// Resin first layer display time
        /// </summary>
        [PropertyMarker]
        public virtual int ResinBottomLayerDisplayTime { get; set; }

        /// <summary>
        /// Resin first layers count
        /// </summary>
        [PropertyMarker]
        public virtual int ResinBottomLayersCount { get; set; }

        /// <summary>
        /// Resin bottom linear transition number        
        /// </summary>
        [PropertyMarker]
        public virtual int ResinBottomLinearTransitionNumber { get; set; }
        /// <summary>
        /// Resin light intensity
        /// </summary>
        [PropertyMarker]
        public virtual float ResinLightIntensity { get; set; }

        /// <summary>
        /// Resin enable support additional display time
        /// </summary>
        [PropertyMarker]
        public virtual bool ResinEnableSupportAdditionalDisplayTime { get; set; }

        /// <summary>
        /// Resin support additional display Time
        /// </summary>
        [PropertyMarker]
        public virtual int ResinAdditionalSupportDisplayTime { get; set; }

        /// <summary>
        /// Resin lift distance
        /// </summary>
        [PropertyMarker]
        public virtual double ResinZLiftDistance { get; set; }

        /// <summary>
        /// Resin z lift feed rate
        /// </summary>
        [PropertyMarker]
        public virtual double ResinZLiftFeedRate { get; set; }

        /// <summary>
        /// Resin fast lift distance
        /// </summary>
        [PropertyMarker]
        public virtual double ResinFastZLiftDistance { get; set; }

        /// <summary>
        /// Resin fast lift feed rate
        /// </summary>
        [PropertyMarker]
        public virtual double ResinFastZLiftFeedRate { get; set; }

        /// <summary>
        /// Resin fast lift retract distance
        /// </summary>
        [PropertyMarker]
        public virtual double ResinFastZLiftRetractDistance { get; set; }

        /// <summary>
        /// Resin fast lift retract rate
        /// </summary>
        [PropertyMarker]
        public virtual double ResinFastZLiftRetractRate { get; set; }

        /// <summary>
        /// Resin retract rate
        /// </summary>
        [PropertyMarker]
        public virtual double ResinZLiftRetractRate { get; set; }

        /// <summary>
        /// Enable wiper
        /// </summary>
        [PropertyMarker]
        public virtual bool ResinEnableWiper { get; set; }

        /// <summary>
        /// Wiper every n layer
        /// </summary>
        [PropertyMarker]
        public virtual int ResinWiperEveryNLayer { get; set; }

        /// <summary>
        /// Resin wiper speed
        /// </summary>
        [PropertyMarker]
        public virtual int ResinWiperSpeed { get; set; }

        /// <summary>
        /// Resin enable anti-aliasing
        /// </summary>
        [PropertyMarker]
        public virtual bool ResinAntiAliasing { get; set; }

        /// <summary>
        /// Resin anti-aliasing level
        /// </summary>
        [PropertyMarker]
        public virtual int ResinAntiAliasingLevel { get; set; }

        /// <summary>
        /// Resin x correction
        /// </summary>
        [PropertyMarker]
        public virtual int ResinXCorrection { get; set; }

        /// <summary>
        /// Resin y correction
        /// </summary>
        [PropertyMarker]
        public virtual int ResinYCorrection { get; set; }

        /// <summary>
        /// Resin enable hollow
        /// </summary>
        [PropertyMarker]
        public virtual bool ResinEnableHollow { get; set; }

        /// <summary>
        /// Resin hollow thickness
        /// </summary>
        [PropertyMarker]
        public virtual float ResinHollowThickness { get; set; }

        /// <summary>
        /// Resin infill density
        /// </summary>
        [PropertyMarker]
        public virtual int ResinInfillDensity { get; set; }

        /// <summary>
        /// Resin slicing quality
        /// </summary>
        [PropertyMarker]
        public virtual int ResinSlicingQuality { get; set; }

        /// <summary>
        /// Automatic support flag
        /// </summary>
        [PropertyMarker]
        public virtual bool AutomaticSupport { get; set; } = true;

        /// <summary>
        /// Support offset flag
        /// </summary>
        [PropertyMarker]
        public virtual bool SupportOffset { get; set; } = true;

        /// <summary>
        /// XY gap between support and model
        /// </summary>
        [PropertyMarker]
        public virtual float XyGap { get; set; }

        /// <summary>
        /// Z gap between support and model
        /// </summary>
        [PropertyMarker]
        public virtual int ZGap { get; set; }

        /// <summary>
        /// Support pyramid flag
        /// </summary>
        [PropertyMarker]
        public virtual bool SupportPyramid { get; set; }

        /// <summary>
        /// Hybrid support flag (support printed with model material)
        /// </summary>
        [PropertyMarker]
        public virtual bool HybridSupport { get; set; }

        /// <summary>
        /// Cooling tower flag
        /// </summary>
        [PropertyMarker]
        public virtual bool CoolingTower { get; set; }

        /// <summary>
        /// Print thin walls flag
        /// </summary>
        [PropertyMarker]
        public virtual bool PrintThinWalls { get; set; }

        /// <summary>
        /// Number of support bottoms
        /// </summary>
        [PropertyMarker]
        public virtual int SupportBottoms { get; set; }

        /// <summary>
        /// Support bottom density
        /// </summary>
        [PropertyMarker]
        public virtual int SupportBottomDensity { get; set; }

        /// <summary>
        /// All known support materials
        /// </summary>
        protected Dictionary<int, string> AllSupportMaterials
        {
            get
            {
                return new Dictionary<int, string>
                {
                    { 7, StringTable.GetMessage(23736) },
                    { 13, StringTable.GetMessage(23758) },
                    { 17, StringTable.GetMessage(23790) },
                    { 19, StringTable.GetMessage(23828) },
                    { 20, StringTable.GetMessage(23858) },
                    { 21, StringTable.GetMessage(23900) },
                    { 22, StringTable.GetMessage(23938) },
                    { 23, StringTable.GetMessage(23998) }
                };
            }
        }

        /// <summary>
        /// Support materials available for the printer
        /// </summary>
        public virtual Dictionary<int, string> SupportMaterials
        {
            get { return AllSupportMaterials; }
        }

        /// <summary>
        /// Available seam types
        /// </summary>
        public Dictionary<int, string> SeamTypes
        {
            get
            {
                return new Dictionary<int, string>
                {
                    { 0, StringTable.GetMessage(24040) },
                    { 1, StringTable.GetMessage(24052) },
                    { 2, StringTable.GetMessage(24068) },
                    { 3, StringTable.GetMessage(24098) },
                    { 4, StringTable.GetMessage(24130) }
                };
            }
        }

        /// <summary>
        /// Flag telling if print settings were reset
        /// </summary>
        public virtual bool PrintSettingsReset { get; set; }

        /// <summary>
        /// Returns properties marked as print settings
        /// </summary>
        public virtual PropertyInfo[] GetPropertiesInfo()
        {
            return GetType().GetProperties().Where(p => p.CustomAttributes.Any(a => a.AttributeType == typeof(PropertyMarkerAttribute))).ToArray();
        }

        /// <summary>
        /// Order matters: RefreshConfiguration needs the selection chain from GetRegKey, which
        /// subclasses provide, and ResetAdvancedParams needs the Configuration it creates.
        /// </summary>
        protected PrintSettings()
        {
            this.ModelAutoScaleX = 100f;
            this.ModelAutoScaleY = 100f;
            this.ModelAutoScaleZ = 100f;
            this.ReloadConfigForMatrixSlicing = () => { };
            RefreshConfiguration();
            ResetAdvancedParams(false, false, false);
        }

        /// <summary>
        /// Available printers
        /// </summary>
        public virtual IEnumerable<IPrinter> Printers
        {
            get { return _configuration.Elements; }
        }

        /// <summary>
        /// Selected printer
        /// </summary>
        public virtual IPrinter Printer
        {
            // A printer set explicitly wins; otherwise the one whose id equals GetRegKey, else the
            // first in the catalog. First throws if the catalog is empty.
            get { return _printer ?? this.Printers.FirstOrDefault(p => p.Id == GetRegKey()) ?? this.Printers.First(); }
            set { _printer = value; }
        }

        /// <summary>
        /// Returns names of support materials joined in one string
        /// </summary>
        public string GetSupportMaterialNames()
        {
            List<string> names = this.SupportMaterials.Values.ToList();
            return string.Join(StringTable.GetMessage(21296), names);
        }

        /// <summary>
        /// Printing profiles matching selected material group
        /// </summary>
        public virtual IEnumerable<IPrintingProfile> PrintingProfiles
        {
            get
            {
                // The group's integer code selects by external and dual flags: 1 external single,
                // 2 non-external dual, 3 external dual, any other value non-external single.
                switch (this.MaterialGroup.ToInt())
                {
                    case 1:
                        return this.Printer.Elements.Where(e => e.IsExternal && !e.IsDual);
                    case 2:
                        return this.Printer.Elements.Where(e => !e.IsExternal && e.IsDual);
                    case 3:
                        return this.Printer.Elements.Where(e => e.IsExternal && e.IsDual);
                    default:
                        return this.Printer.Elements.Where(e => !e.IsExternal && !e.IsDual);
                }
            }
        }

        /// <summary>
        /// All printing profiles of selected printer
        /// </summary>
        public virtual IEnumerable<IPrintingProfile> AllPrintingProfiles
        {
            get { return this.Printer.Elements; }
        }

        /// <summary>
        /// Selected printing profile
        /// </summary>
        [PropertyMarker]
        public virtual IPrintingProfile PrintingProfile
        {
            get
            {
                // Reselects when nothing is chosen or the stored id is missing from the current
                // printer, so switching printers never leaves a stale profile. First throws on an
                // empty list. Nozzle, layer, quality and infill follow the same rule one level
                // down.
                if (_printingProfile == null || this.Printer.Elements.All(pp => pp.Id != _printingProfile.Id))
                {
                    _printingProfile = this.Printer.Elements.FirstOrDefault(pp => pp.IsDefault) ?? this.Printer.Elements.First();
                }
                return _printingProfile;
            }
            set { _printingProfile = value; }
        }

        /// <summary>
        /// Nozzle diameters of selected printing profile
        /// </summary>
        public virtual IEnumerable<INozzleDiameter> NozzleDiameters
        {
            get { return this.PrintingProfile.Elements; }
        }

        /// <summary>
        /// Selected nozzle diameter
        /// </summary>
        [PropertyMarker]
        public INozzleDiameter NozzleDiameter
        {
            get
            {
                if (_nozzleDiameter == null || this.NozzleDiameters.All(nd => nd.Id != _nozzleDiameter.Id))
                {
                    _nozzleDiameter = this.NozzleDiameters.FirstOrDefault(nd => nd.IsDefault) ?? this.NozzleDiameters.First();
                }
                return _nozzleDiameter;
            }
            set { _nozzleDiameter = value; }
        }

        /// <summary>
        /// Layer thicknesses of selected nozzle diameter
        /// </summary>
        public IEnumerable<ILayerThickness> LayerThicknesses
        {
            get { return this.NozzleDiameter.Elements; }
        }

        /// <summary>
        /// Selected layer thickness
        /// </summary>
        [PropertyMarker]
        public ILayerThickness LayerThickness
        {
            get
            {
                if (_layerThickness == null || this.LayerThicknesses.All(lt => lt.Id != _layerThickness.Id))
                {
                    _layerThickness = this.LayerThicknesses.FirstOrDefault(lt => lt.IsDefault) ?? this.LayerThicknesses.First();
                }
                return _layerThickness;
            }
            set { _layerThickness = value; }
        }

        /// <summary>
        /// Qualities of selected layer thickness
        /// </summary>
        public IEnumerable<IQuality> Qualities
        {
            get { return this.LayerThickness.Elements; }
        }

        /// <summary>
        /// Selected quality
        /// </summary>
        [PropertyMarker]
        public IQuality Quality
        {
            get
            {
                if (_quality == null || this.Qualities.All(q => q.Id != _quality.Id))
                {
                    _quality = this.Qualities.FirstOrDefault(q => q.IsDefault) ?? this.Qualities.First();
                }
                return _quality;
            }
            set { _quality = value; }
        }

        /// <summary>
        /// Infills of selected quality
        /// </summary>
        public IEnumerable<IInfill> Infills
        {
            get { return this.Quality.Elements; }
        }

        /// <summary>
        /// Selected infill, setting it refreshes configuration
        /// </summary>
        [PropertyMarker]
        public IInfill Infill
        {
            get
            {
                if (_infill == null || this.Infills.All(i => i.Id != _infill.Id))
                {
                    _infill = this.Infills.FirstOrDefault(i => i.IsDefault) ?? this.Infills.First();
                }
                return _infill;
            }
            set
            {
                // Reloading here discards any changes made earlier to Configuration, so assign the
                // infill before applying user values.
                _infill = value;
                RefreshConfiguration();
            }
        }

        /// <summary>
        /// Infill pattern
        /// </summary>
        [PropertyMarker]
        public int InfillPattern
        {
            get { return _infillPattern; }
            set { _infillPattern = value; }
        }

        /// <summary>
        /// Angle
        /// </summary>
        [PropertyMarker]
        public float Angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        public IEnumerable<SurfaceLayerOption> SurfaceLayersTopOptions
        {
            // Offers at least 1..10, extended to the configured count if larger; only the
            // configured count is marked default. If that count is 0, no option is default and
            // SurfaceLayersTop stays null.
            get { for (int i = 1; i <= Math.Max(10, this.Configuration.VT_Quantity); i++) yield return new SurfaceLayers(i.ToString(), i.ToString(), i == this.Configuration.VT_Quantity); }
        }

        public IEnumerable<SurfaceLayerOption> SurfaceLayersBottomOptions
        { 
            // Same as the top, with at least 1..6.
            get { for (int i = 1; i <= Math.Max(6, this.Configuration.VB_Quantity); i++) yield return new SurfaceLayers(i.ToString(), i.ToString(), i == this.Configuration.VB_Quantity); }
        }

        /// <summary>
        /// Number of top infill layers
        /// </summary>
        [PropertyMarker]
        public SurfaceLayerOption SurfaceLayersTop
        {
            // Filled lazily from the defaults; may return null when no option is marked default,
            // and ToInt callers would then fail.
            get { return _surfaceLayersTop ?? (_surfaceLayersTop = SurfaceLayersTopOptions.FirstOrDefault(s => s.IsDefault)); }
            set { _surfaceLayersTop = value; }
        }

        /// <summary>
        /// Number of bottom infill layers
        /// </summary>
        [PropertyMarker]
        public SurfaceLayerOption SurfaceLayersBottom
        {
            get { return _surfaceLayersBottom ?? (_surfaceLayersBottom = SurfaceLayersBottomOptions.FirstOrDefault(s => s.IsDefault)); }
            set { _surfaceLayersBottom = value; }
        }

        /// <summary>
        /// Raft enabled flag
        /// </summary>
        [PropertyMarker]
        public bool RaftEnabled { get; set; }

        /// <summary>
        /// Raft layers count
        /// </summary>
        [PropertyMarker]
        public int RaftLayers { get; set; }

        /// <summary>
        /// Raft gap in milimeters
        /// </summary>
        [PropertyMarker]
        public float RaftPlatformGap { get; set; }

        /// <summary>
        /// Raft density
        /// </summary>
        [PropertyMarker]
        public int RaftDensity { get; set; }

        /// <summary>
        /// Raft print speed
        /// </summary>
        [PropertyMarker]
        public int RaftPrintSpeed { get; set; }

        /// <summary>
        /// Raft flow ratio
        /// </summary>
        [PropertyMarker]
        public int RaftFlowRatio { get; set; }

        /// <summary>
        /// Model Lift
        /// </summary>
        [PropertyMarker]
        public float ModelLift { get; set; }

        /// <summary>
        /// Brim gap
        /// </summary>
        [PropertyMarker]
        public float BrimOffset { get; set; }

        /// <summary>
        /// Brim width
        /// </summary>
        [PropertyMarker]
        public int BrimWidth { get; set; }

        /// <summary>
        /// First layer density
        /// </summary>
        [PropertyMarker]
        public int FirstLayerDensity { get; set; }

        /// <summary>
        /// First layer print speed
        /// </summary>
        [PropertyMarker]
        public int FirstLayerPrintSpeed { get; set; }

        /// <summary>
        /// First layer flow ratio
        /// </summary>
        [PropertyMarker]
        public int FirstLayerFlowRatio { get; set; }

        /// <summary>
        /// First layer inner contours offset
        /// </summary>
        [PropertyMarker]
        public float FirstLayerInnerContoursOffset { get; set; }

        /// <summary>
        /// Outer walls number
        /// </summary>
        [PropertyMarker]
        public int OuterWallsNumber { get; set; }

        /// <summary>
        /// Outer wals order
        /// </summary>
        [PropertyMarker]
        public bool OuterWallsOrder { get; set; }

        /// <summary>
        /// Concentric infill flag
        /// </summary>
        [PropertyMarker]
        public bool ConcentricInfill { get; set; }

        /// <summary>
        /// Temperature stabilization flag
        /// </summary>
        [PropertyMarker]
        public bool TemperatureStabilization { get; set; }

        /// <summary>
        /// Temperature stabilization time
        /// </summary>
        [PropertyMarker]
        public int TemperatureStabilizationTime { get; set; }

        /// <summary>
        /// Infill increment of top surface layers
        /// </summary>
        public float TopInfillIncrement
        {
            get
            {
                // External materials scale the increment inversely to TopInfill: 50% doubles it,
                // 150% gives two thirds. TopInfill of 0 yields infinity.
                if(this.IsExternalMaterial)return 100.0f/this.TopInfill*this.Configuration.VT_InfillIncrement;
                return this.Configuration.VT_InfillIncrement;
            }
        }

        /// <summary>
        /// Infill increment of bottom surface layers
        /// </summary>
        public float BottomInfillIncrement
        {
            get
            {
                return this.BottomIncrementExternal(this.Configuration.VB_InfillIncrement);
            }
        }

        /// <summary>
        /// Infill increment of first layer
        /// </summary>
        public float FirstLayerInfillIncrement
        {
            get
            {
                // Uses the no-raft first layer increment only when the raft is off and the
                // configuration enables that mode, matching SetFirstLayerForNoRaft.
                if(!this.RaftEnabled && this.Configuration.EnableFirstLayerNoRaft){
                    return this.BottomIncrementExternal(this.Configuration.FLNR_InfillIncrement);
                }

                return this.BottomIncrementExternal(this.Configuration.FL_InfillIncrement);
            }
        }

        private float BottomIncrementExternal(float increment)
        {
             if (this.IsExternalMaterial)
             {
                 // Inverse scaling as for the top; BottomInfill of 0 divides by zero and gives
                 // infinity.
                 return 100.0f / this.BottomInfill * increment;
             }

             return increment;
        }

        /// <summary>
        /// Number of shell bottom layers
        /// </summary>
        [PropertyMarker]
        public int ShellBottomLayers { get; set; }

        /// <summary>
        /// Automatic scalling of model
        /// </summary>
        [PropertyMarker]
        public bool AutoScaleModelsEnabled { get; set; }


        /// <summary>
        /// Model autoscale coefficient X
        /// </summary>
        [PropertyMarker]
        public float ModelAutoScaleX { get; set; }

        /// <summary>
        /// Model autoscale coefficient Y
        /// </summary>
        [PropertyMarker]
        public float ModelAutoScaleY { get; set; }

        /// <summary>
        /// Model autoscale coefficient Z
        /// </summary>
        [PropertyMarker]
        public float ModelAutoScaleZ { get; set; }

        /// <summary>
        /// Resets configuration to its initial default state (for external materials like ABS, PLA, etc)
        /// </summary>
        public virtual void ResetExternalMaterialSettings()
        {
            this.ExtruderTemperature = (uint)this.Configuration.TempExtruder;
            this.PlatformTemperature = (uint)this.Configuration.TempBed;
            this.ChamberTemperature = (uint)this.Configuration.TempChamber;
            this.TopInfill = 100;
            this.BottomInfill = 100;
            this.RetractionDistance = this.Configuration.R_Back;
            // The configuration stores speed per minute and this property per second; e.g. 1800
            // becomes 30. Integer division drops any remainder.
            this.RetractionSpeed = (uint)this.Configuration.R_BackSpeed / 60;
            this.PrintSpeed = 0;
            this.FlowRatio = 0;
            this.SupportTemperature = this.Configuration.SupportTempExtruder;
            this.AntiWarpingRing = this.Configuration.SS_AntiWarpingRing_Enable;
            this.SupportPrintSpeed = 100;
            this.SupportFlowRatio = 100;
            this.SupportSurfaceDensity = 100;
            this.SupportBottomDensity = 100;
            if (!HybridSupport)
                this.SupportSurfaceLayers = this.Configuration.SS_Quantity;
        }


        public Configuration Configuration { get; set; }

        /// <summary>
        /// Resonfiguration for resin model
        /// </summary>
        public ResinConfiguration ResinConfiguration
        {
            get; protected set;
        }

        /// <summary>
        /// Order matters: load and clone first, reset advanced values against the fresh
        /// configuration, then write user values with ReadConfig. A forced configuration replaces
        /// the result afterwards, and its advanced values are reset in multi slicing mode so raft,
        /// cooling tower and thin walls are kept.
        /// </summary>
        public void LoadAndPrepareConfig(Configuration forcedConfiguration = null, string configurationDirectory = null, bool resetConfigurationSettings = false, bool reloadConfig = false)
        {
            LoadConfig(configurationDirectory, reloadConfig: reloadConfig);

            // Set before any reset, so ResetAdvancedParams reads PrintBottom back from these
            // values when resetConfigurationSettings is true.
            this.Configuration.SHELL_BOTTOM = this.PrintBottom;
            this.Configuration.SHELL_BOTTOM_LAYERS = this.ShellBottomLayers;

            if (resetConfigurationSettings)
            {
                RefreshConfiguration();
                ResetAdvancedParams(reloadConfig: reloadConfig);
                this.ModelAutoScaleX = this.Configuration.ModelAutoScaleFactorX;
                this.ModelAutoScaleY = this.Configuration.ModelAutoScaleFactorY;
                this.ModelAutoScaleZ = this.Configuration.ModelAutoScaleFactorZ;
            }
            ReadConfig();
            if (forcedConfiguration != null)
            {
                this.Configuration = forcedConfiguration;
                ResetAdvancedParams(inMultiSlicingMode: true, reloadConfig: reloadConfig);
            }
            // Applied last so a forced configuration also gets the extruder switch and waste tower
            // matching the dual profile.
            this.Configuration.ES_SwitchExtruder = this.PrintingProfile.IsDual;
            this.Configuration.ES_WasteTowerEnable = this.PrintingProfile.IsDual;
        }

        /// <summary>
        /// Loads configuration
        /// </summary>
        public void LoadConfig(string configurationDirectory = null, PrintSettings3 properties = null, bool reloadConfig = false)
        {
            RefreshConfiguration();
            ReloadFromConfig();
        }

        /// <summary>
        /// Refreshes current configuration
        /// </summary>
        public void RefreshConfiguration()
        {
            // Walks the catalog printer, profile, nozzle, layer, quality, infill by id; Single
            // throws if any level has no match or more than one match for the current selection.
            var configs = _configuration.Elements.Single(e => e.Name == this.Printer.Name)
                    .Elements.Single(e => e.Id == this.PrintingProfile.Id)
                    .Elements.Single(e => e.Id == this.NozzleDiameter.Id)
                    .Elements.Single(e => e.Id == this.LayerThickness.Id)
                    .Elements.Single(e => e.Id == this.Quality.Id)
                    .Elements.Single(e => e.Id == this.Infill.Id);
            // Cloned so the scaling in ReadDefaultConfig, SetRaft and SetFirstLayer works on a
            // copy and does not build up in the shared catalog entries.
            this.Configuration = (Configuration)configs.Configuration.Clone();
            this.ResinConfiguration = (ResinConfiguration)configs.ResinConfiguration.Clone();
        }

        /// <summary>
        /// Reloads current selection from configuration
        /// </summary>
        public void ReloadFromConfig()
        {
            // Read before the selections below are reassigned, because setting Infill replaces the
            // configuration and the old infill would be lost.
            byte lastInfill = this.Infill.ToByte();

            var settings = LoadDefault();
            {
                this.Printer = _configuration.Elements.Single(p => p.Name == this.Printer.Name);
                // Each level keeps the current id when the reloaded parent still has it; otherwise
                // it takes the value from LoadDefault.
                this.PrintingProfile = this.Printer.Elements.FirstOrDefault(ppp => ppp.Id == this.PrintingProfile.Id) ?? settings.PrintingProfile;
                this.NozzleDiameter = this.PrintingProfile.Elements.FirstOrDefault(nd => nd.Id == this.NozzleDiameter.Id) ?? settings.NozzleDiameter;
                this.LayerThickness = this.NozzleDiameter.Elements.FirstOrDefault(l => l.Id == this.LayerThickness.Id) ?? settings.LayerThickness;
                this.Quality = this.LayerThickness.Elements.FirstOrDefault(q => q.Id == this.Quality.Id) ?? settings.Quality;
                this.Infill = this.Quality.Elements.FirstOrDefault(i => i.Id == this.Infill.Id) ?? settings.Infill;

                if (this.MaterialsInGroupsResin != null)
                    this.Angle = settings.Angle;
            }

            // Maps the previous infill choice to a density percent; solid maps to 0, and any other
            // infill leaves InfillDensity unchanged.
            switch (lastInfill)
            {
                case (byte)InfillDensityValues.Infill10:
                    {
                        this.InfillDensity = 10;
                        break;
                    }
                case (byte)InfillDensityValues.Infill30:
                    {
                        this.InfillDensity = 30;
                        break;
                    }
                case (byte)InfillDensityValues.Infill50:
                    {
                        this.InfillDensity = 50;
                        break;
                    }
                case (byte)InfillDensityValues.Infill70:
                    {
                        this.InfillDensity = 70;
                        break;
                    }
                case (byte)InfillDensityValues.InfillSolid:
                    {
                        this.InfillDensity = 0;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads configuration from config files and sets api parameters basing on them
        /// </summary>
        public virtual void ReadConfig()
        {
            ReadDefaultConfig();
        }

        #region Protected methods

        /// <summary>
        /// Reads default configuration from config file
        /// </summary>
        protected virtual void ReadDefaultConfig(List<string> allowedSettings = null)
        {
            //Setup Printer limitations
            this.SetValueIfAllowed<byte>(ref this.Configuration.ADDITIONAL_FAN_SPEED, (byte)(255 * this.FanSpeed / 100), allowedSettings, "Additional fan speed");
            // Resets the added hole offset to its base first, so the inner contour offset that
            // follows is added once rather than on top of an earlier addition.
            this.Configuration.NozzleOffsetHoleAdd = this.Configuration.NozzleOffsetHole;
            // Outer contour offset is stored negated in the configuration.
            this.SetValueIfAllowed<float>(ref this.Configuration.PRINT_NOOZLE_OFFSET_ADD, -this.OffsetsOuterContours, allowedSettings, "Outer contours offset");
            this.SetValueIfAllowed<float>(ref this.Configuration.NozzleOffsetHoleAdd, this.Configuration.NozzleOffsetHole + this.OffsetsInnerContours, allowedSettings, "Inner contours offset");
            this.SetValueIfAllowed<float>(ref this.Configuration.SL_InnerContourOffset, this.InnerContoursOffset, allowedSettings, "Inner contours offset");
            this.SetValueIfAllowed<bool>(ref this.Configuration.AutofanEnable, this.AutomaticFanSpeedEnabled, allowedSettings, "Automatic fan speed enable");
            this.SetValueIfAllowed<bool>(ref this.Configuration.SHELL_SPIRAL, this.ShellSpiral, allowedSettings, "Shell spiral");
            this.SetValueIfAllowed<float>(ref this.Configuration.FL_ModelSpace, this.FirstLayerGap, allowedSettings, "First layer gap");
            this.SetValueIfAllowed<bool>(ref this.Configuration.SUPPORT_LITE, this.SupportLite, allowedSettings, "Support lite");
            this.SetValueIfAllowed<bool>(ref this.Configuration.EnableBridge, this.Bridges, allowedSettings, "Enable Bridge");
            this.SetInfill();

            //Setup external materials opions
            this.SetValueIfAllowed<int>(ref this.Configuration.TempExtruder, (int)this.ExtruderTemperature, allowedSettings, "Extruder temperature");
            this.SetValueIfAllowed<int>(ref this.Configuration.TempBed, (int)this.PlatformTemperature, allowedSettings, "Platform temperature");
            this.Configuration.TempChamber = (int)this.ChamberTemperature;
            
            if (this.IsExternalMaterial)
            {
                this.SetValueIfAllowed<float>(ref this.Configuration.R_Back, this.RetractionDistance, allowedSettings, "Retraction distance");
                this.SetValueIfAllowed<float>(ref this.Configuration.R_Forward, this.RetractionDistance, allowedSettings, "Retraction distance");
                // Per second back to per minute; 30 gives 1800.
                this.SetValueIfAllowed<int>(ref this.Configuration.R_BackSpeed, (int)this.RetractionSpeed * 60, allowedSettings, "Retraction speed");
                this.SetValueIfAllowed<int>(ref this.Configuration.R_ForwardSpeed, (int)this.RetractionSpeed * 60, allowedSettings, "Retraction speed");
                this.SetValueIfAllowed<int>(ref this.Configuration.SupportTempExtruder, this.SupportTemperature, allowedSettings, "Support temperature");
                // The Z gap is written under the "XY Gap" name, so an allow list must contain "XY
                // Gap" for this line to take effect.
                this.SetValueIfAllowed<int>(ref this.Configuration.SB_VerticalSpaceTop, this.ZGap, allowedSettings, "XY Gap");
                // Scales the value already in the configuration, so calling this twice without
                // refreshing would apply the percentage twice. The same holds for the other
                // multiply-in-place lines below and in SetRaft and SetFirstLayer.
                this.SetValueIfAllowed<int>(ref this.Configuration.SB_Speed, this.Configuration.SB_Speed * this.SupportPrintSpeed / 100, allowedSettings, "Support print speed");
                this.SetValueIfAllowed<float>(ref this.Configuration.SB_Feed, this.Configuration.SB_Feed * this.SupportFlowRatio / 100f, allowedSettings, "Support flow ratio");
                this.SetValueIfAllowed<int>(ref this.Configuration.SS_Quantity, this.SupportSurfaceLayers, allowedSettings, "Support surface layers");
                // Surface density is applied inversely: 50% doubles the increment, so lines are
                // spaced wider. SupportSurfaceDensity must not be 0.
                this.SetValueIfAllowed<float>(ref this.Configuration.SS_InfillIncrement, (this.Configuration.SS_InfillIncrement * 100f / this.SupportSurfaceDensity), allowedSettings, "Support surface density");
                this.SetValueIfAllowed<bool>(ref this.Configuration.SS_AntiWarpingRing_Enable, this.AntiWarpingRing, allowedSettings, "Anti warping ring enable");
                if(this.HybridSupport)
                    this.SetValueIfAllowed<float>(ref this.Configuration.SBT_InfillIncrement, (this.Configuration.SBT_InfillIncrement * 100f / this.SupportBottomDensity), allowedSettings, "Additional support bottom density");
            }

            //Setup Advanced Settings options
            this.Configuration.VB_Quantity = this.SurfaceLayersBottom.ToInt();
            this.Configuration.VT_Quantity = this.SurfaceLayersTop.ToInt();
            // Top surface layers minus the infill's base split (VT_Quantity - VT_SurfaceQuantity)
            // gives the surface part; e.g. base 5 of which 3 surface, user 4 gives 4-2=2. Only
            // when the user count is below the base count is the result clamped to at least 1;
            // otherwise it is taken as is.
            this.Configuration.VT_SurfaceQuantity = this.SurfaceLayersTop.ToInt() - this.Infill.Configuration.VT_Quantity < 0 ? Math.Max(1, this.SurfaceLayersTop.ToInt() - (this.Infill.Configuration.VT_Quantity - this.Infill.Configuration.VT_SurfaceQuantity)) : this.SurfaceLayersTop.ToInt() - (this.Infill.Configuration.VT_Quantity - this.Infill.Configuration.VT_SurfaceQuantity);
            this.Configuration.SL_ContourQuantity = this.OuterWallsNumber;
            // A concentric choice at 100% on a non-solid infill is signalled with a contour count
            // of -1.
            if (this.InfillDensity == 100 && this.Infill.Id != Resources.Solid && this.ConcentricInfill)
            {
                this.Configuration.SL_ContourQuantity = -1;
            }

            this.Configuration.EnableSupport = this.CheckSupport();
            if (this.Configuration.EnableSupport)
            {
                // The XY gap is stored net of contour offset and shrinkage; ResetSupportParams
                // subtracts the same two terms, so the pair round-trips.
                this.Configuration.SB_HorizontalSpace = this.XyGap + this.Configuration.SL_ContourOffset + this.Configuration.ShrinkageCompensation;
                this.Configuration.SB_InfillIncrement = this.SupportDensity;
                this.Configuration.USE_MODEL_MATERIAL_FOR_SUPPORT = this.HybridSupport;
                if(this.HybridSupport){
                    this.SetValueIfAllowed<int>(ref this.Configuration.SS_Quantity, this.SupportSurfaceLayers, allowedSettings, "Support surface layers");
                    this.Configuration.SupportBottomNumber = this.SupportBottoms;
                }
            }

            //Setup raft and first layer
            SetRaft();
            SetFirstLayer();
            SetFirstLayerForNoRaft();
            SetSeam(allowedSettings);

            // Deformation scan is enabled only when a raft is used and the printer is not the
            // MachineCore printer.
            this.Configuration.EnableDeformationScan = (this.Printer.Id != ConfigurationHelper.MachineCore) && this.RaftEnabled;
        }

        /// <summary>
        /// Sets raft params for printer
        /// </summary>
        protected virtual void SetRaft()
        {
            this.Configuration.EnableRaft = this.RaftEnabled;
            if (this.Configuration.EnableRaft)
            {
                this.Configuration.RB_Height = this.RaftPlatformGap;
                this.Configuration.RB_Speed = this.Configuration.RB_Speed * this.RaftPrintSpeed / 100;
                this.Configuration.R2_Speed = this.Configuration.R2_Speed * this.RaftPrintSpeed / 100;
                this.Configuration.RG_Speed = this.Configuration.RG_Speed * this.RaftPrintSpeed / 100;
                this.Configuration.RS_Speed = this.Configuration.RS_Speed * this.RaftPrintSpeed / 100;
                this.Configuration.RB_Feed *= this.RaftFlowRatio / 100f;
                this.Configuration.R2_Feed *= this.RaftFlowRatio / 100f;
                this.Configuration.RG_Feed *= this.RaftFlowRatio / 100f;
                this.Configuration.RS_Feed *= this.RaftFlowRatio / 100f;
                // Density becomes an increment factor of (200 - density)/100: 100% keeps it, 150%
                // gives 0.5, 50% gives 1.5. Values of 200 or more give zero or a negative
                // increment.
                this.Configuration.RG_Increment = this.Configuration.RG_Increment * (200 - this.RaftDensity) / 100f;
                this.Configuration.RS_Increment = this.Configuration.RS_Increment * (200 - this.RaftDensity) / 100f;
                this.Configuration.RB_Increment = this.Configuration.RB_Increment * (200 - this.RaftDensity) / 100f;
            }
            else
            {
                this.Configuration.BRM_Offset = this.BrimOffset;
                this.Configuration.BRM_Quantity = this.BrimWidth;
            }
        }

        /// <summary>
        /// Sets first layer params for printer
        /// </summary>
        protected virtual void SetFirstLayer()
        {
            this.Configuration.FL_ContourFeed = this.Configuration.FL_ContourFeed * this.FirstLayerFlowRatio / 100f;
            this.Configuration.FLNR_ContourFeed = this.Configuration.FLNR_ContourFeed * this.FirstLayerFlowRatio / 100f;
            this.Configuration.FL_InfillFeed = this.Configuration.FL_InfillFeed * this.FirstLayerFlowRatio / 100f;
            this.Configuration.FLNR_InfillFeed = this.Configuration.FLNR_InfillFeed * this.FirstLayerFlowRatio / 100f;
            this.Configuration.FL_SupportFeed = this.Configuration.FL_SupportFeed * this.FirstLayerFlowRatio / 100f;
            this.Configuration.FL_ContourSpeed = this.Configuration.FL_ContourSpeed * this.FirstLayerPrintSpeed / 100;
            this.Configuration.FLNR_ContourSpeed = this.Configuration.FLNR_ContourSpeed * this.FirstLayerPrintSpeed / 100;
            this.Configuration.FL_InfillSpeed = this.Configuration.FL_InfillSpeed * this.FirstLayerPrintSpeed / 100;
            this.Configuration.FLNR_InfillSpeed = this.Configuration.FLNR_InfillSpeed * this.FirstLayerPrintSpeed / 100;
            // Same (200 - density)/100 rule as the raft: a first layer density of 120 multiplies
            // the increment by 0.8.
            this.Configuration.FL_InfillIncrement = this.Configuration.FL_InfillIncrement * (200 - this.FirstLayerDensity) / 100f;
            this.Configuration.FLNR_InfillIncrement = this.Configuration.FLNR_InfillIncrement * (200 - this.FirstLayerDensity) / 100f;

            if (this.RaftEnabled)
                this.Configuration.FL_InnerContourOffset = this.FirstLayerInnerContoursOffset;
            else
                this.Configuration.FLNR_InnerContourOffset = this.FirstLayerInnerContoursOffset;
        }

        /// <summary>
        /// Sets first layer params for printer if it is no raft mode
        /// </summary>
        protected virtual void SetFirstLayerForNoRaft()
        {
            if (!this.RaftEnabled && this.Configuration.EnableFirstLayerNoRaft)
            {
                this.Configuration.FL_ModelSpace = 0;
            }
        }

        /// <summary>
        /// Sets seam params for printer
        /// </summary>
        protected virtual void SetSeam(List<string> allowedSettings)
        {
            this.Configuration.SeamType = this.SeamType;
            this.Configuration.AvoidOverhangs = this.AvoidOverhangs;
            this.Configuration.SeamPointX = this.SeamPointX;
            this.Configuration.SeamPointY = this.SeamPointY;
        }

        /// <summary>
        /// Sets infill for printer config
        /// </summary>
        protected virtual void SetInfill()
        {
            // Zero and 100 both write an increment of 0, and they also keep the formula below from
            // dividing by zero.
            if (this.InfillDensity == 0)
            {
                this.Configuration.IV_InfillIncrement = 0;
                return;
            }
            else if (this.InfillDensity == 100)
            {
                this.Configuration.IV_InfillIncrement = 0;
                return;
            }

            // Density curve anchored on the infill's own increment: max is nine times it, and at
            // 90% density value*(1+0) equals max*10/90, i.e. the base increment. E.g. base 2: max
            // 18, at 50% value 3.6, c1 = 10/18-1 ≈ -0.444, result 3.6*(1-0.444*0.5) ≈ 2.8.
            float max = this.Infill.Configuration.IV_InfillIncrement * 9;
            float c1 = 10f / max - 1f;
            float value = max * 10f / this.InfillDensity;
            this.Configuration.IV_InfillIncrement = value * (1 + c1 * (90 - this.InfillDensity) / 80);

        }

        /// <summary>
        /// Checks if support should be enabled
        /// </summary>
        /// <returns></returns>
        protected virtual bool CheckSupport()
        {   
            return true;
        }

        /// <summary>
        /// Sets a given parameter only if it is present on allowed settings list
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="param"></param>
        /// <param name="value"></param>
        /// <param name="allowedSettings"></param>
        protected void SetValueIfAllowed<T>(ref T param, T value, List<string> allowedSettings, string paramName)
        {
            // A null list allows every setting; otherwise the value is written only when the list
            // contains its name.
            if (allowedSettings != null && !allowedSettings.Contains(paramName)) return;
            param = value;
        }

        /// <summary>
        /// Checks if settings are ok
        /// </summary>
        /// <returns>True if settings are ok</returns>
        public bool IsValid(bool isResin)
        {
            if (isResin)
            {
                return true;
            }

            return 
                #region Advanced Printing Settings
                CheckMinMax(this.SurfaceLayersBottom.ToInt(), 1, Math.Max(6,this.Configuration.VB_Quantity)) &&
                CheckMinMax(this.SurfaceLayersTop.ToInt(), 1, Math.Max(10,this.Configuration.VT_Quantity)) &&
                CheckMinMax(this.FanSpeed, 0, 100) &&
                CheckMinMax(this.Angle, 0.0f, 100f) &&
                CheckMinMax(this.OffsetsInnerContours, -1f, 1f) &&
                CheckMinMax(this.OffsetsOuterContours, -1f, 1f) &&
                CheckMinMax(this.OuterWallsNumber, 1, 10) &&
                CheckMinMax(this.ShellBottomLayers, 1, 10) &&
                CheckMinMax(this.FirstLayerGap, -0.5f, 2f) &&
                (this.MaterialGroup != MaterialGroups.FirstOrDefault(mg => new string[] { ConfigurationHelper.InnerMaterialGroupId, Resources.Orange }.Contains(mg.Id))
                #endregion // Advanced Printing Settings
                || this.CheckExternalMaterials());
        }

        private static bool CheckMinMax(int value, int min, int max)
        {
            if (value < min || value > max) return false;
            return true;
        }

        private static bool CheckMinMax(float value, float min, float max)
        {
            if (value < min || value > max) return false;
            return true;
        }

        /// <summary>
        /// Checks values for external materials
        /// </summary>
        /// <returns></returns>
        protected bool CheckExternalMaterials()
        {
            return
                #region External Printing Settings
                CheckMinMax(this.ExtruderTemperature, 130f, 290f) &&
                (this.Printer.Id == ConfigurationHelper.MachineCore ? CheckMinMax(this.PlatformTemperature, 0f, 90f) : CheckMinMax(this.PlatformTemperature, 30f, 105f)) &&
                CheckMinMax(this.TopInfill, 50, 150) &&
                CheckMinMax(this.BottomInfill, 50, 150) &&
                CheckMinMax(this.RetractionDistance, 0f, 2f) &&
                CheckMinMax(this.PrintSpeed, -50, 50) &&
                #endregion // External Printing Settings
                CheckMinMax(this.FlowRatio, -50, 50);
        }

        /// <summary>
        /// Resets resin settings to default
        /// </summary>
        public virtual void ResetResinSettings()
        {
            this.RefreshConfiguration();
            this.ResinEnableRaft = this.ResinConfiguration.EnableRaft;
            this.ResinRaftHeight = this.ResinConfiguration.RaftHeight;
            this.ResinRaftOffset = this.ResinConfiguration.RaftOffset;
            this.ResinShouldLiftModel = this.ResinConfiguration.ShouldLiftModel;
            this.ResinLiftModelHeight = this.ResinConfiguration.LiftModelHeight;
            this.ResinEnableCrossSupport = this.ResinConfiguration.EnableCrossSupport;
            this.ResinLayerDisplayTime = this.ResinConfiguration.LayerDisplayTime;
            this.ResinLayerThicknessesDisplayTime = new List<LayerThicknessDisplayTime>();
            this.ResinLayerBlankingTime = this.ResinConfiguration.LayerBlankingTime;
            this.ResinDelayAfterMoveDown = this.ResinConfiguration.DelayAfterMoveDown;
            this.ResinDelayMoveCompensation = this.ResinConfiguration.DelayMoveCompensation;
            this.ResinBottomLayerDisplayTime = this.ResinConfiguration.FirstLayerDisplayTime;
            this.ResinBottomLayersCount = this.ResinConfiguration.NumberOfFirstLayers;
            this.ResinBottomLinearTransitionNumber = this.ResinConfiguration.BottomLinearTransitionNumber;
            this.ResinLightIntensity = this.ResinConfiguration.LightIntensity;
            this.ResinEnableSupportAdditionalDisplayTime = this.ResinConfiguration.EnableAdditionalSupportDisplayTime;
            this.ResinAdditionalSupportDisplayTime = this.ResinConfiguration.AdditionalSupportDisplayTime;
            this.ResinZLiftDistance = this.ResinConfiguration.LiftDistance;
            this.ResinZLiftFeedRate = this.ResinConfiguration.ZLiftFeedRate;
            this.ResinFastZLiftDistance = this.ResinConfiguration.FastLiftDistance;
            this.ResinFastZLiftFeedRate = this.ResinConfiguration.FastZLiftFeedRate;
            this.ResinFastZLiftRetractDistance = this.ResinConfiguration.FastLiftRetractDistance;
            this.ResinFastZLiftRetractRate = this.ResinConfiguration.FastZLiftRetractRate;
            this.ResinZLiftRetractRate = this.ResinConfiguration.ZLiftRetractRate;
            this.ResinEnableWiper = this.ResinConfiguration.EnableWiper;
            this.ResinWiperEveryNLayer = this.ResinConfiguration.WiperEveryNLayer;
            this.ResinWiperSpeed = this.ResinConfiguration.WiperSpeed;
            this.ResinAntiAliasing = this.ResinConfiguration.AntiAliasing;
            this.ResinAntiAliasingLevel = this.ResinConfiguration.AntiAliasingLevel;
            this.ResinXCorrection = this.ResinConfiguration.XCorrection;
            this.ResinYCorrection = this.ResinConfiguration.YCorrection;
            this.ResinEnableHollow = this.ResinConfiguration.EnableHollow;
            this.ResinHollowThickness = this.ResinConfiguration.HollowThickness;
            this.ResinInfillDensity = this.ResinConfiguration.InfillDensity;
            this.ResinSlicingQuality = this.ResinConfiguration.SlicingQuality;
        }

        /// <summary>
        /// Resets advanced setttings
        /// </summary>
        public virtual void ResetSupportParams(bool leaveSupportAngle = false)
        {
            // Inverse of the gap calculation in ReadDefaultConfig.
            this.XyGap = this.Configuration.SB_HorizontalSpace - (this.Configuration.SL_ContourOffset + this.Configuration.ShrinkageCompensation);
            this.ZGap = this.Configuration.SB_VerticalSpaceTop;
            this.SupportDensity = this.Configuration.SB_InfillIncrement;
            if (this.AutomaticSupport && !leaveSupportAngle)
            {
                this.Angle = this.Configuration.SB_DefaultAngle;
            }
            this.HybridSupport = this.PrintingProfile.IsMetal;
            this.SupportSurfaceLayers = this.Configuration.SS_Quantity;
            this.SupportSurfaceDensity = 100;
            this.SupportBottoms = 1;
            this.SupportBottomDensity = 100;
        }

        /// <summary>
        /// Resets support checkboxes
        /// </summary>
        public virtual void ResetSupportCheckboxes()
        {
            this.SupportLite = false;
            this.SupportOffset = true;
            this.Bridges = !this.PrintingProfile.IsDual;
            this.HybridSupport = this.PrintingProfile.IsMetal;
        }

        /// <summary>
        /// Resets raft params
        /// </summary>
        public virtual void ResetRaftParams(bool raftEnabled = true)
        {
            this.RaftEnabled = raftEnabled;
            this.RaftFlowRatio = 100;
            this.RaftPrintSpeed = 100;
            this.RaftDensity = 100;
            this.RaftPlatformGap = this.Configuration.RB_Height;
            // The count is one base layer plus the second, grid and surface layers from the
            // configuration.
            this.RaftLayers = 1 + this.Configuration.RS_Quantity + this.Configuration.R2_Quantity + this.Configuration.RG_Quantity;
            this.BrimWidth = this.Configuration.BRM_Quantity;
            this.BrimOffset = this.Configuration.BRM_Offset;
            this.ModelLift = 0;
            this.FirstLayerInnerContoursOffset = this.RaftEnabled || !this.Configuration.EnableFirstLayerNoRaft ? this.Configuration.FL_InnerContourOffset : this.Configuration.FLNR_InnerContourOffset;
        }

        /// <summary>
        /// Resets first layer params
        /// </summary>
        public virtual void ResetFirstLayerParams()
        {
            this.FirstLayerDensity = 100;
            this.FirstLayerFlowRatio = 100;
            this.FirstLayerPrintSpeed = 100;
            this.FirstLayerGap = this.Configuration.EnableFirstLayer ? this.Configuration.FL_ModelSpace : 0;
            this.FirstLayerInnerContoursOffset = this.RaftEnabled || !this.Configuration.EnableFirstLayerNoRaft ? this.Configuration.FL_InnerContourOffset : this.Configuration.FLNR_InnerContourOffset;
        }

        /// <summary>
        /// Resets advanced setttings
        /// </summary>
        public virtual void ResetAdvancedParams(bool leaveSupportAngle = false, bool inMultiSlicingMode = false, bool reloadConfig = false)
        {
            if (this.AutomaticSupport)
            {
                this.ResetSupportParams(leaveSupportAngle);
            }
            // In multi slicing or on reload the current raft choice is kept; a normal reset turns
            // the raft on.
            if (inMultiSlicingMode | reloadConfig)
            {
                this.ResetRaftParams(this.RaftEnabled);
            }
            else
            {
                this.ResetRaftParams(true);
            }
            this.ResetFirstLayerParams();
            this.ResetExternalMaterialSettings();

            this.OffsetsOuterContours = 0;
            this.OffsetsInnerContours = 0;
            this.InnerContoursOffset = this.Configuration.SL_InnerContourOffset;
            this.SeamType = 0;
            this.AvoidOverhangs = true;
            this.SeamPointX = this.SeamPointY = 0;
            // Support checkboxes are kept when support values were changed elsewhere or support is
            // manual.
            if (!this.SupportParamsUpdatedOutsidePrintSettings && this.AutomaticSupport)
            {
                this.ResetSupportCheckboxes();
            }
            this.PrintBottom = this.Configuration.SHELL_BOTTOM;
            this.ShellSpiral = false;
            this.SurfaceLayersTop = this.SurfaceLayersTopOptions.FirstOrDefault(s => s.IsDefault);
            this.SurfaceLayersBottom = this.SurfaceLayersBottomOptions.FirstOrDefault(s => s.IsDefault);
            this.AutomaticFanSpeedEnabled = true;
            this.TemperatureStabilization = false;
            this.TemperatureStabilizationTime = 0;
            if(!inMultiSlicingMode){
                this.CoolingTower = this.Configuration.ES_CoolingTower;
                this.PrintThinWalls = false;
            }
            this.OuterWallsNumber = this.Configuration.SL_ContourQuantity;
            this.ConcentricInfill = false;
        }

        #endregion // Protected methods

        /// <summary>
        /// Converts a dotted version string of four numbers to an integer, one byte per part.
        /// </summary>
        public static int SofwareVersionStringToInt(string version)
        {
            byte[] alpha = version.Split('.').Select(ss => byte.Parse(ss)).ToArray();
            int result = alpha[0] << 24 | alpha[1] << 16 | alpha[2] << 8 | alpha[3];
            return result;
        }

        /// <summary>
        /// Reads slice thickness from config
        /// </summary>
        /// <returns></returns>
        public virtual float GetSliceThickness()
        {
            return this.Configuration.SliceThickness;
        }

        /// <summary>
        /// Returns true if soluble support material is selected
        /// </summary>
        /// <returns></returns>
        public bool SolubleSupportEnabled()
        {
            return new string[] { Resources.PvaId, Resources.Orange }.Contains(this.MaterialGroup.Id);
        }

        /// <summary>
        /// Materials in groups for resin printers
        /// </summary>
        public virtual Dictionary<string, string[]> MaterialsInGroupsResin
        {
            get; set;
        }

        /// <summary>
        /// Returns the selected material group id if only one material group is defined
        /// </summary>
        /// <param name="printingProfileId"></param>
        /// <returns></returns>
        public virtual string GetMaterialGroupForMaterial(string printingProfileId)
        {
            return MaterialGroup.Id;
        }

        /// <summary>
        /// Returns shrinkage increase factors for materials which have it
        /// </summary>
        public virtual Dictionary<string, Tuple<float, float>> ShrinkageIncreaseFactors
        {
            get { return new Dictionary<string, Tuple<float, float>>(); }
        }

        /// <summary>
        /// Returns if extruder temperature is higher than 310 degrees Celsius
        /// </summary>
        public bool IsHighTemp
        {
            get
            {
                return this.Configuration.TempExtruder > 310;
            }
        }

        /// <summary>
        /// Returns XY and Z-axis shrinkage increaser value
        /// </summary>
        /// <returns></returns>
        public Tuple<float, float> GetShrinkageIncreaseFactor() 
        {
            // Lookup uses the profile id up to the first underscore, e.g. "abc_x" looks up "abc".
            // Without a match the result is (0, 0).
            if (!this.ShrinkageIncreaseFactors.Keys.Contains(this.PrintingProfile.Id.Split('_')[0]))
                return new Tuple<float, float>(0, 0);
            else
                return this.ShrinkageIncreaseFactors[this.PrintingProfile.Id.Split('_')[0]];
        }

        /// <summary>
        /// Returns post processing suggestions for materials
        /// </summary>
        public virtual Dictionary<int, PostProcessingSuggestions> PostProcessingSuggestions
        {
            get { return new Dictionary<int, PostProcessingSuggestions>(); }
        }
    }
}
