/*
 * Builds two complete slicer Configuration objects through parameterless static factory methods on
 * a partial class. Each method creates a fresh instance with one object initializer and returns
 * it. Neither method reads input or shared state, so they can be called in any order and as often
 * as needed, and no two calls return the same object. The settings are grouped by comment into
 * slicer, temperature, fan, per-region infill and contour, first layer, support, bridging, raft,
 * retraction, seam and extruder blocks. Several values are written as constant arithmetic that C#
 * folds at compile time.
 */
namespace PrintProfiles2
{
    /// <summary>
    /// Both factory methods must build the same settings except for IV_InfillIncrement, which is 1
    /// in CreateDefaultProfile52 and 0 in CreateAdditionalProfile2. Every other value is
    /// written out twice, so a change to any shared setting has to be made in both initializers, or
    /// the two profiles will start to differ in more than inner infill spacing.
    /// </summary>
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Returns a newly constructed Configuration whose inner-volume infill increment is 1f. The
        /// method takes no arguments, performs no validation and caches nothing. A caller may
        /// modify the returned object freely without changing the result of a later call. Any
        /// property of Configuration that the initializer does not list keeps whatever value the
        /// Configuration constructor gives it. Adding a new setting to Configuration therefore does
        /// not make this profile fail to compile; the new setting just silently takes that default
        /// until it is added here.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultProfile52()
        {
            // The object initializer runs after the parameterless constructor and assigns
            // properties in the textual order shown. Order only matters if some setter reads
            // another property. Every division keeps a float operand, which keeps the arithmetic
            // in floating point. For example, PolygonContourSlowRatio 4f / 5 is 0.8, whereas 4 / 5
            // in integers would be 0. SimplifyPolygonModel .3f / 32f is 0.009375, exactly one
            // tenth of SimplifyPolygonSupport 3f / 32f, which is 0.09375. ShiftToGenerateBottom
            // .25f * .32f is 0.08, far smaller than the .3f given to both ShiftToGenerateTop and
            // ShiftToGenerateBottomDef. VDB_InfillOffset 1f / 100 is 0.01.
            var x =
                new Melvidor.Configuration.Configuration
                {
                    //Slicer group
                    InfillMinimalSegmentLength = .05f,
                    InfillMinimalSnakeLength = .2f,
                    SimplifyPolygonModel = .3f / 32f,
                    SimplifyPolygonSupport = 3f / 32f,
                    LayerMinTimeInfillSlow = 10,
                    PolygonMinTimeContourSlow = 3,
                    PolygonContourSlowRatio = 4f / 5,
                    MinSpeedLimit = 1200,
                    ShiftToGenerateTop = .3f,
                    ShiftToGenerateBottom = .25f * .32f,
                    ShiftToGenerateBottomDef = .3f,
                    AvoidHoles = 0f,
                    AvoidHolesOffset = .4f,
                    LinearAdvanceKFactorModel = 0,
                    LinearAdvanceKFactorSupport = 0,
                    MinContoursSegmentLength = .3f,
                    MinContoursSegmentFeedRatio = 4.72f / 4,
                    
                    ModelAutoScaleFactorX = 100,
                    ModelAutoScaleFactorY = 100,
                    ModelAutoScaleFactorZ = 100,
                    

                    //Temperature group
                    TempExtruder = 275,
                    SupportTempExtruder = 0,
                    TempBed = 80,

                    //Fan group
                    AutofanMinTime = 10,
                    AutofanMinTimeSpeed = 100,
                    AutofanMaxTime = 20,
                    AutofanMaxTimeSpeed = 20,
                    AutofanFixedEnabled = false,
                    AutofanFixedSpeed = 20,
                    FiltrationFanSpeed = 0,

                    //Slicing parameters group
                    VDB_FanSpeed = 0,
                    VDT_FanSpeed = 100,
                    VT_FanSpeed = 100,
                    VB_FanSpeed = 100,
                    FL_FanSpeed = 100,
                    SG_SS_FanSpeed = 100,
                    BR_FanSpeed = 100,
                    Raft_FanSpeed = 0,

                    // solid layer
                    SL_ContourQuantity = 3,
                    SL_PrintContoursFromOutside = true,
                    SL_ContourFeed = .037f,
                    SL_ContourSpeed = 1500,
                    SL_ContourOffset = .22f,
                    ShrinkageCompensation = .22f,
                    SL_InnerContourFeed = 0.036f,
                    SL_InnerContourSpeed = 1800,
                    SL_InnerContourOffset = .44f,
                    SL_OverhangingContourShift = .22f,
                    SL_OverhangingContoursFeedRatio = 1.4f,
                    SL_BottomContourShift = .88f,
                    SL_BottomContourFeedRatio = 1.2f,
                    NozzleOffsetHole = .25f,

                    // VDB
                    VDB_InfillFeed = .0497f,
                    VDB_InfillSpeed = 4800,
                    VDB_InfillIncrement = .55f,
                    VDB_InfillOffset = 1f / 100,
                    VDB_InfillRotate = 45f,
                    VDB_InfillConnectors = true,
                    VDB_PrintContour = true,
                    VDB_ContourFeed = .0497f,
                    VDB_ContourSpeed = 3600,
                    VDB_ContourOffset = .31f,
                    VDB_Enlarge = 2f,

                    // VDT
                    VDT_InfillFeed = .0497f,
                    VDT_InfillSpeed = 3600,
                    VDT_InfillIncrement = .55f,
                    VDT_InfillOffset = .20f,
                    VDT_InfillRotate = 45f,
                    VDT_InfillConnectors = true,

                    // VT
                    VT_InfillFeed = .0297f,
                    VT_InfillSpeed = 3300,
                    VT_InfillIncrement = .3571f,
                    VT_InfillOffset = .08f,
                    VT_InfillRotate = 45f,
                    VT_InfillConnectors = true,
                    VT_Enlarge = 2f,
                    VT_Quantity = 4,
                    VT_SurfaceQuantity = 2,
                    VT_InfillSmallMinWidth = .099f,
                    VT_InfillSmallMinLength = 32f / 32f,

                    // VB
                    VB_InfillFeed = .0447f,
                    VB_InfillSpeed = 2400,
                    VB_InfillIncrement = .52f,
                    VB_InfillOffset = 0f,
                    VB_InfillRotate = 75f,
                    VB_InfillConnectors = true,
                    VB_Enlarge = 2,
                    VB_Quantity = 3,
                    VB_SurfaceQuantity = 1,

                    // VS
                    VS_Enable = true,
                    VS_MinSmallWidth = .099f,
                    VS_MinSmallFeed = .01f,
                    VS_MaxSmallWidth = .88f,
                    VS_MaxSmallFeed = .0862f,
                    VS_MinOneLineWidth = 9.6f / 32,
                    VS_MinSnakeLength = 19.2f / 32,

                    
                    VS_Old_Increment = .4f,
                    VS_Old_Offset = .18f,
                    VS_Old_MinSegmentLength = .2f,
                    VS_Old_Feed = 0.0392f,
                    

                    // VBS
                    VBS_MinSmallWidth = .099f,
                    VBS_MinSmallFeed = .04f,
                    VBS_MaxSmallWidth = .88f,
                    VBS_MaxSmallFeed = .0736f,

                    // VTS
                    VTS_MinSmallWidth = .099f,
                    VTS_MinSmallFeed = 0.01f,
                    VTS_MaxSmallWidth = 0.88f,
                    VTS_MaxSmallFeed = 0.0962f,

                    // Inner volume
                    IV_InfillFeed = .0497f,
                    IV_InfillSpeed = 5400,
                    IV_InfillIncrement = 1f,
                    IV_InfillOffset = .24f,
                    IV_InfillRotate = 45f,
                    IV_InfillConnectors = true,
                    IV_InfillStartAdd = 0f,
                    IV_InfillEndAdd = 0f,

                    // First layer
                    EnableFirstLayer = true,
                    FL_ContourFeed = .043f,
                    FL_ContourSpeed = 2400,
                    FL_InnerContourOffset = .4399999999999f,
                    FL_InfillFeed = .041f,
                    FL_InfillSpeed = 2700,
                    FL_InfillIncrement = .4899999999999f,
                    FL_InfillOffset = 0f,
                    FL_SecondLayerLower = .05f,
                    FL_SupportFeed = .0563f,
                    FL_InfillIncrementSupportRatio = 1.5f,
                    FL_ModelSpace = .16f,

                    // First layer without raft
                    EnableFirstLayerNoRaft = true,
                    FLNR_ContourFeed = 0.0344f,
                    FLNR_ContourSpeed = 2400,
                    FLNR_InnerContourOffset = .44f,
                    FLNR_InfillFeed = 0.0328f,
                    FLNR_InfillSpeed = 2700,
                    FLNR_InfillIncrement = .4899999999999f,
                    FLNR_InfillOffset = .2f,
                    FLNR_SupportFeed = .0338f,

                    // SB
                    SB_Feed = .0297f,
                    SB_Speed = 6000,
                    SB_InfillIncrement = 3.5f,
                    SB_InfillOffset = .5f,
                    SB_InfillRotate = 165f,
                    SB_PyramidArea = 20f,
                    SB_PyramidAngle = 60f,
                    SB_HorizontalSpace = .6f,
                    SB_HorizontalSpaceOverhang = .35f,
                    SB_VerticalSpaceTop = 1,
                    SB_VerticalSpaceBottom = 0,
                    SB_DefaultAngle = 30f,
                    SB_MinWidth = 0.8f,
                    SB_MinArea = 1,
                    SB_MaxUnsupportedOverhangShift = .69f,

                    // SG
                    SG_InfillFeed = .0497f,
                    SG_InfillSpeed = 6000,
                    SG_InfillIncrement = 4f*.48f*.4f,
                    SG_InfillOffset = .2f,
                    SG_InfillRotate = 75f,
                    SG_EatSupportBase = .2f,
                    SG_Quantity = 1,

                    // SS
                    SS_InfillFeed = .0403f,
                    SS_InfillSpeed = 3300,
                    SS_InfillIncrement = .65f*.8f,
                    SS_InfillOffset = 0f,
                    SS_InfillRotate = 30f,
                    SS_PrintContour = true,
                    SS_ContourFeed = .0403f,
                    SS_ContourSpeed = 3300,
                    SS_ContourOffset = .2f,
                    SS_ContourQuantity = 1,
                    SS_Enlarge = 2f,
                    SS_Flood = .8f,
                    SS_Quantity = 2,
                    SS_SmallMinFeed = .01f,
                    SS_SmallMaxFeed = .0403f,
                    SS_SmallMinWidth = .149f,
                    SS_SmallMaxWidth = .52f,
                    SS_EatSupportBase = .2f,
                    SS_EatSupportGrid = .2f,
                    SS_AntiWarpingRing_Enable = false,

                    // SBT
                    SBT_Enabled = false,

                    // bridging
                    EnableBridge = true,
                    BR_MaxLength = 31f,
                    BR_InfillFeed = .037f,
                    BR_InfillSpeed = 600,
                    BR_InfillIncrement = .34f,
                    BR_Offset = .244f,
                    BR_Enlarge = .3904f,
                    BR_BridgeContourFeedRatio = 1f,
                    BR_BridgeContourSpeed = 1500,
                    BR_BridgeSmallFeedRatio = 1f,
                    BR_BridgeSmallSpeed = 3600,

                    // raft
                    EnableRaft = true,
                    RaftBaseDoubleContour = true,

                    RB_Feed = .32f,
                    RB_Speed = 1200,
                    RB_Increment = 4f,
                    RB_Offsets = 1.3f,
                    RB_InfillRotate = 0f,
                    RB_RG_Enlarge = 5f,
                    RB_Height = .33f,
                    RB_CleaningLineLength = 60f,
                    RB_RaftDefaultHeight = .2f,
                    
                    R2_Feed = .07f,
                    R2_Speed = 6000,
                    R2_Quantity = 1,
                    
                    RG_Feed = .05f,
                    RG_Speed = 5400,
                    RG_Increment = 1f,
                    RG_InfillRotate = 90f,
                    RG_Quantity = 1,
                    
                    RS_Feed = 0.034f,
                    RS_Speed = 6000,
                    RS_Increment = .4f,
                    RS_InfillRotate = 10f,
                    RS_Enlarge = 5f,
                    RS_Quantity = 2,
                    
                    BRM_Feed = .05f,
                    BRM_Speed = 4800,
                    BRM_Increment = .4f,
                    BRM_Offset = .25f,
                    BRM_Quantity = 2,
                

                    //Retraction group
		            R_IdleMoveSpeed = 12000,
                    R_MinLength = 2,
                    R_ForceRetractionOnLayerChange = true,
                    R_Back = 4f/5,
                    R_BackSpeed = 4800,
                    R_Forward = 4f/5,
                    R_ForwardSpeed = 4800,
                    R_BackSupport = 0f, 
                    R_BackSupportSpeed = 0,
                    R_ForwardSupport = 0f, 
                    R_ForwardSupportSpeed = 0, 
                    R_ForwardWasteTower = 0.8f, 
                    R_ForwardSupportWasteTower = 0f, 
                    R_LongJump = 0f,
                    R_LongJumpAdd = 0f,
                    R_ForwardIdle = 0f, 
                    R_LiftZEnable = true,
                    R_LiftZMinLength = 5,
                    R_LiftZHeight = .2f,
                    R_JumpLiftZ = 0f, 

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

                    //Extruder settings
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
                    ES_WasteTowerOffset = .44f,
                    ES_WasteTowerSpeedModel = 2000,
                    ES_WasteTowerSpeedSupport = 2000,
                    ES_WasteTowerFeedModel = .037f,
                    ES_WasteTowerFeedSupport = .037f,

                    SliceThickness = .2f,                    
                    NozzleDiameter = .4f
                };

            // Hands the fully initialized instance straight to the caller. All values are fixed at
            // compile time, so repeated calls yield objects with equal settings but distinct
            // identity. FL_InfillIncrement, FLNR_InfillIncrement and FL_InnerContourOffset are
            // written as .4899999999999f and .4399999999999f. Each of these differs from .49 or
            // .44 by about 1e-13, which is far finer than the spacing of single-precision floats
            // near those values (roughly 3e-8). In practice they therefore hold .49 and .44, the
            // same as FLNR_InnerContourOffset's plain .44f.
            return x;
        }

