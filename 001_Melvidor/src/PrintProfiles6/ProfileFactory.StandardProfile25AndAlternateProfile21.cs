/*
 * Builds two fixed print configurations, one per static method, each as a
 * Melvidor.Configuration.Configuration filled with literal values. Each method creates a new
 * Configuration, assigns a long run of properties one by one and returns it, so every call yields
 * a separate instance that the caller can change without affecting later results. The methods
 * share no state and need no call order. Checked setting by setting, the two assign identical
 * values except IV_InfillIncrement, which is 1 in CreateStandardProfile25 and 0 in
 * CreateAlternateProfile21. Any property neither method assigns keeps whatever the Configuration
 * constructor leaves in it.
 */
namespace PrintProfiles6
{
	public partial class ProfileFactory
	{

		/// <summary>
		/// Nothing is cached, so two calls return two distinct objects with equal settings, and
		/// editing one of them never alters the other.
		/// </summary>
		public static Melvidor.Configuration.Configuration CreateStandardProfile25()
		{
			// Starts from the parameterless constructor; each assignment below overwrites the
			// constructor's value, and properties skipped here keep that value.
			Melvidor.Configuration.Configuration obj = new Melvidor.Configuration.Configuration();
			obj.InfillMinimalSegmentLength = 0.05f;
			obj.InfillMinimalSnakeLength = 0.2f;
			// The support value is exactly ten times the model value (0.09375 against 0.009375).
			obj.SimplifyPolygonModel = 0.009375f;
			obj.SimplifyPolygonSupport = 0.09375f;
			obj.LayerMinTimeInfillSlow = 10;
			obj.PolygonMinTimeContourSlow = 3f;
			obj.PolygonContourSlowRatio = 0.8f;
			// 1200 also appears as RB_Speed further down, so this is not the lowest speed assigned
			// in the profile.
			obj.MinSpeedLimit = 1200;
			obj.ShiftToGenerateTop = 0.3f;
			obj.ShiftToGenerateBottom = 0.08f;
			obj.ShiftToGenerateBottomDef = 0.3f;
			obj.AvoidHoles = 0f;
			obj.AvoidHolesOffset = 0.4f;
			// Both factors are zero in this profile, and so are SupportTempExtruder, the support
			// retraction amounts and speeds, and the long-jump values set further down.
			obj.LinearAdvanceKFactorModel = 0f;
			obj.LinearAdvanceKFactorSupport = 0f;
			obj.MinContoursSegmentLength = 0.3f;
			obj.MinContoursSegmentFeedRatio = 1.1f;
			obj.ModelAutoScaleFactorX = 100f;
			obj.ModelAutoScaleFactorY = 100f;
			obj.ModelAutoScaleFactorZ = 100f;
			obj.TempExtruder = 275;
			obj.SupportTempExtruder = 0;
			obj.TempBed = 80;
			obj.AutofanMinTime = 15f;
			// The fan-speed properties take nullable ints, hence the new int?(...) wrapping; every
			// one of them, down to Raft_FanSpeed, gets a number and none is left null.
			obj.AutofanMinTimeSpeed = new int?(50);
			obj.AutofanMaxTime = 20f;
			obj.AutofanMaxTimeSpeed = new int?(20);
			obj.AutofanFixedEnabled = false;
			obj.AutofanFixedSpeed = 20f;
			obj.FiltrationFanSpeed = 0f;
			obj.VDB_FanSpeed = new int?(0);
			obj.VDT_FanSpeed = new int?(100);
			obj.VT_FanSpeed = new int?(100);
			obj.VB_FanSpeed = new int?(100);
			obj.FL_FanSpeed = new int?(100);
			obj.SG_SS_FanSpeed = new int?(100);
			obj.BR_FanSpeed = new int?(100);
			obj.Raft_FanSpeed = new int?(0);
			obj.SL_ContourQuantity = 3;
			obj.SL_PrintContoursFromOutside = true;
			// The same 0.0553 is reused for both waste-tower feeds near the end of the method.
			obj.SL_ContourFeed = 0.0553f;
			obj.SL_ContourSpeed = 1500;
			obj.SL_ContourOffset = 0.22f;
			// ShrinkageCompensation shares 0.22 with SL_ContourOffset and
			// SL_OverhangingContourShift; SL_InnerContourOffset is twice that (0.44), and
			// SL_BottomContourShift is four times it (0.88).
			obj.ShrinkageCompensation = 0.22f;
			obj.SL_InnerContourFeed = 0.0533f;
			obj.SL_InnerContourSpeed = 1800;
			obj.SL_InnerContourOffset = 0.44f;
			obj.SL_OverhangingContourShift = 0.22f;
			obj.SL_OverhangingContoursFeedRatio = 1.33f;
			obj.SL_BottomContourShift = 0.88f;
			obj.SL_BottomContourFeedRatio = 1.3f;
			obj.NozzleOffsetHole = 0.25f;
			// 0.0718 recurs as the VDB contour feed and the VDT, IV and SG infill feeds, so a
			// change meant for all of them has to be made at each assignment.
			obj.VDB_InfillFeed = 0.0718f;
			obj.VDB_InfillSpeed = 4800;
			obj.VDB_InfillIncrement = 0.52f;
			obj.VDB_InfillOffset = 0.2f;
			obj.VDB_InfillRotate = 45f;
			obj.VDB_InfillConnectors = true;
			obj.VDB_PrintContour = true;
			obj.VDB_ContourFeed = 0.0718f;
			obj.VDB_ContourSpeed = 3600;
			obj.VDB_ContourOffset = 0.25f;
			obj.VDB_Enlarge = 2f;
			obj.VDT_InfillFeed = 0.0718f;
			obj.VDT_InfillSpeed = 3600;
			obj.VDT_InfillIncrement = 0.8f;
			obj.VDT_InfillOffset = 0.2f;
			obj.VDT_InfillRotate = 45f;
			obj.VDT_InfillConnectors = true;
			obj.VT_InfillFeed = 0.0493f;
			obj.VT_InfillSpeed = 3300;
			obj.VT_InfillIncrement = 0.4f;
			obj.VT_InfillOffset = 0.092f;
			obj.VT_InfillRotate = 45f;
			obj.VT_InfillConnectors = true;
			obj.VT_Enlarge = 2f;
			obj.VT_Quantity = 4;
			obj.VT_SurfaceQuantity = 2;
			obj.VT_InfillSmallMinWidth = 0.099f;
			obj.VT_InfillSmallMinLength = 1f;
			obj.VB_InfillFeed = 0.0543f;
			obj.VB_InfillSpeed = 2400;
			obj.VB_InfillIncrement = 0.6f;
			obj.VB_InfillOffset = 0f;
			obj.VB_InfillRotate = 75f;
			obj.VB_InfillConnectors = true;
			obj.VB_Enlarge = 2f;
			obj.VB_Quantity = 3;
			// The unsigned literal 1u is used here, while VT_SurfaceQuantity above takes a plain
			// int literal.
			obj.VB_SurfaceQuantity = 1u;
			obj.VS_Enable = true;
			obj.VS_MinSmallWidth = 0.099f;
			obj.VS_MinSmallFeed = 0.012f;
			obj.VS_MaxSmallWidth = 0.88f;
			// The VS, VBS and VTS groups share the same small-width bounds (0.099 and 0.88) and
			// differ only in their feeds: minimums 0.012, 0.04 and 0.01, maximums 0.1067, 0.1017
			// and 0.1217.
			obj.VS_MaxSmallFeed = 0.1067f;
			obj.VS_MinOneLineWidth = 0.3f;
			obj.VS_MinSnakeLength = 0.6f;
			obj.VS_Old_Increment = 0.4f;
			obj.VS_Old_Offset = 0.18f;
			obj.VS_Old_MinSegmentLength = 0.2f;
			obj.VS_Old_Feed = 0.0485f;
			obj.VBS_MinSmallWidth = 0.099f;
			obj.VBS_MinSmallFeed = 0.04f;
			obj.VBS_MaxSmallWidth = 0.88f;
			obj.VBS_MaxSmallFeed = 0.1017f;
			obj.VTS_MinSmallWidth = 0.099f;
			obj.VTS_MinSmallFeed = 0.01f;
			obj.VTS_MaxSmallWidth = 0.88f;
			obj.VTS_MaxSmallFeed = 0.1217f;
			obj.IV_InfillFeed = 0.0718f;
			obj.IV_InfillSpeed = 5400;
			// This is the one assignment where the two profiles differ: 1 here, 0 in
			// CreateAlternateProfile21.
			obj.IV_InfillIncrement = 1f;
			obj.IV_InfillOffset = 0.16f;
			obj.IV_InfillRotate = 45f;
			obj.IV_InfillConnectors = true;
			obj.IV_InfillStartAdd = 0f;
			obj.IV_InfillEndAdd = 0f;
			obj.EnableFirstLayer = true;
			obj.FL_ContourFeed = 0.0738f;
			obj.FL_ContourSpeed = 2400;
			obj.FL_InnerContourOffset = 0.44f;
			obj.FL_InfillFeed = 0.0633f;
			obj.FL_InfillSpeed = 2700;
			obj.FL_InfillIncrement = 0.62f;
			obj.FL_InfillOffset = 0f;
			obj.FL_SecondLayerLower = 0.075f;
			obj.FL_SupportFeed = 0.0818f;
			obj.FL_InfillIncrementSupportRatio = 1.5f;
			obj.FL_ModelSpace = 0.28f;
			// Both first-layer groups are enabled and filled in: the FL values and the FLNR values
			// that follow.
			obj.EnableFirstLayerNoRaft = true;
			obj.FLNR_ContourFeed = 0.059f;
			obj.FLNR_ContourSpeed = 2400;
			obj.FLNR_InnerContourOffset = 0.44f;
			obj.FLNR_InfillFeed = 0.0507f;
			obj.FLNR_InfillSpeed = 2700;
			obj.FLNR_InfillIncrement = 0.62f;
			obj.FLNR_InfillOffset = 0.2f;
			obj.FLNR_SupportFeed = 0.0491f;
			obj.SB_Feed = 0.0419f;
			obj.SB_Speed = 6000;
			obj.SB_InfillIncrement = 3.5f;
			obj.SB_InfillOffset = 0.5f;
			// The rotation values in this profile run from 0 (RB) through 10 (RS), 30 (SS), 45
			// (VDB, VDT, VT, IV), 75 (VB, SG) and 90 (RG) up to this 165.
			obj.SB_InfillRotate = 165f;
			obj.SB_PyramidArea = 20f;
			obj.SB_PyramidAngle = 60f;
			obj.SB_HorizontalSpace = 0.6f;
			obj.SB_HorizontalSpaceOverhang = 0.16f;
			// The two vertical-space values are int literals, while the horizontal spaces above
			// are floats.
			obj.SB_VerticalSpaceTop = 1;
			obj.SB_VerticalSpaceBottom = 0;
			obj.SB_DefaultAngle = 45f;
			obj.SB_MinWidth = 0.8f;
			obj.SB_MinArea = 1f;
			obj.SB_MaxUnsupportedOverhangShift = 0.59f;
			obj.SG_InfillFeed = 0.0718f;
			obj.SG_InfillSpeed = 6000;
			obj.SG_InfillIncrement = 0.768f;
			obj.SG_InfillOffset = 0.2f;
			obj.SG_InfillRotate = 75f;
			obj.SG_EatSupportBase = 0.2f;
			obj.SG_Quantity = 1;
			obj.SS_InfillFeed = 0.0528f;
			obj.SS_InfillSpeed = 3300;
			obj.SS_InfillIncrement = 0.44f;
			obj.SS_InfillOffset = 0f;
			obj.SS_InfillRotate = 30f;
			obj.SS_PrintContour = true;
			obj.SS_ContourFeed = 0.0528f;
			obj.SS_ContourSpeed = 3300;
			obj.SS_ContourOffset = 0.2f;
			obj.SS_ContourQuantity = 1;
			obj.SS_ContourOffsetOverhang = 0.44f;
			obj.SS_Enlarge = 2f;
			obj.SS_Flood = 0.8f;
			obj.SS_Quantity = 2;
			obj.SS_SmallMinFeed = 0.01f;
			// The maximum small feed equals SS_InfillFeed and SS_ContourFeed (0.0528).
			obj.SS_SmallMaxFeed = 0.0528f;
			obj.SS_SmallMinWidth = 0.149f;
			obj.SS_SmallMaxWidth = 0.44f;
			obj.SS_EatSupportBase = 0.2f;
			// SG_EatSupportBase and both SS eat values share the same 0.2.
			obj.SS_EatSupportGrid = 0.2f;
			obj.SS_AntiWarpingRing_Enable = false;
			obj.SBT_Enabled = false;
			obj.EnableBridge = true;
			obj.BR_MaxLength = 31f;
			obj.BR_InfillFeed = 0.0533f;
			obj.BR_InfillSpeed = 600;
			obj.BR_InfillIncrement = 0.39f;
			obj.BR_Offset = 0.246f;
			// 0.3936 is exactly 1.6 times BR_Offset (0.246 × 1.6).
			obj.BR_Enlarge = 0.3936f;
			obj.BR_BridgeContourFeedRatio = 1f;
			obj.BR_BridgeContourSpeed = 1500;
			obj.BR_BridgeSmallFeedRatio = 1f;
			obj.BR_BridgeSmallSpeed = 4000;
			// Raft settings are filled in with EnableRaft true, alongside the first-layer no-raft
			// group enabled above.
			obj.EnableRaft = true;
			obj.RaftBaseDoubleContour = true;
			obj.RB_Feed = 0.32f;
			obj.RB_Speed = 1200;
			obj.RB_Increment = 4f;
			obj.RB_Offsets = 1.3f;
			obj.RB_InfillRotate = 0f;
			obj.RB_RG_Enlarge = 5f;
			obj.RB_Height = 0.33f;
			obj.RB_CleaningLineLength = 60f;
			obj.RB_RaftDefaultHeight = 0.2f;
			obj.R2_Feed = 0.07f;
			obj.R2_Speed = 6000;
			obj.R2_Quantity = 1;
			obj.RG_Feed = 0.05f;
			obj.RG_Speed = 5400;
			obj.RG_Increment = 1f;
			obj.RG_InfillRotate = 90f;
			obj.RG_Quantity = 1;
			obj.RS_Feed = 0.034f;
			obj.RS_Speed = 6000;
			obj.RS_Increment = 0.4f;
			obj.RS_InfillRotate = 10f;
			obj.RS_Enlarge = 5f;
			obj.RS_Quantity = 2;
			obj.BRM_Feed = 0.05f;
			obj.BRM_Speed = 4800;
			obj.BRM_Increment = 0.4f;
			obj.BRM_Offset = 0.25f;
			obj.BRM_Quantity = 2;
			obj.R_IdleMoveSpeed = 12000;
			obj.R_MinLength = 2f;
			obj.R_ForceRetractionOnLayerChange = true;
			obj.R_Back = 0.8f;
			obj.R_BackSpeed = 4800;
			// The forward amount exceeds the back amount by 0.03 (0.83 against 0.8), and
			// R_ForwardWasteTower below repeats the 0.83.
			obj.R_Forward = 0.83f;
			obj.R_ForwardSpeed = 4800;
			obj.R_BackSupport = 0f;
			obj.R_BackSupportSpeed = 0;
			obj.R_ForwardSupport = 0f;
			obj.R_ForwardSupportSpeed = 0;
			obj.R_ForwardWasteTower = 0.83f;
			obj.R_ForwardSupportWasteTower = 0f;
			obj.R_LongJump = 0f;
			obj.R_LongJumpAdd = 0f;
			obj.R_ForwardIdle = 0f;
			obj.R_LiftZEnable = true;
			obj.R_LiftZMinLength = 5f;
			obj.R_LiftZHeight = 0.2f;
			obj.R_JumpLiftZ = 0f;
			obj.SeamZigZag = 0.25f;
			obj.ContourEntranceLength = 0.3f;
			obj.ContourEntranceFeed = 0f;
			obj.ContourExitLength = 0.3f;
			obj.ContourExitFeed = 0f;
			// The cut values form pairs: CutContour and CutContourStart share 0.16, while the
			// second and support pairs each share 0.08, half of it.
			obj.CutContour = 0.16f;
			obj.CutContourStart = 0.16f;
			obj.CutContourSecond = 0.08f;
			obj.CutContourSecondStart = 0.08f;
			obj.CutContourSupport = 0.08f;
			obj.CutContourSupportStart = 0.08f;
			obj.SeamAvoidOverhangsShift = 0.085f;
			obj.CutInfillPushContoursEnabled = false;
			// All five extruder-number settings are 0, so every role gets the same extruder index.
			obj.ES_ExtruderNrModel = 0;
			obj.ES_ExtruderNrSupport = 0;
			obj.ES_ExtruderNrRaftLastGrid = 0;
			obj.ES_ExtruderNrRaftSurface = 0;
			obj.ES_ExtruderNrRaft = 0;
			obj.ES_CoolingTower = false;
			obj.ES_WasteTowerSizeX = 40f;
			obj.ES_WasteTowerSizeY = 16f;
			obj.ES_WasteTowerCenterX = 175f;
			obj.ES_WasteTowerCenterY = 187f;
			obj.ES_WasteTowerOffset = 0.44f;
			obj.ES_WasteTowerSpeedModel = 2000;
			obj.ES_WasteTowerSpeedSupport = 2000;
			obj.ES_WasteTowerFeedModel = 0.0553f;
			obj.ES_WasteTowerFeedSupport = 0.0553f;
			obj.SliceThickness = 0.3f;
			obj.NozzleDiameter = 0.4f;
			// Hands the populated instance to the caller, which holds the only reference to it.
			return obj;
		}

