/*
 * Builds two complete print parameter sets as Melvidor Configuration objects. Each static factory
 * method creates a new instance, assigns a fixed literal to every property it lists, and returns
 * that instance. The methods take no input and share no state, so callers may invoke them in any
 * order and any number of times. Each call yields a separate object that the caller can change
 * without affecting later results. The two lists match assignment for assignment, in the same
 * order, except IV_InfillIncrement, which is 1 in CreateStandardProfile21 and 0 in
 * CreateVariantProfile3.
 */
using Melvidor.Configuration;


namespace PrintProfiles2 {
	public partial class PrintProfileFactory {
		/// <summary>
		/// Returns a new Configuration filled with this profile's values. Nothing is cached, so two
		/// calls give two distinct objects holding equal values. Properties not assigned below keep
		/// whatever the Configuration constructor leaves in them. Nothing in the body reads a
		/// property back, so each value stands exactly as its literal is written.
		/// </summary>
		public static Melvidor.Configuration.Configuration CreateStandardProfile21() {
			Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();
			// The segment and snake minimums sit at 0.05 and 0.2. SimplifyPolygonSupport (0.0625)
			// is ten times SimplifyPolygonModel (0.00625), so these two settings differ by an
			// order of magnitude.
			configuration.InfillMinimalSegmentLength = 0.05f;
			configuration.InfillMinimalSnakeLength = 0.2f;
			configuration.SimplifyPolygonModel = 0.00625f;
			configuration.SimplifyPolygonSupport = 0.0625f;
			configuration.LayerMinTimeInfillSlow = 10;
			configuration.PolygonMinTimeContourSlow = 3f;
			configuration.PolygonContourSlowRatio = 0.8f;
			configuration.MinSpeedLimit = 300;
			// ShiftToGenerateTop and ShiftToGenerateBottomDef both hold 0.3, while
			// ShiftToGenerateBottom is the smaller 0.08. Changing one of the 0.3 values breaks
			// that equality unless the other is changed too.
			configuration.ShiftToGenerateTop = 0.3f;
			configuration.ShiftToGenerateBottom = 0.08f;
			configuration.ShiftToGenerateBottomDef = 0.3f;
			configuration.AvoidHoles = 0f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.LinearAdvanceKFactorModel = 0f;
			configuration.LinearAdvanceKFactorSupport = 0f;
			configuration.MinContoursSegmentLength = 0.4f;
			configuration.MinContoursSegmentFeedRatio = 1f;
			// All three ModelAutoScaleFactor axes get the same 100, keeping X, Y and Z uniform.
			// Editing one axis alone makes them differ.
			configuration.ModelAutoScaleFactorX = 100f;
			configuration.ModelAutoScaleFactorY = 100f;
			configuration.ModelAutoScaleFactorZ = 100f;
			// TempExtruder and TempBed are whole numbers. SupportTempExtruder is set explicitly to
			// 0 rather than being left to the constructor, so this profile's value is fixed
			// regardless of what the constructor would give.
			configuration.TempExtruder = 250;
			configuration.SupportTempExtruder = 0;
			configuration.TempBed = 80;
			configuration.AutofanMinTime = 10f;
			configuration.AutofanMinTimeSpeed = 100;
			configuration.AutofanMaxTime = 45f;
			configuration.AutofanMaxTimeSpeed = 100;
			configuration.AutofanFixedEnabled = false;
			configuration.AutofanFixedSpeed = 100f;
			configuration.FiltrationFanSpeed = 0f;
			// Of the eight per-area fan speeds set here, VDB_FanSpeed and Raft_FanSpeed are 0 and
			// the other six are 100. FiltrationFanSpeed, just above, is a float and is also 0.
			configuration.VDB_FanSpeed = 0;
			configuration.VDT_FanSpeed = 100;
			configuration.VT_FanSpeed = 100;
			configuration.VB_FanSpeed = 100;
			configuration.FL_FanSpeed = 100;
			configuration.SG_SS_FanSpeed = 100;
			configuration.BR_FanSpeed = 100;
			configuration.Raft_FanSpeed = 0;
			// Contour offsets in this block step by 0.22. SL_ContourOffset is 0.22,
			// SL_InnerContourOffset 0.44 (twice that) and SL_BottomContourShift 0.88 (four times).
			// ShrinkageCompensation and SL_OverhangingContourShift repeat 0.22.
			configuration.SL_ContourQuantity = 3;
			configuration.SL_PrintContoursFromOutside = true;
			configuration.SL_ContourFeed = 0.0593f;
			configuration.SL_ContourSpeed = 1000;
			configuration.SL_ContourOffset = 0.22f;
			configuration.ShrinkageCompensation = 0.22f;
			configuration.SL_InnerContourFeed = 0.0553f;
			configuration.SL_InnerContourSpeed = 1000;
			configuration.SL_InnerContourOffset = 0.44f;
			configuration.SL_OverhangingContourShift = 0.22f;
			// The overhanging and bottom contour feed ratios are 1.1 and 1.15, both above 1.
			// MinContoursSegmentFeedRatio, set earlier, is exactly 1.
			configuration.SL_OverhangingContoursFeedRatio = 1.1f;
			configuration.SL_BottomContourShift = 0.88f;
			configuration.SL_BottomContourFeedRatio = 1.15f;
			configuration.NozzleOffsetHole = 0.28f;
			// VDB_ContourFeed and VDB_ContourSpeed repeat VDB_InfillFeed and VDB_InfillSpeed
			// (0.0768 and 3600), so contour and infill of this group use the same pair. VDT
			// differs only in speed, 3400 instead of 3600.
			configuration.VDB_InfillFeed = 0.0768f;
			configuration.VDB_InfillSpeed = 3600;
			configuration.VDB_InfillIncrement = 0.55f;
			configuration.VDB_InfillOffset = 0.18f;
			configuration.VDB_InfillRotate = 45f;
			configuration.VDB_InfillConnectors = true;
			configuration.VDB_PrintContour = true;
			configuration.VDB_ContourFeed = 0.0768f;
			configuration.VDB_ContourSpeed = 3600;
			configuration.VDB_ContourOffset = 0.25f;
			configuration.VDB_Enlarge = 2f;
			configuration.VDT_InfillFeed = 0.0768f;
			configuration.VDT_InfillSpeed = 3400;
			configuration.VDT_InfillIncrement = 0.8f;
			configuration.VDT_InfillOffset = 0.14f;
			configuration.VDT_InfillRotate = 45f;
			configuration.VDT_InfillConnectors = true;
			configuration.VT_InfillFeed = 0.0479f;
			configuration.VT_InfillSpeed = 2000;
			configuration.VT_InfillIncrement = 0.4f;
			configuration.VT_InfillOffset = 0.12f;
			configuration.VT_InfillRotate = 45f;
			configuration.VT_InfillConnectors = true;
			configuration.VT_Enlarge = 2f;
			// VT_SurfaceQuantity (3) is half of VT_Quantity (6). The VB pair further down is 4 and
			// 1.
			configuration.VT_Quantity = 6;
			configuration.VT_SurfaceQuantity = 3;
			configuration.VT_InfillSmallMinWidth = 0.099f;
			configuration.VT_InfillSmallMinLength = 1f;
			configuration.VB_InfillFeed = 0.0593f;
			configuration.VB_InfillSpeed = 1200;
			configuration.VB_InfillIncrement = 0.7f;
			configuration.VB_InfillOffset = 0f;
			configuration.VB_InfillRotate = 75f;
			configuration.VB_InfillConnectors = true;
			configuration.VB_Enlarge = 2f;
			configuration.VB_Quantity = 4;
			configuration.VB_SurfaceQuantity = 1;
			configuration.VS_Enable = true;
			// The VS, VBS and VTS groups share the same width bounds, 0.099 and 0.88, but each
			// pairs them with its own feed bounds. For VS those are 0.016 and 0.1017.
			configuration.VS_MinSmallWidth = 0.099f;
			configuration.VS_MinSmallFeed = 0.016f;
			configuration.VS_MaxSmallWidth = 0.88f;
			configuration.VS_MaxSmallFeed = 0.1017f;
			configuration.VS_MinOneLineWidth = 0.3f;
			configuration.VS_MinSnakeLength = 0.6f;
			configuration.VS_Old_Increment = 0.4f;
			configuration.VS_Old_Offset = 0.18f;
			configuration.VS_Old_MinSegmentLength = 0.2f;
			configuration.VS_Old_Feed = 0.0462f;
			configuration.VBS_MinSmallWidth = 0.099f;
			configuration.VBS_MinSmallFeed = 0.07f;
			configuration.VBS_MaxSmallWidth = 0.88f;
			configuration.VBS_MaxSmallFeed = 0.0718f;
			configuration.VTS_MinSmallWidth = 0.099f;
			configuration.VTS_MinSmallFeed = 0.013f;
			configuration.VTS_MaxSmallWidth = 0.88f;
			configuration.VTS_MaxSmallFeed = 0.1117f;
			configuration.IV_InfillFeed = 0.0718f;
			configuration.IV_InfillSpeed = 3600;
			// IV_InfillIncrement is 1 here. This is the one assignment in which
			// CreateVariantProfile3 differs, setting it to 0 instead. Any other value changed in
			// one method must be weighed against the other method, since the two lists are
			// otherwise equal.
			configuration.IV_InfillIncrement = 1f;
			configuration.IV_InfillOffset = 0.18f;
			configuration.IV_InfillRotate = 45f;
			configuration.IV_InfillConnectors = true;
			configuration.IV_InfillStartAdd = 0f;
			configuration.IV_InfillEndAdd = 0f;
			// EnableFirstLayer and EnableFirstLayerNoRaft are both true. The FL and FLNR blocks
			// share contour speed 900, infill speed 1200, increment 0.57 and inner offset 0.44.
			// Every FLNR feed is lower than its FL counterpart: contour 0.0487 against 0.0608,
			// infill 0.0415 against 0.0518, support 0.0341 against 0.0568.
			configuration.EnableFirstLayer = true;
			configuration.FL_ContourFeed = 0.0608f;
			configuration.FL_ContourSpeed = 900;
			configuration.FL_InnerContourOffset = 0.44f;
			configuration.FL_InfillFeed = 0.0518f;
			configuration.FL_InfillSpeed = 1200;
			configuration.FL_InfillIncrement = 0.57f;
			configuration.FL_InfillOffset = 0f;
			configuration.FL_SecondLayerLower = 0.075f;
			configuration.FL_SupportFeed = 0.0568f;
			configuration.FL_InfillIncrementSupportRatio = 1.5f;
			configuration.FL_ModelSpace = 0.2f;
			configuration.EnableFirstLayerNoRaft = true;
			configuration.FLNR_ContourFeed = 0.0487f;
			configuration.FLNR_ContourSpeed = 900;
			configuration.FLNR_InnerContourOffset = 0.44f;
			configuration.FLNR_InfillFeed = 0.0415f;
			configuration.FLNR_InfillSpeed = 1200;
			configuration.FLNR_InfillIncrement = 0.57f;
			configuration.FLNR_InfillOffset = 0.2f;
			configuration.FLNR_SupportFeed = 0.0341f;
			// SB_VerticalSpaceTop and SB_VerticalSpaceBottom are integers (1 and 0), unlike the
			// float horizontal spacings beside them. They therefore cannot take fractional values
			// without a type change.
			configuration.SB_Feed = 0.0419f;
			configuration.SB_Speed = 4800;
			configuration.SB_InfillIncrement = 3f;
			configuration.SB_InfillOffset = 0.5f;
			configuration.SB_InfillRotate = 165f;
			configuration.SB_PyramidArea = 20f;
			configuration.SB_PyramidAngle = 60f;
			configuration.SB_HorizontalSpace = 0.6f;
			configuration.SB_HorizontalSpaceOverhang = 0.25f;
			configuration.SB_VerticalSpaceTop = 1;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_DefaultAngle = 45f;
			configuration.SB_MinWidth = 0.8f;
			configuration.SB_MinArea = 1f;
			configuration.SB_MaxUnsupportedOverhangShift = 0.59f;
			configuration.SG_InfillFeed = 0.0668f;
			configuration.SG_InfillSpeed = 4800;
			configuration.SG_InfillIncrement = 0.72f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 75f;
			configuration.SG_EatSupportBase = 0.2f;
			configuration.SG_Quantity = 2;
			// SS_InfillFeed, SS_ContourFeed and SS_SmallMaxFeed all hold 0.0553, and infill and
			// contour share speed 2100. The upper end of the SS small feed range therefore equals
			// the normal SS feed.
			configuration.SS_InfillFeed = 0.0553f;
			configuration.SS_InfillSpeed = 2100;
			configuration.SS_InfillIncrement = 0.44f;
			configuration.SS_InfillOffset = 0f;
			configuration.SS_InfillRotate = 30f;
			configuration.SS_PrintContour = true;
			configuration.SS_ContourFeed = 0.0553f;
			configuration.SS_ContourSpeed = 2100;
			configuration.SS_ContourOffset = 0.2f;
			configuration.SS_ContourQuantity = 1;
			// This literal is a double, unlike its float neighbours. It equals 0.44f widened to
			// double, so it matches the 0.44 used for SL_InnerContourOffset to float precision.
			configuration.SS_ContourOffsetOverhang = 0.4399999976158142;
			configuration.SS_Enlarge = 2f;
			configuration.SS_Flood = 0.8f;
			configuration.SS_Quantity = 2;
			configuration.SS_SmallMinFeed = 0.01f;
			configuration.SS_SmallMaxFeed = 0.0553f;
			configuration.SS_SmallMinWidth = 0.149f;
			configuration.SS_SmallMaxWidth = 0.44f;
			configuration.SS_EatSupportBase = 0.2f;
			configuration.SS_EatSupportGrid = 0.2f;
			// SS_AntiWarpingRing_Enable and SBT_Enabled are false. No other anti-warping-ring or
			// SBT values are assigned, so those settings keep constructor defaults.
			configuration.SS_AntiWarpingRing_Enable = false;
			configuration.SBT_Enabled = false;
			// BR_Enlarge (0.4064) is exactly 1.6 times BR_Offset (0.254). Both bridge feed ratios
			// are 1, while the bridge contour and small speeds are 1000 and 800.
			configuration.EnableBridge = true;
			configuration.BR_MaxLength = 31f;
			configuration.BR_InfillFeed = 0.0553f;
			configuration.BR_InfillSpeed = 600;
			configuration.BR_InfillIncrement = 0.38f;
			configuration.BR_Offset = 0.254f;
			configuration.BR_Enlarge = 0.4064f;
			configuration.BR_BridgeContourFeedRatio = 1f;
			configuration.BR_BridgeContourSpeed = 1000;
			configuration.BR_BridgeSmallFeedRatio = 1f;
			configuration.BR_BridgeSmallSpeed = 800;
			// Raft settings come in RB, R2, RG and RS groups with quantities of 1, 2 and 3 for the
			// last three. RB_Height (0.25) differs from RB_RaftDefaultHeight (0.2). RB_Feed (0.3)
			// is several times any other feed in this method.
			configuration.EnableRaft = true;
			configuration.RaftBaseDoubleContour = true;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 900;
			configuration.RB_Increment = 4f;
			configuration.RB_Offsets = 1.3f;
			configuration.RB_InfillRotate = 0f;
			configuration.RB_RG_Enlarge = 9f;
			configuration.RB_Height = 0.25f;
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
			configuration.RS_Feed = 0.034f;
			configuration.RS_Speed = 4800;
			configuration.RS_Increment = 0.4f;
			configuration.RS_InfillRotate = 10f;
			configuration.RS_Enlarge = 5f;
			configuration.RS_Quantity = 3;
			// The BRM group has its own feed, speed, increment, offset and quantity. Its increment
			// of 0.4 equals NozzleDiameter, which is set at the end.
			configuration.BRM_Feed = 0.05f;
			configuration.BRM_Speed = 3600;
			configuration.BRM_Increment = 0.4f;
			configuration.BRM_Offset = 0.25f;
			configuration.BRM_Quantity = 3;
			// R_Forward (0.88) exceeds R_Back (0.8) by 0.08 at the same speed of 2200, and
			// R_ForwardWasteTower repeats 0.88. Every support-specific R_ value is 0, including
			// both support speeds.
			configuration.R_IdleMoveSpeed = 12000;
			configuration.R_MinLength = 2f;
			configuration.R_ForceRetractionOnLayerChange = true;
			configuration.R_Back = 0.8f;
			configuration.R_BackSpeed = 2200;
			configuration.R_Forward = 0.88f;
			configuration.R_ForwardSpeed = 2200;
			configuration.R_BackSupport = 0f;
			configuration.R_BackSupportSpeed = 0;
			configuration.R_ForwardSupport = 0f;
			configuration.R_ForwardSupportSpeed = 0;
			configuration.R_ForwardWasteTower = 0.88f;
			configuration.R_ForwardSupportWasteTower = 0f;
			configuration.R_LongJump = 0f;
			configuration.R_LongJumpAdd = 0f;
			configuration.R_ForwardIdle = 0f;
			// R_LiftZMinLength (2) equals R_MinLength, set above. Changing one without the other
			// makes the two thresholds diverge.
			configuration.R_LiftZEnable = true;
			configuration.R_LiftZMinLength = 2f;
			configuration.R_LiftZHeight = 0.2f;
			configuration.R_JumpLiftZ = 0f;
			// CutContour and CutContourStart are both 0.24, as are the two support values. The
			// second-contour pair uses 0.08, one third of that. Entrance and exit lengths are 0.3
			// with feeds of 0.
			configuration.SeamZigZag = 0.25f;
			configuration.ContourEntranceLength = 0.3f;
			configuration.ContourEntranceFeed = 0f;
			configuration.ContourExitLength = 0.3f;
			configuration.ContourExitFeed = 0f;
			configuration.CutContour = 0.24f;
			configuration.CutContourStart = 0.24f;
			configuration.CutContourSecond = 0.08f;
			configuration.CutContourSecondStart = 0.08f;
			configuration.CutContourSupport = 0.24f;
			configuration.CutContourSupportStart = 0.24f;
			configuration.SeamAvoidOverhangsShift = 0.085f;
			configuration.CutInfillPushContoursEnabled = false;
			// All five ES_ExtruderNr values are 0, so model, support and each raft part name the
			// same extruder index. ES_CoolingTower is false, yet the waste-tower size, centre,
			// offset, speeds and feeds are still assigned.
			configuration.ES_ExtruderNrModel = 0;
			configuration.ES_ExtruderNrSupport = 0;
			configuration.ES_ExtruderNrRaftLastGrid = 0;
			configuration.ES_ExtruderNrRaftSurface = 0;
			configuration.ES_ExtruderNrRaft = 0;
			configuration.ES_CoolingTower = false;
			configuration.ES_WasteTowerSizeX = 40f;
			configuration.ES_WasteTowerSizeY = 16f;
			configuration.ES_WasteTowerCenterX = 275f;
			configuration.ES_WasteTowerCenterY = 287f;
			configuration.ES_WasteTowerOffset = 0.44f;
			configuration.ES_WasteTowerSpeedModel = 2000;
			configuration.ES_WasteTowerSpeedSupport = 2000;
			configuration.ES_WasteTowerFeedModel = 0.0593f;
			configuration.ES_WasteTowerFeedSupport = 0.0593f;
			// SliceThickness (0.3) and NozzleDiameter (0.4) are assigned last. SliceThickness
			// equals ShiftToGenerateTop; nothing here ties the two, so editing one leaves the
			// other unchanged.
			configuration.SliceThickness = 0.3f;
			configuration.NozzleDiameter = 0.4f;
			// The caller receives the only reference; the factory keeps nothing, so the next call
			// starts from a fresh constructor state.
			return configuration;
		}

