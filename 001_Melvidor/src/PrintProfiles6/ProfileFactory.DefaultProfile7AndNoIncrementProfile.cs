/*
 * Builds two fixed sets of slicing and printing settings as static factory methods on the partial
 * ProfileFactory class. Each method creates a new Melvidor.Configuration.Configuration with an
 * object initializer and returns it. The methods take no parameters, share no state and need no
 * call order. The two initializers assign the same members the same values with one exception:
 * IV_InfillIncrement is 1f in CreateDefaultProfile7 and 0 in CreateNoIncrementProfile. Any member
 * not named in an initializer keeps the value the Configuration constructor and its defaults
 * leave.
 */
namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns a new Configuration on every call, so a caller can change the result without
        /// affecting later calls. Speeds are written as a factor times 60, and the product is what
        /// gets stored: SL_ContourSpeed 25 * 60 stores 1500, R_IdleMoveSpeed 200 * 60 stores 12000,
        /// and R_BackSupportSpeed 0 * 60 stays 0. CutContourSecond and CutContourSecondStart are
        /// 0.08f * 3, a float close to 0.24, while the other CutContour values stay at 0.08f.
        /// IV_InfillIncrement is 1f here.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultProfile7()
        {
            // CreateNoIncrementProfile repeats this list member by member. A change meant for both
            // profiles must therefore be made in both initializers. Comparing the two lists
            // confirms that IV_InfillIncrement is still the only setting that differs.
            return new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.009375f,
                SimplifyPolygonSupport = 0.09375f,

                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3,
                PolygonContourSlowRatio = 0.8f,
                MinSpeedLimit = 20 * 60,

                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,

                AvoidHoles = 0,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0,
                LinearAdvanceKFactorSupport = 0,
                MinContoursSegmentLength = 0.3f,
                MinContoursSegmentFeedRatio = 1.05f,

                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
            
                TempExtruder = 270,
                SupportTempExtruder = 0,
                TempBed = 100,
            
                AutofanMinTime = 10,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 70,

                FiltrationFanSpeed = 0,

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
                SL_ContourFeed = 0.0548f,
                SL_ContourSpeed = 25 * 60,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                SL_InnerContourFeed = 0.0528f,
                SL_InnerContourSpeed = 30 * 60,
                SL_InnerContourOffset = 0.44f,
                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.09f,
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.25f,

                NozzleOffsetHole = 0.28f,

                VDB_InfillFeed = 0.0828f,
                VDB_InfillSpeed = 80 * 60,
                VDB_InfillIncrement = 0.63f,
                VDB_InfillOffset = 0.4f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0828f,
                VDB_ContourSpeed = 60 * 60,
                VDB_ContourOffset = 0.2f,
                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0818f,
                VDT_InfillSpeed = 80 * 60,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.17f,
                VDT_InfillRotate = 45,
                VDT_InfillConnectors = true,
            
                VT_InfillFeed = 0.0469f,
                VT_InfillSpeed = 60 * 60,
                VT_InfillIncrement = 0.4f,
                VT_InfillOffset = 0.088f,
                VT_InfillRotate = 45,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 4,
                VT_SurfaceQuantity = 2,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = 0.0618f,
                VB_InfillSpeed = 40 * 60,
                VB_InfillIncrement = 0.7f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,

                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.017f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0918f,

                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0417f,
                //Parameters for small presets
                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.06f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0768f,
                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.01f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.1017f,

                IV_InfillFeed = 0.0718f,
                IV_InfillSpeed = 90 * 60,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.17f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0f,

                EnableFirstLayer = true,

                FL_ContourFeed = 0.0533f,
                FL_ContourSpeed = 35 * 60,
                FL_InnerContourOffset = 0.44f,

                FL_InfillFeed = 0.0508f,
                FL_InfillSpeed = 40 * 60,
                FL_InfillIncrement = 0.65f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.075f,
                FL_SupportFeed = 0.0469f,
                FL_InfillIncrementSupportRatio = 1.5f,

                FL_ModelSpace = 0.16f,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0427f,
                FLNR_ContourSpeed = 35 * 60,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0407f,
                FLNR_InfillSpeed = 40 * 60,
                FLNR_InfillIncrement = 0.65f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0281f,

                SB_Feed = 0.0359f,
                SB_Speed = 100 * 60,
                SB_InfillIncrement = 3.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165,
                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60,
                SB_HorizontalSpace = 0.7f,
                SB_HorizontalSpaceOverhang = 0.21f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 45f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.59f,

                SG_InfillFeed = 0.0653f,
                SG_InfillSpeed = 100 * 60,
                SG_InfillIncrement = 0.7056f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,

                SS_InfillFeed = 0.0518f,
                SS_InfillSpeed = 60 * 60,
                SS_InfillIncrement = 0.44f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 30,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0518f,
                SS_ContourSpeed = 60 * 60,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_ContourOffsetOverhang = 0.44f,
                SS_Enlarge = 2f,
                SS_Flood = 0.8f,
                SS_Quantity = 2,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0518f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.44f,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,
                SBT_Enabled = false,

                //********** bridges **********
                EnableBridge = true,
                BR_MaxLength = 31f,
                BR_InfillFeed = 0.0528f,
                BR_InfillSpeed = 10 * 60,
                BR_InfillIncrement = 0.38f,
                BR_Offset = 0.244f,
                BR_Enlarge = 0.3904f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 25 * 60,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 60 * 60,

                //********** raft **********
                EnableRaft = true,
                RaftBaseDoubleContour = true,

                RB_Feed = 0.3f,
                RB_Speed = 20 * 60,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 5f,
                RB_Height = 0.27f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 100 * 60,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 90 * 60,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 1,

                RS_Feed = 0.034f,
                RS_Speed = 100 * 60,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5f,
                RS_Quantity = 2,

                BRM_Feed = 0.05f,
                BRM_Speed = 80 * 60,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 2,

                //**********travel**********
                R_IdleMoveSpeed = 200 * 60,
                R_MinLength = 2f,

                R_ForceRetractionOnLayerChange = true,
                R_Back = 1f,
                R_BackSpeed = 40 * 60,
                R_Forward = 1.03f,
                R_ForwardSpeed = 40 * 60,

                R_BackSupport = 0f,
                R_BackSupportSpeed = 0 * 60,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0 * 60,

                R_ForwardWasteTower = 1.03f,
                R_ForwardSupportWasteTower = 0f,

                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 5f,
                R_LiftZHeight = 0.2f,

                R_JumpLiftZ = 0f,

                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.3f,
                ContourEntranceFeed = 0,
                ContourExitLength = 0.3f,
                ContourExitFeed = 0,

                CutContour = 0.08f,
                CutContourStart = 0.08f,
                CutContourSecond = 0.08f * 3,
                CutContourSecondStart = 0.08f * 3,
                CutContourSupport = 0.08f,
                CutContourSupportStart = 0.08f,
                SeamAvoidOverhangsShift = 0.085f,



                CutInfillPushContoursEnabled = false,

                //extruder setup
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
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0548f,
                ES_WasteTowerFeedSupport = 0.0548f,

                SliceThickness = 0.3f,
                NozzleDiameter = 0.4f
            };
        }

        /// <summary>
        /// Returns a new Configuration that matches CreateDefaultProfile7 in every assigned member
        /// except IV_InfillIncrement. That member is given the integer literal 0 here, converted
        /// implicitly to its type, instead of 1f. Every other IV_ value, including IV_InfillSpeed
        /// 90 * 60 = 5400 and IV_InfillOffset 0.17f, is the same as in the other profile.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateNoIncrementProfile()
        {
            // The values below are copied from CreateDefaultProfile7. For example,
            // SL_ContourQuantity is 3, SL_InnerContourOffset 0.44f is twice SL_ContourOffset
            // 0.22f, and every ES_ExtruderNr member is 0. A reader checking for the single
            // difference should look at the IV_ block, where IV_InfillIncrement = 0 replaces 1f.
            return new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.009375f,
                SimplifyPolygonSupport = 0.09375f,

                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3,
                PolygonContourSlowRatio = 0.8f,
                MinSpeedLimit = 20 * 60,

                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,

                AvoidHoles = 0,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0,
                LinearAdvanceKFactorSupport = 0,
                MinContoursSegmentLength = 0.3f,
                MinContoursSegmentFeedRatio = 1.05f,

                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,

                TempExtruder = 270,
                SupportTempExtruder = 0,
                TempBed = 100,

                AutofanMinTime = 10,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 70,

                FiltrationFanSpeed = 0,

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
                SL_ContourFeed = 0.0548f,
                SL_ContourSpeed = 25 * 60,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                SL_InnerContourFeed = 0.0528f,
                SL_InnerContourSpeed = 30 * 60,
                SL_InnerContourOffset = 0.44f,
                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.09f,
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.25f,

                NozzleOffsetHole = 0.28f,

                VDB_InfillFeed = 0.0828f,
                VDB_InfillSpeed = 80 * 60,
                VDB_InfillIncrement = 0.63f,
                VDB_InfillOffset = 0.4f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0828f,
                VDB_ContourSpeed = 60 * 60,
                VDB_ContourOffset = 0.2f,
                VDB_Enlarge = 2f,

                VDT_InfillFeed = 0.0818f,
                VDT_InfillSpeed = 80 * 60,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.17f,
                VDT_InfillRotate = 45,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0469f,
                VT_InfillSpeed = 60 * 60,
                VT_InfillIncrement = 0.4f,
                VT_InfillOffset = 0.088f,
                VT_InfillRotate = 45,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 4,
                VT_SurfaceQuantity = 2,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                VB_InfillFeed = 0.0618f,
                VB_InfillSpeed = 40 * 60,
                VB_InfillIncrement = 0.7f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,

                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.017f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0918f,

                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0417f,
                //Parameters for small presets
                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.06f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0768f,
                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.01f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.1017f,

                IV_InfillFeed = 0.0718f,
                IV_InfillSpeed = 90 * 60,
                IV_InfillIncrement = 0,
                IV_InfillOffset = 0.17f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0f,

                EnableFirstLayer = true,

                FL_ContourFeed = 0.0533f,
                FL_ContourSpeed = 35 * 60,
                FL_InnerContourOffset = 0.44f,

                FL_InfillFeed = 0.0508f,
                FL_InfillSpeed = 40 * 60,
                FL_InfillIncrement = 0.65f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.075f,
                FL_SupportFeed = 0.0469f,
                FL_InfillIncrementSupportRatio = 1.5f,

                FL_ModelSpace = 0.16f,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0427f,
                FLNR_ContourSpeed = 35 * 60,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0407f,
                FLNR_InfillSpeed = 40 * 60,
                FLNR_InfillIncrement = 0.65f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0281f,

                SB_Feed = 0.0359f,
                SB_Speed = 100 * 60,
                SB_InfillIncrement = 3.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165,
                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60,
                SB_HorizontalSpace = 0.7f,
                SB_HorizontalSpaceOverhang = 0.21f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 45f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.59f,

                SG_InfillFeed = 0.0653f,
                SG_InfillSpeed = 100 * 60,
                SG_InfillIncrement = 0.7056f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,

                SS_InfillFeed = 0.0518f,
                SS_InfillSpeed = 60 * 60,
                SS_InfillIncrement = 0.44f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 30,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0518f,
                SS_ContourSpeed = 60 * 60,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_ContourOffsetOverhang = 0.44f,
                SS_Enlarge = 2f,
                SS_Flood = 0.8f,
                SS_Quantity = 2,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0518f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.44f,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,
                SBT_Enabled = false,

                //********** bridges **********
                EnableBridge = true,
                BR_MaxLength = 31f,
                BR_InfillFeed = 0.0528f,
                BR_InfillSpeed = 10 * 60,
                BR_InfillIncrement = 0.38f,
                BR_Offset = 0.244f,
                BR_Enlarge = 0.3904f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 25 * 60,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 60 * 60,

                //********** raft **********
                EnableRaft = true,
                RaftBaseDoubleContour = true,

                RB_Feed = 0.3f,
                RB_Speed = 20 * 60,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 5f,
                RB_Height = 0.27f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 100 * 60,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 90 * 60,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 1,

                RS_Feed = 0.034f,
                RS_Speed = 100 * 60,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5f,
                RS_Quantity = 2,

                BRM_Feed = 0.05f,
                BRM_Speed = 80 * 60,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 2,

                //**********travel**********
                R_IdleMoveSpeed = 200 * 60,
                R_MinLength = 2f,

                R_ForceRetractionOnLayerChange = true,
                R_Back = 1f,
                R_BackSpeed = 40 * 60,
                R_Forward = 1.03f,
                R_ForwardSpeed = 40 * 60,

                R_BackSupport = 0f,
                R_BackSupportSpeed = 0 * 60,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0 * 60,

                R_ForwardWasteTower = 1.03f,
                R_ForwardSupportWasteTower = 0f,

                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 5f,
                R_LiftZHeight = 0.2f,

                R_JumpLiftZ = 0f,

                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.3f,
                ContourEntranceFeed = 0,
                ContourExitLength = 0.3f,
                ContourExitFeed = 0,

                CutContour = 0.08f,
                CutContourStart = 0.08f,
                CutContourSecond = 0.08f * 3,
                CutContourSecondStart = 0.08f * 3,
                CutContourSupport = 0.08f,
                CutContourSupportStart = 0.08f,
                SeamAvoidOverhangsShift = 0.085f,



                CutInfillPushContoursEnabled = false,

                //extruder setup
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
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0548f,
                ES_WasteTowerFeedSupport = 0.0548f,

                SliceThickness = 0.3f,
                NozzleDiameter = 0.4f
            };
        }
    }
}