		/// <summary>
		/// Assigns the same properties in the same order as CreateStandardProfile25 and matches it
		/// value for value except IV_InfillIncrement; keeping that relationship means copying any
		/// other edit into both methods.
		/// </summary>
		public static Melvidor.Configuration.Configuration CreateAlternateProfile21()
		{
			// As in the standard profile, a new instance is created on each call and its
			// constructor values are overwritten by the literals below.
			Melvidor.Configuration.Configuration obj = new Melvidor.Configuration.Configuration();
			obj.InfillMinimalSegmentLength = 0.05f;
			obj.InfillMinimalSnakeLength = 0.2f;
			obj.SimplifyPolygonModel = 0.009375f;
			obj.SimplifyPolygonSupport = 0.09375f;
			obj.LayerMinTimeInfillSlow = 10;
			obj.PolygonMinTimeContourSlow = 3f;
			obj.PolygonContourSlowRatio = 0.8f;
			obj.MinSpeedLimit = 1200;
			obj.ShiftToGenerateTop = 0.3f;
			obj.ShiftToGenerateBottom = 0.08f;
			obj.ShiftToGenerateBottomDef = 0.3f;
			obj.AvoidHoles = 0f;
			obj.AvoidHolesOffset = 0.4f;
			obj.LinearAdvanceKFactorModel = 0f;
			obj.LinearAdvanceKFactorSupport = 0f;
			obj.MinContoursSegmentLength = 0.3f;
			obj.MinContoursSegmentFeedRatio = 1.1f;
			obj.ModelAutoScaleFactorX = 100f;
			obj.ModelAutoScaleFactorY = 100f;
			obj.ModelAutoScaleFactorZ = 100f;
			obj.TempExtruder = 275;
			obj.SupportTempExtruder = 0;
			obj.TempBed = 80;
			obj.AutofanMinTime = 15f;
			// Like the standard profile, every fan speed in this method is a wrapped int?, and
			// none is null.
			obj.AutofanMinTimeSpeed = new int?(50);
			obj.AutofanMaxTime = 20f;
			obj.AutofanMaxTimeSpeed = new int?(20);
			obj.AutofanFixedEnabled = false;
			obj.AutofanFixedSpeed = 20f;
			obj.FiltrationFanSpeed = 0f;
			obj.VDB_FanSpeed = new int?(0);
			obj.VDT_FanSpeed = new int?(100);
			obj.VT_FanSpeed = new int?(100);
			obj.VB_FanSpeed = new int?(100);
			obj.FL_FanSpeed = new int?(100);
			obj.SG_SS_FanSpeed = new int?(100);
			obj.BR_FanSpeed = new int?(100);
			obj.Raft_FanSpeed = new int?(0);
			obj.SL_ContourQuantity = 3;
			obj.SL_PrintContoursFromOutside = true;
			obj.SL_ContourFeed = 0.0553f;
			obj.SL_ContourSpeed = 1500;
			obj.SL_ContourOffset = 0.22f;
			obj.ShrinkageCompensation = 0.22f;
			obj.SL_InnerContourFeed = 0.0533f;
			obj.SL_InnerContourSpeed = 1800;
			obj.SL_InnerContourOffset = 0.44f;
			obj.SL_OverhangingContourShift = 0.22f;
			obj.SL_OverhangingContoursFeedRatio = 1.33f;
			obj.SL_BottomContourShift = 0.88f;
			obj.SL_BottomContourFeedRatio = 1.3f;
			obj.NozzleOffsetHole = 0.25f;
			obj.VDB_InfillFeed = 0.0718f;
			obj.VDB_InfillSpeed = 4800;
			obj.VDB_InfillIncrement = 0.52f;
			obj.VDB_InfillOffset = 0.2f;
			obj.VDB_InfillRotate = 45f;
			obj.VDB_InfillConnectors = true;
			obj.VDB_PrintContour = true;
			obj.VDB_ContourFeed = 0.0718f;
			obj.VDB_ContourSpeed = 3600;
			obj.VDB_ContourOffset = 0.25f;
			obj.VDB_Enlarge = 2f;
			obj.VDT_InfillFeed = 0.0718f;
			obj.VDT_InfillSpeed = 3600;
			obj.VDT_InfillIncrement = 0.8f;
			obj.VDT_InfillOffset = 0.2f;
			obj.VDT_InfillRotate = 45f;
			obj.VDT_InfillConnectors = true;
			obj.VT_InfillFeed = 0.0493f;
			obj.VT_InfillSpeed = 3300;
			obj.VT_InfillIncrement = 0.4f;
			obj.VT_InfillOffset = 0.092f;
			obj.VT_InfillRotate = 45f;
			obj.VT_InfillConnectors = true;
			obj.VT_Enlarge = 2f;
			obj.VT_Quantity = 4;
			obj.VT_SurfaceQuantity = 2;
			obj.VT_InfillSmallMinWidth = 0.099f;
			obj.VT_InfillSmallMinLength = 1f;
			obj.VB_InfillFeed = 0.0543f;
			obj.VB_InfillSpeed = 2400;
			obj.VB_InfillIncrement = 0.6f;
			obj.VB_InfillOffset = 0f;
			obj.VB_InfillRotate = 75f;
			obj.VB_InfillConnectors = true;
			obj.VB_Enlarge = 2f;
			obj.VB_Quantity = 3;
			// The unsigned literal matches the one in CreateStandardProfile25.
			obj.VB_SurfaceQuantity = 1u;
			obj.VS_Enable = true;
			obj.VS_MinSmallWidth = 0.099f;
			obj.VS_MinSmallFeed = 0.012f;
			obj.VS_MaxSmallWidth = 0.88f;
			obj.VS_MaxSmallFeed = 0.1067f;
			obj.VS_MinOneLineWidth = 0.3f;
			obj.VS_MinSnakeLength = 0.6f;
			obj.VS_Old_Increment = 0.4f;
			obj.VS_Old_Offset = 0.18f;
			obj.VS_Old_MinSegmentLength = 0.2f;
			obj.VS_Old_Feed = 0.0485f;
			obj.VBS_MinSmallWidth = 0.099f;
			obj.VBS_MinSmallFeed = 0.04f;
			obj.VBS_MaxSmallWidth = 0.88f;
			obj.VBS_MaxSmallFeed = 0.1017f;
			obj.VTS_MinSmallWidth = 0.099f;
			obj.VTS_MinSmallFeed = 0.01f;
			obj.VTS_MaxSmallWidth = 0.88f;
			obj.VTS_MaxSmallFeed = 0.1217f;
			obj.IV_InfillFeed = 0.0718f;
			obj.IV_InfillSpeed = 5400;
			// Zero here where the standard profile assigns 1; every other IV value, and every
			// other setting, matches that profile.
			obj.IV_InfillIncrement = 0f;
			obj.IV_InfillOffset = 0.16f;
			obj.IV_InfillRotate = 45f;
			obj.IV_InfillConnectors = true;
			obj.IV_InfillStartAdd = 0f;
			obj.IV_InfillEndAdd = 0f;
			obj.EnableFirstLayer = true;
			obj.FL_ContourFeed = 0.0738f;
			obj.FL_ContourSpeed = 2400;
			obj.FL_InnerContourOffset = 0.44f;
			obj.FL_InfillFeed = 0.0633f;
			obj.FL_InfillSpeed = 2700;
			obj.FL_InfillIncrement = 0.62f;
			obj.FL_InfillOffset = 0f;
			obj.FL_SecondLayerLower = 0.075f;
			obj.FL_SupportFeed = 0.0818f;
			obj.FL_InfillIncrementSupportRatio = 1.5f;
			obj.FL_ModelSpace = 0.28f;
			obj.EnableFirstLayerNoRaft = true;
			obj.FLNR_ContourFeed = 0.059f;
			obj.FLNR_ContourSpeed = 2400;
			obj.FLNR_InnerContourOffset = 0.44f;
			obj.FLNR_InfillFeed = 0.0507f;
			obj.FLNR_InfillSpeed = 2700;
			obj.FLNR_InfillIncrement = 0.62f;
			obj.FLNR_InfillOffset = 0.2f;
			obj.FLNR_SupportFeed = 0.0491f;
			obj.SB_Feed = 0.0419f;
			obj.SB_Speed = 6000;
			obj.SB_InfillIncrement = 3.5f;
			obj.SB_InfillOffset = 0.5f;
			obj.SB_InfillRotate = 165f;
			obj.SB_PyramidArea = 20f;
			obj.SB_PyramidAngle = 60f;
			obj.SB_HorizontalSpace = 0.6f;
			obj.SB_HorizontalSpaceOverhang = 0.16f;
			obj.SB_VerticalSpaceTop = 1;
			obj.SB_VerticalSpaceBottom = 0;
			obj.SB_DefaultAngle = 45f;
			obj.SB_MinWidth = 0.8f;
			obj.SB_MinArea = 1f;
			obj.SB_MaxUnsupportedOverhangShift = 0.59f;
			obj.SG_InfillFeed = 0.0718f;
			obj.SG_InfillSpeed = 6000;
			obj.SG_InfillIncrement = 0.768f;
			obj.SG_InfillOffset = 0.2f;
			obj.SG_InfillRotate = 75f;
			obj.SG_EatSupportBase = 0.2f;
			obj.SG_Quantity = 1;
			obj.SS_InfillFeed = 0.0528f;
			obj.SS_InfillSpeed = 3300;
			obj.SS_InfillIncrement = 0.44f;
			obj.SS_InfillOffset = 0f;
			obj.SS_InfillRotate = 30f;
			obj.SS_PrintContour = true;
			obj.SS_ContourFeed = 0.0528f;
			obj.SS_ContourSpeed = 3300;
			obj.SS_ContourOffset = 0.2f;
			obj.SS_ContourQuantity = 1;
			obj.SS_ContourOffsetOverhang = 0.44f;
			obj.SS_Enlarge = 2f;
			obj.SS_Flood = 0.8f;
			obj.SS_Quantity = 2;
			obj.SS_SmallMinFeed = 0.01f;
			obj.SS_SmallMaxFeed = 0.0528f;
			obj.SS_SmallMinWidth = 0.149f;
			obj.SS_SmallMaxWidth = 0.44f;
			obj.SS_EatSupportBase = 0.2f;
			obj.SS_EatSupportGrid = 0.2f;
			obj.SS_AntiWarpingRing_Enable = false;
			obj.SBT_Enabled = false;
			obj.EnableBridge = true;
			// The bridge values, including BR_Enlarge at 1.6 times BR_Offset, are the same as in
			// the standard profile.
			obj.BR_MaxLength = 31f;
			obj.BR_InfillFeed = 0.0533f;
			obj.BR_InfillSpeed = 600;
			obj.BR_InfillIncrement = 0.39f;
			obj.BR_Offset = 0.246f;
			obj.BR_Enlarge = 0.3936f;
			obj.BR_BridgeContourFeedRatio = 1f;
			obj.BR_BridgeContourSpeed = 1500;
			obj.BR_BridgeSmallFeedRatio = 1f;
			obj.BR_BridgeSmallSpeed = 4000;
			obj.EnableRaft = true;
			obj.RaftBaseDoubleContour = true;
			obj.RB_Feed = 0.32f;
			obj.RB_Speed = 1200;
			obj.RB_Increment = 4f;
			obj.RB_Offsets = 1.3f;
			obj.RB_InfillRotate = 0f;
			obj.RB_RG_Enlarge = 5f;
			obj.RB_Height = 0.33f;
			obj.RB_CleaningLineLength = 60f;
			obj.RB_RaftDefaultHeight = 0.2f;
			obj.R2_Feed = 0.07f;
			obj.R2_Speed = 6000;
			obj.R2_Quantity = 1;
			obj.RG_Feed = 0.05f;
			obj.RG_Speed = 5400;
			obj.RG_Increment = 1f;
			obj.RG_InfillRotate = 90f;
			obj.RG_Quantity = 1;
			obj.RS_Feed = 0.034f;
			obj.RS_Speed = 6000;
			obj.RS_Increment = 0.4f;
			obj.RS_InfillRotate = 10f;
			obj.RS_Enlarge = 5f;
			obj.RS_Quantity = 2;
			obj.BRM_Feed = 0.05f;
			obj.BRM_Speed = 4800;
			obj.BRM_Increment = 0.4f;
			obj.BRM_Offset = 0.25f;
			obj.BRM_Quantity = 2;
			obj.R_IdleMoveSpeed = 12000;
			obj.R_MinLength = 2f;
			obj.R_ForceRetractionOnLayerChange = true;
			// Retraction values match the standard profile: forward 0.83 against back 0.8, with
			// support retraction left at zero.
			obj.R_Back = 0.8f;
			obj.R_BackSpeed = 4800;
			obj.R_Forward = 0.83f;
			obj.R_ForwardSpeed = 4800;
			obj.R_BackSupport = 0f;
			obj.R_BackSupportSpeed = 0;
			obj.R_ForwardSupport = 0f;
			obj.R_ForwardSupportSpeed = 0;
			obj.R_ForwardWasteTower = 0.83f;
			obj.R_ForwardSupportWasteTower = 0f;
			obj.R_LongJump = 0f;
			obj.R_LongJumpAdd = 0f;
			obj.R_ForwardIdle = 0f;
			obj.R_LiftZEnable = true;
			obj.R_LiftZMinLength = 5f;
			obj.R_LiftZHeight = 0.2f;
			obj.R_JumpLiftZ = 0f;
			obj.SeamZigZag = 0.25f;
			obj.ContourEntranceLength = 0.3f;
			obj.ContourEntranceFeed = 0f;
			obj.ContourExitLength = 0.3f;
			obj.ContourExitFeed = 0f;
			obj.CutContour = 0.16f;
			obj.CutContourStart = 0.16f;
			obj.CutContourSecond = 0.08f;
			obj.CutContourSecondStart = 0.08f;
			obj.CutContourSupport = 0.08f;
			obj.CutContourSupportStart = 0.08f;
			obj.SeamAvoidOverhangsShift = 0.085f;
			obj.CutInfillPushContoursEnabled = false;
			// As in the standard profile, every extruder-number setting is 0.
			obj.ES_ExtruderNrModel = 0;
			obj.ES_ExtruderNrSupport = 0;
			obj.ES_ExtruderNrRaftLastGrid = 0;
			obj.ES_ExtruderNrRaftSurface = 0;
			obj.ES_ExtruderNrRaft = 0;
			obj.ES_CoolingTower = false;
			obj.ES_WasteTowerSizeX = 40f;
			obj.ES_WasteTowerSizeY = 16f;
			obj.ES_WasteTowerCenterX = 175f;
			obj.ES_WasteTowerCenterY = 187f;
			obj.ES_WasteTowerOffset = 0.44f;
			obj.ES_WasteTowerSpeedModel = 2000;
			obj.ES_WasteTowerSpeedSupport = 2000;
			obj.ES_WasteTowerFeedModel = 0.0553f;
			obj.ES_WasteTowerFeedSupport = 0.0553f;
			// SliceThickness 0.3 and NozzleDiameter 0.4 are the same as in the standard profile.
			obj.SliceThickness = 0.3f;
			obj.NozzleDiameter = 0.4f;
			// Returns a new, fully assigned instance that the caller owns.
			return obj;
		}
	}
}
