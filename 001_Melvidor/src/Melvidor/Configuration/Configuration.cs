/*
 * Holds a large set of numeric and boolean settings as public fields with defaults, so one
 * instance carries a whole parameter set. Every instance field is a value type or nullable value
 * type, so the MemberwiseClone in Clone gives a copy whose fields can be changed without touching
 * the source. The two static flags sit outside any instance: they are shared process-wide and are
 * neither copied by Clone nor written when an instance is serialized. LayerThicknessDisplayTime is
 * a separate small serializable pair of a float thickness and an int display time.
 */
using System;
using System.Configuration;

namespace Melvidor.Configuration
{
	[Serializable]
	public class Configuration : ICloneable
	{
		/// <summary>
		/// Static, so one value serves every instance and every caller in the process; changing it
		/// affects all configurations at once, and Clone does not copy it.
		/// </summary>
		public static bool COMPRESS_GCODE = true;

		public static bool REPAIR_CLIPPER_OFFSET_ERROR = true;

		/// <summary>
		/// Fields without an initializer start at 0, false or null; only those with one carry a
		/// nonzero or true default.
		/// </summary>
		public int SeamType;

		public bool AvoidOverhangs = true;

		public float SeamPointX;

		public float SeamPointY;

		/// <summary>
		/// With the default NozzleDiameter of 0.4, this default is half of it; nothing in this
		/// class keeps the two in that ratio when either changes.
		/// </summary>
		public float SliceThickness = 0.2f;

		public float NozzleDiameter = 0.4f;

		public float IV_InfillRotate;

		public float VDB_InfillRotate;

		public float VDT_InfillRotate;

		public float VDB_InfillOffset;

		public float VDT_InfillOffset;

		public float VDB_InfillIncrement;

		public float VDT_InfillIncrement;

		public float InfillMinimalSegmentLength;

		public float InfillMinimalSnakeLength;

		public float NarrowSpaceRemovalOffset;

		public float AvoidHoles = 10f;

		public float AvoidHolesOffset = 0.4f;

		public int R2_Speed;

		public int RG_Speed;

		public int RS_Speed;

		public float R2_Feed;

		public float RG_Feed;

		public float RS_Feed;

		public float RG_InfillRotate;

		public float RS_InfillRotate;

		public int R2_Quantity;

		public int RG_Quantity;

		public int RS_Quantity;

		public float RG_Increment;

		public float RS_Increment;

		public float BRM_Feed;

		public int BRM_Speed;

		public float BRM_Increment;

		public float BRM_Offset;

		public int BRM_Quantity;

		/// <summary>
		/// Default 0.2, the same as SliceThickness, but stored separately, so changing one leaves
		/// the other as it was.
		/// </summary>
		public float RB_RaftDefaultHeight = 0.2f;

		public float SB_InfillRotate;

		public float SB_InfillIncrement;

		public int SB_Speed;

		public float SB_Feed;

		public float SB_InfillOffset;

		public float SB_HorizontalSpace;

		/// <summary>
		/// Int, unlike the float SB_HorizontalSpace; defaults to 1 while SB_VerticalSpaceBottom
		/// starts at 0.
		/// </summary>
		public int SB_VerticalSpaceTop = 1;

		public int SB_VerticalSpaceBottom;

		public float SB_DefaultAngle = 26.56505f;

		public float SB_MinWidth;

		public float SB_MinArea;

		public float SB_ModelOffsetDistance;

		public float SB_ModelOffsetMinWidth;

		public float SS_Enlarge;

		public bool SUPPORT_LITE;

		public bool USE_MODEL_MATERIAL_FOR_SUPPORT;

		public int SupportBottomNumber = 1;

		public bool OPTIMIZE_SUPPORT;

		public float SB_PyramidAngle = 60f;

		public float SB_PyramidArea = 50f;

		/// <summary>
		/// Default 260, while SupportTempExtruder has no initializer and starts at 0, so it stays 0
		/// unless set explicitly.
		/// </summary>
		public int TempExtruder = 260;

