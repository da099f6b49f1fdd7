/*
 * Builds two complete print-setting sets as `Configuration` objects for the slicer configuration
 * type imported here. Each static method constructs a new instance with an object initializer and
 * returns it, so the two methods share no state and can be called in any order. The two value sets
 * match entry for entry except `IV_InfillIncrement`, which is 1.0 in profile 21 and 0 in profile
 * 22. Every value is a literal written out in each initializer, so editing a number in one profile
 * never reaches the other; a shared change must be made in both places.
 */
using Melvidor.Configuration;

namespace PrintProfiles5
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns profile 21 as a fresh `Configuration` on every call, so a caller that changes
        /// the returned object affects only its own copy. The values are grouped under banner
        /// comments by the setting prefix they share (contours, infill kinds, first layer, support,
        /// raft, retraction, lift Z, extruder switch and waste tower). Several values repeat one
        /// another without any link in code: `SL_ContourOffset` and `ShrinkageCompensation` are
        /// both 0.22, and `SL_InnerContourOffset` is 0.44, twice 0.22. Changing one of these leaves
        /// the others as they are.
        /// </summary>
        public static Configuration CreateDefaultProfile21()
        {
            // The object initializer first runs the parameterless constructor of `Configuration`,
            // then assigns the listed members one after another in the order written here. Any
            // member not named in this list keeps whatever value the type gives it on
            // construction. Numbers with an `f` suffix are float literals; the plain whole numbers
            // (speeds, temperatures, fan percentages, rotations, quantities) are integer literals,
            // and the compiler converts them implicitly if the member type is floating point.
            // `SliceThickness` and `NozzleDiameter` come last in the list and are assigned last.
            return new Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.0062f,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 8,
                PolygonMinTimeContourSlow = 3,
                PolygonContourSlowRatio = 0.75f,

                MinSpeedLimit = 600,
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,

                AvoidHoles = 0f,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,

                MinContoursSegmentLength = 0.3f,
                MinContoursSegmentFeedRatio = 1.0f,

                // SLM
                ModelAutoScaleFactorX = 100.00f,
                ModelAutoScaleFactorY = 100.00f,
                ModelAutoScaleFactorZ = 100.00f,

                TempExtruder = 270,
                SupportTempExtruder = 0,
                TempBed = 100,


                // -------------------
                // - AUTOFAN --------
                // -------------------
                AutofanMinTime = 10.00f,
                AutofanMinTimeSpeed = 100,

                AutofanMaxTime = 30.00f,
                AutofanMaxTimeSpeed = 0,

                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 0f,

                FiltrationFanSpeed = 0f,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 0,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                // -------------------
                // - CONTOURS --------
                // -------------------
                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,

                SL_ContourFeed = 0.033f,
                SL_ContourSpeed = 1200,

                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.033f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.35f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.3f,

                NozzleOffsetHole = 0.25f,

                // -------------------
                // - DOUBLE ------
                // -------------------
                VDB_InfillFeed = 0.0473f,
                VDB_InfillSpeed = 2400,
                VDB_InfillIncrement = 0.58f,
                VDB_InfillOffset = 0.25f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0473f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.25f,
                VDB_Enlarge = 2.00f,

                // -------------------
                // - THIN --------
                // -------------------
                VDT_InfillFeed = 0.0513f,
                VDT_InfillSpeed = 1800,
                VDT_InfillIncrement = 0.64f,
                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0264f,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = 0.3571f,
                VT_InfillOffset = 0.072f,
                VT_InfillRotate = 45,
                VT_InfillConnectors = true,

                VT_Enlarge = 2.00f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,

                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1.00f,

                // -------------------
                // - BIG --------
                // -------------------
                VB_InfillFeed = 0.0397f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.58f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,

                VB_Enlarge = 2.00f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,

                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.01f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0596f,
                VS_MinOneLineWidth = 0.300f,
                VS_MinSnakeLength = 0.4f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0271f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.04f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0696f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.01f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0713f,

                // -------------------
                // - INTERIOR --------
                // -------------------
                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 1.0f,
                IV_InfillOffset = 0.24f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0.2f,
                IV_InfillEndAdd = 0.2f,

                // -------------------
                // - FIRST LAYER --------
                // -------------------
                EnableFirstLayer = true,
                FL_ContourFeed = 0.0463f,
                FL_ContourSpeed = 1200,
                FL_InnerContourOffset = 0.44f,

                FL_InfillFeed = 0.0397f,
                FL_InfillSpeed = 1200,
                FL_InfillIncrement = 0.5f,
                FL_InfillOffset = 0f,

                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.0397f,
                FL_InfillIncrementSupportRatio = 1.25f,

                FL_ModelSpace = 0.18f,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0371f,
                FLNR_ContourSpeed = 1200,
                FLNR_InnerContourOffset = 0.44f,

                FLNR_InfillFeed = 0.0317f,
                FLNR_InfillSpeed = 1200,
                FLNR_InfillIncrement = 0.5f,
                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed = 0.0238f,


                // -------------------
                // - BASIC -----------
                // -------------------
                SB_Feed = 0.0264f,
                SB_Speed = 3600,
                SB_InfillIncrement = 3.0f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 90,
                SB_PyramidArea = 0f,
                SB_PyramidAngle = 60,
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.35f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30f,
                SB_MinWidth = 0.44f,
                SB_MinArea = 0.44f,
                SB_MaxUnsupportedOverhangShift = 0.69f,

                SB_DivideSupportEveryXMillimeters = 0.0f,
                SB_DivideSupportXYIncrement = 0.00f,
                SB_DivideSupportXYWidth = 0.00f,

                SB_ModelOffsetDistance = 10f,
                SB_ModelOffsetMinWidth = 0.60f,


                // -------------------
                // - GRID ---------
                // -------------------
                SG_InfillFeed = 0.0453f,
                SG_InfillSpeed = 4800,
                SG_InfillIncrement = 0.7056f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 0,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 0,

                // -------------------
                // - SQUARE --------
                // -------------------
                SS_InfillFeed = 0.043f,
                SS_InfillSpeed = 2100,
                SS_InfillIncrement = 0.55f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 0,

                SS_PrintContour = true,
                SS_ContourFeed = 0.043f,
                SS_ContourSpeed = 2100,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 0.8f,
                SS_Flood = 0f,
                SS_Quantity = 3,

                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.043f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.55f,

                SS_EatSupportBase = 0.4f,
                SS_EatSupportGrid = 0.4f,
                SS_AntiWarpingRing_Enable = false,

                // -------------------
                // - BASIC THIN ------
                // -------------------
                SBT_Enabled = false,
                SBT_InfillSpeed = 2100,
                SBT_InfillRotate = 45,
                SBT_Flood = 1f,

                // -------------------
                // - BRIDGE --------
                // -------------------
                EnableBridge = true,
                BR_MaxLength = 30,
                BR_InfillFeed = 0.0497f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.4f,
                BR_Offset = 0.32f,
                BR_Enlarge = 0.512f,
                BR_BridgeContourFeedRatio = 1.4f,
                BR_BridgeContourSpeed = 900,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 1200,

                // -------------------
                // - RAFT ------------
                // -------------------
                EnableRaft = true,

                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,
                RB_Speed = 600,
                RB_Increment = 4.0f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9.0f,
                RB_Height = 0.2f,
                RB_CleaningLineLength = 60.0f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 4200,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,


                RS_Feed = 0.037f,
                RS_Speed = 3000,
                RS_Increment = 0.45f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5f,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 2100,
                BRM_Increment = 0.45f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                // -------------------
                // - RETRACTRION -----
                // -------------------
                R_IdleMoveSpeed = 7200,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,

                R_Back = 0.8f,
                R_BackSpeed = 3600,
                R_Forward = 0.8f,
                R_ForwardSpeed = 3600,

                R_BackSupport = 0,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0,
                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 0.8f,
                R_ForwardSupportWasteTower = 0,

                R_LongJump = 0f,
                R_LongJumpAdd = 0f,

                R_ForwardIdle = 0f,


                // -------------------
                // - LIFT Z ----------
                // -------------------
                R_LiftZEnable = true,
                R_LiftZMinLength = 2.0f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 1.0f,

                // -------------------
                // - OTHER -----------
                // -------------------
                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.3f,
                ContourEntranceFeed = 0.033f,

                ContourExitLength = 0.3f,
                ContourExitFeed = 0.033f,

                CutContour = 0.24f,
                CutContourStart = 0.24f,
                CutContourSecond = 0.16f,
                CutContourSecondStart = 0.16f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,


                // -------------------
                // - EXTRUDER SWITCH -
                // -------------------
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 0,
                ES_RetractionBeforeChangeToModelSpeed = 480,

                ES_PurgeAfterChangeToModel = 0,
                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 0,
                ES_RetractionBeforeChangeToSupportSpeed = 480,

                ES_PurgeAfterChangeToSupport = 0,
                ES_PurgeAfterChangeToSupportSpeed = 480,

                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 0,


                // -------------------
                // - EXTRUDER WASTE TOWER
                // -------------------
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40,
                ES_WasteTowerSizeY = 16,
                ES_WasteTowerCenterX = 120,
                ES_WasteTowerCenterY = 278,
                ES_WasteTowerOffset = 0.48f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.033f,
                ES_WasteTowerFeedSupport = 0.033f,

                ES_SupportOffsetZ = 0,

                SliceThickness = 0.2f,

                NozzleDiameter = 0.4f
            };
        }

        /// <summary>
        /// Returns profile 22 as a new `Configuration` on every call, with no link to profile 21.
        /// The only difference between them is `IV_InfillIncrement`: 0f here, 1.0f in profile 21.
        /// The two profiles share the same interior infill feed (0.0497), speed (4200), offset
        /// (0.24), rotation (45) and start/end additions (0.2). Because the rest of the list is a
        /// literal copy of profile 21, any other edit made to one method has to be copied into this
        /// one by hand to keep the two profiles differing in that single value.
        /// </summary>
        public static Configuration CreateAlternateProfile22()
        {
            // The rules are the same as in profile 21: the constructor runs first, then the listed
            // members are assigned in the written order, and any member left out keeps its value
            // from construction. The interior infill block below is the place where this profile
            // departs from profile 21. Among the extruder-switch entries, every extruder number is
            // 0 and every retraction and purge length is 0, while their speeds are all 480. The
            // waste tower uses the same size (40 by 16), center (120, 278), speeds and feeds as
            // profile 21.
            return new Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.0062f,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 8,
                PolygonMinTimeContourSlow = 3,
                PolygonContourSlowRatio = 0.75f,

                MinSpeedLimit = 600,
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,

                AvoidHoles = 0f,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,

                MinContoursSegmentLength = 0.3f,
                MinContoursSegmentFeedRatio = 1.0f,

                // SLM
                ModelAutoScaleFactorX = 100.00f,
                ModelAutoScaleFactorY = 100.00f,
                ModelAutoScaleFactorZ = 100.00f,

                TempExtruder = 270,
                SupportTempExtruder = 0,
                TempBed = 100,


                // -------------------
                // - AUTOFAN --------
                // -------------------
                AutofanMinTime = 10.00f,
                AutofanMinTimeSpeed = 100,

                AutofanMaxTime = 30.00f,
                AutofanMaxTimeSpeed = 0,

                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 0f,

                FiltrationFanSpeed = 0f,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 0,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                // -------------------
                // - CONTOURS --------
                // -------------------
                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,

                SL_ContourFeed = 0.033f,
                SL_ContourSpeed = 1200,

                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.033f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.35f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.3f,

                NozzleOffsetHole = 0.25f,

                // -------------------
                // - DOUBLE ------
                // -------------------
                VDB_InfillFeed = 0.0473f,
                VDB_InfillSpeed = 2400,
                VDB_InfillIncrement = 0.58f,
                VDB_InfillOffset = 0.25f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0473f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.25f,
                VDB_Enlarge = 2.00f,

                // -------------------
                // - THIN --------
                // -------------------
                VDT_InfillFeed = 0.0513f,
                VDT_InfillSpeed = 1800,
                VDT_InfillIncrement = 0.64f,
                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0264f,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = 0.3571f,
                VT_InfillOffset = 0.072f,
                VT_InfillRotate = 45,
                VT_InfillConnectors = true,

                VT_Enlarge = 2.00f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,

                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1.00f,

                // -------------------
                // - BIG --------
                // -------------------
                VB_InfillFeed = 0.0397f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.58f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,

                VB_Enlarge = 2.00f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,

                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.01f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0596f,
                VS_MinOneLineWidth = 0.300f,
                VS_MinSnakeLength = 0.4f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0271f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.04f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0696f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.01f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0713f,

                // -------------------
                // - INTERIOR --------
                // -------------------
                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 0f,
                IV_InfillOffset = 0.24f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0.2f,
                IV_InfillEndAdd = 0.2f,

                // -------------------
                // - FIRST LAYER --------
                // -------------------
                EnableFirstLayer = true,
                FL_ContourFeed = 0.0463f,
                FL_ContourSpeed = 1200,
                FL_InnerContourOffset = 0.44f,

                FL_InfillFeed = 0.0397f,
                FL_InfillSpeed = 1200,
                FL_InfillIncrement = 0.5f,
                FL_InfillOffset = 0f,

                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.0397f,
                FL_InfillIncrementSupportRatio = 1.25f,

                FL_ModelSpace = 0.18f,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0371f,
                FLNR_ContourSpeed = 1200,
                FLNR_InnerContourOffset = 0.44f,

                FLNR_InfillFeed = 0.0317f,
                FLNR_InfillSpeed = 1200,
                FLNR_InfillIncrement = 0.5f,
                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed = 0.0238f,


                // -------------------
                // - BASIC -----------
                // -------------------
                SB_Feed = 0.0264f,
                SB_Speed = 3600,
                SB_InfillIncrement = 3.0f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 90,
                SB_PyramidArea = 0f,
                SB_PyramidAngle = 60,
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.35f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30f,
                SB_MinWidth = 0.44f,
                SB_MinArea = 0.44f,
                SB_MaxUnsupportedOverhangShift = 0.69f,

                SB_DivideSupportEveryXMillimeters = 0.0f,
                SB_DivideSupportXYIncrement = 0.00f,
                SB_DivideSupportXYWidth = 0.00f,

                SB_ModelOffsetDistance = 10f,
                SB_ModelOffsetMinWidth = 0.60f,


                // -------------------
                // - GRID ---------
                // -------------------
                SG_InfillFeed = 0.0453f,
                SG_InfillSpeed = 4800,
                SG_InfillIncrement = 0.7056f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 0,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 0,

                // -------------------
                // - SQUARE --------
                // -------------------
                SS_InfillFeed = 0.043f,
                SS_InfillSpeed = 2100,
                SS_InfillIncrement = 0.55f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 0,

                SS_PrintContour = true,
                SS_ContourFeed = 0.043f,
                SS_ContourSpeed = 2100,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 0.8f,
                SS_Flood = 0f,
                SS_Quantity = 3,

                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.043f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.55f,

                SS_EatSupportBase = 0.4f,
                SS_EatSupportGrid = 0.4f,
                SS_AntiWarpingRing_Enable = false,

                // -------------------
                // - BASIC THIN ------
                // -------------------
                SBT_Enabled = false,
                SBT_InfillSpeed = 2100,
                SBT_InfillRotate = 45,
                SBT_Flood = 1f,

                // -------------------
                // - BRIDGE --------
                // -------------------
                EnableBridge = true,
                BR_MaxLength = 30,
                BR_InfillFeed = 0.0497f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.4f,
                BR_Offset = 0.32f,
                BR_Enlarge = 0.512f,
                BR_BridgeContourFeedRatio = 1.4f,
                BR_BridgeContourSpeed = 900,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 1200,

                // -------------------
                // - RAFT ------------
                // -------------------
                EnableRaft = true,

                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,
                RB_Speed = 600,
                RB_Increment = 4.0f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9.0f,
                RB_Height = 0.2f,
                RB_CleaningLineLength = 60.0f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 4200,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,


                RS_Feed = 0.037f,
                RS_Speed = 3000,
                RS_Increment = 0.45f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5f,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 2100,
                BRM_Increment = 0.45f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                // -------------------
                // - RETRACTRION -----
                // -------------------
                R_IdleMoveSpeed = 7200,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,

                R_Back = 0.8f,
                R_BackSpeed = 3600,
                R_Forward = 0.8f,
                R_ForwardSpeed = 3600,

                R_BackSupport = 0,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0,
                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 0.8f,
                R_ForwardSupportWasteTower = 0,

                R_LongJump = 0f,
                R_LongJumpAdd = 0f,

                R_ForwardIdle = 0f,


                // -------------------
                // - LIFT Z ----------
                // -------------------
                R_LiftZEnable = true,
                R_LiftZMinLength = 2.0f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 1.0f,

                // -------------------
                // - OTHER -----------
                // -------------------
                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.3f,
                ContourEntranceFeed = 0.033f,

                ContourExitLength = 0.3f,
                ContourExitFeed = 0.033f,

                CutContour = 0.24f,
                CutContourStart = 0.24f,
                CutContourSecond = 0.16f,
                CutContourSecondStart = 0.16f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,


                // -------------------
                // - EXTRUDER SWITCH -
                // -------------------
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 0,
                ES_RetractionBeforeChangeToModelSpeed = 480,

                ES_PurgeAfterChangeToModel = 0,
                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 0,
                ES_RetractionBeforeChangeToSupportSpeed = 480,

                ES_PurgeAfterChangeToSupport = 0,
                ES_PurgeAfterChangeToSupportSpeed = 480,

                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 0,


                // -------------------
                // - EXTRUDER WASTE TOWER
                // -------------------
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40,
                ES_WasteTowerSizeY = 16,
                ES_WasteTowerCenterX = 120,
                ES_WasteTowerCenterY = 278,
                ES_WasteTowerOffset = 0.48f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.033f,
                ES_WasteTowerFeedSupport = 0.033f,

                ES_SupportOffsetZ = 0,

                SliceThickness = 0.2f,

                NozzleDiameter = 0.4f
            };
        }
    }
}
