/*
 * Builds two preset print configurations. Each one comes from a static method that fills a new
 * Configuration through an object initializer and returns it. Neither method takes input, reads or
 * shares any state, or depends on being called in a set order. Every call builds a fresh object,
 * so a caller can change the returned settings without changing what later calls return. The
 * trailing or preceding comments link each member to an option name, and the two often differ, as
 * with ShrinkageCompensation and --SL_shrinkageCompensation or NozzleOffsetHole and
 * --SL_offsetHole.
 */
using Melvidor.Configuration;

namespace PrintProfiles3;

public partial class ProfileFactory {
    /// <summary>
    /// Returns the standard preset as a new Configuration, built with a target-typed object
    /// initializer that puts one member and its option name on each line. Any member not named here
    /// keeps whatever default Configuration gives it. The assignments run in the listed order after
    /// the constructor, so if two setters affect each other, the one lower in this list runs last.
    /// The values match CreateAlternateProfile5 member for member, but the two methods do not share
    /// anything, so editing a value here does not change the other preset.
    /// </summary>
    public static Configuration CreateStandardProfile5 ()
    => new() {
                 InfillMinimalSegmentLength       = 0.05f,        // --minSegment
                 InfillMinimalSnakeLength         = 0.2f,         // --minSnake  
                 SimplifyPolygonModel             = 0.00625f,     // --simplifyModel
                 SimplifyPolygonSupport           = 0.0625f,      // --simplifySupport
                 LayerMinTimeInfillSlow           = 5,            // --infillLayersTimeSlow
                 PolygonMinTimeContourSlow        = 3,            // --perimetersTimeSlow
                 PolygonContourSlowRatio          = 1.25f,        // --perimetersSlowRatio
                 MinSpeedLimit                    = 300,          // --minSpeedLimit
                 ShiftToGenerateTop               = 0.3f,         // --shiftToGenerateTop
                 ShiftToGenerateBottom            = 0.08f,        // --shiftToGenerateBottom
                 ShiftToGenerateBottomDef         = 0.3f,         // --shiftToGenerateBottomDef
                 AvoidHoles                       = 10f,          // --avoidHoles
                 AvoidHolesOffset                 = 0.4f,         // --avoidHolesOffset
                 LinearAdvanceKFactorModel        = 0,            // --model.extruder.kFactor, value formatted for Marlin's M900 command. WARNING: for paste printing this value has to be multiplied by sqrt(10)
                 LinearAdvanceKFactorSupport      = 0,            // --support.extruder.kFactor, value formatted for Marlin's M900 command. WARNING: for paste printing this value has to be multiplied by sqrt(10)
                 MinContoursSegmentLength         = 0.36f,        // --minContoursLength
                 MinContoursSegmentFeedRatio      = 1f,           // --minContoursFeedRatio
                 ModelAutoScaleFactorX            = 100f,         // --model.scaleXpc
                 ModelAutoScaleFactorY            = 100f,         // --model.scaleYpc
                 ModelAutoScaleFactorZ            = 100f,         // --model.scaleZpc
                 TempExtruder                     = 210,          // --model.extruder.temperature
                 SupportTempExtruder              = 0,            // --support.extruder.temperature
                 TempBed                          = 50,           // --bed.temperature
                 TempChamber                      = 50,           // --chamber.temperature
                 AutofanMinTime                   = 10f,          // --autofanMinTime
                 AutofanMinTimeSpeed              = 100,          // --autofanMinTimeSpeed
                 AutofanMaxTime                   = 100f,         // --autofanMaxTime
                 AutofanMaxTimeSpeed              = 60,           // --autofanMaxTimeSpeed
                 AutofanFixedEnabled              = true,         // --autofanFixedSpeed
                 AutofanFixedSpeed                = 100f,         // --autofanFixedSpeed
                 FiltrationFanSpeed               = 0,            // FIL, printer command
                 VDB_FanSpeed                     = 0,            // --VDB_FanSpeed, value formatted for Marlin's M42 command
                 VDT_FanSpeed                     = 100,          // --VDT_FanSpeed, value formatted for Marlin's M42 command
                 VT_FanSpeed                      = 100,          // --VT_FanSpeed, value formatted for Marlin's M42 command
                 VB_FanSpeed                      = 100,          // --VB_FanSpeed, value formatted for Marlin's M42 command
                 FL_FanSpeed                      = 100,          // --FL_FanSpeed, value formatted for Marlin's M42 command
                 SG_SS_FanSpeed                   = 100,          // --SG_SS_FanSpeed, value formatted for Marlin's M42 command
                 BR_FanSpeed                      = 100,          // --BR_FanSpeed, value formatted for Marlin's M42 command
                 Raft_FanSpeed                    = 0,            // --RAFT_FanSpeed, value formatted for Marlin's M42 command
                 SL_ContourQuantity               = 3,            // --SL_contourQuantity
                 SL_PrintContoursFromOutside      = true,         // --SL_contourPrintingOrder
                 SL_ContourFeed                   = 0.0410f,      // --SL_contourFeed
                 SL_ContourSpeed                  = 1200,         // --SL_contourSpeed
                 SL_ContourOffset                 = 0.22f,        // --SL_contourOffset
                 ShrinkageCompensation            = 0.22f,        // --SL_shrinkageCompensation
                 SL_InnerContourFeed              = 0.0324f,      // --SL_innerContourFeed
                 SL_InnerContourSpeed             = 1200,         // --SL_innerContourSpeed
                 SL_InnerContourOffset            = 0.44f,        // --SL_innerContourOffset
                 SL_OverhangingContourShift       = 0.22f,        // --SL_overhangingContourShift
                 SL_OverhangingContoursFeedRatio  = 1.2f,         // --SL_overhangingContoursFeedRatio
                 SL_BottomContourShift            = 0.88f,        // --SL_bottomContourShift
                 SL_BottomContourFeedRatio        = 1.0f,         // --SL_bottomContourFeedRatio
                 NozzleOffsetHole                 = 0.23f,        // --SL_offsetHole
                 VDB_InfillFeed                   = 0.053f,       // --VDB_infillFeed
                 VDB_InfillSpeed                  = 2100,         // --VDB_infillSpeed
                 VDB_InfillIncrement              = 0.575f,       // --VDB_infillIncrement
                 VDB_InfillOffset                 = 0f,           // --VDB_infillOffset
                 VDB_InfillRotate                 = 45f,          // --VDB_infillRotate
                 VDB_InfillConnectors             = true,         // --VDB_infillConnectors
                 VDB_PrintContour                 = true,         // --VDB_printContour
                 VDB_ContourFeed                  = 0.053f,       // --VDB_contourFeed
                 VDB_ContourSpeed                 = 3000,         // --VDB_contourSpeed
                 VDB_ContourOffset                = 0.34f,        // --VDB_contourOffset
                 VDB_Enlarge                      = 2f,           // --VDB_enlarge
                 VDT_InfillFeed                   = 0.053f,       // --VDT_infillFeed
                 VDT_InfillSpeed                  = 3000,         // --VDT_infillSpeed
                 VDT_InfillIncrement              = 0.575f,       // --VDT_infillIncrement
                 VDT_InfillOffset                 = 0.22f,        // --VDT_infillOffset
                 VDT_InfillRotate                 = 45f,          // --VDT_infillRotate
                 VDT_InfillConnectors             = true,         // --VDT_infillConnectors
                 VT_InfillFeed                    = 0.0264f,      // --VT_infillFeed
                 VT_InfillSpeed                   = 1200,         // --VT_infillSpeed
                 VT_InfillIncrement               = 0.3571f,      // --VT_infillIncrement
                 VT_InfillOffset                  = 0.18f,        // --VT_infillOffset
                 VT_InfillRotate                  = 45f,          // --VT_infillRotate
                 VT_InfillConnectors              = true,         // --VT_infillConnectors
                 VT_Enlarge                       = 2f,           // --VT_enlarge
                 VT_Quantity                      = 7,            // --VT_numOfSurfOnlySolidUse, strange naming
                 VT_SurfaceQuantity               = 4,            // --VT_numOfSolidUse, strange naming
                 VT_InfillSmallMinWidth           = 0.099f,       // --VT_smallInfillMinWidth
                 VT_InfillSmallMinLength          = 1.0f,         // --VT_smallInfillMinLength
                 VB_InfillFeed                    = 0.028f,       // --VB_infillFeed
                 VB_InfillSpeed                   = 1200,         // --VB_infillSpeed
                 VB_InfillIncrement               = 0.47f,        // --VB_infillIncrement
                 VB_InfillOffset                  = 0f,           // --VB_infillOffset
                 VB_InfillRotate                  = 75f,          // --VB_infillRotate
                 VB_InfillConnectors              = true,         // --VB_infillConnectors
                 VB_Enlarge                       = 2f,           // --VB_enlarge
                 VB_Quantity                      = 4,            // --VB_numOfOneLineSolid and --VB_numOfSolidUse, matched with v.B.2
                 VB_SurfaceQuantity               = 1,            // --VB_numOfTopSolidUse
                 VS_Enable                        = true,         // --VS_enabled
                 VS_MinSmallWidth                 = 0.099f,       // --VS_minSmallWidth
                 VS_MinSmallFeed                  = 0.00970f,     // --VS_minSmallFeed
                 VS_MaxSmallWidth                 = 0.88f,        // --VS_maxSmallWidth
                 VS_MaxSmallFeed                  = 0.0663f,      // --VS_maxSmallFeed
                 VS_MinOneLineWidth               = 0.3f,         // --VS_minOneLineWidth
                 VS_MinSnakeLength                = 0.6f,         // --VS_minSnakeLength
                 VS_Old_Increment                 = 0.4f,         // --VS_increment
                 VS_Old_Offset                    = 0.18f,        // --VS_offset
                 VS_Old_MinSegmentLength          = 0.2f,         // --VS_minSegmentLength
                 VS_Old_Feed                      = 0.0301f,      // --VS_feed
                 VBS_MinSmallWidth                = 0.099f,       // --VBS_minSmallWidth
                 VBS_MinSmallFeed                 = 0.065f,       // --VBS_minSmallFeed
                 VBS_MaxSmallWidth                = 0.880f,       // --VBS_maxSmallWidth
                 VBS_MaxSmallFeed                 = 0.0563f,      // --VBS_maxSmallFeed
                 VTS_MinSmallWidth                = 0.099f,       // --VTS_minSmallWidth
                 VTS_MinSmallFeed                 = 0.0097f,      // --VTS_minSmallFeed
                 VTS_MaxSmallWidth                = 0.880f,       // --VTS_maxSmallWidth
                 VTS_MaxSmallFeed                 = 0.0946f,      // --VTS_maxSmallFeed
                 IV_InfillFeed                    = 0.0596f,      // --IV_infillFeed
                 IV_InfillSpeed                   = 2400,         // --IV_infillSpeed
                 IV_InfillIncrement               = 1f,           // --IV_infillIncrement
                 IV_InfillOffset                  = 0.5f,         // --IV_infillOffset
                 IV_InfillRotate                  = 45f,          // --IV_infillRotate
                 IV_InfillConnectors              = true,         // --IV_infillConnectors
                 IV_InfillStartAdd                = 0,            // --IV_infillStartAdd
                 IV_InfillEndAdd                  = 0,            // --IV_infillEndAdd
                 EnableFirstLayer                 = true,         // --fl_enabled
                 FL_ContourFeed                   = 0.0314f,      // --FL_contourFeed
                 FL_ContourSpeed                  = 1500,         // --FL_contourSpeed
                 FL_InnerContourOffset            = 0.44f,        // --FL_innerContourOffset
                 FL_InfillFeed                    = 0.028f,       // --FL_infillFeed
                 FL_InfillSpeed                   = 1800,         // --FL_infillSpeed
                 FL_InfillIncrement               = 0.47f,        // --FL_infillIncrement
                 FL_InfillOffset                  = 0f,           // --FL_infillOffset
                 FL_SecondLayerLower              = 0.05f,        // --FL_secondLayerLower
                 FL_SupportFeed                   = 0.0397f,      // --FL_supportFeed
                 FL_InfillIncrementSupportRatio   = 1.5f,         // --FL_infillIncrementSupportRatio
                 FL_ModelSpace                    = 0.2f,         // --FL_modelSpace
                 EnableFirstLayerNoRaft           = true,         // --flnr_enabled
                 FLNR_ContourFeed                 = 0.0251f,      // --FLNR_contourFeed
                 FLNR_ContourSpeed                = 1500,         // --FLNR_contourSpeed
                 FLNR_InnerContourOffset          = 0.44f,        // --FLNR_innerContourOffset
                 FLNR_InfillFeed                  = 0.0224f,      // --FLNR_infillFeed
                 FLNR_InfillSpeed                 = 1800,         // --FLNR_infillSpeed
                 FLNR_InfillIncrement             = 0.47f,        // --FLNR_infillIncrement
                 FLNR_InfillOffset                = 0.2f,         // --FLNR_infillOffset
                 FLNR_SupportFeed                 = 0.0238f,      // --FLNR_supportFeed
                 SB_Feed                          = 0.0264f,      // --SB_feed
                 SB_Speed                         = 3600,         // --SB_speed
                 SB_InfillIncrement               = 3,            // --SB_infillIncrement
                 SB_InfillOffset                  = 0.6f,         // --SB_infillOffset
                 SB_InfillRotate                  = 165f,         // --SB_infillRotate
                 SB_PyramidArea                   = 20f,          // --SB_pyramidArea
                 SB_PyramidAngle                  = 60f,          // --SB_pyramidAngle
                 SB_HorizontalSpace               = 0.6f,         // --SB_horizontalSpace
                 SB_HorizontalSpaceOverhang       = 0.45f,        // --SB_horizontalSpaceOverhang
                 SB_VerticalSpaceTop              = 1,            // --SB_verticalSpaceTop
                 SB_VerticalSpaceBottom           = 0,            // --SB_verticalSpaceBottom
                 SB_DefaultAngle                  = 30f,          // --SB_defaultAngle
                 SB_MinWidth                      = 0.8f,         // --SB_minWidth for linear pillars
                 SB_MinArea                       = 1f,           // --SB_minArea for circular pillars
                 SB_MaxUnsupportedOverhangShift   = 0.69f,        // --SB_maxUnsupportedOverhangShift
                 SB_DivideSupportEveryXMillimeters= 0,            // --SB_divideSupportEveryXMillimeters
                 SB_DivideSupportXYIncrement      = 0,            // --SB_divideSupportXYIncrement
                 SB_DivideSupportXYWidth          = 0,            // --SB_divideSupportXYWidth
                 SB_ModelOffsetDistance           = 0,            // --SB_modelOffsetDistance
                 SB_ModelOffsetMinWidth           = 0,            // --SB_modelOffsetMinWidth
                 SG_InfillFeed                    = 0.0596f,      // --SG_infillFeed
                 SG_InfillSpeed                   = 4800,         // --SG_infillSpeed
                 SG_InfillIncrement               = 0.912f,       // --SG_infillIncrement
                 SG_InfillOffset                  = 0.2f,         // --SG_infillOffset
                 SG_InfillRotate                  = 75f,          // --SG_infillRotate
                 SG_EatSupportBase                = 0.2f,         // --SG_eatSupportBase
                 SG_Quantity                      = 2,            // --SG_numberOfSGs
                 SS_InfillFeed                    = 0.033f,       // --SS_infillFeed
                 SS_InfillSpeed                   = 2400,         // --SS_infillSpeed
                 SS_InfillIncrement               = 0.44f,        // --SS_infillIncrement
                 SS_InfillOffset                  = 0.0f,         // --SS_infillOffset
                 SS_InfillRotate                  = 30f,          // --SS_infillRotate
                 SS_PrintContour                  = true,         // --SS_printContour
                 SS_ContourFeed                   = 0.033f,       // --SS_contourFeed
                 SS_ContourSpeed                  = 2400,         // --SS_contourSpeed
                 SS_ContourOffset                 = 0.2f,         // --SS_contourOffset
                 SS_ContourQuantity               = 1,            // --SS_numberOfPerimeters
                 SS_Enlarge                       = 1.2f,         // --SS_enlarge
                 SS_Flood                         = 0.8f,         // --SS_flood
                 SS_Quantity                      = 2,            // --SS_numberOfLayers
                 SS_EatSupportBase                = 0.2f,         // --SS_eatSupportBase
                 SS_EatSupportGrid                = 0.2f,         // --SS_eatSupportGrid
                 SS_AntiWarpingRing_Enable        = false,        // --SS_antiWarpingRing_enabled
                 SBT_Enabled                      = false,        // --SBT_enabled
                 EnableBridge                     = true,         // --BR_enabled
                 BR_MaxLength                     = 15,           // --BR_maximalBridgeLength
                 BR_InfillFeed                    = 0.0696f,      // --BR_infillFeed
                 BR_InfillSpeed                   = 2400,         // --BR_infillSpeed
                 BR_InfillIncrement               = 0.88f,        // --BR_infillIncrement
                 BR_Offset                        = 0.44f,        // --BR_infillOffset
                 BR_Enlarge                       = 0.704f,       // --BR_infillEnlarge
                 BR_BridgeContourFeedRatio        = 1f,           // --BR_contourFeedRatio
                 BR_BridgeContourSpeed            = 1200,         // --BR_contourSpeed
                 BR_BridgeSmallFeedRatio          = 1f,           // --BR_smallFeedRatio
                 BR_BridgeSmallSpeed              = 2400,         // --BR_smallSpeed
                 EnableRaft                       = true,         // --RAFT_enabled
                 RaftBaseDoubleContour            = true,         // --RB_doubleContour
                 RB_Feed                          = 0.25f,        // --RAFT_RB_infillFeed
                 RB_Speed                         = 750,          // --RAFT_RB_infillSpeed
                 RB_Increment                     = 4f,           // --RAFT_RB_infillIncrement
                 RB_Offsets                       = 1.3f,         // --RAFT_RB_contourOffsets
                 RB_InfillRotate                  = 0f,           // --RAFT_RB_infillRotate
                 RB_RG_Enlarge                    = 9f,           // --RAFT_RB_RG_enlarge
                 RB_Height                        = 0.26f,        // --RAFT_RB_height
                 RB_CleaningLineLength            = 60f,          // --RAFT_RB_cleaningLineLength
                 RB_RaftDefaultHeight             = 0.2f,         // --RAFT_RB_raftDefaultHeight
                 R2_Feed                          = 0.07f,        // --RAFT_R2_infillFeed
                 R2_Speed                         = 4200,         // --RAFT_R2_infillSpeed
                 R2_Quantity                      = 1,            // --RAFT_R2_numberOfLayers
                 RG_Feed                          = 0.05f,        // --RAFT_RG_infillFeed
                 RG_Speed                         = 3600,         // --RAFT_RG_infillSpeed
                 RG_Increment                     = 1f,           // --RAFT_RG_infillIncrement
                 RG_InfillRotate                  = 90f,          // --RAFT_RG_infillRotate
                 RG_Quantity                      = 2,            // NOTE: Not used in the g-code
                 RS_Feed                          = 0.03f,        // --RAFT_RS_infillFeed
                 RS_Speed                         = 3000,         // --RAFT_RS_infillSpeed
                 RS_Increment                     = 0.4f,         // --RAFT_RS_infillIncrement
                 RS_InfillRotate                  = 10f,          // --RAFT_RS_infillRotate
                 RS_Enlarge                       = 5f,           // --RAFT_RS_RG_enlarge
                 RS_Quantity                      = 3,            // NOTE: Not used in the g-code
                 BRM_Feed                         = 0.05f,        // --brimFeed
                 BRM_Speed                        = 2100,         // --brimSpeed
                 BRM_Increment                    = 0.4f,         // --brimIncrement
                 BRM_Offset                       = 0.25f,        // --brimOffset
                 BRM_Quantity                     = 3,            // --brimNumberOfLayers
                 R_IdleMoveSpeed                  = 7200,         // -G0 F7200
                 R_MinLength                      = 2,            // --moveMinLength
                 R_ForceRetractionOnLayerChange   = false,        // --forceRetractionOnLayerChange
                 R_Back                           = 0.8f,         // --retractionBack
                 R_BackSpeed                      = 2000,         // --retractionBackSpeed
                 R_Forward                        = 0.81f,        // --retractionForward, -E0.81
                 R_ForwardSpeed                   = 2000,         // --retractionForwardSpeed, -F2000
                 R_BackSupport                    = 0f,           // -
                 R_BackSupportSpeed               = 0,            // -
                 R_ForwardSupport                 = 0f,           // --retractionForwardSupport
                 R_ForwardSupportSpeed            = 0,            // --retractionForwardSupportSpeed
                 R_ForwardWasteTower              = 0.8f,         // -
                 R_ForwardSupportWasteTower       = 0f,           // -
                 R_LongJump                       = 0f,           // --retractionLongJump
                 R_LongJumpAdd                    = 0f,           // --retractionLongJumpAdd
                 R_ForwardIdle                    = 0,            // --retractionForwardIdle
                 R_LiftZEnable                    = true,         // --liftZ_enabled
                 R_LiftZMinLength                 = 2f,           // --liftZMinLength
                 R_LiftZHeight                    = 0.2f,         // --liftZHeight
                 R_JumpLiftZ                      = 0,            // --jumpLiftZ
                 SeamZigZag                       = 0.25f,        // --contourZigZagOffset
                 ContourEntranceLength            = 0.4f,         // --contourEntranceLength
                 ContourEntranceFeed              = 0.01f,        // --contourEntranceFeed
                 ContourExitLength                = 0.4f,         // --contourExitLength
                 ContourExitFeed                  = 0.01f,        // --contourExitFeed
                 CutContour                       = 0.32f,        // --cutContour
                 CutContourStart                  = 0.16f,        // --cutContourStart
                 CutContourSecond                 = 0,            // --cutContourSecond
                 CutContourSecondStart            = 0,            // --cutContourSecondStart
                 CutContourSupport                = 0.16f,        // --cutContourSupport
                 CutContourSupportStart           = 0.16f,        // --cutContourSupportStart
                 SeamAvoidOverhangsShift          = 0.085f,       // --shiftForAvoidHoles
                 CutInfillPushContoursEnabled     = false,        // --cutInfillPushContoursEnabled
                 ES_ExtruderNrModel               = 0,            // --model.extruder.number
                 ES_ExtruderNrSupport             = 0,            // --support.extruder.number
                 ES_ExtruderNrRaftLastGrid        = 0,            // -
                 ES_ExtruderNrRaftSurface         = 0,            // -
                 ES_ExtruderNrRaft                = 0,            // --RAFT_extruderNumber
                 ES_RetractionBeforeChangeToModelSpeed
                                                  = 480,          // --model.extruder.retractionBeforeChangeSpeed
                 ES_PurgeAfterChangeToModelSpeed  = 480,          // --model.extruder.purgeAfterChangeSpeed
                 ES_RetractionBeforeChangeToSupportSpeed
                                                  = 480,          // --support.extruder.retractionBeforeChangeSpeed
                 ES_PurgeAfterChangeToSupportSpeed= 480,          // --support.extruder.purgeAfterChangeSpeed
                 ES_SleepTimeBeforeBrushing       = 3000,         // -
                 ES_BrushingTimes                 = 3,            // -
                 ES_CoolingTower                  = false,        // -
                 ES_WasteTowerSizeX               = 40,           // -
                 ES_WasteTowerSizeY               = 16,           // -
                 ES_WasteTowerCenterX             = 100,          // -
                 ES_WasteTowerCenterY             = 299,          // -
                 ES_WasteTowerOffset              = 0.75f,        // -
                 ES_WasteTowerSpeedModel          = 2000,         // -
                 ES_WasteTowerSpeedSupport        = 2000,         // -
                 ES_WasteTowerFeedModel           = 0.041f,       // -
                 ES_WasteTowerFeedSupport         = 0.041f,       // -
                 ES_SupportOffsetZ                = 0,            // -
                 SliceThickness                   = 0.2f,         // --layerThickness
                 NozzleDiameter                   = 0.4f,         // --nozzleDiameter
    };