		public int SupportTempExtruder;

		public int LowTempModel = 150;

		public int LowTempSupport = 150;

		public int WarmingTimeFromLowTempModel;

		public int WarmingTimeFromLowTempSupport;

		public int WarmingMarginTimeFromLowTempModel;

		public int WarmingMarginTimeFromLowTempSupport;

		/// <summary>
		/// Defaults to -1 rather than 0, as does TempChamber, so code reading it can tell this
		/// default apart from an explicit 0.
		/// </summary>
		public int TempBed = -1;

		public int TempChamber = -1;

		public int SL_ContourSpeed;

		public int IV_InfillSpeed;

		public int VDB_InfillSpeed;

		public int VDT_InfillSpeed;

		public int R_IdleMoveSpeed;

		public float SL_ContourFeed;

		public float IV_InfillFeed;

		public float IV_InfillIncrement;

		public float IV_InfillOffset;

		public float VDB_InfillFeed;

		public float VDT_InfillFeed;

		public float SL_ContourOffset;

		public float ShrinkageCompensation;

		public float PRINT_NOOZLE_OFFSET_ADD;

		public float NozzleOffsetHole = 0.22f;

		public float NozzleOffsetHoleArea;

		public float NozzleOffsetHoleAdd = 0.22f;

		public bool EnableSupport;

		public bool EnableRaft;

		public float PolygonMinTimeContourSlow;

		public float PolygonContourSlowRatio = 1f;

		public float IV_ContourOffset;

		/// <summary>
		/// Byte, so it holds only 0 to 255; assigning a larger int needs an explicit cast, which
		/// wraps in an unchecked context (300 becomes 44) and throws in a checked one.
		/// </summary>
		public byte ADDITIONAL_FAN_SPEED;

		public bool AutofanEnable = true;

		public float AutofanMinTime = 5f;

		/// <summary>
		/// Nullable int: null is a state distinct from 0, and like the other int? fields here it
		/// starts as null.
		/// </summary>
		public int? AutofanMinTimeSpeed;

		public float AutofanMaxTime = 60f;

		public int? AutofanMaxTimeSpeed;

		public bool AutofanFixedEnabled;

		/// <summary>
		/// Float with default 80, unlike the nullable int AutofanMinTimeSpeed and
		/// AutofanMaxTimeSpeed; AutofanFixedEnabled above it starts false.
		/// </summary>
		public float AutofanFixedSpeed = 80f;

		public float FiltrationFanSpeed;

		public float ContourEntranceLength = 0.5f;

		public float ContourEntranceFeed = 0.045f;

		public float ContourExitLength = 0.5f;

		public float ContourExitFeed;

		public bool VisibleBottomFirst;

		public float LinearAdvanceKFactorModel;

		public float LinearAdvanceKFactorSupport;

		/// <summary>
		/// Default 3, while SL_InnerContourOffset, SL_InnerContourSpeed and SL_InnerContourFeed
		/// have no initializer and start at 0.
		/// </summary>
		public int SL_ContourQuantity = 3;

		public float SL_InnerContourOffset;

		public int SL_InnerContourSpeed;

		public float SL_InnerContourFeed;

		public float SL_OverhangingContourShift;

		public float SL_BottomContourShift;

		/// <summary>
		/// Both this ratio and SL_BottomContourFeedRatio default to 1.25 rather than 1.
		/// </summary>
		public float SL_OverhangingContoursFeedRatio = 1.25f;

		public float SL_BottomContourFeedRatio = 1.25f;

		public bool SL_PrintContoursFromOutside;

		public int RB_Speed;

		public float RB_Feed;

		public float RB_RG_Enlarge;

		public float RS_Enlarge;

		public float RB_Increment;

		public float RB_Offsets;

		public bool RaftBaseDoubleContour;

		public float RB_InfillRotate;

		public float RB_Height;

		public float RB_CleaningLineLength;

		public int? Raft_FanSpeed;

		public bool EnableFirstLayer;

		public float FL_ContourFeed;