        /// <summary>
        /// Returns a newly constructed Configuration whose inner-volume infill increment is 0f
        /// instead of the 1f used by CreateDefaultProfile52. Like that method, it takes no
        /// arguments and validates nothing. Each call allocates a separate object, so changes a
        /// caller makes to the result stay local to that caller. Some expressions here are spaced
        /// differently from the first method, for example 4f * .48f * .4f against 4f*.48f*.4f.
        /// Whitespace does not affect the folded constant, so a text diff of the two methods shows
        /// more differences than there are in the resulting values.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAdditionalProfile2()
        {
            // Worked values of the derived entries follow. SG_InfillIncrement 4f * .48f * .4f is
            // 0.768. SS_InfillIncrement .65f * .8f is 0.52, the same as VB_InfillIncrement.
            // VS_MinOneLineWidth 9.6f / 32 is 0.3 and VS_MinSnakeLength 19.2f / 32 is 0.6.
            // VT_InfillSmallMinLength 32f / 32f is 1. MinContoursSegmentFeedRatio 4.72f / 4 is
            // 1.18. R_Back and R_Forward, each 4f / 5, come to 0.8, equal to R_ForwardWasteTower.
            // If any of these is rewritten as a plain literal, the folded value above is the one
            // that keeps this profile unchanged.
            var x =
                new Melvidor.Configuration.Configuration
                {
                    //Slicer group
                    InfillMinimalSegmentLength = .05f,
                    InfillMinimalSnakeLength = .2f,
                    SimplifyPolygonModel = .3f / 32f,
                    SimplifyPolygonSupport = 3f / 32f,
                    LayerMinTimeInfillSlow = 10,
                    PolygonMinTimeContourSlow = 3,
                    PolygonContourSlowRatio = 4f / 5,
                    MinSpeedLimit = 1200,
                    ShiftToGenerateTop = .3f,
                    ShiftToGenerateBottom = .25f * .32f,
                    ShiftToGenerateBottomDef = .3f,
                    AvoidHoles = 0f,
                    AvoidHolesOffset = .4f,
                    LinearAdvanceKFactorModel = 0,
                    LinearAdvanceKFactorSupport = 0,
                    MinContoursSegmentLength = .3f,
                    MinContoursSegmentFeedRatio = 4.72f / 4,

                    ModelAutoScaleFactorX = 100,
                    ModelAutoScaleFactorY = 100,
                    ModelAutoScaleFactorZ = 100,


                    //Temperature group
                    TempExtruder = 275,
                    SupportTempExtruder = 0,
                    TempBed = 80,

                    //Fan group
                    AutofanMinTime = 10,
                    AutofanMinTimeSpeed = 100,
                    AutofanMaxTime = 20,
                    AutofanMaxTimeSpeed = 20,
                    AutofanFixedEnabled = false,
                    AutofanFixedSpeed = 20,
                    FiltrationFanSpeed = 0,

                    //Slicing parameters group
                    VDB_FanSpeed = 0,
                    VDT_FanSpeed = 100,
                    VT_FanSpeed = 100,
                    VB_FanSpeed = 100,
                    FL_FanSpeed = 100,
                    SG_SS_FanSpeed = 100,
                    BR_FanSpeed = 100,
                    Raft_FanSpeed = 0,

                    // solid layer
                    SL_ContourQuantity = 3,
                    SL_PrintContoursFromOutside = true,
                    SL_ContourFeed = .037f,
                    SL_ContourSpeed = 1500,
                    SL_ContourOffset = .22f,
                    ShrinkageCompensation = .22f,
                    SL_InnerContourFeed = 0.036f,
                    SL_InnerContourSpeed = 1800,
                    SL_InnerContourOffset = .44f,
                    SL_OverhangingContourShift = .22f,
                    SL_OverhangingContoursFeedRatio = 1.4f,
                    SL_BottomContourShift = .88f,
                    SL_BottomContourFeedRatio = 1.2f,
                    NozzleOffsetHole = .25f,

                    // VDB
                    VDB_InfillFeed = .0497f,
                    VDB_InfillSpeed = 4800,
                    VDB_InfillIncrement = .55f,
                    VDB_InfillOffset = 1f / 100,
                    VDB_InfillRotate = 45f,
                    VDB_InfillConnectors = true,
                    VDB_PrintContour = true,
                    VDB_ContourFeed = .0497f,
                    VDB_ContourSpeed = 3600,
                    VDB_ContourOffset = .31f,
                    VDB_Enlarge = 2f,

                    // VDT
                    VDT_InfillFeed = .0497f,
                    VDT_InfillSpeed = 3600,
                    VDT_InfillIncrement = .55f,
                    VDT_InfillOffset = .20f,
                    VDT_InfillRotate = 45f,
                    VDT_InfillConnectors = true,

                    // VT
                    VT_InfillFeed = .0297f,
                    VT_InfillSpeed = 3300,
                    VT_InfillIncrement = .3571f,
                    VT_InfillOffset = .08f,
                    VT_InfillRotate = 45f,
                    VT_InfillConnectors = true,
                    VT_Enlarge = 2f,
                    VT_Quantity = 4,
                    VT_SurfaceQuantity = 2,
                    VT_InfillSmallMinWidth = .099f,
                    VT_InfillSmallMinLength = 32f / 32f,

                    // VB
                    VB_InfillFeed = .0447f,
                    VB_InfillSpeed = 2400,
                    VB_InfillIncrement = .52f,
                    VB_InfillOffset = 0f,
                    VB_InfillRotate = 75f,
                    VB_InfillConnectors = true,
                    VB_Enlarge = 2,
                    VB_Quantity = 3,
                    VB_SurfaceQuantity = 1,

                    // VS
                    VS_Enable = true,
                    VS_MinSmallWidth = .099f,
                    VS_MinSmallFeed = .01f,
                    VS_MaxSmallWidth = .88f,
                    VS_MaxSmallFeed = .0862f,
                    VS_MinOneLineWidth = 9.6f / 32,
                    VS_MinSnakeLength = 19.2f / 32,


                    VS_Old_Increment = .4f,
                    VS_Old_Offset = .18f,
                    VS_Old_MinSegmentLength = .2f,
                    VS_Old_Feed = 0.0392f,


                    // VBS
                    VBS_MinSmallWidth = .099f,
                    VBS_MinSmallFeed = .04f,
                    VBS_MaxSmallWidth = .88f,
                    VBS_MaxSmallFeed = .0736f,

                    // VTS
                    VTS_MinSmallWidth = .099f,
                    VTS_MinSmallFeed = 0.01f,
                    VTS_MaxSmallWidth = 0.88f,
                    VTS_MaxSmallFeed = 0.0962f,

                    // Inner volume
                    IV_InfillFeed = .0497f,
                    IV_InfillSpeed = 5400,
                    IV_InfillIncrement = 0f,
                    IV_InfillOffset = .24f,
                    IV_InfillRotate = 45f,
                    IV_InfillConnectors = true,
                    IV_InfillStartAdd = 0f,
                    IV_InfillEndAdd = 0f,

                    // First layer
                    EnableFirstLayer = true,
                    FL_ContourFeed = .043f,
                    FL_ContourSpeed = 2400,
                    FL_InnerContourOffset = .4399999999999f,
                    FL_InfillFeed = .041f,
                    FL_InfillSpeed = 2700,
                    FL_InfillIncrement = .4899999999999f,
                    FL_InfillOffset = 0f,
                    FL_SecondLayerLower = .05f,
                    FL_SupportFeed = .0563f,
                    FL_InfillIncrementSupportRatio = 1.5f,
                    FL_ModelSpace = .16f,

                    // First layer without raft
                    EnableFirstLayerNoRaft = true,
                    FLNR_ContourFeed = 0.0344f,
                    FLNR_ContourSpeed = 2400,
                    FLNR_InnerContourOffset = .44f,
                    FLNR_InfillFeed = 0.0328f,
                    FLNR_InfillSpeed = 2700,
                    FLNR_InfillIncrement = .4899999999999f,
                    FLNR_InfillOffset = .2f,
                    FLNR_SupportFeed = .0338f,

                    // SB
                    SB_Feed = .0297f,
                    SB_Speed = 6000,
                    SB_InfillIncrement = 3.5f,
                    SB_InfillOffset = .5f,
                    SB_InfillRotate = 165f,
                    SB_PyramidArea = 20f,
                    SB_PyramidAngle = 60f,
                    SB_HorizontalSpace = .6f,
                    SB_HorizontalSpaceOverhang = .35f,
                    SB_VerticalSpaceTop = 1,
                    SB_VerticalSpaceBottom = 0,
                    SB_DefaultAngle = 30f,
                    SB_MinWidth = 0.8f,
                    SB_MinArea = 1,
                    SB_MaxUnsupportedOverhangShift = .69f,

                    // SG
                    SG_InfillFeed = .0497f,
                    SG_InfillSpeed = 6000,
                    SG_InfillIncrement = 4f * .48f * .4f,
                    SG_InfillOffset = .2f,
                    SG_InfillRotate = 75f,
                    SG_EatSupportBase = .2f,
                    SG_Quantity = 1,

                    // SS
                    SS_InfillFeed = .0403f,
                    SS_InfillSpeed = 3300,
                    SS_InfillIncrement = .65f * .8f,
                    SS_InfillOffset = 0f,
                    SS_InfillRotate = 30f,
                    SS_PrintContour = true,
                    SS_ContourFeed = .0403f,
                    SS_ContourSpeed = 3300,
                    SS_ContourOffset = .2f,
                    SS_ContourQuantity = 1,
                    SS_Enlarge = 2f,
                    SS_Flood = .8f,
                    SS_Quantity = 2,
                    SS_SmallMinFeed = .01f,
                    SS_SmallMaxFeed = .0403f,
                    SS_SmallMinWidth = .149f,
                    SS_SmallMaxWidth = .52f,
                    SS_EatSupportBase = .2f,
                    SS_EatSupportGrid = .2f,
                    SS_AntiWarpingRing_Enable = false,

                    // SBT
                    SBT_Enabled = false,

                    // bridging
                    EnableBridge = true,
                    BR_MaxLength = 31f,
                    BR_InfillFeed = .037f,
                    BR_InfillSpeed = 600,
                    BR_InfillIncrement = .34f,
                    BR_Offset = .244f,
                    BR_Enlarge = .3904f,
                    BR_BridgeContourFeedRatio = 1f,
                    BR_BridgeContourSpeed = 1500,
                    BR_BridgeSmallFeedRatio = 1f,
                    BR_BridgeSmallSpeed = 3600,

                    // raft
                    EnableRaft = true,
                    RaftBaseDoubleContour = true,

                    RB_Feed = .32f,
                    RB_Speed = 1200,
                    RB_Increment = 4f,
                    RB_Offsets = 1.3f,
                    RB_InfillRotate = 0f,
                    RB_RG_Enlarge = 5f,
                    RB_Height = .33f,
                    RB_CleaningLineLength = 60f,
                    RB_RaftDefaultHeight = .2f,

                    R2_Feed = .07f,
                    R2_Speed = 6000,
                    R2_Quantity = 1,

                    RG_Feed = .05f,
                    RG_Speed = 5400,
                    RG_Increment = 1f,
                    RG_InfillRotate = 90f,
                    RG_Quantity = 1,

                    RS_Feed = 0.034f,
                    RS_Speed = 6000,
                    RS_Increment = .4f,
                    RS_InfillRotate = 10f,
                    RS_Enlarge = 5f,
                    RS_Quantity = 2,

                    BRM_Feed = .05f,
                    BRM_Speed = 4800,
                    BRM_Increment = .4f,
                    BRM_Offset = .25f,
                    BRM_Quantity = 2,


                    //Retraction group
                    R_IdleMoveSpeed = 12000,
                    R_MinLength = 2,
                    R_ForceRetractionOnLayerChange = true,
                    R_Back = 4f / 5,
                    R_BackSpeed = 4800,
                    R_Forward = 4f / 5,
                    R_ForwardSpeed = 4800,
                    R_BackSupport = 0f,
                    R_BackSupportSpeed = 0,
                    R_ForwardSupport = 0f,
                    R_ForwardSupportSpeed = 0,
                    R_ForwardWasteTower = 0.8f,
                    R_ForwardSupportWasteTower = 0f,
                    R_LongJump = 0f,
                    R_LongJumpAdd = 0f,
                    R_ForwardIdle = 0f,
                    R_LiftZEnable = true,
                    R_LiftZMinLength = 5,
                    R_LiftZHeight = .2f,
                    R_JumpLiftZ = 0f,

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

                    //Extruder settings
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
                    ES_WasteTowerOffset = .44f,
                    ES_WasteTowerSpeedModel = 2000,
                    ES_WasteTowerSpeedSupport = 2000,
                    ES_WasteTowerFeedModel = .037f,
                    ES_WasteTowerFeedSupport = .037f,

                    SliceThickness = .2f,
                    NozzleDiameter = .4f
                };

            // Returns the instance with IV_InfillIncrement at 0f. Apart from that value, the
            // initializer sets the same properties to the same literals and expressions as
            // CreateDefaultProfile52. Because the values are written out here rather than copied
            // from the other factory, editing a setting in either method leaves the other profile
            // as it was.
            return x;
        }
    }
}
