/*
 * Builds two fixed print profiles. Each method creates a fresh Configuration, assigns a literal to
 * every setting it covers and returns it. Neither method reads input or shared state, so they can
 * be called in any order, and each call yields a separate object that a caller may change without
 * affecting the other profile. Within the blocks grouped by name prefix, several values are tied
 * to one another numerically. For example, the inner contour offset 0.44 is twice the outer offset
 * 0.22. The two methods assign the same values except IV_InfillIncrement, which is 1 in
 * CreateDefaultProfile13 and 0 in CreateAlternateProfile22.
 */
using Melvidor.Configuration;


namespace PrintProfiles2
{
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Returns a new Configuration on every call. Any property not assigned below keeps
        /// whatever the Configuration constructor gives it, so a property added to Configuration
        /// stays at that default here until a line is added. CreateAlternateProfile22 repeats this
        /// list line for line. A change to a shared value therefore has to be made in both methods
        /// if the profiles should keep differing only in IV_InfillIncrement.
        /// </summary>
        public static Configuration CreateDefaultProfile13()
        {
            Configuration configuration = new Configuration();
            // The minimal infill segment length 0.05 is a quarter of the minimal snake length 0.2.
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            // The model simplification value 0.00625 is one tenth of the support value 0.0625.
            configuration.SimplifyPolygonModel = 0.00625f;
            configuration.SimplifyPolygonSupport = 0.0625f;
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3.0f;
            configuration.PolygonContourSlowRatio = 0.8f;
            configuration.MinSpeedLimit = 300;
            // ShiftToGenerateTop and ShiftToGenerateBottomDef share 0.3, the same figure as
            // SliceThickness at the end. ShiftToGenerateBottom is smaller at 0.08. No line here
            // derives one from another, so editing SliceThickness leaves these as they are.
            configuration.ShiftToGenerateTop = 0.3f;
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            configuration.AvoidHoles = 0f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.LinearAdvanceKFactorModel = 0f;
            configuration.LinearAdvanceKFactorSupport = 0f;
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.05f;
            // All three auto-scale factors are 100, so X, Y and Z are given the same factor.
            configuration.ModelAutoScaleFactorX = 100.0f;
            configuration.ModelAutoScaleFactorY = 100.0f;
            configuration.ModelAutoScaleFactorZ = 100.0f;
            configuration.TempExtruder = 260;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;
            configuration.AutofanMinTime = 10.0f;
            // The speeds are wrapped with new int?(...), which holds the same value as the plain
            // integer. The min-time pair matches 10 with 100 and the max-time pair matches 60 with
            // 0.
            configuration.AutofanMinTimeSpeed = new int?(100);
            configuration.AutofanMaxTime = 60.0f;
            configuration.AutofanMaxTimeSpeed = new int?(0);
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 70f;
            configuration.FiltrationFanSpeed = 0f;
            // Of the eight per-region fan speeds below, VDB and Raft get 0 and the other six get
            // 100.
            configuration.VDB_FanSpeed = new int?(0);
            configuration.VDT_FanSpeed = new int?(100);
            configuration.VT_FanSpeed = new int?(100);
            configuration.VB_FanSpeed = new int?(100);
            configuration.FL_FanSpeed = new int?(100);
            configuration.SG_SS_FanSpeed = new int?(100);
            configuration.BR_FanSpeed = new int?(100);
            configuration.Raft_FanSpeed = new int?(0);
            // Several values in this block are multiples of SL_ContourOffset 0.22.
            // ShrinkageCompensation and SL_OverhangingContourShift equal it, SL_InnerContourOffset
            // is 2 × 0.22 = 0.44, and SL_BottomContourShift is 4 × 0.22 = 0.88. Changing the base
            // offset alone breaks these ratios.
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.0548f;
            configuration.SL_ContourSpeed = 1200;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            // The inner contour feed 0.0528 is slightly below the outer 0.0548, while both run at
            // speed 1200.
            configuration.SL_InnerContourFeed = 0.0528f;
            configuration.SL_InnerContourSpeed = 1200;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.09f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 1.25f;
            configuration.NozzleOffsetHole = 0.28f;
            // In the VDB block the contour feed and speed repeat the infill feed and speed, 0.0828
            // and 3600.
            configuration.VDB_InfillFeed = 0.0828f;
            configuration.VDB_InfillSpeed = 3600;
            configuration.VDB_InfillIncrement = 0.63f;
            configuration.VDB_InfillOffset = 0.4f;
            configuration.VDB_InfillRotate = 45.0f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0828f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.2f;
            // VDB_Enlarge, VT_Enlarge, VB_Enlarge and SS_Enlarge are all 2.
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.0818f;
            configuration.VDT_InfillSpeed = 3600;
            configuration.VDT_InfillIncrement = 0.8f;
            configuration.VDT_InfillOffset = 0.17f;
            configuration.VDT_InfillRotate = 45.0f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0469f;
            configuration.VT_InfillSpeed = 2000;
            configuration.VT_InfillIncrement = 0.4f;
            configuration.VT_InfillOffset = 0.088f;
            configuration.VT_InfillRotate = 45.0f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            // In both the VT and VB blocks the surface quantity is below the quantity: 3 of 6 for
            // VT and 1 of 4 for VB.
            configuration.VT_Quantity = 6;
            configuration.VT_SurfaceQuantity = 3;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.0618f;
            configuration.VB_InfillSpeed = 1800;
            configuration.VB_InfillIncrement = 0.7f;
            configuration.VB_InfillOffset = 0f;
            configuration.VB_InfillRotate = 75.0f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 4;
            configuration.VB_SurfaceQuantity = 1;
            // VS, VBS and VTS each set a minimum and a maximum for width and feed. All three use
            // the width bounds 0.099 and 0.88, but each has its own feed bounds: 0.017 to 0.0918,
            // 0.06 to 0.0768 and 0.01 to 0.1017. In every pair the minimum is below the maximum,
            // so keep it that way when editing.
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.017f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0918f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            // The VS_Old_ values form a separate set with their own increment 0.4, offset 0.18,
            // minimum segment 0.2 and feed 0.0417, apart from the range values above.
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0417f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.06f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0768f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.01f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.1017f;
            configuration.IV_InfillFeed = 0.0718f;
            configuration.IV_InfillSpeed = 4200;
            // This is the one value that differs between the two profiles. It is 1 here and 0 in
            // CreateAlternateProfile22.
            configuration.IV_InfillIncrement = 1f;
            configuration.IV_InfillOffset = 0.17f;
            configuration.IV_InfillRotate = 45.0f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0.0f;
            // The FL and FLNR blocks share speeds 900 and 1200, inner contour offset 0.44 and
            // increment 0.65. The FLNR feeds are lower: contour 0.0427 against 0.0533, infill
            // 0.0407 against 0.0508 and support 0.0281 against 0.0469. The infill offset is 0.2
            // instead of 0.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0533f;
            configuration.FL_ContourSpeed = 900;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.0508f;
            configuration.FL_InfillSpeed = 1200;
            configuration.FL_InfillIncrement = 0.65f;
            configuration.FL_InfillOffset = 0.0f;
            configuration.FL_SecondLayerLower = 0.075f;
            configuration.FL_SupportFeed = 0.0469f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.16f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0427f;
            configuration.FLNR_ContourSpeed = 900;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0407f;
            configuration.FLNR_InfillSpeed = 1200;
            configuration.FLNR_InfillIncrement = 0.65f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0281f;
            // SB_InfillIncrement 3.5 is far wider than the infill increments of the model blocks,
            // which lie between 0.38 and 1 in this profile.
            configuration.SB_Feed = 0.0359f;
            configuration.SB_Speed = 4800;
            configuration.SB_InfillIncrement = 3.5f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165.0f;
            configuration.SB_PyramidArea = 20f;
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.7f;
            configuration.SB_HorizontalSpaceOverhang = 0.21f;
            // The vertical spaces are whole numbers, 1 above and 0 below, unlike the fractional
            // horizontal spaces 0.7 and 0.21.
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 45.0f;
            configuration.SB_MinWidth = 0.8f;
            configuration.SB_MinArea = 1f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.59f;
            // SG_EatSupportBase 0.2 matches SS_EatSupportBase and SS_EatSupportGrid further down.
            configuration.SG_InfillFeed = 0.0653f;
            configuration.SG_InfillSpeed = 4800;
            configuration.SG_InfillIncrement = 0.7056f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75.0f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 2;
            configuration.SS_InfillFeed = 0.0518f;
            configuration.SS_InfillSpeed = 2400;
            configuration.SS_InfillIncrement = 0.44f;
            configuration.SS_InfillOffset = 0.0f;
            configuration.SS_InfillRotate = 30.0f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0518f;
            configuration.SS_ContourSpeed = 2400;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            // This float literal has more digits than a float holds. C# rounds it to the nearest
            // single value, which is the same float as 0.44f, so it equals SL_InnerContourOffset
            // and SL_BottomContourShift / 2.
            configuration.SS_ContourOffsetOverhang = 0.4399999976158142f;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 3;
            // The SS small-feed range runs from 0.01 to 0.0518. Its top equals SS_InfillFeed and
            // SS_ContourFeed, and the width range is 0.149 to 0.44.
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.0518f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.44f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            // BR_Enlarge is 1.6 × BR_Offset: 0.244 × 1.6 = 0.3904. Both feed ratios are 1.0,
            // leaving the bridge contour and small-area speeds, 1200 and 2400, as the settings
            // that differ.
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.0528f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 0.38f;
            configuration.BR_Offset = 0.244f;
            configuration.BR_Enlarge = 0.3904f;
            configuration.BR_BridgeContourFeedRatio = 1.0f;
            configuration.BR_BridgeContourSpeed = 1200;
            configuration.BR_BridgeSmallFeedRatio = 1.0f;
            configuration.BR_BridgeSmallSpeed = 2400;
            // The raft layers narrow in increment from base to surface: RB 4, RG 1, RS 0.4. Their
            // rotations are 0, 90 and 10.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 900;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0.0f;
            configuration.RB_RG_Enlarge = 9f;
            // RB_Height 0.27 differs from RB_RaftDefaultHeight 0.2. Both are set independently, so
            // neither follows the other.
            configuration.RB_Height = 0.27f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 4200;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 3600;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90.0f;
            configuration.RG_Quantity = 2;
            configuration.RS_Feed = 0.034f;
            configuration.RS_Speed = 4800;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10.0f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 3;
            // The BRM block uses increment 0.4, feed 0.05 and speed 3600, the same increment as
            // RS_Increment and the same feed and speed as RG.
            configuration.BRM_Feed = 0.05f;
            configuration.BRM_Speed = 3600;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0.25f;
            configuration.BRM_Quantity = 3;
            // R_Forward 1.03 exceeds R_Back 1 by 0.03, and R_ForwardWasteTower repeats 1.03. All
            // support retraction distances and speeds are 0.
            configuration.R_IdleMoveSpeed = 12000;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            configuration.R_Back = 1f;
            configuration.R_BackSpeed = 2400;
            configuration.R_Forward = 1.03f;
            configuration.R_ForwardSpeed = 2400;
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 1.03f;
            configuration.R_ForwardSupportWasteTower = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            // R_LiftZMinLength 2 equals R_MinLength 2, so both thresholds move together only if
            // both lines are edited.
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 2f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0.0f;
            configuration.SeamZigZag = 0.25f;
            // The entrance and exit lengths are both 0.3 with feed 0.
            configuration.ContourEntranceLength = 0.3f;
            configuration.ContourEntranceFeed = 0.0f;
            configuration.ContourExitLength = 0.3f;
            configuration.ContourExitFeed = 0.0f;

            // Each Start value equals its partner. The second pair, 0.24, is three times the
            // first, 0.08, and the support pair repeats 0.08.
            configuration.CutContour = 0.08f;
            configuration.CutContourStart = 0.08f;
            configuration.CutContourSecond = 0.24f;
            configuration.CutContourSecondStart = 0.24f;
            configuration.CutContourSupport = 0.08f;
            configuration.CutContourSupportStart = 0.08f;

            configuration.SeamAvoidOverhangsShift = 0.085f;

            configuration.CutInfillPushContoursEnabled = false;

            // All five ES_ExtruderNr values are 0. The waste tower feeds 0.0548 equal
            // SL_ContourFeed, and both tower speeds are 2000.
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
            configuration.ES_WasteTowerFeedModel = 0.0548f;
            configuration.ES_WasteTowerFeedSupport = 0.0548f;
            // SliceThickness and NozzleDiameter are set last. No assignment above is computed from
            // them, so changing either leaves every offset, width and increment in this method
            // unchanged.
            configuration.SliceThickness = 0.3f;
            configuration.NozzleDiameter = 0.4f;
            return configuration;
        }
    
