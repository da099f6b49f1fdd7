/*
 * Supplies two fixed settings presets. Each static method builds a new Configuration with an
 * object initializer and returns it. Every value is a literal or a constant expression, so nothing
 * is read from input, shared between calls or dependent on call order. Both initializers assign
 * the same members with the same values except IV_InfillIncrement, which is 1 in the standard
 * preset and 0 in the alternate one. Members not named in an initializer keep whatever the
 * Configuration constructor gives them, so a member added to Configuration does not appear in
 * either preset by itself. A change meant for both presets has to be made in both initializers.
 */
using Melvidor.Configuration;

namespace PrintProfiles2
{
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Returns a new Configuration on every call, so a caller can change the result without
        /// affecting the object any other call returns. This preset sets IV_InfillIncrement to 1,
        /// which is the one value that separates it from CreateAlternatePreset.
        /// </summary>
        public static Configuration CreateStandardPreset()
        {
            // The Configuration constructor runs first, and then each listed member is assigned in
            // the order written. Literal notes: TempExtruder = 0xF0 is a hexadecimal literal for
            // 240, while every other number here is written in decimal. Values written as 000,
            // such as AutofanMaxTimeSpeed and VDB_FanSpeed, are plain zero, because C# has no
            // octal literals. The products are constant expressions folded in float arithmetic:
            // RB_Feed = 0.05f * 6 gives about 0.3, RS_Increment and BRM_Increment = 0.04f * 10
            // give about 0.4, and RS_InfillRotate = 0.01f * 1000 gives about 10, each within float
            // rounding.
            return new Configuration
            {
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

                LinearAdvanceKFactorModel = 0,
                LinearAdvanceKFactorSupport = 0,

                MinContoursSegmentLength = 0.3f,
                MinContoursSegmentFeedRatio = 1.25f,

                // Model settings
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,
                TempExtruder = 0xF0,
                SupportTempExtruder = 0,
                TempBed = 30,

                AutofanMinTime = 10f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60f,
                AutofanMaxTimeSpeed = 000,


                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 0,

                // Filtration Fan Settings
                FiltrationFanSpeed = 0f,

                // Fans Speed Settings
                VDB_FanSpeed = 000,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 000,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 000,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0279f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,

                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.0272f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.2f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.05f,

                NozzleOffsetHole = 0.25f,

                VDB_InfillFeed = 0.0429f,
                VDB_InfillSpeed = 2400,
                VDB_InfillIncrement = 0.57f,
                VDB_InfillOffset = 0.25f,
                VDB_InfillRotate = 45f,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,

                VDB_ContourFeed = 0.0429f,
                VDB_ContourSpeed = 3600,
                VDB_ContourOffset = 0.2f,
                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0429f,
                VDT_InfillSpeed = 2000,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.22f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,


                VT_InfillFeed = 0.0232f,
                VT_InfillSpeed = 2400,
                VT_InfillIncrement = 0.395f,
                VT_InfillOffset = 0.0808f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,

                VT_Enlarge = 2f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = 0.0242f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.52f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,

                VB_Enlarge = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,

                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.01f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0504f,
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0229f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.03f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0304f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.01f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0629f,

                IV_InfillFeed = 0.0379f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.24f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0.0f,
                IV_InfillEndAdd = 0.0f,




                EnableFirstLayer = true,
                FL_ContourFeed = 0.0319f,
                FL_ContourSpeed = 900,
                FL_InnerContourOffset = 0.44f,

                FL_InfillFeed = 0.0292f,
                FL_InfillSpeed = 900,
                FL_InfillIncrement = 0.5f,
                FL_InfillOffset = 0f,

                FL_SecondLayerLower = 0.0375f,
                FL_SupportFeed = 0.0337f,

                FL_InfillIncrementSupportRatio = 1.5f,

                FL_ModelSpace = 0.2f,
                EnableFirstLayerNoRaft = true,


                FLNR_ContourFeed = 0.0255f,
                FLNR_ContourSpeed = 900,
                FLNR_InnerContourOffset = 0.44f,

                FLNR_InfillFeed = 0.0233f,
                FLNR_InfillSpeed = 900,
                FLNR_InfillIncrement = 0.5f,
                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed = 0.0202f,



                SB_Feed = 0.0204f,
                SB_Speed = 3600,
                SB_InfillIncrement = 3f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165f,

                SB_PyramidArea = 20.0f,
                SB_PyramidAngle = 60.0f,

                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.45f,

                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,

                SB_DefaultAngle = 30.0f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f, // mm2
                SB_MaxUnsupportedOverhangShift = 0.51f, // mm

                SG_InfillFeed = 0.0454f,
                SG_InfillSpeed = 3600,
                SG_InfillIncrement = 0.912f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 2,

                SS_InfillFeed = 0.0247f,
                SS_InfillSpeed = 2100,
                SS_InfillIncrement = 0.428f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 30f,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0247f,
                SS_ContourSpeed = 2100,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2f,

                SS_Flood = 0.8f,
                SS_Quantity = 4,

                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0247f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.428f,

                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,




                EnableBridge = true,

                BR_MaxLength = 31.0f,

                BR_InfillFeed = 0.0359f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.32f,
                BR_Offset = 0.304f,
                BR_Enlarge = 0.4864f,


                BR_BridgeContourFeedRatio = 1.5f,
                BR_BridgeContourSpeed = 1200,

                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 600,


                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.05f * 6,
                RB_Speed = 900,
                RB_Increment = 4.0f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0.0f,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.28f,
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

                RS_Feed = 0.035f,
                RS_Speed = 4800,
                RS_Increment = 0.04f * 10,
                RS_InfillRotate = 0.01f * 1000,
                RS_Enlarge = 5f,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 3600,
                BRM_Increment = 0.04f * 10,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,



                R_IdleMoveSpeed = 12000,
                R_MinLength = 2.0f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1.8f,
                R_BackSpeed = 4800,
                R_Forward = 1.82f,
                R_ForwardSpeed = 4800,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.82f,
                R_ForwardSupportWasteTower = 0f,

                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,
                R_LiftZEnable = true,
                R_LiftZMinLength = 2.0f,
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
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0279f,
                ES_WasteTowerFeedSupport = 0.0279f,

                SliceThickness = 0.15f,
                NozzleDiameter = 0.4f
            };
        }