		public float FL_InfillFeed;

		public int FL_ContourSpeed;

		public int FL_InfillSpeed;

		public float FL_InfillIncrement;

		public float FL_InfillOffset;

		public float FL_SecondLayerLower;

		public float FL_SupportFeed;

		/// <summary>
		/// Default 1.5, while FL_InfillIncrement itself has no initializer and starts at 0.
		/// </summary>
		public float FL_InfillIncrementSupportRatio = 1.5f;

		public float FL_ModelSpace;

		public int? FL_FanSpeed;

		public bool EnableFirstLayerNoRaft;

		public float FLNR_ContourFeed;

		public int FLNR_ContourSpeed;

		public float FLNR_InfillFeed;

		public int FLNR_InfillSpeed;

		public float FLNR_InfillIncrement;

		public float FLNR_InfillOffset;

		public float FLNR_SupportFeed;

		public float SS_InfillRotate;

		public float SS_InfillFeed;

		public int SS_InfillSpeed;

		public float SS_InfillIncrement;

		public float SS_InfillOffset;

		public bool SS_PrintContour;

		public int SS_ContourQuantity;

		public float SS_ContourOffset;

		public float SS_Flood;

		public int SS_Quantity = 2;

		public float SS_ContourFeed;

		public int SS_ContourSpeed;

		public float SS_SmallMinFeed;

		public float SS_SmallMaxFeed;

		public float SS_SmallMinWidth;

		public float SS_SmallMaxWidth;

		/// <summary>
		/// Enabled by default, with 2 layers, offset 0.4 and width 0.39.
		/// </summary>
		public bool SS_AntiWarpingRing_Enable = true;

		public int SS_AntiWarpingRing_Layers = 2;

		public float SS_AntiWarpingRing_Offset = 0.4f;

		public float SS_AntiWarpingRing_Width = 0.39f;

		public float SG_InfillRotate;

		public float SG_InfillFeed;

		public int SG_InfillSpeed;

		public float SG_InfillIncrement;

		public float SG_InfillOffset;

		public int SG_Quantity = 1;

		public float SS_EatSupportGrid;

		public float SS_EatSupportBase;

		public float SG_EatSupportBase;

		public int? SG_SS_FanSpeed;

		public bool SBT_Enabled = true;

		public float SBT_InfillFeed;

		public int SBT_InfillSpeed;

		public float SBT_InfillIncrement;

		public float SBT_InfillOffset;

		public float SBT_InfillRotate;

		public float SBT_Flood;

		public float R_Back;

		public float R_Forward;

		public float R_BackSupport;

		public float R_ForwardSupport;

		public float R_ForwardWasteTower;

		public float R_ForwardSupportWasteTower;

		public float R_ForwardIdle;

		public float R_MinLength;

		public int R_BackSpeed;

		public int R_ForwardSpeed;

		public int R_BackSupportSpeed;

		public int R_ForwardSupportSpeed;

		public float R_LongJump;

		public float R_LongJumpAdd;

		public bool R_LiftZEnable;

		/// <summary>
		/// A negative default, unlike the 0.2 of R_LiftZHeight; R_LiftZEnable starts false.
		/// </summary>
		public float R_LiftZMinLength = -1f;

		public float R_LiftZHeight = 0.2f;

		public float R_JumpLiftZ;

		public bool R_ForceRetractionOnLayerChange = true;

		public bool SingleWasteTowerForCombiningZCodes;

		public float ES_RetractionBeforeChangeToModel;

		public int ES_RetractionBeforeChangeToModelSpeed;

		public float ES_RetractionBeforeChangeToSupport;

		public int ES_RetractionBeforeChangeToSupportSpeed;

		public float ES_PurgeAfterChangeToModel;

		public int ES_PurgeAfterChangeToModelSpeed;

		public float ES_PurgeAfterChangeToSupport;

		public int ES_PurgeAfterChangeToSupportSpeed;

		public int ES_SleepTimeBeforeBrushing;

		public int ES_BrushingTimes;