    /// <summary>
    /// Returns a second preset with the same members and the same values as CreateStandardProfile5,
    /// but with each option name on its own line above its assignment. Some literals leave out the
    /// float suffix, for example AvoidHoles = 10 where the standard preset writes 10f. Since 10f
    /// compiles for that member, the int constant 10 converts implicitly to the same value, 10.0,
    /// so both presets produce equal settings. A few members have no option comment here, such as
    /// R_ForwardWasteTower, ES_ExtruderNrRaftLastGrid and the ES_ waste tower entries.
    /// </summary>
    public static Configuration CreateAlternateProfile5 ()
    => new() {
        // --minSegment
        InfillMinimalSegmentLength = 0.05f,
        // --minSnake
        InfillMinimalSnakeLength = 0.2f,
        // --simplifyModel
        SimplifyPolygonModel = 0.00625f,
        // --simplifySupport
        SimplifyPolygonSupport = 0.0625f,
        // --infillLayersTimeSlow
        LayerMinTimeInfillSlow = 5,
        // --perimetersTimeSlow
        PolygonMinTimeContourSlow = 3,
        // --perimetersSlowRatio
        PolygonContourSlowRatio = 1.25f,
        // --minSpeedLimit
        MinSpeedLimit = 300,
        // --shiftToGenerateTop
        ShiftToGenerateTop = 0.3f,
        // --shiftToGenerateBottom
        ShiftToGenerateBottom = 0.08f,
        // --shiftToGenerateBottomDef
        ShiftToGenerateBottomDef = 0.3f,
        // --avoidHoles
        AvoidHoles = 10,
        // --avoidHolesOffset
        AvoidHolesOffset = 0.4f,
        // --model.extruder.kFactor, value formatted for Marlin's M900 command WARNING: for paste printing this value has to be multiplied by sqrt(10)
        LinearAdvanceKFactorModel = 0,
        // --support.extruder.kFactor, value formatted for Marlin's M900 command WARNING: for paste printing this value has to be multiplied by sqrt(10)
        LinearAdvanceKFactorSupport = 0,
        // --minContoursLength
        MinContoursSegmentLength = 0.36f,
        // --minContoursFeedRatio
        MinContoursSegmentFeedRatio = 1f,
        // --model.scaleXpc
        ModelAutoScaleFactorX = 100,
        // --model.scaleYpc
        ModelAutoScaleFactorY = 100,
        // --model.scaleZpc
        ModelAutoScaleFactorZ = 100,
        // --model.extruder.temperature
        TempExtruder = 210,
        // --support.extruder.temperature
        SupportTempExtruder = 0,
        // --bed.temperature
        TempBed = 50,
        // --chamber.temperature
        TempChamber = 50,
        // --autofanMinTime
        AutofanMinTime = 10,
        // --autofanMinTimeSpeed
        AutofanMinTimeSpeed = 100,
        // --autofanMaxTime
        AutofanMaxTime = 100,
        // --autofanMaxTimeSpeed
        AutofanMaxTimeSpeed = 60,
        // --autofanFixedSpeed
        AutofanFixedEnabled = true,
        // --autofanFixedSpeed
        AutofanFixedSpeed = 100,
        // FIL, printer command
        FiltrationFanSpeed = 0,
        // --VDB_FanSpeed, value formatted for Marlin's M42 command
        VDB_FanSpeed = 0,
        // --VDT_FanSpeed, value formatted for Marlin's M42 command
        VDT_FanSpeed = 100,
        // --VT_FanSpeed, value formatted for Marlin's M42 command
        VT_FanSpeed = 100,
        // --VB_FanSpeed, value formatted for Marlin's M42 command
        VB_FanSpeed = 100,
        // --FL_FanSpeed, value formatted for Marlin's M42 command
        FL_FanSpeed = 100,
        // --SG_SS_FanSpeed, value formatted for Marlin's M42 command
        SG_SS_FanSpeed = 100,
        // --BR_FanSpeed, value formatted for Marlin's M42 command
        BR_FanSpeed = 100,
        // --RAFT_FanSpeed, value formatted for Marlin's M42 command
        Raft_FanSpeed = 0,

        // --SL_contourQuantity
        SL_ContourQuantity = 3,
        // --SL_contourPrintingOrder
        SL_PrintContoursFromOutside = true,
        // --SL_contourFeed
        SL_ContourFeed = 0.0410f,
        // --SL_contourSpeed
        SL_ContourSpeed = 1200,
        // --SL_contourOffset
        SL_ContourOffset = 0.22f,
        // --SL_shrinkageCompensation
        ShrinkageCompensation = 0.22f,
        // --SL_innerContourFeed
        SL_InnerContourFeed = 0.0324f,
        // --SL_innerContourSpeed
        SL_InnerContourSpeed = 1200,
        // --SL_innerContourOffset
        SL_InnerContourOffset = 0.44f,
        // --SL_overhangingContourShift
        SL_OverhangingContourShift = 0.22f,
        // --SL_overhangingContoursFeedRatio
        SL_OverhangingContoursFeedRatio = 1.2f,
        // --SL_bottomContourShift
        SL_BottomContourShift = 0.88f,
        // --SL_bottomContourFeedRatio
        SL_BottomContourFeedRatio = 1.0f,
        // --SL_offsetHole
        NozzleOffsetHole = 0.23f,
        // --VDB_infillFeed
        VDB_InfillFeed = 0.053f,
        // --VDB_infillSpeed
        VDB_InfillSpeed = 2100,
        // --VDB_infillIncrement
        VDB_InfillIncrement = 0.575f,
        // --VDB_infillOffset
        VDB_InfillOffset = 0f,
        // --VDB_infillRotate
        VDB_InfillRotate = 45f,
        // --VDB_infillConnectors
        VDB_InfillConnectors = true,
        // --VDB_printContour
        VDB_PrintContour = true,
        // --VDB_contourFeed
        VDB_ContourFeed = 0.053f,
        // --VDB_contourSpeed
        VDB_ContourSpeed = 3000,
        // --VDB_contourOffset
        VDB_ContourOffset = 0.34f,
        // --VDB_enlarge
        VDB_Enlarge = 2f,
        // --VDT_infillFeed
        VDT_InfillFeed = 0.053f,
        // --VDT_infillSpeed
        VDT_InfillSpeed = 3000,
        // --VDT_infillIncrement
        VDT_InfillIncrement = 0.575f,
        // --VDT_infillOffset
        VDT_InfillOffset = 0.22f,
        // --VDT_infillRotate
        VDT_InfillRotate = 45f,
        // --VDT_infillConnectors
        VDT_InfillConnectors = true,
        // --VT_infillFeed
        VT_InfillFeed = 0.0264f,
        // --VT_infillSpeed
        VT_InfillSpeed = 1200,
        // --VT_infillIncrement
        VT_InfillIncrement = 0.3571f,
        // --VT_infillOffset
        VT_InfillOffset = 0.18f,
        // --VT_infillRotate
        VT_InfillRotate = 45f,
        // --VT_infillConnectors
        VT_InfillConnectors = true,
        // --VT_enlarge
        VT_Enlarge = 2f,
        // --VT_numOfSurfOnlySolidUse, strange naming
        VT_Quantity = 7,
        // --VT_numOfSolidUse, strange naming
        VT_SurfaceQuantity = 4,
        // --VT_smallInfillMinWidth
        VT_InfillSmallMinWidth = 0.099f,
        // --VT_smallInfillMinLength
        VT_InfillSmallMinLength = 1,
        // --VB_infillFeed
        VB_InfillFeed = 0.028f,
        // --VB_infillSpeed
        VB_InfillSpeed = 1200,
        // --VB_infillIncrement
        VB_InfillIncrement = 0.47f,
        // --VB_infillOffset
        VB_InfillOffset = 0f,
        // --VB_infillRotate
        VB_InfillRotate = 75f,
        // --VB_infillConnectors
        VB_InfillConnectors = true,
        // --VB_enlarge
        VB_Enlarge = 2f,
        // --VB_numOfOneLineSolid and --VB_numOfSolidUse, matched with v.B.2
        VB_Quantity = 4,
        // --VB_numOfTopSolidUse
        VB_SurfaceQuantity = 1,
        // --VS_enabled
        VS_Enable = true,
        // --VS_minSmallWidth
        VS_MinSmallWidth = 0.099f,
        // --VS_minSmallFeed
        VS_MinSmallFeed = 0.00970f,
        // --VS_maxSmallWidth
        VS_MaxSmallWidth = 0.88f,
        // --VS_maxSmallFeed
        VS_MaxSmallFeed = 0.0663f,
        // --VS_minOneLineWidth
        VS_MinOneLineWidth = 0.3f,
        // --VS_minSnakeLength
        VS_MinSnakeLength = 0.6f,
        // --VS_increment
        VS_Old_Increment = 0.4f,
        // --VS_offset
        VS_Old_Offset = 0.18f,
        // --VS_minSegmentLength
        VS_Old_MinSegmentLength = 0.2f,
        // --VS_feed
        VS_Old_Feed = 0.0301f,
        // --VBS_minSmallWidth
        VBS_MinSmallWidth = 0.099f,
        // --VBS_minSmallFeed
        VBS_MinSmallFeed = 0.065f,
        // --VBS_maxSmallWidth
        VBS_MaxSmallWidth = 0.880f,
        // --VBS_maxSmallFeed
        VBS_MaxSmallFeed = 0.0563f,
        // --VTS_minSmallWidth
        VTS_MinSmallWidth = 0.099f,
        // --VTS_minSmallFeed
        VTS_MinSmallFeed = 0.0097f,
        // --VTS_maxSmallWidth
        VTS_MaxSmallWidth = 0.880f,
        // --VTS_maxSmallFeed
        VTS_MaxSmallFeed = 0.0946f,
        // --IV_infillFeed
        IV_InfillFeed = 0.0596f,
        // --IV_infillSpeed
        IV_InfillSpeed = 2400,
        // --IV_infillIncrement
        IV_InfillIncrement = 1f,
        // --IV_infillOffset
        IV_InfillOffset = 0.5f,
        // --IV_infillRotate
        IV_InfillRotate = 45f,
        // --IV_infillConnectors
        IV_InfillConnectors = true,
        // --IV_infillStartAdd
        IV_InfillStartAdd = 0,
        // --IV_infillEndAdd
        IV_InfillEndAdd = 0,
        // --fl_enabled
        EnableFirstLayer = true,
        // --FL_contourFeed
        FL_ContourFeed = 0.0314f,
        // --FL_contourSpeed
        FL_ContourSpeed = 1500,
        // --FL_innerContourOffset
        FL_InnerContourOffset = 0.44f,
        // --FL_infillFeed
        FL_InfillFeed = 0.028f,
        // --FL_infillSpeed
        FL_InfillSpeed = 1800,
        // --FL_infillIncrement
        FL_InfillIncrement = 0.47f,
        // --FL_infillOffset
        FL_InfillOffset = 0f,
        // --FL_secondLayerLower
        FL_SecondLayerLower = 0.05f,
        // --FL_supportFeed
        FL_SupportFeed = 0.0397f,
        // --FL_infillIncrementSupportRatio
        FL_InfillIncrementSupportRatio = 1.5f,
        // --FL_modelSpace
        FL_ModelSpace = 0.2f,
        // --flnr_enabled
        EnableFirstLayerNoRaft = true,
        // --FLNR_contourFeed
        FLNR_ContourFeed = 0.0251f,
        // --FLNR_contourSpeed
        FLNR_ContourSpeed = 1500,
        // --FLNR_innerContourOffset
        FLNR_InnerContourOffset = 0.44f,
        // --FLNR_infillFeed
        FLNR_InfillFeed = 0.0224f,
        // --FLNR_infillSpeed
        FLNR_InfillSpeed = 1800,
        // --FLNR_infillIncrement
        FLNR_InfillIncrement = 0.47f,
        // --FLNR_infillOffset
        FLNR_InfillOffset = 0.2f,
        // --FLNR_supportFeed
        FLNR_SupportFeed = 0.0238f,
        // --SB_feed
        SB_Feed = 0.0264f,
        // --SB_speed
        SB_Speed = 3600,
        // --SB_infillIncrement
        SB_InfillIncrement = 3,
        // --SB_infillOffset
        SB_InfillOffset = 0.6f,
        // --SB_infillRotate
        SB_InfillRotate = 165f,
        // --SB_pyramidArea
        SB_PyramidArea = 20f,
        // --SB_pyramidAngle
        SB_PyramidAngle = 60f,
        // --SB_horizontalSpace
        SB_HorizontalSpace = 0.6f,
        // --SB_horizontalSpaceOverhang
        SB_HorizontalSpaceOverhang = 0.45f,
        // --SB_verticalSpaceTop
        SB_VerticalSpaceTop = 1,
        // --SB_verticalSpaceBottom
        SB_VerticalSpaceBottom = 0,
        // --SB_defaultAngle
        SB_DefaultAngle = 30f,
        // --SB_minWidth for linear pillars
        SB_MinWidth = 0.8f,
        // --SB_minArea for circular pillars
        SB_MinArea = 1f,
        // --SB_maxUnsupportedOverhangShift
        SB_MaxUnsupportedOverhangShift = 0.69f,
        // --SB_divideSupportEveryXMillimeters
        SB_DivideSupportEveryXMillimeters = 0,
        // --SB_divideSupportXYIncrement
        SB_DivideSupportXYIncrement = 0,
        // --SB_divideSupportXYWidth
        SB_DivideSupportXYWidth = 0,
        // --SB_modelOffsetDistance
        SB_ModelOffsetDistance = 0,
        // --SB_modelOffsetMinWidth
        SB_ModelOffsetMinWidth = 0,
        // --SG_infillFeed
        SG_InfillFeed = 0.0596f,
        // --SG_infillSpeed
        SG_InfillSpeed = 4800,
        // --SG_infillIncrement
        SG_InfillIncrement = 0.912f,
        // --SG_infillOffset
        SG_InfillOffset = 0.2f,
        // --SG_infillRotate
        SG_InfillRotate = 75f,
        // --SG_eatSupportBase
        SG_EatSupportBase = 0.2f,
        // --SG_numberOfSGs
        SG_Quantity = 2,
        // --SS_infillFeed
        SS_InfillFeed = 0.033f,
        // --SS_infillSpeed
        SS_InfillSpeed = 2400,
        // --SS_infillIncrement
        SS_InfillIncrement = 0.44f,
        // --SS_infillOffset
        SS_InfillOffset = 0f,
        // --SS_infillRotate
        SS_InfillRotate = 30f,
        // --SS_printContour
        SS_PrintContour = true,
        // --SS_contourFeed
        SS_ContourFeed = 0.033f,
        // --SS_contourSpeed
        SS_ContourSpeed = 2400,
        // --SS_contourOffset
        SS_ContourOffset = 0.2f,
        // --SS_numberOfPerimeters
        SS_ContourQuantity = 1,
        // --SS_enlarge
        SS_Enlarge = 1.2f,
        // --SS_flood
        SS_Flood = 0.8f,
        // --SS_numberOfLayers
        SS_Quantity = 2,
        // --SS_eatSupportBase
        SS_EatSupportBase = 0.2f,
        // --SS_eatSupportGrid
        SS_EatSupportGrid = 0.2f,
        // --SS_antiWarpingRing_enabled
        SS_AntiWarpingRing_Enable = false,
        // --SBT_enabled
        SBT_Enabled = false,
        // --BR_enabled
        EnableBridge = true,
        // --BR_maximalBridgeLength
        BR_MaxLength = 15,
        // --BR_infillFeed
        BR_InfillFeed = 0.0696f,
        // --BR_infillSpeed
        BR_InfillSpeed = 2400,
        // --BR_infillIncrement
        BR_InfillIncrement = 0.88f,
        // --BR_infillOffset
        BR_Offset = 0.44f,
        // --BR_infillEnlarge
        BR_Enlarge = 0.704f,
        // --BR_contourFeedRatio
        BR_BridgeContourFeedRatio = 1f,
        // --BR_contourSpeed
        BR_BridgeContourSpeed = 1200,
        // --BR_smallFeedRatio
        BR_BridgeSmallFeedRatio = 1f,
        // --BR_smallSpeed
        BR_BridgeSmallSpeed = 2400,
        // --RAFT_enabled
        EnableRaft = true,
        // --RB_doubleContour
        RaftBaseDoubleContour = true,
        // --RAFT_RB_infillFeed
        RB_Feed = 0.25f,
        // --RAFT_RB_infillSpeed
        RB_Speed = 750,
        // --RAFT_RB_infillIncrement
        RB_Increment = 4f,
        // --RAFT_RB_contourOffsets
        RB_Offsets = 1.3f,
        // --RAFT_RB_infillRotate
        RB_InfillRotate = 0f,
        // --RAFT_RB_RG_enlarge
        RB_RG_Enlarge = 9f,
        // --RAFT_RB_height
        RB_Height = 0.26f,
        // --RAFT_RB_cleaningLineLength
        RB_CleaningLineLength = 60f,
        // --RAFT_RB_raftDefaultHeight
        RB_RaftDefaultHeight = 0.2f,
        // --RAFT_R2_infillFeed
        R2_Feed = 0.07f,
        // --RAFT_R2_infillSpeed
        R2_Speed = 4200,
        // --RAFT_R2_numberOfLayers
        R2_Quantity = 1,
        // --RAFT_RG_infillFeed
        RG_Feed = 0.05f,
        // --RAFT_RG_infillSpeed
        RG_Speed = 3600,
        // --RAFT_RG_infillIncrement
        RG_Increment = 1f,
        // --RAFT_RG_infillRotate
        RG_InfillRotate = 90f,
        // NOTE: Not used in the g-code
        RG_Quantity = 2,
        // --RAFT_RS_infillFeed
        RS_Feed = 0.03f,
        // --RAFT_RS_infillSpeed
        RS_Speed = 3000,
        // --RAFT_RS_infillIncrement
        RS_Increment = 0.4f,
        // --RAFT_RS_infillRotate
        RS_InfillRotate = 10f,
        // --RAFT_RS_RG_enlarge
        RS_Enlarge = 5f,
        // NOTE: Not used in the g-code
        RS_Quantity = 3,
        // --brimFeed
        BRM_Feed = 0.05f,
        // --brimSpeed
        BRM_Speed = 2100,
        // --brimIncrement
        BRM_Increment = 0.4f,
        // --brimOffset
        BRM_Offset = 0.25f,
        // --brimNumberOfLayers
        BRM_Quantity = 3,
        // -G0 F7200
        R_IdleMoveSpeed = 7200,
        // --moveMinLength
        R_MinLength = 2,
        // --forceRetractionOnLayerChange
        R_ForceRetractionOnLayerChange = false,
        // --retractionBack
        R_Back = 0.8f,
        // --retractionBackSpeed
        R_BackSpeed = 2000,
        // --retractionForward, -E0.81
        R_Forward = 0.81f,
        // --retractionForwardSpeed, -F2000
        R_ForwardSpeed = 2000,
        // -
        R_BackSupport = 0,
        // -
        R_BackSupportSpeed = 0,
        // --retractionForwardSupport
        R_ForwardSupport = 0,
        // --retractionForwardSupportSpeed
        R_ForwardSupportSpeed = 0,
        R_ForwardWasteTower = 0.8f,
        R_ForwardSupportWasteTower = 0,
        // --retractionLongJump
        R_LongJump = 0,
        // --retractionLongJumpAdd
        R_LongJumpAdd = 0,
        // --retractionForwardIdle
        R_ForwardIdle = 0,
        // --liftZ_enabled
        R_LiftZEnable = true,
        // --liftZMinLength
        R_LiftZMinLength = 2,
        // --liftZHeight
        R_LiftZHeight = 0.2f,
        // --jumpLiftZ
        R_JumpLiftZ = 0,
        // --contourZigZagOffset
        SeamZigZag = 0.25f,
        // --contourEntranceLength
        ContourEntranceLength = 0.4f,
        // --contourEntranceFeed
        ContourEntranceFeed = 0.01f,
        // --contourExitLength
        ContourExitLength = 0.4f,
        // --contourExitFeed
        ContourExitFeed = 0.01f,
        // --cutContour
        CutContour = 0.32f,
        // --cutContourStart
        CutContourStart = 0.16f,
        // --cutContourSecond
        CutContourSecond = 0,
        // --cutContourSecondStart
        CutContourSecondStart = 0,
        // --cutContourSupport
        CutContourSupport = 0.16f,
        // --cutContourSupportStart
        CutContourSupportStart = 0.16f,
        // --shiftForAvoidHoles
        SeamAvoidOverhangsShift = 0.085f,
        // --cutInfillPushContoursEnabled
        CutInfillPushContoursEnabled = false,
        // --model.extruder.number
        ES_ExtruderNrModel = 0,
        // --support.extruder.number
        ES_ExtruderNrSupport = 0,
        ES_ExtruderNrRaftLastGrid = 0,
        ES_ExtruderNrRaftSurface = 0,
        // --RAFT_extruderNumber
        ES_ExtruderNrRaft = 0,
        // --model.extruder.retractionBeforeChangeSpeed
        ES_RetractionBeforeChangeToModelSpeed = 480,
        // --model.extruder.purgeAfterChangeSpeed
        ES_PurgeAfterChangeToModelSpeed = 480,
        // --support.extruder.retractionBeforeChangeSpeed
        ES_RetractionBeforeChangeToSupportSpeed = 480,
        // --support.extruder.purgeAfterChangeSpeed
        ES_PurgeAfterChangeToSupportSpeed = 480,
        ES_SleepTimeBeforeBrushing = 3000,
        ES_BrushingTimes = 3,
        ES_CoolingTower = false,
        ES_WasteTowerSizeX = 40,
        ES_WasteTowerSizeY = 16,
        ES_WasteTowerCenterX = 100,
        ES_WasteTowerCenterY = 299,
        ES_WasteTowerOffset = 0.75f,
        ES_WasteTowerSpeedModel = 2000,
        ES_WasteTowerSpeedSupport = 2000,
        ES_WasteTowerFeedModel = 0.041f,
        ES_WasteTowerFeedSupport = 0.041f,
        ES_SupportOffsetZ = 0,

        // --layerThickness
        SliceThickness = 0.2f,
        // --nozzleDiameter
        NozzleDiameter = 0.4f,
    };
}