		/// <summary>
		/// Returns a new Configuration with every value equal to CreateStandardProfile21's except
		/// IV_InfillIncrement, which is 0 here instead of 1. Like that method, it builds a fresh
		/// instance per call and keeps no state.
		/// </summary>
		public static Melvidor.Configuration.Configuration CreateVariantProfile3() {
			Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();
			// The assignments follow the same order and values as CreateStandardProfile21, so the
			// two bodies can be compared line against line.
			configuration.InfillMinimalSegmentLength = 0.05f;
			configuration.InfillMinimalSnakeLength = 0.2f;
			configuration.SimplifyPolygonModel = 0.00625f;
			configuration.SimplifyPolygonSupport = 0.0625f;
			configuration.LayerMinTimeInfillSlow = 10;
			configuration.PolygonMinTimeContourSlow = 3f;
			configuration.PolygonContourSlowRatio = 0.8f;
			configuration.MinSpeedLimit = 300;
			configuration.ShiftToGenerateTop = 0.3f;
			configuration.ShiftToGenerateBottom = 0.08f;
			configuration.ShiftToGenerateBottomDef = 0.3f;
			configuration.AvoidHoles = 0f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.LinearAdvanceKFactorModel = 0f;
			configuration.LinearAdvanceKFactorSupport = 0f;
			configuration.MinContoursSegmentLength = 0.4f;
			configuration.MinContoursSegmentFeedRatio = 1f;
			configuration.ModelAutoScaleFactorX = 100f;
			configuration.ModelAutoScaleFactorY = 100f;
			configuration.ModelAutoScaleFactorZ = 100f;
			// The temperatures, fan speeds and autofan timings repeat the standard profile. The
			// two profiles therefore cannot be told apart by thermal or cooling settings.
			configuration.TempExtruder = 250;
			configuration.SupportTempExtruder = 0;
			configuration.TempBed = 80;
			configuration.AutofanMinTime = 10f;
			configuration.AutofanMinTimeSpeed = 100;
			configuration.AutofanMaxTime = 45f;
			configuration.AutofanMaxTimeSpeed = 100;
			configuration.AutofanFixedEnabled = false;
			configuration.AutofanFixedSpeed = 100f;
			configuration.FiltrationFanSpeed = 0f;
			configuration.VDB_FanSpeed = 0;
			configuration.VDT_FanSpeed = 100;
			configuration.VT_FanSpeed = 100;
			configuration.VB_FanSpeed = 100;
			configuration.FL_FanSpeed = 100;
			configuration.SG_SS_FanSpeed = 100;
			configuration.BR_FanSpeed = 100;
			configuration.Raft_FanSpeed = 0;
			configuration.SL_ContourQuantity = 3;
			configuration.SL_PrintContoursFromOutside = true;
			configuration.SL_ContourFeed = 0.0593f;
			configuration.SL_ContourSpeed = 1000;
			configuration.SL_ContourOffset = 0.22f;
			configuration.ShrinkageCompensation = 0.22f;
			configuration.SL_InnerContourFeed = 0.0553f;
			configuration.SL_InnerContourSpeed = 1000;
			configuration.SL_InnerContourOffset = 0.44f;
			configuration.SL_OverhangingContourShift = 0.22f;
			configuration.SL_OverhangingContoursFeedRatio = 1.1f;
			configuration.SL_BottomContourShift = 0.88f;
			configuration.SL_BottomContourFeedRatio = 1.15f;
			configuration.NozzleOffsetHole = 0.28f;
			configuration.VDB_InfillFeed = 0.0768f;
			configuration.VDB_InfillSpeed = 3600;
			configuration.VDB_InfillIncrement = 0.55f;
			configuration.VDB_InfillOffset = 0.18f;
			configuration.VDB_InfillRotate = 45f;
			configuration.VDB_InfillConnectors = true;
			configuration.VDB_PrintContour = true;
			configuration.VDB_ContourFeed = 0.0768f;
			configuration.VDB_ContourSpeed = 3600;
			configuration.VDB_ContourOffset = 0.25f;
			configuration.VDB_Enlarge = 2f;
			configuration.VDT_InfillFeed = 0.0768f;
			configuration.VDT_InfillSpeed = 3400;
			configuration.VDT_InfillIncrement = 0.8f;
			configuration.VDT_InfillOffset = 0.14f;
			configuration.VDT_InfillRotate = 45f;
			configuration.VDT_InfillConnectors = true;
			configuration.VT_InfillFeed = 0.0479f;
			configuration.VT_InfillSpeed = 2000;
			configuration.VT_InfillIncrement = 0.4f;
			configuration.VT_InfillOffset = 0.12f;
			configuration.VT_InfillRotate = 45f;
			configuration.VT_InfillConnectors = true;
			configuration.VT_Enlarge = 2f;
			configuration.VT_Quantity = 6;
			configuration.VT_SurfaceQuantity = 3;
			configuration.VT_InfillSmallMinWidth = 0.099f;
			configuration.VT_InfillSmallMinLength = 1f;
			configuration.VB_InfillFeed = 0.0593f;
			configuration.VB_InfillSpeed = 1200;
			configuration.VB_InfillIncrement = 0.7f;
			configuration.VB_InfillOffset = 0f;
			configuration.VB_InfillRotate = 75f;
			configuration.VB_InfillConnectors = true;
			configuration.VB_Enlarge = 2f;
			configuration.VB_Quantity = 4;
			configuration.VB_SurfaceQuantity = 1;
			configuration.VS_Enable = true;
			configuration.VS_MinSmallWidth = 0.099f;
			configuration.VS_MinSmallFeed = 0.016f;
			configuration.VS_MaxSmallWidth = 0.88f;
			configuration.VS_MaxSmallFeed = 0.1017f;
			configuration.VS_MinOneLineWidth = 0.3f;
			configuration.VS_MinSnakeLength = 0.6f;
			configuration.VS_Old_Increment = 0.4f;
			configuration.VS_Old_Offset = 0.18f;
			configuration.VS_Old_MinSegmentLength = 0.2f;
			configuration.VS_Old_Feed = 0.0462f;
			configuration.VBS_MinSmallWidth = 0.099f;
			configuration.VBS_MinSmallFeed = 0.07f;
			configuration.VBS_MaxSmallWidth = 0.88f;
			configuration.VBS_MaxSmallFeed = 0.0718f;
			configuration.VTS_MinSmallWidth = 0.099f;
			configuration.VTS_MinSmallFeed = 0.013f;
			configuration.VTS_MaxSmallWidth = 0.88f;
			configuration.VTS_MaxSmallFeed = 0.1117f;
			configuration.IV_InfillFeed = 0.0718f;
			configuration.IV_InfillSpeed = 3600;
			// This 0 is the variant's only departure from the standard profile's 1. What the 0
			// causes is decided by whatever reads IV_InfillIncrement; the other IV values around
			// it are unchanged.
			configuration.IV_InfillIncrement = 0f;
			configuration.IV_InfillOffset = 0.18f;
			configuration.IV_InfillRotate = 45f;
			configuration.IV_InfillConnectors = true;
			configuration.IV_InfillStartAdd = 0f;
			configuration.IV_InfillEndAdd = 0f;
			// The first-layer, support and bridge blocks repeat the standard profile exactly,
			// including the FL and FLNR feeds.
			configuration.EnableFirstLayer = true;
			configuration.FL_ContourFeed = 0.0608f;
			configuration.FL_ContourSpeed = 900;
			configuration.FL_InnerContourOffset = 0.44f;
			configuration.FL_InfillFeed = 0.0518f;
			configuration.FL_InfillSpeed = 1200;
			configuration.FL_InfillIncrement = 0.57f;
			configuration.FL_InfillOffset = 0f;
			configuration.FL_SecondLayerLower = 0.075f;
			configuration.FL_SupportFeed = 0.0568f;
			configuration.FL_InfillIncrementSupportRatio = 1.5f;
			configuration.FL_ModelSpace = 0.2f;
			configuration.EnableFirstLayerNoRaft = true;
			configuration.FLNR_ContourFeed = 0.0487f;
			configuration.FLNR_ContourSpeed = 900;
			configuration.FLNR_InnerContourOffset = 0.44f;
			configuration.FLNR_InfillFeed = 0.0415f;
			configuration.FLNR_InfillSpeed = 1200;
			configuration.FLNR_InfillIncrement = 0.57f;
			configuration.FLNR_InfillOffset = 0.2f;
			configuration.FLNR_SupportFeed = 0.0341f;
			configuration.SB_Feed = 0.0419f;
			configuration.SB_Speed = 4800;
			configuration.SB_InfillIncrement = 3f;
			configuration.SB_InfillOffset = 0.5f;
			configuration.SB_InfillRotate = 165f;
			configuration.SB_PyramidArea = 20f;
			configuration.SB_PyramidAngle = 60f;
			configuration.SB_HorizontalSpace = 0.6f;
			configuration.SB_HorizontalSpaceOverhang = 0.25f;
			configuration.SB_VerticalSpaceTop = 1;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_DefaultAngle = 45f;
			configuration.SB_MinWidth = 0.8f;
			configuration.SB_MinArea = 1f;
			configuration.SB_MaxUnsupportedOverhangShift = 0.59f;
			configuration.SG_InfillFeed = 0.0668f;
			configuration.SG_InfillSpeed = 4800;
			configuration.SG_InfillIncrement = 0.72f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 75f;
			configuration.SG_EatSupportBase = 0.2f;
			configuration.SG_Quantity = 2;
			configuration.SS_InfillFeed = 0.0553f;
			configuration.SS_InfillSpeed = 2100;
			configuration.SS_InfillIncrement = 0.44f;
			configuration.SS_InfillOffset = 0f;
			configuration.SS_InfillRotate = 30f;
			configuration.SS_PrintContour = true;
			configuration.SS_ContourFeed = 0.0553f;
			configuration.SS_ContourSpeed = 2100;
			configuration.SS_ContourOffset = 0.2f;
			configuration.SS_ContourQuantity = 1;
			// This is the same double literal as in the standard profile. Keep the two equal when
			// editing, since every other shared value is.
			configuration.SS_ContourOffsetOverhang = 0.4399999976158142;
			configuration.SS_Enlarge = 2f;
			configuration.SS_Flood = 0.8f;
			configuration.SS_Quantity = 2;
			configuration.SS_SmallMinFeed = 0.01f;
			configuration.SS_SmallMaxFeed = 0.0553f;
			configuration.SS_SmallMinWidth = 0.149f;
			configuration.SS_SmallMaxWidth = 0.44f;
			configuration.SS_EatSupportBase = 0.2f;
			configuration.SS_EatSupportGrid = 0.2f;
			configuration.SS_AntiWarpingRing_Enable = false;
			configuration.SBT_Enabled = false;
			configuration.EnableBridge = true;
			configuration.BR_MaxLength = 31f;
			configuration.BR_InfillFeed = 0.0553f;
			configuration.BR_InfillSpeed = 600;
			configuration.BR_InfillIncrement = 0.38f;
			configuration.BR_Offset = 0.254f;
			configuration.BR_Enlarge = 0.4064f;
			configuration.BR_BridgeContourFeedRatio = 1f;
			configuration.BR_BridgeContourSpeed = 1000;
			configuration.BR_BridgeSmallFeedRatio = 1f;
			configuration.BR_BridgeSmallSpeed = 800;
			// Raft and brim values match the standard profile, including RB_RG_Enlarge of 9 and
			// the quantities of 1, 2, 2 and 3.
			configuration.EnableRaft = true;
			configuration.RaftBaseDoubleContour = true;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 900;
			configuration.RB_Increment = 4f;
			configuration.RB_Offsets = 1.3f;
			configuration.RB_InfillRotate = 0f;
			configuration.RB_RG_Enlarge = 9f;
			configuration.RB_Height = 0.25f;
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
			configuration.RS_Feed = 0.034f;
			configuration.RS_Speed = 4800;
			configuration.RS_Increment = 0.4f;
			configuration.RS_InfillRotate = 10f;
			configuration.RS_Enlarge = 5f;
			configuration.RS_Quantity = 3;
			configuration.BRM_Feed = 0.05f;
			configuration.BRM_Speed = 3600;
			configuration.BRM_Increment = 0.4f;
			configuration.BRM_Offset = 0.25f;
			configuration.BRM_Quantity = 3;
			// Retraction and lift settings are identical to the standard profile. The support
			// retraction values remain 0 here as well.
			configuration.R_IdleMoveSpeed = 12000;
			configuration.R_MinLength = 2f;
			configuration.R_ForceRetractionOnLayerChange = true;
			configuration.R_Back = 0.8f;
			configuration.R_BackSpeed = 2200;
			configuration.R_Forward = 0.88f;
			configuration.R_ForwardSpeed = 2200;
			configuration.R_BackSupport = 0f;
			configuration.R_BackSupportSpeed = 0;
			configuration.R_ForwardSupport = 0f;
			configuration.R_ForwardSupportSpeed = 0;
			configuration.R_ForwardWasteTower = 0.88f;
			configuration.R_ForwardSupportWasteTower = 0f;
			configuration.R_LongJump = 0f;
			configuration.R_LongJumpAdd = 0f;
			configuration.R_ForwardIdle = 0f;
			configuration.R_LiftZEnable = true;
			configuration.R_LiftZMinLength = 2f;
			configuration.R_LiftZHeight = 0.2f;
			configuration.R_JumpLiftZ = 0f;
			configuration.SeamZigZag = 0.25f;
			configuration.ContourEntranceLength = 0.3f;
			configuration.ContourEntranceFeed = 0f;
			configuration.ContourExitLength = 0.3f;
			configuration.ContourExitFeed = 0f;
			configuration.CutContour = 0.24f;
			configuration.CutContourStart = 0.24f;
			configuration.CutContourSecond = 0.08f;
			configuration.CutContourSecondStart = 0.08f;
			configuration.CutContourSupport = 0.24f;
			configuration.CutContourSupportStart = 0.24f;
			configuration.SeamAvoidOverhangsShift = 0.085f;
			configuration.CutInfillPushContoursEnabled = false;
			// The extruder selection and waste-tower values again match the standard profile, with
			// every extruder index 0 and the cooling tower off.
			configuration.ES_ExtruderNrModel = 0;
			configuration.ES_ExtruderNrSupport = 0;
			configuration.ES_ExtruderNrRaftLastGrid = 0;
			configuration.ES_ExtruderNrRaftSurface = 0;
			configuration.ES_ExtruderNrRaft = 0;
			configuration.ES_CoolingTower = false;
			configuration.ES_WasteTowerSizeX = 40f;
			configuration.ES_WasteTowerSizeY = 16f;
			configuration.ES_WasteTowerCenterX = 275f;
			configuration.ES_WasteTowerCenterY = 287f;
			configuration.ES_WasteTowerOffset = 0.44f;
			configuration.ES_WasteTowerSpeedModel = 2000;
			configuration.ES_WasteTowerSpeedSupport = 2000;
			configuration.ES_WasteTowerFeedModel = 0.0593f;
			configuration.ES_WasteTowerFeedSupport = 0.0593f;
			configuration.SliceThickness = 0.3f;
			configuration.NozzleDiameter = 0.4f;
			// As in the standard profile, the caller owns the returned object and no reference is
			// kept here.
			return configuration;
		}
	}
}
