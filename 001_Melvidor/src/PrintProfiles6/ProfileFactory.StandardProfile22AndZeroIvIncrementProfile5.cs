/*
 * Builds two ready-made Configuration objects. Each method creates a fresh instance, assigns a
 * fixed list of literal values and returns it. The two static methods share no state and can be
 * called in any order or any number of times, and a caller may change one result without touching
 * another. Both methods assign the same properties with the same literals except
 * IV_InfillIncrement, which is 1.0 in CreateStandardProfile22 and 0.0 in
 * CreateZeroIvIncrementProfile5. In each method only the two waste tower feed lines read an
 * earlier assignment, so they must stay after SL_ContourFeed is set.
 */
using Melvidor.Configuration;

namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns a Configuration filled only from literals, so every call assigns the same
        /// values. Properties not assigned below keep whatever the Configuration constructor gives
        /// them. The two methods in this file currently differ only in IV_InfillIncrement, so a
        /// shared value edited in one method alone adds a second difference.
        /// </summary>
        public static Configuration CreateStandardProfile22()
        {
            // A new instance is allocated on every call and nothing is cached, so two callers
            // never receive the same object.
            Configuration conf = new Configuration();
            // The minimal infill segment length 0.05 is a quarter of the minimal snake length 0.2.
            // The support simplification 0.0625 is ten times the model simplification 0.00625.
            conf.InfillMinimalSegmentLength = 0.05f;
            conf.InfillMinimalSnakeLength = 0.2f;
            conf.SimplifyPolygonModel = 0.00625f;
            conf.SimplifyPolygonSupport = 0.0625f;
            conf.LayerMinTimeInfillSlow = 10;
            conf.PolygonMinTimeContourSlow = 3.0f;
            conf.PolygonContourSlowRatio = 0.8f;
            conf.MinSpeedLimit = 300;
            conf.ShiftToGenerateTop = 0.3f;
            conf.ShiftToGenerateBottom = 0.08f;
            conf.ShiftToGenerateBottomDef = 0.3f;
            // AvoidHoles is 0.0, yet AvoidHolesOffset is still assigned 0.4; the method sets the
            // offset regardless of the first value.
            conf.AvoidHoles = 0.0f;
            conf.AvoidHolesOffset = 0.4f;
            conf.LinearAdvanceKFactorModel = 0;
            conf.LinearAdvanceKFactorSupport = 0;
            conf.MinContoursSegmentLength = 0.3f;
            conf.MinContoursSegmentFeedRatio = 1.05f;
            // All three axis scale factors are the whole number 100, so X, Y and Z stay equal
            // unless one literal is changed on its own.
            conf.ModelAutoScaleFactorX = 100;
            conf.ModelAutoScaleFactorY = 100;
            conf.ModelAutoScaleFactorZ = 100;
            // TempExtruder 250 and TempBed 80 are the only nonzero temperatures;
            // SupportTempExtruder is 0.
            conf.TempExtruder = 250;
            conf.SupportTempExtruder = 0;
            conf.TempBed = 80;
            // AutofanMinTime 15.0 is below AutofanMaxTime 20, while the paired speeds run the
            // other way: 50 at the min-time end and 20 at the max-time end. AutofanFixedSpeed is
            // assigned 20 even though AutofanFixedEnabled is false.
            conf.AutofanMinTime = 15.0f;
            conf.AutofanMinTimeSpeed = 50;
            conf.AutofanMaxTime = 20;
            conf.AutofanMaxTimeSpeed = 20;
            conf.AutofanFixedEnabled = false;
            conf.AutofanFixedSpeed = 20;
            conf.FiltrationFanSpeed = 0.0f;

            // Of the eight per-feature fan speeds, VDB and Raft get 0 and the other six get 100.
            conf.VDB_FanSpeed = 0;
            conf.VDT_FanSpeed = 100;
            conf.VT_FanSpeed = 100;
            conf.VB_FanSpeed = 100;
            conf.FL_FanSpeed = 100;
            conf.SG_SS_FanSpeed = 100;
            conf.BR_FanSpeed = 100;
            conf.Raft_FanSpeed = 0;
            // Three contours, printed starting from the outside.
            conf.SL_ContourQuantity = 3;
            conf.SL_PrintContoursFromOutside = true;
            conf.SL_ContourFeed = 0.0558f;
            conf.SL_ContourSpeed = 1200;
            // SL_InnerContourOffset 0.44 is twice SL_ContourOffset 0.22, and ShrinkageCompensation
            // repeats 0.22. These values agree only because the literals match; nothing here
            // computes one from another.
            conf.SL_ContourOffset = 0.22f;
            conf.ShrinkageCompensation = 0.22f;
            conf.SL_InnerContourFeed = 0.0538f;
            conf.SL_InnerContourSpeed = 1200;
            conf.SL_InnerContourOffset = 0.44f;
            // The overhanging contour shift 0.22 equals SL_ContourOffset, and the bottom contour
            // shift 0.88 is four times it.
            conf.SL_OverhangingContourShift = 0.22f;
            conf.SL_OverhangingContoursFeedRatio = 1.37f;
            conf.SL_BottomContourShift = 0.88f;
            conf.SL_BottomContourFeedRatio = 1.26f;
            conf.NozzleOffsetHole = 0.25f;
            // VDB prints both infill and a contour. Both use feed 0.0693, but the contour runs at
            // 2400 against 3600 for the infill.
            conf.VDB_InfillFeed = 0.0693f;
            conf.VDB_InfillSpeed = 3600;
            conf.VDB_InfillIncrement = 0.53f;
            conf.VDB_InfillOffset = 0.2f;
            conf.VDB_InfillRotate = 45.0f;
            conf.VDB_InfillConnectors = true;
            conf.VDB_PrintContour = true;
            conf.VDB_ContourFeed = 0.0693f;
            conf.VDB_ContourSpeed = 2400;
            conf.VDB_ContourOffset = 0.31f;
            conf.VDB_Enlarge = 2.0f;
            // VDT shares VDB's feed 0.0693, offset 0.2 and rotation 45. It differs in increment
            // (0.8 against 0.53) and speed (2400 against 3600).
            conf.VDT_InfillFeed = 0.0693f;
            conf.VDT_InfillSpeed = 2400;
            conf.VDT_InfillIncrement = 0.8f;
            conf.VDT_InfillOffset = 0.2f;
            conf.VDT_InfillRotate = 45.0f;
            conf.VDT_InfillConnectors = true;
            // VT_Quantity 6 pairs with VT_SurfaceQuantity 3, and VB below pairs 4 with 1, so in
            // both blocks the surface quantity stays below the quantity.
            conf.VT_InfillFeed = 0.0493f;
            conf.VT_InfillSpeed = 2100;
            conf.VT_InfillIncrement = 0.4f;
            conf.VT_InfillOffset = 0.092f;
            conf.VT_InfillRotate = 45.0f;
            conf.VT_InfillConnectors = true;
            conf.VT_Enlarge = 2.0f;
            conf.VT_Quantity = 6;
            conf.VT_SurfaceQuantity = 3;
            conf.VT_InfillSmallMinWidth = 0.099f;
            conf.VT_InfillSmallMinLength = 1.0f;
            conf.VB_InfillFeed = 0.0643f;
            conf.VB_InfillSpeed = 1500;
            conf.VB_InfillIncrement = 0.63f;
            conf.VB_InfillOffset = 0.0f;
            // VB rotation 75 differs from the 45 used by the VDB, VDT, VT and IV infills.
            conf.VB_InfillRotate = 75.0f;
            conf.VB_InfillConnectors = true;
            conf.VB_Enlarge = 2.0f;
            conf.VB_Quantity = 4;
            conf.VB_SurfaceQuantity = 1;

            // Small-region ranges run from width 0.099 to 0.88 and from feed 0.025 to 0.1017. VBS
            // and VTS below repeat the same width range, each with its own feed range.
            conf.VS_Enable = true;
            conf.VS_MinSmallWidth = 0.099f;
            conf.VS_MinSmallFeed = 0.025f;
            conf.VS_MaxSmallWidth = 0.88f;
            conf.VS_MaxSmallFeed = 0.1017f;
            conf.VS_MinOneLineWidth = 0.3f;
            conf.VS_MinSnakeLength = 0.6f;

            conf.VS_Old_Increment = 0.4f;
            conf.VS_Old_Offset = 0.18f;
            conf.VS_Old_MinSegmentLength = 0.2f;
            conf.VS_Old_Feed = 0.0462f;

            conf.VBS_MinSmallWidth = 0.099f;
            conf.VBS_MinSmallFeed = 0.04f;
            conf.VBS_MaxSmallWidth = 0.88f;
            conf.VBS_MaxSmallFeed = 0.0868f;

            conf.VTS_MinSmallWidth = 0.099f;
            conf.VTS_MinSmallFeed = 0.008f;
            conf.VTS_MaxSmallWidth = 0.88f;
            conf.VTS_MaxSmallFeed = 0.1217f;
            // The IV block shares feed 0.0718 with SG_InfillFeed further down.
            conf.IV_InfillFeed = 0.0718f;
            conf.IV_InfillSpeed = 4200;
            // This is the one literal in which this method differs from
            // CreateZeroIvIncrementProfile5, where it is 0.0; every other IV value matches.
            conf.IV_InfillIncrement = 1.0f;
            conf.IV_InfillOffset = 0.2f;
            conf.IV_InfillRotate = 45.0f;
            conf.IV_InfillConnectors = true;
            conf.IV_InfillStartAdd = 0.0f;
            conf.IV_InfillEndAdd = 0.0f;
            // The FL and FLNR blocks share speeds 1200 and 1500, inner offset 0.44 and increment
            // 0.57. FLNR uses lower feeds, for example contour 0.0582 against 0.0728 and infill
            // 0.0483 against 0.0603.
            conf.EnableFirstLayer = true;
            conf.FL_ContourFeed = 0.0728f;
            conf.FL_ContourSpeed = 1200;
            conf.FL_InnerContourOffset = 0.44f;
            conf.FL_InfillFeed = 0.0603f;
            conf.FL_InfillSpeed = 1500;
            conf.FL_InfillIncrement = 0.57f;
            conf.FL_InfillOffset = 0.0f;                    // <- 1st layer inf offset
            conf.FL_SecondLayerLower = 0.075f;
            conf.FL_SupportFeed = 0.0743f;
            conf.FL_InfillIncrementSupportRatio = 1.5f;
            conf.FL_ModelSpace = 0.16f;
            conf.EnableFirstLayerNoRaft = true;
            conf.FLNR_ContourFeed = 0.0582f;
            conf.FLNR_ContourSpeed = 1200;
            conf.FLNR_InnerContourOffset = 0.44f;
            conf.FLNR_InfillFeed = 0.0483f;
            conf.FLNR_InfillSpeed = 1500;
            conf.FLNR_InfillIncrement = 0.57f;
            conf.FLNR_InfillOffset = 0.2f;
            conf.FLNR_SupportFeed = 0.0446f;
            // SB_VerticalSpaceTop 1 and SB_VerticalSpaceBottom 0 are whole numbers, unlike the
            // horizontal spaces 0.6 and 0.24. The SB increment 3.5 is far wider than any model
            // infill increment in this method.
            conf.SB_Feed = 0.0419f;
            conf.SB_Speed = 4800;
            conf.SB_InfillIncrement = 3.5f;
            conf.SB_InfillOffset = 0.5f;
            conf.SB_InfillRotate = 165f;
            conf.SB_PyramidArea = 20.0f;
            conf.SB_PyramidAngle = 60.0f;
            conf.SB_HorizontalSpace = 0.6f;
            conf.SB_HorizontalSpaceOverhang = 0.24f;
            conf.SB_VerticalSpaceTop = 1;
            conf.SB_VerticalSpaceBottom = 0;
            conf.SB_DefaultAngle = 45f;
            conf.SB_MinWidth = 0.8f;
            conf.SB_MinArea = 1.0f;
            conf.SB_MaxUnsupportedOverhangShift = 0.59f;
            // SG_EatSupportBase, SS_EatSupportBase and SS_EatSupportGrid are all 0.2.
            conf.SG_InfillFeed = 0.0718f;
            conf.SG_InfillSpeed = 4800;
            conf.SG_InfillIncrement = 0.768f;
            conf.SG_InfillOffset = 0.2f;
            conf.SG_InfillRotate = 75f;
            conf.SG_EatSupportBase = 0.2f;
            conf.SG_Quantity = 2;
            conf.SS_InfillFeed = 0.0479f;
            conf.SS_InfillSpeed = 2100;
            conf.SS_InfillIncrement = 0.4f;
            conf.SS_InfillOffset = 0.0f;
            conf.SS_InfillRotate = 30.0f;
            conf.SS_PrintContour = true;
            conf.SS_ContourFeed = 0.0479f;
            conf.SS_ContourSpeed = 2100;
            conf.SS_ContourOffset = 0.2f;
            conf.SS_ContourQuantity = 1;
            conf.SS_ContourOffsetOverhang = 0.44f;
            conf.SS_Enlarge = 2.0f;
            conf.SS_Flood = 0.8f;
            conf.SS_Quantity = 2;
            // SS_SmallMaxFeed equals SS_InfillFeed and SS_ContourFeed at 0.0479, so the
            // small-region feed range tops out at the regular support feed.
            conf.SS_SmallMinFeed = 0.01f;
            conf.SS_SmallMaxFeed = 0.0479f;
            conf.SS_SmallMinWidth = 0.149f;
            conf.SS_SmallMaxWidth = 0.4f;
            conf.SS_EatSupportBase = 0.2f;
            conf.SS_EatSupportGrid = 0.2f;
            conf.SS_AntiWarpingRing_Enable = false;

            conf.SBT_Enabled = false;
            // Both bridge feed ratios are 1.0, so multiplying a feed by either leaves it
            // unchanged. BR_Enlarge 0.3968 is exactly 1.6 times BR_Offset 0.248.
            conf.EnableBridge = true;
            conf.BR_MaxLength = 31;
            conf.BR_InfillFeed = 0.0538f;
            conf.BR_InfillSpeed = 600;
            conf.BR_InfillIncrement = 0.39f;
            conf.BR_Offset = 0.248f;
            conf.BR_Enlarge = 0.3968f;
            conf.BR_BridgeContourFeedRatio = 1.0f;
            conf.BR_BridgeContourSpeed = 1200;
            conf.BR_BridgeSmallFeedRatio = 1.0f;
            conf.BR_BridgeSmallSpeed = 2100;
            // Raft feeds fall from 0.30 for RB to 0.033 for RS. RB_Height 0.25 differs from
            // RB_RaftDefaultHeight 0.20.
            conf.EnableRaft = true;
            conf.RaftBaseDoubleContour = true;
            conf.RB_Feed = 0.30f;
            conf.RB_Speed = 900;
            conf.RB_Increment = 4.0f;
            conf.RB_Offsets = 1.3f;
            conf.RB_InfillRotate = 0.0f;
            conf.RB_RG_Enlarge = 9.0f;
            conf.RB_Height = 0.25f;
            conf.RB_CleaningLineLength = 60.0f;
            conf.RB_RaftDefaultHeight = 0.20f;
            conf.R2_Feed = 0.07f;
            conf.R2_Speed = 4200;
            conf.R2_Quantity = 1;
            conf.RG_Feed = 0.05f;
            conf.RG_Speed = 3600;
            conf.RG_Increment = 1.0f;
            conf.RG_InfillRotate = 90.0f;
            conf.RG_Quantity = 2;
            conf.RS_Feed = 0.033f;
            conf.RS_Speed = 4800;
            conf.RS_Increment = 0.4f;
            conf.RS_InfillRotate = 10.0f;
            conf.RS_Enlarge = 5.0f;
            conf.RS_Quantity = 3;
            conf.BRM_Feed = 0.05f;
            conf.BRM_Speed = 3600;
            conf.BRM_Increment = 0.4f;
            conf.BRM_Offset = 0.25f;
            conf.BRM_Quantity = 3;
            // R_Forward 0.81 is 0.01 more than R_Back 0.80, and both run at 3600.
            // R_ForwardWasteTower repeats 0.81, while every support retraction length and speed is
            // 0.
            conf.R_IdleMoveSpeed = 12000;
            conf.R_MinLength = 2.0f;
            conf.R_ForceRetractionOnLayerChange = true;
            conf.R_Back = 0.80f;
            conf.R_BackSpeed = 3600;
            conf.R_Forward = 0.81f;
            conf.R_ForwardSpeed = 3600;
            conf.R_BackSupport = 0.0f;
            conf.R_BackSupportSpeed = 0;
            conf.R_ForwardSupport = 0.0f;
            conf.R_ForwardSupportSpeed = 0;
            conf.R_ForwardWasteTower = 0.81f;
            conf.R_ForwardSupportWasteTower = 0.0f;
            conf.R_LongJump = 0.0f;
            conf.R_LongJumpAdd = 0.0f;
            conf.R_ForwardIdle = 0.0f;
            // R_LiftZMinLength 2.0 equals R_MinLength 2.0.
            conf.R_LiftZEnable = true;
            conf.R_LiftZMinLength = 2.0f;
            conf.R_LiftZHeight = 0.20f;
            conf.R_JumpLiftZ = 0.0f;
            conf.SeamZigZag = 0.25f;
            // Entrance and exit lengths are both 0.30 with feed 0.0. Each CutContour value equals
            // its Start partner: 0.28, 0.08 and 0.24.
            conf.ContourEntranceLength = 0.30f;
            conf.ContourEntranceFeed = 0.0f;
            conf.ContourExitLength = 0.30f;
            conf.ContourExitFeed = 0.0f;
            conf.CutContour = 0.28f;
            conf.CutContourStart = 0.28f;
            conf.CutContourSecond = 0.08f;
            conf.CutContourSecondStart = 0.08f;
            conf.CutContourSupport = 0.24f;
            conf.CutContourSupportStart = 0.24f;
            conf.SeamAvoidOverhangsShift = 0.085f;
            conf.CutInfillPushContoursEnabled = false;
            // All five extruder numbers are 0, so model, support and every raft part name the same
            // extruder index.
            conf.ES_ExtruderNrModel = 0;
            conf.ES_ExtruderNrSupport = 0;
            conf.ES_ExtruderNrRaftLastGrid = 0;
            conf.ES_ExtruderNrRaftSurface = 0;
            conf.ES_ExtruderNrRaft = 0;
            conf.ES_CoolingTower = false;
            conf.ES_WasteTowerSizeX = 40.0f;
            conf.ES_WasteTowerSizeY = 16.0f;
            conf.ES_WasteTowerCenterX = 175.0f;
            conf.ES_WasteTowerCenterY = 187.0f;
            conf.ES_WasteTowerOffset = 0.44f;
            conf.ES_WasteTowerSpeedModel = 2000;
            conf.ES_WasteTowerSpeedSupport = 2000;
            // These two lines read SL_ContourFeed as already assigned above, so both get 0.0558.
            // Moved above that assignment, they would read whatever SL_ContourFeed held at that
            // point instead.
            conf.ES_WasteTowerFeedModel = conf.SL_ContourFeed;
            conf.ES_WasteTowerFeedSupport = conf.SL_ContourFeed;
            // SliceThickness and NozzleDiameter are assigned last, but no line in this method
            // reads them, so their position has no effect here.
            conf.SliceThickness = 0.3f;
            conf.NozzleDiameter = 0.4f;
            return conf;
        }

        /// <summary>
        /// Returns a new Configuration with the same literals as CreateStandardProfile22 apart from
        /// IV_InfillIncrement, which is 0.0 here. Every other line assigns the same property and
        /// value in the same order.
        /// </summary>
        public static Configuration CreateZeroIvIncrementProfile5()
        {
            // Allocated anew on every call and independent of any object CreateStandardProfile22
            // returned.
            Configuration conf = new Configuration();
            conf.InfillMinimalSegmentLength = 0.05f;
            conf.InfillMinimalSnakeLength = 0.2f;
            conf.SimplifyPolygonModel = 0.00625f;
            conf.SimplifyPolygonSupport = 0.0625f;
            conf.LayerMinTimeInfillSlow = 10;
            conf.PolygonMinTimeContourSlow = 3.0f;
            conf.PolygonContourSlowRatio = 0.8f;
            conf.MinSpeedLimit = 300;
            conf.ShiftToGenerateTop = 0.3f;
            conf.ShiftToGenerateBottom = 0.08f;
            conf.ShiftToGenerateBottomDef = 0.3f;
            conf.AvoidHoles = 0.0f;
            conf.AvoidHolesOffset = 0.4f;
            conf.LinearAdvanceKFactorModel = 0;
            conf.LinearAdvanceKFactorSupport = 0;
            conf.MinContoursSegmentLength = 0.3f;
            conf.MinContoursSegmentFeedRatio = 1.05f;
            conf.ModelAutoScaleFactorX = 100;
            conf.ModelAutoScaleFactorY = 100;
            conf.ModelAutoScaleFactorZ = 100;
            conf.TempExtruder = 250;
            conf.SupportTempExtruder = 0;
            conf.TempBed = 80;
            conf.AutofanMinTime = 15.0f;
            conf.AutofanMinTimeSpeed = 50;
            conf.AutofanMaxTime = 20;
            conf.AutofanMaxTimeSpeed = 20;
            conf.AutofanFixedEnabled = false;
            conf.AutofanFixedSpeed = 20;
            conf.FiltrationFanSpeed = 0.0f;

            conf.VDB_FanSpeed = 0;
            conf.VDT_FanSpeed = 100;
            conf.VT_FanSpeed = 100;
            conf.VB_FanSpeed = 100;
            conf.FL_FanSpeed = 100;
            conf.SG_SS_FanSpeed = 100;
            conf.BR_FanSpeed = 100;
            conf.Raft_FanSpeed = 0;
            // The contour and shrinkage values match the standard profile line for line. A change
            // made in one method is not picked up by the other.
            conf.SL_ContourQuantity = 3;
            conf.SL_PrintContoursFromOutside = true;
            conf.SL_ContourFeed = 0.0558f;
            conf.SL_ContourSpeed = 1200;
            conf.SL_ContourOffset = 0.22f;
            conf.ShrinkageCompensation = 0.22f;
            conf.SL_InnerContourFeed = 0.0538f;
            conf.SL_InnerContourSpeed = 1200;
            conf.SL_InnerContourOffset = 0.44f;
            conf.SL_OverhangingContourShift = 0.22f;
            conf.SL_OverhangingContoursFeedRatio = 1.37f;
            conf.SL_BottomContourShift = 0.88f;
            conf.SL_BottomContourFeedRatio = 1.26f;
            conf.NozzleOffsetHole = 0.25f;
            conf.VDB_InfillFeed = 0.0693f;
            conf.VDB_InfillSpeed = 3600;
            conf.VDB_InfillIncrement = 0.53f;
            conf.VDB_InfillOffset = 0.2f;
            conf.VDB_InfillRotate = 45.0f;
            conf.VDB_InfillConnectors = true;
            conf.VDB_PrintContour = true;
            conf.VDB_ContourFeed = 0.0693f;
            conf.VDB_ContourSpeed = 2400;
            conf.VDB_ContourOffset = 0.31f;
            conf.VDB_Enlarge = 2.0f;
            conf.VDT_InfillFeed = 0.0693f;
            conf.VDT_InfillSpeed = 2400;
            conf.VDT_InfillIncrement = 0.8f;
            conf.VDT_InfillOffset = 0.2f;
            conf.VDT_InfillRotate = 45.0f;
            conf.VDT_InfillConnectors = true;
            conf.VT_InfillFeed = 0.0493f;
            conf.VT_InfillSpeed = 2100;
            conf.VT_InfillIncrement = 0.4f;
            conf.VT_InfillOffset = 0.092f;
            conf.VT_InfillRotate = 45.0f;
            conf.VT_InfillConnectors = true;
            conf.VT_Enlarge = 2.0f;
            conf.VT_Quantity = 6;
            conf.VT_SurfaceQuantity = 3;
            conf.VT_InfillSmallMinWidth = 0.099f;
            conf.VT_InfillSmallMinLength = 1.0f;
            conf.VB_InfillFeed = 0.0643f;
            conf.VB_InfillSpeed = 1500;
            conf.VB_InfillIncrement = 0.63f;
            conf.VB_InfillOffset = 0.0f;
            conf.VB_InfillRotate = 75.0f;
            conf.VB_InfillConnectors = true;
            conf.VB_Enlarge = 2.0f;
            conf.VB_Quantity = 4;
            conf.VB_SurfaceQuantity = 1;

            // The small-region ranges are unchanged from the standard profile. The max widths of
            // 0.88 for VS, VBS and VTS each equal SL_BottomContourShift.
            conf.VS_Enable = true;
            conf.VS_MinSmallWidth = 0.099f;
            conf.VS_MinSmallFeed = 0.025f;
            conf.VS_MaxSmallWidth = 0.88f;
            conf.VS_MaxSmallFeed = 0.1017f;
            conf.VS_MinOneLineWidth = 0.3f;
            conf.VS_MinSnakeLength = 0.6f;

            conf.VS_Old_Increment = 0.4f;
            conf.VS_Old_Offset = 0.18f;
            conf.VS_Old_MinSegmentLength = 0.2f;
            conf.VS_Old_Feed = 0.0462f;

            conf.VBS_MinSmallWidth = 0.099f;
            conf.VBS_MinSmallFeed = 0.04f;
            conf.VBS_MaxSmallWidth = 0.88f;
            conf.VBS_MaxSmallFeed = 0.0868f;

            conf.VTS_MinSmallWidth = 0.099f;
            conf.VTS_MinSmallFeed = 0.008f;
            conf.VTS_MaxSmallWidth = 0.88f;
            conf.VTS_MaxSmallFeed = 0.1217f;
            conf.IV_InfillFeed = 0.0718f;
            conf.IV_InfillSpeed = 4200;
            // This is the single differing value: 0.0 here against 1.0 in CreateStandardProfile22.
            // The zero is stored as is; this method neither guards against it nor adjusts
            // IV_InfillSpeed, IV_InfillFeed or the other IV settings, which keep the standard
            // profile's values.
            conf.IV_InfillIncrement = 0.0f;
            conf.IV_InfillOffset = 0.2f;
            conf.IV_InfillRotate = 45.0f;
            conf.IV_InfillConnectors = true;
            conf.IV_InfillStartAdd = 0.0f;
            conf.IV_InfillEndAdd = 0.0f;
            conf.EnableFirstLayer = true;
            conf.FL_ContourFeed = 0.0728f;
            conf.FL_ContourSpeed = 1200;
            conf.FL_InnerContourOffset = 0.44f;
            conf.FL_InfillFeed = 0.0603f;
            conf.FL_InfillSpeed = 1500;
            conf.FL_InfillIncrement = 0.57f;
            conf.FL_InfillOffset = 0.0f;                    // <- 1st layer inf offset
            conf.FL_SecondLayerLower = 0.075f;
            conf.FL_SupportFeed = 0.0743f;
            conf.FL_InfillIncrementSupportRatio = 1.5f;
            conf.FL_ModelSpace = 0.16f;
            conf.EnableFirstLayerNoRaft = true;
            conf.FLNR_ContourFeed = 0.0582f;
            conf.FLNR_ContourSpeed = 1200;
            conf.FLNR_InnerContourOffset = 0.44f;
            conf.FLNR_InfillFeed = 0.0483f;
            conf.FLNR_InfillSpeed = 1500;
            conf.FLNR_InfillIncrement = 0.57f;
            conf.FLNR_InfillOffset = 0.2f;
            conf.FLNR_SupportFeed = 0.0446f;
            conf.SB_Feed = 0.0419f;
            conf.SB_Speed = 4800;
            conf.SB_InfillIncrement = 3.5f;
            conf.SB_InfillOffset = 0.5f;
            conf.SB_InfillRotate = 165f;
            conf.SB_PyramidArea = 20.0f;
            conf.SB_PyramidAngle = 60.0f;
            conf.SB_HorizontalSpace = 0.6f;
            conf.SB_HorizontalSpaceOverhang = 0.24f;
            conf.SB_VerticalSpaceTop = 1;
            conf.SB_VerticalSpaceBottom = 0;
            conf.SB_DefaultAngle = 45f;
            conf.SB_MinWidth = 0.8f;
            conf.SB_MinArea = 1.0f;
            conf.SB_MaxUnsupportedOverhangShift = 0.59f;
            conf.SG_InfillFeed = 0.0718f;
            conf.SG_InfillSpeed = 4800;
            conf.SG_InfillIncrement = 0.768f;
            conf.SG_InfillOffset = 0.2f;
            conf.SG_InfillRotate = 75f;
            conf.SG_EatSupportBase = 0.2f;
            conf.SG_Quantity = 2;
            conf.SS_InfillFeed = 0.0479f;
            conf.SS_InfillSpeed = 2100;
            conf.SS_InfillIncrement = 0.4f;
            conf.SS_InfillOffset = 0.0f;
            conf.SS_InfillRotate = 30.0f;
            conf.SS_PrintContour = true;
            conf.SS_ContourFeed = 0.0479f;
            conf.SS_ContourSpeed = 2100;
            conf.SS_ContourOffset = 0.2f;
            conf.SS_ContourQuantity = 1;
            conf.SS_ContourOffsetOverhang = 0.44f;
            conf.SS_Enlarge = 2.0f;
            conf.SS_Flood = 0.8f;
            conf.SS_Quantity = 2;
            conf.SS_SmallMinFeed = 0.01f;
            conf.SS_SmallMaxFeed = 0.0479f;
            conf.SS_SmallMinWidth = 0.149f;
            conf.SS_SmallMaxWidth = 0.4f;
            conf.SS_EatSupportBase = 0.2f;
            conf.SS_EatSupportGrid = 0.2f;
            conf.SS_AntiWarpingRing_Enable = false;

            conf.SBT_Enabled = false;
            conf.EnableBridge = true;
            conf.BR_MaxLength = 31;
            conf.BR_InfillFeed = 0.0538f;
            conf.BR_InfillSpeed = 600;
            conf.BR_InfillIncrement = 0.39f;
            conf.BR_Offset = 0.248f;
            conf.BR_Enlarge = 0.3968f;
            conf.BR_BridgeContourFeedRatio = 1.0f;
            conf.BR_BridgeContourSpeed = 1200;
            conf.BR_BridgeSmallFeedRatio = 1.0f;
            conf.BR_BridgeSmallSpeed = 2100;
            // The raft stays enabled with the same RB, R2, RG, RS and BRM values, so the zero IV
            // increment changes no raft setting.
            conf.EnableRaft = true;
            conf.RaftBaseDoubleContour = true;
            conf.RB_Feed = 0.30f;
            conf.RB_Speed = 900;
            conf.RB_Increment = 4.0f;
            conf.RB_Offsets = 1.3f;
            conf.RB_InfillRotate = 0.0f;
            conf.RB_RG_Enlarge = 9.0f;
            conf.RB_Height = 0.25f;
            conf.RB_CleaningLineLength = 60.0f;
            conf.RB_RaftDefaultHeight = 0.20f;
            conf.R2_Feed = 0.07f;
            conf.R2_Speed = 4200;
            conf.R2_Quantity = 1;
            conf.RG_Feed = 0.05f;
            conf.RG_Speed = 3600;
            conf.RG_Increment = 1.0f;
            conf.RG_InfillRotate = 90.0f;
            conf.RG_Quantity = 2;
            conf.RS_Feed = 0.033f;
            conf.RS_Speed = 4800;
            conf.RS_Increment = 0.4f;
            conf.RS_InfillRotate = 10.0f;
            conf.RS_Enlarge = 5.0f;
            conf.RS_Quantity = 3;
            conf.BRM_Feed = 0.05f;
            conf.BRM_Speed = 3600;
            conf.BRM_Increment = 0.4f;
            conf.BRM_Offset = 0.25f;
            conf.BRM_Quantity = 3;
            // The retraction values repeat the standard profile, including the 0.01 gap between
            // R_Forward and R_Back and the zero support retractions.
            conf.R_IdleMoveSpeed = 12000;
            conf.R_MinLength = 2.0f;
            conf.R_ForceRetractionOnLayerChange = true;
            conf.R_Back = 0.80f;
            conf.R_BackSpeed = 3600;
            conf.R_Forward = 0.81f;
            conf.R_ForwardSpeed = 3600;
            conf.R_BackSupport = 0.0f;
            conf.R_BackSupportSpeed = 0;
            conf.R_ForwardSupport = 0.0f;
            conf.R_ForwardSupportSpeed = 0;
            conf.R_ForwardWasteTower = 0.81f;
            conf.R_ForwardSupportWasteTower = 0.0f;
            conf.R_LongJump = 0.0f;
            conf.R_LongJumpAdd = 0.0f;
            conf.R_ForwardIdle = 0.0f;
            conf.R_LiftZEnable = true;
            conf.R_LiftZMinLength = 2.0f;
            conf.R_LiftZHeight = 0.20f;
            conf.R_JumpLiftZ = 0.0f;
            conf.SeamZigZag = 0.25f;
            conf.ContourEntranceLength = 0.30f;
            conf.ContourEntranceFeed = 0.0f;
            conf.ContourExitLength = 0.30f;
            conf.ContourExitFeed = 0.0f;
            conf.CutContour = 0.28f;
            conf.CutContourStart = 0.28f;
            conf.CutContourSecond = 0.08f;
            conf.CutContourSecondStart = 0.08f;
            conf.CutContourSupport = 0.24f;
            conf.CutContourSupportStart = 0.24f;
            conf.SeamAvoidOverhangsShift = 0.085f;
            conf.CutInfillPushContoursEnabled = false;
            conf.ES_ExtruderNrModel = 0;
            conf.ES_ExtruderNrSupport = 0;
            conf.ES_ExtruderNrRaftLastGrid = 0;
            conf.ES_ExtruderNrRaftSurface = 0;
            conf.ES_ExtruderNrRaft = 0;
            conf.ES_CoolingTower = false;
            conf.ES_WasteTowerSizeX = 40.0f;
            conf.ES_WasteTowerSizeY = 16.0f;
            conf.ES_WasteTowerCenterX = 175.0f;
            conf.ES_WasteTowerCenterY = 187.0f;
            conf.ES_WasteTowerOffset = 0.44f;
            conf.ES_WasteTowerSpeedModel = 2000;
            conf.ES_WasteTowerSpeedSupport = 2000;
            // As in the standard profile, both waste tower feeds take SL_ContourFeed's 0.0558 at
            // this point, so these lines must stay after that assignment.
            conf.ES_WasteTowerFeedModel = conf.SL_ContourFeed;
            conf.ES_WasteTowerFeedSupport = conf.SL_ContourFeed;
            conf.SliceThickness = 0.3f;
            conf.NozzleDiameter = 0.4f;
            return conf;
        }
    }
}
