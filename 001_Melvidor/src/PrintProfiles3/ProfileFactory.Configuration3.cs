/*
 * Builds `Melvidor.Configuration.Configuration` objects from hard-coded literal values, using two
 * static factory methods on the partial `ProfileFactory` class. Each method creates a new object
 * with an object initializer, assigns all of its listed settings in one pass and returns it. No
 * state is kept between calls, so the two methods can be called in any order and any number of
 * times. The two value lists are written out separately. They match except for
 * `IV_InfillIncrement`, which is 1 in the default set and 0 in the alternate set. Any setting not
 * named in an initializer keeps whatever value the `Configuration` constructor gives it.
 */
namespace PrintProfiles3
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns a new `Configuration` holding the default preset. The constructor runs first,
        /// then each property in the initializer is assigned in the order written, so a setter that
        /// reads another property sees only the values assigned above it. Several counts are
        /// written as subtractions but are plain integer constants. `VB_SurfaceQuantity` and
        /// `R2_Quantity` are 4 - 3 = 1, `SG_Quantity` is 4 - 2 = 2, and `SS_Quantity`,
        /// `RS_Quantity` and `BRM_Quantity` are 4 - 1 = 3. The listed properties are set again from
        /// the literals on every call, so edits a caller makes to one returned object do not carry
        /// into later results for those properties.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultConfiguration3()
        {
            // The initializer is applied to a fresh instance before that instance is stored in
            // `configuration`. The literal forms matter if a target property is `float`. An int
            // literal such as 45, 1200 or 0 converts to `float` implicitly. A decimal literal
            // needs the `f` suffix, because a `double` does not convert implicitly to `float`.
            // Every value here is repeated literally in `CreateAlternateConfiguration3`, so a
            // shared setting changed here must also be changed there if the two presets are meant
            // to stay aligned. The five `ES_ExtruderNr` settings are all given the same value, 0.
            var configuration = new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 0,
                PolygonContourSlowRatio = 0.8f,

                MinSpeedLimit = 300,
                ShiftToGenerateTop = 0.35f,
                ShiftToGenerateBottom = 0.13f,
                ShiftToGenerateBottomDef = 0.35f,
                AvoidHoles = 15,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,
                MinContoursSegmentLength = 0,
                MinContoursSegmentFeedRatio = 1,

                ModelAutoScaleFactorX = 101.5f,
                ModelAutoScaleFactorY = 101.5f,
                ModelAutoScaleFactorZ = 100.0f,

                TempExtruder = 360,
                TempBed = 200,
                TempChamber = 200,

                AutofanMinTime = 10,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 20,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 0,
                FiltrationFanSpeed = 15,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 0,
                VT_FanSpeed = 0,
                VB_FanSpeed = 60,
                FL_FanSpeed = 50,
                SG_SS_FanSpeed = 0,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0452f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.041f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.48f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.1f,
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.1f,
                NozzleOffsetHole = 0.32f,

                VDB_InfillFeed = 0.0661f,
                VDB_InfillSpeed = 1500,
                VDB_InfillIncrement = 0.71f,
                VDB_InfillOffset = 0f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = false,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0661f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.3f,
                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0661f,
                VDT_InfillSpeed = 1500,
                VDT_InfillIncrement = 0.71f,
                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = false,

                VT_InfillFeed = 0.0316f,
                VT_InfillSpeed = 1200,
                VT_InfillIncrement = 0.37f,
                VT_InfillOffset = 0.1f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,

                VT_Enlarge = 2f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = 0.0464f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.48f,
                VB_InfillOffset = 0.1f,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 4 - 3,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.02f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.063f,
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,
                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0287f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.03f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0734f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.02f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.063f,

                IV_InfillFeed = 0.061f,
                IV_InfillSpeed = 1800,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.3f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillEndAdd = 0,

                EnableFirstLayer = true,
                FL_ContourFeed = 0.0526f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.48f,
                FL_InfillFeed = 0.0389f,
                FL_InfillSpeed = 1500,
                FL_InfillIncrement = 0.49f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.0625f,
                FL_SupportFeed = 0.0568f,
                FL_InfillIncrementSupportRatio = 1.75f,
                FL_ModelSpace = 0.2f,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0421f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.48f,
                FLNR_InfillFeed = 0.0311f,
                FLNR_InfillSpeed = 1500,
                FLNR_InfillIncrement = 0.49f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0341f,

                SB_Feed = 0.0381f,
                SB_Speed = 2100,
                SB_InfillIncrement = 2.5f,
                SB_InfillOffset = 0.6f,
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20.0f,
                SB_PyramidAngle = 60.0f,
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.5f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 35f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.59f,
                SB_DivideSupportEveryXMillimeters = 0,
                SB_DivideSupportXYIncrement = 0,
                SB_DivideSupportXYWidth = 0,
                SB_ModelOffsetDistance = 0,
                SB_ModelOffsetMinWidth = 0,

                SG_InfillFeed = 0.061f,
                SG_InfillSpeed = 1800,
                SG_InfillIncrement = 0.768f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 4 - 2,

                SS_InfillFeed = 0.0402f,
                SS_InfillSpeed = 2100,
                SS_InfillIncrement = 0.44f,
                SS_InfillOffset = 0.13f,
                SS_InfillRotate = 30f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0402f,
                SS_ContourSpeed = 2100,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 1.2f,
                SS_Flood = 1.0f,
                SS_Quantity = 4 - 1,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,
                SBT_InfillFeed = 0.0422f,
                SBT_InfillIncrement = 0.4f,
                SBT_InfillOffset = 0.2f,
                SBT_InfillRotate = -30f,
                SBT_Flood = 0.0f,

                EnableBridge = true,
                BR_MaxLength = 20,
                BR_InfillFeed = 0.0776f,
                BR_InfillSpeed = 1200,
                BR_InfillIncrement = 0.8f,
                BR_Offset = 0.4f,
                BR_Enlarge = 0.64f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 1200,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 1200,

                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.25f,
                RB_Speed = 600,
                RB_Increment = 3.5f,
                RB_Offsets = 1.2f,
                RB_InfillRotate = 0f,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.5f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.25f,

                R2_Feed = 0.15f,
                R2_Speed = 1500,
                R2_Quantity = 4 - 3,

                RG_Feed = 0.065f,
                RG_Speed = 2500,
                RG_Increment = 1.0f,
                RG_InfillRotate = 90.0f,
                RG_Quantity = 2,

                RS_Feed = 0.04f,
                RS_Speed = 2800,
                RS_Increment = 0.42f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 6f,
                RS_Quantity = 4 - 1,

                BRM_Feed = 0.05f,
                BRM_Speed = 2100,
                BRM_Increment = 0.6f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 4 - 1,

                R_IdleMoveSpeed = 7200,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 0.5f,
                R_BackSpeed = 2000,
                R_Forward = 0.6f,
                R_ForwardSpeed = 2000,
                R_ForwardWasteTower = 0.5f,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.6f,
                R_JumpLiftZ = 0.6f,

                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.0f,
                CutContour = 0.24f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.16f,
                CutContourSecondStart = 0.16f,
                CutContourSupport = 0.26f,
                CutContourSupportStart = 0.26f,
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModelSpeed = 480,
                ES_PurgeAfterChangeToModelSpeed = 480,
                ES_RetractionBeforeChangeToSupportSpeed = 480,
                ES_PurgeAfterChangeToSupportSpeed = 480,

                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 0,

                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40.0f,
                ES_WasteTowerSizeY = 16.0f,

                ES_WasteTowerCenterX = 100.0f,
                ES_WasteTowerCenterY = 299.0f,

                ES_WasteTowerOffset = 0.75f,

                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,

                ES_WasteTowerFeedModel = 0.0452f,
                ES_WasteTowerFeedSupport = 0.0452f,

                ES_SupportOffsetZ = 0,

                SliceThickness = 0.25f,
                NozzleDiameter = 0.4f
            };
            // The variable is assigned only after the whole initializer has finished, so the
            // caller receives an object with every listed property already set. The local exists
            // just to carry that finished object to this return.
            return configuration;
        }

        /// <summary>
        /// Returns a new `Configuration` holding the alternate preset. It differs from
        /// `CreateDefaultConfiguration3` only in `IV_InfillIncrement`, which is 0.0 here instead of
        /// 1. Every other listed property has the same literal as the default, including the
        /// subtraction-form counts, for example `VB_SurfaceQuantity` = 4 - 3 = 1 and `BRM_Quantity`
        /// = 4 - 1 = 3. Like the default method, it builds a new object on each call and shares no
        /// fields with it, so the two methods can be called in either order.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateConfiguration3()
        {
            // As in the default method, this initializer runs after the `Configuration`
            // constructor, and properties not named here keep whatever that constructor set. When
            // changing one preset, compare the two lists setting by setting. `IV_InfillIncrement`
            // is currently the single place where they differ, so any other edit made in only one
            // list adds a new difference between the presets.
            var configuration = new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 0,
                PolygonContourSlowRatio = 0.8f,

                MinSpeedLimit = 300,
                ShiftToGenerateTop = 0.35f,
                ShiftToGenerateBottom = 0.13f,
                ShiftToGenerateBottomDef = 0.35f,
                AvoidHoles = 15,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,
                MinContoursSegmentLength = 0,
                MinContoursSegmentFeedRatio = 1,

                ModelAutoScaleFactorX = 101.5f,
                ModelAutoScaleFactorY = 101.5f,
                ModelAutoScaleFactorZ = 100.0f,

                TempExtruder = 360,
                TempBed = 200,
                TempChamber = 200,

                AutofanMinTime = 10,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 20,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 0,
                FiltrationFanSpeed = 15,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 0,
                VT_FanSpeed = 0,
                VB_FanSpeed = 60,
                FL_FanSpeed = 50,
                SG_SS_FanSpeed = 0,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0452f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.041f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.48f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.1f,
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.1f,
                NozzleOffsetHole = 0.32f,

                VDB_InfillFeed = 0.0661f,
                VDB_InfillSpeed = 1500,
                VDB_InfillIncrement = 0.71f,
                VDB_InfillOffset = 0f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = false,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0661f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.3f,
                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0661f,
                VDT_InfillSpeed = 1500,
                VDT_InfillIncrement = 0.71f,
                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = false,

                VT_InfillFeed = 0.0316f,
                VT_InfillSpeed = 1200,
                VT_InfillIncrement = 0.37f,
                VT_InfillOffset = 0.1f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,

                VT_Enlarge = 2f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = 0.0464f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.48f,
                VB_InfillOffset = 0.1f,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 4 - 3,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.02f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.063f,
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,
                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0287f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.03f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0734f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.02f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.063f,

                IV_InfillFeed = 0.061f,
                IV_InfillSpeed = 1800,
                IV_InfillIncrement = 0.0f,
                IV_InfillOffset = 0.3f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillEndAdd = 0,

                EnableFirstLayer = true,
                FL_ContourFeed = 0.0526f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.48f,
                FL_InfillFeed = 0.0389f,
                FL_InfillSpeed = 1500,
                FL_InfillIncrement = 0.49f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.0625f,
                FL_SupportFeed = 0.0568f,
                FL_InfillIncrementSupportRatio = 1.75f,
                FL_ModelSpace = 0.2f,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0421f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.48f,
                FLNR_InfillFeed = 0.0311f,
                FLNR_InfillSpeed = 1500,
                FLNR_InfillIncrement = 0.49f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0341f,

                SB_Feed = 0.0381f,
                SB_Speed = 2100,
                SB_InfillIncrement = 2.5f,
                SB_InfillOffset = 0.6f,
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20.0f,
                SB_PyramidAngle = 60.0f,
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.5f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 35f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.59f,
                SB_DivideSupportEveryXMillimeters = 0,
                SB_DivideSupportXYIncrement = 0,
                SB_DivideSupportXYWidth = 0,
                SB_ModelOffsetDistance = 0,
                SB_ModelOffsetMinWidth = 0,

                SG_InfillFeed = 0.061f,
                SG_InfillSpeed = 1800,
                SG_InfillIncrement = 0.768f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 4 - 2,

                SS_InfillFeed = 0.0402f,
                SS_InfillSpeed = 2100,
                SS_InfillIncrement = 0.44f,
                SS_InfillOffset = 0.13f,
                SS_InfillRotate = 30f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0402f,
                SS_ContourSpeed = 2100,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 1.2f,
                SS_Flood = 1.0f,
                SS_Quantity = 4 - 1,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,
                SBT_InfillFeed = 0.0422f,
                SBT_InfillIncrement = 0.4f,
                SBT_InfillOffset = 0.2f,
                SBT_InfillRotate = -30f,
                SBT_Flood = 0.0f,

                EnableBridge = true,
                BR_MaxLength = 20,
                BR_InfillFeed = 0.0776f,
                BR_InfillSpeed = 1200,
                BR_InfillIncrement = 0.8f,
                BR_Offset = 0.4f,
                BR_Enlarge = 0.64f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 1200,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 1200,

                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.25f,
                RB_Speed = 600,
                RB_Increment = 3.5f,
                RB_Offsets = 1.2f,
                RB_InfillRotate = 0f,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.5f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.25f,

                R2_Feed = 0.15f,
                R2_Speed = 1500,
                R2_Quantity = 4 - 3,

                RG_Feed = 0.065f,
                RG_Speed = 2500,
                RG_Increment = 1.0f,
                RG_InfillRotate = 90.0f,
                RG_Quantity = 2,

                RS_Feed = 0.04f,
                RS_Speed = 2800,
                RS_Increment = 0.42f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 6f,
                RS_Quantity = 4 - 1,

                BRM_Feed = 0.05f,
                BRM_Speed = 2100,
                BRM_Increment = 0.6f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 4 - 1,

                R_IdleMoveSpeed = 7200,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 0.5f,
                R_BackSpeed = 2000,
                R_Forward = 0.6f,
                R_ForwardSpeed = 2000,
                R_ForwardWasteTower = 0.5f,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.6f,
                R_JumpLiftZ = 0.6f,

                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.0f,
                CutContour = 0.24f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.16f,
                CutContourSecondStart = 0.16f,
                CutContourSupport = 0.26f,
                CutContourSupportStart = 0.26f,
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModelSpeed = 480,
                ES_PurgeAfterChangeToModelSpeed = 480,
                ES_RetractionBeforeChangeToSupportSpeed = 480,
                ES_PurgeAfterChangeToSupportSpeed = 480,

                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 0,

                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40.0f,
                ES_WasteTowerSizeY = 16.0f,

                ES_WasteTowerCenterX = 100.0f,
                ES_WasteTowerCenterY = 299.0f,

                ES_WasteTowerOffset = 0.75f,

                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,

                ES_WasteTowerFeedModel = 0.0452f,
                ES_WasteTowerFeedSupport = 0.0452f,

                ES_SupportOffsetZ = 0,

                SliceThickness = 0.25f,
                NozzleDiameter = 0.4f
            };
            // Returned only after the initializer has assigned every listed property, so the
            // caller never receives a partly filled alternate preset.
            return configuration;
        }
    }
}