        /// <summary>
        /// Returns a new Configuration on every call, built independently of CreateStandardPreset:
        /// neither method calls the other or shares an instance with it. The result matches the
        /// standard preset member for member except IV_InfillIncrement, which is 0 here instead of
        /// 1. An edit to any other value therefore has to be repeated in both methods for the
        /// presets to stay identical apart from that member.
        /// </summary>
        public static Configuration CreateAlternatePreset()
        {
            // The initializer lists the same members in the same order as the standard preset.
            // IV_InfillIncrement = 0.0f is the only differing value. SG_InfillOffset and
            // ES_WasteTowerSizeX are written with an extra space but still assign 0.2 and 40, the
            // same as the standard preset. The constant products also match: RB_Feed is about 0.3,
            // RS_Increment and BRM_Increment are about 0.4, and RS_InfillRotate is about 10. The
            // values written as 000 are zero here as well, and 0xF0 is 240.
            return new Configuration
            {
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

                LinearAdvanceKFactorModel = 0,
                LinearAdvanceKFactorSupport = 0,

                MinContoursSegmentLength = 0.3f,
                MinContoursSegmentFeedRatio = 1.25f,

                // Model settings
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,
                TempExtruder = 0xF0,
                SupportTempExtruder = 0,
                TempBed = 30,

                AutofanMinTime = 10f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60f,
                AutofanMaxTimeSpeed = 000,


                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 0,

                // Filtration Fan Settings
                FiltrationFanSpeed = 0f,

                // Fans Speed Settings
                VDB_FanSpeed = 000,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 000,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 000,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0279f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,

                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.0272f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.2f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.05f,

                NozzleOffsetHole = 0.25f,

                VDB_InfillFeed = 0.0429f,
                VDB_InfillSpeed = 2400,
                VDB_InfillIncrement = 0.57f,
                VDB_InfillOffset = 0.25f,
                VDB_InfillRotate = 45f,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,

                VDB_ContourFeed = 0.0429f,
                VDB_ContourSpeed = 3600,
                VDB_ContourOffset = 0.2f,
                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0429f,
                VDT_InfillSpeed = 2000,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.22f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,


                VT_InfillFeed = 0.0232f,
                VT_InfillSpeed = 2400,
                VT_InfillIncrement = 0.395f,
                VT_InfillOffset = 0.0808f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,
                
                VT_Enlarge = 2f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = 0.0242f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.52f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,
                
                VB_Enlarge = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,

                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.01f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0504f,
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0229f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.03f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0304f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.01f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0629f,

                IV_InfillFeed = 0.0379f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 0.0f,
                IV_InfillOffset = 0.24f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0.0f,
                IV_InfillEndAdd = 0.0f,




                EnableFirstLayer = true,
                FL_ContourFeed = 0.0319f,
                FL_ContourSpeed = 900,
                FL_InnerContourOffset = 0.44f,

                FL_InfillFeed = 0.0292f,
                FL_InfillSpeed = 900,
                FL_InfillIncrement = 0.5f,
                FL_InfillOffset = 0f,

                FL_SecondLayerLower = 0.0375f,
                FL_SupportFeed = 0.0337f,

                FL_InfillIncrementSupportRatio = 1.5f,

                FL_ModelSpace = 0.2f,
                EnableFirstLayerNoRaft = true,


                FLNR_ContourFeed = 0.0255f,
                FLNR_ContourSpeed = 900,
                FLNR_InnerContourOffset = 0.44f,

                FLNR_InfillFeed = 0.0233f,
                FLNR_InfillSpeed = 900,
                FLNR_InfillIncrement = 0.5f,
                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed = 0.0202f,



                SB_Feed = 0.0204f,
                SB_Speed = 3600,
                SB_InfillIncrement = 3f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165f,

                SB_PyramidArea = 20.0f,
                SB_PyramidAngle = 60.0f,

                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.45f,

                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,

                SB_DefaultAngle = 30.0f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f, // mm2
                SB_MaxUnsupportedOverhangShift = 0.51f, // mm

                SG_InfillFeed = 0.0454f,
                SG_InfillSpeed = 3600,
                SG_InfillIncrement = 0.912f,
                SG_InfillOffset =  0.2f,
                SG_InfillRotate = 75f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 2,

                SS_InfillFeed = 0.0247f,
                SS_InfillSpeed = 2100,
                SS_InfillIncrement = 0.428f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 30f,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0247f,
                SS_ContourSpeed = 2100,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2f,

                SS_Flood = 0.8f,
                SS_Quantity = 4,

                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0247f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.428f,

                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,




                EnableBridge = true,

                BR_MaxLength = 31.0f,

                BR_InfillFeed = 0.0359f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.32f,
                BR_Offset = 0.304f,
                BR_Enlarge = 0.4864f,


                BR_BridgeContourFeedRatio = 1.5f,
                BR_BridgeContourSpeed = 1200,

                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 600,


                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.05f * 6,
                RB_Speed = 900,
                RB_Increment = 4.0f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0.0f,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.28f,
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

                RS_Feed = 0.035f,
                RS_Speed = 4800,
                RS_Increment = 0.04f * 10,
                RS_InfillRotate = 0.01f * 1000,
                RS_Enlarge = 5f,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 3600,
                BRM_Increment = 0.04f * 10,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,



                R_IdleMoveSpeed = 12000,
                R_MinLength = 2.0f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1.8f,
                R_BackSpeed = 4800,
                R_Forward = 1.82f,
                R_ForwardSpeed = 4800,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.82f,
                R_ForwardSupportWasteTower = 0f,

                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,
                R_LiftZEnable = true,
                R_LiftZMinLength = 2.0f,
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



                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,


                ES_CoolingTower = false,

                ES_WasteTowerSizeX =  40f,
                ES_WasteTowerSizeY = 16f,
                ES_WasteTowerCenterX = 275f,
                ES_WasteTowerCenterY = 287f,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0279f,
                ES_WasteTowerFeedSupport = 0.0279f,

                SliceThickness = 0.15f,
                NozzleDiameter = 0.4f
            };
        }
    }
}
