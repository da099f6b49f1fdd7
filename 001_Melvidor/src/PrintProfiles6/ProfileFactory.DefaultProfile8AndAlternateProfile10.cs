/*
 * Builds two preset Configuration objects, each a fresh instance filled with fixed literal values
 * and handed back to the caller. Neither method takes input or touches shared state, so they can
 * be called in any order and any number of times, and each call allocates its own object. Both
 * methods assign the same properties in the same order, and their values match except for one
 * setting in the IV_ group. Any Configuration property not assigned here keeps whatever value the
 * Configuration constructor gives it.
 */
using Melvidor.Configuration;

namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Takes no arguments and reads nothing outside itself, so two calls return equal but
        /// separate objects. A caller can change the result freely without affecting later calls or
        /// the object returned by CreateAlternateProfile10.
        /// </summary>
        public static Configuration CreateDefaultProfile8()
        {
            // Target-typed new() needs C# 9 or later. The object stays local until the return, so
            // no caller can see it half filled.
            Configuration configuration1 = new();
            // The f suffix makes these float literals. C# won't implicitly narrow a double literal
            // such as 0.05 to float, so removing a suffix breaks compilation wherever the target
            // property is float.
            configuration1.InfillMinimalSegmentLength = 0.05f;
            configuration1.InfillMinimalSnakeLength = 0.2f;
            // The support value, 0.0625, is ten times the model value, 0.00625. Editing one does
            // not change the other.
            configuration1.SimplifyPolygonModel = 0.00625f;
            configuration1.SimplifyPolygonSupport = 0.0625f;
            configuration1.LayerMinTimeInfillSlow = 10;
            configuration1.PolygonMinTimeContourSlow = 3f;
            configuration1.PolygonContourSlowRatio = 0.8f;
            configuration1.MinSpeedLimit = 300;
            // ShiftToGenerateBottomDef repeats the 0.3 used for ShiftToGenerateTop, while
            // ShiftToGenerateBottom is the smaller 0.08. The three are independent assignments.
            configuration1.ShiftToGenerateTop = 0.3f;
            configuration1.ShiftToGenerateBottom = 0.08f;
            configuration1.ShiftToGenerateBottomDef = 0.3f;
            configuration1.AvoidHoles = 0f;
            configuration1.AvoidHolesOffset = 0.4f;
            configuration1.LinearAdvanceKFactorModel = 0f;
            configuration1.LinearAdvanceKFactorSupport = 0f;
            configuration1.MinContoursSegmentLength = 0.4f;
            configuration1.MinContoursSegmentFeedRatio = 1f;
            configuration1.ModelAutoScaleFactorX = 100f;
            configuration1.ModelAutoScaleFactorY = 100f;
            configuration1.ModelAutoScaleFactorZ = 100f;
            configuration1.TempExtruder = 250;
            configuration1.SupportTempExtruder = 0;
            configuration1.TempBed = 80;
            // The two time thresholds, 10 and 45, carry the same speed value of 100.
            // AutofanFixedSpeed is still stored as 100 even though AutofanFixedEnabled is false on
            // the next line.
            configuration1.AutofanMinTime = 10f;
            configuration1.AutofanMinTimeSpeed = 100;
            configuration1.AutofanMaxTime = 45f;
            configuration1.AutofanMaxTimeSpeed = 100;
            configuration1.AutofanFixedEnabled = false;
            configuration1.AutofanFixedSpeed = 100f;
            configuration1.FiltrationFanSpeed = 0f;
            // Of the eight per-region fan speeds below, VDB_FanSpeed and Raft_FanSpeed are 0 and
            // the other six are 100.
            configuration1.VDB_FanSpeed = 0;
            configuration1.VDT_FanSpeed = 100;
            configuration1.VT_FanSpeed = 100;
            configuration1.VB_FanSpeed = 100;
            configuration1.FL_FanSpeed = 100;
            configuration1.SG_SS_FanSpeed = 100;
            configuration1.BR_FanSpeed = 100;
            configuration1.Raft_FanSpeed = 0;
            // The contour offsets step in multiples of 0.22: SL_ContourOffset is 0.22 and
            // SL_InnerContourOffset is 0.44. ShrinkageCompensation is set to the same 0.22, so
            // changing one of them alone makes them differ.
            configuration1.SL_ContourQuantity = 3;
            configuration1.SL_PrintContoursFromOutside = true;
            // The outer contour feed of 0.0593 sits 0.004 above the inner contour feed of 0.0553.
            // Both use speed 1000.
            configuration1.SL_ContourFeed = 0.0593f;
            configuration1.SL_ContourSpeed = 1000;
            configuration1.SL_ContourOffset = 0.22f;
            configuration1.ShrinkageCompensation = 0.22f;
            configuration1.SL_InnerContourFeed = 0.0553f;
            configuration1.SL_InnerContourSpeed = 1000;
            configuration1.SL_InnerContourOffset = 0.44f;
            // SL_BottomContourShift, 0.88, is four times SL_OverhangingContourShift, 0.22. The
            // matching feed ratios, 1.1 and 1.15, are both above 1.
            configuration1.SL_OverhangingContourShift = 0.22f;
            configuration1.SL_OverhangingContoursFeedRatio = 1.1f;
            configuration1.SL_BottomContourShift = 0.88f;
            configuration1.SL_BottomContourFeedRatio = 1.15f;
            configuration1.NozzleOffsetHole = 0.28f;
            // For VDB, the infill and contour lines share feed 0.0768 and speed 3600. Only the
            // offsets differ, 0.18 for infill and 0.25 for contour.
            configuration1.VDB_InfillFeed = 0.0768f;
            configuration1.VDB_InfillSpeed = 3600;
            configuration1.VDB_InfillIncrement = 0.55f;
            configuration1.VDB_InfillOffset = 0.18f;
            configuration1.VDB_InfillRotate = 45f;
            configuration1.VDB_InfillConnectors = true;
            configuration1.VDB_PrintContour = true;
            configuration1.VDB_ContourFeed = 0.0768f;
            configuration1.VDB_ContourSpeed = 3600;
            configuration1.VDB_ContourOffset = 0.25f;
            configuration1.VDB_Enlarge = 2f;
            // VDT reuses VDB's feed of 0.0768 but differs in speed (3400 against 3600), increment
            // (0.8 against 0.55) and offset (0.14 against 0.18).
            configuration1.VDT_InfillFeed = 0.0768f;
            configuration1.VDT_InfillSpeed = 3400;
            configuration1.VDT_InfillIncrement = 0.8f;
            configuration1.VDT_InfillOffset = 0.14f;
            configuration1.VDT_InfillRotate = 45f;
            configuration1.VDT_InfillConnectors = true;
            configuration1.VT_InfillFeed = 0.0479f;
            configuration1.VT_InfillSpeed = 2000;
            configuration1.VT_InfillIncrement = 0.4f;
            configuration1.VT_InfillOffset = 0.12f;
            configuration1.VT_InfillRotate = 45f;
            configuration1.VT_InfillConnectors = true;
            configuration1.VT_Enlarge = 2f;
            // VT uses a count of 6 with a surface count of 3. The VB group below uses 4 and 1.
            configuration1.VT_Quantity = 6;
            configuration1.VT_SurfaceQuantity = 3;
            configuration1.VT_InfillSmallMinWidth = 0.099f;
            configuration1.VT_InfillSmallMinLength = 1f;
            configuration1.VB_InfillFeed = 0.0593f;
            configuration1.VB_InfillSpeed = 1200;
            configuration1.VB_InfillIncrement = 0.7f;
            configuration1.VB_InfillOffset = 0f;
            // VB infill rotation is 75, which SG_InfillRotate also uses. The VDB, VDT, VT and IV
            // groups use 45.
            configuration1.VB_InfillRotate = 75f;
            configuration1.VB_InfillConnectors = true;
            configuration1.VB_Enlarge = 2f;
            configuration1.VB_Quantity = 4;
            // The u suffix gives a uint literal. C# won't implicitly convert a uint to int, so
            // this property's type must accept uint, unlike VT_SurfaceQuantity, which takes a
            // plain int literal 3.
            configuration1.VB_SurfaceQuantity = 1u;
            // The VS, VBS and VTS groups share the width bounds 0.099 and 0.88 and differ only in
            // feeds. VS spans 0.016 to 0.1017, VBS the narrow 0.07 to 0.0718, and VTS 0.013 to
            // 0.1117. In each pair the minimum is below the maximum.
            configuration1.VS_Enable = true;
            configuration1.VS_MinSmallWidth = 0.099f;
            configuration1.VS_MinSmallFeed = 0.016f;
            configuration1.VS_MaxSmallWidth = 0.88f;
            configuration1.VS_MaxSmallFeed = 0.1017f;
            configuration1.VS_MinOneLineWidth = 0.3f;
            configuration1.VS_MinSnakeLength = 0.6f;
            // The VS_Old_ values form their own set, separate from the VS_ bounds above. The
            // VS_Old_ increment of 0.4 matches VT_InfillIncrement.
            configuration1.VS_Old_Increment = 0.4f;
            configuration1.VS_Old_Offset = 0.18f;
            configuration1.VS_Old_MinSegmentLength = 0.2f;
            configuration1.VS_Old_Feed = 0.0462f;
            configuration1.VBS_MinSmallWidth = 0.099f;
            configuration1.VBS_MinSmallFeed = 0.07f;
            configuration1.VBS_MaxSmallWidth = 0.88f;
            configuration1.VBS_MaxSmallFeed = 0.0718f;
            configuration1.VTS_MinSmallWidth = 0.099f;
            configuration1.VTS_MinSmallFeed = 0.013f;
            configuration1.VTS_MaxSmallWidth = 0.88f;
            configuration1.VTS_MaxSmallFeed = 0.1117f;
            configuration1.IV_InfillFeed = 0.0718f;
            configuration1.IV_InfillSpeed = 3600;
            // This profile uses 1 here, while CreateAlternateProfile10 uses 0. This is the one
            // assignment in which the two methods differ.
            configuration1.IV_InfillIncrement = 1f;
            configuration1.IV_InfillOffset = 0.18f;
            configuration1.IV_InfillRotate = 45f;
            configuration1.IV_InfillConnectors = true;
            configuration1.IV_InfillStartAdd = 0f;
            configuration1.IV_InfillEndAdd = 0f;
            // Both first-layer groups are enabled, and each keeps its own full set of values.
            configuration1.EnableFirstLayer = true;
            configuration1.FL_ContourFeed = 0.0608f;
            configuration1.FL_ContourSpeed = 900;
            configuration1.FL_InnerContourOffset = 0.44f;
            configuration1.FL_InfillFeed = 0.0518f;
            configuration1.FL_InfillSpeed = 1200;
            configuration1.FL_InfillIncrement = 0.57f;
            configuration1.FL_InfillOffset = 0f;
            configuration1.FL_SecondLayerLower = 0.075f;
            configuration1.FL_SupportFeed = 0.0568f;
            configuration1.FL_InfillIncrementSupportRatio = 1.5f;
            configuration1.FL_ModelSpace = 0.2f;
            configuration1.EnableFirstLayerNoRaft = true;
            // FLNR reuses FL's speeds (900 and 1200), increment 0.57 and inner contour offset
            // 0.44, but every FLNR feed is lower. The contour feed is 0.0487 against 0.0608, the
            // infill feed 0.0415 against 0.0518, and the support feed 0.0341 against 0.0568.
            configuration1.FLNR_ContourFeed = 0.0487f;
            configuration1.FLNR_ContourSpeed = 900;
            configuration1.FLNR_InnerContourOffset = 0.44f;
            configuration1.FLNR_InfillFeed = 0.0415f;
            configuration1.FLNR_InfillSpeed = 1200;
            configuration1.FLNR_InfillIncrement = 0.57f;
            configuration1.FLNR_InfillOffset = 0.2f;
            configuration1.FLNR_SupportFeed = 0.0341f;
            // SB_InfillIncrement is 3, the largest increment outside the raft groups.
            // SB_InfillRotate is 165.
            configuration1.SB_Feed = 0.0419f;
            configuration1.SB_Speed = 4800;
            configuration1.SB_InfillIncrement = 3f;
            configuration1.SB_InfillOffset = 0.5f;
            configuration1.SB_InfillRotate = 165f;
            // The pyramid angle of 60 is kept separate from SB_DefaultAngle, which is 45.
            configuration1.SB_PyramidArea = 20f;
            configuration1.SB_PyramidAngle = 60f;
            configuration1.SB_HorizontalSpace = 0.6f;
            configuration1.SB_HorizontalSpaceOverhang = 0.25f;
            // The vertical spacing values are integers, 1 for the top and 0 for the bottom, unlike
            // the float horizontal spacing values above.
            configuration1.SB_VerticalSpaceTop = 1;
            configuration1.SB_VerticalSpaceBottom = 0;
            configuration1.SB_DefaultAngle = 45f;
            configuration1.SB_MinWidth = 0.8f;
            configuration1.SB_MinArea = 1f;
            configuration1.SB_MaxUnsupportedOverhangShift = 0.59f;
            configuration1.SG_InfillFeed = 0.0668f;
            configuration1.SG_InfillSpeed = 4800;
            configuration1.SG_InfillIncrement = 0.72f;
            configuration1.SG_InfillOffset = 0.2f;
            configuration1.SG_InfillRotate = 75f;
            // SG_EatSupportBase, SS_EatSupportBase and SS_EatSupportGrid are all 0.2. They are
            // separate properties and must be edited one by one.
            configuration1.SG_EatSupportBase = 0.2f;
            configuration1.SG_Quantity = 2;
            configuration1.SS_InfillFeed = 0.0553f;
            configuration1.SS_InfillSpeed = 2100;
            configuration1.SS_InfillIncrement = 0.44f;
            configuration1.SS_InfillOffset = 0f;
            configuration1.SS_InfillRotate = 30f;
            // The SS contour reuses the SS infill feed of 0.0553 and speed of 2100.
            // SS_ContourOffsetOverhang, 0.44, is the ordinary SS_ContourOffset of 0.2 plus 0.24.
            configuration1.SS_PrintContour = true;
            configuration1.SS_ContourFeed = 0.0553f;
            configuration1.SS_ContourSpeed = 2100;
            configuration1.SS_ContourOffset = 0.2f;
            configuration1.SS_ContourQuantity = 1;
            configuration1.SS_ContourOffsetOverhang = 0.44f;
            configuration1.SS_Enlarge = 2f;
            configuration1.SS_Flood = 0.8f;
            configuration1.SS_Quantity = 2;
            // The small-region feed range runs from 0.01 to 0.0553, and its upper end equals
            // SS_InfillFeed. The width range runs from 0.149 to 0.44.
            configuration1.SS_SmallMinFeed = 0.01f;
            configuration1.SS_SmallMaxFeed = 0.0553f;
            configuration1.SS_SmallMinWidth = 0.149f;
            configuration1.SS_SmallMaxWidth = 0.44f;
            configuration1.SS_EatSupportBase = 0.2f;
            configuration1.SS_EatSupportGrid = 0.2f;
            // Both of these features are switched off, and this method assigns no further values
            // for them.
            configuration1.SS_AntiWarpingRing_Enable = false;
            configuration1.SBT_Enabled = false;
            // BR_InfillSpeed, 600, is the lowest nonzero *Speed value in this profile; only
            // MinSpeedLimit, at 300, is lower. BR_Enlarge, 0.4064, is exactly 1.6 times BR_Offset,
            // 0.254.
            configuration1.EnableBridge = true;
            configuration1.BR_MaxLength = 31f;
            configuration1.BR_InfillFeed = 0.0553f;
            configuration1.BR_InfillSpeed = 600;
            configuration1.BR_InfillIncrement = 0.38f;
            configuration1.BR_Offset = 0.254f;
            configuration1.BR_Enlarge = 0.4064f;
            configuration1.BR_BridgeContourFeedRatio = 1f;
            configuration1.BR_BridgeContourSpeed = 1000;
            configuration1.BR_BridgeSmallFeedRatio = 1f;
            configuration1.BR_BridgeSmallSpeed = 800;
            // The raft base feed of 0.3 is several times any other feed here, and RB_Increment, 4,
            // is the largest increment. RB_Height is 0.25, while RB_RaftDefaultHeight is 0.2.
            configuration1.EnableRaft = true;
            configuration1.RaftBaseDoubleContour = true;
            configuration1.RB_Feed = 0.3f;
            configuration1.RB_Speed = 900;
            configuration1.RB_Increment = 4f;
            configuration1.RB_Offsets = 1.3f;
            configuration1.RB_InfillRotate = 0f;
            configuration1.RB_RG_Enlarge = 9f;
            configuration1.RB_Height = 0.25f;
            configuration1.RB_CleaningLineLength = 60f;
            configuration1.RB_RaftDefaultHeight = 0.2f;
            // The counts for the R2, RG and RS groups rise 1, 2, 3, and BRM_Quantity is also 3.
            configuration1.R2_Feed = 0.07f;
            configuration1.R2_Speed = 4200;
            configuration1.R2_Quantity = 1;
            configuration1.RG_Feed = 0.05f;
            configuration1.RG_Speed = 3600;
            configuration1.RG_Increment = 1f;
            // RG_InfillRotate, 90, differs by 90 from RB_InfillRotate, 0. RS_InfillRotate is 10.
            configuration1.RG_InfillRotate = 90f;
            configuration1.RG_Quantity = 2;
            configuration1.RS_Feed = 0.034f;
            configuration1.RS_Speed = 4800;
            configuration1.RS_Increment = 0.4f;
            configuration1.RS_InfillRotate = 10f;
            // RS_Enlarge, 5, is separate from RB_RG_Enlarge, 9.
            configuration1.RS_Enlarge = 5f;
            configuration1.RS_Quantity = 3;
            configuration1.BRM_Feed = 0.05f;
            configuration1.BRM_Speed = 3600;
            configuration1.BRM_Increment = 0.4f;
            configuration1.BRM_Offset = 0.25f;
            configuration1.BRM_Quantity = 3;
            configuration1.R_IdleMoveSpeed = 12000;
            configuration1.R_MinLength = 2f;
            configuration1.R_ForceRetractionOnLayerChange = true;
            // R_Forward, 0.88, is 0.08 more than R_Back, 0.8, and both use speed 2200.
            // R_ForwardWasteTower repeats the 0.88.
            configuration1.R_Back = 0.8f;
            configuration1.R_BackSpeed = 2200;
            configuration1.R_Forward = 0.88f;
            configuration1.R_ForwardSpeed = 2200;
            // All four support-specific values, both distances and both speeds, are 0.
            configuration1.R_BackSupport = 0f;
            configuration1.R_BackSupportSpeed = 0;
            configuration1.R_ForwardSupport = 0f;
            configuration1.R_ForwardSupportSpeed = 0;
            configuration1.R_ForwardWasteTower = 0.88f;
            configuration1.R_ForwardSupportWasteTower = 0f;
            configuration1.R_LongJump = 0f;
            configuration1.R_LongJumpAdd = 0f;
            configuration1.R_ForwardIdle = 0f;
            configuration1.R_LiftZEnable = true;
            // R_LiftZMinLength matches R_MinLength at 2, and R_LiftZHeight is 0.2.
            configuration1.R_LiftZMinLength = 2f;
            configuration1.R_LiftZHeight = 0.2f;
            configuration1.R_JumpLiftZ = 0f;
            configuration1.SeamZigZag = 0.25f;
            // The entrance and exit lengths are both 0.3, and both feeds are 0.
            configuration1.ContourEntranceLength = 0.3f;
            configuration1.ContourEntranceFeed = 0f;
            configuration1.ContourExitLength = 0.3f;
            configuration1.ContourExitFeed = 0f;
            // Each CutContour value equals its Start counterpart: 0.24, 0.08 and 0.24.
            // CutContourSecond, 0.08, is a third of CutContour, 0.24.
            configuration1.CutContour = 0.24f;
            configuration1.CutContourStart = 0.24f;
            configuration1.CutContourSecond = 0.08f;
            configuration1.CutContourSecondStart = 0.08f;
            configuration1.CutContourSupport = 0.24f;
            configuration1.CutContourSupportStart = 0.24f;
            configuration1.SeamAvoidOverhangsShift = 0.085f;
            configuration1.CutInfillPushContoursEnabled = false;
            // All five extruder indices are 0, so model, support and each raft part carry the same
            // index.
            configuration1.ES_ExtruderNrModel = 0;
            configuration1.ES_ExtruderNrSupport = 0;
            configuration1.ES_ExtruderNrRaftLastGrid = 0;
            configuration1.ES_ExtruderNrRaftSurface = 0;
            configuration1.ES_ExtruderNrRaft = 0;
            configuration1.ES_CoolingTower = false;
            configuration1.ES_WasteTowerSizeX = 40f;
            configuration1.ES_WasteTowerSizeY = 16f;
            configuration1.ES_WasteTowerCenterX = 175f;
            configuration1.ES_WasteTowerCenterY = 187f;
            configuration1.ES_WasteTowerOffset = 0.44f;
            configuration1.ES_WasteTowerSpeedModel = 2000;
            configuration1.ES_WasteTowerSpeedSupport = 2000;
            // Model and support waste tower values match each other, speed 2000 and feed 0.0593.
            // The feed equals SL_ContourFeed.
            configuration1.ES_WasteTowerFeedModel = 0.0593f;
            configuration1.ES_WasteTowerFeedSupport = 0.0593f;
            // SliceThickness, 0.3, is three quarters of NozzleDiameter, 0.4. FL_SecondLayerLower,
            // 0.075, is a quarter of SliceThickness.
            configuration1.SliceThickness = 0.3f;
            configuration1.NozzleDiameter = 0.4f;

            // A new object is returned on every call, so two results are never the same reference.
            return configuration1;
        }
        /// <summary>
        /// Repeats CreateDefaultProfile8 assignment for assignment. A shared value changed in one
        /// method must also be changed here, or the two profiles will drift apart in more than the
        /// one intended setting.
        /// </summary>
        public static Configuration CreateAlternateProfile10()
        {
            // This method creates its own instance, so nothing set here reaches an object returned
            // by CreateDefaultProfile8.
            Configuration configuration1 = new();
            // The values from here down follow the same order as CreateDefaultProfile8, so
            // comparing the two methods line by line shows only the IV_InfillIncrement difference.
            configuration1.InfillMinimalSegmentLength = 0.05f;
            configuration1.InfillMinimalSnakeLength = 0.2f;
            configuration1.SimplifyPolygonModel = 0.00625f;
            configuration1.SimplifyPolygonSupport = 0.0625f;
            configuration1.LayerMinTimeInfillSlow = 10;
            configuration1.PolygonMinTimeContourSlow = 3f;
            configuration1.PolygonContourSlowRatio = 0.8f;
            configuration1.MinSpeedLimit = 300;
            configuration1.ShiftToGenerateTop = 0.3f;
            configuration1.ShiftToGenerateBottom = 0.08f;
            configuration1.ShiftToGenerateBottomDef = 0.3f;
            configuration1.AvoidHoles = 0f;
            configuration1.AvoidHolesOffset = 0.4f;
            configuration1.LinearAdvanceKFactorModel = 0f;
            configuration1.LinearAdvanceKFactorSupport = 0f;
            configuration1.MinContoursSegmentLength = 0.4f;
            configuration1.MinContoursSegmentFeedRatio = 1f;
            configuration1.ModelAutoScaleFactorX = 100f;
            configuration1.ModelAutoScaleFactorY = 100f;
            configuration1.ModelAutoScaleFactorZ = 100f;
            configuration1.TempExtruder = 250;
            configuration1.SupportTempExtruder = 0;
            configuration1.TempBed = 80;
            configuration1.AutofanMinTime = 10f;
            configuration1.AutofanMinTimeSpeed = 100;
            configuration1.AutofanMaxTime = 45f;
            configuration1.AutofanMaxTimeSpeed = 100;
            configuration1.AutofanFixedEnabled = false;
            configuration1.AutofanFixedSpeed = 100f;
            configuration1.FiltrationFanSpeed = 0f;
            configuration1.VDB_FanSpeed = 0;
            configuration1.VDT_FanSpeed = 100;
            configuration1.VT_FanSpeed = 100;
            configuration1.VB_FanSpeed = 100;
            configuration1.FL_FanSpeed = 100;
            configuration1.SG_SS_FanSpeed = 100;
            configuration1.BR_FanSpeed = 100;
            configuration1.Raft_FanSpeed = 0;
            configuration1.SL_ContourQuantity = 3;
            configuration1.SL_PrintContoursFromOutside = true;
            configuration1.SL_ContourFeed = 0.0593f;
            configuration1.SL_ContourSpeed = 1000;
            configuration1.SL_ContourOffset = 0.22f;
            configuration1.ShrinkageCompensation = 0.22f;
            configuration1.SL_InnerContourFeed = 0.0553f;
            configuration1.SL_InnerContourSpeed = 1000;
            configuration1.SL_InnerContourOffset = 0.44f;
            configuration1.SL_OverhangingContourShift = 0.22f;
            configuration1.SL_OverhangingContoursFeedRatio = 1.1f;
            configuration1.SL_BottomContourShift = 0.88f;
            configuration1.SL_BottomContourFeedRatio = 1.15f;
            configuration1.NozzleOffsetHole = 0.28f;
            configuration1.VDB_InfillFeed = 0.0768f;
            configuration1.VDB_InfillSpeed = 3600;
            configuration1.VDB_InfillIncrement = 0.55f;
            configuration1.VDB_InfillOffset = 0.18f;
            configuration1.VDB_InfillRotate = 45f;
            configuration1.VDB_InfillConnectors = true;
            configuration1.VDB_PrintContour = true;
            configuration1.VDB_ContourFeed = 0.0768f;
            configuration1.VDB_ContourSpeed = 3600;
            configuration1.VDB_ContourOffset = 0.25f;
            configuration1.VDB_Enlarge = 2f;
            configuration1.VDT_InfillFeed = 0.0768f;
            configuration1.VDT_InfillSpeed = 3400;
            configuration1.VDT_InfillIncrement = 0.8f;
            configuration1.VDT_InfillOffset = 0.14f;
            configuration1.VDT_InfillRotate = 45f;
            configuration1.VDT_InfillConnectors = true;
            configuration1.VT_InfillFeed = 0.0479f;
            configuration1.VT_InfillSpeed = 2000;
            configuration1.VT_InfillIncrement = 0.4f;
            configuration1.VT_InfillOffset = 0.12f;
            configuration1.VT_InfillRotate = 45f;
            configuration1.VT_InfillConnectors = true;
            configuration1.VT_Enlarge = 2f;
            configuration1.VT_Quantity = 6;
            configuration1.VT_SurfaceQuantity = 3;
            configuration1.VT_InfillSmallMinWidth = 0.099f;
            configuration1.VT_InfillSmallMinLength = 1f;
            configuration1.VB_InfillFeed = 0.0593f;
            configuration1.VB_InfillSpeed = 1200;
            configuration1.VB_InfillIncrement = 0.7f;
            configuration1.VB_InfillOffset = 0f;
            configuration1.VB_InfillRotate = 75f;
            configuration1.VB_InfillConnectors = true;
            configuration1.VB_Enlarge = 2f;
            configuration1.VB_Quantity = 4;
            configuration1.VB_SurfaceQuantity = 1u;
            configuration1.VS_Enable = true;
            configuration1.VS_MinSmallWidth = 0.099f;
            configuration1.VS_MinSmallFeed = 0.016f;
            configuration1.VS_MaxSmallWidth = 0.88f;
            configuration1.VS_MaxSmallFeed = 0.1017f;
            configuration1.VS_MinOneLineWidth = 0.3f;
            configuration1.VS_MinSnakeLength = 0.6f;
            configuration1.VS_Old_Increment = 0.4f;
            configuration1.VS_Old_Offset = 0.18f;
            configuration1.VS_Old_MinSegmentLength = 0.2f;
            configuration1.VS_Old_Feed = 0.0462f;
            configuration1.VBS_MinSmallWidth = 0.099f;
            configuration1.VBS_MinSmallFeed = 0.07f;
            configuration1.VBS_MaxSmallWidth = 0.88f;
            configuration1.VBS_MaxSmallFeed = 0.0718f;
            configuration1.VTS_MinSmallWidth = 0.099f;
            configuration1.VTS_MinSmallFeed = 0.013f;
            configuration1.VTS_MaxSmallWidth = 0.88f;
            configuration1.VTS_MaxSmallFeed = 0.1117f;
            configuration1.IV_InfillFeed = 0.0718f;
            configuration1.IV_InfillSpeed = 3600;
            // This profile uses 0, while CreateDefaultProfile8 uses 1. The neighbouring IV_ values
            // (feed 0.0718, speed 3600, offset 0.18, rotate 45) are unchanged. This is the only
            // zero among the *Increment values in this profile.
            configuration1.IV_InfillIncrement = 0f;
            configuration1.IV_InfillOffset = 0.18f;
            configuration1.IV_InfillRotate = 45f;
            configuration1.IV_InfillConnectors = true;
            configuration1.IV_InfillStartAdd = 0f;
            configuration1.IV_InfillEndAdd = 0f;
            // As in the default profile, both first-layer groups are enabled and keep their full
            // value sets.
            configuration1.EnableFirstLayer = true;
            configuration1.FL_ContourFeed = 0.0608f;
            configuration1.FL_ContourSpeed = 900;
            configuration1.FL_InnerContourOffset = 0.44f;
            configuration1.FL_InfillFeed = 0.0518f;
            configuration1.FL_InfillSpeed = 1200;
            configuration1.FL_InfillIncrement = 0.57f;
            configuration1.FL_InfillOffset = 0f;
            configuration1.FL_SecondLayerLower = 0.075f;
            configuration1.FL_SupportFeed = 0.0568f;
            configuration1.FL_InfillIncrementSupportRatio = 1.5f;
            configuration1.FL_ModelSpace = 0.2f;
            configuration1.EnableFirstLayerNoRaft = true;
            configuration1.FLNR_ContourFeed = 0.0487f;
            configuration1.FLNR_ContourSpeed = 900;
            configuration1.FLNR_InnerContourOffset = 0.44f;
            configuration1.FLNR_InfillFeed = 0.0415f;
            configuration1.FLNR_InfillSpeed = 1200;
            configuration1.FLNR_InfillIncrement = 0.57f;
            configuration1.FLNR_InfillOffset = 0.2f;
            configuration1.FLNR_SupportFeed = 0.0341f;
            configuration1.SB_Feed = 0.0419f;
            configuration1.SB_Speed = 4800;
            configuration1.SB_InfillIncrement = 3f;
            configuration1.SB_InfillOffset = 0.5f;
            configuration1.SB_InfillRotate = 165f;
            configuration1.SB_PyramidArea = 20f;
            configuration1.SB_PyramidAngle = 60f;
            configuration1.SB_HorizontalSpace = 0.6f;
            configuration1.SB_HorizontalSpaceOverhang = 0.25f;
            configuration1.SB_VerticalSpaceTop = 1;
            configuration1.SB_VerticalSpaceBottom = 0;
            configuration1.SB_DefaultAngle = 45f;
            configuration1.SB_MinWidth = 0.8f;
            configuration1.SB_MinArea = 1f;
            configuration1.SB_MaxUnsupportedOverhangShift = 0.59f;
            configuration1.SG_InfillFeed = 0.0668f;
            configuration1.SG_InfillSpeed = 4800;
            configuration1.SG_InfillIncrement = 0.72f;
            configuration1.SG_InfillOffset = 0.2f;
            configuration1.SG_InfillRotate = 75f;
            configuration1.SG_EatSupportBase = 0.2f;
            configuration1.SG_Quantity = 2;
            configuration1.SS_InfillFeed = 0.0553f;
            configuration1.SS_InfillSpeed = 2100;
            configuration1.SS_InfillIncrement = 0.44f;
            configuration1.SS_InfillOffset = 0f;
            configuration1.SS_InfillRotate = 30f;
            configuration1.SS_PrintContour = true;
            configuration1.SS_ContourFeed = 0.0553f;
            configuration1.SS_ContourSpeed = 2100;
            configuration1.SS_ContourOffset = 0.2f;
            configuration1.SS_ContourQuantity = 1;
            configuration1.SS_ContourOffsetOverhang = 0.44f;
            configuration1.SS_Enlarge = 2f;
            configuration1.SS_Flood = 0.8f;
            configuration1.SS_Quantity = 2;
            configuration1.SS_SmallMinFeed = 0.01f;
            configuration1.SS_SmallMaxFeed = 0.0553f;
            configuration1.SS_SmallMinWidth = 0.149f;
            configuration1.SS_SmallMaxWidth = 0.44f;
            configuration1.SS_EatSupportBase = 0.2f;
            configuration1.SS_EatSupportGrid = 0.2f;
            configuration1.SS_AntiWarpingRing_Enable = false;
            configuration1.SBT_Enabled = false;
            configuration1.EnableBridge = true;
            configuration1.BR_MaxLength = 31f;
            configuration1.BR_InfillFeed = 0.0553f;
            configuration1.BR_InfillSpeed = 600;
            configuration1.BR_InfillIncrement = 0.38f;
            configuration1.BR_Offset = 0.254f;
            configuration1.BR_Enlarge = 0.4064f;
            configuration1.BR_BridgeContourFeedRatio = 1f;
            configuration1.BR_BridgeContourSpeed = 1000;
            configuration1.BR_BridgeSmallFeedRatio = 1f;
            configuration1.BR_BridgeSmallSpeed = 800;
            // The raft groups carry the same values as in CreateDefaultProfile8, including the RB
            // feed of 0.3 and increment of 4.
            configuration1.EnableRaft = true;
            configuration1.RaftBaseDoubleContour = true;
            configuration1.RB_Feed = 0.3f;
            configuration1.RB_Speed = 900;
            configuration1.RB_Increment = 4f;
            configuration1.RB_Offsets = 1.3f;
            configuration1.RB_InfillRotate = 0f;
            configuration1.RB_RG_Enlarge = 9f;
            configuration1.RB_Height = 0.25f;
            configuration1.RB_CleaningLineLength = 60f;
            configuration1.RB_RaftDefaultHeight = 0.2f;
            configuration1.R2_Feed = 0.07f;
            configuration1.R2_Speed = 4200;
            configuration1.R2_Quantity = 1;
            configuration1.RG_Feed = 0.05f;
            configuration1.RG_Speed = 3600;
            configuration1.RG_Increment = 1f;
            configuration1.RG_InfillRotate = 90f;
            configuration1.RG_Quantity = 2;
            configuration1.RS_Feed = 0.034f;
            configuration1.RS_Speed = 4800;
            configuration1.RS_Increment = 0.4f;
            configuration1.RS_InfillRotate = 10f;
            configuration1.RS_Enlarge = 5f;
            configuration1.RS_Quantity = 3;
            configuration1.BRM_Feed = 0.05f;
            configuration1.BRM_Speed = 3600;
            configuration1.BRM_Increment = 0.4f;
            configuration1.BRM_Offset = 0.25f;
            configuration1.BRM_Quantity = 3;
            configuration1.R_IdleMoveSpeed = 12000;
            configuration1.R_MinLength = 2f;
            // Retraction values are identical to the default profile. R_Forward at 0.88 again
            // exceeds R_Back at 0.8 by 0.08.
            configuration1.R_ForceRetractionOnLayerChange = true;
            configuration1.R_Back = 0.8f;
            configuration1.R_BackSpeed = 2200;
            configuration1.R_Forward = 0.88f;
            configuration1.R_ForwardSpeed = 2200;
            configuration1.R_BackSupport = 0f;
            configuration1.R_BackSupportSpeed = 0;
            configuration1.R_ForwardSupport = 0f;
            configuration1.R_ForwardSupportSpeed = 0;
            configuration1.R_ForwardWasteTower = 0.88f;
            configuration1.R_ForwardSupportWasteTower = 0f;
            configuration1.R_LongJump = 0f;
            configuration1.R_LongJumpAdd = 0f;
            configuration1.R_ForwardIdle = 0f;
            configuration1.R_LiftZEnable = true;
            configuration1.R_LiftZMinLength = 2f;
            configuration1.R_LiftZHeight = 0.2f;
            configuration1.R_JumpLiftZ = 0f;
            configuration1.SeamZigZag = 0.25f;
            configuration1.ContourEntranceLength = 0.3f;
            configuration1.ContourEntranceFeed = 0f;
            configuration1.ContourExitLength = 0.3f;
            configuration1.ContourExitFeed = 0f;
            configuration1.CutContour = 0.24f;
            configuration1.CutContourStart = 0.24f;
            configuration1.CutContourSecond = 0.08f;
            configuration1.CutContourSecondStart = 0.08f;
            configuration1.CutContourSupport = 0.24f;
            configuration1.CutContourSupportStart = 0.24f;
            configuration1.SeamAvoidOverhangsShift = 0.085f;
            configuration1.CutInfillPushContoursEnabled = false;
            configuration1.ES_ExtruderNrModel = 0;
            configuration1.ES_ExtruderNrSupport = 0;
            configuration1.ES_ExtruderNrRaftLastGrid = 0;
            configuration1.ES_ExtruderNrRaftSurface = 0;
            configuration1.ES_ExtruderNrRaft = 0;
            configuration1.ES_CoolingTower = false;
            configuration1.ES_WasteTowerSizeX = 40f;
            configuration1.ES_WasteTowerSizeY = 16f;
            configuration1.ES_WasteTowerCenterX = 175f;
            configuration1.ES_WasteTowerCenterY = 187f;
            configuration1.ES_WasteTowerOffset = 0.44f;
            configuration1.ES_WasteTowerSpeedModel = 2000;
            configuration1.ES_WasteTowerSpeedSupport = 2000;
            configuration1.ES_WasteTowerFeedModel = 0.0593f;
            configuration1.ES_WasteTowerFeedSupport = 0.0593f;
            // The same 0.3 thickness and 0.4 nozzle diameter as the default profile, so the
            // FL_SecondLayerLower ratio of a quarter holds here too.
            configuration1.SliceThickness = 0.3f;
            configuration1.NozzleDiameter = 0.4f;

            // The returned object is independent of any object from CreateDefaultProfile8, so a
            // caller holding both can change one without touching the other.
            return configuration1;
        }
    }
}
