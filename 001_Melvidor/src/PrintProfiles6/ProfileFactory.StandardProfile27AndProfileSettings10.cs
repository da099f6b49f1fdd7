/*
 * Builds two complete slicer configurations as static factory methods on the partial
 * ProfileFactory class. Each method constructs a fresh Configuration and fills it through a single
 * object initializer. The methods share no state and need no call order, and a call never hands
 * back an instance that an earlier call returned. Both lists set the same values for a 0.4 nozzle
 * at a 0.15 slice thickness, with first layer, raft, bridges and supports enabled. The one
 * exception is IV_InfillIncrement, which is 1 in CreateStandardProfile27 and 0 in
 * CreateProfileSettings10.
 */
using Melvidor.Configuration;

namespace PrintProfiles6;

public partial class ProfileFactory
{
    /// <summary>
    /// Builds the full standard profile: a 0.4 nozzle at a 0.15 slice thickness, with raft, first
    /// layer, bridges and supports all enabled. Every value is set explicitly here, so this method
    /// does not rely on any defaults in Configuration. Each call returns a new instance, so a
    /// caller can change its copy without affecting profiles built later. The only difference from
    /// CreateProfileSettings10 is IV_InfillIncrement, which is 1 here. If
    /// any other value changes here, make the same change there, or the two profiles will differ in
    /// more than the inner infill increment.
    /// </summary>
    public static Melvidor.Configuration.Configuration CreateStandardProfile27()
    {
        // The object initializer runs after the parameterless constructor, so a property listed
        // here overwrites whatever the constructor set, and a property left out keeps the
        // constructor's value. Several numbers are written as literal multiples of others, and
        // nothing derives one from another. SL_InnerContourOffset 0.44 is twice SL_ContourOffset
        // 0.22, and FL_InnerContourOffset, FLNR_InnerContourOffset and ES_WasteTowerOffset repeat
        // that 0.44. SimplifyPolygonSupport 0.09375 is ten times SimplifyPolygonModel 0.009375.
        // Editing one of these leaves its partner at the old number, and the same literal must
        // also be edited in CreateProfileSettings10.
        return new Melvidor.Configuration.Configuration()
        {
            InfillMinimalSegmentLength = 0.05f,
            InfillMinimalSnakeLength = 0.2f,
            SimplifyPolygonModel = 0.009375f,
            SimplifyPolygonSupport = 0.09375f,
            LayerMinTimeInfillSlow = 10,
            PolygonMinTimeContourSlow = 3f,
            PolygonContourSlowRatio = 0.8f,
            MinSpeedLimit = 1200,
            ShiftToGenerateTop = 0.3f,
            ShiftToGenerateBottom = 0.08f,
            ShiftToGenerateBottomDef = 0.3f,
            AvoidHoles = 0,
            AvoidHolesOffset = 0.4f,
            LinearAdvanceKFactorModel = 0,
            LinearAdvanceKFactorSupport = 0,
            MinContoursSegmentLength = 0.3f,
            MinContoursSegmentFeedRatio = 1.2f,
            ModelAutoScaleFactorX = 100f,
            ModelAutoScaleFactorY = 100f,
            ModelAutoScaleFactorZ = 100f,

            TempExtruder = 250,
            SupportTempExtruder = 0,
            TempBed = 80,

            AutofanMinTime = 15,
            AutofanMinTimeSpeed = 50,
            AutofanMaxTime = 20,
            AutofanMaxTimeSpeed = 20,
            AutofanFixedEnabled = false,
            AutofanFixedSpeed = 100,
            FiltrationFanSpeed = 0,
            VDB_FanSpeed = 0,
            VDT_FanSpeed = 100,
            VT_FanSpeed = 100,
            VB_FanSpeed = 100,
            FL_FanSpeed = 100,
            SG_SS_FanSpeed = 100,
            BR_FanSpeed = 100,
            Raft_FanSpeed = 0, //off for raft

            SL_ContourQuantity = 3,
            SL_PrintContoursFromOutside = true,
            SL_ContourFeed = 0.0284f,
            SL_ContourSpeed = 1500,
            SL_ContourOffset = 0.22f,
            ShrinkageCompensation = 0.22f,
            SL_InnerContourFeed = 0.0284f,
            SL_InnerContourSpeed = 1800,
            SL_InnerContourOffset = 0.44f,
            SL_OverhangingContourShift = 0.22f,
            SL_OverhangingContoursFeedRatio = 1.4f,
            SL_BottomContourShift = 0.88f,
            SL_BottomContourFeedRatio = 1.1f,
            NozzleOffsetHole = 0.25f,

            // Vertical Down Bottom - VDB
            VDB_InfillFeed = 0.0349f,
            VDB_InfillSpeed = 4800,
            VDB_InfillIncrement = 0.4736f,
            VDB_InfillOffset = 0.3f,
            VDB_InfillRotate = 45,
            VDB_InfillConnectors = true,
            VDB_PrintContour = true,
            VDB_ContourFeed = 0.0349f,
            VDB_ContourSpeed = 3600,
            VDB_ContourOffset = 0.2f,
            VDB_Enlarge = 2,

            // Vertical Down	(not Bottom)	VDT
            VDT_InfillFeed = 0.0354f,
            VDT_InfillSpeed = 3600,
            VDT_InfillIncrement = 0.8f,
            VDT_InfillOffset = 0.15f,
            VDT_InfillRotate = 45f,
            VDT_InfillConnectors = true,

            //Vertical Top                          VT
            VT_InfillFeed = 0.0222f,
            VT_InfillSpeed = 3300,
            VT_InfillIncrement = 0.3678f,
            VT_InfillOffset = 0.0776f,
            VT_InfillRotate = 45f,
            VT_InfillConnectors = true,
            VT_Enlarge = 2,
            VT_Quantity = 4,
            VT_SurfaceQuantity = 2,
            VT_InfillSmallMinWidth = 0.099f,
            VT_InfillSmallMinLength = 1f,

            // Vertical Bottom                              VB
            VB_InfillFeed = 0.0304f,
            VB_InfillSpeed = 2400,
            VB_InfillIncrement = 0.52f,
            VB_InfillOffset = 0f,
            VB_InfillRotate = 75f,
            VB_InfillConnectors = true,
            VB_Enlarge = 2,
            VB_Quantity = 3,
            VB_SurfaceQuantity = 1,

            VS_Enable = true,
            VS_MinSmallWidth = 0.099f,
            VS_MinSmallFeed = 0.008f,
            VS_MaxSmallWidth = 0.88f,
            VS_MaxSmallFeed = 0.0504f,
            VS_MinOneLineWidth = 0.3f,
            VS_MinSnakeLength = 0.6f,
            VS_Old_Increment = 0.4f,
            VS_Old_Offset = 0.18f,
            VS_Old_MinSegmentLength = 0.2f,
            VS_Old_Feed = 0.0229f,

            VBS_MinSmallWidth = 0.099f,
            VBS_MinSmallFeed = 0.04f,
            VBS_MaxSmallWidth = 0.88f,
            VBS_MaxSmallFeed = 0.0504f,

            VTS_MinSmallWidth = 0.099f,
            VTS_MinSmallFeed = 0.008f,
            VTS_MaxSmallWidth = 0.88f,
            VTS_MaxSmallFeed = 0.0678f,

            // Infill V
            IV_InfillFeed = 0.0329f,
            IV_InfillSpeed = 5400,
            IV_InfillIncrement = 1f,
            IV_InfillOffset = 0.22f,
            IV_InfillRotate = 45,
            IV_InfillConnectors = true,
            IV_InfillStartAdd = 0f,
            IV_InfillEndAdd = 0f,

            // First Layer
            EnableFirstLayer = true,
            FL_ContourFeed = 0.0379f,
            FL_ContourSpeed = 2400,
            FL_InnerContourOffset = 0.44f,
            FL_InfillFeed = 0.0314f,
            FL_InfillSpeed = 2700,
            FL_InfillIncrement = 0.48f,
            FL_InfillOffset = 0,
            FL_SecondLayerLower = 0.0375f,
            FL_SupportFeed = 0.0429f,
            FL_InfillIncrementSupportRatio = 1.5f,
            FL_ModelSpace = 0.15f,

            // First Layer NO RAFT
            EnableFirstLayerNoRaft = true,
            FLNR_ContourFeed = 0.0303f,
            FLNR_ContourSpeed = 2400,
            FLNR_InnerContourOffset = 0.44f,
            FLNR_InfillFeed = 0.0251f,
            FLNR_InfillSpeed = 2700,
            FLNR_InfillIncrement = 0.48f,
            FLNR_InfillOffset = 0.2f,
            FLNR_SupportFeed = 0.0257f,

            // Support basic
            SB_Feed = 0.0229f,
            SB_Speed = 6000,
            SB_InfillIncrement = 3.5f,
            SB_InfillOffset = 0.5f,
            SB_InfillRotate = 165,
            SB_PyramidArea = 20,
            SB_PyramidAngle = 60,
            SB_HorizontalSpace = 0.6f,
            SB_HorizontalSpaceOverhang = 0.35f,
            SB_VerticalSpaceTop = 1,
            SB_VerticalSpaceBottom = 0,
            SB_DefaultAngle = 30,
            SB_MinWidth = 0.8f,
            SB_MinArea = 1,
            SB_MaxUnsupportedOverhangShift = 0.51f,

            // Support Grid
            SG_InfillFeed = 0.0379f,
            SG_InfillSpeed = 6000,
            SG_InfillIncrement = 0.768f,
            SG_InfillOffset = 0.2f,
            SG_InfillRotate = 75,
            SG_EatSupportBase = 0.2f,
            SG_Quantity = 1,

            // Support surface
            SS_InfillFeed = 0.0292f,
            SS_InfillSpeed = 3300,
            SS_InfillIncrement = 0.5f,
            SS_InfillOffset = 0,
            SS_InfillRotate = 30,
            SS_PrintContour = true,
            SS_ContourFeed = 0.0292f,
            SS_ContourSpeed = 3300,
            SS_ContourOffset = 0.2f,
            SS_ContourQuantity = 1,
            SS_Enlarge = 2,
            SS_Flood = 0.8f,
            SS_Quantity = 2,
            SS_SmallMinFeed = 0.01f,
            SS_SmallMaxFeed = 0.0292f,
            SS_SmallMinWidth = 0.149f,
            SS_SmallMaxWidth = 0.5f,
            SS_EatSupportBase = 0.2f,
            SS_EatSupportGrid = 0.2f,
            SS_AntiWarpingRing_Enable = false,

            //SBT - Support bottom
            SBT_Enabled = false,

            // Bridges
            EnableBridge = true,
            BR_MaxLength = 31f,
            BR_InfillFeed = 0.0367f,
            BR_InfillSpeed = 600,
            BR_InfillIncrement = 0.34f,
            BR_Offset = 0.31f,
            BR_Enlarge = 0.496f,
            BR_BridgeContourFeedRatio = 1f,
            BR_BridgeContourSpeed = 1500,
            BR_BridgeSmallFeedRatio = 1f,
            BR_BridgeSmallSpeed = 3600,

            // Raft
            EnableRaft = true,
            RaftBaseDoubleContour = true,

            // Raft Base	(first large layer that adhere to the plate)          PB
            RB_Feed = 0.3f,
            RB_Speed = 1200,
            RB_Increment = 4,
            RB_Offsets = 1.3f,
            RB_InfillRotate = 0,
            RB_RG_Enlarge = 5,
            RB_Height = 0.25f,
            RB_CleaningLineLength = 60,
            RB_RaftDefaultHeight = 0.2f,

            // Raft second layer surface                                  R2
            R2_Feed = 0.07f,
            R2_Speed = 6000,
            R2_Quantity = 1,

            // Raft grid - back                                           RG
            RG_Feed = 0.05f,
            RG_Speed = 5400,
            RG_Increment = 1f,
            RG_InfillRotate = 90,
            RG_Quantity = 1,

            // Raft surface                                           RS
            RS_Feed = 0.033f,
            RS_Speed = 6000,
            RS_Increment = 0.4f,
            RS_InfillRotate = 10,
            RS_Enlarge = 5f,
            RS_Quantity = 2,

            // Raft middle grid                                           RM
            BRM_Feed = 0.05f,
            BRM_Speed = 4800,
            BRM_Increment = 0.4f,
            BRM_Offset = 0.25f,
            BRM_Quantity = 2,

            R_IdleMoveSpeed = 12000,
            R_MinLength = 2f,
            R_ForceRetractionOnLayerChange = true,

            R_LiftZEnable = true, // R_LiftZ
            R_LiftZMinLength = 5f,
            R_LiftZHeight = 0.2f,
            R_JumpLiftZ = 0f,

            R_Back = 0.8f,          // R_Back
            R_BackSpeed = 4800,

            R_Forward = 0.81f,       // R_Forward
            R_ForwardSpeed = 4800,

            R_BackSupport = 0,    // R_BackS
            R_BackSupportSpeed = 0,
            R_ForwardSupport = 0, // R_ForwardS
            R_ForwardSupportSpeed = 0,

            R_ForwardWasteTower = 0.81f, // R_ForwardWasteTower
            R_ForwardSupportWasteTower = 0,

            R_LongJump = 0,       // R_LongJump
            R_LongJumpAdd = 0,

            R_ForwardIdle = 0,

            SeamZigZag = 0.25f,

            ContourEntranceLength = 0.4f,
            ContourEntranceFeed = 0,
            ContourExitLength = 0.4f,
            ContourExitFeed = 0,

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
            ES_WasteTowerCenterX = 175f,
            ES_WasteTowerCenterY = 187f,
            ES_WasteTowerOffset = 0.44f,
            ES_WasteTowerSpeedModel = 2000,
            ES_WasteTowerSpeedSupport = 2000,
            ES_WasteTowerFeedModel = 0.0284f,
            ES_WasteTowerFeedSupport = 0.0284f,

            SliceThickness = 0.15f,
            NozzleDiameter = 0.4f
        };
    }

