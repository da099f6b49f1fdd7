/*
 * Builds two complete, fixed configurations. Each static method creates a new Configuration with
 * an object initializer, assigns the same long list of literal settings (grouped by the section
 * comments inside), and returns it. Nothing is shared between calls and no call order is needed,
 * because every call builds a separate object from constants. The two methods differ in exactly
 * one assignment: IV_InfillIncrement is 1 in CreateDefaultProfile32 and 0 in
 * CreateAlternateProfile24. Every other value they assign is identical, down to the waste-tower
 * centre of 175 by 187.
 */
using Melvidor.Configuration;

namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Takes no input and cannot vary its output, so two calls give objects with equal values
        /// but no shared identity. It differs from CreateAlternateProfile24 only in its non-zero
        /// IV_InfillIncrement of 1. When adding a setting here, also add it to
        /// CreateAlternateProfile24, or the two profiles will silently diverge on that setting.
        /// </summary>
        public static Configuration CreateDefaultProfile32()
        {
            // The parameterless constructor runs first, and then each assignment below runs in the
            // order written. Any value listed here therefore replaces whatever default the
            // constructor or a field initializer set. Properties that are not listed keep those
            // defaults. Most values are literals with an f suffix, so they are float constants.
            // Entries such as 270, 60 or 4800 have no suffix, so they are integer literals that C#
            // converts to the property's numeric type.
            Configuration configuration = new Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3.0f,
                PolygonContourSlowRatio = 1f,
                MinSpeedLimit = 300,

                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.30f,

                AvoidHoles = 0,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactorModel = 0,
                LinearAdvanceKFactorSupport = 0,

                MinContoursSegmentLength = 0.35f,
                MinContoursSegmentFeedRatio = 1.14f,

                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,

                // FDM
                TempExtruder = 270,
                SupportTempExtruder = 0,
                TempBed = 60,

                // Autofan
                AutofanMinTime = 10f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100,

                FiltrationFanSpeed = 0f,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 0,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                // Slow Layer contour
                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0279f,
                SL_ContourSpeed = 1000,
                SL_ContourOffset = 0.22f,

                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.0274f,
                SL_InnerContourSpeed = 1000,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.3f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1f,

                NozzleOffsetHole = 0.26f,

                // Vertical Ditching Both
                VDB_InfillFeed = 0.0379f,
                VDB_InfillSpeed = 3600,
                VDB_InfillIncrement = 0.56f,
                VDB_InfillOffset = 0.20f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0379f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.20f,
                VDB_Enlarge = 2.0f,

                // Vertical Ditching Top
                VDT_InfillFeed = 0.0379f,
                VDT_InfillSpeed = 3500,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.15f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                // Vertical Top
                VT_InfillFeed = 0.0234f,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = 0.375f,
                VT_InfillOffset = 0.0816f,
                VT_InfillRotate = 45,
                VT_InfillConnectors = true,
                VT_Enlarge = 2.0f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                // Vertical Bottom
                VB_InfillFeed = 0.0297f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.46f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2.0f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,


                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.0098f,
                VS_MaxSmallWidth = 0.880f,
                VS_MaxSmallFeed = 0.0529f,
                VS_MinOneLineWidth = 0.30f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.024f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.047f,
                VBS_MaxSmallWidth = 0.880f,
                VBS_MaxSmallFeed = 0.0417f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.0098f,
                VTS_MaxSmallWidth = 0.880f,
                VTS_MaxSmallFeed = 0.0579f,

                // Internal Vertical
                IV_InfillFeed = 0.0379f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.22f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0.0f,
                IV_InfillEndAdd = 0f,

                // First Layer
                EnableFirstLayer = true,
                FL_ContourFeed = 0.0329f,
                FL_ContourSpeed = 900,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.0304f,
                FL_InfillSpeed = 1500,
                FL_InfillIncrement = 0.46f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.0375f,
                FL_SupportFeed = 0.0332f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.15f,

                // First Layer No Raft
                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0263f,
                FLNR_ContourSpeed = 900,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0243f,
                FLNR_InfillSpeed = 1500,
                FLNR_InfillIncrement = 0.46f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0199f,

                // Supported bottom
                SB_Feed = 0.0229f,
                SB_Speed = 4800,
                SB_InfillIncrement = 3.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60f,
                SB_HorizontalSpace = 0.60f,
                SB_HorizontalSpaceOverhang = 0.40f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.51f,

                // Supported bottom - supports
                SG_InfillFeed = 0.0354f,
                SG_InfillSpeed = 4800,
                SG_InfillIncrement = 0.72f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 2,

                // Supported Surface - Support
                SS_InfillFeed = 0.0297f,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = 0.508f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 30,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0297f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.20f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2.0f,
                SS_Flood = 0.8f,
                SS_Quantity = 2,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0297f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.508f,
                SS_EatSupportBase = 0.20f,
                SS_EatSupportGrid = 0.20f,

                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                // BRIDGE
                EnableBridge = true,
                BR_MaxLength = 31,
                BR_InfillFeed = 0.0357f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.34f,
                BR_Offset = 0.302f,
                BR_Enlarge = 0.4832f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 1000,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 2400,

                // Raft
                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.30f,
                RB_Speed = 900,
                RB_Increment = 4.0f,
                RB_Offsets = 1.30f,
                RB_InfillRotate = 0f,
                RB_RG_Enlarge = 9.0f,
                RB_Height = 0.25f,
                RB_CleaningLineLength = 60,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 4200,
                R2_Quantity = 1,
                RG_Feed = 0.05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,
                RS_Feed = 0.0345f,
                RS_Speed = 4800,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5,
                RS_Quantity = 3,
                BRM_Feed = 0.05f,
                BRM_Speed = 3600,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                // Retraction
                R_IdleMoveSpeed = 12000,
                R_MinLength = 2.0f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1.8f,
                R_BackSpeed = 4800,
                R_Forward = 1.8f,
                R_ForwardSpeed = 4800,
                R_BackSupport = 0.0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0.0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.8f,
                R_ForwardSupportWasteTower = 0f,
                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,
                R_ForwardIdle = 0,
                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,

                // Seam edge zigzag
                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.0f,
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,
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
                ES_WasteTowerCenterX = 175f, //55 + 120
                ES_WasteTowerCenterY = 187f, //5  + 182
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0279f,
                ES_WasteTowerFeedSupport = 0.0279f,

                SliceThickness = 0.15f,
                NozzleDiameter = 0.4f,
            };

            // The object is returned exactly as the initializer left it, with nothing derived or
            // checked afterwards. For example, a caller that sets SliceThickness from 0.15 to 0.2
            // on this result changes only that instance, and the next call still returns 0.15.
            return configuration;
        }

        /// <summary>
        /// Produces the same settings as CreateDefaultProfile32 except IV_InfillIncrement, which is
        /// 0 here instead of 1. Code that compares the two profiles or picks between them therefore
        /// affects only the IV_InfillIncrement setting. Any edit to a shared value must be repeated
        /// in both methods to keep that single difference true.
        /// </summary>
        public static Configuration CreateAlternateProfile24()
        {
            // Mirrors the initializer in CreateDefaultProfile32 entry for entry, with the same
            // constructor-then-assignment order. Apart from IV_InfillIncrement, every retraction
            // distance, feed, speed, quantity and offset matches, so both methods give the same
            // values for those settings. Examples are R_Back and R_Forward at 1.8, and
            // SliceThickness 0.15 with NozzleDiameter 0.4.
            Configuration configuration = new Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3.0f,
                PolygonContourSlowRatio = 1f,
                MinSpeedLimit = 300,

                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.30f,

                AvoidHoles = 0,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactorModel = 0,
                LinearAdvanceKFactorSupport = 0,

                MinContoursSegmentLength = 0.35f,
                MinContoursSegmentFeedRatio = 1.14f,

                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,

                // FDM
                TempExtruder = 270,
                SupportTempExtruder = 0,
                TempBed = 60,

                // Autofan
                AutofanMinTime = 10f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100,


                FiltrationFanSpeed = 0f,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 0,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                // Slow Layer contour
                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0279f,
                SL_ContourSpeed = 1000,
                SL_ContourOffset = 0.22f,

                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.0274f,
                SL_InnerContourSpeed = 1000,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.3f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1f,

                NozzleOffsetHole = 0.26f,

                // Vertical Ditching Both
                VDB_InfillFeed = 0.0379f,
                VDB_InfillSpeed = 3600,
                VDB_InfillIncrement = 0.56f,
                VDB_InfillOffset = 0.20f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0379f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.20f,
                VDB_Enlarge = 2.0f,

                // Vertical Ditching Top
                VDT_InfillFeed = 0.0379f,
                VDT_InfillSpeed = 3500,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.15f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                // Vertical Top
                VT_InfillFeed = 0.0234f,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = 0.375f,
                VT_InfillOffset = 0.0816f,
                VT_InfillRotate = 45,
                VT_InfillConnectors = true,
                VT_Enlarge = 2.0f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                // Vertical Bottom
                VB_InfillFeed = 0.0297f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.46f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2.0f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,


                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.0098f,
                VS_MaxSmallWidth = 0.880f,
                VS_MaxSmallFeed = 0.0529f,
                VS_MinOneLineWidth = 0.30f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.024f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.047f,
                VBS_MaxSmallWidth = 0.880f,
                VBS_MaxSmallFeed = 0.0417f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.0098f,
                VTS_MaxSmallWidth = 0.880f,
                VTS_MaxSmallFeed = 0.0579f,

                // Internal Vertical
                IV_InfillFeed = 0.0379f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 0f,
                IV_InfillOffset = 0.22f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0.0f,
                IV_InfillEndAdd = 0f,

                // First Layer
                EnableFirstLayer = true,
                FL_ContourFeed = 0.0329f,
                FL_ContourSpeed = 900,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.0304f,
                FL_InfillSpeed = 1500,
                FL_InfillIncrement = 0.46f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.0375f,
                FL_SupportFeed = 0.0332f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.15f,

                // First Layer No Raft
                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0263f,
                FLNR_ContourSpeed = 900,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0243f,
                FLNR_InfillSpeed = 1500,
                FLNR_InfillIncrement = 0.46f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0199f,

                // Supported bottom
                SB_Feed = 0.0229f,
                SB_Speed = 4800,
                SB_InfillIncrement = 3.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60f,
                SB_HorizontalSpace = 0.60f,
                SB_HorizontalSpaceOverhang = 0.40f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.51f,

                // Supported bottom - supports
                SG_InfillFeed = 0.0354f,
                SG_InfillSpeed = 4800,
                SG_InfillIncrement = 0.72f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 2,

                // Supported Surface - Support
                SS_InfillFeed = 0.0297f,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = 0.508f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 30,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0297f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.20f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2.0f,
                SS_Flood = 0.8f,
                SS_Quantity = 2,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0297f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.508f,
                SS_EatSupportBase = 0.20f,
                SS_EatSupportGrid = 0.20f,

                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                // BRIDGE
                EnableBridge = true,
                BR_MaxLength = 31,
                BR_InfillFeed = 0.0357f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.34f,
                BR_Offset = 0.302f,
                BR_Enlarge = 0.4832f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 1000,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 2400,

                // Raft
                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.30f,
                RB_Speed = 900,
                RB_Increment = 4.0f,
                RB_Offsets = 1.30f,
                RB_InfillRotate = 0f,
                RB_RG_Enlarge = 9.0f,
                RB_Height = 0.25f,
                RB_CleaningLineLength = 60,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 4200,
                R2_Quantity = 1,
                RG_Feed = 0.05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,
                RS_Feed = 0.0345f,
                RS_Speed = 4800,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5,
                RS_Quantity = 3,
                BRM_Feed = 0.05f,
                BRM_Speed = 3600,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                // Retraction
                R_IdleMoveSpeed = 12000,
                R_MinLength = 2.0f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1.8f,
                R_BackSpeed = 4800,
                R_Forward = 1.8f,
                R_ForwardSpeed = 4800,
                R_BackSupport = 0.0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0.0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.8f,
                R_ForwardSupportWasteTower = 0f,
                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,
                R_ForwardIdle = 0,
                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,

                // Seam edge zigzag
                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.0f,
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,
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
                ES_WasteTowerCenterX = 175f, //55 + 120
                ES_WasteTowerCenterY = 187f, //5  + 182
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0279f,
                ES_WasteTowerFeedSupport = 0.0279f,

                SliceThickness = 0.15f,
                NozzleDiameter = 0.4f,
            };

            // Like the other factory, this returns a new instance with no further adjustment.
            // Because the two factories never share an object, a caller can hold one result from
            // each and change either without affecting the other. For instance, setting
            // IV_InfillIncrement on this result to 1 makes it match the default profile's values
            // without changing that profile.
            return configuration;
        }
    }
}