		public bool ES_WasteTowerEnable;

		public float ES_WasteTowerSizeX;

		public float ES_WasteTowerSizeY;

		public float ES_WasteTowerCenterX;

		public float ES_WasteTowerCenterY;

		public float ES_WasteTowerOffset;

		public int ES_WasteTowerSpeedModel;

		public int ES_WasteTowerSpeedSupport;

		public float ES_WasteTowerFeedModel;

		public float ES_WasteTowerFeedSupport;

		public bool ES_CoolingTower;

		public float ShiftToGenerateTop;

		public float ShiftToGenerateBottom;

		public float ShiftToGenerateBottomDef;

		public float VDB_Enlarge;

		public float SimplifyPolygonSupport;

		public float SimplifyPolygonModel;

		public float MinContoursSegmentLength;

		public float MinContoursSegmentFeedRatio;

		public float ModelAutoScaleFactorX;

		public float ModelAutoScaleFactorY;

		public float ModelAutoScaleFactorZ;

		public int LayerMinTimeInfillSlow;

		public float CutContour;

		public float CutContourStart;

		public float CutContourSecond = 0.6f;

		public float CutContourSecondStart = 0.8f;

		public float CutContourSupport;

		public float CutContourSupportStart;

		public float SeamZigZag = 0.25f;

		public float SeamAvoidOverhangsShift;

		public bool CutInfillPushContoursEnabled;

		public bool ES_SwitchExtruder;

		public int ES_ExtruderNrModel;

		/// <summary>
		/// Default 1 while ES_ExtruderNrModel and the three raft extruder numbers start at 0, so
		/// model and support get different numbers by default.
		/// </summary>
		public int ES_ExtruderNrSupport = 1;

		public int ES_ExtruderNrRaft;

		public int ES_ExtruderNrRaftSurface;

		public int ES_ExtruderNrRaftLastGrid;

		/// <summary>
		/// Double, unlike the float offsets used elsewhere in the class.
		/// </summary>
		public double ES_SupportOffsetZ;

		public int MinSpeedLimit;

		public bool EnableDeformationScan;

		/// <summary>
		/// The VT_ block and the VB_ block below share the same defaults (45, 0.145, 2, 0.5, 2400,
		/// 0.046, 3), except that VT_SurfaceQuantity is 2 and VB_SurfaceQuantity is 1.
		/// </summary>
		public float VT_InfillRotate = 45f;

		public float VT_InfillOffset = 0.145f;

		public float VT_Enlarge = 2f;

		public float VT_InfillIncrement = 0.5f;

		public int VT_InfillSpeed = 2400;

		public float VT_InfillFeed = 0.046f;

		public int VT_Quantity = 3;

		public int VT_SurfaceQuantity = 2;

		public float VT_InfillSmallMinLength;

		public float VT_InfillSmallMinWidth;

		public int? VT_FanSpeed;

		/// <summary>
		/// Min/max pairs whose defaults give width 0.01 to 0.5 and feed 0 to 0.0155; the VBS_
		/// fields repeat these defaults, and nothing in this class checks a min against its max.
		/// </summary>
		public float VTS_MaxSmallFeed = 0.0155f;

		public float VTS_MinSmallFeed;

		public float VTS_MinSmallWidth = 0.01f;

		public float VTS_MaxSmallWidth = 0.5f;

		public float VBS_MaxSmallFeed = 0.0155f;

		public float VBS_MinSmallFeed;

		public float VBS_MinSmallWidth = 0.01f;

		public float VBS_MaxSmallWidth = 0.5f;

		public float VB_InfillRotate = 45f;

		public float VB_InfillOffset = 0.145f;

		public float VB_Enlarge = 2f;

		public float VB_InfillIncrement = 0.5f;

		public int VB_InfillSpeed = 2400;

		public float VB_InfillFeed = 0.046f;

		public int VB_Quantity = 3;

