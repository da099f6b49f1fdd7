/*
 * Builds two fixed slicing profiles as new Melvidor.Configuration.Configuration objects. Each is
 * filled by one long run of literal property assignments and returned to the caller. Neither
 * method takes input, reads shared state or calls the other, so they can be called in any order
 * and any number of times. The two bodies give the same properties the same values, except
 * IV_InfillIncrement, which is 1 in CreateStandardProfile20 and 0 in CreateAlternateProfile35. Any
 * property that neither method assigns keeps whatever the Configuration constructor gives it.
 */
namespace PrintProfiles6;

public partial class ProfileFactory
{
	/// <summary>
	/// Static, so no ProfileFactory instance is needed. It creates a new Configuration on every
	/// call and assigns each value as a literal, so every caller gets its own object. No value is
	/// computed from another. The equalities and ratios noted below hold only because of the
	/// literals as written, and changing one literal leaves its related ones as they are.
	/// </summary>
	public static Melvidor.Configuration.Configuration CreateStandardProfile20()
	{
        Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();

        // InfillMinimalSnakeLength 0.2 is four times InfillMinimalSegmentLength 0.05.
        configuration.InfillMinimalSegmentLength = 0.05f;
        configuration.InfillMinimalSnakeLength = 0.2f;
        // SimplifyPolygonSupport 0.09375 is exactly ten times SimplifyPolygonModel 0.009375, so
        // support gets the value one decimal place larger than the model.
        configuration.SimplifyPolygonModel = 0.009375f;
        configuration.SimplifyPolygonSupport = 0.09375f;
        // LayerMinTimeInfillSlow is the integer 10 while PolygonMinTimeContourSlow is the float 3.
        // MinSpeedLimit 1200 is the same number as RB_Speed further down.
        configuration.LayerMinTimeInfillSlow = 10;
        configuration.PolygonMinTimeContourSlow = 3f;
        configuration.PolygonContourSlowRatio = 1.25f;
        configuration.MinSpeedLimit = 1200;
        // ShiftToGenerateTop and ShiftToGenerateBottomDef share 0.300, while ShiftToGenerateBottom
        // gets the smaller 0.080.
        configuration.ShiftToGenerateTop = 0.300f;
        configuration.ShiftToGenerateBottom = 0.080f;
        configuration.ShiftToGenerateBottomDef = 0.300f;
        // AvoidHoles is 0, yet AvoidHolesOffset is still given 0.4, so the offset holds a value
        // even while its paired setting is zero.
        configuration.AvoidHoles = 0.0f;
        configuration.AvoidHolesOffset = 0.4f;
        // Both K factors, for model and support, are 0 in this profile.
        configuration.LinearAdvanceKFactorModel = 0f;
        configuration.LinearAdvanceKFactorSupport = 0f;
        // MinContoursSegmentLength 0.400 equals NozzleDiameter, which is assigned at the very end
        // of the method.
        configuration.MinContoursSegmentLength = 0.400f;
        configuration.MinContoursSegmentFeedRatio = 1.140f;
        // X, Y and Z all get the same factor 100, so no axis differs from the others.
        configuration.ModelAutoScaleFactorX = 100f;
        configuration.ModelAutoScaleFactorY = 100f;
        configuration.ModelAutoScaleFactorZ = 100f;
        // SupportTempExtruder is 0, while TempExtruder is 260 and TempBed is 70.
        configuration.TempExtruder = 260;
        configuration.SupportTempExtruder = 0;
        configuration.TempBed = 70;
        // The auto-fan settings pair a time with a speed at each end: 10 with 100 and 60 with 0,
        // so the shorter time carries the higher speed. Fixed mode is off and its speed is 0.
        configuration.AutofanMinTime = 10f;
        configuration.AutofanMinTimeSpeed = 100;
        configuration.AutofanMaxTime = 60f;
        configuration.AutofanMaxTimeSpeed = 0;
        configuration.AutofanFixedEnabled = false;
        configuration.AutofanFixedSpeed = 0f;
        configuration.FiltrationFanSpeed = 0f;
        // Each per-feature fan speed here is either 0 or 100. VDB, VT and Raft get 0, and the
        // other five get 100.
        configuration.VDB_FanSpeed = 0;
        configuration.VDT_FanSpeed = 100;
        configuration.VT_FanSpeed = 0;
        configuration.VB_FanSpeed = 100;
        configuration.FL_FanSpeed = 100;
        configuration.SG_SS_FanSpeed = 100;
        configuration.BR_FanSpeed = 100;
        configuration.Raft_FanSpeed = 0;
        // SL_ContourOffset 0.22 equals ShrinkageCompensation and SL_OverhangingContourShift.
        // SL_InnerContourOffset 0.440 is twice that value, and 0.44 reappears as
        // FL_InnerContourOffset, FLNR_InnerContourOffset and ES_WasteTowerOffset.
        configuration.SL_ContourQuantity = 3;
        configuration.SL_PrintContoursFromOutside = true;
        configuration.SL_ContourFeed = 0.0350f;
        // The outer contour speed of 1500 is below the inner contour speed of 1800. The outer feed
        // of 0.0350 is just above the inner feed of 0.03470.
        configuration.SL_ContourSpeed = 1500;
        configuration.SL_ContourOffset = 0.22f;
        configuration.ShrinkageCompensation = 0.220f;
        configuration.SL_InnerContourFeed = 0.03470f;
        configuration.SL_InnerContourSpeed = 1800;
        configuration.SL_InnerContourOffset = 0.440f;
        configuration.SL_OverhangingContourShift = 0.220f;
        configuration.SL_OverhangingContoursFeedRatio = 1.35f;
        // SL_BottomContourShift 0.880 is four times SL_ContourOffset 0.22. The same 0.88 is the
        // maximum width in the VS, VBS and VTS groups.
        configuration.SL_BottomContourShift = 0.880f;
        configuration.SL_BottomContourFeedRatio = 1.42f;
        // NozzleOffsetHole 0.24 matches none of the SL offsets around it.
        configuration.NozzleOffsetHole = 0.24f;
        // VDB and VDT share feed 0.0513, increment 0.6 and rotation 45. They differ in speed, 4800
        // against 3600, and in offset, 0 against 0.2. Only VDB gets contour and enlarge values.
        configuration.VDB_InfillFeed = 0.0513f;
        configuration.VDB_InfillSpeed = 4800;
        configuration.VDB_InfillIncrement = 0.6f;
        configuration.VDB_InfillOffset = 0f;
        configuration.VDB_InfillRotate = 45f;
        configuration.VDB_InfillConnectors = true;
        configuration.VDB_PrintContour = true;
        // The VDB contour feed repeats the VDB infill feed 0.0513. Its offset 0.33 is one and a
        // half times SL_ContourOffset 0.22.
        configuration.VDB_ContourFeed = 0.0513f;
        configuration.VDB_ContourSpeed = 3600;
        configuration.VDB_ContourOffset = 0.33f;
        configuration.VDB_Enlarge = 2f;
        configuration.VDT_InfillFeed = 0.0513f;
        configuration.VDT_InfillSpeed = 3600;
        configuration.VDT_InfillIncrement = 0.6f;
        configuration.VDT_InfillOffset = 0.2f;
        configuration.VDT_InfillRotate = 45f;
        configuration.VDT_InfillConnectors = true;
        // VT has the lowest infill feed of the VDB, VDT, VT and VB groups, at 0.0294, with
        // increment 0.3571. VT_Quantity 4 and VT_SurfaceQuantity 2 are plain integers.
        configuration.VT_InfillFeed = 0.0294f;
        configuration.VT_InfillSpeed = 3600;
        configuration.VT_InfillIncrement = 0.3571f;
        configuration.VT_InfillOffset = 0.10f;
        configuration.VT_InfillRotate = 45f;
        configuration.VT_InfillConnectors = true;
        configuration.VT_Enlarge = 2f;
        configuration.VT_Quantity = 4;
        configuration.VT_SurfaceQuantity = 2;
        // VT_InfillSmallMinWidth 0.099 is the same lower width that VS, VBS and VTS use below.
        configuration.VT_InfillSmallMinWidth = 0.099f;
        configuration.VT_InfillSmallMinLength = 1f;
        // VB rotates its infill to 75 rather than the 45 used by VDB, VDT and VT.
        // VB_SurfaceQuantity is written with the unsigned literal 1U, while the other quantities
        // use plain integers.
        configuration.VB_InfillFeed = 0.043f;
        configuration.VB_InfillSpeed = 2400;
        configuration.VB_InfillIncrement = 0.5f;
        configuration.VB_InfillOffset = 0.0f;
        configuration.VB_InfillRotate = 75f;
        configuration.VB_InfillConnectors = true;
        configuration.VB_Enlarge = 2f;
        configuration.VB_Quantity = 3;
        configuration.VB_SurfaceQuantity = 1U;
        // VS, VBS and VTS each span widths from 0.099 to 0.88 and differ only in their feed
        // limits. The minimums are 0.009, 0.045 and 0.009, and the maximums are 0.0729, 0.0813 and
        // 0.0796.
        configuration.VS_Enable = true;
        configuration.VS_MinSmallWidth = 0.099f;
        configuration.VS_MinSmallFeed = 0.009f;
        configuration.VS_MaxSmallWidth = 0.88f;
        configuration.VS_MaxSmallFeed = 0.0729f;
        configuration.VS_MinOneLineWidth = 0.3f;
        configuration.VS_MinSnakeLength = 0.6f;
        // The VS_Old_ fields form their own set of increment 0.4, offset 0.18, minimum segment
        // length 0.2 and feed 0.0332, alongside the other VS fields.
        configuration.VS_Old_Increment = 0.4f;
        configuration.VS_Old_Offset = 0.18f;
        configuration.VS_Old_MinSegmentLength = 0.2f;
        configuration.VS_Old_Feed = 0.0332f;
        configuration.VBS_MinSmallWidth = 0.099f;
        configuration.VBS_MinSmallFeed = 0.045f;
        configuration.VBS_MaxSmallWidth = 0.88f;
        configuration.VBS_MaxSmallFeed = 0.0813f;
        configuration.VTS_MinSmallWidth = 0.099f;
        configuration.VTS_MinSmallFeed = 0.009f;
        configuration.VTS_MaxSmallWidth = 0.88f;
        configuration.VTS_MaxSmallFeed = 0.0796f;
        // IV_InfillIncrement is 1 here. It is the one assignment in which CreateAlternateProfile35
        // differs, since that method sets 0. The start and end additions are both 0.
        configuration.IV_InfillFeed = 0.0497f;
        configuration.IV_InfillSpeed = 5400;
        configuration.IV_InfillIncrement = 1f;
        configuration.IV_InfillOffset = 0.22f;
        configuration.IV_InfillRotate = 45f;
        configuration.IV_InfillConnectors = true;
        configuration.IV_InfillStartAdd = 0.0f;
        configuration.IV_InfillEndAdd = 0.0f;
        // Both the FL and FLNR blocks are enabled and fully set. FLNR feeds are lower than the FL
        // ones: contour 0.0379 against 0.0473, infill 0.0307 against 0.0383, and support 0.0272
        // against 0.0453. The speeds of 2400 and the inner offset of 0.44 match.
        configuration.EnableFirstLayer = true;
        configuration.FL_ContourFeed = 0.0473f;
        configuration.FL_ContourSpeed = 2400;
        configuration.FL_InnerContourOffset = 0.44f;
        configuration.FL_InfillFeed = 0.0383f;
        configuration.FL_InfillSpeed = 2400;
        configuration.FL_InfillIncrement = 0.5f;
        configuration.FL_InfillOffset = 0f;
        // FL_SecondLayerLower, FL_InfillIncrementSupportRatio and FL_ModelSpace are set only for
        // FL, with no FLNR counterpart assigned here.
        configuration.FL_SecondLayerLower = 0.050f;
        configuration.FL_SupportFeed = 0.0453f;
        configuration.FL_InfillIncrementSupportRatio = 1.5f;
        configuration.FL_ModelSpace = 0.15f;
        configuration.EnableFirstLayerNoRaft = true;
        configuration.FLNR_ContourFeed = 0.0379f;
        configuration.FLNR_ContourSpeed = 2400;
        configuration.FLNR_InnerContourOffset = 0.44f;
        configuration.FLNR_InfillFeed = 0.0307f;
        configuration.FLNR_InfillSpeed = 2400;
        configuration.FLNR_InfillIncrement = 0.5f;
        // FLNR_InfillOffset is 0.2, while FL_InfillOffset is 0.
        configuration.FLNR_InfillOffset = 0.2f;
        configuration.FLNR_SupportFeed = 0.0272f;
        // SB_InfillIncrement 3 is larger than every other increment in this method except
        // RB_Increment 4. The SB infill rotates to 165.
        configuration.SB_Feed = 0.02970f;
        configuration.SB_Speed = 6000;
        configuration.SB_InfillIncrement = 3f;
        configuration.SB_InfillOffset = 0.5f;
        configuration.SB_InfillRotate = 165f;
        configuration.SB_PyramidArea = 20f;
        // SB_PyramidAngle 60 is twice SB_DefaultAngle 30, which is set a few lines below.
        configuration.SB_PyramidAngle = 60f;
        // SB_HorizontalSpace 0.6 drops to 0.4 for overhangs. The vertical spaces are the integers
        // 1 at the top and 0 at the bottom.
        configuration.SB_HorizontalSpace = 0.6f;
        configuration.SB_HorizontalSpaceOverhang = 0.4f;
        configuration.SB_VerticalSpaceTop = 1;
        configuration.SB_VerticalSpaceBottom = 0;
        configuration.SB_DefaultAngle = 30f;
        configuration.SB_MinWidth = 0.8f;
        configuration.SB_MinArea = 1f;
        configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
        // SG_InfillFeed 0.0453 equals FL_SupportFeed. SG_EatSupportBase, SS_EatSupportBase and
        // SS_EatSupportGrid all get 0.20.
        configuration.SG_InfillFeed = 0.0453f;
        configuration.SG_InfillSpeed = 6000;
        configuration.SG_InfillIncrement = 0.7056f;
        configuration.SG_InfillOffset = 0.20f;
        configuration.SG_InfillRotate = 75f;
        configuration.SG_EatSupportBase = 0.20f;
        configuration.SG_Quantity = 1;
        // The SS contour repeats the SS infill feed 0.0405 and speed 3600. The small range runs
        // from feed 0.01 and width 0.149 up to feed 0.0405 and width 0.53, and these upper ends
        // equal SS_InfillFeed and SS_InfillIncrement.
        configuration.SS_InfillFeed = 0.0405f;
        configuration.SS_InfillSpeed = 3600;
        configuration.SS_InfillIncrement = 0.53f;
        configuration.SS_InfillOffset = 0f;
        configuration.SS_InfillRotate = 30f;
        configuration.SS_PrintContour = true;
        configuration.SS_ContourFeed = 0.0405f;
        configuration.SS_ContourSpeed = 3600;
        configuration.SS_ContourOffset = 0.20f;
        configuration.SS_ContourQuantity = 1;
        configuration.SS_Enlarge = 2f;
        configuration.SS_Flood = 0.8f;
        configuration.SS_Quantity = 2;
        configuration.SS_SmallMinFeed = 0.01f;
        configuration.SS_SmallMaxFeed = 0.0405f;
        configuration.SS_SmallMinWidth = 0.149f;
        configuration.SS_SmallMaxWidth = 0.53f;
        configuration.SS_EatSupportBase = 0.20f;
        configuration.SS_EatSupportGrid = 0.20f;
        // Both SS_AntiWarpingRing_Enable and SBT_Enabled are false in this profile.
        configuration.SS_AntiWarpingRing_Enable = false;
        configuration.SBT_Enabled = false;
        // BR_Enlarge 0.3712 is 1.6 times BR_Offset 0.232. BR_InfillSpeed 900 is the lowest nonzero
        // speed in the method and sits below MinSpeedLimit 1200.
        configuration.EnableBridge = true;
        configuration.BR_MaxLength = 31f;
        configuration.BR_InfillFeed = 0.035f;
        configuration.BR_InfillSpeed = 900;
        configuration.BR_InfillIncrement = 0.36f;
        configuration.BR_Offset = 0.232f;
        configuration.BR_Enlarge = 0.3712f;
        // Both bridge feed ratios are 1. The contour speed is 1500, matching SL_ContourSpeed, and
        // the small speed is 2400.
        configuration.BR_BridgeContourFeedRatio = 1.000f;
        configuration.BR_BridgeContourSpeed = 1500;
        configuration.BR_BridgeSmallFeedRatio = 1.0000f;
        configuration.BR_BridgeSmallSpeed = 2400;
        // RB_Feed 0.32 is far above every other feed here; the next largest, R2_Feed, is 0.070.
        // RaftBaseDoubleContour is on together with EnableRaft.
        configuration.EnableRaft = true;
        configuration.RaftBaseDoubleContour = true;
        configuration.RB_Feed = 0.32f;
        configuration.RB_Speed = 1200;
        configuration.RB_Increment = 4f;
        configuration.RB_Offsets = 1.3f;
        configuration.RB_InfillRotate = 0f;
        // RB_RG_Enlarge and RS_Enlarge both get 5. RB_Height 0.22 is slightly above
        // RB_RaftDefaultHeight 0.2.
        configuration.RB_RG_Enlarge = 5f;
        configuration.RB_Height = 0.22f;
        configuration.RB_CleaningLineLength = 60f;
        configuration.RB_RaftDefaultHeight = 0.2f;
        configuration.R2_Feed = 0.070f;
        configuration.R2_Speed = 6000;
        configuration.R2_Quantity = 1;
        // The raft groups differ in rotation: RB 0, RG 90 and RS 10. RG_Increment 1 is two and a
        // half times RS_Increment 0.4.
        configuration.RG_Feed = 0.050f;
        configuration.RG_Speed = 5400;
        configuration.RG_Increment = 1f;
        configuration.RG_InfillRotate = 90f;
        configuration.RG_Quantity = 1;
        configuration.RS_Feed = 0.034f;
        configuration.RS_Speed = 6000;
        configuration.RS_Increment = 0.4f;
        configuration.RS_InfillRotate = 10f;
        configuration.RS_Enlarge = 5f;
        configuration.RS_Quantity = 2;
        // BRM uses increment 0.4, the same as RS_Increment, with quantity 2.
        configuration.BRM_Feed = 0.05f;
        configuration.BRM_Speed = 4800;
        configuration.BRM_Increment = 0.4f;
        configuration.BRM_Offset = 0.25f;
        configuration.BRM_Quantity = 2;

        // R_IdleMoveSpeed 12000 is the highest speed in the method. R_MinLength 2 is below
        // R_LiftZMinLength 5, which is set further down.
        configuration.R_IdleMoveSpeed = 12000;
        configuration.R_MinLength = 2f;
        configuration.R_ForceRetractionOnLayerChange = true;
        // R_Back and R_Forward are equal at 0.8, both at speed 5500, and R_ForwardWasteTower
        // repeats 0.8. Every support amount and support speed is 0.
        configuration.R_Back = 0.8f;
        configuration.R_BackSpeed = 5500;
        configuration.R_Forward = 0.8f;
        configuration.R_ForwardSpeed = 5500;
        configuration.R_BackSupport = 0f;
        configuration.R_BackSupportSpeed = 0;
        configuration.R_ForwardSupport = 0f;
        configuration.R_ForwardSupportSpeed = 0;
        configuration.R_ForwardWasteTower = 0.8f;
        configuration.R_ForwardSupportWasteTower = 0f;
        // R_LongJump, R_LongJumpAdd, R_ForwardIdle and R_JumpLiftZ are all 0, while R_LiftZEnable
        // is on.
        configuration.R_LongJump = 0f;
        configuration.R_LongJumpAdd = 0f;
        configuration.R_ForwardIdle = 0f;
        configuration.R_LiftZEnable = true;
        configuration.R_LiftZMinLength = 5f;
        // R_LiftZHeight 0.2 equals SliceThickness 0.2, which is set at the end.
        configuration.R_LiftZHeight = 0.2f;
        configuration.R_JumpLiftZ = 0f;

        configuration.SeamZigZag = 0.250f;

        // The entrance and exit lengths both equal NozzleDiameter 0.4, and both of their feeds are
        // 0.
        configuration.ContourEntranceLength = 0.4f;
        configuration.ContourEntranceFeed = 0f;
        configuration.ContourExitLength = 0.4f;
        configuration.ContourExitFeed = 0f;

        // Each cut value equals its Start counterpart. The Second pair, at 0.08, is half the main
        // and support pairs, at 0.16.
        configuration.CutContour = 0.16f;
        configuration.CutContourStart = 0.16f;
        configuration.CutContourSecond = 0.08f;
        configuration.CutContourSecondStart = 0.08f;
        configuration.CutContourSupport = 0.16f;
        configuration.CutContourSupportStart = 0.16f;

        configuration.SeamAvoidOverhangsShift = 0.085f;
        configuration.CutInfillPushContoursEnabled = false;

        // All five extruder numbers are 0, so model, support and each raft part name the same
        // index. The cooling tower is off.
        configuration.ES_ExtruderNrModel = 0;
        configuration.ES_ExtruderNrSupport = 0;
        configuration.ES_ExtruderNrRaftLastGrid = 0;
        configuration.ES_ExtruderNrRaftSurface = 0;
        configuration.ES_ExtruderNrRaft = 0;
        configuration.ES_CoolingTower = false;
        // Taking half of each size, 20 and 8, on either side of the center gives X from 155 to 195
        // and Y from 179 to 195. Model and support share speed 2000 and feed 0.035, the same as
        // BR_InfillFeed.
        configuration.ES_WasteTowerSizeX = 40f;
        configuration.ES_WasteTowerSizeY = 16f;
        configuration.ES_WasteTowerCenterX = 175f;
        configuration.ES_WasteTowerCenterY = 187f;
        configuration.ES_WasteTowerOffset = 0.44f;
        configuration.ES_WasteTowerSpeedModel = 2000;
        configuration.ES_WasteTowerSpeedSupport = 2000;
        configuration.ES_WasteTowerFeedModel = 0.035f;
        configuration.ES_WasteTowerFeedSupport = 0.035f;

        // SliceThickness and NozzleDiameter are set last. No earlier assignment reads them,
        // because every value above is a literal.
        configuration.SliceThickness = 0.2f;
        configuration.NozzleDiameter = 0.4f;
		// Returns the newly built instance to the caller.
		return configuration;
	}

