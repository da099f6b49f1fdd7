/*
 * Supplies two fixed slicing presets, each returned by a static method as a newly allocated
 * Melvidor.Configuration.Configuration filled in by a single object initializer. Every value is a
 * literal in source; nothing is read from files, arguments or other members, so the result depends
 * only on which method is called. The caller gets the only reference to each returned object and
 * may change it freely. The next call still starts from the same literals. The settings in each
 * initializer are grouped under advanced, user and extruder headings, and the groups appear in the
 * same order in both methods.
 */
using Melvidor.Configuration;

namespace PrintProfiles6
{
    /// <summary>
    /// Static factory for two slicing presets. Each method builds a complete Configuration through
    /// one object initializer and holds no state, so the presets cannot affect each other or
    /// anything else between calls. The two method bodies are identical except for
    /// IV_InfillIncrement, which is 1 in CreateStandardProfile14 and 0 in CreateProfileSettings5.
    /// Because every other value is copied by hand, a change to a shared setting has to be made in
    /// both methods or the presets will drift apart. Comparing the two bodies side by side should
    /// show exactly one differing line.
    /// </summary>
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns the preset whose IV_InfillIncrement is 1, with SliceThickness 0.15,
        /// NozzleDiameter 0.4, TempExtruder 260 and TempBed 80. Several numbers recur across
        /// properties: ShrinkageCompensation and SL_ContourOffset are both 0.22, and
        /// SL_InnerContourOffset and FL_InnerContourOffset are both 0.44. Each is written as its
        /// own literal. Editing one leaves the others as they were, so any value that must match
        /// another has to be changed in every place it appears.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardProfile14()
        {
            // The object initializer runs the parameterless constructor first and then assigns
            // each listed property in the written order. Any Configuration property not named here
            // keeps whatever value that constructor leaves. If a property appeared twice, the
            // later assignment would win, so a new setting is best added once, next to its group.
            // All five ES_ExtruderNr values are 0 and the retraction and support-retraction groups
            // mix 1f and 0f values, so those groups are easy to misread when scanning.
            return new Melvidor.Configuration.Configuration
            {
                /* ADVANCED SETTINGS */
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3f,
                PolygonContourSlowRatio = 0.8f,
                MinSpeedLimit = 300,

                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,

                AvoidHoles = 0f,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,

                MinContoursSegmentLength = 0.34f,
                MinContoursSegmentFeedRatio = 1.18f,
                ModelAutoScaleFactorX = 100.0f,
                ModelAutoScaleFactorY = 100.0f,
                ModelAutoScaleFactorZ = 100.0f,

                /* USER SETTINGS */
                TempExtruder = 260,
                SupportTempExtruder = 0,
                TempBed = 80,

                AutofanMinTime = 10f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 40f,
                FiltrationFanSpeed = 0f,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 30,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0274f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                SL_InnerContourFeed = 0.0274f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.35f,
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.1f,
                NozzleOffsetHole = 0.26f,

                VDB_InfillFeed = 0.042f,
                VDB_InfillSpeed = 3600,
                VDB_InfillIncrement = 0.59f,
                VDB_InfillOffset = 0.25f,
                VDB_InfillRotate = 45.0f,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = 0.042f,
                VDB_ContourSpeed = 3600,
                VDB_ContourOffset = 0.25f,

                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0429f,
                VDT_InfillSpeed = 2000,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.15f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0234f,
                VT_InfillSpeed = 2000,
                VT_InfillIncrement = 0.4f,
                VT_InfillOffset = 0.09f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,

                VT_Enlarge = 2f,

                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = 0.0279f,
                VB_InfillSpeed = 1800,
                VB_InfillIncrement = 0.56f,
                VB_InfillOffset = 0.0f,
                VB_InfillRotate = 75.0f,
                VB_InfillConnectors = true,

                VB_Enlarge = 2f,

                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.006f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0504f,
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0229f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.060f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0504f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.008f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0604f,

                IV_InfillFeed = 0.0379f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.22f,
                IV_InfillRotate = 45.0f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0f,

                EnableFirstLayer = true,
                FL_ContourFeed = 0.0379f,
                FL_ContourSpeed = 900,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.0322f,
                FL_InfillSpeed = 1200,
                FL_InfillIncrement = 0.48f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.0375f,
                FL_SupportFeed = 0.0372f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.2f,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0303f,
                FLNR_ContourSpeed = 900,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0257f,
                FLNR_InfillSpeed = 1200,
                FLNR_InfillIncrement = 0.48f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0223f,

                SB_Feed = 0.0199f,
                SB_Speed = 4800,
                SB_InfillIncrement = 3.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165.0f,

                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60f,
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.45f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.51f,

                SG_InfillFeed = 0.0347f,
                SG_InfillSpeed = 4800,
                SG_InfillIncrement = 0.7056f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75.0f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 2,


                SS_InfillFeed = 0.0298f,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = 0.51f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 30.0f,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0298f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,

                SS_Enlarge = 2f,
                SS_Flood = 0.8f,
                SS_Quantity = 3,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0298f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.51f,

                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,


                SBT_Enabled = false,

                EnableBridge = true,
                BR_MaxLength = 31f,
                BR_InfillFeed = 0.035f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.35f,
                BR_Offset = 0.297f,
                BR_Enlarge = 0.4752f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 1200,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 2400,

                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,
                RB_Speed = 900,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0f,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.27f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,
                R2_Feed = 0.07f,
                R2_Speed = 4200,
                R2_Quantity = 1,
                RG_Feed = 0.05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,
                RS_Feed = 0.034f,
                RS_Speed = 4800,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5f,
                RS_Quantity = 3,
                BRM_Feed = 0.05f,
                BRM_Speed = 3600,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 12000,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1f,
                R_BackSpeed = 4800,
                R_Forward = 1f,
                R_ForwardSpeed = 4800,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1f,
                R_ForwardSupportWasteTower = 0f,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,
                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,

                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0f,
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,

                SeamAvoidOverhangsShift = 0.085f,

                CutInfillPushContoursEnabled = false,



                /* EXTRUDER SETTINGS */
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
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0274f,
                ES_WasteTowerFeedSupport = 0.0274f,

                SliceThickness = 0.15f,
                NozzleDiameter = 0.4f,
            };
        }

