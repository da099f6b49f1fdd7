/*
 * Holds one printing profile's settings as private fields. Each field is read and written through
 * either a Get/Set method pair or a property, with no checks, conversions or defaults beyond what
 * the field types give. Callers keep the values consistent: any value is stored exactly as given,
 * including negative counts, null strings or a minimum layer time above the maximum. ToString is
 * the only member that combines fields, building a one-line summary of eight of them.
 */
using System.Collections.Generic;

public class PrintProfile
{
	/// <summary>
	/// A plain int with no range check, so SetNozzleCount stores zero or a negative count
	/// unchanged.
	/// </summary>
	private int nozzleCount;

	private string profileName;

	private string printerModel;

	/// <summary>
	/// This factor, the speed and flow values below, and the acceleration and jerk limits are
	/// doubles that the setters store unclamped.
	/// </summary>
	private double layerHeightFactor;

	private double speedFactor;

	private double flowRate;

	private string comment;

	private double accelerationLimit;

	private double jerkLimit;

	private double travelSpeedScale;

	private string supportPattern;

	private string brimType;

	/// <summary>
	/// Nullable, so an unset time stays distinct from 0.0. A class field starts as null, so
	/// GetMinLayerTime returns null until SetMinLayerTime is called, and passing null clears it
	/// again.
	/// </summary>
	private double? minLayerTime;

	/// <summary>
	/// Nothing compares this with minLayerTime, so a maximum below the minimum is kept as given.
	/// </summary>
	private double? maxLayerTime;

	/// <summary>
	/// ToString reads this through GetDisplayName and puts it first in the summary.
	/// </summary>
	private string displayName;

	private string description;

	/// <summary>
	/// Infill, quality, layer thickness and nozzle diameter are held as strings rather than
	/// numbers, so no parsing or unit handling happens here.
	/// </summary>
	private string infill;

	private string quality;

	private string layerThickness;

	private string nozzleDiameter;

	private bool randomSeam;

	private int fanSpeed;

	private bool automaticFanSpeedEnabled;

	private int skirtLoops;

	private int brimWidth;

	private int wipeCount;

	private int extruderTemperature;

	private int platformTemperature;

	private int coolingFanMinSpeed;

	private int retractionSpeed;

	private double retractionDistance;

	private double firstLayerGap;

	private double offsetsOuterContours;

	private double offsetsInnerContours;

	private bool supportLite;

	private bool bridges;

	private string surfaceLayersTop;

	private string surfaceLayersBottom;

	private bool hasSkirt;

	private bool shellSpiral;

	private int perimeterCount;

	private string materialGroup;

	private int supportDensity;

	private bool automaticSupport;

	private string supportMaterial;

	private bool ironing;

	private int ironingSpeed;

	private double ironingFlow;

	private int infillOverlap;

	private int travelSpeed;

	private int zHopHeight;

	/// <summary>
	/// Stored as float while the other multiplier-like values are doubles, so a double passed to
	/// SetExtrusionMultiplier needs an explicit cast and can lose precision.
	/// </summary>
	private float extrusionMultiplier;

	private double coolingBoost;

	private int fanOnLayer;

	private int fanOffLayer;

	private int bridgeSpeed;

	private int bridgeFanSpeed;

	public int GetNozzleCount() { return nozzleCount; }

	public void SetNozzleCount(int value) { nozzleCount = value; }

	public string GetProfileName() { return profileName; }

	public void SetProfileName(string value) { profileName = value; }

	public string GetPrinterModel() { return printerModel; }

	public void SetPrinterModel(string value) { printerModel = value; }

	public double GetLayerHeightFactor() { return layerHeightFactor; }

	public void SetLayerHeightFactor(double value) { layerHeightFactor = value; }

	public double GetSpeedFactor() { return speedFactor; }

	public void SetSpeedFactor(double value) { speedFactor = value; }

	public double GetFlowRate() { return flowRate; }

	public void SetFlowRate(double value) { flowRate = value; }

	public string GetComment() { return comment; }

	public void SetComment(string value) { comment = value; }

