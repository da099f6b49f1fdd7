/*
 * Builds two fixed print configurations through static factory methods on the partial
 * ProfileFactory class. Each method returns a new Melvidor.Configuration.Configuration filled by a
 * single object initializer of literal values. Neither method takes arguments, reads outside state
 * or calls the other, so they can run in any order and any number of times. Every call yields a
 * separate object that a caller may change without affecting later results. The two methods set
 * the same members to the same values except IV_InfillIncrement, which is 1 in the default profile
 * and 0 in the variant.
 */
using System;
using Melvidor.Configuration;

namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns the default profile. Every setting is a literal, so the result is the same on
        /// every call. The one value that sets it apart from CreateVariantProfile7 is
        /// IV_InfillIncrement = 1f. The nullable fan speeds are all given explicit numbers, so none
        /// of them is null. For example, VT_FanSpeed holds 0 with HasValue true, which code testing
        /// for null treats differently from an unset value.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultProfile22()
        {
            // The object initializer runs the parameterless constructor first and then assigns
            // each listed member in the order written. Any member not named here keeps whatever
            // the constructor gave it. Literals spelled with leading zeros, such as 00f, 00.0136f
            // or 00.6f, are ordinary decimal floats equal to 0f, 0.0136f and 0.6f. The u in
            // VB_SurfaceQuantity = 1u only makes that literal unsigned. Values that repeat are
            // written out rather than derived: SL_InnerContourOffset 0.33 is typed separately from
            // SL_ContourOffset 0.165, so changing one never moves the other.
            return new Melvidor.Configuration.Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,

                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.00625f,

                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 5,

                PolygonMinTimeContourSlow = 3f,

                PolygonContourSlowRatio = 0.75f,

                MinSpeedLimit = 300,

                ShiftToGenerateTop = 0.225f,

                ShiftToGenerateBottom = 0.06f,

                ShiftToGenerateBottomDef = 0.225f,

                AvoidHoles = 0f,

                AvoidHolesOffset = 0.3f,

                LinearAdvanceKFactorModel = 0f,

                LinearAdvanceKFactorSupport = 0f,

                MinContoursSegmentLength = 0f,

                MinContoursSegmentFeedRatio = 1f,

                ModelAutoScaleFactorX = 100f,

                ModelAutoScaleFactorY = 100f,

                ModelAutoScaleFactorZ = 100f,

                TempExtruder = 260,

                SupportTempExtruder = 0,

                TempBed = 80,

                AutofanMinTime = 10f,

                AutofanMinTimeSpeed = new System.Nullable<int>(100),

                AutofanMaxTime = 30f,

                AutofanMaxTimeSpeed = new System.Nullable<int>(0),

                AutofanFixedEnabled = true,

                AutofanFixedSpeed = 70f,

                FiltrationFanSpeed = 00f,

                VDB_FanSpeed = new System.Nullable<int>(0),

                VDT_FanSpeed = new System.Nullable<int>(100),

                VT_FanSpeed = new System.Nullable<int>(0),

                VB_FanSpeed = new System.Nullable<int>(100),

                FL_FanSpeed = new System.Nullable<int>(100),

                SG_SS_FanSpeed = new System.Nullable<int>(100),

                BR_FanSpeed = new System.Nullable<int>(100),

                Raft_FanSpeed = new System.Nullable<int>(0),

                SL_ContourQuantity = 3,

                SL_PrintContoursFromOutside = true,

                SL_ContourFeed = 0.0136f,

                SL_ContourSpeed = 1000,

                SL_ContourOffset = 0.165f,

                ShrinkageCompensation = 0.165f,

                SL_InnerContourFeed = 0.0136f,

                SL_InnerContourSpeed = 1000,

                SL_InnerContourOffset = 0.33f,

                SL_OverhangingContourShift = 0.165f,

                SL_OverhangingContoursFeedRatio = 1.25f,

                SL_BottomContourShift = 0.66f,

                SL_BottomContourFeedRatio = 1.25f,

                NozzleOffsetHole = 0.225f,

                VDB_InfillFeed = 0.0266f,

                VDB_InfillSpeed = 2000,

                VDB_InfillIncrement = 0.528f,

                VDB_InfillOffset = 0.33f,

                VDB_InfillRotate = 45f,

                VDB_InfillConnectors = true,

                VDB_PrintContour = true,

                VDB_ContourFeed = 0.0266f,

                VDB_ContourSpeed = 2400,

                VDB_ContourOffset = 0.33f,

                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0266f,

                VDT_InfillSpeed = 2000,

                VDT_InfillIncrement = 0.528f,

                VDT_InfillOffset = 0.33f,

                VDT_InfillRotate = 45f,

                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0106f,

                VT_InfillSpeed = 2000,

                VT_InfillIncrement = 0.2785f,

                VT_InfillOffset = 0.0552f,

                VT_InfillRotate = 45f,

                VT_InfillConnectors = true,

                VT_Enlarge = 2f,

                VT_Quantity = 9,

                VT_SurfaceQuantity = 5,

                VT_InfillSmallMinWidth = 0.099f,

                VT_InfillSmallMinLength = 0.75f,

                VB_InfillFeed = 0.0169f,

                VB_InfillSpeed = 1200,

                VB_InfillIncrement = 0.4f,

                VB_InfillOffset = 00f,

                VB_InfillRotate = 75f,

                VB_InfillConnectors = true,

                VB_Enlarge = 2f,

                VB_Quantity = 4,

                VB_SurfaceQuantity = 1u,

                VS_Enable = true,

                VS_MinSmallWidth = 0.0865f,

                VS_MinSmallFeed = 0.0033f,

                VS_MaxSmallWidth = 0.66f,

                VS_MaxSmallFeed = 0.011f,

                VS_MinOneLineWidth = 0.225f,

                VS_MinSnakeLength = 0.45f,

                VS_Old_Increment = 0.3f,

                VS_Old_Offset = 0.135f,

                VS_Old_MinSegmentLength = 0.15f,

                VS_Old_Feed = 0.005f,

                VBS_MinSmallWidth = 0.0865f,

                VBS_MinSmallFeed = 0.0038f,

                VBS_MaxSmallWidth = 0.66f,

                VBS_MaxSmallFeed = 0.0116f,

                VTS_MinSmallWidth = 0.0865f,

                VTS_MinSmallFeed = 0.0033f,

                VTS_MaxSmallWidth = 0.66f,

                VTS_MaxSmallFeed = 0.0247f,

                IV_InfillFeed = 0.0266f,

                IV_InfillSpeed = 3000,

                IV_InfillIncrement = 1f,

                IV_InfillOffset = 0.3f,

                IV_InfillRotate = 45f,

                IV_InfillConnectors = true,

                IV_InfillStartAdd = 00f,

                IV_InfillEndAdd = 00f,

                EnableFirstLayer = true,

                FL_ContourFeed = 0.0153f,

                FL_ContourSpeed = 1500,

                FL_InnerContourOffset = 0.33f,

                FL_InfillFeed = 0.0153f,

                FL_InfillSpeed = 1800,

                FL_InfillIncrement = 0.4f,

                FL_InfillOffset = 0f,

                FL_SecondLayerLower = 00.025f,

                FL_SupportFeed = 00.0191f,

                FL_InfillIncrementSupportRatio = 1.5f,

                FL_ModelSpace = 00.06f,

                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0123f,

                FLNR_ContourSpeed = 1500,

                FLNR_InnerContourOffset = 0.33f,

                FLNR_InfillFeed = 0.0123f,

                FLNR_InfillSpeed = 1800,

                FLNR_InfillIncrement = 0.4f,

                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed = 0.0114f,

                SB_Feed = 0.0116f,

                SB_Speed = 2400,

                SB_InfillIncrement = 3f,

                SB_InfillOffset = 0.375f,

                SB_InfillRotate = 165f,

                SB_PyramidArea = 20f,

                SB_PyramidAngle = 60f,

                SB_HorizontalSpace = 0.45f,

                SB_HorizontalSpaceOverhang = 0.3f,

                SB_VerticalSpaceTop = 1,

                SB_VerticalSpaceBottom = 0,

                SB_DefaultAngle = 30f,

                SB_MinWidth = 0.8f,

                SB_MinArea = 1f,

                SB_MaxUnsupportedOverhangShift = 00.51f,

                SG_InfillFeed = 0.0315f,

                SG_InfillSpeed = 1500,

                SG_InfillIncrement = 0.936f,

                SG_InfillOffset = 00.15f,

                SG_InfillRotate = 75f,

                SG_EatSupportBase = 0.2f,

                SG_Quantity = 1,

                SS_InfillFeed = 00.0122f,

                SS_InfillSpeed = 2100,

                SS_InfillIncrement = 0.315f,

                SS_InfillOffset = 00f,

                SS_InfillRotate = 30f,

                SS_PrintContour = true,

                SS_ContourFeed = 00.0122f,

                SS_ContourSpeed = 2100,

                SS_ContourOffset = 0.15f,

                SS_ContourQuantity = 1,

                SS_Enlarge = 2f,

                SS_Flood = 00.6f,

                SS_Quantity = 5,

                SS_SmallMinFeed = 0.0075f,

                SS_SmallMaxFeed = 0.0122f,

                SS_SmallMinWidth = 0.124f,

                SS_SmallMaxWidth = 0.315f,

                SS_EatSupportBase = 0.15f,

                SS_EatSupportGrid = 0.15f,

                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                EnableBridge = true,

                BR_MaxLength = 31f,

                BR_InfillFeed = 0.0178f,

                BR_InfillSpeed = 2400,

                BR_InfillIncrement = 00.6f,

                BR_Offset = 00.225f,

                BR_Enlarge = 0.36f,

                BR_BridgeContourFeedRatio = 1f,

                BR_BridgeContourSpeed = 1000,

                BR_BridgeSmallFeedRatio = 1f,

                BR_BridgeSmallSpeed = 2400,

                EnableRaft = true,

                RaftBaseDoubleContour = true,

                RB_Feed = 0.3f,

                RB_Speed = 600,

                RB_Increment = 4f,

                RB_Offsets = 1.3f,

                RB_InfillRotate = 00f,

                RB_RG_Enlarge = 9f,

                RB_Height = 0.24f,

                RB_CleaningLineLength = 60f,

                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,

                R2_Speed = 2100,

                R2_Quantity = 1,

                RG_Feed = 0.05f,

                RG_Speed = 3000,

                RG_Increment = 1f,

                RG_InfillRotate = 90f,

                RG_Quantity = 2,

                RS_Feed = 0.0235f,

                RS_Speed = 3000,

                RS_Increment = 0.3f,

                RS_InfillRotate = 10f,

                RS_Enlarge = 5f,

                RS_Quantity = 3,

                BRM_Feed = 0.05f,

                BRM_Speed = 2100,

                BRM_Increment = 0.3f,

                BRM_Offset = 0.25f,

                BRM_Quantity = 3,

                R_IdleMoveSpeed = 12000,

                R_MinLength = 2f,

                R_ForceRetractionOnLayerChange = true,

                R_Back = 1f,

                R_BackSpeed = 4400,

                R_Forward = 1.025f,

                R_ForwardSpeed = 4400,

                R_BackSupport = 00f,

                R_BackSupportSpeed = 0,

                R_ForwardSupport = 00f,

                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 1.025f,

                R_ForwardSupportWasteTower = 0f,

                R_LongJump = 0f,

                R_LongJumpAdd = 00f,

                R_ForwardIdle = 00f,

                R_LiftZEnable = true,

                R_LiftZMinLength = 2f,

                R_LiftZHeight = 0.2f,

                R_JumpLiftZ = 0f,

                SeamZigZag = 00.25f,

                ContourEntranceLength = 0.15f,

                ContourEntranceFeed = 0.0136f,

                ContourExitLength = 0.15f,

                ContourExitFeed = 00.0136f,

                CutContour = 00.12f,

                CutContourStart = 00.12f,

                CutContourSecond = 00.12f,

                CutContourSecondStart = 0.06f,

                CutContourSupport = 00.12f,

                CutContourSupportStart = 00.12f,

                SeamAvoidOverhangsShift = 00.085f,

                CutInfillPushContoursEnabled = false,

                ES_ExtruderNrModel = 0,

                ES_ExtruderNrSupport = 0,

                ES_ExtruderNrRaftLastGrid = 0,

                ES_ExtruderNrRaftSurface = 0,

                ES_ExtruderNrRaft = 0,

                ES_CoolingTower = false,

                ES_WasteTowerSizeX = 40f,

                ES_WasteTowerSizeY = 16f,

                ES_WasteTowerCenterX = 175f,

                ES_WasteTowerCenterY = 187f,

                ES_WasteTowerOffset = 0.33f,

                ES_WasteTowerSpeedModel = 2000,

                ES_WasteTowerSpeedSupport = 2000,

                ES_WasteTowerFeedModel = 0.0136f,

                ES_WasteTowerFeedSupport = 0.0136f,

                SliceThickness = 0.1f,

                NozzleDiameter = 0.3f
            };
        }

        /// <summary>
        /// Returns the variant profile. It assigns the same members as CreateDefaultProfile22, in
        /// the same order and with equal values, except IV_InfillIncrement, which is 0f here
        /// instead of 1f. Some literals are written without the leading zeros used in the default
        /// profile (0f against 00f, 0.0122f against 00.0122f), but these are the same numbers.
        /// Because the two methods share no code, a change meant for both profiles has to be typed
        /// into each initializer. Otherwise the profiles drift apart without warning.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateVariantProfile7()
        {
            // Builds a fresh instance on every call, using the same constructor-then-assign order
            // as the default profile. Settings that happen to match are independent literals. The
            // ES_WasteTowerFeedModel and ES_WasteTowerFeedSupport values of 0.0136f equal
            // SL_ContourFeed but are not read from it. ShrinkageCompensation 0.165f likewise
            // equals SL_ContourOffset without being tied to it. A caller that needs matching
            // values after editing one of them must update each assignment separately.
            return new Melvidor.Configuration.Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,

                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.00625f,

                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 5,

                PolygonMinTimeContourSlow = 3f,

                PolygonContourSlowRatio = 0.75f,

                MinSpeedLimit = 300,

                ShiftToGenerateTop = 0.225f,

                ShiftToGenerateBottom = 0.06f,

                ShiftToGenerateBottomDef = 0.225f,

                AvoidHoles = 0f,

                AvoidHolesOffset = 0.3f,

                LinearAdvanceKFactorModel = 0f,

                LinearAdvanceKFactorSupport = 0f,

                MinContoursSegmentLength = 0f,

                MinContoursSegmentFeedRatio = 1f,

                ModelAutoScaleFactorX = 100f,

                ModelAutoScaleFactorY = 100f,

                ModelAutoScaleFactorZ = 100f,

                TempExtruder = 260,

                SupportTempExtruder = 0,

                TempBed = 80,

                AutofanMinTime = 10f,

                AutofanMinTimeSpeed = new System.Nullable<int>(100),

                AutofanMaxTime = 30f,

                AutofanMaxTimeSpeed = new System.Nullable<int>(0),

                AutofanFixedEnabled = true,

                AutofanFixedSpeed = 70f,

                FiltrationFanSpeed = 0f,

                VDB_FanSpeed = new System.Nullable<int>(0),

                VDT_FanSpeed = new System.Nullable<int>(100),

                VT_FanSpeed = new System.Nullable<int>(0),

                VB_FanSpeed = new System.Nullable<int>(100),

                FL_FanSpeed = new System.Nullable<int>(100),

                SG_SS_FanSpeed = new System.Nullable<int>(100),

                BR_FanSpeed = new System.Nullable<int>(100),

                Raft_FanSpeed = new System.Nullable<int>(0),

                SL_ContourQuantity = 3,

                SL_PrintContoursFromOutside = true,

                SL_ContourFeed = 0.0136f,

                SL_ContourSpeed = 1000,

                SL_ContourOffset = 0.165f,

                ShrinkageCompensation = 0.165f,

                SL_InnerContourFeed = 0.0136f,

                SL_InnerContourSpeed = 1000,

                SL_InnerContourOffset = 0.33f,

                SL_OverhangingContourShift = 0.165f,

                SL_OverhangingContoursFeedRatio = 1.25f,

                SL_BottomContourShift = 0.66f,

                SL_BottomContourFeedRatio = 1.25f,

                NozzleOffsetHole = 0.225f,

                VDB_InfillFeed = 0.0266f,

                VDB_InfillSpeed = 2000,

                VDB_InfillIncrement = 0.528f,

                VDB_InfillOffset = 0.33f,

                VDB_InfillRotate = 45f,

                VDB_InfillConnectors = true,

                VDB_PrintContour = true,

                VDB_ContourFeed = 0.0266f,

                VDB_ContourSpeed = 2400,

                VDB_ContourOffset = 0.33f,

                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0266f,

                VDT_InfillSpeed = 2000,

                VDT_InfillIncrement = 0.528f,

                VDT_InfillOffset = 0.33f,

                VDT_InfillRotate = 45f,

                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0106f,

                VT_InfillSpeed = 2000,

                VT_InfillIncrement = 0.2785f,

                VT_InfillOffset = 0.0552f,

                VT_InfillRotate = 45f,

                VT_InfillConnectors = true,

                VT_Enlarge = 2f,

                VT_Quantity = 9,

                VT_SurfaceQuantity = 5,

                VT_InfillSmallMinWidth = 0.099f,

                VT_InfillSmallMinLength = 0.75f,

                VB_InfillFeed = 0.0169f,

                VB_InfillSpeed = 1200,

                VB_InfillIncrement = 0.4f,

                VB_InfillOffset = 0f,

                VB_InfillRotate = 75f,

                VB_InfillConnectors = true,

                VB_Enlarge = 2f,

                VB_Quantity = 4,

                VB_SurfaceQuantity = 1u,

                VS_Enable = true,

                VS_MinSmallWidth = 0.0865f,

                VS_MinSmallFeed = 0.0033f,

                VS_MaxSmallWidth = 0.66f,

                VS_MaxSmallFeed = 0.011f,

                VS_MinOneLineWidth = 0.225f,

                VS_MinSnakeLength = 0.45f,

                VS_Old_Increment = 0.3f,

                VS_Old_Offset = 0.135f,

                VS_Old_MinSegmentLength = 0.15f,

                VS_Old_Feed = 0.005f,

                VBS_MinSmallWidth = 0.0865f,

                VBS_MinSmallFeed = 0.0038f,

                VBS_MaxSmallWidth = 0.66f,

                VBS_MaxSmallFeed = 0.0116f,

                VTS_MinSmallWidth = 0.0865f,

                VTS_MinSmallFeed = 0.0033f,

                VTS_MaxSmallWidth = 0.66f,

                VTS_MaxSmallFeed = 0.0247f,

                IV_InfillFeed = 0.0266f,

                IV_InfillSpeed = 3000,

                IV_InfillIncrement = 0f,

                IV_InfillOffset = 0.3f,

                IV_InfillRotate = 45f,

                IV_InfillConnectors = true,

                IV_InfillStartAdd = 0f,

                IV_InfillEndAdd = 0f,

                EnableFirstLayer = true,

                FL_ContourFeed = 0.0153f,

                FL_ContourSpeed = 1500,

                FL_InnerContourOffset = 0.33f,

                FL_InfillFeed = 0.0153f,

                FL_InfillSpeed = 1800,

                FL_InfillIncrement = 0.4f,

                FL_InfillOffset = 0f,

                FL_SecondLayerLower = 0.025f,

                FL_SupportFeed = 0.0191f,

                FL_InfillIncrementSupportRatio = 1.5f,

                FL_ModelSpace = 0.06f,

                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0123f,

                FLNR_ContourSpeed = 1500,

                FLNR_InnerContourOffset = 0.33f,

                FLNR_InfillFeed = 0.0123f,

                FLNR_InfillSpeed = 1800,

                FLNR_InfillIncrement = 0.4f,

                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed = 0.0114f,

                SB_Feed = 0.0116f,

                SB_Speed = 2400,

                SB_InfillIncrement = 3f,

                SB_InfillOffset = 0.375f,

                SB_InfillRotate = 165f,

                SB_PyramidArea = 20f,

                SB_PyramidAngle = 60f,

                SB_HorizontalSpace = 0.45f,

                SB_HorizontalSpaceOverhang = 0.3f,

                SB_VerticalSpaceTop = 1,

                SB_VerticalSpaceBottom = 0,

                SB_DefaultAngle = 30f,

                SB_MinWidth = 0.8f,

                SB_MinArea = 1f,

                SB_MaxUnsupportedOverhangShift = 0.51f,

                SG_InfillFeed = 0.0315f,

                SG_InfillSpeed = 1500,

                SG_InfillIncrement = 0.936f,

                SG_InfillOffset = 0.15f,

                SG_InfillRotate = 75f,

                SG_EatSupportBase = 0.2f,

                SG_Quantity = 1,

                SS_InfillFeed = 0.0122f,

                SS_InfillSpeed = 2100,

                SS_InfillIncrement = 0.315f,

                SS_InfillOffset = 0f,

                SS_InfillRotate = 30f,

                SS_PrintContour = true,

                SS_ContourFeed = 0.0122f,

                SS_ContourSpeed = 2100,

                SS_ContourOffset = 0.15f,

                SS_ContourQuantity = 1,

                SS_Enlarge = 2f,

                SS_Flood = 0.6f,

                SS_Quantity = 5,

                SS_SmallMinFeed = 0.0075f,

                SS_SmallMaxFeed = 0.0122f,

                SS_SmallMinWidth = 0.124f,

                SS_SmallMaxWidth = 0.315f,

                SS_EatSupportBase = 0.15f,

                SS_EatSupportGrid = 0.15f,

                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                EnableBridge = true,

                BR_MaxLength = 31f,

                BR_InfillFeed = 0.0178f,

                BR_InfillSpeed = 2400,

                BR_InfillIncrement = 0.6f,

                BR_Offset = 0.225f,

                BR_Enlarge = 0.36f,

                BR_BridgeContourFeedRatio = 1f,

                BR_BridgeContourSpeed = 1000,

                BR_BridgeSmallFeedRatio = 1f,

                BR_BridgeSmallSpeed = 2400,

                EnableRaft = true,

                RaftBaseDoubleContour = true,

                RB_Feed = 0.3f,

                RB_Speed = 600,

                RB_Increment = 4f,

                RB_Offsets = 1.3f,

                RB_InfillRotate = 0f,

                RB_RG_Enlarge = 9f,

                RB_Height = 0.24f,

                RB_CleaningLineLength = 60f,

                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,

                R2_Speed = 2100,

                R2_Quantity = 1,

                RG_Feed = 0.05f,

                RG_Speed = 3000,

                RG_Increment = 1f,

                RG_InfillRotate = 90f,

                RG_Quantity = 2,

                RS_Feed = 0.0235f,

                RS_Speed = 3000,

                RS_Increment = 0.3f,

                RS_InfillRotate = 10f,

                RS_Enlarge = 5f,

                RS_Quantity = 3,

                BRM_Feed = 0.05f,

                BRM_Speed = 2100,

                BRM_Increment = 0.3f,

                BRM_Offset = 0.25f,

                BRM_Quantity = 3,

                R_IdleMoveSpeed = 12000,

                R_MinLength = 2f,

                R_ForceRetractionOnLayerChange = true,

                R_Back = 1f,

                R_BackSpeed = 4400,

                R_Forward = 1.025f,

                R_ForwardSpeed = 4400,

                R_BackSupport = 0f,

                R_BackSupportSpeed = 0,

                R_ForwardSupport = 0f,

                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 1.025f,

                R_ForwardSupportWasteTower = 0f,

                R_LongJump = 0f,

                R_LongJumpAdd = 0f,

                R_ForwardIdle = 0f,

                R_LiftZEnable = true,

                R_LiftZMinLength = 2f,

                R_LiftZHeight = 0.2f,

                R_JumpLiftZ = 0f,

                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.15f,

                ContourEntranceFeed = 0.0136f,

                ContourExitLength = 0.15f,

                ContourExitFeed = 0.0136f,

                CutContour = 0.12f,

                CutContourStart = 0.12f,

                CutContourSecond = 0.12f,

                CutContourSecondStart = 0.06f,

                CutContourSupport = 0.12f,

                CutContourSupportStart = 0.12f,

                SeamAvoidOverhangsShift = 0.085f,

                CutInfillPushContoursEnabled = false,

                ES_ExtruderNrModel = 0,

                ES_ExtruderNrSupport = 0,

                ES_ExtruderNrRaftLastGrid = 0,

                ES_ExtruderNrRaftSurface = 0,

                ES_ExtruderNrRaft = 0,

                ES_CoolingTower = false,

                ES_WasteTowerSizeX = 40f,

                ES_WasteTowerSizeY = 16f,

                ES_WasteTowerCenterX = 175f,

                ES_WasteTowerCenterY = 187f,

                ES_WasteTowerOffset = 0.33f,

                ES_WasteTowerSpeedModel = 2000,

                ES_WasteTowerSpeedSupport = 2000,

                ES_WasteTowerFeedModel = 0.0136f,

                ES_WasteTowerFeedSupport = 0.0136f,

                SliceThickness = 0.1f,

                NozzleDiameter = 0.3f
            };
        }

    }
}