        /// <summary>
        /// Returns the second preset, built independently of CreateStandardProfile14. Each call
        /// allocates its own object, so a caller that adjusts one result, for example raising
        /// TempExtruder, does not affect a result obtained from the other method or from an earlier
        /// call of this one.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateProfileSettings5()
        {
            // Same initializer layout and order as in CreateStandardProfile14, so a line-by-line
            // comparison of the two blocks lines up group by group. Only the IV_ block differs,
            // where IV_InfillIncrement is 0f. A property added to only one method falls back to
            // the constructor value in the other, which is one way the two presets can end up
            // differing by more than that line.
            return new Melvidor.Configuration.Configuration
            {
                /* ADVANCED SETTINGS */
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3f,
                PolygonContourSlowRatio = 0.8f,
                MinSpeedLimit = 300,

                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,

                AvoidHoles = 0f,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,

                MinContoursSegmentLength = 0.34f,
                MinContoursSegmentFeedRatio = 1.18f,
                ModelAutoScaleFactorX = 100.0f,
                ModelAutoScaleFactorY = 100.0f,
                ModelAutoScaleFactorZ = 100.0f,

                /* USER SETTINGS */
                TempExtruder = 260,
                SupportTempExtruder = 0,
                TempBed = 80,

                AutofanMinTime = 10f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 40f,
                FiltrationFanSpeed = 0f,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 30,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0274f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                SL_InnerContourFeed = 0.0274f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.35f,
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.1f,
                NozzleOffsetHole = 0.26f,

                VDB_InfillFeed = 0.042f,
                VDB_InfillSpeed = 3600,
                VDB_InfillIncrement = 0.59f,
                VDB_InfillOffset = 0.25f,
                VDB_InfillRotate = 45.0f,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = 0.042f,
                VDB_ContourSpeed = 3600,
                VDB_ContourOffset = 0.25f,

                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0429f,
                VDT_InfillSpeed = 2000,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.15f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0234f,
                VT_InfillSpeed = 2000,
                VT_InfillIncrement = 0.4f,
                VT_InfillOffset = 0.09f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,

                VT_Enlarge = 2f,

                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = 0.0279f,
                VB_InfillSpeed = 1800,
                VB_InfillIncrement = 0.56f,
                VB_InfillOffset = 0.0f,
                VB_InfillRotate = 75.0f,
                VB_InfillConnectors = true,

                VB_Enlarge = 2f,

                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.006f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0504f,
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0229f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.060f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0504f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.008f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0604f,

                IV_InfillFeed = 0.0379f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 0f,
                IV_InfillOffset = 0.22f,
                IV_InfillRotate = 45.0f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0f,

                EnableFirstLayer = true,
                FL_ContourFeed = 0.0379f,
                FL_ContourSpeed = 900,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.0322f,
                FL_InfillSpeed = 1200,
                FL_InfillIncrement = 0.48f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.0375f,
                FL_SupportFeed = 0.0372f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.2f,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0303f,
                FLNR_ContourSpeed = 900,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0257f,
                FLNR_InfillSpeed = 1200,
                FLNR_InfillIncrement = 0.48f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0223f,

                SB_Feed = 0.0199f,
                SB_Speed = 4800,
                SB_InfillIncrement = 3.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165.0f,

                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60f,
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.45f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.51f,

                SG_InfillFeed = 0.0347f,
                SG_InfillSpeed = 4800,
                SG_InfillIncrement = 0.7056f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75.0f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 2,

                SS_InfillFeed = 0.0298f,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = 0.51f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 30.0f,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0298f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,

                SS_Enlarge = 2f,
                SS_Flood = 0.8f,
                SS_Quantity = 3,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0298f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.51f,

                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,


                SBT_Enabled = false,

                EnableBridge = true,
                BR_MaxLength = 31f,
                BR_InfillFeed = 0.035f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.35f,
                BR_Offset = 0.297f,
                BR_Enlarge = 0.4752f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 1200,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 2400,

                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,
                RB_Speed = 900,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0f,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.27f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,
                R2_Feed = 0.07f,
                R2_Speed = 4200,
                R2_Quantity = 1,
                RG_Feed = 0.05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,
                RS_Feed = 0.034f,
                RS_Speed = 4800,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5f,
                RS_Quantity = 3,
                BRM_Feed = 0.05f,
                BRM_Speed = 3600,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 12000,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1f,
                R_BackSpeed = 4800,
                R_Forward = 1f,
                R_ForwardSpeed = 4800,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1f,
                R_ForwardSupportWasteTower = 0f,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,
                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,

                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0f,
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,

                SeamAvoidOverhangsShift = 0.085f,

                CutInfillPushContoursEnabled = false,



                /* EXTRUDER SETTINGS */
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
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0274f,
                ES_WasteTowerFeedSupport = 0.0274f,

                SliceThickness = 0.15f,
                NozzleDiameter = 0.4f,
            };
        }
    }

}