	/// <summary>
	/// Assigns the same properties as CreateStandardProfile20, value for value, except
	/// IV_InfillIncrement, which is 0 here. The two bodies are separate copies with no shared
	/// helper, so changing a common value in one method leaves the other profile unchanged.
	/// </summary>
	public static Melvidor.Configuration.Configuration CreateAlternateProfile35()
	{
		// As in the first method, a new Configuration is created on each call, so two calls never
		// return the same object.
		Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();
        configuration.InfillMinimalSegmentLength = 0.05f;
        configuration.InfillMinimalSnakeLength = 0.2f;
        // This keeps the same tenfold step from the model value to the support value as the first
        // profile.
        configuration.SimplifyPolygonModel = 0.009375f;
        configuration.SimplifyPolygonSupport = 0.09375f;
        configuration.LayerMinTimeInfillSlow = 10;
        configuration.PolygonMinTimeContourSlow = 3f;
        configuration.PolygonContourSlowRatio = 1.25f;
        configuration.MinSpeedLimit = 1200;
        configuration.ShiftToGenerateTop = 0.300f;
        configuration.ShiftToGenerateBottom = 0.080f;
        configuration.ShiftToGenerateBottomDef = 0.300f;
        configuration.AvoidHoles = 0.0f;
        configuration.AvoidHolesOffset = 0.4f;
        configuration.LinearAdvanceKFactorModel = 0f;
        configuration.LinearAdvanceKFactorSupport = 0f;
        configuration.MinContoursSegmentLength = 0.400f;
        configuration.MinContoursSegmentFeedRatio = 1.140f;
        configuration.ModelAutoScaleFactorX = 100f;
        configuration.ModelAutoScaleFactorY = 100f;
        configuration.ModelAutoScaleFactorZ = 100f;
        // The temperatures 260, 0 and 70 and the fan speeds below repeat the first profile
        // exactly.
        configuration.TempExtruder = 260;
        configuration.SupportTempExtruder = 0;
        configuration.TempBed = 70;
        configuration.AutofanMinTime = 10f;
        configuration.AutofanMinTimeSpeed = 100;
        configuration.AutofanMaxTime = 60f;
        configuration.AutofanMaxTimeSpeed = 0;
        configuration.AutofanFixedEnabled = false;
        configuration.AutofanFixedSpeed = 0f;
        configuration.FiltrationFanSpeed = 0f;
        configuration.VDB_FanSpeed = 0;
        configuration.VDT_FanSpeed = 100;
        configuration.VT_FanSpeed = 0;
        configuration.VB_FanSpeed = 100;
        configuration.FL_FanSpeed = 100;
        configuration.SG_SS_FanSpeed = 100;
        configuration.BR_FanSpeed = 100;
        configuration.Raft_FanSpeed = 0;
        // The SL block matches CreateStandardProfile20, including the 0.22 and 0.44 offsets and
        // the 0.88 bottom shift.
        configuration.SL_ContourQuantity = 3;
        configuration.SL_PrintContoursFromOutside = true;
        configuration.SL_ContourFeed = 0.0350f;
        configuration.SL_ContourSpeed = 1500;
        configuration.SL_ContourOffset = 0.22f;
        configuration.ShrinkageCompensation = 0.220f;
        configuration.SL_InnerContourFeed = 0.03470f;
        configuration.SL_InnerContourSpeed = 1800;
        configuration.SL_InnerContourOffset = 0.440f;
        configuration.SL_OverhangingContourShift = 0.220f;
        configuration.SL_OverhangingContoursFeedRatio = 1.35f;
        configuration.SL_BottomContourShift = 0.880f;
        configuration.SL_BottomContourFeedRatio = 1.42f;
        configuration.NozzleOffsetHole = 0.24f;
        configuration.VDB_InfillFeed = 0.0513f;
        configuration.VDB_InfillSpeed = 4800;
        configuration.VDB_InfillIncrement = 0.6f;
        configuration.VDB_InfillOffset = 0f;
        configuration.VDB_InfillRotate = 45f;
        configuration.VDB_InfillConnectors = true;
        configuration.VDB_PrintContour = true;
        configuration.VDB_ContourFeed = 0.0513f;
        configuration.VDB_ContourSpeed = 3600;
        configuration.VDB_ContourOffset = 0.33f;
        configuration.VDB_Enlarge = 2f;
        configuration.VDT_InfillFeed = 0.0513f;
        configuration.VDT_InfillSpeed = 3600;
        configuration.VDT_InfillIncrement = 0.6f;
        configuration.VDT_InfillOffset = 0.2f;
        configuration.VDT_InfillRotate = 45f;
        configuration.VDT_InfillConnectors = true;
        configuration.VT_InfillFeed = 0.0294f;
        configuration.VT_InfillSpeed = 3600;
        configuration.VT_InfillIncrement = 0.3571f;
        configuration.VT_InfillOffset = 0.10f;
        configuration.VT_InfillRotate = 45f;
        configuration.VT_InfillConnectors = true;
        configuration.VT_Enlarge = 2f;
        configuration.VT_Quantity = 4;
        configuration.VT_SurfaceQuantity = 2;
        configuration.VT_InfillSmallMinWidth = 0.099f;
        configuration.VT_InfillSmallMinLength = 1f;
        configuration.VB_InfillFeed = 0.043f;
        configuration.VB_InfillSpeed = 2400;
        configuration.VB_InfillIncrement = 0.5f;
        configuration.VB_InfillOffset = 0.0f;
        configuration.VB_InfillRotate = 75f;
        configuration.VB_InfillConnectors = true;
        configuration.VB_Enlarge = 2f;
        configuration.VB_Quantity = 3;
        configuration.VB_SurfaceQuantity = 1U;
        // The VS, VBS and VTS width and feed ranges are identical to those in the first profile.
        configuration.VS_Enable = true;
        configuration.VS_MinSmallWidth = 0.099f;
        configuration.VS_MinSmallFeed = 0.009f;
        configuration.VS_MaxSmallWidth = 0.88f;
        configuration.VS_MaxSmallFeed = 0.0729f;
        configuration.VS_MinOneLineWidth = 0.3f;
        configuration.VS_MinSnakeLength = 0.6f;
        configuration.VS_Old_Increment = 0.4f;
        configuration.VS_Old_Offset = 0.18f;
        configuration.VS_Old_MinSegmentLength = 0.2f;
        configuration.VS_Old_Feed = 0.0332f;
        configuration.VBS_MinSmallWidth = 0.099f;
        configuration.VBS_MinSmallFeed = 0.045f;
        configuration.VBS_MaxSmallWidth = 0.88f;
        configuration.VBS_MaxSmallFeed = 0.0813f;
        configuration.VTS_MinSmallWidth = 0.099f;
        configuration.VTS_MinSmallFeed = 0.009f;
        configuration.VTS_MaxSmallWidth = 0.88f;
        configuration.VTS_MaxSmallFeed = 0.0796f;
        configuration.IV_InfillFeed = 0.0497f;
        configuration.IV_InfillSpeed = 5400;
        // IV_InfillIncrement is 0 here, against 1 in CreateStandardProfile20; this is the only
        // assignment in which the two methods differ. The IV feed 0.0497, speed 5400, offset 0.22
        // and rotation 45 are unchanged.
        configuration.IV_InfillIncrement = 0f;
        configuration.IV_InfillOffset = 0.22f;
        configuration.IV_InfillRotate = 45f;
        configuration.IV_InfillConnectors = true;
        configuration.IV_InfillStartAdd = 0.0f;
        configuration.IV_InfillEndAdd = 0.0f;
        // The FL and FLNR values repeat the first profile, so FLNR still uses lower feeds than FL.
        configuration.EnableFirstLayer = true;
        configuration.FL_ContourFeed = 0.0473f;
        configuration.FL_ContourSpeed = 2400;
        configuration.FL_InnerContourOffset = 0.44f;
        configuration.FL_InfillFeed = 0.0383f;
        configuration.FL_InfillSpeed = 2400;
        configuration.FL_InfillIncrement = 0.5f;
        configuration.FL_InfillOffset = 0f;
        configuration.FL_SecondLayerLower = 0.050f;
        configuration.FL_SupportFeed = 0.0453f;
        configuration.FL_InfillIncrementSupportRatio = 1.5f;
        configuration.FL_ModelSpace = 0.15f;
        configuration.EnableFirstLayerNoRaft = true;
        configuration.FLNR_ContourFeed = 0.0379f;
        configuration.FLNR_ContourSpeed = 2400;
        configuration.FLNR_InnerContourOffset = 0.44f;
        configuration.FLNR_InfillFeed = 0.0307f;
        configuration.FLNR_InfillSpeed = 2400;
        configuration.FLNR_InfillIncrement = 0.5f;
        configuration.FLNR_InfillOffset = 0.2f;
        configuration.FLNR_SupportFeed = 0.0272f;
        configuration.SB_Feed = 0.02970f;
        configuration.SB_Speed = 6000;
        configuration.SB_InfillIncrement = 3f;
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
        configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
        configuration.SG_InfillFeed = 0.0453f;
        configuration.SG_InfillSpeed = 6000;
        configuration.SG_InfillIncrement = 0.7056f;
        configuration.SG_InfillOffset = 0.20f;
        configuration.SG_InfillRotate = 75f;
        configuration.SG_EatSupportBase = 0.20f;
        configuration.SG_Quantity = 1;
        configuration.SS_InfillFeed = 0.0405f;
        configuration.SS_InfillSpeed = 3600;
        configuration.SS_InfillIncrement = 0.53f;
        configuration.SS_InfillOffset = 0f;
        configuration.SS_InfillRotate = 30f;
        configuration.SS_PrintContour = true;
        configuration.SS_ContourFeed = 0.0405f;
        configuration.SS_ContourSpeed = 3600;
        configuration.SS_ContourOffset = 0.20f;
        configuration.SS_ContourQuantity = 1;
        configuration.SS_Enlarge = 2f;
        configuration.SS_Flood = 0.8f;
        configuration.SS_Quantity = 2;
        configuration.SS_SmallMinFeed = 0.01f;
        configuration.SS_SmallMaxFeed = 0.0405f;
        configuration.SS_SmallMinWidth = 0.149f;
        configuration.SS_SmallMaxWidth = 0.53f;
        configuration.SS_EatSupportBase = 0.20f;
        configuration.SS_EatSupportGrid = 0.20f;
        configuration.SS_AntiWarpingRing_Enable = false;
        configuration.SBT_Enabled = false;
        // The bridge settings, including the speed of 900 and the enlarge value of 0.3712, are the
        // same as in the first profile.
        configuration.EnableBridge = true;
        configuration.BR_MaxLength = 31f;
        configuration.BR_InfillFeed = 0.035f;
        configuration.BR_InfillSpeed = 900;
        configuration.BR_InfillIncrement = 0.36f;
        configuration.BR_Offset = 0.232f;
        configuration.BR_Enlarge = 0.3712f;
        configuration.BR_BridgeContourFeedRatio = 1.000f;
        configuration.BR_BridgeContourSpeed = 1500;
        configuration.BR_BridgeSmallFeedRatio = 1.0000f;
        configuration.BR_BridgeSmallSpeed = 2400;
        // The raft groups RB, R2, RG, RS and BRM repeat the first profile, with RB_Feed at 0.32.
        configuration.EnableRaft = true;
        configuration.RaftBaseDoubleContour = true;
        configuration.RB_Feed = 0.32f;
        configuration.RB_Speed = 1200;
        configuration.RB_Increment = 4f;
        configuration.RB_Offsets = 1.3f;
        configuration.RB_InfillRotate = 0f;
        configuration.RB_RG_Enlarge = 5f;
        configuration.RB_Height = 0.22f;
        configuration.RB_CleaningLineLength = 60f;
        configuration.RB_RaftDefaultHeight = 0.2f;
        configuration.R2_Feed = 0.070f;
        configuration.R2_Speed = 6000;
        configuration.R2_Quantity = 1;
        configuration.RG_Feed = 0.050f;
        configuration.RG_Speed = 5400;
        configuration.RG_Increment = 1f;
        configuration.RG_InfillRotate = 90f;
        configuration.RG_Quantity = 1;
        configuration.RS_Feed = 0.034f;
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

        // All R_ values match CreateStandardProfile20, with equal back and forward amounts of 0.8
        // at 5500.
        configuration.R_IdleMoveSpeed = 12000;
        configuration.R_MinLength = 2f;
        configuration.R_ForceRetractionOnLayerChange = true;
        configuration.R_Back = 0.8f;
        configuration.R_BackSpeed = 5500;
        configuration.R_Forward = 0.8f;
        configuration.R_ForwardSpeed = 5500;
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

        configuration.SeamZigZag = 0.250f;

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

        // The extruder numbers and waste-tower geometry are copied unchanged, so the tower
        // occupies the same X and Y span in both profiles.
        configuration.ES_ExtruderNrModel = 0;
        configuration.ES_ExtruderNrSupport = 0;
        configuration.ES_ExtruderNrRaftLastGrid = 0;
        configuration.ES_ExtruderNrRaftSurface = 0;
        configuration.ES_ExtruderNrRaft = 0;
        configuration.ES_CoolingTower = false;
        configuration.ES_WasteTowerSizeX = 40f;
        configuration.ES_WasteTowerSizeY = 16f;
        configuration.ES_WasteTowerCenterX = 175f;
        configuration.ES_WasteTowerCenterY = 187f;
        configuration.ES_WasteTowerOffset = 0.44f;
        configuration.ES_WasteTowerSpeedModel = 2000;
        configuration.ES_WasteTowerSpeedSupport = 2000;
        configuration.ES_WasteTowerFeedModel = 0.035f;
        configuration.ES_WasteTowerFeedSupport = 0.035f;

        // As in the first method, these two values come last, and nothing above depends on them.
        configuration.SliceThickness = 0.2f;
        configuration.NozzleDiameter = 0.4f;
		// Returns the alternate instance, which is independent of any object returned by
		// CreateStandardProfile20.
		return configuration;
	}
}
