/*
 * Builds complete print-setting objects from literal values in two parameterless public static
 * methods, so the settings come from the code itself and not from input, files or other state. A
 * caller picks a profile by calling the matching method and gets back an object that already holds
 * every value this file assigns. Neither method calls the other, and neither takes an argument or
 * relies on an earlier call, so they can be used in either order. Both methods share one long list
 * of assignments, so reading across them works as a side-by-side comparison of the two profiles.
 * Members of the configuration type that neither list names are not touched here.
 */
namespace PrintProfiles6
{
    /// <summary>
    /// Holds static factory methods that each return a newly built
    /// Melvidor.Configuration.Configuration filled with fixed default print settings. The class
    /// keeps no state, so the methods can be called in any order and from any thread without
    /// sharing an instance. Each method returns a separate object, so a caller that tweaks one
    /// profile does not change another. The two methods differ in only one setting,
    /// IV_InfillIncrement (1 versus 0), so a change to any other value normally belongs in both.
    /// </summary>
    public partial class ProfileFactory
    {

        /// <summary>
        /// Returns the profile whose IV_InfillIncrement is set to the integer literal 1. Every
        /// other assignment in its initializer has the same value as in
        /// CreateNoInfillIncrementProfile3. For example, a caller that reads IV_InfillIncrement
        /// from this profile and from the other one gets 1 and 0. Reading IV_InfillOffset from both
        /// gives the same value, because .2f and 0.2f are the same float literal. The method reads
        /// no fields and has no branches, so each call yields an equal set of assigned values.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultProfile17()
        {
            // The object initializer first runs the parameterless constructor of
            // Melvidor.Configuration.Configuration. It then assigns the listed members one at a
            // time, in the order they are written, and returns the object only after the last
            // assignment. Any member left out of this list keeps whatever value the constructor
            // gives it. Literals with an f or F suffix are float, and the plain whole numbers such
            // as 2400 or 100 are int literals that the compiler must convert implicitly to each
            // member's type. A member name is allowed only once in the list, so adding a setting
            // that is already present causes a compile error.
            return new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,
                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3f,
                PolygonContourSlowRatio = 1.25f,
                MinSpeedLimit = 300,
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0,
                LinearAdvanceKFactorSupport = 0,
                MinContoursSegmentLength = 0.4f,
                MinContoursSegmentFeedRatio = 1.2f,

                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,

                TempExtruder = 207,
                SupportTempExtruder = 0,
                TempBed = 30,

                AutofanMinTime = 10,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100,

                FiltrationFanSpeed = 0f,
                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 100,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,

                SL_ContourFeed = .0196f,
                SL_ContourSpeed = 1350,
                SL_ContourOffset = .22f,
                ShrinkageCompensation = .22f,

                SL_InnerContourFeed = .0192f,
                SL_InnerContourSpeed = 1350,
                SL_InnerContourOffset = .44f,
                SL_OverhangingContourShift = .15f,
                SL_OverhangingContoursFeedRatio = 1.3f,
                SL_BottomContourShift = .37f,
                SL_BottomContourFeedRatio = .86f,

                NozzleOffsetHole = .27f,



                VDB_InfillFeed = .0257f,
                VDB_InfillSpeed = 2400,
                VDB_InfillIncrement = 0.512f,
                VDB_InfillOffset = .02f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = .0257f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = .25f,
                VDB_Enlarge = 2f,

                VDT_InfillFeed = .034f,
                VDT_InfillSpeed = 1200,
                VDT_InfillIncrement = .8f,
                VDT_InfillOffset = .2f,
                VDT_InfillRotate = 45,
                VDT_InfillConnectors = true,

                VT_InfillFeed = .0166f,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = .38f,
                VT_InfillOffset = .084F,
                VT_InfillRotate = 45,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 8,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = .099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = .0191f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = .52f,
                VB_InfillOffset = .0f,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = .099f,
                VS_MinSmallFeed = .0012f,
                VS_MaxSmallWidth = .88f,
                VS_MaxSmallFeed = .0448f,
                VS_MinOneLineWidth = .3f,
                VS_MinSnakeLength = .6f,

                VS_Old_Increment = .4f,
                VS_Old_Offset = .18f,
                VS_Old_MinSegmentLength = .2f,
                VS_Old_Feed = .0204f,

                VBS_MinSmallWidth = .099f,
                VBS_MinSmallFeed = .07f,
                VBS_MaxSmallWidth = .88f,
                VBS_MaxSmallFeed = .0324f,

                VTS_MinSmallWidth = .099f,
                VTS_MinSmallFeed = .0012f,
                VTS_MaxSmallWidth = .88f,
                VTS_MaxSmallFeed = .0548f,

                IV_InfillFeed = .0257f,
                IV_InfillSpeed = 3600,
                IV_InfillIncrement = 1,
                IV_InfillOffset = .2f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0f,

                EnableFirstLayer = true,
                FL_ContourFeed = .0166f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = .44f,

                FL_InfillFeed = .0187f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = .48f,
                FL_InfillOffset = .0f,
                FL_SecondLayerLower = .025f,
                FL_SupportFeed = .0194f,
                FL_InfillIncrementSupportRatio = 1.75f,
                FL_ModelSpace = .1f,


                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = .0133f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = .44f,

                FLNR_InfillFeed = .015f,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = .48f,
                FLNR_InfillOffset = .2f,
                FLNR_SupportFeed = .0116f,

                SB_Feed = .0151f,
                SB_Speed = 3600,
                SB_InfillIncrement = 3f,
                SB_InfillOffset = .5f,
                SB_InfillRotate = 165,
                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60f,
                SB_HorizontalSpace = .6f,
                SB_HorizontalSpaceOverhang = .45f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30f,
                SB_MinWidth = .8f,
                SB_MinArea = 1.0f,
                SB_MaxUnsupportedOverhangShift = 0.51f,


                SG_InfillFeed = .034f,
                SG_InfillSpeed = 1200,
                SG_InfillIncrement = 1.4f,
                SG_InfillOffset = .2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = .2f,
                SG_Quantity = 2,

                SS_InfillFeed = .0174f,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = .42f,
                SS_InfillOffset = .0f,
                SS_InfillRotate = 30,
                SS_PrintContour = true,
                SS_ContourFeed = .0174f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = .2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2f,
                SS_Flood = .8f,
                SS_Quantity = 4,
                SS_SmallMinFeed = .01f,
                SS_SmallMaxFeed = .0174f,
                SS_SmallMinWidth = .149f,
                SS_SmallMaxWidth = .42f,
                SS_EatSupportBase = .2f,
                SS_EatSupportGrid = .2f,
                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                EnableBridge = true,
                BR_MaxLength = 31,
                BR_InfillFeed = .037f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = .32f,
                BR_Offset = .456f,
                BR_Enlarge = .5f,
                BR_BridgeContourFeedRatio = 2.12f,
                BR_BridgeContourSpeed = 1000,

                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 1800,

                EnableRaft = true,
                RaftBaseDoubleContour = true,

                RB_Feed = .3f,
                RB_Speed = 900,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9f,
                RB_Height = .3f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = .2f,

                R2_Feed = .07f,
                R2_Speed = 4200,
                R2_Quantity = 1,
                RG_Feed = .05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,
                RS_Feed = .035f,
                RS_Speed = 4800,
                RS_Increment = .4f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5f,
                RS_Quantity = 3,
                BRM_Feed = .05f,
                BRM_Speed = 3600,
                BRM_Increment = .4f,
                BRM_Offset = .25f,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 12000,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = .8f,
                R_BackSpeed = 4800,
                R_Forward = .82f,
                R_ForwardSpeed = 4800,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = .82f,
                R_ForwardSupportWasteTower = 0,
                R_LongJump = 0,
                R_LongJumpAdd = 0,
                R_ForwardIdle = 0,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = .2f,
                R_JumpLiftZ = 0,

                SeamZigZag = .25f,

                ContourEntranceLength = .4f,
                ContourEntranceFeed = 0f,
                ContourExitLength = .4f,
                ContourExitFeed = 0f,

                CutContour = .16f,
                CutContourStart = .16f,
                CutContourSecond = .08f,
                CutContourSecondStart = .08f,
                CutContourSupport = .16f,
                CutContourSupportStart = .16f,

                SeamAvoidOverhangsShift = .085f,
                CutInfillPushContoursEnabled = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40,
                ES_WasteTowerSizeY = 16,
                ES_WasteTowerCenterX = 175,
                ES_WasteTowerCenterY = 187,
                ES_WasteTowerOffset = .44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,

                ES_WasteTowerFeedModel = .0196f,
                ES_WasteTowerFeedSupport = .0196f,

                SliceThickness = .1f,
                NozzleDiameter = .4f
            };
        }

