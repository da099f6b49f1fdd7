/*
 * Builds two fixed print configurations as fresh Configuration objects. Each method uses a single
 * object initializer of literal values, grouped by the section comments inside it. The two methods
 * set the same properties to the same values, except IV_InfillIncrement, which is 1 in
 * CreateDefaultProfile27 and 0 in CreateAlternateProfile43. Neither method takes arguments or
 * touches shared state, so they can be called in any order and any number of times, and each call
 * yields a separate object.
 */
using Melvidor.Configuration;

namespace PrintProfiles6
{
    using System.Net.Mime;

    public partial class ProfileFactory
    {
        /// <summary>
        /// Takes no arguments, so its result depends only on the literals below, and every call
        /// builds a new Configuration. A caller that changes the returned object, for example
        /// lowering TempExtruder from 270, changes only that instance. Later calls still return
        /// 270. Any Configuration property not named in the initializer keeps whatever value the
        /// Configuration type itself gives it on construction. This method does not set it. Adding
        /// a property here changes this profile only, because CreateAlternateProfile43 has its own
        /// full copy of the list.
        /// </summary>
        public static Configuration CreateDefaultProfile27()
        {
            // The object initializer runs the Configuration constructor first, then assigns each
            // listed property in the order written, then returns the object. Literals with an f
            // suffix are float. Literals without it are int or double according to their form. An
            // int literal assigned to a float property converts implicitly. That is why
            // VDB_InfillRotate = 45 and VT_InfillRotate = 45f store the same number if both are
            // float. A double literal without f, such as 0.3 instead of 0.3f, would not compile
            // against a float property. New decimal values here need the f suffix unless the
            // property is double.
            return new Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.009375f,
                SimplifyPolygonSupport = 0.09375f,
                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3.0f,
                PolygonContourSlowRatio = 0.8f,
                MinSpeedLimit = 1200,
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0f,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0.0f,
                LinearAdvanceKFactorSupport = 0.0f,
                MinContoursSegmentLength = 0.31f,
                MinContoursSegmentFeedRatio = 1.07f,
                ModelAutoScaleFactorX = 100.0f,
                ModelAutoScaleFactorY = 100.0f,
                ModelAutoScaleFactorZ = 100.0f,

                // Temperaturas
                TempExtruder = 270,
                SupportTempExtruder = 0,
                TempBed = 100,

                // Wentylatory
                AutofanMinTime = 10,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 70,
                FiltrationFanSpeed = 0,
                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 30,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                // Kontury zewnętrzne
                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.036f,
                SL_ContourSpeed = 1500,
                SL_ContourOffset = 0.22f,

                // Kompensacja skurczu
                ShrinkageCompensation = 0.22f,

                // Kontury Wewnętrzne
                SL_InnerContourFeed = 0.035f,
                SL_InnerContourSpeed = 1800,
                SL_InnerContourOffset = 0.44f,

                // Modyfikacja kształtu
                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.35f,
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.1f,

                // Offset dla dziur w modelu
                NozzleOffsetHole = 0.26f,

                // Wypełnienie BROWN
                VDB_InfillFeed = 0.0563f,
                VDB_InfillSpeed = 4800,
                VDB_InfillIncrement = 0.59f,
                VDB_InfillOffset = 0.36f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0563f,
                VDB_ContourSpeed = 3600,
                VDB_ContourOffset = 0.33f,
                VDB_Enlarge = 2f,

                // Wypełnienie ORANGE
                VDT_InfillFeed = 0.0563f,
                VDT_InfillSpeed = 4800,
                VDT_InfillIncrement = 0.62f,
                VDT_InfillOffset = 0.15f,
                VDT_InfillRotate = 45,
                VDT_InfillConnectors = true,

                // Wypełnienie YELLOW
                VT_InfillFeed = 0.0307f,
                VT_InfillSpeed = 3600,
                VT_InfillIncrement = 0.4f,
                VT_InfillOffset = 0.09f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 4,
                VT_SurfaceQuantity = 2,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                // Wypełnienie BLUE
                VB_InfillFeed = 0.0463f,
                VB_InfillSpeed = 2400,
                VB_InfillIncrement = 0.56f,
                VB_InfillOffset = 0.00f,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                // Ścianki wertykalne
                VS_Enable = true,

                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.014f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0763f,
                VS_MinOneLineWidth = 0.30f,
                VS_MinSnakeLength = 0.6f,
                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0347f,

                // BLUE small infill
                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.06f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0696f,

                // YELLOW small infill
                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.01f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0829f,

                // Wypełnienie wewnętrzne
                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 5400,
                IV_InfillIncrement = 1,
                IV_InfillOffset = 0.22f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0f,

                // Wypełnienie pierwszej warstwy (z raftem)
                EnableFirstLayer = true,
                FL_ContourFeed = 0.0447f,
                FL_ContourSpeed = 2100,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.042f,
                FL_InfillSpeed = 2400,
                FL_InfillIncrement = 0.48f,
                FL_InfillOffset = 0.0f,
                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.0487f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.21f,

                // Wypełnienie pierwszej warstwy (bez raft-u)
                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0357f,
                FLNR_ContourSpeed = 2100,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0336f,
                FLNR_InfillSpeed = 2400,
                FLNR_InfillIncrement = 0.48f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0292f,

                // Wypełnienie wsporników
                SB_Feed = 0.0257f,
                SB_Speed = 6000,
                SB_InfillIncrement = 3.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165,
                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60,
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.45f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.69f,

                // Wypełnienie Support Grid i Support Shape
                SG_InfillFeed = 0.0453f,
                SG_InfillSpeed = 6000,
                SG_InfillIncrement = 0.7056f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,

                // Wypełnienie Support Shape
                SS_InfillFeed = 0.0388f,
                SS_InfillSpeed = 3600,
                SS_InfillIncrement = 0.51f,
                SS_InfillOffset = 0.0f,
                SS_InfillRotate = 30,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0388f,
                SS_ContourSpeed = 3600,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2f,
                SS_Flood = 0.80f,
                SS_Quantity = 2,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0388f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.51f,
                SS_EatSupportBase = 0.2f,

                SS_EatSupportGrid = 0.2f,

                SS_AntiWarpingRing_Enable = false,
                // Mostki
                SBT_Enabled = false,
                EnableBridge = true,
                BR_MaxLength = 31,
                BR_InfillFeed = 0.036f,
                BR_InfillSpeed = 900,
                BR_InfillIncrement = 0.35f,
                BR_Offset = 0.238f,
                BR_Enlarge = 0.3808f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 1500,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 3600,

                // Raft B
                EnableRaft = true,
                RaftBaseDoubleContour = true,

                // Raft B Podbudowa
                RB_Feed = 0.30f,
                RB_Speed = 1200,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,

                RB_InfillRotate = 0,
                RB_RG_Enlarge = 5f,
                RB_Height = 0.27f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,

                // Raft B Rzeźba 2
                R2_Feed = 0.07f,
                R2_Speed = 6000,
                R2_Quantity = 1,

                // Raft B Rzeźba  
                RG_Feed = 0.05f,
                RG_Speed = 5400,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 1,

                // Raft B Warstwa dolna
                RS_Feed = 0.034f,
                RS_Speed = 6000,
                RS_Increment = 0.40f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5f,
                RS_Quantity = 2,

                // Brim
                BRM_Feed = 0.05f,
                BRM_Speed = 4800,
                BRM_Increment = 0.40f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 2,

                // Retrakcja
                R_IdleMoveSpeed = 12000,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1f,
                R_BackSpeed = 4800,
                R_Forward = 1.02f,
                R_ForwardSpeed = 4800,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.02f,
                R_ForwardSupportWasteTower = 0f,
                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,
                R_ForwardIdle = 0f,
                R_LiftZEnable = true,
                R_LiftZMinLength = 5f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0.0f,

                // Kontury
                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0f,

                // Shifts
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,

                // Extruder numbers
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                // Wastetower and printer geometry
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40.0f,
                ES_WasteTowerSizeY = 16.0f,
                ES_WasteTowerCenterX = 175.0f,
                ES_WasteTowerCenterY = 187.0f,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.036f,
                ES_WasteTowerFeedSupport = 0.036f,

                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f,
            };
        }
        
