/*
 * Builds two complete print-parameter sets as Configuration objects, each through a static factory
 * method on the partial ProfileFactory class. Each method takes no input, reads no shared state
 * and needs no call order: it creates a new Configuration and fills it with literal values through
 * one object initializer, grouped under the section headings in the comments. The two sets assign
 * the same properties with the same values, except IV_InfillIncrement, which is 1.0f in the
 * default set and 0.0f in the alternate set.
 */
using Melvidor.Configuration;

namespace PrintProfiles3;
public partial class ProfileFactory
{
        /// <summary>
        /// Returns the default parameter set as a new Configuration object on every call, so
        /// callers never share one instance. An object initializer runs after the Configuration
        /// constructor, so each value assigned here overrides what that constructor set. Any
        /// property not named in the list keeps the value the constructor gives it. Repeated calls
        /// yield objects with equal settings, because every value is a constant literal.
        /// </summary>
        public static Configuration CreateDefaultConfiguration()
        {
            // Float properties use the f suffix so that values such as 0.05f stay single
            // precision. Properties named Speed, Quantity or FanSpeed, and the temperatures, take
            // bare integer literals. An expression like 8 * 60 is a constant and folds to 480 at
            // compile time. Each value here is repeated by hand in CreateAlternateConfiguration2.
            // A change to one method but not the other leaves the two sets differing in more than
            // IV_InfillIncrement.
            return new Configuration
            {
                // ===========
                // GENERAL
                // ===========
                // Model path accuracy settings.
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,

                // Slow down printing conditions.
                LayerMinTimeInfillSlow = 8,
                PolygonMinTimeContourSlow = 3.0f,
                PolygonContourSlowRatio = 0.75f,
                MinSpeedLimit = 300,

                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 10.0f,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactorModel = 0.0f,
                LinearAdvanceKFactorSupport = 0.0f,

                //Debug.
                MinContoursSegmentLength = 0.0f,
                MinContoursSegmentFeedRatio = 1.0f,

                ModelAutoScaleFactorX = 100.0f,
                ModelAutoScaleFactorY = 100.0f,
                ModelAutoScaleFactorZ = 100.0f,

                // Extruder's temperatures.
                TempExtruder = 260,
                TempBed = 95,
                TempChamber = 90,

                // Fans.
                AutofanMinTime = 15.0f,
                AutofanMinTimeSpeed = 100,
                
                AutofanMaxTime = 45.0f,
                AutofanMaxTimeSpeed = 75,

                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 75.0f,
                FiltrationFanSpeed = 50.0f,

                // ===========
                // SOLID INFILL
                // ===========

                VDB_FanSpeed = 0,

                // Parameters for the infill.
                VDB_InfillFeed = 0.0511f,
                VDB_InfillSpeed = 3600,
                VDB_InfillIncrement = 0.512f,
                VDB_InfillOffset = 0.05f,
                VDB_InfillRotate = 45.0f,
                VDB_InfillConnectors = false,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0511f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.32f,
                VDB_Enlarge = 2.0f,

                VDT_FanSpeed = 40,

                // Parameters for the infill.
                VDT_InfillFeed = 0.0477f,
                VDT_InfillSpeed = 5400,
                VDT_InfillIncrement = 0.74f,
                VDT_InfillOffset = 0.3f,
                VDT_InfillRotate = 45.0f,
                VDT_InfillConnectors = true,

                VT_FanSpeed = 0,

                // Parameters for the infill.
                VT_InfillFeed = 0.034f,
                VT_InfillSpeed = 2000,
                VT_InfillIncrement = 0.47f,
                VT_InfillOffset = 0.15f,
                VT_InfillRotate = 45.0f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2.0f,
                VT_Quantity = 7,

                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1.0f,

                VB_FanSpeed = 70,

                // Parameters for the infill.
                VB_InfillFeed = 0.0374f,
                VB_InfillSpeed = 1800,
                VB_InfillIncrement = 0.55f,
                VB_InfillOffset = 0.0f,
                VB_InfillRotate = 75.0f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2.0f,
                VB_Quantity = 3,

                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.01f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.058f,
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0264f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.03f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0648f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.01f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.058f,

                // ===========
                // INTELIGENT VOLUME
                // ===========

                // Parameters for the infill.
                IV_InfillFeed = 0.0648f,
                IV_InfillSpeed = 2000,
                IV_InfillIncrement = 1.0f,
                IV_InfillOffset = 0.4f,
                IV_InfillRotate = 45.0f,
                IV_InfillConnectors = true,
                IV_InfillEndAdd = 0.0f,

                // ===========
                // SEAM LOCATION
                // ===========

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,

                ShrinkageCompensation = 0.22f,
                SL_ContourFeed = 0.0361f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,

                SL_InnerContourFeed = 0.0333f,
                SL_InnerContourSpeed = 1500,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.25f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.38f,

                NozzleOffsetHole = 0.3f,

                // ===========
                // FIRST LAYER
                // ===========
                EnableFirstLayer = true,
                FL_FanSpeed = 70,
                FL_ContourFeed = 0.0494f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.42f,
                FL_InfillFeed = 0.0381f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.55f,
                FL_InfillOffset = 0.0f,
                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.0511f,

                FL_InfillIncrementSupportRatio = 1.4f,

                FL_ModelSpace = 0.2f,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0395f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.42f,
                FLNR_InfillFeed = 0.0305f,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = 0.55f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0307f,

                // ===========
                // SUPPORT BASE
                // ===========

                SB_Feed = 0.0323f,
                SB_Speed = 2500,
                SB_InfillIncrement = 4.0f,
                SB_InfillOffset = 0.6f,
                SB_InfillRotate = 165.0f,
                SB_PyramidArea = 20.0f,
                SB_PyramidAngle = 60.0f,
                SB_HorizontalSpace = 0.75f,
                SB_HorizontalSpaceOverhang = 0.4f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 1,
                SB_DefaultAngle = 30.0f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1.0f,
                SB_MaxUnsupportedOverhangShift = 0.69f,

                SB_DivideSupportEveryXMillimeters = 0.0f,
                SB_DivideSupportXYIncrement = 0.0f,
                SB_DivideSupportXYWidth = 0.0f,
                SB_ModelOffsetDistance = 0.0f,
                SB_ModelOffsetMinWidth = 0.0f,

                SG_SS_FanSpeed = 0,

                // ===========
                // SUPPORT BASE FOR SUPPORTS
                // ===========

                SG_InfillFeed = 0.0467f,
                SG_InfillSpeed = 5000,
                SG_InfillIncrement = 0.7056f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75.0f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,

                SS_InfillFeed = 0.0385f,
                SS_InfillSpeed = 2500,
                SS_InfillIncrement = 0.55f,
                SS_InfillOffset = 0.125f,
                SS_InfillRotate = 30.0f,
                SS_PrintContour = true,

                SS_ContourFeed = 0.0385f,
                SS_ContourSpeed = 2500,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 1.2f,
                SS_Flood = 0.8f,
                SS_Quantity = 3,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,

                SS_AntiWarpingRing_Enable = false,
                SS_AntiWarpingRing_Layers = 4,
                SS_AntiWarpingRing_Offset = 0.5f,
                SS_AntiWarpingRing_Width = 0.858f,

                SBT_Enabled = false,

                // ===========
                // BRIDGE
                // ===========

                EnableBridge = true,
                BR_FanSpeed = 50,
                BR_MaxLength = 20.0f,
                BR_InfillFeed = 0.0683f,
                BR_InfillSpeed = 2400,
                BR_InfillIncrement = 0.84f,
                BR_Offset = 0.42f,
                BR_Enlarge = 0.672f,

                BR_BridgeContourFeedRatio = 1.0f,
                BR_BridgeContourSpeed = 1200,

                BR_BridgeSmallFeedRatio = 1.0f,
                BR_BridgeSmallSpeed = 2400,

                // ===========
                // RAFT
                // ===========
                EnableRaft = true,
                RaftBaseDoubleContour = true,

                Raft_FanSpeed = 0,
                RB_Feed = 0.30f,
                RB_Speed = 1200,
                RB_Increment = 4.5f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0.0f,
                RB_RG_Enlarge = 9.0f,
                RB_Height = 0.3f,

                RB_CleaningLineLength = 60.0f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 1800,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 1800,
                RG_Increment = 1.0f,
                RG_InfillRotate = 90.0f,
                RG_Quantity = 2,

                RS_Feed = 0.03f,
                RS_Speed = 2500,
                RS_Increment = 0.44f,
                RS_InfillRotate = 10.0f,
                RS_Enlarge = 5.0f,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 2100,
                BRM_Increment = 0.6f,
                BRM_Offset = 0.35f,
                BRM_Quantity = 3,

                // ===========
                // RETRACTION
                // ===========

                R_IdleMoveSpeed = 7200,

                // Retraction length and POG speed.
                R_MinLength = 2.0f,

                R_ForceRetractionOnLayerChange = true,

                R_Back = 0.8f,
                R_BackSpeed = 5000,

                R_Forward = 0.82f,
                R_ForwardSpeed = 5000,
                R_ForwardWasteTower = 0.9f,

                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,

                // Retraction of the filament without e move.
                R_ForwardIdle = 0.0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2.0f,
                R_LiftZHeight = 0.6f,
                R_JumpLiftZ = 1.0f,

                // ===========
                // OTHER
                // ===========

                // Zigzag on the contour - influencing both start on the seam and contour to infil switch.
                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0f,

                // ===========
                // SEAM OVERLAP SETTINGS
                // ===========

                // The distance of the end of the infill contours to the contour.
                CutContour = 0.24f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.16f,
                CutContourSecondStart = 0.16f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,

                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,

                // Dual extrusion
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 15f,
                ES_RetractionBeforeChangeToModelSpeed = 8 * 60,

                ES_PurgeAfterChangeToModel = 15f,
                ES_PurgeAfterChangeToModelSpeed = 8 * 60,

                ES_RetractionBeforeChangeToSupport = 15f,
                ES_RetractionBeforeChangeToSupportSpeed = 8 * 60,

                ES_PurgeAfterChangeToSupport = 15f,
                ES_PurgeAfterChangeToSupportSpeed = 8 * 60,

                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 3,

                ES_CoolingTower = true,

                ES_WasteTowerSizeX = 40f,
                ES_WasteTowerSizeY = 16f,
                ES_WasteTowerCenterX = 100f,
                ES_WasteTowerCenterY = 299f,
                ES_WasteTowerOffset = 0.75f,

                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,

                ES_WasteTowerFeedModel = 0.0361f,
                ES_WasteTowerFeedSupport = 0.0361f,

                // Support moved according to input values
                ES_SupportOffsetZ = 0,

                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f
            };
        }

