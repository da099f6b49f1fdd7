/*
 * Builds two fixed print-setting presets as new Configuration objects. Each static method creates
 * one instance, assigns a long run of literal values to its properties, and returns it. There is
 * no input, no shared state and no required call order. The two assignment lists match value for
 * value except IV_InfillIncrement, which is 1 in CreateDefaultProfile27 and 0 in
 * CreateZeroIncrementProfile4. Properties not assigned here keep whatever Configuration's own
 * initialisation gives them.
 */
using Melvidor.Configuration;

namespace PrintProfiles2
{
    public partial class PrintProfileFactory
    {
		/// <summary>
		/// Returns a freshly populated preset. Nothing in the body reads a property back, so every
		/// value here is a literal and none is derived from another. Changing one setting therefore
		/// never moves a related one; related values must be edited together by hand.
		/// </summary>
		public static Configuration CreateDefaultProfile27()
		{
			// A new object on every call means a caller can change the returned preset without
			// affecting later calls or the other factory method.
			Configuration configuration = new Configuration();
			configuration.InfillMinimalSegmentLength = 0.05f;
			configuration.InfillMinimalSnakeLength = 0.2f;
			// The support simplification value is exactly ten times the model one (0.009375 × 10 =
			// 0.09375). Keep that ratio in mind if either is retuned.
			configuration.SimplifyPolygonModel = 0.009375f;
			configuration.SimplifyPolygonSupport = 0.09375f;
			configuration.LayerMinTimeInfillSlow = 10;
			configuration.PolygonMinTimeContourSlow = 3f;
			configuration.PolygonContourSlowRatio = 0.8f;
			configuration.MinSpeedLimit = 1200;
			configuration.ShiftToGenerateTop = 0.3f;
			configuration.ShiftToGenerateBottom = 0.08f;
			configuration.ShiftToGenerateBottomDef = 0.2f;
			configuration.AvoidHoles = 0f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.LinearAdvanceKFactorModel = 0f;
			configuration.LinearAdvanceKFactorSupport = 0f;
			configuration.MinContoursSegmentLength = 0.4f;
			configuration.MinContoursSegmentFeedRatio = 1.21f;
			// All three axes get the same scale factor of 100. Changing only one of them makes the
			// preset scale unevenly across axes.
			configuration.ModelAutoScaleFactorX = 100f;
			configuration.ModelAutoScaleFactorY = 100f;
			configuration.ModelAutoScaleFactorZ = 100f;
			// The support extruder temperature is set explicitly to 0 rather than left unassigned.
			// Its value therefore does not depend on Configuration's defaults, while the main
			// extruder is set to 250 and the bed to 80.
			configuration.TempExtruder = 250;
			configuration.SupportTempExtruder = 0;
			configuration.TempBed = 80;
			// The autofan settings come as time/speed pairs: 10 goes with 100 and 45 goes with 40.
			// A fixed-speed flag is also enabled with speed 100, so edits to the pairs may not
			// show while that flag stays true.
			configuration.AutofanMinTime = 10f;
			// The speed properties are nullable ints. new int?(100) stores a value with HasValue
			// true, which differs from leaving the property null.
			configuration.AutofanMinTimeSpeed = new int?(100);
			configuration.AutofanMaxTime = 45f;
			configuration.AutofanMaxTimeSpeed = new int?(40);
			configuration.AutofanFixedEnabled = true;
			configuration.AutofanFixedSpeed = 100f;
			configuration.FiltrationFanSpeed = 0f;
			// Of the eight per-region fan speeds, VDB and Raft get 0 and the other six get 100.
			configuration.VDB_FanSpeed = new int?(0);
			configuration.VDT_FanSpeed = new int?(100);
			configuration.VT_FanSpeed = new int?(100);
			configuration.VB_FanSpeed = new int?(100);
			configuration.FL_FanSpeed = new int?(100);
			configuration.SG_SS_FanSpeed = new int?(100);
			configuration.BR_FanSpeed = new int?(100);
			configuration.Raft_FanSpeed = new int?(0);
			configuration.SL_ContourQuantity = 3;
			configuration.SL_PrintContoursFromOutside = true;
			// The outer contour offset 0.22 is half the inner contour offset 0.44. It also equals
			// ShrinkageCompensation just below, so retuning one of these three usually means
			// checking the others.
			configuration.SL_ContourFeed = 0.0216f;
			configuration.SL_ContourSpeed = 1500;
			configuration.SL_ContourOffset = 0.22f;
			configuration.ShrinkageCompensation = 0.22f;
			configuration.SL_InnerContourFeed = 0.0189f;
			configuration.SL_InnerContourSpeed = 1500;
			configuration.SL_InnerContourOffset = 0.44f;
			// The overhanging and bottom contour settings each pair a shift with a feed ratio
			// (0.15 with 0.97, 0.37 with 0.9). Keep each pair together when editing.
			configuration.SL_OverhangingContourShift = 0.15f;
			configuration.SL_OverhangingContoursFeedRatio = 0.97f;
			configuration.SL_BottomContourShift = 0.37f;
			configuration.SL_BottomContourFeedRatio = 0.9f;
			configuration.NozzleOffsetHole = 0.24f;
			// 0.0189 recurs as a feed in several blocks: SL inner contour, VDB infill and contour,
			// VT infill, SS infill and contour, and SS_SmallMaxFeed. Each is a separate literal,
			// so changing one leaves the rest untouched.
			configuration.VDB_InfillFeed = 0.0189f;
			configuration.VDB_InfillSpeed = 4800;
			configuration.VDB_InfillIncrement = 0.44f;
			configuration.VDB_InfillOffset = 0f;
			configuration.VDB_InfillRotate = 45f;
			configuration.VDB_InfillConnectors = true;
			configuration.VDB_PrintContour = true;
			configuration.VDB_ContourFeed = 0.0189f;
			configuration.VDB_ContourSpeed = 3600;
			configuration.VDB_ContourOffset = 0.238f;
			configuration.VDB_Enlarge = 2f;
			// The VDT block has no Enlarge, Quantity or contour settings, unlike the VT and VB
			// blocks that follow. Those properties keep Configuration's defaults.
			configuration.VDT_InfillFeed = 0.034f;
			configuration.VDT_InfillSpeed = 4200;
			configuration.VDT_InfillIncrement = 0.8f;
			configuration.VDT_InfillOffset = 0.14f;
			configuration.VDT_InfillRotate = 45f;
			configuration.VDT_InfillConnectors = true;
			configuration.VT_InfillFeed = 0.0189f;
			configuration.VT_InfillSpeed = 3600;
			configuration.VT_InfillIncrement = 0.44f;
			configuration.VT_InfillOffset = 0.0952f;
			configuration.VT_InfillRotate = 45f;
			configuration.VT_InfillConnectors = true;
			configuration.VT_Enlarge = 2f;
			// VT uses a quantity of 4 with a surface quantity of 2, while VB below uses 3 and 1.
			configuration.VT_Quantity = 4;
			configuration.VT_SurfaceQuantity = 2;
			configuration.VT_InfillSmallMinWidth = 0.099f;
			configuration.VT_InfillSmallMinLength = 1f;
			configuration.VB_InfillFeed = 0.0157f;
			configuration.VB_InfillSpeed = 2400;
			configuration.VB_InfillIncrement = 0.54f;
			configuration.VB_InfillOffset = 0f;
			configuration.VB_InfillRotate = 75f;
			configuration.VB_InfillConnectors = true;
			configuration.VB_Enlarge = 2f;
			configuration.VB_Quantity = 3;
			// The u suffix makes this literal a uint. The neighbouring quantities are plain int
			// literals, so the property types differ.
			configuration.VB_SurfaceQuantity = 1u;
			configuration.VS_Enable = true;
			// The VS, VBS and VTS groups share the same width bounds, 0.099 and 0.88. Only their
			// feed bounds differ between the groups.
			configuration.VS_MinSmallWidth = 0.099f;
			configuration.VS_MinSmallFeed = 0.0056f;
			configuration.VS_MaxSmallWidth = 0.88f;
			configuration.VS_MaxSmallFeed = 0.0424f;
			configuration.VS_MinOneLineWidth = 0.3f;
			configuration.VS_MinSnakeLength = 0.6f;
			// The VS_Old_ settings are assigned independently of the VS_ width and feed bounds
			// above. Nothing here links them.
			configuration.VS_Old_Increment = 0.4f;
			configuration.VS_Old_Offset = 0.18f;
			configuration.VS_Old_MinSegmentLength = 0.2f;
			configuration.VS_Old_Feed = 0.0193f;
			configuration.VBS_MinSmallWidth = 0.099f;
			configuration.VBS_MinSmallFeed = 0.07f;
			configuration.VBS_MaxSmallWidth = 0.88f;
			configuration.VBS_MaxSmallFeed = 0.0282f;
			configuration.VTS_MinSmallWidth = 0.099f;
			configuration.VTS_MinSmallFeed = 0.0056f;
			configuration.VTS_MaxSmallWidth = 0.88f;
			configuration.VTS_MaxSmallFeed = 0.0523f;
			configuration.IV_InfillFeed = 0.0257f;
			configuration.IV_InfillSpeed = 5400;
			// IV_InfillIncrement is 1 here. This is the one assignment that differs from
			// CreateZeroIncrementProfile4, which sets it to 0.
			configuration.IV_InfillIncrement = 1f;
			configuration.IV_InfillOffset = 0.17f;
			configuration.IV_InfillRotate = 45f;
			configuration.IV_InfillConnectors = true;
			configuration.IV_InfillStartAdd = 0f;
			configuration.IV_InfillEndAdd = 0f;
			// Both first-layer variants are enabled, and the FL and FLNR blocks are parallel. FLNR
			// uses lower feeds (0.0131 against 0.0164) and an infill offset of 0.2 instead of 0.
			configuration.EnableFirstLayer = true;
			configuration.FL_ContourFeed = 0.0164f;
			configuration.FL_ContourSpeed = 2400;
			configuration.FL_InnerContourOffset = 0.44f;
			configuration.FL_InfillFeed = 0.0164f;
			configuration.FL_InfillSpeed = 2400;
			configuration.FL_InfillIncrement = 0.6f;
			configuration.FL_InfillOffset = 0f;
			// 0.025 is a quarter of the SliceThickness of 0.1 assigned at the end. The two are not
			// linked, so changing the slice thickness leaves this value as is.
			configuration.FL_SecondLayerLower = 0.025f;
			configuration.FL_SupportFeed = 0.0157f;
			configuration.FL_InfillIncrementSupportRatio = 1.75f;
			configuration.FL_ModelSpace = 0.1f;
			configuration.EnableFirstLayerNoRaft = true;
			configuration.FLNR_ContourFeed = 0.0131f;
			configuration.FLNR_ContourSpeed = 2400;
			configuration.FLNR_InnerContourOffset = 0.44f;
			configuration.FLNR_InfillFeed = 0.0131f;
			configuration.FLNR_InfillSpeed = 2400;
			configuration.FLNR_InfillIncrement = 0.6f;
			configuration.FLNR_InfillOffset = 0.2f;
			configuration.FLNR_SupportFeed = 0.0094f;
			// The SB infill increment of 2.5 is the widest spacing in the preset, with offset 0.5
			// and rotation 165.
			configuration.SB_Feed = 0.0147f;
			configuration.SB_Speed = 6000;
			configuration.SB_InfillIncrement = 2.5f;
			configuration.SB_InfillOffset = 0.5f;
			configuration.SB_InfillRotate = 165f;
			configuration.SB_PyramidArea = 20f;
			configuration.SB_PyramidAngle = 60f;
			configuration.SB_HorizontalSpace = 0.6f;
			configuration.SB_HorizontalSpaceOverhang = 0.4f;
			// SB_VerticalSpaceTop and SB_VerticalSpaceBottom take integer literals, 1 and 0,
			// unlike the float spacing values around them.
			configuration.SB_VerticalSpaceTop = 1;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_DefaultAngle = 30f;
			configuration.SB_MinWidth = 0.8f;
			configuration.SB_MinArea = 1f;
			configuration.SB_MaxUnsupportedOverhangShift = 0.51f;
			// The SG block uses one quantity (SG_Quantity 1) and eats into the support base by
			// 0.2, the same amount SS uses below.
			configuration.SG_InfillFeed = 0.06f;
			configuration.SG_InfillSpeed = 3600;
			configuration.SG_InfillIncrement = 1.2f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 75f;
			configuration.SG_EatSupportBase = 0.2f;
			configuration.SG_Quantity = 1;
			// The SS block mirrors the VDB pattern: infill at 0.44 increment and 0.0189 feed, plus
			// one contour at offset 0.2.
			configuration.SS_InfillFeed = 0.0189f;
			configuration.SS_InfillSpeed = 3600;
			configuration.SS_InfillIncrement = 0.44f;
			configuration.SS_InfillOffset = 0f;
			configuration.SS_InfillRotate = 30f;
			configuration.SS_PrintContour = true;
			configuration.SS_ContourFeed = 0.0189f;
			configuration.SS_ContourSpeed = 3600;
			configuration.SS_ContourOffset = 0.2f;
			configuration.SS_ContourQuantity = 1;
			configuration.SS_Enlarge = 2f;
			configuration.SS_Flood = 0.8f;
			configuration.SS_Quantity = 3;
			configuration.SS_SmallMinFeed = 0.01f;
			configuration.SS_SmallMaxFeed = 0.0189f;
			configuration.SS_SmallMinWidth = 0.149f;
			configuration.SS_SmallMaxWidth = 0.44f;
			configuration.SS_EatSupportBase = 0.2f;
			configuration.SS_EatSupportGrid = 0.2f;
			// Both of these optional features are switched off, so their related settings, if any,
			// are not assigned in this preset.
			configuration.SS_AntiWarpingRing_Enable = false;
			configuration.SBT_Enabled = false;
			// BR_Enlarge 0.7232 is exactly 1.6 × BR_Offset 0.452, but it is written as a separate
			// literal, so changing the offset does not update it.
			configuration.EnableBridge = true;
			configuration.BR_MaxLength = 31f;
			configuration.BR_InfillFeed = 0.0367f;
			configuration.BR_InfillSpeed = 300;
			configuration.BR_InfillIncrement = 0.335f;
			configuration.BR_Offset = 0.452f;
			configuration.BR_Enlarge = 0.7232f;
			configuration.BR_BridgeContourFeedRatio = 1.5f;
			configuration.BR_BridgeContourSpeed = 1500;
			configuration.BR_BridgeSmallFeedRatio = 1f;
			configuration.BR_BridgeSmallSpeed = 1200;
			// The raft and its base double contour are enabled. The RB, R2, RG, RS and BRM blocks
			// that follow each give their own feed, speed and quantity.
			configuration.EnableRaft = true;
			configuration.RaftBaseDoubleContour = true;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 1200;
			configuration.RB_Increment = 4f;
			configuration.RB_Offsets = 1.3f;
			configuration.RB_InfillRotate = 0f;
			configuration.RB_RG_Enlarge = 5f;
			configuration.RB_Height = 0.25f;
			configuration.RB_CleaningLineLength = 60f;
			configuration.RB_RaftDefaultHeight = 0.2f;
			configuration.R2_Feed = 0.07f;
			configuration.R2_Speed = 6000;
			configuration.R2_Quantity = 1;
			configuration.RG_Feed = 0.05f;
			configuration.RG_Speed = 5400;
			configuration.RG_Increment = 1f;
			configuration.RG_InfillRotate = 90f;
			configuration.RG_Quantity = 1;
			configuration.RS_Feed = 0.033f;
			configuration.RS_Speed = 6000;
			configuration.RS_Increment = 0.4f;
			configuration.RS_InfillRotate = 10f;
			configuration.RS_Enlarge = 5f;
			configuration.RS_Quantity = 2;
			configuration.BRM_Feed = 0.05f;
			configuration.BRM_Speed = 4800;
			configuration.BRM_Increment = 0.4f;
			configuration.BRM_Offset = 0.25f;
			configuration.BRM_Quantity = 2;
			// Retraction back and forward use the same distance, 0.8, and speed, 2200. The
			// waste-tower forward value is also 0.8.
			configuration.R_IdleMoveSpeed = 12000;
			configuration.R_MinLength = 2f;
			configuration.R_ForceRetractionOnLayerChange = true;
			configuration.R_Back = 0.8f;
			configuration.R_BackSpeed = 2200;
			configuration.R_Forward = 0.8f;
			configuration.R_ForwardSpeed = 2200;
			// All support-specific retraction distances and speeds are set to 0, separately from
			// the model values above.
			configuration.R_BackSupport = 0f;
			configuration.R_BackSupportSpeed = 0;
			configuration.R_ForwardSupport = 0f;
			configuration.R_ForwardSupportSpeed = 0;
			configuration.R_ForwardWasteTower = 0.8f;
			configuration.R_ForwardSupportWasteTower = 0f;
			configuration.R_LongJump = 0f;
			configuration.R_LongJumpAdd = 0f;
			configuration.R_ForwardIdle = 0f;
			// The Z lift height of 0.2 is twice the SliceThickness of 0.1 set at the end. It is
			// applied only for moves of at least the 5 set as R_LiftZMinLength, if that is how it
			// is read.
			configuration.R_LiftZEnable = true;
			configuration.R_LiftZMinLength = 5f;
			configuration.R_LiftZHeight = 0.2f;
			configuration.R_JumpLiftZ = 0f;
			configuration.SeamZigZag = 0.25f;
			// Entrance and exit lengths are both 0.4, matching NozzleDiameter, and both feeds are
			// 0.
			configuration.ContourEntranceLength = 0.4f;
			configuration.ContourEntranceFeed = 0f;
			configuration.ContourExitLength = 0.4f;
			configuration.ContourExitFeed = 0f;
			// Each cut value has a matching Start value, 0.16 for first and support and 0.08 for
			// second. The second pair is half the first.
			configuration.CutContour = 0.16f;
			configuration.CutContourStart = 0.16f;
			configuration.CutContourSecond = 0.08f;
			configuration.CutContourSecondStart = 0.08f;
			configuration.CutContourSupport = 0.16f;
			configuration.CutContourSupportStart = 0.16f;
			configuration.SeamAvoidOverhangsShift = 0.085f;
			configuration.CutInfillPushContoursEnabled = false;
			// Every extruder role is given index 0, so model, support and every raft layer share
			// one extruder index. The cooling tower is disabled.
			configuration.ES_ExtruderNrModel = 0;
			configuration.ES_ExtruderNrSupport = 0;
			configuration.ES_ExtruderNrRaftLastGrid = 0;
			configuration.ES_ExtruderNrRaftSurface = 0;
			configuration.ES_ExtruderNrRaft = 0;
			configuration.ES_CoolingTower = false;
			// The waste tower size is 40 by 16 with its centre at 275, 287. The offset, speeds and
			// feeds that follow are set to equal values for model and support.
			configuration.ES_WasteTowerSizeX = 40f;
			configuration.ES_WasteTowerSizeY = 16f;
			configuration.ES_WasteTowerCenterX = 275f;
			configuration.ES_WasteTowerCenterY = 287f;
			configuration.ES_WasteTowerOffset = 0.44f;
			configuration.ES_WasteTowerSpeedModel = 2000;
			configuration.ES_WasteTowerSpeedSupport = 2000;
			configuration.ES_WasteTowerFeedModel = 0.0216f;
			configuration.ES_WasteTowerFeedSupport = 0.0216f;
			// Slice thickness and nozzle diameter are assigned last, but nothing above reads them.
			// The ratios noted earlier hold only for these exact literals.
			configuration.SliceThickness = 0.1f;
			configuration.NozzleDiameter = 0.4f;
			// The caller receives the only reference to this new instance.
			return configuration;
		}
		/// <summary>
		/// Builds the same preset as CreateDefaultProfile27 except that IV_InfillIncrement is 0.
		/// Any other setting changed in one method has to be repeated in the other to keep the two
		/// aligned.
		/// </summary>
		public static Configuration CreateZeroIncrementProfile4()
		{
			// A separate new object, so presets from the two methods never share state.
			Configuration configuration = new Configuration();
			configuration.InfillMinimalSegmentLength = 0.05f;
			configuration.InfillMinimalSnakeLength = 0.2f;
			configuration.SimplifyPolygonModel = 0.009375f;
			configuration.SimplifyPolygonSupport = 0.09375f;
			configuration.LayerMinTimeInfillSlow = 10;
			configuration.PolygonMinTimeContourSlow = 3f;
			configuration.PolygonContourSlowRatio = 0.8f;
			configuration.MinSpeedLimit = 1200;
			configuration.ShiftToGenerateTop = 0.3f;
			configuration.ShiftToGenerateBottom = 0.08f;
			configuration.ShiftToGenerateBottomDef = 0.2f;
			configuration.AvoidHoles = 0f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.LinearAdvanceKFactorModel = 0f;
			configuration.LinearAdvanceKFactorSupport = 0f;
			configuration.MinContoursSegmentLength = 0.4f;
			configuration.MinContoursSegmentFeedRatio = 1.21f;
			configuration.ModelAutoScaleFactorX = 100f;
			configuration.ModelAutoScaleFactorY = 100f;
			configuration.ModelAutoScaleFactorZ = 100f;
			configuration.TempExtruder = 250;
			configuration.SupportTempExtruder = 0;
			configuration.TempBed = 80;
			configuration.AutofanMinTime = 10f;
			// Same nullable fan-speed pattern as the other preset. Each new int? carries a value
			// rather than null.
			configuration.AutofanMinTimeSpeed = new int?(100);
			configuration.AutofanMaxTime = 45f;
			configuration.AutofanMaxTimeSpeed = new int?(40);
			configuration.AutofanFixedEnabled = true;
			configuration.AutofanFixedSpeed = 100f;
			configuration.FiltrationFanSpeed = 0f;
			configuration.VDB_FanSpeed = new int?(0);
			configuration.VDT_FanSpeed = new int?(100);
			configuration.VT_FanSpeed = new int?(100);
			configuration.VB_FanSpeed = new int?(100);
			configuration.FL_FanSpeed = new int?(100);
			configuration.SG_SS_FanSpeed = new int?(100);
			configuration.BR_FanSpeed = new int?(100);
			configuration.Raft_FanSpeed = new int?(0);
			configuration.SL_ContourQuantity = 3;
			configuration.SL_PrintContoursFromOutside = true;
			configuration.SL_ContourFeed = 0.0216f;
			configuration.SL_ContourSpeed = 1500;
			configuration.SL_ContourOffset = 0.22f;
			configuration.ShrinkageCompensation = 0.22f;
			configuration.SL_InnerContourFeed = 0.0189f;
			configuration.SL_InnerContourSpeed = 1500;
			configuration.SL_InnerContourOffset = 0.44f;
			configuration.SL_OverhangingContourShift = 0.15f;
			configuration.SL_OverhangingContoursFeedRatio = 0.97f;
			configuration.SL_BottomContourShift = 0.37f;
			configuration.SL_BottomContourFeedRatio = 0.9f;
			configuration.NozzleOffsetHole = 0.24f;
			configuration.VDB_InfillFeed = 0.0189f;
			configuration.VDB_InfillSpeed = 4800;
			configuration.VDB_InfillIncrement = 0.44f;
			configuration.VDB_InfillOffset = 0f;
			configuration.VDB_InfillRotate = 45f;
			configuration.VDB_InfillConnectors = true;
			configuration.VDB_PrintContour = true;
			configuration.VDB_ContourFeed = 0.0189f;
			configuration.VDB_ContourSpeed = 3600;
			configuration.VDB_ContourOffset = 0.238f;
			configuration.VDB_Enlarge = 2f;
			configuration.VDT_InfillFeed = 0.034f;
			configuration.VDT_InfillSpeed = 4200;
			configuration.VDT_InfillIncrement = 0.8f;
			configuration.VDT_InfillOffset = 0.14f;
			configuration.VDT_InfillRotate = 45f;
			configuration.VDT_InfillConnectors = true;
			configuration.VT_InfillFeed = 0.0189f;
			configuration.VT_InfillSpeed = 3600;
			configuration.VT_InfillIncrement = 0.44f;
			configuration.VT_InfillOffset = 0.0952f;
			configuration.VT_InfillRotate = 45f;
			configuration.VT_InfillConnectors = true;
			configuration.VT_Enlarge = 2f;
			configuration.VT_Quantity = 4;
			configuration.VT_SurfaceQuantity = 2;
			configuration.VT_InfillSmallMinWidth = 0.099f;
			configuration.VT_InfillSmallMinLength = 1f;
			configuration.VB_InfillFeed = 0.0157f;
			configuration.VB_InfillSpeed = 2400;
			configuration.VB_InfillIncrement = 0.54f;
			configuration.VB_InfillOffset = 0f;
			configuration.VB_InfillRotate = 75f;
			configuration.VB_InfillConnectors = true;
			configuration.VB_Enlarge = 2f;
			configuration.VB_Quantity = 3;
			configuration.VB_SurfaceQuantity = 1u;
			// The small-feature width and feed bounds from here down to the VTS group are
			// identical to the other preset.
			configuration.VS_Enable = true;
			configuration.VS_MinSmallWidth = 0.099f;
			configuration.VS_MinSmallFeed = 0.0056f;
			configuration.VS_MaxSmallWidth = 0.88f;
			configuration.VS_MaxSmallFeed = 0.0424f;
			configuration.VS_MinOneLineWidth = 0.3f;
			configuration.VS_MinSnakeLength = 0.6f;
			configuration.VS_Old_Increment = 0.4f;
			configuration.VS_Old_Offset = 0.18f;
			configuration.VS_Old_MinSegmentLength = 0.2f;
			configuration.VS_Old_Feed = 0.0193f;
			configuration.VBS_MinSmallWidth = 0.099f;
			configuration.VBS_MinSmallFeed = 0.07f;
			configuration.VBS_MaxSmallWidth = 0.88f;
			configuration.VBS_MaxSmallFeed = 0.0282f;
			configuration.VTS_MinSmallWidth = 0.099f;
			configuration.VTS_MinSmallFeed = 0.0056f;
			configuration.VTS_MaxSmallWidth = 0.88f;
			configuration.VTS_MaxSmallFeed = 0.0523f;
			configuration.IV_InfillFeed = 0.0257f;
			configuration.IV_InfillSpeed = 5400;
			// Setting the increment to 0 is what distinguishes this preset. Every other IV value,
			// including offset 0.17 and rotation 45, is left the same as in
			// CreateDefaultProfile27.
			configuration.IV_InfillIncrement = 0f;
			configuration.IV_InfillOffset = 0.17f;
			configuration.IV_InfillRotate = 45f;
			configuration.IV_InfillConnectors = true;
			configuration.IV_InfillStartAdd = 0f;
			configuration.IV_InfillEndAdd = 0f;
			configuration.EnableFirstLayer = true;
			configuration.FL_ContourFeed = 0.0164f;
			configuration.FL_ContourSpeed = 2400;
			configuration.FL_InnerContourOffset = 0.44f;
			configuration.FL_InfillFeed = 0.0164f;
			configuration.FL_InfillSpeed = 2400;
			configuration.FL_InfillIncrement = 0.6f;
			configuration.FL_InfillOffset = 0f;
			configuration.FL_SecondLayerLower = 0.025f;
			configuration.FL_SupportFeed = 0.0157f;
			configuration.FL_InfillIncrementSupportRatio = 1.75f;
			configuration.FL_ModelSpace = 0.1f;
			// The first-layer-without-raft block is enabled here too, with the same values as the
			// other preset.
			configuration.EnableFirstLayerNoRaft = true;
			configuration.FLNR_ContourFeed = 0.0131f;
			configuration.FLNR_ContourSpeed = 2400;
			configuration.FLNR_InnerContourOffset = 0.44f;
			configuration.FLNR_InfillFeed = 0.0131f;
			configuration.FLNR_InfillSpeed = 2400;
			configuration.FLNR_InfillIncrement = 0.6f;
			configuration.FLNR_InfillOffset = 0.2f;
			configuration.FLNR_SupportFeed = 0.0094f;
			configuration.SB_Feed = 0.0147f;
			configuration.SB_Speed = 6000;
			configuration.SB_InfillIncrement = 2.5f;
			configuration.SB_InfillOffset = 0.5f;
			configuration.SB_InfillRotate = 165f;
			configuration.SB_PyramidArea = 20f;
			configuration.SB_PyramidAngle = 60f;
			configuration.SB_HorizontalSpace = 0.6f;
			configuration.SB_HorizontalSpaceOverhang = 0.4f;
			configuration.SB_VerticalSpaceTop = 1;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_DefaultAngle = 30f;
			configuration.SB_MinWidth = 0.8f;
			configuration.SB_MinArea = 1f;
			configuration.SB_MaxUnsupportedOverhangShift = 0.51f;
			configuration.SG_InfillFeed = 0.06f;
			configuration.SG_InfillSpeed = 3600;
			configuration.SG_InfillIncrement = 1.2f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 75f;
			configuration.SG_EatSupportBase = 0.2f;
			configuration.SG_Quantity = 1;
			configuration.SS_InfillFeed = 0.0189f;
			configuration.SS_InfillSpeed = 3600;
			configuration.SS_InfillIncrement = 0.44f;
			configuration.SS_InfillOffset = 0f;
			configuration.SS_InfillRotate = 30f;
			configuration.SS_PrintContour = true;
			configuration.SS_ContourFeed = 0.0189f;
			configuration.SS_ContourSpeed = 3600;
			configuration.SS_ContourOffset = 0.2f;
			configuration.SS_ContourQuantity = 1;
			configuration.SS_Enlarge = 2f;
			configuration.SS_Flood = 0.8f;
			configuration.SS_Quantity = 3;
			configuration.SS_SmallMinFeed = 0.01f;
			configuration.SS_SmallMaxFeed = 0.0189f;
			configuration.SS_SmallMinWidth = 0.149f;
			configuration.SS_SmallMaxWidth = 0.44f;
			configuration.SS_EatSupportBase = 0.2f;
			configuration.SS_EatSupportGrid = 0.2f;
			configuration.SS_AntiWarpingRing_Enable = false;
			configuration.SBT_Enabled = false;
			configuration.EnableBridge = true;
			configuration.BR_MaxLength = 31f;
			configuration.BR_InfillFeed = 0.0367f;
			configuration.BR_InfillSpeed = 300;
			configuration.BR_InfillIncrement = 0.335f;
			configuration.BR_Offset = 0.452f;
			configuration.BR_Enlarge = 0.7232f;
			configuration.BR_BridgeContourFeedRatio = 1.5f;
			configuration.BR_BridgeContourSpeed = 1500;
			configuration.BR_BridgeSmallFeedRatio = 1f;
			configuration.BR_BridgeSmallSpeed = 1200;
			// The raft settings and their per-layer blocks match CreateDefaultProfile27 exactly.
			configuration.EnableRaft = true;
			configuration.RaftBaseDoubleContour = true;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 1200;
			configuration.RB_Increment = 4f;
			configuration.RB_Offsets = 1.3f;
			configuration.RB_InfillRotate = 0f;
			configuration.RB_RG_Enlarge = 5f;
			configuration.RB_Height = 0.25f;
			configuration.RB_CleaningLineLength = 60f;
			configuration.RB_RaftDefaultHeight = 0.2f;
			configuration.R2_Feed = 0.07f;
			configuration.R2_Speed = 6000;
			configuration.R2_Quantity = 1;
			configuration.RG_Feed = 0.05f;
			configuration.RG_Speed = 5400;
			configuration.RG_Increment = 1f;
			configuration.RG_InfillRotate = 90f;
			configuration.RG_Quantity = 1;
			configuration.RS_Feed = 0.033f;
			configuration.RS_Speed = 6000;
			configuration.RS_Increment = 0.4f;
			configuration.RS_InfillRotate = 10f;
			configuration.RS_Enlarge = 5f;
			configuration.RS_Quantity = 2;
			configuration.BRM_Feed = 0.05f;
			configuration.BRM_Speed = 4800;
			configuration.BRM_Increment = 0.4f;
			configuration.BRM_Offset = 0.25f;
			configuration.BRM_Quantity = 2;
			// Retraction values are unchanged from the other preset: back and forward 0.8 at 2200,
			// support values 0.
			configuration.R_IdleMoveSpeed = 12000;
			configuration.R_MinLength = 2f;
			configuration.R_ForceRetractionOnLayerChange = true;
			configuration.R_Back = 0.8f;
			configuration.R_BackSpeed = 2200;
			configuration.R_Forward = 0.8f;
			configuration.R_ForwardSpeed = 2200;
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
			configuration.R_LiftZMinLength = 5f;
			configuration.R_LiftZHeight = 0.2f;
			configuration.R_JumpLiftZ = 0f;
			configuration.SeamZigZag = 0.25f;
			configuration.ContourEntranceLength = 0.4f;
			configuration.ContourEntranceFeed = 0f;
			configuration.ContourExitLength = 0.4f;
			configuration.ContourExitFeed = 0f;
			configuration.CutContour = 0.16f;
			configuration.CutContourStart = 0.16f;
			configuration.CutContourSecond = 0.08f;
			configuration.CutContourSecondStart = 0.08f;
			configuration.CutContourSupport = 0.16f;
			configuration.CutContourSupportStart = 0.16f;
			configuration.SeamAvoidOverhangsShift = 0.085f;
			configuration.CutInfillPushContoursEnabled = false;
			// All extruder roles again point at index 0.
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
			configuration.ES_WasteTowerFeedModel = 0.0216f;
			configuration.ES_WasteTowerFeedSupport = 0.0216f;
			// As in the other preset, slice thickness and nozzle diameter are plain literals.
			// Changing them does not rescale any of the values assigned above.
			configuration.SliceThickness = 0.1f;
			configuration.NozzleDiameter = 0.4f;
			// Returns the new instance to the caller.
			return configuration;
		}

	}
}