        /// <summary>
        /// Shares its structure with CreateDefaultProfile27. It is static, takes no parameters and
        /// returns a new Configuration on every call, so callers may modify the result without
        /// affecting other calls. Comparing the two bodies line by line finds a single difference:
        /// IV_InfillIncrement is 0 here and 1 there. Every other assignment, including
        /// temperatures, retraction, raft, bridge and waste tower values, is duplicated verbatim. A
        /// change meant for both profiles must be made in both methods, or the profiles will drift
        /// apart beyond that one property.
        /// </summary>
        public static Configuration CreateAlternateProfile43()
        {
            // The property list and section order match CreateDefaultProfile27, so the two
            // initializers can be diffed directly. In the internal infill block,
            // IV_InfillIncrement = 0 is written as an int literal, the same way the other profile
            // writes 1. Every other IV_ value stays identical: feed 0.0497, speed 5400, offset
            // 0.22, rotate 45, connectors true, start and end additions 0. When tuning this
            // profile, keep the duplicated sections consistent unless a difference is wanted. Any
            // intended difference should be as visible as this one, since nothing else marks which
            // values differ.
            return new Configuration
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.009375f,
                SimplifyPolygonSupport = 0.09375f,
                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3.0f,
                PolygonContourSlowRatio = 0.8f,
                MinSpeedLimit = 1200,
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0f,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0.0f,
                LinearAdvanceKFactorSupport = 0.0f,
                MinContoursSegmentLength = 0.31f,
                MinContoursSegmentFeedRatio = 1.07f,
                ModelAutoScaleFactorX = 100.0f,
                ModelAutoScaleFactorY = 100.0f,
                ModelAutoScaleFactorZ = 100.0f,

                // Temperaturas
                TempExtruder = 270,
                SupportTempExtruder = 0,
                TempBed = 100,

                // Wentylatory
                AutofanMinTime = 10,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 70,
                FiltrationFanSpeed = 0,
                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 30,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                // Kontury zewnętrzne
                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.036f,
                SL_ContourSpeed = 1500,
                SL_ContourOffset = 0.22f,

                // Kompensacja skurczu
                ShrinkageCompensation = 0.22f,

                // Kontury Wewnętrzne
                SL_InnerContourFeed = 0.035f,
                SL_InnerContourSpeed = 1800,
                SL_InnerContourOffset = 0.44f,

                // Modyfikacja kształtu
                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.35f,
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.1f,

                // Offset dla dziur w modelu
                NozzleOffsetHole = 0.26f,

                // Wypełnienie BROWN
                VDB_InfillFeed = 0.0563f,
                VDB_InfillSpeed = 4800,
                VDB_InfillIncrement = 0.59f,
                VDB_InfillOffset = 0.36f,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0563f,
                VDB_ContourSpeed = 3600,
                VDB_ContourOffset = 0.33f,
                VDB_Enlarge = 2f,

                // Wypełnienie ORANGE
                VDT_InfillFeed = 0.0563f,
                VDT_InfillSpeed = 4800,
                VDT_InfillIncrement = 0.62f,
                VDT_InfillOffset = 0.15f,
                VDT_InfillRotate = 45,
                VDT_InfillConnectors = true,

                // Wypełnienie YELLOW
                VT_InfillFeed = 0.0307f,
                VT_InfillSpeed = 3600,
                VT_InfillIncrement = 0.4f,
                VT_InfillOffset = 0.09f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 4,
                VT_SurfaceQuantity = 2,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1f,

                // Wypełnienie BLUE
                VB_InfillFeed = 0.0463f,
                VB_InfillSpeed = 2400,
                VB_InfillIncrement = 0.56f,
                VB_InfillOffset = 0.00f,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2f,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                // Ścianki wertykalne
                VS_Enable = true,

                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.014f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0763f,
                VS_MinOneLineWidth = 0.30f,
                VS_MinSnakeLength = 0.6f,
                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0347f,

                // BLUE small infill
                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.06f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0696f,

                // YELLOW small infill
                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.01f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0829f,

                // Wypełnienie wewnętrzne
                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 5400,
                IV_InfillIncrement = 0,
                IV_InfillOffset = 0.22f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0f,
                IV_InfillEndAdd = 0f,

                // Wypełnienie pierwszej warstwy (z raftem)
                EnableFirstLayer = true,
                FL_ContourFeed = 0.0447f,
                FL_ContourSpeed = 2100,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.042f,
                FL_InfillSpeed = 2400,
                FL_InfillIncrement = 0.48f,
                FL_InfillOffset = 0.0f,
                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.0487f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.21f,

                // Wypełnienie pierwszej warstwy (bez raft-u)
                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0357f,
                FLNR_ContourSpeed = 2100,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0336f,
                FLNR_InfillSpeed = 2400,
                FLNR_InfillIncrement = 0.48f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0292f,

                // Wypełnienie wsporników
                SB_Feed = 0.0257f,
                SB_Speed = 6000,
                SB_InfillIncrement = 3.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165,
                SB_PyramidArea = 20f,
                SB_PyramidAngle = 60,
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.45f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1f,
                SB_MaxUnsupportedOverhangShift = 0.69f,

                // Wypełnienie Support Grid i Support Shape
                SG_InfillFeed = 0.0453f,
                SG_InfillSpeed = 6000,
                SG_InfillIncrement = 0.7056f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,

                // Wypełnienie Support Shape
                SS_InfillFeed = 0.0388f,
                SS_InfillSpeed = 3600,
                SS_InfillIncrement = 0.51f,
                SS_InfillOffset = 0.0f,
                SS_InfillRotate = 30,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0388f,
                SS_ContourSpeed = 3600,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2f,
                SS_Flood = 0.80f,
                SS_Quantity = 2,
                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.0388f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.51f,
                SS_EatSupportBase = 0.2f,

                SS_EatSupportGrid = 0.2f,

                SS_AntiWarpingRing_Enable = false,
                // Mostki
                SBT_Enabled = false,
                EnableBridge = true,
                BR_MaxLength = 31,
                BR_InfillFeed = 0.036f,
                BR_InfillSpeed = 900,
                BR_InfillIncrement = 0.35f,
                BR_Offset = 0.238f,
                BR_Enlarge = 0.3808f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 1500,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 3600,

                // Raft B
                EnableRaft = true,
                RaftBaseDoubleContour = true,

                // Raft B Podbudowa
                RB_Feed = 0.30f,
                RB_Speed = 1200,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,

                RB_InfillRotate = 0,
                RB_RG_Enlarge = 5f,
                RB_Height = 0.27f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,

                // Raft B Rzeźba 2
                R2_Feed = 0.07f,
                R2_Speed = 6000,
                R2_Quantity = 1,

                // Raft B Rzeźba  
                RG_Feed = 0.05f,
                RG_Speed = 5400,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 1,

                // Raft B Warstwa dolna
                RS_Feed = 0.034f,
                RS_Speed = 6000,
                RS_Increment = 0.40f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5f,
                RS_Quantity = 2,

                // Brim
                BRM_Feed = 0.05f,
                BRM_Speed = 4800,
                BRM_Increment = 0.40f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 2,

                // Retrakcja
                R_IdleMoveSpeed = 12000,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1f,
                R_BackSpeed = 4800,
                R_Forward = 1.02f,
                R_ForwardSpeed = 4800,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.02f,
                R_ForwardSupportWasteTower = 0f,
                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,
                R_ForwardIdle = 0f,
                R_LiftZEnable = true,
                R_LiftZMinLength = 5f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0.0f,

                // Kontury
                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0f,

                // Shifts
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,

                // Extruder numbers
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                // Wastetower and printer geometry
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40.0f,
                ES_WasteTowerSizeY = 16.0f,
                ES_WasteTowerCenterX = 175.0f,
                ES_WasteTowerCenterY = 187.0f,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.036f,
                ES_WasteTowerFeedSupport = 0.036f,

                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f,
            };
        }
    }
}