        /// <summary>
        /// Builds the second profile from the same list as CreateDefaultProfile13, again as a new
        /// object per call. Its only difference is IV_InfillIncrement, set to 0 instead of 1.
        /// </summary>
        public static Configuration CreateAlternateProfile22() {
            Configuration configuration = new Configuration();
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            configuration.SimplifyPolygonModel = 0.00625f;
            configuration.SimplifyPolygonSupport = 0.0625f;
            // LayerMinTimeInfillSlow is an integer 10, while PolygonMinTimeContourSlow is a float
            // 3.0 paired with ratio 0.8.
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3.0f;
            configuration.PolygonContourSlowRatio = 0.8f;
            // MinSpeedLimit 300 is below every positive speed set in this method. The smallest of
            // these is BR_InfillSpeed at 600.
            configuration.MinSpeedLimit = 300;
            configuration.ShiftToGenerateTop = 0.3f;
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            // AvoidHoles is 0 while AvoidHolesOffset 0.4 is still given, the same figure as
            // NozzleDiameter.
            configuration.AvoidHoles = 0f;
            configuration.AvoidHolesOffset = 0.4f;
            // Both linear advance K factors are 0.
            configuration.LinearAdvanceKFactorModel = 0f;
            configuration.LinearAdvanceKFactorSupport = 0f;
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.05f;
            configuration.ModelAutoScaleFactorX = 100.0f;
            configuration.ModelAutoScaleFactorY = 100.0f;
            configuration.ModelAutoScaleFactorZ = 100.0f;
            // SupportTempExtruder is 0 while the model extruder is 260 and the bed is 80.
            configuration.TempExtruder = 260;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;
            configuration.AutofanMinTime = 10.0f;
            configuration.AutofanMinTimeSpeed = new int?(100);
            configuration.AutofanMaxTime = 60.0f;
            configuration.AutofanMaxTimeSpeed = new int?(0);
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 70f;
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
            // The 0.0548 feed here is also reused for both waste tower feeds near the end of the
            // method.
            configuration.SL_ContourFeed = 0.0548f;
            configuration.SL_ContourSpeed = 1200;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.0528f;
            configuration.SL_InnerContourSpeed = 1200;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.09f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 1.25f;
            configuration.NozzleOffsetHole = 0.28f;
            // VDB uses increment 0.63 and offset 0.4, while VDT uses 0.8 and 0.17. Their feeds,
            // 0.0828 and 0.0818, are close.
            configuration.VDB_InfillFeed = 0.0828f;
            configuration.VDB_InfillSpeed = 3600;
            configuration.VDB_InfillIncrement = 0.63f;
            configuration.VDB_InfillOffset = 0.4f;
            configuration.VDB_InfillRotate = 45.0f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0828f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.2f;
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.0818f;
            configuration.VDT_InfillSpeed = 3600;
            configuration.VDT_InfillIncrement = 0.8f;
            configuration.VDT_InfillOffset = 0.17f;
            configuration.VDT_InfillRotate = 45.0f;
            configuration.VDT_InfillConnectors = true;
            // VT runs slower than VDT, 2000 against 3600, with a smaller feed and a smaller
            // increment, 0.4 against 0.8.
            configuration.VT_InfillFeed = 0.0469f;
            configuration.VT_InfillSpeed = 2000;
            configuration.VT_InfillIncrement = 0.4f;
            configuration.VT_InfillOffset = 0.088f;
            configuration.VT_InfillRotate = 45.0f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 6;
            configuration.VT_SurfaceQuantity = 3;
            // The 0.099 minimum width here matches the minimum small widths of VS, VBS and VTS.
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.0618f;
            configuration.VB_InfillSpeed = 1800;
            configuration.VB_InfillIncrement = 0.7f;
            configuration.VB_InfillOffset = 0f;
            configuration.VB_InfillRotate = 75.0f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 4;
            configuration.VB_SurfaceQuantity = 1;
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.017f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0918f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0417f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.06f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0768f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.01f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.1017f;
            configuration.IV_InfillFeed = 0.0718f;
            configuration.IV_InfillSpeed = 4200;
            // Zero here, where CreateDefaultProfile13 assigns 1. The IV feed, speed, offset,
            // rotation and connector settings around it match that method.
            configuration.IV_InfillIncrement = 0f;
            configuration.IV_InfillOffset = 0.17f;
            configuration.IV_InfillRotate = 45.0f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0.0f;
            // First layer, first layer without raft and raft (set further down) are all enabled in
            // this profile.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0533f;
            configuration.FL_ContourSpeed = 900;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.0508f;
            configuration.FL_InfillSpeed = 1200;
            configuration.FL_InfillIncrement = 0.65f;
            configuration.FL_InfillOffset = 0.0f;
            configuration.FL_SecondLayerLower = 0.075f;
            configuration.FL_SupportFeed = 0.0469f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.16f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0427f;
            configuration.FLNR_ContourSpeed = 900;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0407f;
            configuration.FLNR_InfillSpeed = 1200;
            configuration.FLNR_InfillIncrement = 0.65f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0281f;
            configuration.SB_Feed = 0.0359f;
            configuration.SB_Speed = 4800;
            configuration.SB_InfillIncrement = 3.5f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165.0f;
            configuration.SB_PyramidArea = 20f;
            configuration.SB_PyramidAngle = 60f;
            // SB_HorizontalSpaceOverhang 0.21 is three tenths of SB_HorizontalSpace 0.7.
            configuration.SB_HorizontalSpace = 0.7f;
            configuration.SB_HorizontalSpaceOverhang = 0.21f;
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 45.0f;
            configuration.SB_MinWidth = 0.8f;
            configuration.SB_MinArea = 1f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.59f;
            // SG prints two layers and SS three, per SG_Quantity and SS_Quantity.
            configuration.SG_InfillFeed = 0.0653f;
            configuration.SG_InfillSpeed = 4800;
            configuration.SG_InfillIncrement = 0.7056f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75.0f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 2;
            configuration.SS_InfillFeed = 0.0518f;
            configuration.SS_InfillSpeed = 2400;
            configuration.SS_InfillIncrement = 0.44f;
            configuration.SS_InfillOffset = 0.0f;
            // Infill rotations in this profile are 45 for VDB, VDT, VT and IV; 75 for VB and SG;
            // 30 for SS; and 165 for SB.
            configuration.SS_InfillRotate = 30.0f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0518f;
            configuration.SS_ContourSpeed = 2400;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_ContourOffsetOverhang = 0.4399999976158142f;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 3;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.0518f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.44f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            // BR_MaxLength 31 is the largest length value among the bridge settings, which are
            // otherwise below 1.
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.0528f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 0.38f;
            configuration.BR_Offset = 0.244f;
            configuration.BR_Enlarge = 0.3904f;
            configuration.BR_BridgeContourFeedRatio = 1.0f;
            configuration.BR_BridgeContourSpeed = 1200;
            configuration.BR_BridgeSmallFeedRatio = 1.0f;
            configuration.BR_BridgeSmallSpeed = 2400;
            configuration.EnableRaft = true;
            // RB_RG_Enlarge 9 is larger than RS_Enlarge 5, and RB_Offsets 1.3 is the largest
            // offset in the method.
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 900;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0.0f;
            configuration.RB_RG_Enlarge = 9f;
            configuration.RB_Height = 0.27f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            // The quantities rise from R2 to RS: 1, 2, 3. BRM also uses 3.
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 4200;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 3600;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90.0f;
            configuration.RG_Quantity = 2;
            configuration.RS_Feed = 0.034f;
            configuration.RS_Speed = 4800;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10.0f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 3;
            configuration.BRM_Feed = 0.05f;
            configuration.BRM_Speed = 3600;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0.25f;
            configuration.BRM_Quantity = 3;
            // 12000 is the highest speed in the profile, four times the 2400 used for both
            // retraction directions.
            configuration.R_IdleMoveSpeed = 12000;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            configuration.R_Back = 1f;
            configuration.R_BackSpeed = 2400;
            configuration.R_Forward = 1.03f;
            configuration.R_ForwardSpeed = 2400;
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 1.03f;
            configuration.R_ForwardSupportWasteTower = 0f;
            // R_LongJump, R_LongJumpAdd, R_ForwardIdle and R_JumpLiftZ are all 0, while
            // R_LiftZHeight is 0.2.
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 2f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0.0f;
            // SeamZigZag 0.25 sits apart from the entrance and exit lengths of 0.3.
            configuration.SeamZigZag = 0.25f;
            configuration.ContourEntranceLength = 0.3f;
            configuration.ContourEntranceFeed = 0.0f;
            configuration.ContourExitLength = 0.3f;
            configuration.ContourExitFeed = 0.0f;

            configuration.CutContour = 0.08f;
            configuration.CutContourStart = 0.08f;
            configuration.CutContourSecond = 0.24f;
            configuration.CutContourSecondStart = 0.24f;
            configuration.CutContourSupport = 0.08f;
            configuration.CutContourSupportStart = 0.08f;

            // SeamAvoidOverhangsShift is 0.085, a little above CutContour 0.08.
            configuration.SeamAvoidOverhangsShift = 0.085f;

            // CutInfillPushContoursEnabled is off in both profiles.
            configuration.CutInfillPushContoursEnabled = false;

            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftLastGrid = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            // The cooling tower is off, while the waste tower still gets size 40 by 16, centre 275
            // and 287, and offset 0.44.
            configuration.ES_CoolingTower = false;
            configuration.ES_WasteTowerSizeX = 40f;
            configuration.ES_WasteTowerSizeY = 16f;
            configuration.ES_WasteTowerCenterX = 275f;
            configuration.ES_WasteTowerCenterY = 287f;
            configuration.ES_WasteTowerOffset = 0.44f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            configuration.ES_WasteTowerFeedModel = 0.0548f;
            configuration.ES_WasteTowerFeedSupport = 0.0548f;
            // These two closing values are equal in both profiles. Nothing above reads them, so
            // each profile keeps its fixed offsets if they change.
            configuration.SliceThickness = 0.3f;
            configuration.NozzleDiameter = 0.4f;
            return configuration;
        }
    
    }
}
