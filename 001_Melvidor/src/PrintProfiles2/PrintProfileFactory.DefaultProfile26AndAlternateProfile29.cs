/*
 * Builds two complete printer presets as new Configuration objects. Each method assigns a fixed
 * value to one setting after another and returns the filled object. The two static factory methods
 * share no state and need no call order, and each call allocates its own instance, so a caller can
 * change a result without affecting later calls. The two value lists match setting for setting
 * except IV_InfillIncrement, which is 1 in CreateDefaultProfile26 and 0 in
 * CreateAlternateProfile29. Any edit to another value that should hold for both presets has to be
 * made in both methods.
 */
using System.CodeDom;
using Melvidor.Configuration;


namespace PrintProfiles2
{
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Returns a newly allocated Configuration holding the first preset's values. Any setting
        /// not assigned below keeps whatever value the Configuration constructor gives it. A
        /// setting added to Configuration therefore takes no preset value here until a matching
        /// line is added to this method.
        /// </summary>
        public static Configuration CreateDefaultProfile26()
        {
            // The object is filled in place and returned only after the last assignment, so no
            // caller ever sees a partly filled preset.
            Configuration configuration = new Configuration();
            
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            // SimplifyPolygonSupport is exactly ten times SimplifyPolygonModel (0.09375 against
            // 0.009375), so changing one without the other alters that factor.
            configuration.SimplifyPolygonModel = 0.009375f;
            configuration.SimplifyPolygonSupport = 0.09375f;
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3;
            configuration.PolygonContourSlowRatio = 1.5f;
            // MinSpeedLimit is 1200, while BR_InfillSpeed and RB_Speed further down are 600. How
            // those values interact is settled by whatever code reads the Configuration, not here.
            configuration.MinSpeedLimit = 1200;
            // ShiftToGenerateTop and ShiftToGenerateBottomDef share the value 0.3, while
            // ShiftToGenerateBottom is set lower, to 0.08.
            configuration.ShiftToGenerateTop = 0.3f;
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            configuration.AvoidHoles = 0f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.LinearAdvanceKFactorModel = 0f;
            configuration.LinearAdvanceKFactorSupport = 0f;
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.1f;
            // All three axes get the same factor of 100, so whatever scaling these settings drive
            // is uniform across X, Y and Z.
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            configuration.TempExtruder = 250;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 90;
            // The two autofan points pair time 15 with speed 100 and time 30 with speed 0, so the
            // shorter time carries the higher speed. AutofanFixedSpeed is given 100 even though
            // AutofanFixedEnabled is false, so a value is already in place if that flag is turned
            // on.
            configuration.AutofanMinTime = 15f;
            configuration.AutofanMinTimeSpeed = 100;
            configuration.AutofanMaxTime = 30f;
            configuration.AutofanMaxTimeSpeed = 0;
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 100f;
            configuration.FiltrationFanSpeed = 0f;
            // Of the per-group fan speeds, VT is 70, VDB and Raft are 0, and the other five groups
            // are 100. FiltrationFanSpeed above is also 0.
            configuration.VDB_FanSpeed = 0;
            configuration.VDT_FanSpeed = 100;
            configuration.VT_FanSpeed = 70;
            configuration.VB_FanSpeed = 100;
            configuration.FL_FanSpeed = 100;
            configuration.SG_SS_FanSpeed = 100;
            configuration.BR_FanSpeed = 100;
            configuration.Raft_FanSpeed = 0;
            // The SL group uses multiples of 0.22. SL_ContourOffset, ShrinkageCompensation and
            // SL_OverhangingContourShift are 0.22, SL_InnerContourOffset is 0.44 (2 × 0.22) and
            // SL_BottomContourShift is 0.88 (4 × 0.22). Changing the base value means revisiting
            // all of these.
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.039f;
            configuration.SL_ContourSpeed = 1500;
            configuration.SL_ContourOffset = 0.22f;
            // ShrinkageCompensation sits among the SL settings and equals SL_ContourOffset at
            // 0.22.
            configuration.ShrinkageCompensation = 0.22f;
            // The inner contour is set faster than the outer one (1800 against 1500) with a
            // slightly lower feed (0.0383 against 0.039).
            configuration.SL_InnerContourFeed = 0.0383f;
            configuration.SL_InnerContourSpeed = 1800;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.45f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 0.85f;
            configuration.NozzleOffsetHole = 0.3f;
            // VDB_InfillOffset of -0.05 is the only negative value in either preset. The VDB
            // contour reuses the infill feed and speed (0.0546 at 3600).
            configuration.VDB_InfillFeed = 0.0546f;
            configuration.VDB_InfillSpeed = 3600;
            configuration.VDB_InfillIncrement = 0.52f;
            configuration.VDB_InfillOffset = -0.05f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0546f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.35f;
            configuration.VDB_Enlarge = 2f;
            // VDT repeats VDB's feed, speed, increment, rotation and connector flag, and differs
            // only in offset (0.2 against -0.05). No contour or enlarge value is set for VDT here.
            configuration.VDT_InfillFeed = 0.0546f;
            configuration.VDT_InfillSpeed = 3600;
            configuration.VDT_InfillIncrement = 0.52f;
            configuration.VDT_InfillOffset = 0.2f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            // VT is set to 4 in quantity and 2 in surface quantity, and VB to 3 and 1, so in both
            // groups the surface count is below the total count.
            configuration.VT_InfillFeed = 0.0317f;
            configuration.VT_InfillSpeed = 3600;
            configuration.VT_InfillIncrement = 0.3571f;
            configuration.VT_InfillOffset = 0.0848f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 4;
            configuration.VT_SurfaceQuantity = 2;
            // The minimum width 0.099 recurs as VS_MinSmallWidth, VBS_MinSmallWidth and
            // VTS_MinSmallWidth below, so changing one width while expecting the others to match
            // means editing all four.
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.05f;
            configuration.VB_InfillSpeed = 1800;
            configuration.VB_InfillIncrement = 0.58f;
            configuration.VB_InfillOffset = 0f;
            // VB_InfillRotate is 75, the same as SG_InfillRotate, while the VDB, VDT, VT and IV
            // infills are set to 45.
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 3;
            configuration.VB_SurfaceQuantity = 1;
            // Each of the VS, VBS and VTS groups sets a width range from 0.099 to 0.88, with its
            // own feed values at both ends. The upper width 0.88 is again 4 × 0.22.
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.011f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0962f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0437f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.06f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0463f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.011f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.1029f;
            // IV_InfillIncrement is 1 here and 0 in CreateAlternateProfile29, the one setting in
            // which the two presets differ. IV_InfillStartAdd and IV_InfillEndAdd are both 0 in
            // both presets.
            configuration.IV_InfillFeed = 0.0497f;
            configuration.IV_InfillSpeed = 4800;
            configuration.IV_InfillIncrement = 1f;
            configuration.IV_InfillOffset = 0.19f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0f;
            // EnableFirstLayer and EnableFirstLayerNoRaft are both true, and each has its own
            // group of values. FL_InnerContourOffset repeats SL_InnerContourOffset at 0.44.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0447f;
            configuration.FL_ContourSpeed = 1500;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.042f;
            configuration.FL_InfillSpeed = 1500;
            configuration.FL_InfillIncrement = 0.48f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.05f;
            configuration.FL_SupportFeed = 0.042f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.2f;
            configuration.EnableFirstLayerNoRaft = true;
            // The FLNR feeds follow from the FL feeds: FLNR_InfillFeed 0.0336 is 0.8 ×
            // FL_InfillFeed 0.042, and FLNR_SupportFeed 0.0252 is 0.6 × 0.042. FLNR_ContourFeed
            // 0.0357 is close to 0.8 × 0.0447 = 0.03576. Speeds and increments match FL, so only
            // feeds and one offset differ.
            configuration.FLNR_ContourFeed = 0.0357f;
            configuration.FLNR_ContourSpeed = 1500;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0336f;
            configuration.FLNR_InfillSpeed = 1500;
            configuration.FLNR_InfillIncrement = 0.48f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0252f;
            // SB_Speed 6000 matches SG_InfillSpeed and is the highest print speed set here. Only
            // R_IdleMoveSpeed, at 12000, is higher. SB_InfillIncrement 3 is the largest increment
            // in the preset.
            configuration.SB_Feed = 0.0264f;
            configuration.SB_Speed = 6000;
            configuration.SB_InfillIncrement = 3f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165f;
            configuration.SB_PyramidArea = 20f;
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.6f;
            configuration.SB_HorizontalSpaceOverhang = 0.4f;
            // The vertical spaces are whole numbers (1 on top, 0 on the bottom), while the
            // horizontal spaces above are fractional.
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30f;
            configuration.SB_MinWidth = 0.8f;
            configuration.SB_MinArea = 1f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
            // SG_EatSupportBase, SS_EatSupportBase and SS_EatSupportGrid are all set to 0.2.
            configuration.SG_InfillFeed = 0.0497f;
            configuration.SG_InfillSpeed = 6000;
            configuration.SG_InfillIncrement = 0.768f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            // In the SS group the contour reuses the infill feed and speed (0.0314 at 3600).
            // SS_SmallMaxFeed equals SS_InfillFeed and SS_SmallMaxWidth equals SS_InfillIncrement
            // at 0.42, so the top of the small range matches the regular infill values.
            configuration.SS_InfillFeed = 0.0314f;
            configuration.SS_InfillSpeed = 3600;
            configuration.SS_InfillIncrement = 0.42f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0314f;
            configuration.SS_ContourSpeed = 3600;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 2;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.0314f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.42f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            // The anti-warping ring and SBT are both switched off, while the bridge and raft
            // features that follow are switched on.
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            // BR_Enlarge 0.4096 is exactly 1.6 × BR_Offset 0.256. Both bridge feed ratios are 1,
            // and BR_BridgeContourSpeed 1500 equals SL_ContourSpeed. BR_InfillSpeed 600 ties with
            // RB_Speed as the lowest print speed in the preset.
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.039f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 0.4f;
            configuration.BR_Offset = 0.256f;
            configuration.BR_Enlarge = 0.4096f;
            configuration.BR_BridgeContourFeedRatio = 1f;
            configuration.BR_BridgeContourSpeed = 1500;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 2400;
            // The raft settings come in the RB, R2, RG and RS groups. RB_Feed 0.25 is the largest
            // feed here, about 4.6 times VDB_InfillFeed. RB_RG_Enlarge and RS_Enlarge share the
            // value 5.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.25f;
            configuration.RB_Speed = 600;
            configuration.RB_Increment = 1.5f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_RG_Enlarge = 5f;
            // RB_Height 0.29 differs from RB_RaftDefaultHeight 0.2, which equals the
            // SliceThickness set at the end of the method.
            configuration.RB_Height = 0.29f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 2100;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 3600;
            configuration.RG_Increment = 1f;
            // The raft infill rotations are RB 0, RG 90 and RS 10.
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 1;
            configuration.RS_Feed = 0.0355f;
            configuration.RS_Speed = 4800;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 2;
            // BRM uses offset 0.25 and quantity 2, and its feed of 0.05 matches RG_Feed.
            configuration.BRM_Feed = 0.05f;
            configuration.BRM_Speed = 4800;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0.25f;
            configuration.BRM_Quantity = 2;
            // R_Back and R_Forward are both 2.5 at speed 4800, so the pull-back and push-forward
            // amounts are equal. R_ForwardWasteTower repeats 2.5. Every support retraction amount
            // and speed is 0, as are R_LongJump, R_LongJumpAdd and R_ForwardIdle.
            configuration.R_IdleMoveSpeed = 12000;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            configuration.R_Back = 2.5f;
            configuration.R_BackSpeed = 4800;
            configuration.R_Forward = 2.5f;
            configuration.R_ForwardSpeed = 4800;
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 2.5f;
            configuration.R_ForwardSupportWasteTower = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            // Z lift is on, with minimum length 5 and height 0.3, while retraction itself uses
            // minimum length 2. R_JumpLiftZ is assigned an integer 0, unlike the float lift
            // values.
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 5f;
            configuration.R_LiftZHeight = 0.3f;
            configuration.R_JumpLiftZ = 0;
            configuration.SeamZigZag = 0.25f;
            // Entrance and exit lengths are both 0.4 and both of their feeds are 0.
            configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0;
            // Each CutContour start value equals its partner: 0.16 for the main and support pairs
            // and 0.08 for the second pair. CutContourSecond is therefore half of CutContour.
            configuration.CutContour = 0.16f;
            configuration.CutContourStart = 0.16f;
            configuration.CutContourSecond = 0.08f;
            configuration.CutContourSecondStart = 0.08f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            configuration.SeamAvoidOverhangsShift = 0.085f;
            configuration.CutInfillPushContoursEnabled = false;
            // All five extruder numbers are 0, so model, support and every raft role point to the
            // same extruder index. The cooling tower is off.
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftLastGrid = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_CoolingTower = false;
            // The waste tower is 40 by 16 centred at (275, 287). If these are the size and centre
            // in the same units, it spans 255 to 295 in X and 279 to 295 in Y.
            configuration.ES_WasteTowerSizeX = 40f;
            configuration.ES_WasteTowerSizeY = 16f;
            configuration.ES_WasteTowerCenterX = 275f;
            configuration.ES_WasteTowerCenterY = 287f;
            configuration.ES_WasteTowerOffset = 0.44f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            // Both waste tower feeds are 0.039, the same as SL_ContourFeed, and both waste tower
            // speeds are 2000.
            configuration.ES_WasteTowerFeedModel = 0.039f;
            configuration.ES_WasteTowerFeedSupport = 0.039f;
            
            // SliceThickness and NozzleDiameter are assigned last. Nothing in this method reads a
            // setting back, so placing them at the end does not change any value set above.
            configuration.SliceThickness = 0.2f;
            configuration.NozzleDiameter = 0.4f;
            
			
			
			// The caller gets the only reference to this instance and may modify it freely.
			return configuration;
        }


