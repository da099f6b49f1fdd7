/*
 * Holds one print job's report values as public read-write properties, each over a private backing
 * property. The values are the layer range, material and support usage, and every slicing setting
 * of the job. ToString renders eight of these values as a short multi-line summary. FillSettings
 * copies the values into a PrintSettings object: it resolves string ids and names against that
 * object's lookup collections, narrows numeric types, and fills some zero values from the
 * settings' Configuration when the supplied version check agrees. It ends by calling
 * LoadAndPrepareConfig. FillSettings also writes some chosen values back into this object, so the
 * report changes after the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Printers.JsonSerializationClasses
{
    public class ReportToJson
    {
        /// <summary>
        /// The backing properties have no validation. Each public property below stores and returns
        /// exactly what it is given, including null strings and negative or out-of-range numbers,
        /// and any checking or conversion happens later in FillSettings.
        /// </summary>
        private int _maxLayer { get; set; }
        private int _minLayer { get; set; }
        private string _printTime { get; set; }
        private string _materialLength { get; set; }
        private double _materialWeight { get; set; }
        private double _materialVolume { get; set; }
        private double _materialSpoolWeight { get; set; }
        private string _supportLength { get; set; }
        private double _supportWeight { get; set; }
        private double _supportVolume { get; set; }
        private double _supportSpoolWeight { get; set; }
        private string _printer { get; set; }
        private string _supportAngle { get; set; }
        /// <summary>
        /// Null here means the value is absent. FillSettings turns a null XyGap into 0 and a null
        /// SupportDensity into 0. A null Bridges is derived from the printing profile, and a null
        /// SupportMaterialId selects the plain material profile id.
        /// </summary>
        private double? _xyGap { get; set; }
        private int _zGap { get; set; }
        private float? _supportDensity { get; set; }
        private string _materialType { get; set; }
        private string _materialId { get; set; }
        private string _infill { get; set; }
        private string _quality { get; set; }
        private string _layerThickness { get; set; }
        private string _nozzleDiameter { get; set; }
        private bool _randomSeam { get; set; }
        private int _seamTypeId { get; set; }
        private string _seamType { get; set; }
        private bool _avoidOverhangs { get; set; }
        private float _seamPointX { get; set; }
        private float _seamPointY { get; set; }
        private int _fanSpeed { get; set; }
        private bool _automaticFanSpeedEnabled { get; set; }
        private int _flowRatio { get; set; }
        private int _topInfill { get; set;}
        private int _bottomInfill { get; set; }
        private int _extruderTemperature { get; set; }
        private int _platformTemperature { get; set; }
        private int _chamberTemperature { get; set; }
        private int _printSpeed { get; set; }
        private int _retractionSpeed { get; set; }
        private double _retractionDistance { get; set; }
        private double _firstLayerGap { get; set; }
        private int _supportTemperature { get; set; }
        private bool _antiWarpingRing { get; set; }
        private int _supportPrintSpeed { get; set; }
        private int _supportFlowRatio { get; set; }
        private int _supportSurfaceLayers { get; set; }
        private int _supportSurfaceDensity { get; set; }
        private bool _hybridSupport { get; set; }
        private int _supportBottoms { get; set; }
        private int _supportBottomDensity { get; set; }
        private double _offsetsOuterContours { get; set; }
        private double _offsetsInnerContours { get; set; }
        private double _innerContoursOffset { get; set; }
        private bool _supportLite { get; set; }
        private bool? _bridges { get; set; }
        private bool _supportOffset { get; set; }
        private string _surfaceLayersTop { get; set; }
        private string _surfaceLayersBottom { get; set; }
        private bool _printBottom { get; set; }
        private int _shellBottomLayers { get; set; }
        private bool _shellSpiral { get; set; }
        private int _outerWallsNumber { get; set; }
        private bool _concentricInfill { get; set; }
        private string _materialGroup { get; set; }
        /// <summary>
        /// This backs the public IsAdvanced property. It is stored as int but narrowed to byte when
        /// copied into the settings.
        /// </summary>
        private int _isAdvamced { get; set; }
        private bool _automaticSupport { get; set; }
        private float _maxWallThickness { get; set; }
        private string _supportMaterial { get; set; }
        private int? _supportMaterialId { get; set; }
        private bool _temperatureStabilization { get; set; }
        private int _temperatureStabilizationTime { get; set; }
        private bool _coolingTower { get; set; }
        private bool _printThinWalls { get; set; }
        private bool _autoScaleModelsEnabled { get; set; }
        private float _modelAutoScaleX { get; set; }
        private float _modelAutoScaleY { get; set; }
        private float _modelAutoScaleZ { get; set; }
        private bool _raftEnabled { get; set; }
        private int _raftLayers { get; set; }
        private double _raftPlatformGap { get; set; }
        private int _raftDensity { get; set; }
        private int _raftPrintSpeed { get; set; }
        private int _raftFlowRatio { get; set; }
        private float _modelLift { get; set; }
        private double _brimOffset { get; set; }
        private int _brimWidth { get; set; }
        private int _firstLayerDensity { get; set; }
        private int _firstLayerPrintSpeed { get; set; }
        private int _firstLayerFlowRatio { get; set; }
        private float _firstLayerInnerContoursOffset { get; set; }
        private bool _enableFirstLayerNoRaft { get; set; }
        /// <summary>
        /// Unlike the members above, this is a plain field, but IsMetalMaterial reads and writes it
        /// the same way.
        /// </summary>
        private bool _isMetalMaterial;

        /// <summary>
        /// Each public property is a direct pass-through to the backing member of the matching
        /// name, with no side effects on get or set.
        /// </summary>
        public int MaxLayer { get => _maxLayer; set => _maxLayer = value; }
        public int MinLayer { get => _minLayer; set => _minLayer = value; }
        public string PrintTime { get => _printTime; set => _printTime = value; }
        public string MaterialLength { get => _materialLength; set => _materialLength = value; }
        public double MaterialWeight { get => _materialWeight; set => _materialWeight = value; }
        public double MaterialVolume { get => _materialVolume; set => _materialVolume = value; }
        public double MaterialSpoolWeight { get => _materialSpoolWeight; set => _materialSpoolWeight = value; }
        public string SupportLength { get => _supportLength; set => _supportLength = value; }
        public double SupportWeight { get => _supportWeight; set => _supportWeight = value; }
        public double SupportVolume { get => _supportVolume; set => _supportVolume = value; }
        public double SupportSpoolWeight { get => _supportSpoolWeight; set => _supportSpoolWeight = value; }
        public string Printer { get => _printer; set => _printer = value; }
        public string SupportAngle { get => _supportAngle; set => _supportAngle = value; }
        public double? XyGap { get => _xyGap; set => _xyGap = value; }
        public int ZGap { get => _zGap; set => _zGap = value; }
        public float? SupportDensity { get => _supportDensity; set => _supportDensity = value; }
        public string MaterialType { get => _materialType; set => _materialType = value; }
        public string MaterialId { get => _materialId; set => _materialId = value; }
        public string Infill { get => _infill; set => _infill = value; }
        public string Quality { get => _quality; set => _quality = value; }
        public string LayerThickness { get => _layerThickness; set => _layerThickness = value; }
        public string NozzleDiameter { get => _nozzleDiameter; set => _nozzleDiameter = value; }
        public bool RandomSeam { get => _randomSeam; set => _randomSeam = value; }
        public int SeamTypeId { get => _seamTypeId; set => _seamTypeId = value; }
        public string SeamType { get => _seamType; set => _seamType = value; }
        public bool AvoidOverhangs { get => _avoidOverhangs; set => _avoidOverhangs = value; }
        public float SeamPointX { get => _seamPointX; set => _seamPointX = value; }
        public float SeamPointY { get => _seamPointY; set => _seamPointY = value; }
        public int FanSpeed { get => _fanSpeed; set => _fanSpeed = value; }
        public bool AutomaticFanSpeedEnabled { get => _automaticFanSpeedEnabled; set => _automaticFanSpeedEnabled = value; }
        public int FlowRatio { get => _flowRatio; set => _flowRatio = value; }
        public int TopInfill { get => _topInfill; set => _topInfill = value; }
        public int BottomInfill { get => _bottomInfill; set => _bottomInfill = value; }
        public int ExtruderTemperature { get => _extruderTemperature; set => _extruderTemperature = value; }
        public int PlatformTemperature { get => _platformTemperature; set => _platformTemperature = value; }
        public int ChamberTemperature { get => _chamberTemperature; set => _chamberTemperature = value; }
        public int PrintSpeed { get => _printSpeed; set => _printSpeed = value; }
        public int RetractionSpeed { get => _retractionSpeed; set => _retractionSpeed = value; }
        public double RetractionDistance { get => _retractionDistance; set => _retractionDistance = value; }
        public double FirstLayerGap { get => _firstLayerGap; set => _firstLayerGap = value; }
        public int SupportTemperature { get => _supportTemperature; set => _supportTemperature = value; }
        public bool AntiWarpingRing { get => _antiWarpingRing; set => _antiWarpingRing = value; }
        public int SupportPrintSpeed { get => _supportPrintSpeed; set => _supportPrintSpeed = value; }
        public int SupportFlowRatio { get => _supportFlowRatio; set => _supportFlowRatio = value; }
        public int SupportSurfaceLayers { get => _supportSurfaceLayers; set => _supportSurfaceLayers = value; }
        public int SupportSurfaceDensity { get => _supportSurfaceDensity; set => _supportSurfaceDensity = value; }
        public bool HybridSupport { get => _hybridSupport; set => _hybridSupport = value; }
        public int SupportBottoms { get => _supportBottoms; set => _supportBottoms = value; }
        public int SupportBottomDensity { get => _supportBottomDensity; set => _supportBottomDensity = value; }
        public double OffsetsOuterContours { get => _offsetsOuterContours; set => _offsetsOuterContours = value; }
        public double OffsetsInnerContours { get => _offsetsInnerContours; set => _offsetsInnerContours = value; }
        public double InnerContoursOffset { get => _innerContoursOffset; set => _innerContoursOffset = value; }
        public bool SupportLite { get => _supportLite; set => _supportLite = value; }
        public bool? Bridges { get => _bridges; set => _bridges = value; }
        public bool SupportOffset { get => _supportOffset; set => _supportOffset = value; }
        public string SurfaceLayersTop { get => _surfaceLayersTop; set => _surfaceLayersTop = value; }
        public string SurfaceLayersBottom { get => _surfaceLayersBottom; set => _surfaceLayersBottom = value; }
        public bool PrintBottom { get => _printBottom; set => _printBottom = value; }
        public int ShellBottomLayers { get => _shellBottomLayers; set => _shellBottomLayers = value; }
        public bool ShellSpiral { get => _shellSpiral; set => _shellSpiral = value; }
        public int OuterWallsNumber { get => _outerWallsNumber; set => _outerWallsNumber = value; }
        public bool ConcentricInfill { get => _concentricInfill; set => _concentricInfill = value; }
        public string MaterialGroup { get => _materialGroup; set => _materialGroup = value; }
        /// <summary>
        /// IsAdvanced is exposed under the correctly spelled name while the backing member keeps
        /// its own spelling, so a rename must touch both lines.
        /// </summary>
        public int IsAdvanced { get => _isAdvamced; set => _isAdvamced = value; }
        public bool AutomaticSupport { get => _automaticSupport; set => _automaticSupport = value; }
        public float MaxWallThickness { get => _maxWallThickness; set => _maxWallThickness = value; }
        public string SupportMaterial { get => _supportMaterial; set => _supportMaterial = value; }
        public int? SupportMaterialId { get => _supportMaterialId; set => _supportMaterialId = value; }
        public bool TemperatureStabilization { get => _temperatureStabilization; set => _temperatureStabilization = value; }
        public int TemperatureStabilizationTime { get => _temperatureStabilizationTime; set => _temperatureStabilizationTime = value; }
        public bool CoolingTower { get => _coolingTower; set => _coolingTower = value; }
        public bool PrintThinWalls { get => _printThinWalls; set => _printThinWalls = value; }
        public bool AutoScaleModelsEnabled { get => _autoScaleModelsEnabled; set => _autoScaleModelsEnabled = value; }
        public float ModelAutoScaleX { get => _modelAutoScaleX; set => _modelAutoScaleX = value; }
        public float ModelAutoScaleY { get => _modelAutoScaleY; set => _modelAutoScaleY = value; }
        public float ModelAutoScaleZ { get => _modelAutoScaleZ; set => _modelAutoScaleZ = value; }
        public bool RaftEnabled { get => _raftEnabled; set => _raftEnabled = value; }
        public int RaftLayers { get => _raftLayers; set => _raftLayers = value; }
        public double RaftPlatformGap { get => _raftPlatformGap; set => _raftPlatformGap = value; }
        public int RaftDensity { get => _raftDensity; set => _raftDensity = value; }
        public int RaftPrintSpeed { get => _raftPrintSpeed; set => _raftPrintSpeed = value; }
        public int RaftFlowRatio { get => _raftFlowRatio; set => _raftFlowRatio = value; }
        public float ModelLift { get => _modelLift; set => _modelLift = value; }
        public double BrimOffset { get => _brimOffset; set => _brimOffset = value; }
        public int BrimWidth { get => _brimWidth; set => _brimWidth = value; }
        public int FirstLayerDensity { get => _firstLayerDensity; set => _firstLayerDensity = value; }
        public int FirstLayerPrintSpeed { get => _firstLayerPrintSpeed; set => _firstLayerPrintSpeed = value; }
        public int FirstLayerFlowRatio { get => _firstLayerFlowRatio; set => _firstLayerFlowRatio = value; }
        public float FirstLayerInnerContoursOffset { get => _firstLayerInnerContoursOffset; set => _firstLayerInnerContoursOffset = value; }
        public bool EnableFirstLayerNoRaft { get => _enableFirstLayerNoRaft; set => _enableFirstLayerNoRaft = value; }
        public bool IsMetalMaterial { get => _isMetalMaterial; set => _isMetalMaterial = value; }

        /// <summary>
        /// Builds a fixed list of eight labeled lines in this order and joins them. A null string
        /// value prints as the label alone, because concatenating null yields an empty string.
        /// SupportLite prints as True or False.
        /// </summary>
        public override string ToString()
        {
            var res = new List<string>() {
                "Material type: " + MaterialType,
                "Infill: " + Infill,
                "Quality: " + Quality,
                "Layer thickness: " + LayerThickness,
                "Support angle: " + SupportAngle,
                "Support lite: " + SupportLite.ToString(),
                "Material length: " + MaterialLength,
                "Support length: " + SupportLength
            };
            // Joining with Environment.NewLine puts no separator after the last line, so the
            // result has no trailing newline.
            return string.Join(Environment.NewLine, res);
        }

        public void FillSettings(Melvidor.Configuration.PrintSettings settings, Func<string, string, bool> versionCheck, string version)
        {
            // FirstOrDefault leaves the setting null when no entry has a matching Id. The same
            // holds for the other lookups below, so unknown ids do not throw here.
            settings.Printer = settings.Printers.FirstOrDefault(p => p.Id == Printer);
            settings.MaterialGroup = settings.MaterialGroups.FirstOrDefault(mg => mg.Id == MaterialGroup);
            // The profile id combines material and support material when a support material is
            // set. For example, MaterialId "m1" with SupportMaterialId 5 gives "m1_5", while a
            // null SupportMaterialId gives just "m1".
            string materialProfile = SupportMaterialId != null ? MaterialId + "_" + SupportMaterialId : MaterialId;
            settings.PrintingProfile = settings.PrintingProfiles.FirstOrDefault(pp => pp.Id == materialProfile);
            // An explicit nozzle is matched by element Name. If no element matches, or
            // PrintingProfile is null, the nozzle setting ends up null and the property keeps its
            // value.
            if (NozzleDiameter != null)
            {
                settings.NozzleDiameter = settings.PrintingProfile?.Elements.FirstOrDefault(x => x.Name == NozzleDiameter);
            }
            else
            {
                // Without an explicit nozzle, the element flagged IsDefault is chosen first.
                settings.NozzleDiameter = settings.PrintingProfile?.Elements.FirstOrDefault(x => x.IsDefault);
                // The chosen name is written back into NozzleDiameter. When no element is flagged
                // default, the name of the element with the lowest Id is used instead, and First
                // throws InvalidOperationException if the profile has no elements. A null
                // PrintingProfile short-circuits the chain and stores null. In that fallback the
                // nozzle setting itself stays null and only the property is filled.
                NozzleDiameter = settings.NozzleDiameter == null ? settings.PrintingProfile?.Elements.OrderBy(x => x.Id).First().Name : settings.NozzleDiameter.Name;
            }
            // Layer thickness, quality and infill are matched by Name, unlike printer, material
            // group and profile, which are matched by Id.
            settings.LayerThickness = settings.LayerThicknesses.FirstOrDefault(lt => lt.Name == LayerThickness);
            settings.Quality = settings.Qualities.FirstOrDefault(q => q.Name == Quality);
            settings.Infill = settings.Infills.FirstOrDefault(i => i.Name == Infill);
            // The last character of SupportAngle is dropped, whatever it is, and the rest is
            // parsed with the current culture, so "45d" gives 45. A null value throws
            // NullReferenceException, an empty string makes Remove throw
            // ArgumentOutOfRangeException, and a non-numeric remainder makes Parse throw
            // FormatException.
            settings.Angle = float.Parse(SupportAngle.Remove(SupportAngle.Length - 1));
            // A missing XyGap becomes 0 after narrowing from double to float.
            settings.XyGap = (float)(XyGap ?? 0);
            settings.ZGap = ZGap;
            settings.SupportDensity = SupportDensity ?? 0;
            settings.RandomSeam = RandomSeam;
            settings.SeamType = SeamTypeId;
            settings.AvoidOverhangs = AvoidOverhangs;
            settings.SeamPointX = SeamPointX;
            settings.SeamPointY = SeamPointY;
            // In the default unchecked context the byte cast keeps only the low eight bits, so 300
            // becomes 44 and -1 becomes 255.
            settings.FanSpeed = ((byte)FanSpeed);
            settings.AutomaticFanSpeedEnabled = AutomaticFanSpeedEnabled;
            settings.FlowRatio = FlowRatio;
            // The uint casts reinterpret negative values in an unchecked context. For example, -1
            // becomes 4294967295, which also applies to the temperatures and retraction speed
            // below.
            settings.TopInfill = ((uint)TopInfill);
            settings.BottomInfill = ((uint)BottomInfill);
            settings.ExtruderTemperature = ((uint)ExtruderTemperature);
            settings.PlatformTemperature = ((uint)PlatformTemperature);
            settings.PrintSpeed = PrintSpeed;
            settings.RetractionSpeed = ((uint)RetractionSpeed);
            // Narrowing double to float here and on the offset lines may lose precision beyond
            // about seven significant digits.
            settings.RetractionDistance = ((float)RetractionDistance);
            settings.FirstLayerGap = (float)FirstLayerGap;
            settings.SupportTemperature = SupportTemperature;
            settings.AntiWarpingRing = AntiWarpingRing;
            settings.SupportPrintSpeed = SupportPrintSpeed;
            settings.SupportFlowRatio = SupportFlowRatio;
            settings.SupportSurfaceLayers = SupportSurfaceLayers;
            settings.SupportSurfaceDensity = SupportSurfaceDensity;
            settings.HybridSupport = HybridSupport;
            settings.SupportBottoms = SupportBottoms;
            settings.SupportBottomDensity = SupportBottomDensity;
            settings.OffsetsOuterContours = (float)OffsetsOuterContours;
            settings.OffsetsInnerContours = (float)OffsetsInnerContours;
            // Zero is treated as not set. The && short-circuits, so versionCheck is only called
            // when the offset is 0. When it returns true, the configuration's
            // SL_InnerContourOffset is written back into this object and then copied to the
            // settings.
            if (InnerContoursOffset == 0 && versionCheck.Invoke("2.16.6.0", version))
            {
                InnerContoursOffset = settings.Configuration.SL_InnerContourOffset;
            }
            settings.InnerContoursOffset = (float)InnerContoursOffset;
            if (OuterWallsNumber == 0 && versionCheck.Invoke("2.16.6.0", version))
            {
                // Same rule as the inner offset: a zero wall count, when versionCheck approves,
                // takes SL_ContourQuantity from the configuration and stores it in this property.
                OuterWallsNumber = OuterWallsNumber = settings.Configuration.SL_ContourQuantity;
            }
            settings.OuterWallsNumber = OuterWallsNumber;
            settings.ConcentricInfill = ConcentricInfill;
            settings.SupportLite = SupportLite;
            // An explicit Bridges value wins. When it is null, bridges are on for a non-dual
            // profile and off for a dual profile or when no profile was found.
            settings.Bridges = Bridges ?? (settings.PrintingProfile != null ? !settings.PrintingProfile.IsDual : false);
            settings.SupportOffset = SupportOffset;
            // Top and bottom surface layer options are matched by Id, and an unknown Id leaves the
            // setting null.
            settings.SurfaceLayersTop = settings.SurfaceLayersTopOptions.FirstOrDefault(s => s.Id == SurfaceLayersTop);
            settings.SurfaceLayersBottom = settings.SurfaceLayersBottomOptions.FirstOrDefault(s => s.Id == SurfaceLayersBottom);
            settings.PrintBottom = PrintBottom;
            settings.ShellBottomLayers = ShellBottomLayers;
            settings.ShellSpiral = ShellSpiral;
            // The int-to-byte narrowing wraps values above 255 in an unchecked context, so 256
            // becomes 0.
            settings.IsAdvanced = (byte)IsAdvanced;
            settings.AutomaticSupport = AutomaticSupport;
            settings.MaxWallThickness = MaxWallThickness;
            settings.RaftEnabled = RaftEnabled;
            settings.RaftLayers = RaftLayers;
            settings.RaftPlatformGap = (float)RaftPlatformGap;
            settings.RaftDensity = RaftDensity;
            settings.RaftPrintSpeed = RaftPrintSpeed;
            settings.RaftFlowRatio = RaftFlowRatio;
            settings.ModelLift = ModelLift;
            settings.BrimOffset = (float)BrimOffset;
            settings.BrimWidth = BrimWidth;
            settings.FirstLayerDensity = FirstLayerDensity;
            settings.FirstLayerPrintSpeed = FirstLayerPrintSpeed;
            settings.FirstLayerFlowRatio = FirstLayerFlowRatio;
            // The zero default reads Configuration.EnableFirstLayerNoRaft before the line after
            // this block overwrites it, so the choice uses the configuration's previous flag, not
            // this report's. For example, with raft off and that flag true, the FLNR_ offset is
            // used; with raft on, the FL_ offset is used regardless of the flag.
            if(FirstLayerInnerContoursOffset == 0 && versionCheck.Invoke("2.16.6.0", version))
            {
                FirstLayerInnerContoursOffset = settings.Configuration.EnableRaft || !settings.Configuration.EnableFirstLayerNoRaft 
                    ? settings.Configuration.FL_InnerContourOffset : settings.Configuration.FLNR_InnerContourOffset;
            }
            settings.FirstLayerInnerContoursOffset = FirstLayerInnerContoursOffset;
            // This flag is written straight into Configuration rather than through a PrintSettings
            // property. It must stay after the first-layer offset default above, which reads the
            // old value.
            settings.Configuration.EnableFirstLayerNoRaft = EnableFirstLayerNoRaft;
            settings.CoolingTower = CoolingTower;

            // Runs only after every value above has been assigned, so any setting copied after
            // this call would not be part of the prepared configuration.
            settings.LoadAndPrepareConfig();
        }
    }
}
