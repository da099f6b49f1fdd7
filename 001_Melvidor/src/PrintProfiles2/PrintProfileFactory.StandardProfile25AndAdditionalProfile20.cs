/*
 * Builds two fixed print profiles as new Configuration objects filled from literal values, one
 * profile per static factory method. Neither method reads arguments or shared state, so they can
 * be called in any order and any number of times. Each call returns a new object that the caller
 * may change without affecting objects returned by other calls. The two literal sets match entry
 * for entry except IV_InfillIncrement, which is 1 in the first profile and 0 in the second. Any
 * Configuration member not named in an initializer keeps whatever value the parameterless
 * constructor gives it.
 */
using Melvidor.Configuration;

namespace PrintProfiles2
{
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Nothing in this code shares values between the two profiles. A change meant for both
        /// must therefore be typed into both initializers, or the profiles will drift apart beyond
        /// their single intended difference. The method keeps no cache, so two calls return two
        /// distinct objects with equal contents.
        /// </summary>
        public static Configuration CreateStandardProfile25()
        {
            // The object initializer runs the parameterless constructor first, then assigns each
            // listed member in the order written: left to right, line by line. Naming the same
            // member twice in one initializer is a compile error in C#, which catches duplicated
            // keys when editing this long list. The literals are independent of one another. For
            // example, SL_InnerContourOffset 0.44 is twice SL_ContourOffset 0.22, and
            // ShrinkageCompensation also equals 0.22, yet changing any one of them leaves the
            // others as they are.
            return new Configuration()
            {
                InfillMinimalSegmentLength = 0.05f, InfillMinimalSnakeLength = 0.2f, SimplifyPolygonModel = 0.00625f, SimplifyPolygonSupport = 0.0625f, LayerMinTimeInfillSlow = 5,
        PolygonMinTimeContourSlow = 3f, PolygonContourSlowRatio = 1.25f, MinSpeedLimit = 300, ShiftToGenerateTop = 0.3f, ShiftToGenerateBottom = 0.08f, ShiftToGenerateBottomDef = 0.3f,
        AvoidHoles = 0f, AvoidHolesOffset = 0.4f, LinearAdvanceKFactorModel = 0f, LinearAdvanceKFactorSupport = 0f, MinContoursSegmentLength = 0.36f, MinContoursSegmentFeedRatio = 1.14f,
        ModelAutoScaleFactorX = 100f, ModelAutoScaleFactorY = 100f, ModelAutoScaleFactorZ = 100f, TempExtruder = 210, SupportTempExtruder = 0, TempBed = 30, AutofanMinTime = 10f,
        AutofanMinTimeSpeed = 100, AutofanMaxTime = 20f, AutofanMaxTimeSpeed = 0, AutofanFixedEnabled = true, AutofanFixedSpeed = 100f, FiltrationFanSpeed = 0f, VDB_FanSpeed = 0, VDT_FanSpeed = 100,
        VT_FanSpeed = 40, VB_FanSpeed = 100, FL_FanSpeed = 100, SG_SS_FanSpeed = 100, BR_FanSpeed = 100, Raft_FanSpeed = 0, SL_ContourQuantity = 3, SL_PrintContoursFromOutside = true,
        SL_ContourFeed = 0.0373f, SL_ContourSpeed = 1200, SL_ContourOffset = 0.22f, ShrinkageCompensation = 0.22f, SL_InnerContourFeed = 0.0373f, SL_InnerContourSpeed = 1200,
        SL_InnerContourOffset = 0.44f, SL_OverhangingContourShift = 0.22f, SL_OverhangingContoursFeedRatio = 1.3f, SL_BottomContourShift = 0.88f, SL_BottomContourFeedRatio = 1.25f, NozzleOffsetHole = 0.23f,
        VDB_InfillFeed = 0.053f, VDB_InfillSpeed = 2100, VDB_InfillIncrement = 0.575f, VDB_InfillOffset = 0f, VDB_InfillRotate = 45f, VDB_InfillConnectors = true, VDB_PrintContour = true,
        VDB_ContourFeed = 0.053f, VDB_ContourSpeed = 3000, VDB_ContourOffset = 0.34f, VDB_Enlarge = 2f, VDT_InfillFeed = 0.053f, VDT_InfillSpeed = 3000, VDT_InfillIncrement = 0.575f, VDT_InfillOffset = 0.22f,
        VDT_InfillRotate = 45f, VDT_InfillConnectors = true, VT_InfillFeed = 0.0294f, VT_InfillSpeed = 2100, VT_InfillIncrement = 0.3571f, VT_InfillOffset = 0.0792f, VT_InfillRotate = 45f, VT_InfillConnectors = true,
        VT_Enlarge = 2f, VT_Quantity = 7, VT_SurfaceQuantity = 4, VT_InfillSmallMinWidth = 0.099f, VT_InfillSmallMinLength = 1f, VB_InfillFeed = 0.038f, VB_InfillSpeed = 1200, VB_InfillIncrement = 0.52f,
        VB_InfillOffset = 0f, VB_InfillRotate = 75f, VB_InfillConnectors = true, VB_Enlarge = 2f, VB_Quantity = 4, VB_SurfaceQuantity = 1, VS_Enable = true, VS_MinSmallWidth = 0.099f, VS_MinSmallFeed = 0.0097f,
        VS_MaxSmallWidth = 0.88f, VS_MaxSmallFeed = 0.0862f, VS_MinOneLineWidth = 0.3f, VS_MinSnakeLength = 0.6f, VS_Old_Increment = 0.4f, VS_Old_Offset = 0.18f, VS_Old_MinSegmentLength = 0.2f,
        VS_Old_Feed = 0.0392f, VBS_MinSmallWidth = 0.099f, VBS_MinSmallFeed = 0.065f, VBS_MaxSmallWidth = 0.88f, VBS_MaxSmallFeed = 0.0596f, VTS_MinSmallWidth = 0.099f, VTS_MinSmallFeed = 0.0097f,
        VTS_MaxSmallWidth = 0.88f, VTS_MaxSmallFeed = 0.0946f, IV_InfillFeed = 0.0497f, IV_InfillSpeed = 4200, IV_InfillIncrement = 1f, IV_InfillOffset = 0.22f, IV_InfillRotate = 45f,
        IV_InfillConnectors = true, IV_InfillStartAdd = 0f, IV_InfillEndAdd = 0f, EnableFirstLayer = true, FL_ContourFeed = 0.043f, FL_ContourSpeed = 1500, FL_InnerContourOffset = 0.44f, FL_InfillFeed = 0.0347f,
        FL_InfillSpeed = 1800, FL_InfillIncrement = 0.47f, FL_InfillOffset = 0f, FL_SecondLayerLower = 0.05f, FL_SupportFeed = 0.043f, FL_InfillIncrementSupportRatio = 1.5f, FL_ModelSpace = 0.15f,
        EnableFirstLayerNoRaft = true, FLNR_ContourFeed = 0.0344f, FLNR_ContourSpeed = 1500, FLNR_InnerContourOffset = 0.44f, FLNR_InfillFeed = 0.0277f, FLNR_InfillSpeed = 1800, FLNR_InfillIncrement = 0.47f,
        FLNR_InfillOffset = 0.2f, FLNR_SupportFeed = 0.0258f, SB_Feed = 0.0264f, SB_Speed = 3600, SB_InfillIncrement = 3f, SB_InfillOffset = 0.5f, SB_InfillRotate = 165f, SB_PyramidArea = 20f, SB_PyramidAngle = 60f,
        SB_HorizontalSpace = 0.6f, SB_HorizontalSpaceOverhang = 0.45f, SB_VerticalSpaceTop = 1, SB_VerticalSpaceBottom = 0, SB_DefaultAngle = 30f, SB_MinWidth = 0.8f, SB_MinArea = 1f, SB_MaxUnsupportedOverhangShift = 0.69f,
        SG_InfillFeed = 0.0613f, SG_InfillSpeed = 4800, SG_InfillIncrement = 0.936f, SG_InfillOffset = 0.2f, SG_InfillRotate = 75f, SG_EatSupportBase = 0.2f, SG_Quantity = 2, SS_InfillFeed = 0.0347f,
        SS_InfillSpeed = 2400, SS_InfillIncrement = 0.46f, SS_InfillOffset = 0f, SS_InfillRotate = 30f, SS_PrintContour = true, SS_ContourFeed = 0.0347f, SS_ContourSpeed = 2400,
        SS_ContourOffset = 0.2f, SS_ContourQuantity = 1, SS_Enlarge = 2f, SS_Flood = 0.8f, SS_Quantity = 2, SS_SmallMinFeed = 0.01f, SS_SmallMaxFeed = 0.0347f, SS_SmallMinWidth = 0.149f,
        SS_SmallMaxWidth = 0.46f, SS_EatSupportBase = 0.2f, SS_EatSupportGrid = 0.2f, SS_AntiWarpingRing_Enable = false, SBT_Enabled = false, EnableBridge = true, BR_MaxLength = 31f, BR_InfillFeed = 0.0373f,
        BR_InfillSpeed = 600, BR_InfillIncrement = 0.34f, BR_Offset = 0.246f, BR_Enlarge = 0.3936f, BR_BridgeContourFeedRatio = 1f, BR_BridgeContourSpeed = 1200, BR_BridgeSmallFeedRatio = 1f,
        BR_BridgeSmallSpeed = 2400, EnableRaft = true, RaftBaseDoubleContour = true, RB_Feed = 0.25f, RB_Speed = 750, RB_Increment = 4f, RB_Offsets = 1.3f, RB_InfillRotate = 0f, RB_RG_Enlarge = 9f,
        RB_Height = 0.26f, RB_CleaningLineLength = 60f, RB_RaftDefaultHeight = 0.2f, R2_Feed = 0.07f, R2_Speed = 4200, R2_Quantity = 1, RG_Feed = 0.05f, RG_Speed = 3600, RG_Increment = 1f, RG_InfillRotate = 90f,
        RG_Quantity = 2, RS_Feed = 0.035f, RS_Speed = 4800, RS_Increment = 0.4f, RS_InfillRotate = 10f, RS_Enlarge = 5f, RS_Quantity = 3, BRM_Feed = 0.05f, BRM_Speed = 3600, BRM_Increment = 0.4f,
        BRM_Offset = 0.25f, BRM_Quantity = 3, R_IdleMoveSpeed = 12000, R_MinLength = 2f, R_ForceRetractionOnLayerChange = true, R_Back = 0.8f, R_BackSpeed = 3600, R_Forward = 0.8f,
        R_ForwardSpeed = 3600, R_BackSupport = 0f, R_BackSupportSpeed = 0, R_ForwardSupport = 0f, R_ForwardSupportSpeed = 0, R_ForwardWasteTower = 0.8f, R_ForwardSupportWasteTower = 0f, R_LongJump = 0f,
        R_LongJumpAdd = 0f, R_ForwardIdle = 0f, R_LiftZEnable = true, R_LiftZMinLength = 2f, R_LiftZHeight = 0.2f, R_JumpLiftZ = 0f, SeamZigZag = 0.25f, ContourEntranceLength = 0.4f, ContourEntranceFeed = 0f,
        ContourExitLength = 0.4f, ContourExitFeed = 0f, CutContour = 0.16f, CutContourStart = 0.16f, CutContourSecond = 0.08f, CutContourSecondStart = 0.08f, CutContourSupport = 0.16f, CutContourSupportStart = 0.16f,
        SeamAvoidOverhangsShift = 0.085f, CutInfillPushContoursEnabled = false, ES_ExtruderNrModel = 0, ES_ExtruderNrSupport = 0, ES_ExtruderNrRaftLastGrid = 0, ES_ExtruderNrRaftSurface = 0, ES_ExtruderNrRaft = 0,
        ES_CoolingTower = false, ES_WasteTowerSizeX = 40f, ES_WasteTowerSizeY = 16f, ES_WasteTowerCenterX = 275f, ES_WasteTowerCenterY = 287f, ES_WasteTowerOffset = 0.44f, ES_WasteTowerSpeedModel = 2000,
        ES_WasteTowerSpeedSupport = 2000, ES_WasteTowerFeedModel = 0.0373f, ES_WasteTowerFeedSupport = 0.0373f, SliceThickness = 0.2f, NozzleDiameter = 0.4f
            };
        }
        /// <summary>
        /// The second profile is built the same way. Its IV_InfillIncrement of 0 is assigned as is;
        /// this method neither checks nor adjusts it, so how a zero increment is treated is decided
        /// by whatever code later reads the Configuration. It takes no arguments, and each call
        /// builds a separate object.
        /// </summary>
        public static Configuration CreateAdditionalProfile20()
        {
            // The assignment rules from the first initializer apply here too. Values written as
            // plain integers, such as SB_VerticalSpaceTop = 1 or TempExtruder = 210, convert
            // implicitly if the member is float. A float literal like 1f assigned to an int member
            // would not compile. Literals with the f suffix are single precision: 0.0373f is
            // stored as the nearest float, not exactly, so comparing it with a double constant
            // such as 0.0373 will not give equality.
            return new Configuration()
            {
                InfillMinimalSegmentLength = 0.05f, InfillMinimalSnakeLength = 0.2f, SimplifyPolygonModel = 0.00625f, SimplifyPolygonSupport = 0.0625f, LayerMinTimeInfillSlow = 5,
        PolygonMinTimeContourSlow = 3f, PolygonContourSlowRatio = 1.25f, MinSpeedLimit = 300, ShiftToGenerateTop = 0.3f, ShiftToGenerateBottom = 0.08f, ShiftToGenerateBottomDef = 0.3f,
        AvoidHoles = 0f, AvoidHolesOffset = 0.4f, LinearAdvanceKFactorModel = 0f, LinearAdvanceKFactorSupport = 0f, MinContoursSegmentLength = 0.36f, MinContoursSegmentFeedRatio = 1.14f,
        ModelAutoScaleFactorX = 100f, ModelAutoScaleFactorY = 100f, ModelAutoScaleFactorZ = 100f, TempExtruder = 210, SupportTempExtruder = 0, TempBed = 30, AutofanMinTime = 10f,
        AutofanMinTimeSpeed = 100, AutofanMaxTime = 20f, AutofanMaxTimeSpeed = 0, AutofanFixedEnabled = true, AutofanFixedSpeed = 100f, FiltrationFanSpeed = 0f, VDB_FanSpeed = 0, VDT_FanSpeed = 100,
        VT_FanSpeed = 40, VB_FanSpeed = 100, FL_FanSpeed = 100, SG_SS_FanSpeed = 100, BR_FanSpeed = 100, Raft_FanSpeed = 0, SL_ContourQuantity = 3, SL_PrintContoursFromOutside = true,
        SL_ContourFeed = 0.0373f, SL_ContourSpeed = 1200, SL_ContourOffset = 0.22f, ShrinkageCompensation = 0.22f, SL_InnerContourFeed = 0.0373f, SL_InnerContourSpeed = 1200,
        SL_InnerContourOffset = 0.44f, SL_OverhangingContourShift = 0.22f, SL_OverhangingContoursFeedRatio = 1.3f, SL_BottomContourShift = 0.88f, SL_BottomContourFeedRatio = 1.25f,
        NozzleOffsetHole = 0.23f, VDB_InfillFeed = 0.053f, VDB_InfillSpeed = 2100, VDB_InfillIncrement = 0.575f, VDB_InfillOffset = 0f, VDB_InfillRotate = 45f, VDB_InfillConnectors = true,
        VDB_PrintContour = true, VDB_ContourFeed = 0.053f, VDB_ContourSpeed = 3000, VDB_ContourOffset = 0.34f, VDB_Enlarge = 2f, VDT_InfillFeed = 0.053f, VDT_InfillSpeed = 3000,
        VDT_InfillIncrement = 0.575f, VDT_InfillOffset = 0.22f, VDT_InfillRotate = 45f, VDT_InfillConnectors = true, VT_InfillFeed = 0.0294f, VT_InfillSpeed = 2100, VT_InfillIncrement = 0.3571f,
        VT_InfillOffset = 0.0792f, VT_InfillRotate = 45f, VT_InfillConnectors = true, VT_Enlarge = 2f, VT_Quantity = 7, VT_SurfaceQuantity = 4, VT_InfillSmallMinWidth = 0.099f, VT_InfillSmallMinLength = 1f,
        VB_InfillFeed = 0.038f, VB_InfillSpeed = 1200, VB_InfillIncrement = 0.52f, VB_InfillOffset = 0f, VB_InfillRotate = 75f, VB_InfillConnectors = true, VB_Enlarge = 2f, VB_Quantity = 4,
        VB_SurfaceQuantity = 1, VS_Enable = true, VS_MinSmallWidth = 0.099f, VS_MinSmallFeed = 0.0097f, VS_MaxSmallWidth = 0.88f, VS_MaxSmallFeed = 0.0862f, VS_MinOneLineWidth = 0.3f, VS_MinSnakeLength = 0.6f,
        VS_Old_Increment = 0.4f, VS_Old_Offset = 0.18f, VS_Old_MinSegmentLength = 0.2f, VS_Old_Feed = 0.0392f, VBS_MinSmallWidth = 0.099f, VBS_MinSmallFeed = 0.065f, VBS_MaxSmallWidth = 0.88f,
        VBS_MaxSmallFeed = 0.0596f, VTS_MinSmallWidth = 0.099f, VTS_MinSmallFeed = 0.0097f, VTS_MaxSmallWidth = 0.88f, VTS_MaxSmallFeed = 0.0946f, IV_InfillFeed = 0.0497f, IV_InfillSpeed = 4200,
        IV_InfillIncrement = 0f, IV_InfillOffset = 0.22f, IV_InfillRotate = 45f, IV_InfillConnectors = true, IV_InfillStartAdd = 0f, IV_InfillEndAdd = 0f, EnableFirstLayer = true,
        FL_ContourFeed = 0.043f, FL_ContourSpeed = 1500, FL_InnerContourOffset = 0.44f, FL_InfillFeed = 0.0347f, FL_InfillSpeed = 1800, FL_InfillIncrement = 0.47f, FL_InfillOffset = 0f,
        FL_SecondLayerLower = 0.05f, FL_SupportFeed = 0.043f, FL_InfillIncrementSupportRatio = 1.5f, FL_ModelSpace = 0.15f, EnableFirstLayerNoRaft = true, FLNR_ContourFeed = 0.0344f,
        FLNR_ContourSpeed = 1500, FLNR_InnerContourOffset = 0.44f, FLNR_InfillFeed = 0.0277f, FLNR_InfillSpeed = 1800, FLNR_InfillIncrement = 0.47f, FLNR_InfillOffset = 0.2f,
        FLNR_SupportFeed = 0.0258f, SB_Feed = 0.0264f, SB_Speed = 3600, SB_InfillIncrement = 3f, SB_InfillOffset = 0.5f, SB_InfillRotate = 165f, SB_PyramidArea = 20f, SB_PyramidAngle = 60f,
        SB_HorizontalSpace = 0.6f, SB_HorizontalSpaceOverhang = 0.45f, SB_VerticalSpaceTop = 1, SB_VerticalSpaceBottom = 0, SB_DefaultAngle = 30f, SB_MinWidth = 0.8f, SB_MinArea = 1f,
        SB_MaxUnsupportedOverhangShift = 0.69f, SG_InfillFeed = 0.0613f, SG_InfillSpeed = 4800, SG_InfillIncrement = 0.936f, SG_InfillOffset = 0.2f, SG_InfillRotate = 75f, SG_EatSupportBase = 0.2f,
        SG_Quantity = 2, SS_InfillFeed = 0.0347f, SS_InfillSpeed = 2400, SS_InfillIncrement = 0.46f, SS_InfillOffset = 0f, SS_InfillRotate = 30f, SS_PrintContour = true, SS_ContourFeed = 0.0347f,
        SS_ContourSpeed = 2400, SS_ContourOffset = 0.2f, SS_ContourQuantity = 1, SS_Enlarge = 2f, SS_Flood = 0.8f, SS_Quantity = 2, SS_SmallMinFeed = 0.01f, SS_SmallMaxFeed = 0.0347f,
        SS_SmallMinWidth = 0.149f, SS_SmallMaxWidth = 0.46f, SS_EatSupportBase = 0.2f, SS_EatSupportGrid = 0.2f, SS_AntiWarpingRing_Enable = false, SBT_Enabled = false, EnableBridge = true,
        BR_MaxLength = 31f, BR_InfillFeed = 0.0373f, BR_InfillSpeed = 600, BR_InfillIncrement = 0.34f, BR_Offset = 0.246f, BR_Enlarge = 0.3936f, BR_BridgeContourFeedRatio = 1f, BR_BridgeContourSpeed = 1200,
        BR_BridgeSmallFeedRatio = 1f, BR_BridgeSmallSpeed = 2400, EnableRaft = true, RaftBaseDoubleContour = true, RB_Feed = 0.25f, RB_Speed = 750, RB_Increment = 4f, RB_Offsets = 1.3f, RB_InfillRotate = 0f,
        RB_RG_Enlarge = 9f, RB_Height = 0.26f, RB_CleaningLineLength = 60f, RB_RaftDefaultHeight = 0.2f, R2_Feed = 0.07f, R2_Speed = 4200, R2_Quantity = 1, RG_Feed = 0.05f, RG_Speed = 3600, RG_Increment = 1f,
        RG_InfillRotate = 90f, RG_Quantity = 2, RS_Feed = 0.035f, RS_Speed = 4800, RS_Increment = 0.4f, RS_InfillRotate = 10f, RS_Enlarge = 5f, RS_Quantity = 3, BRM_Feed = 0.05f, BRM_Speed = 3600,
        BRM_Increment = 0.4f, BRM_Offset = 0.25f, BRM_Quantity = 3, R_IdleMoveSpeed = 12000, R_MinLength = 2f, R_ForceRetractionOnLayerChange = true, R_Back = 0.8f, R_BackSpeed = 3600, R_Forward = 0.8f,
        R_ForwardSpeed = 3600, R_BackSupport = 0f, R_BackSupportSpeed = 0, R_ForwardSupport = 0f, R_ForwardSupportSpeed = 0, R_ForwardWasteTower = 0.8f, R_ForwardSupportWasteTower = 0f, R_LongJump = 0f,
        R_LongJumpAdd = 0f, R_ForwardIdle = 0f, R_LiftZEnable = true, R_LiftZMinLength = 2f, R_LiftZHeight = 0.2f, R_JumpLiftZ = 0f, SeamZigZag = 0.25f, ContourEntranceLength = 0.4f, ContourEntranceFeed = 0f,
        ContourExitLength = 0.4f, ContourExitFeed = 0f, CutContour = 0.16f, CutContourStart = 0.16f, CutContourSecond = 0.08f, CutContourSecondStart = 0.08f, CutContourSupport = 0.16f, CutContourSupportStart = 0.16f,
        SeamAvoidOverhangsShift = 0.085f, CutInfillPushContoursEnabled = false, ES_ExtruderNrModel = 0, ES_ExtruderNrSupport = 0, ES_ExtruderNrRaftLastGrid = 0, ES_ExtruderNrRaftSurface = 0,
        ES_ExtruderNrRaft = 0, ES_CoolingTower = false, ES_WasteTowerSizeX = 40f, ES_WasteTowerSizeY = 16f, ES_WasteTowerCenterX = 275f, ES_WasteTowerCenterY = 287f, ES_WasteTowerOffset = 0.44f,
        ES_WasteTowerSpeedModel = 2000, ES_WasteTowerSpeedSupport = 2000, ES_WasteTowerFeedModel = 0.0373f, ES_WasteTowerFeedSupport = 0.0373f, SliceThickness = 0.2f, NozzleDiameter = 0.4f
            };
        }
    }
}
