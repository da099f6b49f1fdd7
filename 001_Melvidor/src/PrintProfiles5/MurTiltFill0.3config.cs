/*
 * Two parameterless factory methods on the partial ProfileFactory class each build and return a
 * complete print configuration from literal values, for a 0.3 slice thickness and a 0.4 nozzle.
 * Neither reads input or shared state, and neither depends on the other, so they can be called in
 * any order and any number of times. Each call runs a new object initializer, so every caller gets
 * its own Configuration instance and changing one does not affect what a later call returns. The
 * settings are grouped under the same section headers in both methods so the two lists can be
 * compared line by line.
 */
namespace PrintProfiles5
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Builds the default preset for a 0.3 slice thickness and a 0.4 nozzle. Its initializer is
        /// repeated in CreateAlternateProfile29 with a single difference: IV_InfillIncrement is
        /// 1 here and 0 there. Edit both methods together when changing any other value so that
        /// this stays the only difference. Several values are derived from the 0.22 outer contour
        /// offset rather than set on their own. ShrinkageCompensation and
        /// SL_OverhangingContourShift equal it. SL_InnerContourOffset is twice it: 2 × 0.22 = 0.44.
        /// SL_BottomContourShift is four times it: 4 × 0.22 = 0.88, the same as the VS, VBS and VTS
        /// maximum small widths. Changing SL_ContourOffset alone breaks these ratios.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultPreset()
        {
            // The object initializer runs the property setters after the parameterless
            // constructor. Any Configuration member not named here keeps whatever that constructor
            // gives it. Besides the ratios in the summary, several literals repeat one another.
            // ContourEntranceFeed, ContourExitFeed and both waste tower feeds equal
            // SL_ContourFeed, 0.0503. R_ForwardWasteTower equals R_Forward, 0.83. SB_MinWidth,
            // SB_MinArea, SS_InfillIncrement and SS_SmallMaxWidth equal SL_InnerContourOffset,
            // 0.44. If one of these values is tuned, decide whether its matches should move with
            // it.
            return new Melvidor.Configuration.Configuration
            {
                ///  ADVANCED  ///
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = .2f,

                ///  CORNIER  ///
                SimplifyPolygonModel = 0.0062f,
                SimplifyPolygonSupport = .0625f,
                LayerMinTimeInfillSlow = 10, // sec
                PolygonMinTimeContourSlow = 3, //sec
                PolygonContourSlowRatio = 0.8f, // %
                MinSpeedLimit = 600,

                ShiftToGenerateTop = 0.30f,
                ShiftToGenerateBottom = .08f,
                ShiftToGenerateBottomDef = .30f,
                AvoidHoles = 0,
                AvoidHolesOffset = .4f,

                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,

                MinContoursSegmentLength = 0f,
                MinContoursSegmentFeedRatio = 1f,

                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,

                ///  TEMP  ///
                TempExtruder = 275,
                SupportTempExtruder = 0,
                TempBed = 80,

                /// FANS ///
                AutofanMinTime = 8f, // sec.
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 15f, // sec.
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 0,

                FiltrationFanSpeed = 0f,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 0,
                VB_FanSpeed = 70,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                ///  SLICE  ///
                ///    SL   ///
                SL_ContourQuantity = 3,  
                SL_PrintContoursFromOutside = true, //Vertex to middle
                SL_ContourFeed = 0.0503f, 
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = .22f,  //movement towards center

                SL_InnerContourFeed = 0.0484f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = .22f,
                SL_OverhangingContoursFeedRatio = 1.15f,
                SL_BottomContourShift = .88f,
                SL_BottomContourFeedRatio = 1.15f,

                NozzleOffsetHole = 0.28f,

                ///  SL_VD  ///
                VDB_InfillFeed = 0.0668f,
                VDB_InfillSpeed = 2400,
                VDB_InfillIncrement = 0.5f,
                VDB_InfillOffset = .19f,
                VDB_InfillRotate = 45.0f,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0668f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = .3f,
                VDB_Enlarge = 2f,
                
                ///  SL_VD - TOP  ///
                VDT_InfillFeed = 0.0793f,
                VDT_InfillSpeed = 3600,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                ///  SL_V  ///
                VT_InfillFeed = 0.0414f,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = .4f,
                VT_InfillOffset = .16f,
                VT_InfillRotate = 45.0f,
                VT_InfillConnectors = true,

                VT_Enlarge = 2f,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,

                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                ///  SL_VB  ///
                VB_InfillFeed = 0.0618f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.6f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,

                VB_Enlarge = 2f,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                ///  SL_VS  ///
                VS_Enable = true,

                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.020f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0818f,

                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = .4f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = .18f,
                VS_Old_MinSegmentLength = .2f,
                VS_Old_Feed = 0.0372f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.040f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0818f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.010f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.1217f,

                ///  SL_IV  ///
                IV_InfillFeed = 0.0718f,
                IV_InfillSpeed = 4500,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.2f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,

                IV_InfillStartAdd = 0,
                IV_InfillEndAdd = 0,

                ///  FIRST LAYER  ///
                
                ///  FL  ///
                EnableFirstLayer = true,

                FL_ContourFeed = 0.0543f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.45f,

                FL_InfillFeed = 0.0518f,
                FL_InfillSpeed = 1500,
                FL_InfillIncrement = 0.58f,
                FL_InfillOffset = 0,

                FL_SecondLayerLower  = 0.075f,
                FL_SupportFeed  = 0.0469f,
                FL_InfillIncrementSupportRatio  = 1.25f,
                FL_ModelSpace = .15f,

                ///  FL_NR  ///
                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0435f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.45f,

                FLNR_InfillFeed = 0.0415f,
                FLNR_InfillSpeed = 1500,
                FLNR_InfillIncrement = 0.58f,
                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed  = 0.0281f,

                ///  SB  ///
                SB_Feed = 0.0394f,
                SB_Speed = 3000,
                SB_InfillIncrement = 3f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 90,

                SB_PyramidArea = 0,
                SB_PyramidAngle = 60,

                SB_HorizontalSpace = .6f,
                SB_HorizontalSpaceOverhang = .45f,

                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,

                SB_DefaultAngle = 45,
                SB_MinWidth = .44f,
                SB_MinArea = .44f,

                SB_MaxUnsupportedOverhangShift = .59f,

                SB_DivideSupportEveryXMillimeters = 0,
                SB_DivideSupportXYIncrement = 0,
                SB_DivideSupportXYWidth = 0,
                SB_ModelOffsetDistance = 10f,
                SB_ModelOffsetMinWidth = .6f,

                ///  SG  ///
                SG_InfillFeed = 0.0528f,
                SG_InfillSpeed = 3000,
                SG_InfillIncrement = 0.5856f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 0,

                SG_EatSupportBase = 0.2f, // 0-1

                SG_Quantity = 0,

                ///  SS  ///
                SS_InfillFeed = 0.0528f,
                SS_InfillSpeed = 2100,
                SS_InfillIncrement = 0.44f,
                SS_InfillOffset = 0,
                SS_InfillRotate = 0,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0528f,
                SS_ContourSpeed = 2100,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,

                SS_Enlarge = .8f,
                SS_Flood = 0,

                SS_Quantity = 2,

                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0528f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = .44f,

                SS_EatSupportBase = 0.4f, // 0-1
                SS_EatSupportGrid = 0.4f, // 0-1

                SS_AntiWarpingRing_Enable = false,

                ///  SBT ///
                SBT_Enabled = false,
                SBT_InfillSpeed = 2100,
                SBT_InfillRotate = 45,
                SBT_Flood = 1f,

                ///  BRIDGE  ///
                EnableBridge = true,
                BR_MaxLength = 30f,
                BR_InfillFeed = 0.0593f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.42f,
                BR_Offset = .27f,
                BR_Enlarge = 0.432f,
                BR_BridgeContourFeedRatio = 1.15f, // 0 - 1.5
                BR_BridgeContourSpeed = 1200,
                BR_BridgeSmallFeedRatio = 1f, // 0 - 1.5
                BR_BridgeSmallSpeed = 1200,

                ///  RAFT  ///
                EnableRaft = true,
                RaftBaseDoubleContour = true,

                RB_Feed = 0.3f,
                RB_Speed = 600,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9f,
                RB_Height = .28f,

                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 4200,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.037f,
                RS_Speed = 3000,
                RS_Increment = 0.45f,
                RS_InfillRotate = 10.0f,
                RS_Enlarge = 5f,
                RS_Quantity = 3,

                BRM_Feed = .05f,
                BRM_Speed = 2100,
                BRM_Increment = .45f,
                BRM_Offset = .25f,
                BRM_Quantity = 3,

                ///  EXTRUDER ADVANCED MOVES  ///
                R_IdleMoveSpeed = 7200,

                R_MinLength = 2,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 0.8f,
                R_BackSpeed = 3600,
                R_Forward = 0.83f,
                R_ForwardSpeed = 3600,
                R_BackSupport = 0.0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 0.83f,
                R_ForwardSupportWasteTower = 0,
                R_LongJump = 0,
                R_LongJumpAdd = 0,

                R_ForwardIdle = 0,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 1f,

                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.2f,
                ContourEntranceFeed = 0.0503f,
                ContourExitLength = 0.2f,
                ContourExitFeed = 0.0503f,

                CutContour = 0.16f,  
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f, 
                CutContourSupportStart = 0.16f,

                SeamAvoidOverhangsShift = 0.085f,

                CutInfillPushContoursEnabled = false,

                /// EXTRUDER OPERATIONS  ///
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_RetractionBeforeChangeToModel = 0,
                ES_RetractionBeforeChangeToModelSpeed = 480,
                ES_PurgeAfterChangeToModel = 0,
                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 0,
                ES_RetractionBeforeChangeToSupportSpeed = 480,
                ES_PurgeAfterChangeToSupport = 0,
                ES_PurgeAfterChangeToSupportSpeed = 480,

                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 0,

                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40f,
                ES_WasteTowerSizeY = 16f,
                ES_WasteTowerCenterX = 120f,
                ES_WasteTowerCenterY = 278f,
                ES_WasteTowerOffset = 0.48f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0503f,
                ES_WasteTowerFeedSupport = 0.0503f,

                ES_SupportOffsetZ = 0,

                SliceThickness = .3f,
                NozzleDiameter = .4f
            };
    }

        /// <summary>
        /// Builds the counterpart of CreateDefaultPreset from its own literal initializer, with no
        /// inputs. The one value that sets the two apart, and the contour offset ratios that both
        /// must keep, are described on CreateDefaultPreset. Because the two lists are separate
        /// copies, nothing in code keeps them in step. A setting added to or removed from one
        /// method has to be changed in the other as well, or the two presets drift apart without
        /// any error.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateProfile29()
        {
            // Every literal below matches CreateDefaultPreset except IV_InfillIncrement, which is
            // 0f here. The grouped section headers, such as SL_IV, follow the same order as in
            // that method, so a side-by-side comparison lines up. Some literals sit in fixed
            // proportions to one another. CutContourSecond and CutContourSecondStart are half of
            // CutContour and CutContourStart: 0.16 / 2 = 0.08. CutContourSupport and
            // CutContourSupportStart equal CutContour at 0.16. The VS, VBS and VTS minimum small
            // widths all share 0.099, matching VT_InfillSmallMinWidth.
            return new Melvidor.Configuration.Configuration
            {
                ///  ADVANCED  ///
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = .2f,

                ///  CORNIER  ///
                SimplifyPolygonModel = 0.0062f,
                SimplifyPolygonSupport = .0625f,
                LayerMinTimeInfillSlow = 10, // sec
                PolygonMinTimeContourSlow = 3, //sec
                PolygonContourSlowRatio = 0.8f, // %
                MinSpeedLimit = 600,

                ShiftToGenerateTop = 0.30f,
                ShiftToGenerateBottom = .08f,
                ShiftToGenerateBottomDef = .30f,
                AvoidHoles = 0,
                AvoidHolesOffset = .4f,

                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,

                MinContoursSegmentLength = 0f,
                MinContoursSegmentFeedRatio = 1f,

                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,

                ///  TEMP  ///
                TempExtruder = 275,
                SupportTempExtruder = 0,
                TempBed = 80,

                /// FANS ///
                AutofanMinTime = 8f, // sec.
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 15f, // sec.
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 0,

                FiltrationFanSpeed = 0f,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 0,
                VB_FanSpeed = 70,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                ///  SLICE  ///
                ///    SL   ///
                SL_ContourQuantity = 3,  
                SL_PrintContoursFromOutside = true, //Vertex to middle
                SL_ContourFeed = 0.0503f, 
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = .22f,  //movement towards center

                SL_InnerContourFeed = 0.0484f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = .22f,
                SL_OverhangingContoursFeedRatio = 1.15f,
                SL_BottomContourShift = .88f,
                SL_BottomContourFeedRatio = 1.15f,

                NozzleOffsetHole = 0.28f,

                ///  SL_VD  ///
                VDB_InfillFeed = 0.0668f,
                VDB_InfillSpeed = 2400,
                VDB_InfillIncrement = 0.5f,
                VDB_InfillOffset = .19f,
                VDB_InfillRotate = 45.0f,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0668f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = .3f,
                VDB_Enlarge = 2f,
                
                ///  SL_VD - TOP  ///
                VDT_InfillFeed = 0.0793f,
                VDT_InfillSpeed = 3600,
                VDT_InfillIncrement = 0.8f,
                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                ///  SL_V  ///
                VT_InfillFeed = 0.0414f,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = .4f,
                VT_InfillOffset = .16f,
                VT_InfillRotate = 45.0f,
                VT_InfillConnectors = true,

                VT_Enlarge = 2f,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,

                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                ///  SL_VB  ///
                VB_InfillFeed = 0.0618f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.6f,
                VB_InfillOffset = 0f,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,

                VB_Enlarge = 2f,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                ///  SL_VS  ///
                VS_Enable = true,

                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.020f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0818f,

                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = .4f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = .18f,
                VS_Old_MinSegmentLength = .2f,
                VS_Old_Feed = 0.0372f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.040f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0818f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.010f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.1217f,

                ///  SL_IV  ///
                IV_InfillFeed = 0.0718f,
                IV_InfillSpeed = 4500,
                IV_InfillIncrement = 0f,
                IV_InfillOffset = 0.2f,
                IV_InfillRotate = 45f,
                IV_InfillConnectors = true,

                IV_InfillStartAdd = 0,
                IV_InfillEndAdd = 0,

                ///  FIRST LAYER  ///
                
                ///  FL  ///
                EnableFirstLayer = true,

                FL_ContourFeed = 0.0543f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.45f,

                FL_InfillFeed = 0.0518f,
                FL_InfillSpeed = 1500,
                FL_InfillIncrement = 0.58f,
                FL_InfillOffset = 0,

                FL_SecondLayerLower  = 0.075f,
                FL_SupportFeed  = 0.0469f,
                FL_InfillIncrementSupportRatio  = 1.25f,
                FL_ModelSpace = .15f,

                ///  FL_NR  ///
                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0435f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.45f,

                FLNR_InfillFeed = 0.0415f,
                FLNR_InfillSpeed = 1500,
                FLNR_InfillIncrement = 0.58f,
                FLNR_InfillOffset = 0.2f,

                FLNR_SupportFeed  = 0.0281f,

                ///  SB  ///
                SB_Feed = 0.0394f,
                SB_Speed = 3000,
                SB_InfillIncrement = 3f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 90,

                SB_PyramidArea = 0,
                SB_PyramidAngle = 60,

                SB_HorizontalSpace = .6f,
                SB_HorizontalSpaceOverhang = .45f,

                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,

                SB_DefaultAngle = 45,
                SB_MinWidth = .44f,
                SB_MinArea = .44f,

                SB_MaxUnsupportedOverhangShift = .59f,

                SB_DivideSupportEveryXMillimeters = 0,
                SB_DivideSupportXYIncrement = 0,
                SB_DivideSupportXYWidth = 0,
                SB_ModelOffsetDistance = 10f,
                SB_ModelOffsetMinWidth = .6f,

                ///  SG  ///
                SG_InfillFeed = 0.0528f,
                SG_InfillSpeed = 3000,
                SG_InfillIncrement = 0.5856f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 0,

                SG_EatSupportBase = 0.2f, // 0-1

                SG_Quantity = 0,

                ///  SS  ///
                SS_InfillFeed = 0.0528f,
                SS_InfillSpeed = 2100,
                SS_InfillIncrement = 0.44f,
                SS_InfillOffset = 0,
                SS_InfillRotate = 0,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0528f,
                SS_ContourSpeed = 2100,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,

                SS_Enlarge = .8f,
                SS_Flood = 0,

                SS_Quantity = 2,

                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0528f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = .44f,

                SS_EatSupportBase = 0.4f, // 0-1
                SS_EatSupportGrid = 0.4f, // 0-1

                SS_AntiWarpingRing_Enable = false,

                ///  SBT ///
                SBT_Enabled = false,
                SBT_InfillSpeed = 2100,
                SBT_InfillRotate = 45,
                SBT_Flood = 1f,

                ///  BRIDGE  ///
                EnableBridge = true,
                BR_MaxLength = 30f,
                BR_InfillFeed = 0.0593f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.42f,
                BR_Offset = .27f,
                BR_Enlarge = 0.432f,
                BR_BridgeContourFeedRatio = 1.15f, // 0 - 1.5
                BR_BridgeContourSpeed = 1200,
                BR_BridgeSmallFeedRatio = 1f, // 0 - 1.5
                BR_BridgeSmallSpeed = 1200,

                ///  RAFT  ///
                EnableRaft = true,
                RaftBaseDoubleContour = true,

                RB_Feed = 0.3f,
                RB_Speed = 600,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9f,
                RB_Height = .28f,

                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 4200,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.037f,
                RS_Speed = 3000,
                RS_Increment = 0.45f,
                RS_InfillRotate = 10.0f,
                RS_Enlarge = 5f,
                RS_Quantity = 3,

                BRM_Feed = .05f,
                BRM_Speed = 2100,
                BRM_Increment = .45f,
                BRM_Offset = .25f,
                BRM_Quantity = 3,

                ///  EXTRUDER ADVANCED MOVES  ///
                R_IdleMoveSpeed = 7200,

                R_MinLength = 2,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 0.8f,
                R_BackSpeed = 3600,
                R_Forward = 0.83f,
                R_ForwardSpeed = 3600,
                R_BackSupport = 0.0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 0.83f,
                R_ForwardSupportWasteTower = 0,
                R_LongJump = 0,
                R_LongJumpAdd = 0,

                R_ForwardIdle = 0,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 1f,

                SeamZigZag = 0.25f,

                ContourEntranceLength = 0.2f,
                ContourEntranceFeed = 0.0503f,
                ContourExitLength = 0.2f,
                ContourExitFeed = 0.0503f,

                CutContour = 0.16f,  
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f, 
                CutContourSupportStart = 0.16f,

                SeamAvoidOverhangsShift = 0.085f,

                CutInfillPushContoursEnabled = false,

                /// EXTRUDER OPERATIONS  ///
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_RetractionBeforeChangeToModel = 0,
                ES_RetractionBeforeChangeToModelSpeed = 480,
                ES_PurgeAfterChangeToModel = 0,
                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 0,
                ES_RetractionBeforeChangeToSupportSpeed = 480,
                ES_PurgeAfterChangeToSupport = 0,
                ES_PurgeAfterChangeToSupportSpeed = 480,

                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 0,

                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40f,
                ES_WasteTowerSizeY = 16f,
                ES_WasteTowerCenterX = 120f,
                ES_WasteTowerCenterY = 278f,
                ES_WasteTowerOffset = 0.48f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0503f,
                ES_WasteTowerFeedSupport = 0.0503f,

                ES_SupportOffsetZ = 0,

                SliceThickness = .3f,
                NozzleDiameter = .4f
            };
    }
    }
}