	public double GetAccelerationLimit() { return accelerationLimit; }

	public void SetAccelerationLimit(double value) { accelerationLimit = value; }

	public double GetJerkLimit() { return jerkLimit; }

	public void SetJerkLimit(double value) { jerkLimit = value; }

	public double GetTravelSpeedScale() { return travelSpeedScale; }

	public void SetTravelSpeedScale(double value) { travelSpeedScale = value; }

	public string GetSupportPattern() { return supportPattern; }

	public void SetSupportPattern(string value) { supportPattern = value; }

	public string GetBrimType() { return brimType; }

	public void SetBrimType(string value) { brimType = value; }

	public double? GetMinLayerTime() { return minLayerTime; }

	public void SetMinLayerTime(double? value) { minLayerTime = value; }

	public double? GetMaxLayerTime() { return maxLayerTime; }

	public void SetMaxLayerTime(double? value) { maxLayerTime = value; }

	public string GetDisplayName() { return displayName; }

	public void SetDisplayName(string value) { displayName = value; }

	public string GetDescription() { return description; }

	public void SetDescription(string value) { description = value; }

	/// <summary>
	/// From here on, some settings are C# properties rather than Get/Set pairs. Both forms read and
	/// write the field directly, so the form changes only how callers write the access, not the
	/// behaviour.
	/// </summary>
	public string Infill { get { return infill; } set { infill = value; } }

	public string Quality { get { return quality; } set { quality = value; } }

	public string LayerThickness { get { return layerThickness; } set { layerThickness = value; } }

	public string NozzleDiameter { get { return nozzleDiameter; } set { nozzleDiameter = value; } }

	public bool RandomSeam { get { return randomSeam; } set { randomSeam = value; } }

	/// <summary>
	/// The fan speed and the automatic flag are independent fields, so setting one never changes
	/// the other.
	/// </summary>
	public int FanSpeed { get { return fanSpeed; } set { fanSpeed = value; } }

	public bool AutomaticFanSpeedEnabled { get { return automaticFanSpeedEnabled; } set { automaticFanSpeedEnabled = value; } }

	public int GetSkirtLoops() { return skirtLoops; }

	public void SetSkirtLoops(int value) { skirtLoops = value; }

	public int GetBrimWidth() { return brimWidth; }

	public void SetBrimWidth(int value) { brimWidth = value; }

	public int GetWipeCount() { return wipeCount; }

	public void SetWipeCount(int value) { wipeCount = value; }

	public int ExtruderTemperature { get { return extruderTemperature; } set { extruderTemperature = value; } }

	public int PlatformTemperature { get { return platformTemperature; } set { platformTemperature = value; } }

	public int GetCoolingFanMinSpeed() { return coolingFanMinSpeed; }

	public void SetCoolingFanMinSpeed(int value) { coolingFanMinSpeed = value; }

	public int RetractionSpeed { get { return retractionSpeed; } set { retractionSpeed = value; } }

	public double RetractionDistance { get { return retractionDistance; } set { retractionDistance = value; } }

	public double FirstLayerGap { get { return firstLayerGap; } set { firstLayerGap = value; } }

	public double OffsetsOuterContours { get { return offsetsOuterContours; } set { offsetsOuterContours = value; } }

	public double OffsetsInnerContours { get { return offsetsInnerContours; } set { offsetsInnerContours = value; } }

	public bool SupportLite { get { return supportLite; } set { supportLite = value; } }

	public bool Bridges { get { return bridges; } set { bridges = value; } }

	public string SurfaceLayersTop { get { return surfaceLayersTop; } set { surfaceLayersTop = value; } }

	public string SurfaceLayersBottom { get { return surfaceLayersBottom; } set { surfaceLayersBottom = value; } }

	/// <summary>
	/// hasSkirt is kept apart from skirtLoops, so turning the skirt off leaves the loop count as it
	/// was.
	/// </summary>
	public bool GetHasSkirt() { return hasSkirt; }

	public void SetHasSkirt(bool value) { hasSkirt = value; }

	public bool ShellSpiral { get { return shellSpiral; } set { shellSpiral = value; } }