        /// <summary>
        /// Returns the alternate parameter set as a new Configuration object on each call. It
        /// repeats every assignment of CreateDefaultConfiguration with the same value, except
        /// IV_InfillIncrement, which is 0.0f here rather than 1.0f. The whole list is written out
        /// again instead of being derived from the default set. So a value meant to be shared must
        /// be edited in both methods to keep the sets in step.
        /// </summary>
        public static Configuration CreateAlternateConfiguration2()
        {
            // As in the default set, the initializer overrides the constructor's values only for
            // the properties listed. The one differing value sits in the INTELIGENT VOLUME block,
            // where IV_InfillIncrement is assigned 0.0f. Every other block matches the default set
            // line for line.
            return new Configuration
            {
                // ===========
                // GENERAL
                // ===========
                // Model path accuracy settings.
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,

                // Slow down printing conditions.
                LayerMinTimeInfillSlow = 8,
                PolygonMinTimeContourSlow = 3.0f,
                PolygonContourSlowRatio = 0.75f,
                MinSpeedLimit = 300,

                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 10.0f,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactorModel = 0.0f,
                LinearAdvanceKFactorSupport = 0.0f,

                //Debug.
                MinContoursSegmentLength = 0.0f,
                MinContoursSegmentFeedRatio = 1.0f,

                ModelAutoScaleFactorX = 100.0f,
                ModelAutoScaleFactorY = 100.0f,
                ModelAutoScaleFactorZ = 100.0f,

                // Extruder's temperatures.
                TempExtruder = 260,
                TempBed = 95,
                TempChamber = 90,

                // Fans.
                AutofanMinTime = 15.0f,
                AutofanMinTimeSpeed = 100,
                
                AutofanMaxTime = 45.0f,
                AutofanMaxTimeSpeed = 75,

                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 75.0f,
                FiltrationFanSpeed = 50.0f,

                // ===========
                // SOLID INFILL
                // ===========

                VDB_FanSpeed = 0,

                // Parameters for the infill.
                VDB_InfillFeed = 0.0511f,
                VDB_InfillSpeed = 3600,
                VDB_InfillIncrement = 0.512f,
                VDB_InfillOffset = 0.05f,
                VDB_InfillRotate = 45.0f,
                VDB_InfillConnectors = false,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0511f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.32f,
                VDB_Enlarge = 2.0f,

                VDT_FanSpeed = 40,

                // Parameters for the infill.
                VDT_InfillFeed = 0.0477f,
                VDT_InfillSpeed = 5400,
                VDT_InfillIncrement = 0.74f,
                VDT_InfillOffset = 0.3f,
                VDT_InfillRotate = 45.0f,
                VDT_InfillConnectors = true,

                VT_FanSpeed = 0,

                // Parameters for the infill.
                VT_InfillFeed = 0.034f,
                VT_InfillSpeed = 2000,
                VT_InfillIncrement = 0.47f,
                VT_InfillOffset = 0.15f,
                VT_InfillRotate = 45.0f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2.0f,
                VT_Quantity = 7,

                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1.0f,

                VB_FanSpeed = 70,

                // Parameters for the infill.
                VB_InfillFeed = 0.0374f,
                VB_InfillSpeed = 1800,
                VB_InfillIncrement = 0.55f,
                VB_InfillOffset = 0.0f,
                VB_InfillRotate = 75.0f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2.0f,
                VB_Quantity = 3,

                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.01f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.058f,
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0264f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.03f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0648f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.01f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.058f,

                // ===========
                // INTELIGENT VOLUME
                // ===========

                // Parameters for the infill.
                IV_InfillFeed = 0.0648f,
                IV_InfillSpeed = 2000,
                IV_InfillIncrement = 0.0f,
                IV_InfillOffset = 0.4f,
                IV_InfillRotate = 45.0f,
                IV_InfillConnectors = true,
                IV_InfillEndAdd = 0.0f,

                // ===========
                // SEAM LOCATION
                // ===========

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,

                ShrinkageCompensation = 0.22f,
                SL_ContourFeed = 0.0361f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,

                SL_InnerContourFeed = 0.0333f,
                SL_InnerContourSpeed = 1500,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.25f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.38f,

                NozzleOffsetHole = 0.3f,

                // ===========
                // FIRST LAYER
                // ===========
                EnableFirstLayer = true,
                FL_FanSpeed = 70,
                FL_ContourFeed = 0.0494f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.42f,
                FL_InfillFeed = 0.0381f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.55f,
                FL_InfillOffset = 0.0f,
                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.0511f,

                FL_InfillIncrementSupportRatio = 1.4f,

                FL_ModelSpace = 0.2f,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0395f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.42f,
                FLNR_InfillFeed = 0.0305f,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = 0.55f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0307f,

                // ===========
                // SUPPORT BASE
                // ===========

                SB_Feed = 0.0323f,
                SB_Speed = 2500,
                SB_InfillIncrement = 4.0f,
                SB_InfillOffset = 0.6f,
                SB_InfillRotate = 165.0f,
                SB_PyramidArea = 20.0f,
                SB_PyramidAngle = 60.0f,
                SB_HorizontalSpace = 0.75f,
                SB_HorizontalSpaceOverhang = 0.4f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 1,
                SB_DefaultAngle = 30.0f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1.0f,
                SB_MaxUnsupportedOverhangShift = 0.69f,

                SB_DivideSupportEveryXMillimeters = 0.0f,
                SB_DivideSupportXYIncrement = 0.0f,
                SB_DivideSupportXYWidth = 0.0f,
                SB_ModelOffsetDistance = 0.0f,
                SB_ModelOffsetMinWidth = 0.0f,

                SG_SS_FanSpeed = 0,

                // ===========
                // SUPPORT BASE FOR SUPPORTS
                // ===========

                SG_InfillFeed = 0.0467f,
                SG_InfillSpeed = 5000,
                SG_InfillIncrement = 0.7056f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75.0f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,

                SS_InfillFeed = 0.0385f,
                SS_InfillSpeed = 2500,
                SS_InfillIncrement = 0.55f,
                SS_InfillOffset = 0.125f,
                SS_InfillRotate = 30.0f,
                SS_PrintContour = true,

                SS_ContourFeed = 0.0385f,
                SS_ContourSpeed = 2500,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 1.2f,
                SS_Flood = 0.8f,
                SS_Quantity = 3,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,

                SS_AntiWarpingRing_Enable = false,
                SS_AntiWarpingRing_Layers = 4,
                SS_AntiWarpingRing_Offset = 0.5f,
                SS_AntiWarpingRing_Width = 0.858f,

                SBT_Enabled = false,

                // ===========
                // BRIDGE
                // ===========

                EnableBridge = true,
                BR_FanSpeed = 50,
                BR_MaxLength = 20.0f,
                BR_InfillFeed = 0.0683f,
                BR_InfillSpeed = 2400,
                BR_InfillIncrement = 0.84f,
                BR_Offset = 0.42f,
                BR_Enlarge = 0.672f,

                BR_BridgeContourFeedRatio = 1.0f,
                BR_BridgeContourSpeed = 1200,

                BR_BridgeSmallFeedRatio = 1.0f,
                BR_BridgeSmallSpeed = 2400,

                // ===========
                // RAFT
                // ===========
                EnableRaft = true,
                RaftBaseDoubleContour = true,

                Raft_FanSpeed = 0,
                RB_Feed = 0.30f,
                RB_Speed = 1200,
                RB_Increment = 4.5f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0.0f,
                RB_RG_Enlarge = 9.0f,
                RB_Height = 0.3f,

                RB_CleaningLineLength = 60.0f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 1800,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 1800,
                RG_Increment = 1.0f,
                RG_InfillRotate = 90.0f,
                RG_Quantity = 2,

                RS_Feed = 0.03f,
                RS_Speed = 2500,
                RS_Increment = 0.44f,
                RS_InfillRotate = 10.0f,
                RS_Enlarge = 5.0f,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 2100,
                BRM_Increment = 0.6f,
                BRM_Offset = 0.35f,
                BRM_Quantity = 3,

                // ===========
                // RETRACTION
                // ===========

                R_IdleMoveSpeed = 7200,

                // Retraction length and POG speed.
                R_MinLength = 2.0f,

                R_ForceRetractionOnLayerChange = true,

                R_Back = 0.8f,
                R_BackSpeed = 5000,

                R_Forward = 0.82f,
                R_ForwardSpeed = 5000,
                R_ForwardWasteTower = 0.9f,

                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,

                // Retraction of the filament without e move.
                R_ForwardIdle = 0.0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2.0f,
                R_LiftZHeight = 0.6f,
                R_JumpLiftZ = 1.0f,

                // ===========
                // OTHER
                // ===========

                // Zigzag on the contour - influencing both start on the seam and contour to infil switch.
                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0f,

                // ===========
                // SEAM OVERLAP SETTINGS
                // ===========

                // The distance of the end of the infill contours to the contour.
                CutContour = 0.24f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.16f,
                CutContourSecondStart = 0.16f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,

                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,

                // Dual extrusion
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 15f,
                ES_RetractionBeforeChangeToModelSpeed = 8 * 60,

                ES_PurgeAfterChangeToModel = 15f,
                ES_PurgeAfterChangeToModelSpeed = 8 * 60,

                ES_RetractionBeforeChangeToSupport = 15f,
                ES_RetractionBeforeChangeToSupportSpeed = 8 * 60,

                ES_PurgeAfterChangeToSupport = 15f,
                ES_PurgeAfterChangeToSupportSpeed = 8 * 60,

                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 3,

                ES_CoolingTower = true,

                ES_WasteTowerSizeX = 40f,
                ES_WasteTowerSizeY = 16f,
                ES_WasteTowerCenterX = 100f,
                ES_WasteTowerCenterY = 299f,
                ES_WasteTowerOffset = 0.75f,

                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,

                ES_WasteTowerFeedModel = 0.0361f,
                ES_WasteTowerFeedSupport = 0.0361f,

                // Support moved according to input values
                ES_SupportOffsetZ = 0,

                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f
            };
        }
    }
