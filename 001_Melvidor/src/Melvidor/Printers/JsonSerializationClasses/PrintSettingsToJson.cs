/*
 * Carries a set of print parameters as a flat group of settable properties, each backed by a
 * private field, so a serializer can read and write them by name. No setter validates or clamps,
 * so the only limits on values come from the field types (byte, uint, nullable). After
 * deserialization, OnDeserializedMethod fills raft values left null with defaults. A caller can
 * then run AdjustOldLayerThickness, which turns a layer thickness ending in 4 or 9 into the next
 * integer. Nothing here calls it automatically, so running it, and when, is up to the caller.
 */
using System;

namespace Melvidor.Printers.JsonSerializationClasses
{
  /// <summary>
  /// Formatters that honor [Serializable] work on the private fields below by name, so renaming a
  /// field can break data those formatters wrote earlier.
  /// </summary>
  [Serializable()]
  public class PrintSettingsToJson
  {
    private string model;
    /// <summary>
    /// A byte rather than a bool: it can hold any value from 0 to 255, and nothing in this class
    /// limits it to 0 and 1.
    /// </summary>
    private byte isAdvanced;
    private string materialGroup;
    private string material;
    private bool optimizeSupport;
    private string quality;
    /// <summary>
    /// These three contour offsets are independent floats; no code here relates InnerContoursOffset
    /// to OffsetsInnerContours.
    /// </summary>
    private float offsetsOuterContours;
    private float offsetsInnerContours;
    private float innerContoursOffset;
    private bool randomSeam;
    /// <summary>
    /// A plain int with no enumeration behind it here, so any integer is accepted, and SeamPointX
    /// and SeamPointY are kept whatever its value.
    /// </summary>
    private int seamType;
    private bool avoidOverhangs;
    private float seamPointX;
    private float seamPointY;
    private bool supportLite;
    private bool bridges;
    private bool automaticSupport;
    private bool offset;
    /// <summary>
    /// XyGap is a float while ZGap is an int, so a fractional Z gap cannot be stored.
    /// </summary>
    private float xyGap;
    private int zGap;
    private float supportDensity;
    private bool automaticFanSpeedEnabled;
    /// <summary>
    /// FanSpeed, Infill and InfillDensity are limited to 0–255 by their byte type alone. Whether
    /// AutomaticFanSpeedEnabled overrides FanSpeed is not decided in this class.
    /// </summary>
    private byte fanSpeed;
    private byte infill;
    private int infillPattern;
    /// <summary>
    /// Stored as a byte here but as a string in DefaultProfileToJson, so values moved between the
    /// two need converting.
    /// </summary>
    private byte infillDensity;
    private int perimeterCount;
    /// <summary>
    /// A string here, but an int in DefaultProfileToJson.
    /// </summary>
    private string nozzleDiameter;
    private string printingProfile;
    /// <summary>
    /// The string form matters: AdjustOldLayerThickness checks its last character and parses it as
    /// an int, so it must hold a whole number whenever it ends in 4 or 9.
    /// </summary>
    private string layerThickness;
    /// <summary>
    /// The top and bottom surface layer counts are strings, while their bounds below are ints.
    /// Nothing here parses the counts or checks them against those bounds.
    /// </summary>
    private string surfaceLayersTop;
    private string surfaceLayersBottom;
    /// <summary>
    /// No check keeps Min at or below Max for either the top pair or the bottom pair.
    /// </summary>
    private int surfaceLayersTopMin;
    private int surfaceLayersTopMax;
    private int surfaceLayersBottomMin;
    private int surfaceLayersBottomMax;
    private string angle;
    private bool printBottom;
    private bool shellSpiral;
    private string supportMaterialId;
    private int shellBottomLayers;
    private float firstLayerGap;
    /// <summary>
    /// The initializer makes RaftEnabled true for instances built through the constructor.
    /// OnDeserializedMethod restores true if deserialization leaves it null.
    /// </summary>
    private bool? raftEnabled = true;
    private int raftLayers;
    /// <summary>
    /// Nullable, but OnDeserializedMethod gives it no default, so unlike the next three it can stay
    /// null after deserialization.
    /// </summary>
    private float? raftPlatformGap;
    /// <summary>
    /// RaftDensity, RaftPrintSpeed and RaftFlowRatio start null on construction.
    /// OnDeserializedMethod sets each one to 100 if it is still null.
    /// </summary>
    private int? raftDensity;
    private int? raftPrintSpeed;
    private int? raftFlowRatio;
    private float modelLift;
    private float brimOffset;
    private int brimWidth;
    private int firstLayerDensity;
    private int firstLayerPrintSpeed;
    private int firstLayerFlowRatio;
    private float firstLayerInnerContoursOffset;
    private bool enableFirstLayerNoRaft;
    private bool hybridSupport;
    private int supportBottoms;
    private int supportBottomDensity;
    private bool temperatureStabilization;
    private int temperatureStabilizationTime;
    private bool coolingTower;
    private bool printThinWalls;
    /// <summary>
    /// The temperatures, top and bottom infill and RetractionSpeed are uint, so negative values
    /// cannot be stored; SupportTemperature further down is a signed int.
    /// </summary>
    private uint extruderTemperature;
    private uint platformTemperature;
    private uint chamberTemperature;
    private uint topInfill;
    private uint bottomInfill;
    /// <summary>
    /// A float, unlike RetractionSpeed next to it, so fractional distances are kept.
    /// </summary>
    private float retractionDistance;
    private uint retractionSpeed;
    private int printSpeed;
    private int flowRatio;
    private int supportTemperature;
    private bool antiWarpingRing;
    private int supportPrintSpeed;
    private int supportFlowRatio;
    private int supportSurfaceLayers;
    private int supportSurfaceDensity;
    private int outerWallsNumber;
    /// <summary>
    /// A bool, so only two orderings can be expressed.
    /// </summary>
    private bool outerWallsOrder;
    private bool concentricInfill;
    private bool autoScaleModelsEnabled;
    /// <summary>
    /// The scale factors are stored even when AutoScaleModelsEnabled is false; this class does not
    /// tie them together.
    /// </summary>
    private float modelAutoScaleX;
    private float modelAutoScaleY;
    private float modelAutoScaleZ;
    public string Model { get
    {
      return model;
    }
    set
    {
      model = value;
    } }
    public byte IsAdvanced { get
    {
      return isAdvanced;
    }
    set
    {
      isAdvanced = value;
    } }
    public string MaterialGroup { get
    {
      return materialGroup;
    }
    set
    {
      materialGroup = value;
    } }
    public string Material { get
    {
      return material;
    }
    set
    {
      material = value;
    } }
    public bool OptimizeSupport { get
    {
      return optimizeSupport;
    }
    set
    {
      optimizeSupport = value;
    } }
    public string Quality { get
    {
      return quality;
    }
    set
    {
      quality = value;
    } }
    public float OffsetsOuterContours { get
    {
      return offsetsOuterContours;
    }
    set
    {
      offsetsOuterContours = value;
    } }
    public float OffsetsInnerContours { get
    {
      return offsetsInnerContours;
    }
    set
    {
      offsetsInnerContours = value;
    } }
    public float InnerContoursOffset { get
    {
      return innerContoursOffset;
    }
    set
    {
      innerContoursOffset = value;
    } }
    public bool RandomSeam { get
    {
      return randomSeam;
    }
    set
    {
      randomSeam = value;
    } }
    public int SeamType { get
    {
      return seamType;
    }
    set
    {
      seamType = value;
    } }
    public bool AvoidOverhangs { get
    {
      return avoidOverhangs;
    }
    set
    {
      avoidOverhangs = value;
    } }
    public float SeamPointX { get
    {
      return seamPointX;
    }
    set
    {
      seamPointX = value;
    } }
    public float SeamPointY { get
    {
      return seamPointY;
    }
    set
    {
      seamPointY = value;
    } }
    public bool SupportLite { get
    {
      return supportLite;
    }
    set
    {
      supportLite = value;
    } }
    public bool Bridges { get
    {
      return bridges;
    }
    set
    {
      bridges = value;
    } }
    public bool AutomaticSupport { get
    {
      return automaticSupport;
    }
    set
    {
      automaticSupport = value;
    } }
    public bool Offset { get
    {
      return offset;
    }
    set
    {
      offset = value;
    } }
    public float XyGap { get
    {
      return xyGap;
    }
    set
    {
      xyGap = value;
    } }
    public int ZGap { get
    {
      return zGap;
    }
    set
    {
      zGap = value;
    } }
    public float SupportDensity { get
    {
      return supportDensity;
    }
    set
    {
      supportDensity = value;
    } }
    public bool AutomaticFanSpeedEnabled { get
    {
      return automaticFanSpeedEnabled;
    }
    set
    {
      automaticFanSpeedEnabled = value;
    } }
    public byte FanSpeed { get
    {
      return fanSpeed;
    }
    set
    {
      fanSpeed = value;
    } }
    public byte Infill { get
    {
      return infill;
    }
    set
    {
      infill = value;
    } }
    public int InfillPattern { get
    {
      return infillPattern;
    }
    set
    {
      infillPattern = value;
    } }
    public byte InfillDensity { get
    {
      return infillDensity;
    }
    set
    {
      infillDensity = value;
    } }
    public int PerimeterCount { get
    {
      return perimeterCount;
    }
    set
    {
      perimeterCount = value;
    } }
    public string NozzleDiameter { get
    {
      return nozzleDiameter;
    }
    set
    {
      nozzleDiameter = value;
    } }
    public string PrintingProfile { get
    {
      return printingProfile;
    }
    set
    {
      printingProfile = value;
    } }
    public string LayerThickness { get
    {
      return layerThickness;
    }
    set
    {
      layerThickness = value;
    } }
    public string SurfaceLayersTop { get
    {
      return surfaceLayersTop;
    }
    set
    {
      surfaceLayersTop = value;
    } }
    public string SurfaceLayersBottom { get
    {
      return surfaceLayersBottom;
    }
    set
    {
      surfaceLayersBottom = value;
    } }
    public int SurfaceLayersTopMin { get
    {
      return surfaceLayersTopMin;
    }
    set
    {
      surfaceLayersTopMin = value;
    } }
    public int SurfaceLayersTopMax { get
    {
      return surfaceLayersTopMax;
    }
    set
    {
      surfaceLayersTopMax = value;
    } }
    public int SurfaceLayersBottomMin { get
    {
      return surfaceLayersBottomMin;
    }
    set
    {
      surfaceLayersBottomMin = value;
    } }
    public int SurfaceLayersBottomMax { get
    {
      return surfaceLayersBottomMax;
    }
    set
    {
      surfaceLayersBottomMax = value;
    } }
    public string Angle { get
    {
      return angle;
    }
    set
    {
      angle = value;
    } }
    public bool PrintBottom { get
    {
      return printBottom;
    }
    set
    {
      printBottom = value;
    } }
    public bool ShellSpiral { get
    {
      return shellSpiral;
    }
    set
    {
      shellSpiral = value;
    } }
    public string SupportMaterialId { get
    {
      return supportMaterialId;
    }
    set
    {
      supportMaterialId = value;
    } }
    public int ShellBottomLayers { get
    {
      return shellBottomLayers;
    }
    set
    {
      shellBottomLayers = value;
    } }
    public float FirstLayerGap { get
    {
      return firstLayerGap;
    }
    set
    {
      firstLayerGap = value;
    } }
    /// <summary>
    /// Reads as null only when null was assigned and OnDeserializedMethod has not run since, so
    /// callers using .Value must allow for that.
    /// </summary>
    public bool? RaftEnabled { get
    {
      return raftEnabled;
    }
    set
    {
      raftEnabled = value;
    } }
    public int RaftLayers { get
    {
      return raftLayers;
    }
    set
    {
      raftLayers = value;
    } }
    /// <summary>
    /// Can return null even after deserialization, so callers need a fallback of their own.
    /// </summary>
    public float? RaftPlatformGap { get
    {
      return raftPlatformGap;
    }
    set
    {
      raftPlatformGap = value;
    } }
    /// <summary>
    /// Non-null right after OnDeserializedMethod runs, but the setter still accepts null
    /// afterwards.
    /// </summary>
    public int? RaftDensity { get
    {
      return raftDensity;
    }
    set
    {
      raftDensity = value;
    } }
    public int? RaftPrintSpeed { get
    {
      return raftPrintSpeed;
    }
    set
    {
      raftPrintSpeed = value;
    } }
    public int? RaftFlowRatio { get
    {
      return raftFlowRatio;
    }
    set
    {
      raftFlowRatio = value;
    } }
    public float ModelLift { get
    {
      return modelLift;
    }
    set
    {
      modelLift = value;
    } }
    public float BrimOffset { get
    {
      return brimOffset;
    }
    set
    {
      brimOffset = value;
    } }
    public int BrimWidth { get
    {
      return brimWidth;
    }
    set
    {
      brimWidth = value;
    } }
    public int FirstLayerDensity { get
    {
      return firstLayerDensity;
    }
    set
    {
      firstLayerDensity = value;
    } }
    public int FirstLayerPrintSpeed { get
    {
      return firstLayerPrintSpeed;
    }
    set
    {
      firstLayerPrintSpeed = value;
    } }
    public int FirstLayerFlowRatio { get
    {
      return firstLayerFlowRatio;
    }
    set
    {
      firstLayerFlowRatio = value;
    } }
    public float FirstLayerInnerContoursOffset { get
    {
      return firstLayerInnerContoursOffset;
    }
    set
    {
      firstLayerInnerContoursOffset = value;
    } }
    public bool EnableFirstLayerNoRaft { get
    {
      return enableFirstLayerNoRaft;
    }
    set
    {
      enableFirstLayerNoRaft = value;
    } }
    public bool HybridSupport { get
    {
      return hybridSupport;
    }
    set
    {
      hybridSupport = value;
    } }
    public int SupportBottoms { get
    {
      return supportBottoms;
    }
    set
    {
      supportBottoms = value;
    } }
    public int SupportBottomDensity { get
    {
      return supportBottomDensity;
    }
    set
    {
      supportBottomDensity = value;
    } }
    public bool TemperatureStabilization { get
    {
      return temperatureStabilization;
    }
    set
    {
      temperatureStabilization = value;
    } }
    public int TemperatureStabilizationTime { get
    {
      return temperatureStabilizationTime;
    }
    set
    {
      temperatureStabilizationTime = value;
    } }
    public bool CoolingTower { get
    {
      return coolingTower;
    }
    set
    {
      coolingTower = value;
    } }
    public bool PrintThinWalls { get
    {
      return printThinWalls;
    }
    set
    {
      printThinWalls = value;
    } }
    public uint ExtruderTemperature { get
    {
      return extruderTemperature;
    }
    set
    {
      extruderTemperature = value;
    } }
    public uint PlatformTemperature { get
    {
      return platformTemperature;
    }
    set
    {
      platformTemperature = value;
    } }
    public uint ChamberTemperature { get
    {
      return chamberTemperature;
    }
    set
    {
      chamberTemperature = value;
    } }
    public uint TopInfill { get
    {
      return topInfill;
    }
    set
    {
      topInfill = value;
    } }
    public uint BottomInfill { get
    {
      return bottomInfill;
    }
    set
    {
      bottomInfill = value;
    } }
    public float RetractionDistance { get
    {
      return retractionDistance;
    }
    set
    {
      retractionDistance = value;
    } }
    public uint RetractionSpeed { get
    {
      return retractionSpeed;
    }
    set
    {
      retractionSpeed = value;
    } }
    public int PrintSpeed { get
    {
      return printSpeed;
    }
    set
    {
      printSpeed = value;
    } }
    public int FlowRatio { get
    {
      return flowRatio;
    }
    set
    {
      flowRatio = value;
    } }
    public int SupportTemperature { get
    {
      return supportTemperature;
    }
    set
    {
      supportTemperature = value;
    } }
    public bool AntiWarpingRing { get
    {
      return antiWarpingRing;
    }
    set
    {
      antiWarpingRing = value;
    } }
    public int SupportPrintSpeed { get
    {
      return supportPrintSpeed;
    }
    set
    {
      supportPrintSpeed = value;
    } }
    public int SupportFlowRatio { get
    {
      return supportFlowRatio;
    }
    set
    {
      supportFlowRatio = value;
    } }
    public int SupportSurfaceLayers { get
    {
      return supportSurfaceLayers;
    }
    set
    {
      supportSurfaceLayers = value;
    } }
    public int SupportSurfaceDensity { get
    {
      return supportSurfaceDensity;
    }
    set
    {
      supportSurfaceDensity = value;
    } }
    public int OuterWallsNumber { get
    {
      return outerWallsNumber;
    }
    set
    {
      outerWallsNumber = value;
    } }
    public bool OuterWallsOrder { get
    {
      return outerWallsOrder;
    }
    set
    {
      outerWallsOrder = value;
    } }
    public bool ConcentricInfill { get
    {
      return concentricInfill;
    }
    set
    {
      concentricInfill = value;
    } }
    public bool AutoScaleModelsEnabled { get
    {
      return autoScaleModelsEnabled;
    }
    set
    {
      autoScaleModelsEnabled = value;
    } }
    public float ModelAutoScaleX { get
    {
      return modelAutoScaleX;
    }
    set
    {
      modelAutoScaleX = value;
    } }
    public float ModelAutoScaleY { get
    {
      return modelAutoScaleY;
    }
    set
    {
      modelAutoScaleY = value;
    } }
    public float ModelAutoScaleZ { get
    {
      return modelAutoScaleZ;
    }
    set
    {
      modelAutoScaleZ = value;
    } }
    /// <summary>
    /// Runs after a serializer that honors OnDeserializedAttribute has filled the object, so the
    /// defaults here apply only to raft values the input left null. The context argument is not
    /// read, and only the four raft values are touched.
    /// </summary>
    [System.Runtime.Serialization.OnDeserialized]
    internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
    {
      // For example, input with RaftEnabled null comes out true, the same as a freshly constructed
      // object.
      if (!RaftEnabled.HasValue)
      {
        RaftEnabled = true;
      }

      // Each of the three raft numbers defaults to 100 independently. Input with RaftDensity 40
      // and no RaftPrintSpeed ends with 40 and 100.
      if (!RaftDensity.HasValue)
      {
        RaftDensity = 100;
      }

      if (!RaftPrintSpeed.HasValue)
      {
        RaftPrintSpeed = 100;
      }

      if (!RaftFlowRatio.HasValue)
      {
        RaftFlowRatio = 100;
      }
    }