	public int PerimeterCount { get { return perimeterCount; } set { perimeterCount = value; } }

	public string MaterialGroup { get { return materialGroup; } set { materialGroup = value; } }

	public int GetSupportDensity() { return supportDensity; }

	public void SetSupportDensity(int value) { supportDensity = value; }

	public bool AutomaticSupport { get { return automaticSupport; } set { automaticSupport = value; } }

	public string GetSupportMaterial() { return supportMaterial; }

	public void SetSupportMaterial(string value) { supportMaterial = value; }

	/// <summary>
	/// The ironing flag does not reset or gate ironingSpeed and ironingFlow; those keep their
	/// stored values whether it is on or off.
	/// </summary>
	public bool GetIroning() { return ironing; }

	public void SetIroning(bool value) { ironing = value; }

	public int GetIroningSpeed() { return ironingSpeed; }

	public void SetIroningSpeed(int value) { ironingSpeed = value; }

	public double GetIroningFlow() { return ironingFlow; }

	public void SetIroningFlow(double value) { ironingFlow = value; }

	public int GetInfillOverlap() { return infillOverlap; }

	public void SetInfillOverlap(int value) { infillOverlap = value; }

	public int GetTravelSpeed() { return travelSpeed; }

	public void SetTravelSpeed(int value) { travelSpeed = value; }

	public int GetZHopHeight() { return zHopHeight; }

	public void SetZHopHeight(int value) { zHopHeight = value; }

	public float GetExtrusionMultiplier() { return extrusionMultiplier; }

	public void SetExtrusionMultiplier(float value) { extrusionMultiplier = value; }

	public double GetCoolingBoost() { return coolingBoost; }

	public void SetCoolingBoost(double value) { coolingBoost = value; }

	/// <summary>
	/// The fan on and off layers are stored separately, and the code never checks their order, so
	/// an off layer before the on layer is accepted.
	/// </summary>
	public int GetFanOnLayer() { return fanOnLayer; }

	public void SetFanOnLayer(int value) { fanOnLayer = value; }

	public int GetFanOffLayer() { return fanOffLayer; }

	public void SetFanOffLayer(int value) { fanOffLayer = value; }

	public int GetBridgeSpeed() { return bridgeSpeed; }

	public void SetBridgeSpeed(int value) { bridgeSpeed = value; }

	public int GetBridgeFanSpeed() { return bridgeFanSpeed; }

	public void SetBridgeFanSpeed(int value) { bridgeFanSpeed = value; }

	/// <summary>
	/// Builds the summary by pairing eight values, each with its own prefix string taken from
	/// GCodeResources.GCodeTemplates.zp76GhknG1a. The list keeps a fixed order, starting with the
	/// display name and ending with the comment, and the pairs are then joined with one more string
	/// from the same source.
	/// </summary>
	public override string ToString()
	{
		// A null string value, such as a comment that was never set, concatenates as an empty
		// string, so its entry is only the prefix. SupportLite is a bool, so it is appended as
		// True or False.
		List<string> parts = new List<string>
		{
			GCodeResources.GCodeTemplates.zp76GhknG1a(29976) + GetDisplayName(),
			GCodeResources.GCodeTemplates.zp76GhknG1a(30026) + Infill,
			GCodeResources.GCodeTemplates.zp76GhknG1a(30048) + Quality,
			GCodeResources.GCodeTemplates.zp76GhknG1a(30086) + LayerThickness,
			GCodeResources.GCodeTemplates.zp76GhknG1a(30126) + GetBrimType(),
			GCodeResources.GCodeTemplates.zp76GhknG1a(30162) + SupportLite,
			GCodeResources.GCodeTemplates.zp76GhknG1a(30196) + GetPrinterModel(),
			GCodeResources.GCodeTemplates.zp76GhknG1a(30236) + GetComment()
		};
		// string.Join puts the separator only between entries, so the eight entries get seven
		// separators and none at either end.
		return string.Join(GCodeResources.GCodeTemplates.zp76GhknG1a(30274), parts);
	}
}