        /// <summary>
        /// Returns a new Configuration with the second preset. It matches CreateDefaultProfile26 in
        /// every assigned setting except IV_InfillIncrement, which is 0 here. A shared value
        /// changed in one method must also be changed in the other, or the presets drift apart.
        /// </summary>
        public static Configuration CreateAlternateProfile29()
        {
            // Filled in place and returned only after the last assignment, as in
            // CreateDefaultProfile26.
            Configuration configuration = new Configuration();

            // The assignments from here to NozzleDiameter keep the same order as in
            // CreateDefaultProfile26, so the two lists can be compared line against line.
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            configuration.SimplifyPolygonModel = 0.009375f;
            configuration.SimplifyPolygonSupport = 0.09375f;
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3;
            configuration.PolygonContourSlowRatio = 1.5f;
            configuration.MinSpeedLimit = 1200;
            configuration.ShiftToGenerateTop = 0.3f;
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            configuration.AvoidHoles = 0f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.LinearAdvanceKFactorModel = 0f;
            configuration.LinearAdvanceKFactorSupport = 0f;
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.1f;
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            // Temperatures, autofan points and per-group fan speeds are unchanged from the first
            // preset.
            configuration.TempExtruder = 250;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 90;
            configuration.AutofanMinTime = 15f;
            configuration.AutofanMinTimeSpeed = 100;
            configuration.AutofanMaxTime = 30f;
            configuration.AutofanMaxTimeSpeed = 0;
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 100f;
            configuration.FiltrationFanSpeed = 0f;
            configuration.VDB_FanSpeed = 0;
            configuration.VDT_FanSpeed = 100;
            configuration.VT_FanSpeed = 70;
            configuration.VB_FanSpeed = 100;
            configuration.FL_FanSpeed = 100;
            configuration.SG_SS_FanSpeed = 100;
            configuration.BR_FanSpeed = 100;
            configuration.Raft_FanSpeed = 0;
            // The SL group again uses multiples of 0.22 for offsets, shifts and
            // ShrinkageCompensation.
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.039f;
            configuration.SL_ContourSpeed = 1500;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.0383f;
            configuration.SL_InnerContourSpeed = 1800;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.45f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 0.85f;
            configuration.NozzleOffsetHole = 0.3f;
            // VDB_InfillOffset keeps its value of -0.05, and VDT again differs from VDB only in
            // offset.
            configuration.VDB_InfillFeed = 0.0546f;
            configuration.VDB_InfillSpeed = 3600;
            configuration.VDB_InfillIncrement = 0.52f;
            configuration.VDB_InfillOffset = -0.05f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0546f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.35f;
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.0546f;
            configuration.VDT_InfillSpeed = 3600;
            configuration.VDT_InfillIncrement = 0.52f;
            configuration.VDT_InfillOffset = 0.2f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0317f;
            configuration.VT_InfillSpeed = 3600;
            configuration.VT_InfillIncrement = 0.3571f;
            configuration.VT_InfillOffset = 0.0848f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 4;
            configuration.VT_SurfaceQuantity = 2;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.05f;
            configuration.VB_InfillSpeed = 1800;
            configuration.VB_InfillIncrement = 0.58f;
            configuration.VB_InfillOffset = 0f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 3;
            configuration.VB_SurfaceQuantity = 1;
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.011f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0962f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0437f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.06f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0463f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.011f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.1029f;
            // IV feed, speed, offset, rotation and connector flag are the same as in the first
            // preset.
            configuration.IV_InfillFeed = 0.0497f;
            configuration.IV_InfillSpeed = 4800;
            // This 0 is the only value that differs from CreateDefaultProfile26, where
            // IV_InfillIncrement is 1.
            configuration.IV_InfillIncrement = 0f;
            configuration.IV_InfillOffset = 0.19f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0f;
            // Both first layer groups are again enabled, and the FLNR feeds keep their ratios to
            // the FL feeds (0.8 × 0.042 = 0.0336 and 0.6 × 0.042 = 0.0252).
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0447f;
            configuration.FL_ContourSpeed = 1500;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.042f;
            configuration.FL_InfillSpeed = 1500;
            configuration.FL_InfillIncrement = 0.48f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.05f;
            configuration.FL_SupportFeed = 0.042f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.2f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0357f;
            configuration.FLNR_ContourSpeed = 1500;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0336f;
            configuration.FLNR_InfillSpeed = 1500;
            configuration.FLNR_InfillIncrement = 0.48f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0252f;
            // The support and bridge groups carry the same values as the first preset, including
            // BR_Enlarge at 1.6 × BR_Offset.
            configuration.SB_Feed = 0.0264f;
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
            configuration.SG_InfillFeed = 0.0497f;
            configuration.SG_InfillSpeed = 6000;
            configuration.SG_InfillIncrement = 0.768f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            configuration.SS_InfillFeed = 0.0314f;
            configuration.SS_InfillSpeed = 3600;
            configuration.SS_InfillIncrement = 0.42f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0314f;
            configuration.SS_ContourSpeed = 3600;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 2;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.0314f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.42f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.039f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 0.4f;
            configuration.BR_Offset = 0.256f;
            configuration.BR_Enlarge = 0.4096f;
            configuration.BR_BridgeContourFeedRatio = 1f;
            configuration.BR_BridgeContourSpeed = 1500;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 2400;
            // The raft groups are unchanged, with RB_RaftDefaultHeight again equal to
            // SliceThickness at 0.2.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.25f;
            configuration.RB_Speed = 600;
            configuration.RB_Increment = 1.5f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_RG_Enlarge = 5f;
            configuration.RB_Height = 0.29f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 2100;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 3600;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 1;
            configuration.RS_Feed = 0.0355f;
            configuration.RS_Speed = 4800;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 2;
            configuration.BRM_Feed = 0.05f;
            configuration.BRM_Speed = 4800;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0.25f;
            configuration.BRM_Quantity = 2;
            // Retraction repeats 2.5 back and forward at 4800, with support retraction at 0.
            configuration.R_IdleMoveSpeed = 12000;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            configuration.R_Back = 2.5f;
            configuration.R_BackSpeed = 4800;
            configuration.R_Forward = 2.5f;
            configuration.R_ForwardSpeed = 4800;
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 2.5f;
            configuration.R_ForwardSupportWasteTower = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 5f;
            configuration.R_LiftZHeight = 0.3f;
            configuration.R_JumpLiftZ = 0;
            configuration.SeamZigZag = 0.25f;
            configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0;
            configuration.CutContour = 0.16f;
            configuration.CutContourStart = 0.16f;
            configuration.CutContourSecond = 0.08f;
            configuration.CutContourSecondStart = 0.08f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            configuration.SeamAvoidOverhangsShift = 0.085f;
            configuration.CutInfillPushContoursEnabled = false;
            // All extruder numbers are again 0, and the waste tower keeps its 40 by 16 size
            // centred at (275, 287).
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
            configuration.ES_WasteTowerFeedModel = 0.039f;
            configuration.ES_WasteTowerFeedSupport = 0.039f;

            // These are again assigned last and never read back within the method.
            configuration.SliceThickness = 0.2f;
            configuration.NozzleDiameter = 0.4f;



            // As with the first preset, each call hands back a separate instance that the caller
            // owns.
            return configuration;
        }
    }
}
