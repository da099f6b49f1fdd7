/*
 * Builds two complete print configurations as new Configuration objects, each filled entirely from
 * literal values in one object initializer and handed straight back to the caller. No state is
 * shared between the two factory methods or between calls, and neither method takes input or needs
 * to be called in any order. The two value sets are written out in full rather than derived from
 * each other, so a change meant for both has to be made twice. Apart from their names, the two
 * methods differ in a single assignment, IV_InfillIncrement.
 */
using Melvidor.Configuration;

namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns a new Configuration on every call, so a caller may change the returned object
        /// without affecting later calls or anything else that calls this method. The method has no
        /// parameters, branches or calculations; its whole result is the constant block below. It
        /// matches CreateAlternateProfile41 in every assigned value except IV_InfillIncrement,
        /// which is 1 here and 0 there. When one of the two blocks is edited, compare it with the
        /// other to see whether the difference between them should stay limited to that one
        /// property.
        /// </summary>
        public static Configuration CreateDefaultProfile5()
        {
            // The parameterless constructor runs first, and then each listed property is set in
            // the order written. Any property not listed keeps whatever value the Configuration
            // constructor or its initializers give it. Related numbers are separate literals, not
            // formulas, so changing one does not move the others. For example, SL_ContourOffset
            // and ShrinkageCompensation are both 0.22, SL_InnerContourOffset is 0.44 (2 × 0.22)
            // and SL_BottomContourShift is 0.88 (4 × 0.22). Literals without an f suffix, such as
            // 100 or 45, compile against either an integer or a floating property. Giving one of
            // them a fraction, such as 0.5, fails to compile if that property is an integer.
            Configuration configuration = new Configuration
            {

        InfillMinimalSegmentLength = 0.05f,
        InfillMinimalSnakeLength = 0.2f,
        SimplifyPolygonModel = 0.00625f,
        SimplifyPolygonSupport = 0.0625f,

        LayerMinTimeInfillSlow = 15,
        PolygonMinTimeContourSlow = 3f,
        PolygonContourSlowRatio = 0.8f,
        MinSpeedLimit = 300,


        ShiftToGenerateTop = 0.3f,
        ShiftToGenerateBottom = 0.08f,
        ShiftToGenerateBottomDef = 0.3f,
        AvoidHoles = 0f,
        AvoidHolesOffset = 0.4f,

        LinearAdvanceKFactorModel = 0.0f,
        LinearAdvanceKFactorSupport = 0.0f,

        MinContoursSegmentLength = 0.3f,
        MinContoursSegmentFeedRatio = 1.3f,



        ModelAutoScaleFactorX = 100,
        ModelAutoScaleFactorY = 100,
        ModelAutoScaleFactorZ = 100,

        TempExtruder = 290,
        SupportTempExtruder = 0,
        TempBed = 95,
        AutofanMinTime = 15,
        AutofanMinTimeSpeed = 100,

        AutofanMaxTime = 30,
        AutofanMaxTimeSpeed = 100,

        AutofanFixedEnabled = false,
        AutofanFixedSpeed = 0,

        FiltrationFanSpeed = 0,

        VDB_FanSpeed = 0,
        VDT_FanSpeed = 100,
        VT_FanSpeed = 100,
        VB_FanSpeed = 100,
        FL_FanSpeed = 100,
        SG_SS_FanSpeed = 100,
        BR_FanSpeed = 0,
        Raft_FanSpeed = 0,

        SL_ContourQuantity = 3,
        SL_PrintContoursFromOutside = true,
        SL_ContourFeed = 0.0498f,
        SL_ContourSpeed = 800,
        SL_ContourOffset = 0.22f,

        ShrinkageCompensation = 0.22f,
        SL_InnerContourFeed = 0.0498f,
        SL_InnerContourSpeed = 1000,
        SL_InnerContourOffset = 0.44f,

        SL_OverhangingContourShift = 0.22f,
        SL_OverhangingContoursFeedRatio = 1.3f,

        SL_BottomContourShift = 0.88f,
        SL_BottomContourFeedRatio = 1.1f,

        NozzleOffsetHole = 0.28f,


        VDB_InfillFeed = 0.0818f,
        VDB_InfillSpeed = 3000,
        VDB_InfillIncrement = 0.61f,
        VDB_InfillOffset = 0.30f,
        VDB_InfillRotate = 45.0f,
        VDB_InfillConnectors = true,

        VDB_PrintContour = true,
        VDB_ContourFeed = 0.0818f,
        VDB_ContourSpeed = 1800,
        VDB_ContourOffset = 0.26f,
        VDB_Enlarge = 2.0f,

        VDT_InfillFeed = 0.0818f,
        VDT_InfillSpeed = 3000,
        VDT_InfillIncrement = 0.8f,
        VDT_InfillOffset = 0.2f,
        VDT_InfillRotate = 45.0f,
        VDT_InfillConnectors = true,

        VT_InfillFeed = 0.0479f,
        VT_InfillSpeed = 2100,
        VT_InfillIncrement = 0.4f,
        VT_InfillOffset = 0.15f,
        VT_InfillRotate = 45.0f,
        VT_InfillConnectors = true,

        VT_Enlarge = 2.0f,
        VT_Quantity = 6,
        VT_SurfaceQuantity = 3,
        VT_InfillSmallMinWidth = 0.099f,
        VT_InfillSmallMinLength = 1,


        VB_InfillFeed = 0.0678f,
        VB_InfillSpeed = 800,
        VB_InfillIncrement = 0.675f,
        VB_InfillOffset = 0.0f,
        VB_InfillRotate = 75.0f,
        VB_InfillConnectors = true,

        VB_Enlarge = 2.0f,
        VB_Quantity = 4,
        VB_SurfaceQuantity = 1,

        VS_Enable = true,
        VS_MinSmallWidth = 0.099f,
        VS_MinSmallFeed = 0.016f,
        VS_MaxSmallWidth = 0.88f,
        VS_MaxSmallFeed = 0.0918f,

        VS_MinOneLineWidth = 0.3f,
        VS_MinSnakeLength = 0.6f,

        VS_Old_Increment = 0.4f,
        VS_Old_Offset = 0.18f,
        VS_Old_MinSegmentLength = 0.2f,
        VS_Old_Feed = 0.0417f,

        VBS_MinSmallWidth = 0.099f,
        VBS_MinSmallFeed = 0.035f,
        VBS_MaxSmallWidth = 0.88f,
        VBS_MaxSmallFeed = 0.0548f,

        VTS_MinSmallWidth = 0.099f,
        VTS_MinSmallFeed = 0.02f,
        VTS_MaxSmallWidth = 0.88f,
        VTS_MaxSmallFeed = 0.1017f,

        IV_InfillFeed = 0.0618f,
        IV_InfillSpeed = 6000,
        IV_InfillIncrement = 1f,
        IV_InfillOffset = 0.25f,
        IV_InfillRotate = 45,
        IV_InfillConnectors = true,
        IV_InfillStartAdd = 0.0f,
        IV_InfillEndAdd = 0.0f,

        //-------FIRST LAYER RAFT---------

        EnableFirstLayer = true,

        FL_ContourFeed = 0.0593f,
        FL_ContourSpeed = 1500,
        FL_InnerContourOffset = 0.4f,

        FL_InfillFeed = 0.0493f,
        FL_InfillSpeed = 1800,
        FL_InfillIncrement = 0.64f,
        FL_InfillOffset = 0.0f,

        FL_SecondLayerLower = 0.075f,

        FL_SupportFeed = 0.0608f,
        FL_InfillIncrementSupportRatio = 1.5f,

        FL_ModelSpace = 0.17f,

        //-------FIRST LAYER NO RAFT------

        EnableFirstLayerNoRaft = true,

        FLNR_ContourFeed = 0.0475f,
        FLNR_ContourSpeed = 1500,
        FLNR_InnerContourOffset = 0.4f,

        FLNR_InfillFeed = 0.0395f,
        FLNR_InfillSpeed = 1800,
        FLNR_InfillIncrement = 0.64f,
        FLNR_InfillOffset = 0.2f,

        FLNR_SupportFeed = 0.0365f,

        //-------Z-AXIS-BLOCK-AUTO--------

        SB_Feed = 0.0518f,
        SB_Speed = 4800,
        SB_InfillIncrement = 3.0f,
        SB_InfillOffset = 0.50f,
        SB_InfillRotate = 165.0f,

        SB_PyramidArea = 20,
        SB_PyramidAngle = 60,

        SB_HorizontalSpace = 0.6f,
        SB_HorizontalSpaceOverhang = 0.2f,

        SB_VerticalSpaceTop = 1,
        SB_VerticalSpaceBottom = 0,

        SB_DefaultAngle = 45.0f,

        SB_MinWidth = 0.8f,
        SB_MinArea = 1.0f,

        SB_MaxUnsupportedOverhangShift = 0.59f,


        //-------SUPPORT-GRID-------------
        SG_InfillFeed = 0.0918f,
        SG_InfillSpeed = 4200,
        SG_InfillIncrement = 0.96f,
        SG_InfillOffset = 0.20f,
        SG_InfillRotate = 75.0f,

        SG_EatSupportBase = 0.20f,

        SG_Quantity = 2,


        //-------SUPPORT-SURFACE----------
        SS_InfillFeed = 0.0618f,
        SS_InfillSpeed = 2100,
        SS_InfillIncrement = 0.46f,
        SS_InfillOffset = 0.0f,
        SS_InfillRotate = 30.0f,

        SS_PrintContour = true,
        SS_ContourFeed = 0.0618f,
        SS_ContourSpeed = 2100,
        SS_ContourOffset = 0.2f,
        SS_ContourQuantity = 1,
        SS_ContourOffsetOverhang = 0.44f,

        SS_Enlarge = 2.0f,
        SS_Flood = 0.8f,
        SS_Quantity = 2,

        SS_SmallMinFeed = 0.0100f,
        SS_SmallMaxFeed = 0.0618f,
        SS_SmallMinWidth = 0.149f,
        SS_SmallMaxWidth = 0.46f,

        SS_EatSupportBase = 0.20f,
        SS_EatSupportGrid = 0.20f,

        SS_AntiWarpingRing_Enable = false,

        SBT_Enabled              = false,

        //-------BRIDGE-------------------

        EnableBridge             = true,

        BR_MaxLength             = 31,
        BR_InfillFeed            = 0.0543f,
        BR_InfillSpeed           = 600,
        BR_InfillIncrement       = 0.39f,
        BR_Offset                = 0.25f,

        BR_Enlarge               = 0.4f,

        BR_BridgeContourFeedRatio= 1,
        BR_BridgeContourSpeed    = 600,

        BR_BridgeSmallFeedRatio  = 1,
        BR_BridgeSmallSpeed      = 4400,

        //-------RAFT---------------------

        EnableRaft               = true,
        RaftBaseDoubleContour    = true,

        RB_Feed                  = 0.3f,
        RB_Speed                 = 900,
        RB_Increment             = 3.0f,
        RB_Offsets               = 1.3f,
        RB_InfillRotate          = 0.0f,
        RB_RG_Enlarge            = 9.0f,
        RB_Height                = 0.4f,
        RB_CleaningLineLength    = 60.0f,
        RB_RaftDefaultHeight     = 0.20f,

        R2_Feed                  = 0.07f,
        R2_Speed                 = 4200,
        R2_Quantity              = 1,

        RG_Feed                  = 0.05f,
        RG_Speed                 = 3600,
        RG_Increment             = 1.0f,
        RG_InfillRotate          = 90.0f,
        RG_Quantity              = 2,

        RS_Feed                  = 0.034f,
        RS_Speed                 = 4800,
        RS_Increment             = 0.40f,
        RS_InfillRotate          = 10.0f,
        RS_Enlarge               = 5.0f,
        RS_Quantity              = 3,

        BRM_Feed                 = 0.05f,
        BRM_Speed                = 4800,
        BRM_Increment            = 0.40f,
        BRM_Offset               = 0.25f,
        BRM_Quantity             = 3,

        R_IdleMoveSpeed          = 12000,
        R_MinLength              = 2.0f,
        R_ForceRetractionOnLayerChange = true,

        R_Back                   = 1.0f,
        R_BackSpeed              = 2200,
        R_Forward                = 1.0f,
        R_ForwardSpeed           = 2200,
        R_BackSupport            = 0.0f,
        R_BackSupportSpeed       = 0,
        R_ForwardSupport         = 0.0f,
        R_ForwardSupportSpeed    = 0,
        R_ForwardWasteTower      = 1.0f,
        R_ForwardSupportWasteTower= 0.0f,

        R_LongJump               = 0.0f,
        R_LongJumpAdd            = 0.0f,
        R_ForwardIdle            = 0.0f,

        R_LiftZEnable            = true,
        R_LiftZMinLength         = 2.0f,
        R_LiftZHeight            = 0.2f,
        R_JumpLiftZ              = 0.0f,

        SeamZigZag               = 0.25f,

        ContourEntranceLength    = 0.3f,
        ContourEntranceFeed      = 0.0f,
        ContourExitLength        = 0.3f,
        ContourExitFeed          = 0.0f,

        CutContour               = 0.28f,
        CutContourStart          = 0.28f,
        CutContourSecond         = 0.08f,
        CutContourSecondStart    = 0.08f,
        CutContourSupport        = 0.28f,
        CutContourSupportStart   = 0.28f,

        SeamAvoidOverhangsShift  = 0.085f,

        CutInfillPushContoursEnabled = false,

            //-------NOZZLE-SELECTION---------

            ES_ExtruderNrModel                = 0,
            ES_ExtruderNrSupport              = 0,
            ES_ExtruderNrRaftLastGrid         = 0,
            ES_ExtruderNrRaftSurface          = 0,
            ES_ExtruderNrRaft                 = 0,

            ES_CoolingTower                   = false,
            ES_WasteTowerSizeX                = 40,
            ES_WasteTowerSizeY                = 16,
            ES_WasteTowerCenterX              = 175,
            ES_WasteTowerCenterY              = 187,
            ES_WasteTowerOffset               = 0.44f,
            ES_WasteTowerSpeedModel           = 2000,
            ES_WasteTowerSpeedSupport         = 2000,
            ES_WasteTowerFeedModel            = 0.0498f,
            ES_WasteTowerFeedSupport          = 0.0498f,

            SliceThickness             = 0.3f,  // mm

            NozzleDiameter 			= 0.4f,  // mm

            };
            // The object goes back fully set, with no validation or clamping of any value, so a
            // bad literal above reaches the caller unchanged. Zero-valued entries such as
            // SupportTempExtruder, the R_*Support retraction values and the extruder numbers are
            // passed on as plain zeros. What a zero means is decided by the code that reads the
            // configuration, not here.
            return configuration;
        }

        /// <summary>
        /// Like CreateDefaultProfile5, this creates a fresh Configuration on each call and takes no
        /// input, so callers never share an instance. The block repeats the default profile value
        /// for value except for IV_InfillIncrement, which is set to 0 here instead of 1. Every
        /// other IV_* entry matches: feed 0.0618, speed 6000, offset 0.25, rotate 45, connectors on
        /// and both add values 0. Shared settings such as temperatures, waste tower size and
        /// position, and retraction are duplicated literals. A change meant to apply to both
        /// profiles must therefore be copied into both initializers by hand.
        /// </summary>
        public static Configuration CreateAlternateProfile41()
        {
            // Assignments run top to bottom after the constructor, so if the same property were
            // listed twice, the later value would win without any warning. Some values here repeat
            // one another and are not linked. SL_ContourFeed, SL_InnerContourFeed and both
            // ES_WasteTowerFeed entries are all 0.0498. SS_InfillFeed, SS_ContourFeed,
            // SS_SmallMaxFeed and IV_InfillFeed are all 0.0618. Editing one of them leaves the
            // others as they are. The written alignment and spacing differ from the block above,
            // but this has no effect on the values.
            Configuration configuration = new Configuration
            {

        InfillMinimalSegmentLength               = 0.05f,
        InfillMinimalSnakeLength                 = 0.2f,
        SimplifyPolygonModel                     = 0.00625f,
        SimplifyPolygonSupport                   = 0.0625f,

        LayerMinTimeInfillSlow                   = 15,
        PolygonMinTimeContourSlow                = 3.0f,
        PolygonContourSlowRatio                  = 0.8f,
        MinSpeedLimit                            = 300,

            
        ShiftToGenerateTop                       = 0.3f,
        ShiftToGenerateBottom                    = 0.08f,
        ShiftToGenerateBottomDef                 = 0.3f,
        AvoidHoles                               = 0f,
        AvoidHolesOffset                         = 0.4f,

        LinearAdvanceKFactorModel                = 0.0f,
        LinearAdvanceKFactorSupport              = 0.0f,

        MinContoursSegmentLength                 = 0.3f,
        MinContoursSegmentFeedRatio              = 1.3f,

        ModelAutoScaleFactorX    = 100,
        ModelAutoScaleFactorY    = 100,
        ModelAutoScaleFactorZ    = 100,

        TempExtruder             = 290,
        SupportTempExtruder      = 0,
        TempBed                  = 95,
        AutofanMinTime           = 15,
        AutofanMinTimeSpeed      = 100,

        AutofanMaxTime           = 30,
        AutofanMaxTimeSpeed      = 100,

        AutofanFixedEnabled      = false,
        AutofanFixedSpeed        = 0,

        FiltrationFanSpeed               = 0,

        VDB_FanSpeed             = 0,
        VDT_FanSpeed             = 100,
        VT_FanSpeed              = 100,
        VB_FanSpeed              = 100,
        FL_FanSpeed              = 100,
        SG_SS_FanSpeed           = 100,
        BR_FanSpeed              = 0,         
        Raft_FanSpeed            = 0,         

        SL_ContourQuantity       = 3,
        SL_PrintContoursFromOutside = true,
        SL_ContourFeed           = 0.0498f,
        SL_ContourSpeed          = 800,
        SL_ContourOffset         = 0.22f,

        ShrinkageCompensation    = 0.22f,
        SL_InnerContourFeed      = 0.0498f,
        SL_InnerContourSpeed     = 1000,
        SL_InnerContourOffset    = 0.44f,

        SL_OverhangingContourShift            = 0.22f,
        SL_OverhangingContoursFeedRatio       = 1.3f,
        SL_BottomContourShift                 = 0.88f,
        SL_BottomContourFeedRatio             = 1.1f,

        NozzleOffsetHole         = 0.28f,

        VDB_InfillFeed           = 0.0818f,
        VDB_InfillSpeed          = 3000,
        VDB_InfillIncrement      = 0.61f,
        VDB_InfillOffset         = 0.30f,
        VDB_InfillRotate         = 45.0f,
        VDB_InfillConnectors     = true,

        VDB_PrintContour         = true,
        VDB_ContourFeed          = 0.0818f,
        VDB_ContourSpeed         = 1800,
        VDB_ContourOffset        = 0.26f,
        VDB_Enlarge              = 2.0f,

        VDT_InfillFeed           = 0.0818f,
        VDT_InfillSpeed          = 3000,
        VDT_InfillIncrement      = 0.8f,
        VDT_InfillOffset         = 0.2f,
        VDT_InfillRotate         = 45.0f,
        VDT_InfillConnectors     = true,

        VT_InfillFeed            = 0.0479f,
        VT_InfillSpeed           = 2100,
        VT_InfillIncrement       = 0.4f,
        VT_InfillOffset          = 0.15f,
        VT_InfillRotate          = 45.0f,
        VT_InfillConnectors      = true,

        VT_Enlarge               = 2.0f,
        VT_Quantity              = 6,
        VT_SurfaceQuantity       = 3,
        VT_InfillSmallMinWidth   = 0.099f,
        VT_InfillSmallMinLength  = 1,   

        VB_InfillFeed            = 0.0678f,
        VB_InfillSpeed           = 800,
        VB_InfillIncrement       = 0.675f,
        VB_InfillOffset          = 0.0f,
        VB_InfillRotate          = 75.0f,
        VB_InfillConnectors      = true,

        VB_Enlarge               = 2.0f,
        VB_Quantity              = 4,
        VB_SurfaceQuantity       = 1,

        VS_Enable                = true,
        VS_MinSmallWidth         = 0.099f,
        VS_MinSmallFeed          = 0.016f,
        VS_MaxSmallWidth         = 0.88f,
        VS_MaxSmallFeed          = 0.0918f,

        VS_MinOneLineWidth       = 0.3f,
        VS_MinSnakeLength        = 0.6f,

        VS_Old_Increment         = 0.4f,
        VS_Old_Offset            = 0.18f,
        VS_Old_MinSegmentLength  = 0.2f,
        VS_Old_Feed              = 0.0417f,

        VBS_MinSmallWidth        = 0.099f,
        VBS_MinSmallFeed         = 0.035f,
        VBS_MaxSmallWidth        = 0.88f,
        VBS_MaxSmallFeed         = 0.0548f,

        VTS_MinSmallWidth        = 0.099f,
        VTS_MinSmallFeed         = 0.02f,
        VTS_MaxSmallWidth        = 0.88f,
        VTS_MaxSmallFeed         = 0.1017f,

        IV_InfillFeed            = 0.0618f,
        IV_InfillSpeed           = 6000,
        IV_InfillIncrement       = 0f,
        IV_InfillOffset          = 0.25f,
        IV_InfillRotate          = 45,
        IV_InfillConnectors      = true,
        IV_InfillStartAdd        = 0.0f,
        IV_InfillEndAdd          = 0.0f,

        //-------FIRST LAYER RAFT---------

        EnableFirstLayer         = true,

        FL_ContourFeed           = 0.0593f,
        FL_ContourSpeed          = 1500,
        FL_InnerContourOffset    = 0.4f,

        FL_InfillFeed            = 0.0493f,
        FL_InfillSpeed           = 1800,
        FL_InfillIncrement       = 0.64f,
        FL_InfillOffset          = 0.0f,

        FL_SecondLayerLower      = 0.075f,

        FL_SupportFeed           = 0.0608f,
        FL_InfillIncrementSupportRatio = 1.5f,

        FL_ModelSpace            = 0.17f,

        //-------FIRST LAYER NO RAFT------

        EnableFirstLayerNoRaft   = true,

        FLNR_ContourFeed         = 0.0475f,
        FLNR_ContourSpeed        = 1500,
        FLNR_InnerContourOffset  = 0.4f,

        FLNR_InfillFeed          = 0.0395f,
        FLNR_InfillSpeed         = 1800,
        FLNR_InfillIncrement     = 0.64f,
        FLNR_InfillOffset        = 0.2f,

        FLNR_SupportFeed         = 0.0365f,

        //-------Z-AXIS-BLOCK-AUTO--------

        SB_Feed                  = 0.0518f,
        SB_Speed                 = 4800,
        SB_InfillIncrement       = 3.0f,
        SB_InfillOffset          = 0.50f,
        SB_InfillRotate          = 165.0f,

        SB_PyramidArea           = 20,  
        SB_PyramidAngle          = 60,  

        SB_HorizontalSpace       = 0.6f,
        SB_HorizontalSpaceOverhang = 0.2f,

        SB_VerticalSpaceTop      = 1,
        SB_VerticalSpaceBottom   = 0,

        SB_DefaultAngle          = 45.0f,

        SB_MinWidth              = 0.8f,
        SB_MinArea               = 1.0f,

        SB_MaxUnsupportedOverhangShift = 0.59f,

        //-------SUPPORT-GRID-------------
        SG_InfillFeed            = 0.0918f,
        SG_InfillSpeed           = 4200,
        SG_InfillIncrement       = 0.96f,
        SG_InfillOffset          = 0.20f,
        SG_InfillRotate          = 75.0f,

        SG_EatSupportBase        = 0.20f,

        SG_Quantity              = 2,

        //-------SUPPORT-SURFACE----------
        SS_InfillFeed            = 0.0618f,
        SS_InfillSpeed           = 2100,
        SS_InfillIncrement       = 0.46f,
        SS_InfillOffset          = 0.0f,
        SS_InfillRotate          = 30.0f,

        SS_PrintContour          = true,
        SS_ContourFeed           = 0.0618f,
        SS_ContourSpeed          = 2100,
        SS_ContourOffset         = 0.2f,
        SS_ContourQuantity       = 1,     
        SS_ContourOffsetOverhang = 0.44f,

        SS_Enlarge               = 2.0f,
        SS_Flood                 = 0.8f,

        SS_Quantity              = 2,

        SS_SmallMinFeed          = 0.0100f,
        SS_SmallMaxFeed          = 0.0618f,
        SS_SmallMinWidth         = 0.149f,
        SS_SmallMaxWidth         = 0.46f,

        SS_EatSupportBase        = 0.20f,
        SS_EatSupportGrid        = 0.20f,

        SS_AntiWarpingRing_Enable = false,

        SBT_Enabled              = false,

        //-------BRIDGE-------------------

        EnableBridge             = true,

        BR_MaxLength             = 31,
        BR_InfillFeed            = 0.0543f,
        BR_InfillSpeed           = 600,
        BR_InfillIncrement       = 0.39f,
        BR_Offset                = 0.25f,

        BR_Enlarge               = 0.4f,

        BR_BridgeContourFeedRatio= 1,
        BR_BridgeContourSpeed    = 600,

        BR_BridgeSmallFeedRatio  = 1,
        BR_BridgeSmallSpeed      = 4400,

        //-------RAFT---------------------

        EnableRaft              = true,
        RaftBaseDoubleContour   = true,

        RB_Feed                 = 0.3f,
        RB_Speed                = 900,
        RB_Increment            = 3.0f,
        RB_Offsets              = 1.3f,
        RB_InfillRotate         = 0.0f,
        RB_RG_Enlarge           = 9.0f,
        RB_Height               = 0.4f,
        RB_CleaningLineLength   = 60.0f,
        RB_RaftDefaultHeight    = 0.20f,   

        R2_Feed                 = 0.07f,
        R2_Speed                = 4200,
        R2_Quantity             = 1,   

        RG_Feed                 = 0.05f,
        RG_Speed                = 3600,
        RG_Increment            = 1.0f,
        RG_InfillRotate         = 90.0f,
        RG_Quantity             = 2,      

        RS_Feed                 = 0.034f,
        RS_Speed                = 4800,
        RS_Increment            = 0.40f,
        RS_InfillRotate         = 10.0f,
        RS_Enlarge              = 5.0f,
        RS_Quantity             = 3,   

        BRM_Feed                 = 0.05f,
        BRM_Speed                = 4800,
        BRM_Increment            = 0.40f,
        BRM_Offset               = 0.25f,
        BRM_Quantity             = 3,      

        R_IdleMoveSpeed          = 12000,
        R_MinLength              = 2.0f, 
        R_ForceRetractionOnLayerChange = true,

        R_Back                       = 1.0f,
        R_BackSpeed                  = 2200,
        R_Forward                    = 1.0f,
        R_ForwardSpeed               = 2200,
        R_BackSupport                = 0.0f,
        R_BackSupportSpeed           = 0,
        R_ForwardSupport             = 0.0f,
        R_ForwardSupportSpeed        = 0,
        R_ForwardWasteTower          = 1.0f,
        R_ForwardSupportWasteTower   = 0.0f,

        R_LongJump                   = 0.0f,
        R_LongJumpAdd                = 0.0f,
        R_ForwardIdle                = 0.0f,

        R_LiftZEnable                = true,
        R_LiftZMinLength             = 2.0f,
        R_LiftZHeight                = 0.2f,
        R_JumpLiftZ                  = 0.0f,

        SeamZigZag                                = 0.25f,

        ContourEntranceLength                     = 0.3f,
        ContourEntranceFeed                       = 0.0f,
        ContourExitLength                         = 0.3f,
        ContourExitFeed                           = 0.0f,

        CutContour                                = 0.28f,
        CutContourStart                           = 0.28f,
        CutContourSecond                          = 0.08f,
        CutContourSecondStart                     = 0.08f,
        CutContourSupport                         = 0.28f,
        CutContourSupportStart                    = 0.28f,

        SeamAvoidOverhangsShift    = 0.085f,

        CutInfillPushContoursEnabled = false,

            //-------NOZZLE-SELECTION---------

            ES_ExtruderNrModel                = 0,
            ES_ExtruderNrSupport              = 0,
            ES_ExtruderNrRaftLastGrid         = 0,
            ES_ExtruderNrRaftSurface          = 0,
            ES_ExtruderNrRaft                 = 0,

            ES_CoolingTower                   = false,
            ES_WasteTowerSizeX                = 40,
            ES_WasteTowerSizeY                = 16,
            ES_WasteTowerCenterX              = 175,
            ES_WasteTowerCenterY              = 187,
            ES_WasteTowerOffset               = 0.44f,
            ES_WasteTowerSpeedModel           = 2000,
            ES_WasteTowerSpeedSupport         = 2000,
            ES_WasteTowerFeedModel            = 0.0498f,
            ES_WasteTowerFeedSupport          = 0.0498f,

            SliceThickness             = 0.3f,  // mm

            NozzleDiameter 			= 0.4f,  // mm

            };
            // Hands back the newly built object with exactly the values assigned above. Nothing
            // checks that zero entries, such as IV_InfillIncrement, R_LongJump or
            // SupportTempExtruder, are acceptable to the code that later reads them.
            return configuration;
        }
    }
}