    /// <summary>
    /// Rewrites LayerThickness in place through the static overload. A null LayerThickness makes
    /// EndsWith throw NullReferenceException.
    /// </summary>
    public void AdjustOldLayerThickness()
    {
      LayerThickness = AdjustOldLayerThickness(LayerThickness);
    }

    /// <summary>
    /// Returns the input unchanged unless its last character is '4' or '9'; in that case it returns
    /// the integer one higher, as a string. For example, "14" gives "15", "19" gives "20", and "20"
    /// stays "20".
    /// </summary>
    public static string AdjustOldLayerThickness(string layerThickness)
    {
      // An empty string ends with neither character and passes through unchanged. A value like
      // "0.4" does match, and int.Parse then throws FormatException because it is not an integer.
      if (layerThickness.EndsWith('4') || layerThickness.EndsWith('9'))
      {
        // int.Parse uses the current culture and accepts surrounding whitespace and a sign, so "
        // 14" gives "15" and "-4" gives "-3". A value beyond int range throws OverflowException.
        int i = int.Parse(layerThickness);
        // Cannot overflow: int.MaxValue ends in 7, so the largest parsed value that reaches here
        // is 2147483644.
        i++;
        return i.ToString();
      }

      // A non-matching value comes back as the same string instance, so the instance method's
      // assignment leaves LayerThickness unchanged.
      return layerThickness;
    }
  }
}