    /// <summary>
    /// Returns a profile that matches CreateStandardProfile27 entry for entry, with the same groups
    /// in the same order, so the two initializers can be compared side by side even though their
    /// indentation differs. The waste tower size and centre are given here as the integer literals
    /// 40, 16, 175 and 187. These convert implicitly to the same numbers the other method writes as
    /// 40f, 16f, 175f and 187f, so the two profiles still match on those properties. Each call
    /// allocates a new Configuration, so a caller may change its copy freely.
    /// </summary>
    public static Melvidor.Configuration.Configuration CreateProfileSettings10()
    {
        // The only assignment that departs from CreateStandardProfile27 is IV_InfillIncrement = 0f
        // in the Infill V group. Every other Infill V value matches the other method: feed 0.0329,
        // speed 5400, offset 0.22, rotate 45, connectors on, and start and end add 0. The fan
        // speeds follow the same pattern as in the other profile. VDB_FanSpeed and Raft_FanSpeed
        // are 0, FiltrationFanSpeed is 0, and the other region fan speeds are 100. Raft, first
        // layer, first layer without raft and bridges are enabled, while SBT_Enabled and
        // SS_AntiWarpingRing_Enable stay false.
        return new Melvidor.Configuration.Configuration()
        {
            InfillMinimalSegmentLength = 0.05f,
            InfillMinimalSnakeLength = 0.2f,
            SimplifyPolygonModel = 0.009375f,
            SimplifyPolygonSupport = 0.09375f,
            LayerMinTimeInfillSlow = 10,
            PolygonMinTimeContourSlow = 3f,
            PolygonContourSlowRatio = 0.8f,
            MinSpeedLimit = 1200,
            ShiftToGenerateTop = 0.3f,
            ShiftToGenerateBottom = 0.08f,
            ShiftToGenerateBottomDef = 0.3f,
            AvoidHoles = 0,
            AvoidHolesOffset = 0.4f,
            LinearAdvanceKFactorModel = 0,
            LinearAdvanceKFactorSupport = 0,
            MinContoursSegmentLength = 0.3f,
            MinContoursSegmentFeedRatio = 1.2f,
            ModelAutoScaleFactorX = 100f,
            ModelAutoScaleFactorY = 100f,
            ModelAutoScaleFactorZ = 100f,

            TempExtruder = 250,
            SupportTempExtruder = 0,
            TempBed = 80,

            AutofanMinTime = 15,
            AutofanMinTimeSpeed = 50,
               AutofanMaxTime = 20,
            AutofanMaxTimeSpeed = 20,
            AutofanFixedEnabled = false,
            AutofanFixedSpeed = 100,
            FiltrationFanSpeed = 0,
            VDB_FanSpeed = 0,
            VDT_FanSpeed = 100,
            VT_FanSpeed = 100,
            VB_FanSpeed = 100,
            FL_FanSpeed = 100,
            SG_SS_FanSpeed = 100,
            BR_FanSpeed = 100,
            Raft_FanSpeed = 0, //off for raft

            SL_ContourQuantity = 3,
            SL_PrintContoursFromOutside = true, 
            SL_ContourFeed = 0.0284f,
            SL_ContourSpeed = 1500,
            SL_ContourOffset = 0.22f,     
            ShrinkageCompensation = 0.22f,
            SL_InnerContourFeed = 0.0284f,
            SL_InnerContourSpeed = 1800,
            SL_InnerContourOffset = 0.44f,
            SL_OverhangingContourShift = 0.22f,
            SL_OverhangingContoursFeedRatio = 1.4f,
            SL_BottomContourShift = 0.88f,
            SL_BottomContourFeedRatio = 1.1f,
            NozzleOffsetHole = 0.25f,

// Vertical Down Bottom - VDB
            VDB_InfillFeed = 0.0349f,
            VDB_InfillSpeed = 4800,
            VDB_InfillIncrement = 0.4736f,
            VDB_InfillOffset = 0.3f,
            VDB_InfillRotate = 45,
            VDB_InfillConnectors = true,
            VDB_PrintContour = true,
            VDB_ContourFeed = 0.0349f,
            VDB_ContourSpeed = 3600,
            VDB_ContourOffset = 0.2f,
            VDB_Enlarge = 2,

// Vertical Down	(not Bottom)	VDT
            VDT_InfillFeed = 0.0354f,
            VDT_InfillSpeed = 3600,
            VDT_InfillIncrement = 0.8f,
            VDT_InfillOffset = 0.15f,
            VDT_InfillRotate = 45f,
            VDT_InfillConnectors = true,

//Vertical Top                          VT
            VT_InfillFeed = 0.0222f,
            VT_InfillSpeed = 3300,
            VT_InfillIncrement = 0.3678f,
            VT_InfillOffset = 0.0776f,
            VT_InfillRotate = 45f,
            VT_InfillConnectors = true,
            VT_Enlarge = 2,
            VT_Quantity = 4,
            VT_SurfaceQuantity = 2,
            VT_InfillSmallMinWidth = 0.099f,
            VT_InfillSmallMinLength = 1f,

// Vertical Bottom                              VB
            VB_InfillFeed = 0.0304f,
            VB_InfillSpeed = 2400,
            VB_InfillIncrement = 0.52f,
            VB_InfillOffset = 0f,
            VB_InfillRotate = 75f,
            VB_InfillConnectors = true,
            VB_Enlarge = 2,
            VB_Quantity = 3,
            VB_SurfaceQuantity = 1,

VS_Enable = true,
VS_MinSmallWidth = 0.099f,
VS_MinSmallFeed = 0.008f,
VS_MaxSmallWidth = 0.88f,
VS_MaxSmallFeed = 0.0504f,
VS_MinOneLineWidth = 0.3f,
VS_MinSnakeLength = 0.6f,
VS_Old_Increment = 0.4f,
VS_Old_Offset = 0.18f,
VS_Old_MinSegmentLength = 0.2f,
VS_Old_Feed = 0.0229f,

VBS_MinSmallWidth = 0.099f,
VBS_MinSmallFeed = 0.04f,
VBS_MaxSmallWidth = 0.88f,
VBS_MaxSmallFeed = 0.0504f,

VTS_MinSmallWidth = 0.099f,
VTS_MinSmallFeed = 0.008f,
VTS_MaxSmallWidth = 0.88f,
VTS_MaxSmallFeed = 0.0678f,

// Infill V
IV_InfillFeed = 0.0329f,
            IV_InfillSpeed = 5400,
            IV_InfillIncrement = 0f,
            IV_InfillOffset = 0.22f,
            IV_InfillRotate = 45,
            IV_InfillConnectors = true,
            IV_InfillStartAdd = 0f,
            IV_InfillEndAdd = 0f,

// First Layer
EnableFirstLayer = true,
            FL_ContourFeed = 0.0379f,
            FL_ContourSpeed = 2400,
            FL_InnerContourOffset = 0.44f,
            FL_InfillFeed = 0.0314f,
            FL_InfillSpeed = 2700,
            FL_InfillIncrement = 0.48f,
            FL_InfillOffset = 0,
            FL_SecondLayerLower = 0.0375f,
            FL_SupportFeed = 0.0429f,
            FL_InfillIncrementSupportRatio = 1.5f,
            FL_ModelSpace = 0.15f,

// First Layer NO RAFT
EnableFirstLayerNoRaft = true,
            FLNR_ContourFeed = 0.0303f,
            FLNR_ContourSpeed = 2400,
            FLNR_InnerContourOffset = 0.44f,
            FLNR_InfillFeed = 0.0251f,
            FLNR_InfillSpeed = 2700,
            FLNR_InfillIncrement = 0.48f,
            FLNR_InfillOffset = 0.2f,
            FLNR_SupportFeed = 0.0257f,

// Support basic
SB_Feed = 0.0229f,
            SB_Speed = 6000,
            SB_InfillIncrement = 3.5f,
            SB_InfillOffset = 0.5f,
            SB_InfillRotate = 165,
            SB_PyramidArea = 20,
            SB_PyramidAngle = 60,
            SB_HorizontalSpace = 0.6f,
            SB_HorizontalSpaceOverhang = 0.35f,
            SB_VerticalSpaceTop = 1,
            SB_VerticalSpaceBottom = 0,
            SB_DefaultAngle = 30,
            SB_MinWidth = 0.8f,
            SB_MinArea = 1,
            SB_MaxUnsupportedOverhangShift = 0.51f,

// Support Grid
SG_InfillFeed = 0.0379f,
            SG_InfillSpeed = 6000,
            SG_InfillIncrement = 0.768f,
            SG_InfillOffset = 0.2f,
            SG_InfillRotate = 75,
            SG_EatSupportBase = 0.2f,
            SG_Quantity = 1,

// Support surface
SS_InfillFeed = 0.0292f,
            SS_InfillSpeed = 3300,
            SS_InfillIncrement = 0.5f,
            SS_InfillOffset = 0,
            SS_InfillRotate = 30,
            SS_PrintContour = true,
            SS_ContourFeed = 0.0292f,
            SS_ContourSpeed = 3300,
            SS_ContourOffset = 0.2f,
            SS_ContourQuantity = 1,
            SS_Enlarge = 2,
            SS_Flood = 0.8f,
            SS_Quantity = 2,
            SS_SmallMinFeed = 0.01f,
            SS_SmallMaxFeed = 0.0292f,
            SS_SmallMinWidth = 0.149f,
            SS_SmallMaxWidth = 0.5f,
            SS_EatSupportBase = 0.2f,
            SS_EatSupportGrid = 0.2f,
            SS_AntiWarpingRing_Enable = false, 

//SBT - Support bottom
SBT_Enabled = false,

// Bridges
EnableBridge = true,
            BR_MaxLength = 31f,
            BR_InfillFeed = 0.0367f,
            BR_InfillSpeed = 600,
            BR_InfillIncrement = 0.34f,
            BR_Offset = 0.31f,
            BR_Enlarge = 0.496f,
            BR_BridgeContourFeedRatio = 1f,
            BR_BridgeContourSpeed = 1500,
            BR_BridgeSmallFeedRatio = 1f,
            BR_BridgeSmallSpeed = 3600,

// Raft
EnableRaft = true,
            RaftBaseDoubleContour = true,
            
// Raft Base	(first large layer that adhere to the plate)          PB
            RB_Feed = 0.3f,
            RB_Speed = 1200,
            RB_Increment = 4,  
            RB_Offsets = 1.3f,
            RB_InfillRotate = 0,
            RB_RG_Enlarge = 5,
            RB_Height = 0.25f,
            RB_CleaningLineLength = 60,
            RB_RaftDefaultHeight = 0.2f,

// Raft second layer surface                                  R2
            R2_Feed = 0.07f,
            R2_Speed = 6000,
            R2_Quantity = 1,

            // Raft grid - back                                           RG
            RG_Feed = 0.05f,
            RG_Speed = 5400,
            RG_Increment = 1f,  
            RG_InfillRotate = 90,
            RG_Quantity = 1,

// Raft surface                                           RS
            RS_Feed = 0.033f,
            RS_Speed = 6000,
            RS_Increment = 0.4f,
            RS_InfillRotate = 10,
            RS_Enlarge = 5f,
            RS_Quantity = 2,

// Raft middle grid                                           RM
            BRM_Feed = 0.05f,
            BRM_Speed = 4800,
            BRM_Increment = 0.4f,  
            BRM_Offset = 0.25f,
            BRM_Quantity = 2,

            R_IdleMoveSpeed = 12000,
            R_MinLength = 2f,
            R_ForceRetractionOnLayerChange = true,

            R_LiftZEnable = true, // R_LiftZ
            R_LiftZMinLength = 5f,
            R_LiftZHeight = 0.2f,
            R_JumpLiftZ = 0f,

            R_Back = 0.8f,          // R_Back
            R_BackSpeed = 4800,

           R_Forward = 0.81f,       // R_Forward
            R_ForwardSpeed = 4800,

           R_BackSupport = 0,    // R_BackS
            R_BackSupportSpeed = 0,
           R_ForwardSupport = 0, // R_ForwardS
            R_ForwardSupportSpeed = 0,

           R_ForwardWasteTower = 0.81f, // R_ForwardWasteTower
            R_ForwardSupportWasteTower = 0,

            R_LongJump = 0,       // R_LongJump
            R_LongJumpAdd = 0,

            R_ForwardIdle = 0,

            SeamZigZag = 0.25f,              

            ContourEntranceLength = 0.4f,    
            ContourEntranceFeed = 0,         
            ContourExitLength = 0.4f,        
            ContourExitFeed = 0,             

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

            ES_CoolingTower =  false,
            ES_WasteTowerSizeX = 40,
            ES_WasteTowerSizeY = 16,
            ES_WasteTowerCenterX = 175,
            ES_WasteTowerCenterY = 187,
            ES_WasteTowerOffset = 0.44f,
            ES_WasteTowerSpeedModel = 2000,
            ES_WasteTowerSpeedSupport = 2000,
            ES_WasteTowerFeedModel = 0.0284f,
            ES_WasteTowerFeedSupport = 0.0284f,

           SliceThickness = 0.15f,
            NozzleDiameter = 0.4f
        };
    }

}
