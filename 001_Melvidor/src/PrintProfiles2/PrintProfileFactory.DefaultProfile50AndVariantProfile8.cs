/*
 * Builds two fixed slicing presets. Each static method constructs a new
 * Melvidor.Configuration.Configuration, assigns one long list of literal settings to it and
 * returns it. The methods take no input and share no state. The two presets assign the same
 * members in the same order with the same values, except IV_InfillIncrement: it is 1 in
 * CreateDefaultProfile50 and 0 in CreateVariantProfile8. Each call returns a new object, so a
 * caller can change the result without affecting later calls or the other preset.
 */
namespace PrintProfiles2
{
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Returns the default preset. Nothing is cached, so two calls give two separate objects
        /// with equal values. Any member not assigned below keeps whatever value the Configuration
        /// constructor gives it. Neither factory method calls the other, so a value meant to apply
        /// to both presets must be edited in both places.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultProfile50()
        {
            Melvidor.Configuration.Configuration config = new Melvidor.Configuration.Configuration();

            // The snake minimum of 0.2 is four times the segment minimum of 0.05.
            config.InfillMinimalSegmentLength = 0.05f;
            config.InfillMinimalSnakeLength = 0.2f;
            // The two simplification tolerances differ by a factor of ten: 0.00625 for the model
            // and 0.0625 for support.
            config.SimplifyPolygonModel = 0.00625f;
            config.SimplifyPolygonSupport = 0.0625f;
            config.LayerMinTimeInfillSlow = 10;
            config.PolygonMinTimeContourSlow = 3.00f;
            config.PolygonContourSlowRatio = 0.8f;
            // At 300, MinSpeedLimit is below every nonzero speed assigned in this preset. The
            // smallest of those is BR_InfillSpeed at 600, and the largest is R_IdleMoveSpeed at
            // 12000.
            config.MinSpeedLimit = 300;
            // ShiftToGenerateTop and ShiftToGenerateBottomDef both equal SliceThickness (0.3),
            // while ShiftToGenerateBottom is set lower, to 0.08.
            config.ShiftToGenerateTop = 0.3f;
            config.ShiftToGenerateBottom = 0.08f;
            config.ShiftToGenerateBottomDef = 0.3f;
            // AvoidHoles is 0, yet AvoidHolesOffset still gets a value. That value, 0.4, equals
            // NozzleDiameter.
            config.AvoidHoles = 0f;
            config.AvoidHolesOffset = 0.4f;
            // The model and support linear-advance factors are both 0.
            config.LinearAdvanceKFactorModel = 0f;
            config.LinearAdvanceKFactorSupport = 0f;
            config.MinContoursSegmentLength = 0.3f;
            config.MinContoursSegmentFeedRatio = 1.05f;
            // All three axes get the same auto-scale factor, 100, so no axis is scaled differently
            // from the others.
            config.ModelAutoScaleFactorX = 100f;
            config.ModelAutoScaleFactorY = 100f;
            config.ModelAutoScaleFactorZ = 100f;
            config.TempExtruder = 250;
            // SupportTempExtruder is 0, while TempExtruder is 250 and TempBed is 80.
            config.SupportTempExtruder = 0;
            config.TempBed = 80;
            // The two time thresholds get different fan values: 15 pairs with 50 and 20 pairs with
            // 20. AutofanFixedEnabled is false, but AutofanFixedSpeed is still assigned 20.
            config.AutofanMinTime = 15f;
            config.AutofanMinTimeSpeed = 50;
            config.AutofanMaxTime = 20f;
            config.AutofanMaxTimeSpeed = 20;
            config.AutofanFixedEnabled = false;
            config.AutofanFixedSpeed = 20f;
            // FiltrationFanSpeed, VDB_FanSpeed and Raft_FanSpeed are 0. Every other per-feature
            // fan speed in this block is 100.
            config.FiltrationFanSpeed = 0f;
            config.VDB_FanSpeed = 0;
            config.VDT_FanSpeed = 100;
            config.VT_FanSpeed = 100;
            config.VB_FanSpeed = 100;
            config.FL_FanSpeed = 100;
            config.SG_SS_FanSpeed = 100;
            config.BR_FanSpeed = 100;
            config.Raft_FanSpeed = 0;
            // Three SL contours are set. The outer offset (0.22) matches ShrinkageCompensation and
            // SL_OverhangingContourShift. The inner offset (0.44) is twice that value, and
            // SL_BottomContourShift (0.88) is four times it.
            config.SL_ContourQuantity = 3;
            config.SL_PrintContoursFromOutside = true;
            // Outer and inner contours share speed 1200. The outer feed, 0.0558, is 0.002 above
            // the inner feed of 0.0538.
            config.SL_ContourFeed = 0.0558f;
            config.SL_ContourSpeed = 1200;
            config.SL_ContourOffset = 0.22f;
            config.ShrinkageCompensation = 0.22f;
            config.SL_InnerContourFeed = 0.0538f;
            config.SL_InnerContourSpeed = 1200;
            config.SL_InnerContourOffset = 0.44f;
            config.SL_OverhangingContourShift = 0.22f;
            // The overhang and bottom contour ratios (1.37 and 1.26) are the only SL values above
            // 1 in this group.
            config.SL_OverhangingContoursFeedRatio = 1.37f;
            config.SL_BottomContourShift = 0.88f;
            config.SL_BottomContourFeedRatio = 1.26f;
            config.NozzleOffsetHole = 0.25f;
            // VDB uses the same feed, 0.0693, for infill and contour. Its infill speed (3600) is
            // higher than its contour speed (2400), and its contour offset (0.31) differs from its
            // infill offset (0.2).
            config.VDB_InfillFeed = 0.0693f;
            config.VDB_InfillSpeed = 3600;
            config.VDB_InfillIncrement = 0.53f;
            config.VDB_InfillOffset = 0.2f;
            config.VDB_InfillRotate = 45f;
            config.VDB_InfillConnectors = true;
            config.VDB_PrintContour = true;
            config.VDB_ContourFeed = 0.0693f;
            config.VDB_ContourSpeed = 2400;
            config.VDB_ContourOffset = 0.31f;
            config.VDB_Enlarge = 2f;
            // VDT has the same feed, offset, rotation and connector setting as VDB infill. It
            // differs only in increment (0.8 against 0.53) and speed (2400 against 3600).
            config.VDT_InfillFeed = 0.0693f;
            config.VDT_InfillSpeed = 2400;
            config.VDT_InfillIncrement = 0.8f;
            config.VDT_InfillOffset = 0.2f;
            config.VDT_InfillRotate = 45f;
            config.VDT_InfillConnectors = true;
            // VT uses the smallest increment of the top and bottom groups (0.4) and an offset of
            // 0.092. Its rotation matches VDB and VDT at 45.
            config.VT_InfillFeed = 0.0493f;
            config.VT_InfillSpeed = 2100;
            config.VT_InfillIncrement = 0.4f;
            config.VT_InfillOffset = 0.092f;
            config.VT_InfillRotate = 45f;
            config.VT_InfillConnectors = true;
            config.VT_Enlarge = 2f;
            // In both VT and VB the surface quantity is at most the quantity: 3 of 6 for VT, and 1
            // of 4 below for VB.
            config.VT_Quantity = 6;
            config.VT_SurfaceQuantity = 3;
            config.VT_InfillSmallMinWidth = 0.099f;
            config.VT_InfillSmallMinLength = 1f;
            config.VB_InfillFeed = 0.0643f;
            config.VB_InfillSpeed = 1500;
            config.VB_InfillIncrement = 0.63f;
            config.VB_InfillOffset = 0f;
            // VB rotation is 75, while VDB, VDT and VT all use 45.
            config.VB_InfillRotate = 75f;
            config.VB_InfillConnectors = true;
            config.VB_Enlarge = 2f;
            config.VB_Quantity = 4;
            config.VB_SurfaceQuantity = 1;
            // VS, VBS and VTS share width bounds of 0.099 and 0.88; only their feed bounds differ.
            // The feed ranges are VS 0.025 to 0.1017, VBS 0.04 to 0.0868 and VTS 0.008 to 0.1217.
            // In each pair the minimum is below the maximum.
            config.VS_Enable = true;
            config.VS_MinSmallWidth = 0.099f;
            config.VS_MinSmallFeed = 0.025f;
            config.VS_MaxSmallWidth = 0.88f;
            config.VS_MaxSmallFeed = 0.1017f;
            config.VS_MinOneLineWidth = 0.3f;
            config.VS_MinSnakeLength = 0.6f;
            // The VS_Old_ values are assigned next to the current VS fields. VS_Old_Increment
            // (0.4) equals VT_InfillIncrement.
            config.VS_Old_Increment = 0.4f;
            config.VS_Old_Offset = 0.18f;
            config.VS_Old_MinSegmentLength = 0.2f;
            config.VS_Old_Feed = 0.0462f;
            config.VBS_MinSmallWidth = 0.099f;
            config.VBS_MinSmallFeed = 0.04f;
            config.VBS_MaxSmallWidth = 0.88f;
            config.VBS_MaxSmallFeed = 0.0868f;
            config.VTS_MinSmallWidth = 0.099f;
            config.VTS_MinSmallFeed = 0.008f;
            config.VTS_MaxSmallWidth = 0.88f;
            config.VTS_MaxSmallFeed = 0.1217f;
            // IV has the highest infill speed of the infill groups (4200). Its start and end
            // additions are both 0.
            config.IV_InfillFeed = 0.0718f;
            config.IV_InfillSpeed = 4200;
            // This is the only assignment whose value differs between the two presets: 1 here, 0
            // in CreateVariantProfile8.
            config.IV_InfillIncrement = 1;
            config.IV_InfillOffset = 0.2f;
            config.IV_InfillRotate = 45;
            config.IV_InfillConnectors = true;
            config.IV_InfillStartAdd = 0f;
            config.IV_InfillEndAdd = 0f;
            // The FL and FLNR groups share speeds (1200 contour, 1500 infill), inner offset 0.44
            // and increment 0.57. FLNR has lower feeds: contour 0.0582 against 0.0728, infill
            // 0.0483 against 0.0603, support 0.0446 against 0.0743. Its infill offset is 0.2
            // rather than 0.0.
            config.EnableFirstLayer = true;
            config.FL_ContourFeed = 0.0728f;
            config.FL_ContourSpeed = 1200;
            config.FL_InnerContourOffset = 0.44f;
            config.FL_InfillFeed = 0.0603f;
            config.FL_InfillSpeed = 1500;
            config.FL_InfillIncrement = 0.57f;
            config.FL_InfillOffset = 0.0f;
            config.FL_SecondLayerLower = 0.075f;
            config.FL_SupportFeed = 0.0743f;
            // FL_InfillIncrementSupportRatio is 1.5 and FL_InfillIncrement is 0.57; these are the
            // two FL values paired by name.
            config.FL_InfillIncrementSupportRatio = 1.5f;
            config.FL_ModelSpace = 0.16f;
            config.EnableFirstLayerNoRaft = true;
            config.FLNR_ContourFeed = 0.0582f;
            config.FLNR_ContourSpeed = 1200;
            config.FLNR_InnerContourOffset = 0.44f;
            config.FLNR_InfillFeed = 0.0483f;
            config.FLNR_InfillSpeed = 1500;
            config.FLNR_InfillIncrement = 0.57f;
            config.FLNR_InfillOffset = 0.2f;
            config.FLNR_SupportFeed = 0.0446f;
            // SB has the widest increment in this preset (3.5) and rotates at 165. Vertical
            // spacing is 1 on top and 0 on the bottom. Horizontal spacing is 0.6, against 0.24 for
            // overhangs.
            config.SB_Feed = 0.0419f;
            config.SB_Speed = 4800;
            config.SB_InfillIncrement = 3.5f;
            config.SB_InfillOffset = 0.5f;
            config.SB_InfillRotate = 165f;
            config.SB_PyramidArea = 20f;
            config.SB_PyramidAngle = 60f;
            config.SB_HorizontalSpace = 0.6f;
            config.SB_HorizontalSpaceOverhang = 0.24f;
            config.SB_VerticalSpaceTop = 1;
            config.SB_VerticalSpaceBottom = 0;
            config.SB_DefaultAngle = 45f;
            config.SB_MinWidth = 0.8f;
            config.SB_MinArea = 1f;
            // SB_MaxUnsupportedOverhangShift (0.59) sits between SB_HorizontalSpace (0.6) and
            // SB_HorizontalSpaceOverhang (0.24), just under the larger one.
            config.SB_MaxUnsupportedOverhangShift = 0.59f;
            // SG rotates at 75, like VB, and runs at 4800, like SB. SG_EatSupportBase (0.2) equals
            // both SS_EatSupportBase and SS_EatSupportGrid.
            config.SG_InfillFeed = 0.0718f;
            config.SG_InfillSpeed = 4800;
            config.SG_InfillIncrement = 0.768f;
            config.SG_InfillOffset = 0.2f;
            config.SG_InfillRotate = 75f;
            config.SG_EatSupportBase = 0.2f;
            config.SG_Quantity = 2;
            // SS uses one feed, 0.0479, for infill, for contour and as SS_SmallMaxFeed. The
            // small-feed range is therefore 0.01 to 0.0479.
            config.SS_InfillFeed = 0.0479f;
            config.SS_InfillSpeed = 2100;
            config.SS_InfillIncrement = 0.4f;
            config.SS_InfillOffset = 0.0f;
            config.SS_InfillRotate = 30;
            config.SS_PrintContour = true;
            config.SS_ContourFeed = 0.0479f;
            config.SS_ContourSpeed = 2100;
            config.SS_ContourOffset = 0.2f;
            config.SS_ContourQuantity = 1;
            config.SS_ContourOffsetOverhang = 0.44f;
            config.SS_Enlarge = 2f;
            config.SS_Flood = 0.8f;
            config.SS_Quantity = 2;
            config.SS_SmallMinFeed = 0.01f;
            config.SS_SmallMaxFeed = 0.0479f;
            // The SS small-width range is 0.149 to 0.4. Its upper end equals NozzleDiameter and
            // SS_InfillIncrement.
            config.SS_SmallMinWidth = 0.149f;
            config.SS_SmallMaxWidth = 0.4f;
            config.SS_EatSupportBase = 0.2f;
            config.SS_EatSupportGrid = 0.2f;
            // The anti-warping ring and SBT are both disabled.
            config.SS_AntiWarpingRing_Enable = false;
            config.SBT_Enabled = false;
            // BR_Enlarge is BR_Offset times 1.6 (0.248 × 1.6 = 0.3968). BR_InfillSpeed, 600, is
            // the lowest nonzero speed in the preset. Both bridge feed ratios are 1.
            config.EnableBridge = true;
            config.BR_MaxLength = 31;
            config.BR_InfillFeed = 0.0538f;
            config.BR_InfillSpeed = 600;
            config.BR_InfillIncrement = 0.39f;
            config.BR_Offset = 0.248f;
            config.BR_Enlarge = 0.3968f;
            config.BR_BridgeContourFeedRatio = 1f;
            config.BR_BridgeContourSpeed = 1200;
            config.BR_BridgeSmallFeedRatio = 1f;
            config.BR_BridgeSmallSpeed = 2100;
            // The raft base has the largest feed of the raft layers (0.3) and the lowest speed
            // (900). RB_Height (0.25) differs from RB_RaftDefaultHeight (0.2).
            config.EnableRaft = true;
            config.RaftBaseDoubleContour = true;
            config.RB_Feed = 0.3f;
            config.RB_Speed = 900;
            config.RB_Increment = 4f;
            config.RB_Offsets = 1.3f;
            config.RB_InfillRotate = 0;
            config.RB_RG_Enlarge = 9f;
            config.RB_Height = 0.25f;
            config.RB_CleaningLineLength = 60f;
            config.RB_RaftDefaultHeight = 0.2f;
            // Feeds fall from layer to layer: RB 0.3, R2 0.07, RG 0.05, RS 0.033. Rotations are 0
            // for RB, 90 for RG and 10 for RS.
            config.R2_Feed = 0.07f;
            config.R2_Speed = 4200;
            config.R2_Quantity = 1;
            config.RG_Feed = 0.05f;
            config.RG_Speed = 3600;
            config.RG_Increment = 1f;
            config.RG_InfillRotate = 90;
            config.RG_Quantity = 2;
            config.RS_Feed = 0.033f;
            config.RS_Speed = 4800;
            config.RS_Increment = 0.4f;
            config.RS_InfillRotate = 10;
            config.RS_Enlarge = 5f;
            config.RS_Quantity = 3;
            // BRM has the same feed (0.05) and speed (3600) as RG, but an increment of 0.4 and a
            // quantity of 3.
            config.BRM_Feed = 0.05f;
            config.BRM_Speed = 3600;
            config.BRM_Increment = 0.4f;
            config.BRM_Offset = 0.25f;
            config.BRM_Quantity = 3;
            // R_Forward (0.81) is 0.01 larger than R_Back (0.8), and both run at 3600.
            // R_ForwardWasteTower repeats 0.81. Every support retraction value and speed is 0.
            config.R_IdleMoveSpeed = 12000;
            config.R_MinLength = 2f;
            config.R_ForceRetractionOnLayerChange = true;
            config.R_Back = 0.8f;
            config.R_BackSpeed = 3600;
            config.R_Forward = 0.81f;
            config.R_ForwardSpeed = 3600;
            config.R_BackSupport = 0f;
            config.R_BackSupportSpeed = 0;
            config.R_ForwardSupport = 0f;
            config.R_ForwardSupportSpeed = 0;
            config.R_ForwardWasteTower = 0.81f;
            config.R_ForwardSupportWasteTower = 0f;
            config.R_LongJump = 0f;
            config.R_LongJumpAdd = 0f;
            config.R_ForwardIdle = 0f;
            // R_LiftZMinLength equals R_MinLength (2). R_LiftZHeight (0.2) equals
            // RB_RaftDefaultHeight, while R_JumpLiftZ is 0.
            config.R_LiftZEnable = true;
            config.R_LiftZMinLength = 2f;
            config.R_LiftZHeight = 0.2f;
            config.R_JumpLiftZ = 0f;
            config.SeamZigZag = 0.25f;
            // Entrance and exit lengths are both 0.3 and both of their feeds are 0.
            config.ContourEntranceLength = 0.3f;
            config.ContourEntranceFeed = 0f;
            config.ContourExitLength = 0.3f;
            config.ContourExitFeed = 0f;
            // Each cut distance equals its Start counterpart: 0.28 for the first contour, 0.08 for
            // the second and 0.24 for support.
            config.CutContour = 0.28f;
            config.CutContourStart = 0.28f;
            config.CutContourSecond = 0.08f;
            config.CutContourSecondStart = 0.08f;
            config.CutContourSupport = 0.24f;
            config.CutContourSupportStart = 0.24f;
            config.SeamAvoidOverhangsShift = 0.085f;
            config.CutInfillPushContoursEnabled = false;
            // Model, support and every raft part get the same extruder number, 0, and the cooling
            // tower is off.
            config.ES_ExtruderNrModel = 0;
            config.ES_ExtruderNrSupport = 0;
            config.ES_ExtruderNrRaftLastGrid = 0;
            config.ES_ExtruderNrRaftSurface = 0;
            config.ES_ExtruderNrRaft = 0;
            config.ES_CoolingTower = false;
            // The waste tower is given a size of 40 by 16, a center of (275, 287) and an offset of
            // 0.44. The offset matches SL_InnerContourOffset.
            config.ES_WasteTowerSizeX = 40f;
            config.ES_WasteTowerSizeY = 16f;
            config.ES_WasteTowerCenterX = 275f;
            config.ES_WasteTowerCenterY = 287f;
            config.ES_WasteTowerOffset = 0.44f;
            // Model and support waste-tower values are identical (speed 2000, feed 0.0558). That
            // feed equals SL_ContourFeed.
            config.ES_WasteTowerSpeedModel = 2000;
            config.ES_WasteTowerSpeedSupport = 2000;
            config.ES_WasteTowerFeedModel = 0.0558f;
            config.ES_WasteTowerFeedSupport = 0.0558f;
            // SliceThickness (0.3) and NozzleDiameter (0.4) are assigned last, after every value
            // above that happens to equal one of them.
            config.SliceThickness = 0.3f;
            config.NozzleDiameter = 0.4f;

            // The method returns the object it built and keeps no other reference to it.
            return config;
        }
        /// <summary>
        /// Builds the variant preset. Checked assignment by assignment, it matches
        /// CreateDefaultProfile50 except that IV_InfillIncrement is 0 here instead of 1. Each call
        /// returns a new object.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateVariantProfile8()
        {
            Melvidor.Configuration.Configuration config = new Melvidor.Configuration.Configuration();

            // From here up to the IV block, every member and value matches CreateDefaultProfile50
            // in the same order.
            config.InfillMinimalSegmentLength = 0.05f;
            config.InfillMinimalSnakeLength = 0.2f;
            config.SimplifyPolygonModel = 0.00625f;
            config.SimplifyPolygonSupport = 0.0625f;
            config.LayerMinTimeInfillSlow = 10;
            config.PolygonMinTimeContourSlow = 3.00f;
            config.PolygonContourSlowRatio = 0.8f;
            config.MinSpeedLimit = 300;
            config.ShiftToGenerateTop = 0.3f;
            config.ShiftToGenerateBottom = 0.08f;
            config.ShiftToGenerateBottomDef = 0.3f;
            config.AvoidHoles = 0f;
            config.AvoidHolesOffset = 0.4f;
            config.LinearAdvanceKFactorModel = 0f;
            config.LinearAdvanceKFactorSupport = 0f;
            config.MinContoursSegmentLength = 0.3f;
            config.MinContoursSegmentFeedRatio = 1.05f;
            config.ModelAutoScaleFactorX = 100f;
            config.ModelAutoScaleFactorY = 100f;
            config.ModelAutoScaleFactorZ = 100f;
            config.TempExtruder = 250;
            config.SupportTempExtruder = 0;
            config.TempBed = 80;
            config.AutofanMinTime = 15f;
            config.AutofanMinTimeSpeed = 50;
            config.AutofanMaxTime = 20f;
            config.AutofanMaxTimeSpeed = 20;
            config.AutofanFixedEnabled = false;
            config.AutofanFixedSpeed = 20f;
            config.FiltrationFanSpeed = 0f;
            config.VDB_FanSpeed = 0;
            config.VDT_FanSpeed = 100;
            config.VT_FanSpeed = 100;
            config.VB_FanSpeed = 100;
            config.FL_FanSpeed = 100;
            config.SG_SS_FanSpeed = 100;
            config.BR_FanSpeed = 100;
            config.Raft_FanSpeed = 0;
            config.SL_ContourQuantity = 3;
            config.SL_PrintContoursFromOutside = true;
            config.SL_ContourFeed = 0.0558f;
            config.SL_ContourSpeed = 1200;
            config.SL_ContourOffset = 0.22f;
            config.ShrinkageCompensation = 0.22f;
            config.SL_InnerContourFeed = 0.0538f;
            config.SL_InnerContourSpeed = 1200;
            config.SL_InnerContourOffset = 0.44f;
            config.SL_OverhangingContourShift = 0.22f;
            config.SL_OverhangingContoursFeedRatio = 1.37f;
            config.SL_BottomContourShift = 0.88f;
            config.SL_BottomContourFeedRatio = 1.26f;
            config.NozzleOffsetHole = 0.25f;
            config.VDB_InfillFeed = 0.0693f;
            config.VDB_InfillSpeed = 3600;
            config.VDB_InfillIncrement = 0.53f;
            config.VDB_InfillOffset = 0.2f;
            config.VDB_InfillRotate = 45f;
            config.VDB_InfillConnectors = true;
            config.VDB_PrintContour = true;
            config.VDB_ContourFeed = 0.0693f;
            config.VDB_ContourSpeed = 2400;
            config.VDB_ContourOffset = 0.31f;
            config.VDB_Enlarge = 2f;
            config.VDT_InfillFeed = 0.0693f;
            config.VDT_InfillSpeed = 2400;
            config.VDT_InfillIncrement = 0.8f;
            config.VDT_InfillOffset = 0.2f;
            config.VDT_InfillRotate = 45f;
            config.VDT_InfillConnectors = true;
            config.VT_InfillFeed = 0.0493f;
            config.VT_InfillSpeed = 2100;
            config.VT_InfillIncrement = 0.4f;
            config.VT_InfillOffset = 0.092f;
            config.VT_InfillRotate = 45f;
            config.VT_InfillConnectors = true;
            config.VT_Enlarge = 2f;
            config.VT_Quantity = 6;
            config.VT_SurfaceQuantity = 3;
            config.VT_InfillSmallMinWidth = 0.099f;
            config.VT_InfillSmallMinLength = 1f;
            config.VB_InfillFeed = 0.0643f;
            config.VB_InfillSpeed = 1500;
            config.VB_InfillIncrement = 0.63f;
            config.VB_InfillOffset = 0f;
            config.VB_InfillRotate = 75f;
            config.VB_InfillConnectors = true;
            config.VB_Enlarge = 2f;
            config.VB_Quantity = 4;
            config.VB_SurfaceQuantity = 1;
            config.VS_Enable = true;
            config.VS_MinSmallWidth = 0.099f;
            config.VS_MinSmallFeed = 0.025f;
            config.VS_MaxSmallWidth = 0.88f;
            config.VS_MaxSmallFeed = 0.1017f;
            config.VS_MinOneLineWidth = 0.3f;
            config.VS_MinSnakeLength = 0.6f;
            config.VS_Old_Increment = 0.4f;
            config.VS_Old_Offset = 0.18f;
            config.VS_Old_MinSegmentLength = 0.2f;
            config.VS_Old_Feed = 0.0462f;
            config.VBS_MinSmallWidth = 0.099f;
            config.VBS_MinSmallFeed = 0.04f;
            config.VBS_MaxSmallWidth = 0.88f;
            config.VBS_MaxSmallFeed = 0.0868f;
            config.VTS_MinSmallWidth = 0.099f;
            config.VTS_MinSmallFeed = 0.008f;
            config.VTS_MaxSmallWidth = 0.88f;
            config.VTS_MaxSmallFeed = 0.1217f;
            // The other IV values (feed 0.0718, speed 4200, offset 0.2, rotation 45, connectors
            // on, additions 0) match the default preset.
            config.IV_InfillFeed = 0.0718f;
            config.IV_InfillSpeed = 4200;
            // This increment is the only value that separates this preset from
            // CreateDefaultProfile50, which assigns 1 here.
            config.IV_InfillIncrement = 0;
            config.IV_InfillOffset = 0.2f;
            config.IV_InfillRotate = 45;
            config.IV_InfillConnectors = true;
            config.IV_InfillStartAdd = 0f;
            config.IV_InfillEndAdd = 0f;
            // From the first-layer block to the end, the values match CreateDefaultProfile50
            // again.
            config.EnableFirstLayer = true;
            config.FL_ContourFeed = 0.0728f;
            config.FL_ContourSpeed = 1200;
            config.FL_InnerContourOffset = 0.44f;
            config.FL_InfillFeed = 0.0603f;
            config.FL_InfillSpeed = 1500;
            config.FL_InfillIncrement = 0.57f;
            config.FL_InfillOffset = 0.0f;
            config.FL_SecondLayerLower = 0.075f;
            config.FL_SupportFeed = 0.0743f;
            config.FL_InfillIncrementSupportRatio = 1.5f;
            config.FL_ModelSpace = 0.16f;
            config.EnableFirstLayerNoRaft = true;
            config.FLNR_ContourFeed = 0.0582f;
            config.FLNR_ContourSpeed = 1200;
            config.FLNR_InnerContourOffset = 0.44f;
            config.FLNR_InfillFeed = 0.0483f;
            config.FLNR_InfillSpeed = 1500;
            config.FLNR_InfillIncrement = 0.57f;
            config.FLNR_InfillOffset = 0.2f;
            config.FLNR_SupportFeed = 0.0446f;
            config.SB_Feed = 0.0419f;
            config.SB_Speed = 4800;
            config.SB_InfillIncrement = 3.5f;
            config.SB_InfillOffset = 0.5f;
            config.SB_InfillRotate = 165f;
            config.SB_PyramidArea = 20f;
            config.SB_PyramidAngle = 60f;
            config.SB_HorizontalSpace = 0.6f;
            config.SB_HorizontalSpaceOverhang = 0.24f;
            config.SB_VerticalSpaceTop = 1;
            config.SB_VerticalSpaceBottom = 0;
            config.SB_DefaultAngle = 45f;
            config.SB_MinWidth = 0.8f;
            config.SB_MinArea = 1f;
            config.SB_MaxUnsupportedOverhangShift = 0.59f;
            config.SG_InfillFeed = 0.0718f;
            config.SG_InfillSpeed = 4800;
            config.SG_InfillIncrement = 0.768f;
            config.SG_InfillOffset = 0.2f;
            config.SG_InfillRotate = 75f;
            config.SG_EatSupportBase = 0.2f;
            config.SG_Quantity = 2;
            config.SS_InfillFeed = 0.0479f;
            config.SS_InfillSpeed = 2100;
            config.SS_InfillIncrement = 0.4f;
            config.SS_InfillOffset = 0.0f;
            config.SS_InfillRotate = 30;
            config.SS_PrintContour = true;
            config.SS_ContourFeed = 0.0479f;
            config.SS_ContourSpeed = 2100;
            config.SS_ContourOffset = 0.2f;
            config.SS_ContourQuantity = 1;
            config.SS_ContourOffsetOverhang = 0.44f;
            config.SS_Enlarge = 2f;
            config.SS_Flood = 0.8f;
            config.SS_Quantity = 2;
            config.SS_SmallMinFeed = 0.01f;
            config.SS_SmallMaxFeed = 0.0479f;
            config.SS_SmallMinWidth = 0.149f;
            config.SS_SmallMaxWidth = 0.4f;
            config.SS_EatSupportBase = 0.2f;
            config.SS_EatSupportGrid = 0.2f;
            config.SS_AntiWarpingRing_Enable = false;
            config.SBT_Enabled = false;
            config.EnableBridge = true;
            config.BR_MaxLength = 31;
            config.BR_InfillFeed = 0.0538f;
            config.BR_InfillSpeed = 600;
            config.BR_InfillIncrement = 0.39f;
            config.BR_Offset = 0.248f;
            config.BR_Enlarge = 0.3968f;
            config.BR_BridgeContourFeedRatio = 1f;
            config.BR_BridgeContourSpeed = 1200;
            config.BR_BridgeSmallFeedRatio = 1f;
            config.BR_BridgeSmallSpeed = 2100;
            // The raft, retraction, seam and extruder blocks below repeat the default preset's
            // numbers unchanged.
            config.EnableRaft = true;
            config.RaftBaseDoubleContour = true;
            config.RB_Feed = 0.3f;
            config.RB_Speed = 900;
            config.RB_Increment = 4f;
            config.RB_Offsets = 1.3f;
            config.RB_InfillRotate = 0;
            config.RB_RG_Enlarge = 9f;
            config.RB_Height = 0.25f;
            config.RB_CleaningLineLength = 60f;
            config.RB_RaftDefaultHeight = 0.2f;
            config.R2_Feed = 0.07f;
            config.R2_Speed = 4200;
            config.R2_Quantity = 1;
            config.RG_Feed = 0.05f;
            config.RG_Speed = 3600;
            config.RG_Increment = 1f;
            config.RG_InfillRotate = 90;
            config.RG_Quantity = 2;
            config.RS_Feed = 0.033f;
            config.RS_Speed = 4800;
            config.RS_Increment = 0.4f;
            config.RS_InfillRotate = 10;
            config.RS_Enlarge = 5f;
            config.RS_Quantity = 3;
            config.BRM_Feed = 0.05f;
            config.BRM_Speed = 3600;
            config.BRM_Increment = 0.4f;
            config.BRM_Offset = 0.25f;
            config.BRM_Quantity = 3;
            config.R_IdleMoveSpeed = 12000;
            config.R_MinLength = 2f;
            config.R_ForceRetractionOnLayerChange = true;
            config.R_Back = 0.8f;
            config.R_BackSpeed = 3600;
            config.R_Forward = 0.81f;
            config.R_ForwardSpeed = 3600;
            config.R_BackSupport = 0f;
            config.R_BackSupportSpeed = 0;
            config.R_ForwardSupport = 0f;
            config.R_ForwardSupportSpeed = 0;
            config.R_ForwardWasteTower = 0.81f;
            config.R_ForwardSupportWasteTower = 0f;
            config.R_LongJump = 0f;
            config.R_LongJumpAdd = 0f;
            config.R_ForwardIdle = 0f;
            config.R_LiftZEnable = true;
            config.R_LiftZMinLength = 2f;
            config.R_LiftZHeight = 0.2f;
            config.R_JumpLiftZ = 0f;
            config.SeamZigZag = 0.25f;
            config.ContourEntranceLength = 0.3f;
            config.ContourEntranceFeed = 0f;
            config.ContourExitLength = 0.3f;
            config.ContourExitFeed = 0f;
            config.CutContour = 0.28f;
            config.CutContourStart = 0.28f;
            config.CutContourSecond = 0.08f;
            config.CutContourSecondStart = 0.08f;
            config.CutContourSupport = 0.24f;
            config.CutContourSupportStart = 0.24f;
            config.SeamAvoidOverhangsShift = 0.085f;
            config.CutInfillPushContoursEnabled = false;
            config.ES_ExtruderNrModel = 0;
            config.ES_ExtruderNrSupport = 0;
            config.ES_ExtruderNrRaftLastGrid = 0;
            config.ES_ExtruderNrRaftSurface = 0;
            config.ES_ExtruderNrRaft = 0;
            config.ES_CoolingTower = false;
            config.ES_WasteTowerSizeX = 40f;
            config.ES_WasteTowerSizeY = 16f;
            config.ES_WasteTowerCenterX = 275f;
            config.ES_WasteTowerCenterY = 287f;
            config.ES_WasteTowerOffset = 0.44f;
            config.ES_WasteTowerSpeedModel = 2000;
            config.ES_WasteTowerSpeedSupport = 2000;
            config.ES_WasteTowerFeedModel = 0.0558f;
            config.ES_WasteTowerFeedSupport = 0.0558f;
            // The same slice thickness and nozzle diameter as the default preset are assigned
            // last.
            config.SliceThickness = 0.3f;
            config.NozzleDiameter = 0.4f;

            // The newly built variant is returned and no reference to it is kept here.
            return config;
        }
    }
}
