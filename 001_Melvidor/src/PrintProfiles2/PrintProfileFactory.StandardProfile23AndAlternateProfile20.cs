/*
 * Builds two fixed print configurations as Melvidor.Configuration.Configuration objects. Each is
 * filled by a single object initializer made only of literal values. Neither method takes
 * arguments or touches shared state, so every call returns a new instance that a caller can change
 * without affecting the other profile or any later call. The two profiles set the same properties
 * to the same values with one exception: IV_InfillIncrement is 1.0 in the standard profile and 0
 * in the alternate one. Any property not named in an initializer keeps the value the Configuration
 * constructor gives it.
 */
namespace PrintProfiles2
{
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Returns a new standard profile on every call. Callers may edit the result freely because
        /// nothing is cached or shared between calls. The initializer groups values by prefix, but
        /// the grouping has no effect on the result. All values are constants, so the method cannot
        /// fail on bad input. It could only fail if the Configuration constructor or one of its
        /// setters throws. Its single difference from CreateAlternateProfile20 is
        /// IV_InfillIncrement = 1.0. When any other value here changes, the alternate profile must
        /// be edited by hand to keep the two in step.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardProfile23()
        {
            // The Configuration constructor runs first. The listed assignments then run in source
            // order and overwrite whatever the constructor set, and unlisted properties keep their
            // constructor values. Several literals are tied to each other. SL_InnerContourOffset
            // 0.44 is twice SL_ContourOffset 0.22, and ShrinkageCompensation repeats 0.22.
            // BR_Enlarge 0.4032 equals BR_Offset 0.252 × 1.6. R_Forward 0.84 is 0.04 more than
            // R_Back 0.8, and R_ForwardWasteTower repeats 0.84. SS_ContourOffsetOverhang is
            // written as (float)0.44, a compile-time conversion of a double constant, instead of
            // the 0.44f form used elsewhere.
            return new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,
                LayerMinTimeInfillSlow = 5,
                PolygonMinTimeContourSlow = 3.0f,
                PolygonContourSlowRatio = 1.25f,
                MinSpeedLimit = 300,
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0.0f,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,

                MinContoursSegmentLength = 0.3f,
                MinContoursSegmentFeedRatio = 1.05f,

                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,

                TempExtruder = 210,
                SupportTempExtruder = 0,
                TempBed = 30,

                AutofanMinTime = 10.0f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 20.0f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100.0f,
                FiltrationFanSpeed = 0.0f,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 40,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0568f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.0548f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.28f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.25f,

                NozzleOffsetHole = 0.26f,

                VDB_InfillFeed = 0.0768f,
                VDB_InfillSpeed = 2100,
                VDB_InfillIncrement = 0.53f,
                VDB_InfillOffset = 0.26f,
                VDB_InfillRotate = 45.0f,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0768f,
                VDB_ContourSpeed = 3000,
                VDB_ContourOffset = 0.34f,
                VDB_Enlarge = 2,

                VDT_InfillFeed = 0.0768f,
                VDT_InfillSpeed = 3000,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.1f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0479f,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = 0.4f,
                VT_InfillOffset = 0.0896f,
                VT_InfillRotate = 45.0f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = 0.0543f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.58f,
                VB_InfillOffset = 0.0f,
                VB_InfillRotate = 75.0f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.012f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.1067f,

                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,
                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0485f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.065f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0568f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.0097f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.1192f,

                IV_InfillFeed = 0.0718f,
                IV_InfillSpeed = 3200,
                IV_InfillIncrement = 1.0f,
                IV_InfillOffset = 0.2f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0f,


                EnableFirstLayer = true,
                FL_ContourFeed = 0.0678f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.44f,

                FL_InfillFeed = 0.0489f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.54f,
                FL_InfillOffset = 0f,

                FL_SecondLayerLower = 0.075f,

                FL_SupportFeed = 0.0618f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.15f,

                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0542f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.44f,

                FLNR_InfillFeed = 0.0391f,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = 0.54f,
                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed = 0.0371f,

                SB_Feed = 0.0369f,
                SB_Speed = 3600,
                SB_InfillIncrement = 3.0f,
                SB_InfillOffset = 0.50f,
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60f,
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.42f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 45f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.59f,

                SG_InfillFeed = 0.0918f,
                SG_InfillSpeed = 3600,
                SG_InfillIncrement = 0.96f,
                SG_InfillOffset = 0.20f,
                SG_InfillRotate = 75f,

                SG_EatSupportBase = 0.2f,

                SG_Quantity = 2,

                SS_InfillFeed = 0.0568f,
                SS_InfillSpeed = 1800,
                SS_InfillIncrement = 0.44f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 30f,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0568f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_ContourOffsetOverhang = (float)0.44,

                SS_Enlarge = 2,
                SS_Flood = 0.8f,
                SS_Quantity = 2,

                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0568f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.44f,

                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                
                SS_AntiWarpingRing_Enable = false,
                
                SBT_Enabled = false,

                EnableBridge = true,

                BR_MaxLength = 31.0f,

                BR_InfillFeed = 0.0548f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.39f,
                BR_Offset = 0.252f,
                BR_Enlarge = 0.4032f,
                BR_BridgeContourFeedRatio = 1.0f,
                BR_BridgeContourSpeed = 1200,
                BR_BridgeSmallFeedRatio = 1.0f,
                BR_BridgeSmallSpeed = 2400,

                EnableRaft = true,

                RaftBaseDoubleContour = true,

                RB_Feed = 0.25f,
                RB_Speed = 750,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0f,

                RB_RG_Enlarge = 9.0f,
                RB_Height = 0.26f,
                RB_CleaningLineLength = 60.0f,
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
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 3600,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 12000,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,

                R_Back = 0.8f,
                R_BackSpeed = 3600,
                R_Forward = 0.84f,
                R_ForwardSpeed = 3600,

                R_BackSupport = 0.0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0.0f,
                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 0.84f,
                R_ForwardSupportWasteTower = 0.0f,

                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,

                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.3f,
                ContourEntranceFeed = 0f,

                ContourExitLength = 0.3f,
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
                ES_WasteTowerSizeX = 40,
                ES_WasteTowerSizeY = 16,
                ES_WasteTowerCenterX = 275,
                ES_WasteTowerCenterY = 287,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0568f,
                ES_WasteTowerFeedSupport = 0.0568f,

                SliceThickness = 0.3f,
                NozzleDiameter = 0.4f,
            };
        }

        /// <summary>
        /// Returns a new alternate profile on every call, built the same way as
        /// CreateStandardProfile23 and with no state shared between the two methods. Every
        /// assignment matches the standard profile except IV_InfillIncrement, which is 0 here
        /// instead of 1.0. A caller choosing between the two factories therefore gets
        /// configurations that differ only in that one property. Any code reading
        /// IV_InfillIncrement from this profile must be able to handle a value of zero. Because the
        /// values are duplicated rather than derived from the standard profile, a change made to
        /// one method does not reach the other.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateProfile20()
        {
            // The constructor runs first. Then the listed assignments run in order and overwrite
            // constructor values, while unlisted properties stay as the constructor left them. The
            // same value relations hold as in the standard profile. For example,
            // SL_InnerContourOffset 0.44 is twice SL_ContourOffset 0.22, and BR_Enlarge 0.4032 is
            // BR_Offset 0.252 × 1.6. SliceThickness 0.3 and NozzleDiameter 0.4 are assigned last
            // and match the standard profile. SS_ContourOffsetOverhang is written here as the
            // literal 0.44f instead of a cast from double. The blank line before the closing brace
            // has no effect on the object built.
            return new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,
                LayerMinTimeInfillSlow = 5,
                PolygonMinTimeContourSlow = 3.0f,
                PolygonContourSlowRatio = 1.25f,
                MinSpeedLimit = 300,
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0.0f,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,

                MinContoursSegmentLength = 0.3f,
                MinContoursSegmentFeedRatio = 1.05f,

                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,

                TempExtruder = 210,
                SupportTempExtruder = 0,
                TempBed = 30,

                AutofanMinTime = 10.0f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 20.0f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100.0f,
                FiltrationFanSpeed = 0.0f,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 40,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0568f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,

                SL_InnerContourFeed = 0.0548f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.28f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.25f,

                NozzleOffsetHole = 0.26f,

                VDB_InfillFeed = 0.0768f,
                VDB_InfillSpeed = 2100,
                VDB_InfillIncrement = 0.53f,
                VDB_InfillOffset = 0.26f,
                VDB_InfillRotate = 45.0f,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0768f,
                VDB_ContourSpeed = 3000,
                VDB_ContourOffset = 0.34f,
                VDB_Enlarge = 2,

                VDT_InfillFeed = 0.0768f,
                VDT_InfillSpeed = 3000,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.1f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0479f,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = 0.4f,
                VT_InfillOffset = 0.0896f,
                VT_InfillRotate = 45.0f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = 0.0543f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.58f,
                VB_InfillOffset = 0.0f,
                VB_InfillRotate = 75.0f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.012f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.1067f,

                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,
                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0485f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.065f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0568f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.0097f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.1192f,

                IV_InfillFeed = 0.0718f,
                IV_InfillSpeed = 3200,
                IV_InfillIncrement = 0f,
                IV_InfillOffset = 0.2f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0f,


                EnableFirstLayer = true,
                FL_ContourFeed = 0.0678f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.44f,

                FL_InfillFeed = 0.0489f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.54f,
                FL_InfillOffset = 0f,

                FL_SecondLayerLower = 0.075f,

                FL_SupportFeed = 0.0618f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.15f,

                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0542f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.44f,

                FLNR_InfillFeed = 0.0391f,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = 0.54f,
                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed = 0.0371f,

                SB_Feed = 0.0369f,
                SB_Speed = 3600,
                SB_InfillIncrement = 3.0f,
                SB_InfillOffset = 0.50f,
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60f,
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.42f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 45f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.59f,

                SG_InfillFeed = 0.0918f,
                SG_InfillSpeed = 3600,
                SG_InfillIncrement = 0.96f,
                SG_InfillOffset = 0.20f,
                SG_InfillRotate = 75f,

                SG_EatSupportBase = 0.2f,

                SG_Quantity = 2,

                SS_InfillFeed = 0.0568f,
                SS_InfillSpeed = 1800,
                SS_InfillIncrement = 0.44f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 30f,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0568f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_ContourOffsetOverhang = 0.44f,

                SS_Enlarge = 2,
                SS_Flood = 0.8f,
                SS_Quantity = 2,

                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0568f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.44f,

                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                
                SS_AntiWarpingRing_Enable = false,
                
                SBT_Enabled = false,

                EnableBridge = true,

                BR_MaxLength = 31.0f,

                BR_InfillFeed = 0.0548f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.39f,
                BR_Offset = 0.252f,
                BR_Enlarge = 0.4032f,
                BR_BridgeContourFeedRatio = 1.0f,
                BR_BridgeContourSpeed = 1200,
                BR_BridgeSmallFeedRatio = 1.0f,
                BR_BridgeSmallSpeed = 2400,

                EnableRaft = true,

                RaftBaseDoubleContour = true,

                RB_Feed = 0.25f,
                RB_Speed = 750,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0f,

                RB_RG_Enlarge = 9.0f,
                RB_Height = 0.26f,
                RB_CleaningLineLength = 60.0f,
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
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 3600,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 12000,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,

                R_Back = 0.8f,
                R_BackSpeed = 3600,
                R_Forward = 0.84f,
                R_ForwardSpeed = 3600,

                R_BackSupport = 0.0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0.0f,
                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 0.84f,
                R_ForwardSupportWasteTower = 0.0f,

                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,

                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.3f,
                ContourEntranceFeed = 0f,

                ContourExitLength = 0.3f,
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
                ES_WasteTowerSizeX = 40,
                ES_WasteTowerSizeY = 16,
                ES_WasteTowerCenterX = 275,
                ES_WasteTowerCenterY = 287,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0568f,
                ES_WasteTowerFeedSupport = 0.0568f,

                SliceThickness = 0.3f,
                NozzleDiameter = 0.4f,

            };
        }
    }
}
