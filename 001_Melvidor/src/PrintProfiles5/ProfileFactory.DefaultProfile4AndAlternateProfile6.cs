/*
 * Two static factory methods each build a Melvidor.Configuration.Configuration from fixed literal
 * values. The values cover temperatures, fans, contours, infill, supports, bridges, raft,
 * retraction, seams, extruder switching, layer thickness and nozzle size. The methods share no
 * state and need no call order, because each call creates and returns its own object. Their
 * assignment lists are in the same order and match value for value except IV_InfillIncrement,
 * which is 1 in CreateDefaultProfile4 and 0 in CreateAlternateProfile6.
 */
namespace PrintProfiles5
{
	public partial class ProfileFactory
	{
		/// <summary>
		/// Every value set here except IV_InfillIncrement is written again in
		/// CreateAlternateProfile6. A change meant for both profiles has to be made in both lists,
		/// or the two will differ in more than that one field.
		/// </summary>
		public static Melvidor.Configuration.Configuration CreateDefaultProfile4()
		{
			// A new Configuration is built on every call, so callers never share an instance. A
			// caller can change the returned object without affecting later calls. Any property
			// not assigned below keeps whatever the Configuration constructor leaves in it.
			var configuration = new Melvidor.Configuration.Configuration();
			configuration.InfillMinimalSegmentLength = 0.05f;
			configuration.InfillMinimalSnakeLength = 0.2f;
			// The model simplification value is about a tenth of the support one (0.0062 against
			// 0.0625).
			configuration.SimplifyPolygonModel = 0.0062f;
			configuration.SimplifyPolygonSupport = 0.0625f;
			configuration.LayerMinTimeInfillSlow = 10;
			configuration.PolygonMinTimeContourSlow = 3f;
			configuration.PolygonContourSlowRatio = 0.8f;
			// MinSpeedLimit 600 is half of the 1200 used below for the shell contours, the
			// first-layer groups, VB infill and all bridge speeds.
			configuration.MinSpeedLimit = 600;
			configuration.ShiftToGenerateTop = 0.3f;
			// ShiftToGenerateBottom is 0.08, while ShiftToGenerateBottomDef and ShiftToGenerateTop
			// are both 0.3.
			configuration.ShiftToGenerateBottom = 0.08f;
			configuration.ShiftToGenerateBottomDef = 0.3f;
			configuration.AvoidHoles = 0f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.LinearAdvanceKFactorModel = 0f;
			configuration.LinearAdvanceKFactorSupport = 0f;
			configuration.MinContoursSegmentLength = 0f;
			configuration.MinContoursSegmentFeedRatio = 1f;
			// The three auto-scale factors are all 100, so X, Y and Z get the same factor.
			configuration.ModelAutoScaleFactorX = 100f;
			configuration.ModelAutoScaleFactorY = 100f;
			configuration.ModelAutoScaleFactorZ = 100f;
			configuration.TempExtruder = 250;
			// SupportTempExtruder is 0 while TempExtruder is 250. ES_ExtruderNrSupport and
			// ES_ExtruderNrModel are also both 0 further down.
			configuration.SupportTempExtruder = 0;
			configuration.TempBed = 80;
			// The two autofan time/speed pairs run in opposite directions: the shorter time 8 goes
			// with speed 100, and the longer time 15 with speed 0. The fixed mode is switched off,
			// and its speed is left at 0.
			configuration.AutofanMinTime = 8f;
			configuration.AutofanMinTimeSpeed = 100;
			configuration.AutofanMaxTime = 15f;
			configuration.AutofanMaxTimeSpeed = 0;
			configuration.AutofanFixedEnabled = false;
			configuration.AutofanFixedSpeed = 0f;
			configuration.FiltrationFanSpeed = 0f;
			// The per-region fan speeds in this profile lie between 0 and 100. VDB, VT and Raft
			// get 0, VB gets 20 and BR gets 60. VDT, FL and SG_SS get 100.
			configuration.VDB_FanSpeed = 0;
			configuration.VDT_FanSpeed = 100;
			configuration.VT_FanSpeed = 0;
			configuration.VB_FanSpeed = 20;
			configuration.FL_FanSpeed = 100;
			configuration.SG_SS_FanSpeed = 100;
			configuration.BR_FanSpeed = 60;
			configuration.Raft_FanSpeed = 0;
			// The shell values are built on a step of 0.22. SL_ContourOffset,
			// ShrinkageCompensation and SL_OverhangingContourShift equal it, SL_InnerContourOffset
			// 0.44 is twice it, and SL_BottomContourShift 0.88 is four times it. Changing one of
			// them breaks these multiples unless the others follow.
			configuration.SL_ContourQuantity = 3;
			configuration.SL_PrintContoursFromOutside = true;
			// The outer contour feed 0.0503 is reused further down for ContourEntranceFeed,
			// ContourExitFeed and both waste tower feeds. Keep them together if the shell feed
			// changes.
			configuration.SL_ContourFeed = 0.0503f;
			configuration.SL_ContourSpeed = 1200;
			configuration.SL_ContourOffset = 0.22f;
			configuration.ShrinkageCompensation = 0.22f;
			configuration.SL_InnerContourFeed = 0.0493f;
			configuration.SL_InnerContourSpeed = 1200;
			configuration.SL_InnerContourOffset = 0.44f;
			configuration.SL_OverhangingContourShift = 0.22f;
			// Overhanging and bottom contours get the same feed ratio, 1.3.
			configuration.SL_OverhangingContoursFeedRatio = 1.3f;
			configuration.SL_BottomContourShift = 0.88f;
			configuration.SL_BottomContourFeedRatio = 1.3f;
			configuration.NozzleOffsetHole = 0.26f;
			// VDB infill and VDB contour share feed 0.0668 and speed 2400. The same 0.0668 feed
			// also appears in VB_InfillFeed and FL_ContourFeed.
			configuration.VDB_InfillFeed = 0.0668f;
			configuration.VDB_InfillSpeed = 2400;
			configuration.VDB_InfillIncrement = 0.54f;
			configuration.VDB_InfillOffset = 0.19f;
			// The 45 rotation is shared by VDB, VDT, VT, IV and SBT. VB uses 75, SB and RG use 90,
			// and RS uses 10. SG, SS and RB use 0.
			configuration.VDB_InfillRotate = 45f;
			configuration.VDB_InfillConnectors = true;
			configuration.VDB_PrintContour = true;
			configuration.VDB_ContourFeed = 0.0668f;
			configuration.VDB_ContourSpeed = 2400;
			configuration.VDB_ContourOffset = 0.3f;
			configuration.VDB_Enlarge = 2f;
			configuration.VDT_InfillFeed = 0.0793f;
			configuration.VDT_InfillSpeed = 3600;
			configuration.VDT_InfillIncrement = 0.8f;
			configuration.VDT_InfillOffset = 0.2f;
			configuration.VDT_InfillRotate = 45f;
			configuration.VDT_InfillConnectors = true;
			configuration.VT_InfillFeed = 0.0419f;
			configuration.VT_InfillSpeed = 2100;
			configuration.VT_InfillIncrement = 0.4f;
			configuration.VT_InfillOffset = 0.13f;
			configuration.VT_InfillRotate = 45f;
			configuration.VT_InfillConnectors = true;
			configuration.VT_Enlarge = 2f;
			// VT gets twice the layer quantity of VB (6 against 3) and three surface layers
			// against VB's one.
			configuration.VT_Quantity = 6;
			configuration.VT_SurfaceQuantity = 3;
			// The 0.099 minimum width recurs in the VS, VBS and VTS groups. Each of those three
			// groups uses 0.88 as its maximum width, and each uses 0.01 as its minimum feed except
			// VBS, which uses 0.04.
			configuration.VT_InfillSmallMinWidth = 0.099f;
			configuration.VT_InfillSmallMinLength = 1f;
			configuration.VB_InfillFeed = 0.0668f;
			configuration.VB_InfillSpeed = 1200;
			configuration.VB_InfillIncrement = 0.62f;
			configuration.VB_InfillOffset = 0f;
			configuration.VB_InfillRotate = 75f;
			configuration.VB_InfillConnectors = true;
			configuration.VB_Enlarge = 2f;
			configuration.VB_Quantity = 3;
			configuration.VB_SurfaceQuantity = 1;
			// The VS group is enabled here. Its small-region range runs from width 0.099 at feed
			// 0.01 up to width 0.88 at feed 0.0818, the same upper pair VBS uses.
			configuration.VS_Enable = true;
			configuration.VS_MinSmallWidth = 0.099f;
			configuration.VS_MinSmallFeed = 0.01f;
			configuration.VS_MaxSmallWidth = 0.88f;
			configuration.VS_MaxSmallFeed = 0.0818f;
			configuration.VS_MinOneLineWidth = 0.3f;
			configuration.VS_MinSnakeLength = 0.4f;
			// The VS_Old fields still receive values even though the newer VS range above is
			// enabled.
			configuration.VS_Old_Increment = 0.4f;
			configuration.VS_Old_Offset = 0.18f;
			configuration.VS_Old_MinSegmentLength = 0.2f;
			configuration.VS_Old_Feed = 0.0372f;
			configuration.VBS_MinSmallWidth = 0.099f;
			configuration.VBS_MinSmallFeed = 0.04f;
			configuration.VBS_MaxSmallWidth = 0.88f;
			configuration.VBS_MaxSmallFeed = 0.0818f;
			configuration.VTS_MinSmallWidth = 0.099f;
			configuration.VTS_MinSmallFeed = 0.01f;
			configuration.VTS_MaxSmallWidth = 0.88f;
			// VTS_MaxSmallFeed 0.1117 is the largest of the small-feed maxima, above the 0.0818 of
			// VS and VBS.
			configuration.VTS_MaxSmallFeed = 0.1117f;
			configuration.IV_InfillFeed = 0.0718f;
			configuration.IV_InfillSpeed = 4500;
			// Set to 1 here and to 0 in CreateAlternateProfile6. No other IV field differs between
			// the two profiles.
			configuration.IV_InfillIncrement = 1f;
			configuration.IV_InfillOffset = 0.2f;
			configuration.IV_InfillRotate = 45f;
			configuration.IV_InfillConnectors = true;
			configuration.IV_InfillStartAdd = 0f;
			configuration.IV_InfillEndAdd = 0f;
			// FL and FLNR are both enabled and share the 1200 speeds, the 0.45 inner contour
			// offset and the 0.58 infill increment. FLNR feeds are all lower: contour 0.0535
			// against 0.0668, infill 0.0475 against 0.0593, and support 0.0371 against 0.0618.
			configuration.EnableFirstLayer = true;
			configuration.FL_ContourFeed = 0.0668f;
			configuration.FL_ContourSpeed = 1200;
			configuration.FL_InnerContourOffset = 0.45f;
			configuration.FL_InfillFeed = 0.0593f;
			configuration.FL_InfillSpeed = 1200;
			configuration.FL_InfillIncrement = 0.58f;
			configuration.FL_InfillOffset = 0f;
			// FL_SecondLayerLower, FL_InfillIncrementSupportRatio and FL_ModelSpace have no
			// counterpart in the FLNR group.
			configuration.FL_SecondLayerLower = 0.075f;
			configuration.FL_SupportFeed = 0.0618f;
			configuration.FL_InfillIncrementSupportRatio = 1.25f;
			configuration.FL_ModelSpace = 0.18f;
			configuration.EnableFirstLayerNoRaft = true;
			configuration.FLNR_ContourFeed = 0.0535f;
			configuration.FLNR_ContourSpeed = 1200;
			configuration.FLNR_InnerContourOffset = 0.45f;
			configuration.FLNR_InfillFeed = 0.0475f;
			configuration.FLNR_InfillSpeed = 1200;
			configuration.FLNR_InfillIncrement = 0.58f;
			configuration.FLNR_InfillOffset = 0.2f;
			configuration.FLNR_SupportFeed = 0.0371f;
			// SB_InfillIncrement 3 is the widest infill increment in the profile, several times
			// the 0.4 to 1 used by the model infill groups.
			configuration.SB_Feed = 0.0394f;
			configuration.SB_Speed = 3000;
			configuration.SB_InfillIncrement = 3f;
			configuration.SB_InfillOffset = 0.5f;
			configuration.SB_InfillRotate = 90f;
			configuration.SB_PyramidArea = 0f;
			configuration.SB_PyramidAngle = 60f;
			configuration.SB_HorizontalSpace = 0.6f;
			configuration.SB_HorizontalSpaceOverhang = 0.4f;
			configuration.SB_VerticalSpaceTop = 1;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_DefaultAngle = 45f;
			configuration.SB_MinWidth = 0.44f;
			configuration.SB_MinArea = 0.44f;
			configuration.SB_MaxUnsupportedOverhangShift = 0.59f;
			// All three DivideSupport values are 0, as is SB_PyramidArea.
			configuration.SB_DivideSupportEveryXMillimeters = 0f;
			configuration.SB_DivideSupportXYIncrement = 0f;
			configuration.SB_DivideSupportXYWidth = 0f;
			configuration.SB_ModelOffsetDistance = 10f;
			configuration.SB_ModelOffsetMinWidth = 0.6f;
			// SG_Quantity is 0, yet the other SG fields are still filled in.
			configuration.SG_InfillFeed = 0.0528f;
			configuration.SG_InfillSpeed = 3000;
			configuration.SG_InfillIncrement = 0.5856f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 0f;
			configuration.SG_EatSupportBase = 0.2f;
			configuration.SG_Quantity = 0;
			// The SS feed 0.0528 equals SG_InfillFeed, SS_ContourFeed and SS_SmallMaxFeed, so
			// these four move together only if edited together.
			configuration.SS_InfillFeed = 0.0528f;
			configuration.SS_InfillSpeed = 2100;
			configuration.SS_InfillIncrement = 0.44f;
			configuration.SS_InfillOffset = 0f;
			configuration.SS_InfillRotate = 0f;
			configuration.SS_PrintContour = true;
			configuration.SS_ContourFeed = 0.0528f;
			configuration.SS_ContourSpeed = 2100;
			configuration.SS_ContourOffset = 0.2f;
			configuration.SS_ContourQuantity = 1;
			configuration.SS_Enlarge = 0.8f;
			configuration.SS_Flood = 0f;
			configuration.SS_Quantity = 2;
			configuration.SS_SmallMinFeed = 0.01f;
			configuration.SS_SmallMaxFeed = 0.0528f;
			configuration.SS_SmallMinWidth = 0.149f;
			configuration.SS_SmallMaxWidth = 0.44f;
			configuration.SS_EatSupportBase = 0.4f;
			configuration.SS_EatSupportGrid = 0.4f;
			// The anti-warping ring and SBT are both switched off, while SBT speed, rotation and
			// flood still receive values.
			configuration.SS_AntiWarpingRing_Enable = false;
			configuration.SBT_Enabled = false;
			configuration.SBT_InfillSpeed = 2100;
			configuration.SBT_InfillRotate = 45f;
			configuration.SBT_Flood = 1f;
			// All three bridge speeds are 1200. BR_BridgeContourFeedRatio 1.4 is the largest feed
			// ratio in the profile, above the 1.3 used for shell overhangs and bottoms.
			configuration.EnableBridge = true;
			configuration.BR_MaxLength = 30f;
			configuration.BR_InfillFeed = 0.0737f;
			configuration.BR_InfillSpeed = 1200;
			configuration.BR_InfillIncrement = 0.47f;
			configuration.BR_Offset = 0.3276f;
			configuration.BR_Enlarge = 0.5242f;
			configuration.BR_BridgeContourFeedRatio = 1.4f;
			configuration.BR_BridgeContourSpeed = 1200;
			configuration.BR_BridgeSmallFeedRatio = 1f;
			configuration.BR_BridgeSmallSpeed = 1200;
			// RB_Feed 0.3 is the largest feed and RB_Speed 300 the lowest speed assigned anywhere
			// in this profile. RB_Height equals RB_RaftDefaultHeight at 0.2.
			configuration.EnableRaft = true;
			configuration.RaftBaseDoubleContour = true;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 300;
			configuration.RB_Increment = 4f;
			configuration.RB_Offsets = 1.3f;
			configuration.RB_InfillRotate = 0f;
			configuration.RB_RG_Enlarge = 9f;
			configuration.RB_Height = 0.2f;
			configuration.RB_CleaningLineLength = 60f;
			configuration.RB_RaftDefaultHeight = 0.2f;
			// The raft layer counts step up from R2 at 1 to RG at 2 and RS at 3.
			configuration.R2_Feed = 0.07f;
			configuration.R2_Speed = 4200;
			configuration.R2_Quantity = 1;
			configuration.RG_Feed = 0.05f;
			configuration.RG_Speed = 3600;
			configuration.RG_Increment = 1f;
			configuration.RG_InfillRotate = 90f;
			configuration.RG_Quantity = 2;
			configuration.RS_Feed = 0.037f;
			configuration.RS_Speed = 3000;
			configuration.RS_Increment = 0.45f;
			configuration.RS_InfillRotate = 10f;
			configuration.RS_Enlarge = 5f;
			configuration.RS_Quantity = 3;
			// BRM uses three passes at increment 0.45, the same increment as RS_Increment.
			configuration.BRM_Feed = 0.05f;
			configuration.BRM_Speed = 2100;
			configuration.BRM_Increment = 0.45f;
			configuration.BRM_Offset = 0.25f;
			configuration.BRM_Quantity = 3;
			// R_Back and R_Forward are both 0.8 at speed 3600, and R_ForwardWasteTower repeats the
			// 0.8. All the support-specific retraction amounts and speeds are 0.
			configuration.R_IdleMoveSpeed = 7200;
			configuration.R_MinLength = 2f;
			configuration.R_ForceRetractionOnLayerChange = true;
			configuration.R_Back = 0.8f;
			configuration.R_BackSpeed = 3600;
			configuration.R_Forward = 0.8f;
			configuration.R_ForwardSpeed = 3600;
			configuration.R_BackSupport = 0f;
			configuration.R_BackSupportSpeed = 0;
			configuration.R_ForwardSupport = 0f;
			configuration.R_ForwardSupportSpeed = 0;
			configuration.R_ForwardWasteTower = 0.8f;
			configuration.R_ForwardSupportWasteTower = 0f;
			configuration.R_LongJump = 0f;
			configuration.R_LongJumpAdd = 0f;
			configuration.R_ForwardIdle = 0f;
			// R_LiftZMinLength 2 equals R_MinLength 2. The lift height 0.2 matches the raft base
			// height.
			configuration.R_LiftZEnable = true;
			configuration.R_LiftZMinLength = 2f;
			configuration.R_LiftZHeight = 0.2f;
			configuration.R_JumpLiftZ = 1f;
			// Each CutContour start value equals its partner: 0.16 for the first cut and 0.24 for
			// the second. The support cuts are both 0.
			configuration.SeamZigZag = 0.25f;
			configuration.ContourEntranceLength = 0.2f;
			configuration.ContourEntranceFeed = 0.0503f;
			configuration.ContourExitLength = 0.2f;
			configuration.ContourExitFeed = 0.0503f;
			configuration.CutContour = 0.16f;
			configuration.CutContourStart = 0.16f;
			configuration.CutContourSecond = 0.24f;
			configuration.CutContourSecondStart = 0.24f;
			configuration.CutContourSupport = 0f;
			configuration.CutContourSupportStart = 0f;
			configuration.SeamAvoidOverhangsShift = 0.085f;
			configuration.CutInfillPushContoursEnabled = false;
			// All five ES_ExtruderNr values are 0, so every role is assigned the same extruder
			// index. Every change retraction and purge amount is 0, though each carries a speed of
			// 480.
			configuration.ES_ExtruderNrModel = 0;
			configuration.ES_ExtruderNrSupport = 0;
			configuration.ES_ExtruderNrRaftLastGrid = 0;
			configuration.ES_ExtruderNrRaftSurface = 0;
			configuration.ES_ExtruderNrRaft = 0;
			configuration.ES_RetractionBeforeChangeToModel = 0f;
			configuration.ES_RetractionBeforeChangeToModelSpeed = 480;
			configuration.ES_PurgeAfterChangeToModel = 0f;
			configuration.ES_PurgeAfterChangeToModelSpeed = 480;
			configuration.ES_RetractionBeforeChangeToSupport = 0f;
			configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;
			configuration.ES_PurgeAfterChangeToSupport = 0f;
			configuration.ES_PurgeAfterChangeToSupportSpeed = 480;
			configuration.ES_SleepTimeBeforeBrushing = 0;
			configuration.ES_BrushingTimes = 0;
			configuration.ES_CoolingTower = false;
			// The waste tower is set at size 40 by 16 with its center at 120, 278, while
			// ES_CoolingTower stays off.
			configuration.ES_WasteTowerSizeX = 40f;
			configuration.ES_WasteTowerSizeY = 16f;
			configuration.ES_WasteTowerCenterX = 120f;
			configuration.ES_WasteTowerCenterY = 278f;
			configuration.ES_WasteTowerOffset = 0.48f;
			configuration.ES_WasteTowerSpeedModel = 2000;
			configuration.ES_WasteTowerSpeedSupport = 2000;
			configuration.ES_WasteTowerFeedModel = 0.0503f;
			configuration.ES_WasteTowerFeedSupport = 0.0503f;
			configuration.ES_SupportOffsetZ = 0;
			// SliceThickness 0.3 is three quarters of NozzleDiameter 0.4.
			configuration.SliceThickness = 0.3f;
			configuration.NozzleDiameter = 0.4f;
			return configuration;
		}
		/// <summary>
		/// The assignments follow the same order as CreateDefaultProfile4, so the two lists can be
		/// compared entry by entry when one of them is edited.
		/// </summary>
		public static Melvidor.Configuration.Configuration CreateAlternateProfile6()
		{
			// This instance is separate from any object returned by CreateDefaultProfile4, so the
			// two profiles can be held and changed side by side.
			var configuration = new Melvidor.Configuration.Configuration();
			configuration.InfillMinimalSegmentLength = 0.05f;
			configuration.InfillMinimalSnakeLength = 0.2f;
			configuration.SimplifyPolygonModel = 0.0062f;
			configuration.SimplifyPolygonSupport = 0.0625f;
			configuration.LayerMinTimeInfillSlow = 10;
			configuration.PolygonMinTimeContourSlow = 3f;
			configuration.PolygonContourSlowRatio = 0.8f;
			configuration.MinSpeedLimit = 600;
			configuration.ShiftToGenerateTop = 0.3f;
			configuration.ShiftToGenerateBottom = 0.08f;
			configuration.ShiftToGenerateBottomDef = 0.3f;
			configuration.AvoidHoles = 0f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.LinearAdvanceKFactorModel = 0f;
			configuration.LinearAdvanceKFactorSupport = 0f;
			configuration.MinContoursSegmentLength = 0f;
			configuration.MinContoursSegmentFeedRatio = 1f;
			configuration.ModelAutoScaleFactorX = 100f;
			configuration.ModelAutoScaleFactorY = 100f;
			configuration.ModelAutoScaleFactorZ = 100f;
			configuration.TempExtruder = 250;
			configuration.SupportTempExtruder = 0;
			configuration.TempBed = 80;
			configuration.AutofanMinTime = 8f;
			configuration.AutofanMinTimeSpeed = 100;
			configuration.AutofanMaxTime = 15f;
			configuration.AutofanMaxTimeSpeed = 0;
			configuration.AutofanFixedEnabled = false;
			configuration.AutofanFixedSpeed = 0f;
			configuration.FiltrationFanSpeed = 0f;
			configuration.VDB_FanSpeed = 0;
			configuration.VDT_FanSpeed = 100;
			configuration.VT_FanSpeed = 0;
			configuration.VB_FanSpeed = 20;
			configuration.FL_FanSpeed = 100;
			configuration.SG_SS_FanSpeed = 100;
			configuration.BR_FanSpeed = 60;
			configuration.Raft_FanSpeed = 0;
			configuration.SL_ContourQuantity = 3;
			configuration.SL_PrintContoursFromOutside = true;
			configuration.SL_ContourFeed = 0.0503f;
			configuration.SL_ContourSpeed = 1200;
			configuration.SL_ContourOffset = 0.22f;
			configuration.ShrinkageCompensation = 0.22f;
			configuration.SL_InnerContourFeed = 0.0493f;
			configuration.SL_InnerContourSpeed = 1200;
			configuration.SL_InnerContourOffset = 0.44f;
			configuration.SL_OverhangingContourShift = 0.22f;
			configuration.SL_OverhangingContoursFeedRatio = 1.3f;
			configuration.SL_BottomContourShift = 0.88f;
			configuration.SL_BottomContourFeedRatio = 1.3f;
			configuration.NozzleOffsetHole = 0.26f;
			configuration.VDB_InfillFeed = 0.0668f;
			configuration.VDB_InfillSpeed = 2400;
			configuration.VDB_InfillIncrement = 0.54f;
			configuration.VDB_InfillOffset = 0.19f;
			configuration.VDB_InfillRotate = 45f;
			configuration.VDB_InfillConnectors = true;
			configuration.VDB_PrintContour = true;
			configuration.VDB_ContourFeed = 0.0668f;
			configuration.VDB_ContourSpeed = 2400;
			configuration.VDB_ContourOffset = 0.3f;
			configuration.VDB_Enlarge = 2f;
			configuration.VDT_InfillFeed = 0.0793f;
			configuration.VDT_InfillSpeed = 3600;
			configuration.VDT_InfillIncrement = 0.8f;
			configuration.VDT_InfillOffset = 0.2f;
			configuration.VDT_InfillRotate = 45f;
			configuration.VDT_InfillConnectors = true;
			configuration.VT_InfillFeed = 0.0419f;
			configuration.VT_InfillSpeed = 2100;
			configuration.VT_InfillIncrement = 0.4f;
			configuration.VT_InfillOffset = 0.13f;
			configuration.VT_InfillRotate = 45f;
			configuration.VT_InfillConnectors = true;
			configuration.VT_Enlarge = 2f;
			configuration.VT_Quantity = 6;
			configuration.VT_SurfaceQuantity = 3;
			configuration.VT_InfillSmallMinWidth = 0.099f;
			configuration.VT_InfillSmallMinLength = 1f;
			configuration.VB_InfillFeed = 0.0668f;
			configuration.VB_InfillSpeed = 1200;
			configuration.VB_InfillIncrement = 0.62f;
			configuration.VB_InfillOffset = 0f;
			configuration.VB_InfillRotate = 75f;
			configuration.VB_InfillConnectors = true;
			configuration.VB_Enlarge = 2f;
			configuration.VB_Quantity = 3;
			configuration.VB_SurfaceQuantity = 1;
			configuration.VS_Enable = true;
			configuration.VS_MinSmallWidth = 0.099f;
			configuration.VS_MinSmallFeed = 0.01f;
			configuration.VS_MaxSmallWidth = 0.88f;
			configuration.VS_MaxSmallFeed = 0.0818f;
			configuration.VS_MinOneLineWidth = 0.3f;
			configuration.VS_MinSnakeLength = 0.4f;
			configuration.VS_Old_Increment = 0.4f;
			configuration.VS_Old_Offset = 0.18f;
			configuration.VS_Old_MinSegmentLength = 0.2f;
			configuration.VS_Old_Feed = 0.0372f;
			configuration.VBS_MinSmallWidth = 0.099f;
			configuration.VBS_MinSmallFeed = 0.04f;
			configuration.VBS_MaxSmallWidth = 0.88f;
			configuration.VBS_MaxSmallFeed = 0.0818f;
			configuration.VTS_MinSmallWidth = 0.099f;
			configuration.VTS_MinSmallFeed = 0.01f;
			configuration.VTS_MaxSmallWidth = 0.88f;
			configuration.VTS_MaxSmallFeed = 0.1117f;
			configuration.IV_InfillFeed = 0.0718f;
			configuration.IV_InfillSpeed = 4500;
			// This 0 is what sets this profile apart from CreateDefaultProfile4, which uses 1. The
			// neighbouring IV feed 0.0718, speed 4500, offset 0.2, rotation 45 and connectors are
			// the same in both.
			configuration.IV_InfillIncrement = 0f;
			configuration.IV_InfillOffset = 0.2f;
			configuration.IV_InfillRotate = 45f;
			configuration.IV_InfillConnectors = true;
			configuration.IV_InfillStartAdd = 0f;
			configuration.IV_InfillEndAdd = 0f;
			// From here down, every value matches CreateDefaultProfile4.
			configuration.EnableFirstLayer = true;
			configuration.FL_ContourFeed = 0.0668f;
			configuration.FL_ContourSpeed = 1200;
			configuration.FL_InnerContourOffset = 0.45f;
			configuration.FL_InfillFeed = 0.0593f;
			configuration.FL_InfillSpeed = 1200;
			configuration.FL_InfillIncrement = 0.58f;
			configuration.FL_InfillOffset = 0f;
			configuration.FL_SecondLayerLower = 0.075f;
			configuration.FL_SupportFeed = 0.0618f;
			configuration.FL_InfillIncrementSupportRatio = 1.25f;
			configuration.FL_ModelSpace = 0.18f;
			configuration.EnableFirstLayerNoRaft = true;
			configuration.FLNR_ContourFeed = 0.0535f;
			configuration.FLNR_ContourSpeed = 1200;
			configuration.FLNR_InnerContourOffset = 0.45f;
			configuration.FLNR_InfillFeed = 0.0475f;
			configuration.FLNR_InfillSpeed = 1200;
			configuration.FLNR_InfillIncrement = 0.58f;
			configuration.FLNR_InfillOffset = 0.2f;
			configuration.FLNR_SupportFeed = 0.0371f;
			configuration.SB_Feed = 0.0394f;
			configuration.SB_Speed = 3000;
			configuration.SB_InfillIncrement = 3f;
			configuration.SB_InfillOffset = 0.5f;
			configuration.SB_InfillRotate = 90f;
			configuration.SB_PyramidArea = 0f;
			configuration.SB_PyramidAngle = 60f;
			configuration.SB_HorizontalSpace = 0.6f;
			configuration.SB_HorizontalSpaceOverhang = 0.4f;
			configuration.SB_VerticalSpaceTop = 1;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_DefaultAngle = 45f;
			configuration.SB_MinWidth = 0.44f;
			configuration.SB_MinArea = 0.44f;
			configuration.SB_MaxUnsupportedOverhangShift = 0.59f;
			configuration.SB_DivideSupportEveryXMillimeters = 0f;
			configuration.SB_DivideSupportXYIncrement = 0f;
			configuration.SB_DivideSupportXYWidth = 0f;
			configuration.SB_ModelOffsetDistance = 10f;
			configuration.SB_ModelOffsetMinWidth = 0.6f;
			configuration.SG_InfillFeed = 0.0528f;
			configuration.SG_InfillSpeed = 3000;
			configuration.SG_InfillIncrement = 0.5856f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 0f;
			configuration.SG_EatSupportBase = 0.2f;
			configuration.SG_Quantity = 0;
			configuration.SS_InfillFeed = 0.0528f;
			configuration.SS_InfillSpeed = 2100;
			configuration.SS_InfillIncrement = 0.44f;
			configuration.SS_InfillOffset = 0f;
			configuration.SS_InfillRotate = 0f;
			configuration.SS_PrintContour = true;
			configuration.SS_ContourFeed = 0.0528f;
			configuration.SS_ContourSpeed = 2100;
			configuration.SS_ContourOffset = 0.2f;
			configuration.SS_ContourQuantity = 1;
			configuration.SS_Enlarge = 0.8f;
			configuration.SS_Flood = 0f;
			configuration.SS_Quantity = 2;
			configuration.SS_SmallMinFeed = 0.01f;
			configuration.SS_SmallMaxFeed = 0.0528f;
			configuration.SS_SmallMinWidth = 0.149f;
			configuration.SS_SmallMaxWidth = 0.44f;
			configuration.SS_EatSupportBase = 0.4f;
			configuration.SS_EatSupportGrid = 0.4f;
			configuration.SS_AntiWarpingRing_Enable = false;
			configuration.SBT_Enabled = false;
			configuration.SBT_InfillSpeed = 2100;
			configuration.SBT_InfillRotate = 45f;
			configuration.SBT_Flood = 1f;
			configuration.EnableBridge = true;
			configuration.BR_MaxLength = 30f;
			configuration.BR_InfillFeed = 0.0737f;
			configuration.BR_InfillSpeed = 1200;
			configuration.BR_InfillIncrement = 0.47f;
			configuration.BR_Offset = 0.3276f;
			configuration.BR_Enlarge = 0.5242f;
			configuration.BR_BridgeContourFeedRatio = 1.4f;
			configuration.BR_BridgeContourSpeed = 1200;
			configuration.BR_BridgeSmallFeedRatio = 1f;
			configuration.BR_BridgeSmallSpeed = 1200;
			// The raft block is enabled with the same double base contour and values as in
			// CreateDefaultProfile4, so both profiles start on a raft.
			configuration.EnableRaft = true;
			configuration.RaftBaseDoubleContour = true;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 300;
			configuration.RB_Increment = 4f;
			configuration.RB_Offsets = 1.3f;
			configuration.RB_InfillRotate = 0f;
			configuration.RB_RG_Enlarge = 9f;
			configuration.RB_Height = 0.2f;
			configuration.RB_CleaningLineLength = 60f;
			configuration.RB_RaftDefaultHeight = 0.2f;
			configuration.R2_Feed = 0.07f;
			configuration.R2_Speed = 4200;
			configuration.R2_Quantity = 1;
			configuration.RG_Feed = 0.05f;
			configuration.RG_Speed = 3600;
			configuration.RG_Increment = 1f;
			configuration.RG_InfillRotate = 90f;
			configuration.RG_Quantity = 2;
			configuration.RS_Feed = 0.037f;
			configuration.RS_Speed = 3000;
			configuration.RS_Increment = 0.45f;
			configuration.RS_InfillRotate = 10f;
			configuration.RS_Enlarge = 5f;
			configuration.RS_Quantity = 3;
			configuration.BRM_Feed = 0.05f;
			configuration.BRM_Speed = 2100;
			configuration.BRM_Increment = 0.45f;
			configuration.BRM_Offset = 0.25f;
			configuration.BRM_Quantity = 3;
			// The idle move speed 7200 is the highest speed assigned in either profile.
			configuration.R_IdleMoveSpeed = 7200;
			configuration.R_MinLength = 2f;
			configuration.R_ForceRetractionOnLayerChange = true;
			configuration.R_Back = 0.8f;
			configuration.R_BackSpeed = 3600;
			configuration.R_Forward = 0.8f;
			configuration.R_ForwardSpeed = 3600;
			configuration.R_BackSupport = 0f;
			configuration.R_BackSupportSpeed = 0;
			configuration.R_ForwardSupport = 0f;
			configuration.R_ForwardSupportSpeed = 0;
			configuration.R_ForwardWasteTower = 0.8f;
			configuration.R_ForwardSupportWasteTower = 0f;
			configuration.R_LongJump = 0f;
			configuration.R_LongJumpAdd = 0f;
			configuration.R_ForwardIdle = 0f;
			configuration.R_LiftZEnable = true;
			configuration.R_LiftZMinLength = 2f;
			configuration.R_LiftZHeight = 0.2f;
			configuration.R_JumpLiftZ = 1f;
			configuration.SeamZigZag = 0.25f;
			configuration.ContourEntranceLength = 0.2f;
			configuration.ContourEntranceFeed = 0.0503f;
			configuration.ContourExitLength = 0.2f;
			configuration.ContourExitFeed = 0.0503f;
			configuration.CutContour = 0.16f;
			configuration.CutContourStart = 0.16f;
			configuration.CutContourSecond = 0.24f;
			configuration.CutContourSecondStart = 0.24f;
			configuration.CutContourSupport = 0f;
			configuration.CutContourSupportStart = 0f;
			configuration.SeamAvoidOverhangsShift = 0.085f;
			configuration.CutInfillPushContoursEnabled = false;
			// Every role again uses extruder index 0, so the zero switch amounts below apply
			// unchanged.
			configuration.ES_ExtruderNrModel = 0;
			configuration.ES_ExtruderNrSupport = 0;
			configuration.ES_ExtruderNrRaftLastGrid = 0;
			configuration.ES_ExtruderNrRaftSurface = 0;
			configuration.ES_ExtruderNrRaft = 0;
			configuration.ES_RetractionBeforeChangeToModel = 0f;
			configuration.ES_RetractionBeforeChangeToModelSpeed = 480;
			configuration.ES_PurgeAfterChangeToModel = 0f;
			configuration.ES_PurgeAfterChangeToModelSpeed = 480;
			configuration.ES_RetractionBeforeChangeToSupport = 0f;
			configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;
			configuration.ES_PurgeAfterChangeToSupport = 0f;
			configuration.ES_PurgeAfterChangeToSupportSpeed = 480;
			configuration.ES_SleepTimeBeforeBrushing = 0;
			configuration.ES_BrushingTimes = 0;
			configuration.ES_CoolingTower = false;
			configuration.ES_WasteTowerSizeX = 40f;
			configuration.ES_WasteTowerSizeY = 16f;
			configuration.ES_WasteTowerCenterX = 120f;
			configuration.ES_WasteTowerCenterY = 278f;
			configuration.ES_WasteTowerOffset = 0.48f;
			configuration.ES_WasteTowerSpeedModel = 2000;
			configuration.ES_WasteTowerSpeedSupport = 2000;
			configuration.ES_WasteTowerFeedModel = 0.0503f;
			configuration.ES_WasteTowerFeedSupport = 0.0503f;
			configuration.ES_SupportOffsetZ = 0;
			// The layer thickness and nozzle size match CreateDefaultProfile4, so both profiles
			// are sliced at 0.3 with a 0.4 nozzle.
			configuration.SliceThickness = 0.3f;
			configuration.NozzleDiameter = 0.4f;
			// The caller receives the only reference to this object, since nothing in the method
			// keeps it.
			return configuration;
		}
	}
}