        /// <summary>
        /// Returns the profile that differs from CreateDefaultProfile17 by setting
        /// IV_InfillIncrement to the integer literal 0 instead of 1. It has no parameters and does
        /// not read any other state, so every call sets the same values. If a new setting is added
        /// to one of the two initializers, a matching line has to be added to the other by hand.
        /// Otherwise the member is left at its constructor value in the profile that lacks it, and
        /// the two profiles drift apart.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateNoInfillIncrementProfile3()
        {
            // This initializer follows the same rules as the one in CreateDefaultProfile17:
            // constructor first, then the listed assignments in written order, then the return.
            // The IV_ block is where the two profiles differ; IV_InfillIncrement is 0 here, while
            // IV_InfillFeed, IV_InfillSpeed, IV_InfillRotate and the other IV_ values match the
            // default profile. IV_InfillOffset is written as 0.2f here and .2f there, which the
            // compiler treats as the same float. When comparing the two methods line by line,
            // differences in how a number is written therefore do not mean the values differ.
            return new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,
                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3f,
                PolygonContourSlowRatio = 1.25f,
                MinSpeedLimit = 300,
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0,
                LinearAdvanceKFactorSupport = 0,
                MinContoursSegmentLength = 0.4f,
                MinContoursSegmentFeedRatio = 1.2f,

                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,

                TempExtruder = 207,
                SupportTempExtruder = 0,
                TempBed = 30,

                AutofanMinTime = 10,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100,

                FiltrationFanSpeed = 0f,
                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 100,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,

                SL_ContourFeed = .0196f,
                SL_ContourSpeed = 1350,
                SL_ContourOffset = .22f,
                ShrinkageCompensation = .22f,

                SL_InnerContourFeed = .0192f,
                SL_InnerContourSpeed = 1350,
                SL_InnerContourOffset = .44f,
                SL_OverhangingContourShift = .15f,
                SL_OverhangingContoursFeedRatio = 1.3f,
                SL_BottomContourShift = .37f,
                SL_BottomContourFeedRatio = .86f,

                NozzleOffsetHole = .27f,



                VDB_InfillFeed = .0257f,
                VDB_InfillSpeed = 2400,
                VDB_InfillIncrement = 0.512f,
                VDB_InfillOffset = .02f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = .0257f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = .25f,
                VDB_Enlarge = 2f,

                VDT_InfillFeed = .034f,
                VDT_InfillSpeed = 1200,
                VDT_InfillIncrement = .8f,
                VDT_InfillOffset = .2f,
                VDT_InfillRotate = 45,
                VDT_InfillConnectors = true,

                VT_InfillFeed = .0166f,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = .38f,
                VT_InfillOffset = .084F,
                VT_InfillRotate = 45,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 8,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = .099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = .0191f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = .52f,
                VB_InfillOffset = .0f,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = .099f,
                VS_MinSmallFeed = .0012f,
                VS_MaxSmallWidth = .88f,
                VS_MaxSmallFeed = .0448f,
                VS_MinOneLineWidth = .3f,
                VS_MinSnakeLength = .6f,

                VS_Old_Increment = .4f,
                VS_Old_Offset = .18f,
                VS_Old_MinSegmentLength = .2f,
                VS_Old_Feed = .0204f,

                VBS_MinSmallWidth = .099f,
                VBS_MinSmallFeed = .07f,
                VBS_MaxSmallWidth = .88f,
                VBS_MaxSmallFeed = .0324f,

                VTS_MinSmallWidth = .099f,
                VTS_MinSmallFeed = .0012f,
                VTS_MaxSmallWidth = .88f,
                VTS_MaxSmallFeed = .0548f,

                IV_InfillFeed = .0257f,
                IV_InfillSpeed = 3600,
                IV_InfillIncrement = 0,
                IV_InfillOffset = 0.2f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0f,

                EnableFirstLayer = true,
                FL_ContourFeed = .0166f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = .44f,

                FL_InfillFeed = .0187f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = .48f,
                FL_InfillOffset = .0f,
                FL_SecondLayerLower = .025f,
                FL_SupportFeed = .0194f,
                FL_InfillIncrementSupportRatio = 1.75f,
                FL_ModelSpace = .1f,


                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = .0133f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = .44f,

                FLNR_InfillFeed = .015f,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = .48f,
                FLNR_InfillOffset = .2f,
                FLNR_SupportFeed = .0116f,

                SB_Feed = .0151f,
                SB_Speed = 3600,
                SB_InfillIncrement = 3f,
                SB_InfillOffset = .5f,
                SB_InfillRotate = 165,
                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60f,
                SB_HorizontalSpace = .6f,
                SB_HorizontalSpaceOverhang = .45f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30f,
                SB_MinWidth = .8f,
                SB_MinArea = 1.0f,
                SB_MaxUnsupportedOverhangShift = 0.51f,


                SG_InfillFeed = .034f,
                SG_InfillSpeed = 1200,
                SG_InfillIncrement = 1.4f,
                SG_InfillOffset = .2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = .2f,
                SG_Quantity = 2,

                SS_InfillFeed = .0174f,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = .42f,
                SS_InfillOffset = .0f,
                SS_InfillRotate = 30,
                SS_PrintContour = true,
                SS_ContourFeed = .0174f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = .2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2f,
                SS_Flood = .8f,
                SS_Quantity = 4,
                SS_SmallMinFeed = .01f,
                SS_SmallMaxFeed = .0174f,
                SS_SmallMinWidth = .149f,
                SS_SmallMaxWidth = .42f,
                SS_EatSupportBase = .2f,
                SS_EatSupportGrid = .2f,
                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                EnableBridge = true,
                BR_MaxLength = 31,
                BR_InfillFeed = .037f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = .32f,
                BR_Offset = .456f,
                BR_Enlarge = .5f,
                BR_BridgeContourFeedRatio = 2.12f,
                BR_BridgeContourSpeed = 1000,

                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 1800,

                EnableRaft = true,
                RaftBaseDoubleContour = true,

                RB_Feed = .3f,
                RB_Speed = 900,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9f,
                RB_Height = .3f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = .2f,

                R2_Feed = .07f,
                R2_Speed = 4200,
                R2_Quantity = 1,
                RG_Feed = .05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,
                RS_Feed = .035f,
                RS_Speed = 4800,
                RS_Increment = .4f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5f,
                RS_Quantity = 3,
                BRM_Feed = .05f,
                BRM_Speed = 3600,
                BRM_Increment = .4f,
                BRM_Offset = .25f,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 12000,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = .8f,
                R_BackSpeed = 4800,
                R_Forward = .82f,
                R_ForwardSpeed = 4800,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = .82f,
                R_ForwardSupportWasteTower = 0,
                R_LongJump = 0,
                R_LongJumpAdd = 0,
                R_ForwardIdle = 0,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = .2f,
                R_JumpLiftZ = 0,

                SeamZigZag = .25f,

                ContourEntranceLength = .4f,
                ContourEntranceFeed = 0f,
                ContourExitLength = .4f,
                ContourExitFeed = 0f,

                CutContour = .16f,
                CutContourStart = .16f,
                CutContourSecond = .08f,
                CutContourSecondStart = .08f,
                CutContourSupport = .16f,
                CutContourSupportStart = .16f,

                SeamAvoidOverhangsShift = .085f,
                CutInfillPushContoursEnabled = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40,
                ES_WasteTowerSizeY = 16,
                ES_WasteTowerCenterX = 175,
                ES_WasteTowerCenterY = 187,
                ES_WasteTowerOffset = .44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,

                ES_WasteTowerFeedModel = .0196f,
                ES_WasteTowerFeedSupport = .0196f,

                SliceThickness = .1f,
                NozzleDiameter = .4f
            };
        }
    }
}
