/*
 * Builds one complete print Configuration from fixed literal values and returns it. A second
 * factory method reuses the first rather than holding its own values. Each call allocates a new
 * object and fills it, and nothing is shared between calls, so a caller can change the result
 * without affecting later calls. Any setting that is not assigned here keeps whatever the
 * Configuration constructor gives it.
 */
using Melvidor.Configuration;

namespace PrintProfiles3
{
    public partial class ProfileFactory
    {
        #region Ultra30

        /// <summary>
        /// Fills a new Configuration one setting at a time, with no branching or computation beyond
        /// a few constant expressions, so every call yields an object with identical values. Each
        /// value is a literal, not derived from another setting, so changing one setting never
        /// moves a related one; values that must agree have to be edited together by hand.
        /// </summary>
        public static Configuration CreateStandardProfile3()
        {
            // A fresh instance per call is what lets CreateAlternateProfile9 and other callers
            // modify their result independently.
            var config = new Configuration();

            config.InfillMinimalSegmentLength = 0.05f;
            config.InfillMinimalSnakeLength = 0.20f;

            config.SimplifyPolygonModel = 0.00625f;
            config.SimplifyPolygonSupport = 0.0625f;

            config.LayerMinTimeInfillSlow = 8;
            config.PolygonMinTimeContourSlow = 3.0f;
            config.PolygonContourSlowRatio = 0.75f;
            config.MinSpeedLimit = 300;


            // ShiftToGenerateBottomDef uses the same 0.3 as ShiftToGenerateTop, while
            // ShiftToGenerateBottom is set lower at 0.08.
            config.ShiftToGenerateTop = 0.3f;
            config.ShiftToGenerateBottom = 0.08f;
            config.ShiftToGenerateBottomDef = 0.3f;


            config.AvoidHoles = 10.0f;
            config.AvoidHolesOffset = 0.4f;


            config.LinearAdvanceKFactorModel = 0f;
            config.LinearAdvanceKFactorSupport = 0f;

            config.MinContoursSegmentLength = 0.0f;
            config.MinContoursSegmentFeedRatio = 1.0f;


            // All three axes get the same factor, 100.0, so X, Y and Z are treated alike; changing
            // one axis alone makes them differ.
            config.ModelAutoScaleFactorX = 100.0f;
            config.ModelAutoScaleFactorY = 100.0f;
            config.ModelAutoScaleFactorZ = 100.0f;


            // Support runs 10 above the model extruder value (270 against 260). The low values set
            // below are 90 for both.
            config.TempExtruder = 260;
            config.SupportTempExtruder = 270;
            config.TempBed = 100;
            config.TempChamber = 100;

            config.LowTempModel = 90;
            config.LowTempSupport = 90;

            // Model and support warming times differ (75 against 70), and so do their margins (5
            // against 10), so the two must be tuned separately.
            config.WarmingTimeFromLowTempModel = 75;
            config.WarmingTimeFromLowTempSupport = 70;

            config.WarmingMarginTimeFromLowTempModel = 5;
            config.WarmingMarginTimeFromLowTempSupport = 10;


            // Two points are set: time 20 maps to speed 100 and time 60 maps to speed 50.
            // AutofanFixedEnabled is false, yet a fixed speed is still assigned.
            config.AutofanMinTime = 20.0f;
            config.AutofanMinTimeSpeed = 100;
            config.AutofanMaxTime = 60.0f;
            config.AutofanMaxTimeSpeed = 50;
            config.AutofanFixedEnabled = false;
            config.AutofanFixedSpeed = 100.0f;

            config.FiltrationFanSpeed = 70.0f;


            // Each group's fan speed is its own literal. VDB, SG_SS and Raft are set to 0, and the
            // rest are set between 40 and 100.
            config.VDB_FanSpeed = 0;
            config.VDT_FanSpeed = 100;
            config.VT_FanSpeed = 70;
            config.VB_FanSpeed = 100;
            config.FL_FanSpeed = 40;
            config.SG_SS_FanSpeed = 0;
            config.BR_FanSpeed = 100;
            config.Raft_FanSpeed = 0;



            config.SL_ContourQuantity = 3;
            config.SL_PrintContoursFromOutside = true;

            config.SL_ContourFeed = 0.0354f;
            config.SL_ContourSpeed = 1200;

            // SL_ContourOffset and ShrinkageCompensation both hold 0.22. SL_InnerContourOffset
            // (0.44) is twice that value and SL_BottomContourShift (0.88) four times it, but only
            // as literals.
            config.SL_ContourOffset = 0.22f;
            config.ShrinkageCompensation = 0.22f;

            config.SL_InnerContourFeed = 0.0314f;
            config.SL_InnerContourSpeed = 1200;
            config.SL_InnerContourOffset = 0.44f;

            config.SL_OverhangingContourShift = 0.22f;
            config.SL_OverhangingContoursFeedRatio = 1.0f;

            config.SL_BottomContourShift = 0.88f;
            config.SL_BottomContourFeedRatio = 1.52f;

            config.NozzleOffsetHole = 0.3f;


            config.VDB_InfillFeed = 0.0511f;
            config.VDB_InfillSpeed = 3600;
            config.VDB_InfillIncrement = 0.53f;
            config.VDB_InfillOffset = 0.05f;
            config.VDB_InfillRotate = 45.0f;
            config.VDB_InfillConnectors = false;

            config.VDB_PrintContour = true;
            config.VDB_ContourFeed = 0.0511f;
            config.VDB_ContourSpeed = 2400;
            config.VDB_ContourOffset = 0.25f;
            // VDB, VT and VB all use an Enlarge of 2.00, each set separately.
            config.VDB_Enlarge = 2.00f;

            config.VDT_InfillFeed = 0.0477f;
            config.VDT_InfillSpeed = 5400;
            config.VDT_InfillIncrement = 0.74f;
            config.VDT_InfillOffset = 0.3f;
            config.VDT_InfillRotate = 45.0f;
            config.VDT_InfillConnectors = true;

            config.VT_InfillFeed = 0.034f;
            config.VT_InfillSpeed = 2000;
            config.VT_InfillIncrement = 0.47f;
            config.VT_InfillOffset = 0.15f;
            config.VT_InfillRotate = 45.0f;
            config.VT_InfillConnectors = true;

            config.VT_Enlarge = 2.00f;

            config.VT_Quantity = 7;
            config.VT_SurfaceQuantity = 4;

            config.VT_InfillSmallMinWidth = 0.099f;
            config.VT_InfillSmallMinLength = 1.00f;

            config.VB_InfillFeed = 0.0374f;
            config.VB_InfillSpeed = 1800;
            config.VB_InfillIncrement = 0.48f;
            config.VB_InfillOffset = 0.00f;
            config.VB_InfillRotate = 75.0f;
            config.VB_InfillConnectors = true;

            config.VB_Enlarge = 2.00f;

            config.VB_Quantity = 3;
            config.VB_SurfaceQuantity = 1;


            // Each VS, VBS and VTS pair sets a minimum below its maximum. For example, VS width
            // runs from 0.099 to 0.88 and VS feed from 0.01 to 0.0566. Swapping a pair would
            // invert that range.
            config.VS_Enable = true;
            config.VS_MinSmallWidth = 0.099f;
            config.VS_MinSmallFeed = 0.01f;
            config.VS_MaxSmallWidth = 0.88f;
            config.VS_MaxSmallFeed = 0.0566f;
            config.VS_MinOneLineWidth = 0.30f;
            config.VS_MinSnakeLength = 0.6f;
            config.VS_Old_Increment = 0.4f;
            config.VS_Old_Offset = 0.18f;
            config.VS_Old_MinSegmentLength = 0.2f;
            config.VS_Old_Feed = 0.0257f;

            // VBS and VTS reuse the VS width range of 0.099 to 0.88 but set their own feed bounds.
            config.VBS_MinSmallWidth = 0.099f;
            config.VBS_MinSmallFeed = 0.03f;
            config.VBS_MaxSmallWidth = 0.88f;
            config.VBS_MaxSmallFeed = 0.0648f;

            config.VTS_MinSmallWidth = 0.099f;
            config.VTS_MinSmallFeed = 0.01f;
            config.VTS_MaxSmallWidth = 0.88f;
            config.VTS_MaxSmallFeed = 0.057f;


            config.IV_InfillFeed = 0.0648f;
            config.IV_InfillSpeed = 2000;
            config.IV_InfillIncrement = 1.00f;
            config.IV_InfillOffset = 0.3f;
            config.IV_InfillRotate = 45.0f;
            config.IV_InfillConnectors = true;
            config.IV_InfillEndAdd = 0.0f;


            config.EnableFirstLayer = true;
            config.FL_ContourFeed = 0.0477f;
            config.FL_ContourSpeed = 1500;
            config.FL_InnerContourOffset = 0.44f;

            config.FL_InfillFeed = 0.0374f;
            config.FL_InfillSpeed = 1800;
            config.FL_InfillIncrement = 0.48f;
            config.FL_InfillOffset = 0.00f;
            config.FL_SecondLayerLower = 0.05f;

            config.FL_SupportFeed = 0.0511f;
            config.FL_InfillIncrementSupportRatio = 1.50f;

            config.FL_ModelSpace = 0.2f;


            // The FLNR group copies the FL contour speed (1500), inner contour offset (0.44) and
            // infill speed and increment (1800, 0.48), but uses lower feeds and a 0.2 infill
            // offset.
            config.EnableFirstLayerNoRaft = true;
            config.FLNR_ContourFeed = 0.0382f;
            config.FLNR_ContourSpeed = 1500;
            config.FLNR_InnerContourOffset = 0.44f;

            config.FLNR_InfillFeed = 0.030f;
            config.FLNR_InfillSpeed = 1800;
            config.FLNR_InfillIncrement = 0.48f;
            config.FLNR_InfillOffset = 0.2f;

            config.FLNR_SupportFeed = 0.0307f;



            config.SB_Feed = 0.0323f;
            config.SB_Speed = 3000;
            config.SB_InfillIncrement = 4.00f;
            config.SB_InfillOffset = 0.6f;
            config.SB_InfillRotate = 165.0f;
            // The expression evaluates to 20.0, since 0.2f * 100 is computed as a float.
            config.SB_PyramidArea = 0.2f * 100;
            config.SB_PyramidAngle = 60.0f;
            config.SB_HorizontalSpace = 0.6f;
            config.SB_HorizontalSpaceOverhang = 0.4f;
            config.SB_VerticalSpaceTop = 1;
            config.SB_VerticalSpaceBottom = 1;
            config.SB_DefaultAngle = 30.0f;
            config.SB_MinWidth = 0.8f;
            config.SB_MinArea = 1.0f;
            config.SB_MaxUnsupportedOverhangShift = 0.69f;
            // The five SB_Divide and SB_ModelOffset settings are all set to zero.
            config.SB_DivideSupportEveryXMillimeters = 0.0f;
            config.SB_DivideSupportXYIncrement = 0.0f;
            config.SB_DivideSupportXYWidth = 0.0f;
            config.SB_ModelOffsetDistance = 0.0f;
            config.SB_ModelOffsetMinWidth = 0.0f;



            config.SG_InfillFeed = 0.0453f;
            config.SG_InfillSpeed = 3000;
            config.SG_InfillIncrement = 0.6864f;
            config.SG_InfillOffset = 0.2f;
            config.SG_InfillRotate = 75.0f;
            config.SG_EatSupportBase = 0.2f;
            config.SG_Quantity = 2;


            config.SS_InfillFeed = 0.0385f;
            config.SS_InfillSpeed = 3000;
            // 1.0f makes this float division, giving 0.5. Written as 1 / 2, integer division would
            // give 0.
            config.SS_InfillIncrement = 1.0f / 2;
            // This is the only negative offset assigned in this method.
            config.SS_InfillOffset = -0.004f;
            // This evaluates to 30.0.
            config.SS_InfillRotate = 90.0f / 3.0f;

            config.SS_PrintContour = true;
            config.SS_ContourFeed = 0.0385f;
            config.SS_ContourSpeed = 3000;
            config.SS_ContourOffset = 0.2f;
            config.SS_ContourQuantity = 1;

            config.SS_Enlarge = 1.2f;
            config.SS_Flood = 0.8f;
            config.SS_Quantity = 3;
            config.SS_EatSupportBase = 0.2f;
            config.SS_EatSupportGrid = 0.2f;

            // The ring's layers, offset and width are still assigned even though
            // SS_AntiWarpingRing_Enable is false.
            config.SS_AntiWarpingRing_Enable = false;
            config.SS_AntiWarpingRing_Layers = 4;
            config.SS_AntiWarpingRing_Offset = 0.5f;
            // 0.66f * 1.3f evaluates to about 0.858 as a float.
            config.SS_AntiWarpingRing_Width = 0.66f * 1.3f;

            config.SBT_Enabled = false;
            config.SBT_InfillSpeed = 3000;
            config.SBT_InfillRotate = -30f;
            config.SBT_Flood = 1.0f;

            config.EnableBridge = true;
            config.BR_MaxLength = 20.0f;
            config.BR_InfillFeed = 0.0601f;
            config.BR_InfillSpeed = 1500;
            config.BR_InfillIncrement = 0.48f;
            config.BR_Offset = 0.372f;


            // 0.5952 is numerically 1.6 times BR_Offset (0.372 × 1.6), but it is typed as a
            // literal, so changing BR_Offset leaves this unchanged.
            config.BR_Enlarge = 0.5952f;

            config.BR_BridgeContourFeedRatio = 1.00f;
            config.BR_BridgeContourSpeed = 1500;
            config.BR_BridgeSmallFeedRatio = 1.00f;
            config.BR_BridgeSmallSpeed = 1500;

            config.EnableRaft = true;
            config.RaftBaseDoubleContour = true;

            config.RB_Feed = 0.3f;
            config.RB_Speed = 1200;
            config.RB_Increment = 4.5f;
            config.RB_Offsets = 1.3f;
            config.RB_InfillRotate = 0;
            config.RB_RG_Enlarge = 9.0f;
            // The raft base height (0.3) is set separately from RB_RaftDefaultHeight (0.2).
            config.RB_Height = 0.3f;
            config.RB_CleaningLineLength = 60;
            config.RB_RaftDefaultHeight = 0.2f;

            config.R2_Feed = 0.07f;
            config.R2_Speed = 3600;
            config.R2_Quantity = 1;

            config.RG_Feed = 0.05f;
            config.RG_Speed = 3000;
            config.RG_Increment = 1.0f;
            config.RG_InfillRotate = 90;
            config.RG_Quantity = 2;

            config.RS_Feed = 0.03f;
            config.RS_Speed = 3500;
            config.RS_Increment = 0.4f;
            config.RS_InfillRotate = 10;
            config.RS_Enlarge = 5.0f;
            config.RS_Quantity = 3;

            config.BRM_Feed = 0.05f;
            config.BRM_Speed = 2100;
            config.BRM_Increment = 0.6f;
            config.BRM_Offset = 0.35f;
            config.BRM_Quantity = 3;


            config.R_IdleMoveSpeed = 7200;
            config.R_MinLength = 2.0f;

            config.R_ForceRetractionOnLayerChange = true;

            // Forward (0.55) exceeds back (0.5) by 0.05. The support pair is equal at 2.0 and 2.0,
            // and all four speeds are 2000.
            config.R_Back = 0.5f;
            config.R_BackSpeed = 2000;
            config.R_Forward = 0.55f;
            config.R_ForwardSpeed = 2000;

            config.R_BackSupport = 2.0f;
            config.R_BackSupportSpeed = 2000;
            config.R_ForwardSupport = 2.0f;
            config.R_ForwardSupportSpeed = 2000;

            // Each waste tower forward value is its counterpart plus 0.05: 0.55 matches R_Forward,
            // and 2.05 is R_ForwardSupport 2.0 plus 0.05.
            config.R_ForwardWasteTower = 0.55f;
            config.R_ForwardSupportWasteTower = 2.05f;

            config.R_LongJump = 0.0f;
            config.R_LongJumpAdd = 0.0f;

            config.R_ForwardIdle = 0.0f;

            config.R_LiftZEnable = true;
            // The lift minimum length of 2.0 matches R_MinLength, but the two are independent
            // literals.
            config.R_LiftZMinLength = 2.0f;
            config.R_LiftZHeight = 0.6f;
            config.R_JumpLiftZ = 1.0f;

            config.SeamZigZag = 0.25f;
            // The entrance and exit lengths are both 0.4, the same as NozzleDiameter below, while
            // their feeds differ (0.0361 against 0.03).
            config.ContourEntranceLength = 0.4f;
            config.ContourEntranceFeed = 0.0361f;

            config.ContourExitLength = 0.4f;
            config.ContourExitFeed = 0.03f;
            // CutContour is 0.24, and every other cut value here is 0.16.
            config.CutContour = 0.24f;
            config.CutContourStart = 0.16f;
            config.CutContourSecond = 0.16f;
            config.CutContourSecondStart = 0.16f;
            config.CutContourSupport = 0.16f;
            config.CutContourSupportStart = 0.16f;
            config.SeamAvoidOverhangsShift = 0.085f;

            config.CutInfillPushContoursEnabled = false;

            // Every role is given extruder index 0, so model, support and all raft parts share the
            // same one.
            config.ES_ExtruderNrModel = 0;
            config.ES_ExtruderNrSupport = 0;
            config.ES_ExtruderNrRaftLastGrid = 0;
            config.ES_ExtruderNrRaftSurface = 0;
            config.ES_ExtruderNrRaft = 0;

            // Retraction and purge use the same amount (20.0) and speed (480) for both model and
            // support changes.
            config.ES_RetractionBeforeChangeToModel = 20.0f;
            config.ES_RetractionBeforeChangeToModelSpeed = 480;
            config.ES_PurgeAfterChangeToModel = 20.0f;
            config.ES_PurgeAfterChangeToModelSpeed = 480;

            config.ES_RetractionBeforeChangeToSupport = 20.0f;
            config.ES_RetractionBeforeChangeToSupportSpeed = 480;
            config.ES_PurgeAfterChangeToSupport = 20.0f;
            config.ES_PurgeAfterChangeToSupportSpeed = 480;

            config.ES_SleepTimeBeforeBrushing = 0;
            config.ES_BrushingTimes = 0;

            config.ES_CoolingTower = false;
            // The tower footprint is 40 by 16 and is placed by center coordinates (100, 299), not
            // by a corner.
            config.ES_WasteTowerSizeX = 40.0f;
            config.ES_WasteTowerSizeY = 16.0f;
            config.ES_WasteTowerCenterX = 100.0f;
            config.ES_WasteTowerCenterY = 299.0f;
            config.ES_WasteTowerOffset = 0.75f;
            config.ES_WasteTowerSpeedModel = 2000;
            config.ES_WasteTowerSpeedSupport = 2000;
            config.ES_WasteTowerFeedModel = 0.0354f;
            config.ES_WasteTowerFeedSupport = 0.0354f;
            // 0.0 has no f suffix, so it is a double literal, unlike the float literals used
            // elsewhere. The setting must accept a double for this line to compile.
            config.ES_SupportOffsetZ = 0.0;

            // A slice thickness of 0.2 is half the 0.4 nozzle diameter.
            config.SliceThickness = 0.2f;
            config.NozzleDiameter = 0.4f;

            return config;
        }

        /// <summary>
        /// Returns a new object with exactly the values of CreateStandardProfile3, so any edit to
        /// that method changes this profile as well. The two results are separate instances.
        /// </summary>
        public static Configuration CreateAlternateProfile9()
        {
            return CreateStandardProfile3();
        }
        #endregion
    }

}