		/// <summary>
		/// Uint, unlike the int VT_SurfaceQuantity, so it cannot hold a negative value, and adding
		/// it to an int promotes the result to long unless cast.
		/// </summary>
		public uint VB_SurfaceQuantity = 1u;

		public int? VB_FanSpeed;

		public int? VDB_FanSpeed;

		public int? VDT_FanSpeed;

		/// <summary>
		/// All five connector flags default to true.
		/// </summary>
		public bool VDB_InfillConnectors = true;

		public bool VDT_InfillConnectors = true;

		public bool VB_InfillConnectors = true;

		public bool VT_InfillConnectors = true;

		public bool IV_InfillConnectors = true;

		public float IV_InfillStartAdd;

		public float IV_InfillEndAdd;

		public bool VDB_PrintContour;

		public float VDB_ContourFeed = 0.022f;

		public int VDB_ContourSpeed = 2400;

		public float VDB_ContourOffset = 0.08f;

		public int MINIMAL_SHELL_FEEDRATE = 500;

		public bool SHELL_BOTTOM = true;

		public int SHELL_BOTTOM_LAYERS = 4;

		/// <summary>
		/// Double, with the same default for the inner and the outer value.
		/// </summary>
		public double SHELL_SEAM_MIN_ANGLE_INNER = 3.9269908;

		public double SHELL_SEAM_MIN_ANGLE_OUTER = 3.9269908;

		public bool SHELL_SPIRAL;

		public bool EnableBridge;

		public float BR_Offset = 0.1f;

		public float BR_InfillIncrement = 0.5f;

		/// <summary>
		/// Default 4800, twice the 2400 defaults of VT_InfillSpeed, VB_InfillSpeed and
		/// VDB_ContourSpeed.
		/// </summary>
		public int BR_InfillSpeed = 4800;

		public float BR_InfillFeed = 0.04f;

		public float BR_MaxLength = 10f;

		public float BR_Enlarge = 1f;

		public float BR_BridgeContourFeedRatio = 1f;

		public float BR_BridgeSmallFeedRatio;

		public int BR_BridgeSmallSpeed;

		public int BR_BridgeContourSpeed;

		public int? BR_FanSpeed;

		public bool VS_Enable;

		public float VS_MaxSmallFeed = 0.04f;

		public float VS_MinSmallFeed;

		public float VS_MaxSmallWidth = 0.5f;

		public float VS_MinOneLineWidth;

		public float VS_Old_Increment = 0.5f;

		public float VS_Old_Offset = 0.2f;

		public float VS_Old_MinSegmentLength;

		public float VS_Old_Feed = 0.04f;

		public float VS_MinSnakeLength;

		public float FL_InnerContourOffset;

		public float FLNR_InnerContourOffset;

		public float SB_HorizontalSpaceOverhang;

		public float VS_MinSmallWidth = 0.01f;

		public float SB_MaxUnsupportedOverhangShift;

		public float SB_DivideSupportEveryXMillimeters;

		/// <summary>
		/// Double, while the other SS_ and SB_ offsets are float.
		/// </summary>
		public double SS_ContourOffsetOverhang;

		public float SB_DivideSupportXYIncrement;

		public float SB_DivideSupportXYWidth;

		/// <summary>
		/// Returns object, so callers cast the result back to Configuration; any field of reference
		/// type added later would be shared between copy and source rather than duplicated.
		/// </summary>
		public object Clone()
		{
			return MemberwiseClone();
		}
	}
	/// <summary>
	/// Uses auto-properties rather than fields; with [Serializable], the compiler-generated backing
	/// fields of the two properties are what get serialized.
	/// </summary>
	[Serializable]
	public class LayerThicknessDisplayTime
	{
		public float LayerThickness { get; set; }

		public int LayerDisplayTime { get; set; }

		/// <summary>
		/// The float is formatted with the current culture, so the decimal separator in the result
		/// can differ between machines.
		/// </summary>
		public override string ToString()
		{
			return "LayerThickness=" + LayerThickness + StringResources.StringTable.GetMessage(23612) + LayerDisplayTime;
		}
	}
}
