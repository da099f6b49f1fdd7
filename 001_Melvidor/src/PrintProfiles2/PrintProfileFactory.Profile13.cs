/*
 * Builds two fixed sets of print settings as Configuration objects for the partial
 * PrintProfileFactory class, with every value written as a literal in an object initializer. Both
 * methods are static, read no fields and share no state, so they can be called in any order and
 * any number of times. Each call constructs and returns a new Configuration, so a caller that
 * changes the result does not affect later calls or the other profile. The two lists are set out
 * in the same order and match value for value, except that IV_InfillIncrement is 1f in the
 * standard profile and 0f in the alternate one.
 */
using Melvidor.Configuration;


namespace PrintProfiles2
{
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Returns the standard variant of profile 13 by filling a newly constructed Configuration
        /// through an object initializer, with no branching, input or computation. Any property not
        /// named in the initializer keeps whatever value the Configuration constructor gives it, so
        /// removing a line here changes the result to that default rather than causing an error.
        /// The initializer assigns properties top to bottom in the listed order, so a setter that
        /// read another property would see only the lines above it. The alternate method below
        /// repeats this list, so a shared value changed here must also be changed there to keep
        /// IV_InfillIncrement as the only difference.
        /// </summary>
        public static Configuration CreateStandardProfile13()
        {
            // Float settings carry the f suffix and counts, speeds and temperatures are whole
            // numbers, matching each property's declared type; a float literal without f would be
            // a double and would not compile against a float property. Among the flags,
            // EnableFirstLayer, EnableFirstLayerNoRaft, EnableRaft, EnableBridge, VS_Enable and
            // R_LiftZEnable are set true, while SS_AntiWarpingRing_Enable, SBT_Enabled,
            // ES_CoolingTower and CutInfillPushContoursEnabled are set false. All five
            // ES_ExtruderNr properties are 0, and the support retraction values R_BackSupport,
            // R_BackSupportSpeed, R_ForwardSupport, R_ForwardSupportSpeed and
            // R_ForwardSupportWasteTower are all zero. R_Forward and R_ForwardWasteTower are 1.025
            // against an R_Back of 1, a 0.025 difference.
            return new Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,

                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.00625f,

                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 10,

                PolygonMinTimeContourSlow = 2.5f,

                PolygonContourSlowRatio = 0.75f,

                MinSpeedLimit = 300,

                ShiftToGenerateTop = 0.225f,

                ShiftToGenerateBottom = 0.060f,

                ShiftToGenerateBottomDef = 0.225f,

                AvoidHoles = 0f,

                AvoidHolesOffset = 0.30f,

                LinearAdvanceKFactorModel = 0.0f,

                LinearAdvanceKFactorSupport = 0.0f,

                MinContoursSegmentLength = 0.0f,

                MinContoursSegmentFeedRatio = 1f,

                ModelAutoScaleFactorX = 100f,

                ModelAutoScaleFactorY = 100f,

                ModelAutoScaleFactorZ = 100f,

                TempExtruder = 260,

                SupportTempExtruder = 0,

                TempBed = 80,

                AutofanMinTime = 10f,

                AutofanMinTimeSpeed = 100,

                AutofanMaxTime = 60.0f,

                AutofanMaxTimeSpeed = 0,

                AutofanFixedEnabled = true,

                AutofanFixedSpeed = 70.0f,

                FiltrationFanSpeed = 0f,

                VDB_FanSpeed = 0,

                VDT_FanSpeed = 100,

                VT_FanSpeed = 0,

                VB_FanSpeed = 100,

                FL_FanSpeed = 100,

                SG_SS_FanSpeed = 100,

                BR_FanSpeed = 100,

                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,

                SL_PrintContoursFromOutside = true,

                SL_ContourFeed = 0.0204f,

                SL_ContourSpeed = 1200,

                SL_ContourOffset = 0.165f,

                ShrinkageCompensation = 0.165f,

                SL_InnerContourFeed = 0.0204f,

                SL_InnerContourSpeed = 1200,

                SL_InnerContourOffset = 0.3300f,

                SL_OverhangingContourShift = 0.165f,

                SL_OverhangingContoursFeedRatio = 1.25f,

                SL_BottomContourShift = 0.66f,

                SL_BottomContourFeedRatio = 1.25f,

                NozzleOffsetHole = 0.225f,

                VDB_InfillFeed = 0.0223f,

                VDB_InfillSpeed = 2400,

                VDB_InfillIncrement = 0.312f,

                VDB_InfillOffset = 0.195f,

                VDB_InfillRotate = 45f,

                VDB_InfillConnectors = true,

                VDB_PrintContour = true,

                VDB_ContourFeed = 0.0223f,

                VDB_ContourSpeed = 2400,

                VDB_ContourOffset = 0.195f,

                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0223f,

                VDT_InfillSpeed = 2400,

                VDT_InfillIncrement = 0.312f,

                VDT_InfillOffset = 0.195f,

                VDT_InfillRotate = 45f,

                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0152f,

                VT_InfillSpeed = 2000,

                VT_InfillIncrement = 0.2678f,

                VT_InfillOffset = 0.0552f,

                VT_InfillRotate = 45f,

                VT_InfillConnectors = true,

                VT_Enlarge = 2f,

                VT_Quantity = 8,

                VT_SurfaceQuantity = 4,

                VT_InfillSmallMinWidth = 0.099f,

                VT_InfillSmallMinLength = 0.75f,

                VB_InfillFeed = 0.0242f,

                VB_InfillSpeed = 2400,

                VB_InfillIncrement = 0.44f,

                VB_InfillOffset = 0f,

                VB_InfillRotate = 75f,

                VB_InfillConnectors = true,

                VB_Enlarge = 2f,

                VB_Quantity = 4,

                VB_SurfaceQuantity = 1,

                VS_Enable = true,

                VS_MinSmallWidth = 0.0865f,

                VS_MinSmallFeed = 0.0047f,

                VS_MaxSmallWidth = 0.660f,

                VS_MaxSmallFeed = 0.0158f,

                VS_MinOneLineWidth = 0.225f,

                VS_MinSnakeLength = 0.45f,

                VS_Old_Increment = 0.3f,

                VS_Old_Offset = 0.135f,

                VS_Old_MinSegmentLength = 0.15f,

                VS_Old_Feed = 0.0072f,

                VBS_MinSmallWidth = 0.0865f,

                VBS_MinSmallFeed = 0.0055f,

                VBS_MaxSmallWidth = 0.660f,

                VBS_MaxSmallFeed = 0.0167f,

                VTS_MinSmallWidth = 0.0865f,

                VTS_MinSmallFeed = 0.0047f,

                VTS_MaxSmallWidth = 0.660f,

                VTS_MaxSmallFeed = 0.0317f,

                IV_InfillFeed = 0.0392f,

                IV_InfillSpeed = 3000,

                IV_InfillIncrement = 1f,

                IV_InfillOffset = 0.3f,

                IV_InfillRotate = 45f,

                IV_InfillConnectors = true,

                IV_InfillStartAdd = 0f,

                IV_InfillEndAdd = 0f,

                EnableFirstLayer = true,

                FL_ContourFeed = 0.0279f,

                FL_ContourSpeed = 1500,

                FL_InnerContourOffset = 0.33f,

                FL_InfillFeed = 0.0223f,

                FL_InfillSpeed = 1800,

                FL_InfillIncrement = 0.370f,

                FL_InfillOffset = 0f,

                FL_SecondLayerLower = 0.0375f,

                FL_SupportFeed = 0.0242f,

                FL_InfillIncrementSupportRatio = 1.5f,

                FL_ModelSpace = 0.12f,

                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0223f,

                FLNR_ContourSpeed = 1500,

                FLNR_InnerContourOffset = 0.33f,

                FLNR_InfillFeed = 0.0179f,

                FLNR_InfillSpeed = 1800,

                FLNR_InfillIncrement = 0.370f,

                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed = 0.0145f,

                SB_Feed = 0.0148f,

                SB_Speed = 2400,

                SB_InfillIncrement = 3f,

                SB_InfillOffset = 0.375f,

                SB_InfillRotate = 165f,

                SB_PyramidArea = 20f,

                SB_PyramidAngle = 60.0f,

                SB_HorizontalSpace = 0.45f,

                SB_HorizontalSpaceOverhang = 0.30f,

                SB_VerticalSpaceTop = 1,

                SB_VerticalSpaceBottom = 0,

                SB_DefaultAngle = 30f,

                SB_MinWidth = 0.8f,

                SB_MinArea = 1.0f,

                SB_MaxUnsupportedOverhangShift = 0.51f,

                SG_InfillFeed = 0.0317f,

                SG_InfillSpeed = 1500,

                SG_InfillIncrement = 0.648f,

                SG_InfillOffset = 0.15f,

                SG_InfillRotate = 75f,

                SG_EatSupportBase = 0.2f,

                SG_Quantity = 1,

                SS_InfillFeed = 0.0186f,

                SS_InfillSpeed = 2100,

                SS_InfillIncrement = 0.33f,

                SS_InfillOffset = 0f,

                SS_InfillRotate = 30f,

                SS_PrintContour = true,

                SS_ContourFeed = 0.0186f,

                SS_ContourSpeed = 2100,

                SS_ContourOffset = 0.15f,

                SS_ContourQuantity = 1,

                SS_Enlarge = 2f,

                SS_Flood = 0.6f,

                SS_Quantity = 4,

                SS_SmallMinFeed = 0.0075f,

                SS_SmallMaxFeed = 0.0186f,

                SS_SmallMinWidth = 0.124f,

                SS_SmallMaxWidth = 0.33f,

                SS_EatSupportBase = 0.15f,

                SS_EatSupportGrid = 0.15f,

                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                EnableBridge = true,

                BR_MaxLength = 31f,

                BR_InfillFeed = 0.0261f,

                BR_InfillSpeed = 2400,

                BR_InfillIncrement = 0.6f,

                BR_Offset = 0.225f,

                BR_Enlarge = 0.36f,

                BR_BridgeContourFeedRatio = 1f,

                BR_BridgeContourSpeed = 1200,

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

                RB_RaftDefaultHeight = 0.20f,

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

                R_JumpLiftZ = 0.0f,

                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.15f,

                ContourEntranceFeed = 0.0204f,

                ContourExitLength = 0.15f,

                ContourExitFeed = 0.0204f,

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

                ES_WasteTowerCenterX = 275f,

                ES_WasteTowerCenterY = 287f,

                ES_WasteTowerOffset = 0.33f,

                ES_WasteTowerSpeedModel = 2000,

                ES_WasteTowerSpeedSupport = 2000,

                ES_WasteTowerFeedModel = 0.0204f,

                ES_WasteTowerFeedSupport = 0.0204f,

                SliceThickness = 0.15f,

                NozzleDiameter = 0.3f

            };
        }


        /// <summary>
        /// Returns the alternate variant of profile 13, built the same way as the standard one: a
        /// new Configuration filled by an object initializer with the same properties in the same
        /// order. Comparing the two lists line by line, the only differing value is
        /// IV_InfillIncrement, which is 0f here and 1f in the standard profile. Because both lists
        /// are full literal copies rather than one profile derived from the other, any edit to a
        /// shared setting has to be made in both methods, or the two profiles will start to differ
        /// in more than that one property.
        /// </summary>
        public static Configuration CreateAlternateProfile13()
        {
            // Apart from IV_InfillIncrement = 0f, every assignment here matches the standard
            // profile: the same temperatures (TempExtruder 260, TempBed 80), the same
            // SliceThickness of 0.15 and NozzleDiameter of 0.3, the same raft, support, bridge and
            // retraction values, and the same waste tower size and center. The other IV_ settings
            // (feed 0.0392, speed 3000, offset 0.3, rotate 45, connectors on, start and end adds
            // 0) are also unchanged. This keeps the two profiles interchangeable except for that
            // one property.
            return new Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,

                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.00625f,

                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 10,

                PolygonMinTimeContourSlow = 2.5f,

                PolygonContourSlowRatio = 0.75f,

                MinSpeedLimit = 300,

                ShiftToGenerateTop = 0.225f,

                ShiftToGenerateBottom = 0.060f,

                ShiftToGenerateBottomDef = 0.225f,

                AvoidHoles = 0f,

                AvoidHolesOffset = 0.30f,

                LinearAdvanceKFactorModel = 0.0f,

                LinearAdvanceKFactorSupport = 0.0f,

                MinContoursSegmentLength = 0.0f,

                MinContoursSegmentFeedRatio = 1f,

                ModelAutoScaleFactorX = 100f,

                ModelAutoScaleFactorY = 100f,

                ModelAutoScaleFactorZ = 100f,

                TempExtruder = 260,

                SupportTempExtruder = 0,

                TempBed = 80,

                AutofanMinTime = 10f,

                AutofanMinTimeSpeed = 100,

                AutofanMaxTime = 60.0f,

                AutofanMaxTimeSpeed = 0,

                AutofanFixedEnabled = true,

                AutofanFixedSpeed = 70.0f,

                FiltrationFanSpeed = 0f,

                VDB_FanSpeed = 0,

                VDT_FanSpeed = 100,

                VT_FanSpeed = 0,

                VB_FanSpeed = 100,

                FL_FanSpeed = 100,

                SG_SS_FanSpeed = 100,

                BR_FanSpeed = 100,

                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,

                SL_PrintContoursFromOutside = true,

                SL_ContourFeed = 0.0204f,

                SL_ContourSpeed = 1200,

                SL_ContourOffset = 0.165f,

                ShrinkageCompensation = 0.165f,

                SL_InnerContourFeed = 0.0204f,

                SL_InnerContourSpeed = 1200,

                SL_InnerContourOffset = 0.3300f,

                SL_OverhangingContourShift = 0.165f,

                SL_OverhangingContoursFeedRatio = 1.25f,

                SL_BottomContourShift = 0.66f,

                SL_BottomContourFeedRatio = 1.25f,

                NozzleOffsetHole = 0.225f,

                VDB_InfillFeed = 0.0223f,

                VDB_InfillSpeed = 2400,

                VDB_InfillIncrement = 0.312f,

                VDB_InfillOffset = 0.195f,

                VDB_InfillRotate = 45f,

                VDB_InfillConnectors = true,

                VDB_PrintContour = true,

                VDB_ContourFeed = 0.0223f,

                VDB_ContourSpeed = 2400,

                VDB_ContourOffset = 0.195f,

                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0223f,

                VDT_InfillSpeed = 2400,

                VDT_InfillIncrement = 0.312f,

                VDT_InfillOffset = 0.195f,

                VDT_InfillRotate = 45f,

                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0152f,

                VT_InfillSpeed = 2000,

                VT_InfillIncrement = 0.2678f,

                VT_InfillOffset = 0.0552f,

                VT_InfillRotate = 45f,

                VT_InfillConnectors = true,

                VT_Enlarge = 2f,

                VT_Quantity = 8,

                VT_SurfaceQuantity = 4,

                VT_InfillSmallMinWidth = 0.099f,

                VT_InfillSmallMinLength = 0.75f,

                VB_InfillFeed = 0.0242f,

                VB_InfillSpeed = 2400,

                VB_InfillIncrement = 0.44f,

                VB_InfillOffset = 0f,

                VB_InfillRotate = 75f,

                VB_InfillConnectors = true,

                VB_Enlarge = 2f,

                VB_Quantity = 4,

                VB_SurfaceQuantity = 1,

                VS_Enable = true,

                VS_MinSmallWidth = 0.0865f,

                VS_MinSmallFeed = 0.0047f,

                VS_MaxSmallWidth = 0.660f,

                VS_MaxSmallFeed = 0.0158f,

                VS_MinOneLineWidth = 0.225f,

                VS_MinSnakeLength = 0.45f,

                VS_Old_Increment = 0.3f,

                VS_Old_Offset = 0.135f,

                VS_Old_MinSegmentLength = 0.15f,

                VS_Old_Feed = 0.0072f,

                VBS_MinSmallWidth = 0.0865f,

                VBS_MinSmallFeed = 0.0055f,

                VBS_MaxSmallWidth = 0.660f,

                VBS_MaxSmallFeed = 0.0167f,

                VTS_MinSmallWidth = 0.0865f,

                VTS_MinSmallFeed = 0.0047f,

                VTS_MaxSmallWidth = 0.660f,

                VTS_MaxSmallFeed = 0.0317f,

                IV_InfillFeed = 0.0392f,

                IV_InfillSpeed = 3000,

                IV_InfillIncrement = 0f,

                IV_InfillOffset = 0.3f,

                IV_InfillRotate = 45f,

                IV_InfillConnectors = true,

                IV_InfillStartAdd = 0f,

                IV_InfillEndAdd = 0f,

                EnableFirstLayer = true,

                FL_ContourFeed = 0.0279f,

                FL_ContourSpeed = 1500,

                FL_InnerContourOffset = 0.33f,

                FL_InfillFeed = 0.0223f,

                FL_InfillSpeed = 1800,

                FL_InfillIncrement = 0.370f,

                FL_InfillOffset = 0f,

                FL_SecondLayerLower = 0.0375f,

                FL_SupportFeed = 0.0242f,

                FL_InfillIncrementSupportRatio = 1.5f,

                FL_ModelSpace = 0.12f,

                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0223f,

                FLNR_ContourSpeed = 1500,

                FLNR_InnerContourOffset = 0.33f,

                FLNR_InfillFeed = 0.0179f,

                FLNR_InfillSpeed = 1800,

                FLNR_InfillIncrement = 0.370f,

                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed = 0.0145f,

                SB_Feed = 0.0148f,

                SB_Speed = 2400,

                SB_InfillIncrement = 3f,

                SB_InfillOffset = 0.375f,

                SB_InfillRotate = 165f,

                SB_PyramidArea = 20f,

                SB_PyramidAngle = 60.0f,

                SB_HorizontalSpace = 0.45f,

                SB_HorizontalSpaceOverhang = 0.30f,

                SB_VerticalSpaceTop = 1,

                SB_VerticalSpaceBottom = 0,

                SB_DefaultAngle = 30f,

                SB_MinWidth = 0.8f,

                SB_MinArea = 1.0f,

                SB_MaxUnsupportedOverhangShift = 0.51f,

                SG_InfillFeed = 0.0317f,

                SG_InfillSpeed = 1500,

                SG_InfillIncrement = 0.648f,

                SG_InfillOffset = 0.15f,

                SG_InfillRotate = 75f,

                SG_EatSupportBase = 0.2f,

                SG_Quantity = 1,

                SS_InfillFeed = 0.0186f,

                SS_InfillSpeed = 2100,

                SS_InfillIncrement = 0.33f,

                SS_InfillOffset = 0f,

                SS_InfillRotate = 30f,

                SS_PrintContour = true,

                SS_ContourFeed = 0.0186f,

                SS_ContourSpeed = 2100,

                SS_ContourOffset = 0.15f,

                SS_ContourQuantity = 1,

                SS_Enlarge = 2f,

                SS_Flood = 0.6f,

                SS_Quantity = 4,

                SS_SmallMinFeed = 0.0075f,

                SS_SmallMaxFeed = 0.0186f,

                SS_SmallMinWidth = 0.124f,

                SS_SmallMaxWidth = 0.33f,

                SS_EatSupportBase = 0.15f,

                SS_EatSupportGrid = 0.15f,

                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                EnableBridge = true,

                BR_MaxLength = 31f,

                BR_InfillFeed = 0.0261f,

                BR_InfillSpeed = 2400,

                BR_InfillIncrement = 0.6f,

                BR_Offset = 0.225f,

                BR_Enlarge = 0.36f,

                BR_BridgeContourFeedRatio = 1f,

                BR_BridgeContourSpeed = 1200,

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

                RB_RaftDefaultHeight = 0.20f,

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

                R_JumpLiftZ = 0.0f,

                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.15f,

                ContourEntranceFeed = 0.0204f,

                ContourExitLength = 0.15f,

                ContourExitFeed = 0.0204f,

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

                ES_WasteTowerCenterX = 275f,

                ES_WasteTowerCenterY = 287f,

                ES_WasteTowerOffset = 0.33f,

                ES_WasteTowerSpeedModel = 2000,

                ES_WasteTowerSpeedSupport = 2000,

                ES_WasteTowerFeedModel = 0.0204f,

                ES_WasteTowerFeedSupport = 0.0204f,

                SliceThickness = 0.15f,

                NozzleDiameter = 0.3f

            };
        }

    }
}
