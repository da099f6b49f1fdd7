/*
 * Builds two complete print profiles as Configuration objects, each filled by an object
 * initializer inside its own public static factory method. Both methods assign the same settings,
 * in the same region order and with the same literal values, except for IV_InfillIncrement, which
 * is 1.0 in the first profile and 0 in the alternate one. Neither method takes input, reads shared
 * state or keeps a reference to what it builds. The two can therefore be called in any order and
 * any number of times, and each call hands the caller its own new Configuration.
 */
using Melvidor.Configuration;

namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns the main profile. The method has no parameters, branches or calculations: its
        /// whole result is the literal table below, so the only way to change what it produces is
        /// to edit those literals. The alternate factory repeats the same table line for line. A
        /// value changed here keeps its old value in the alternate profile unless it is changed
        /// there as well, because nothing in the code keeps the two tables equal. Adding a property
        /// works the same way: it must be written into both initializers for both profiles to set
        /// it.
        /// </summary>
        public static Configuration CreatePrintProfile()
        {
            // Target-typed new() takes its type from the declared Configuration variable. The
            // constructor runs first, and the initializer then assigns each listed property in the
            // order written, so these literals override anything the constructor sets. A property
            // that is not named here keeps whatever value Configuration gives it on construction.
            // Values with an f or F suffix are float literals. Bare integers such as 290 or 12000
            // are int constants, which compile only if the target property's type accepts that
            // constant. The #region and #endregion lines only group the assignments for editor
            // folding, and the compiler ignores the label text after #endregion.
            Configuration configuration = new()
            {
                #region Configuration
                #region Global
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,
                LayerMinTimeInfillSlow = 15,
                PolygonMinTimeContourSlow = 3,
                PolygonContourSlowRatio = 1.25f,
                MinSpeedLimit = 300,
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.30f,
                AvoidHoles = 0.00f,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0.00f,
                LinearAdvanceKFactorSupport = 0.00f,
                MinContoursSegmentLength = 0.4f,
                MinContoursSegmentFeedRatio = 1.2f,
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
                #endregion Global
                #region Temperatures & Cooling
                TempExtruder = 290,
                SupportTempExtruder = 0,
                TempBed = 95,		

                AutofanMinTime = 15,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 30,
                AutofanMaxTimeSpeed = 0,

                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 0,
                FiltrationFanSpeed = 0,
                VDB_FanSpeed = 0,
                VDT_FanSpeed = 80,
                VT_FanSpeed = 0,
                VB_FanSpeed = 60,
                FL_FanSpeed = 0,
                SG_SS_FanSpeed = 60,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,
                #endregion Temperatures & Cooling
                #region Slow Layer
                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.033f,
                SL_ContourSpeed = 1000,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                SL_InnerContourFeed = 0.033f,
                SL_InnerContourSpeed = 1000,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.37f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.50f,

                NozzleOffsetHole = 0.27F,

                VDB_InfillFeed = 0.063f,
                VDB_InfillSpeed = 3000,
                VDB_InfillIncrement = 0.65f,
                VDB_InfillOffset = 0,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.063f,
                VDB_ContourSpeed = 1800,
                VDB_ContourOffset = 0.4f,
                VDB_Enlarge = 2,
                VDT_InfillFeed = 0.063f,
                VDT_InfillSpeed = 3000,
                VDT_InfillIncrement = 0.7f,
                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0284f,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = 0.3571f,
                VT_InfillOffset = 0.0768f,
                VT_InfillRotate = 45,
                VT_InfillConnectors = true,
                VT_Enlarge = 2,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1.0f,
                VB_InfillFeed = 0.048f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.56f,
                VB_InfillOffset = 0,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.015f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0729f,

                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0332f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.035f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0872f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.015f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0862f,

                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 1.0f,
                IV_InfillOffset = 0.22f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0,
                IV_InfillEndAdd = 0,
                #endregion Slow Layer
                #region First Layer
                EnableFirstLayer = true,
                FL_ContourFeed = 0.029f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.0297f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.45f,
                FL_InfillOffset = 0,
                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.043f,
                FL_InfillIncrementSupportRatio = 1.50f,
                FL_ModelSpace = 0.1f,
                #endregion First Layer
                #region FL No raft
                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0232f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0238f,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = 0.45f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0258f,
                #endregion FL No raft
                #region Support Grid 
                SB_Feed = 0.0363f,
                SB_Speed = 4800,
                SB_InfillIncrement = 3f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20.0f,
                SB_PyramidAngle = 60.0f,
                SB_HorizontalSpace = 0.65f,
                SB_HorizontalSpaceOverhang = 0.4f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30.0f,
                SB_MinWidth = 0.80f,
                SB_MinArea = 1.0f,
                SB_MaxUnsupportedOverhangShift = 0.69f,
                SG_InfillFeed = 0.063f,
                SG_InfillSpeed = 4200,
                SG_InfillIncrement = 0.96f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 2,
                #endregion Support Grid
                #region Support Surface
                SS_InfillFeed = 0.043f,
                SS_InfillSpeed = 2100,
                SS_InfillIncrement = 0.56f,
                SS_InfillOffset = 0.00f,
                SS_InfillRotate = 30,
                SS_PrintContour = true,
                SS_ContourFeed = 0.043f,
                SS_ContourSpeed = 2100,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2.0f,
                SS_Flood = 0.8f,
                SS_Quantity = 3,
                SS_SmallMinFeed = 0.010f,
                SS_SmallMaxFeed = 0.043f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.56f,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,
                SBT_Enabled = false,
                #endregion Support Surface
                #region Bridging
                EnableBridge = true,
                BR_MaxLength = 31,
                BR_InfillFeed = 0.0543f,
                BR_InfillSpeed = 1200,
                BR_InfillIncrement = 0.4f,
                BR_Offset = 0.348f,
                BR_Enlarge = 0.5568f,
                BR_BridgeContourFeedRatio = 1.00f,
                BR_BridgeContourSpeed = 1000,
                BR_BridgeSmallFeedRatio = 1.00f,
                BR_BridgeSmallSpeed = 600,
                #endregion Bridging
                #region Raft
                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,
                RB_Speed = 900,
                RB_Increment = 3f,
                RB_Offsets = 1.30f,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9,
                RB_Height = 0.40f,
                RB_CleaningLineLength=60,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 4200,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.034f,
                RS_Speed = 4800,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 3600,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,
                #endregion Raft
                #region Retraction and idle motion
                R_IdleMoveSpeed = 12000,
                R_MinLength = 2.0f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1.2f,
                R_BackSpeed = 2200,
                R_Forward = 1.2f,
                R_ForwardSpeed = 2200,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.2f,
                R_ForwardSupportWasteTower = 0,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2,
                R_LiftZHeight = 0.20f,
                R_JumpLiftZ = 0,
                #endregion Retraction
                #region Seam
                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.400f,
                ContourEntranceFeed = 0.000f,
                ContourExitLength = 0.400f,
                ContourExitFeed = 0.000f,
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,
                #endregion Seam
                #region Extruders setup
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                #region Cooling Tower settings
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40,
                ES_WasteTowerSizeY = 16,
                ES_WasteTowerCenterX = 175,
                ES_WasteTowerCenterY = 187,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.033f,
                ES_WasteTowerFeedSupport = 0.033f,
                #endregion Cooling Tower settings
                #endregion Extruders setup
                #region Slice settings
                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f,
                #endregion Slice settings
                #endregion Configuration
            };

            // Hands back the instance created in this call. No field or cache holds it, so the
            // caller owns it outright. Changing a property on the returned object does not affect
            // later calls, because each call builds a fresh object from the same literals.
            return configuration;
        }

        /// <summary>
        /// Returns the alternate profile, whose settings table mirrors CreatePrintProfile entry for
        /// entry. Compared entry by entry, the one assignment that differs is IV_InfillIncrement,
        /// which is 0 here and 1.0 in the main profile. All other settings match their counterparts
        /// in the main table exactly, including temperatures, fan speeds, first-layer, support,
        /// bridging, raft, retraction, seam, extruder and slice settings. A maintainer who edits or
        /// adds a setting in one factory has to repeat the change here to keep that equality.
        /// </summary>
        public static Configuration CreateAlternatePrintProfile()
        {
            // Constructed exactly as in the main factory, with the constructor running first and
            // these assignments applied in written order afterwards. For example, IV_InfillSpeed
            // is 4200 and IV_InfillOffset is 0.22 in both profiles. IV_InfillIncrement differs: it
            // reads 1.0 on an object from CreatePrintProfile() and 0 on one from
            // CreateAlternatePrintProfile(). Every other property read from the two objects
            // returns the same value.
            Configuration configuration = new()
            {
                #region Configuration
                #region Global
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,
                LayerMinTimeInfillSlow = 15,
                PolygonMinTimeContourSlow = 3,
                PolygonContourSlowRatio = 1.25f,
                MinSpeedLimit = 300,
                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.30f,
                AvoidHoles = 0.00f,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0.00f,
                LinearAdvanceKFactorSupport = 0.00f,
                MinContoursSegmentLength = 0.4f,
                MinContoursSegmentFeedRatio = 1.2f,
                ModelAutoScaleFactorX = 100,
                ModelAutoScaleFactorY = 100,
                ModelAutoScaleFactorZ = 100,
                #endregion Global
                #region Temperatures & Cooling
                TempExtruder = 290,
                SupportTempExtruder = 0,
                TempBed = 95,		

                AutofanMinTime = 15,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 30,
                AutofanMaxTimeSpeed = 0,

                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 0,
                FiltrationFanSpeed = 0,
                VDB_FanSpeed = 0,
                VDT_FanSpeed = 80,
                VT_FanSpeed = 0,
                VB_FanSpeed = 60,
                FL_FanSpeed = 0,
                SG_SS_FanSpeed = 60,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,
                #endregion Temperatures & Cooling
                #region Slow Layer
                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.033f,
                SL_ContourSpeed = 1000,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                SL_InnerContourFeed = 0.033f,
                SL_InnerContourSpeed = 1000,
                SL_InnerContourOffset = 0.44f,

                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.37f,

                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 1.50f,

                NozzleOffsetHole = 0.27F,

                VDB_InfillFeed = 0.063f,
                VDB_InfillSpeed = 3000,
                VDB_InfillIncrement = 0.65f,
                VDB_InfillOffset = 0,
                VDB_InfillRotate = 45,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.063f,
                VDB_ContourSpeed = 1800,
                VDB_ContourOffset = 0.4f,
                VDB_Enlarge = 2,
                VDT_InfillFeed = 0.063f,
                VDT_InfillSpeed = 3000,
                VDT_InfillIncrement = 0.7f,
                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0284f,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = 0.3571f,
                VT_InfillOffset = 0.0768f,
                VT_InfillRotate = 45,
                VT_InfillConnectors = true,
                VT_Enlarge = 2,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1.0f,
                VB_InfillFeed = 0.048f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.56f,
                VB_InfillOffset = 0,
                VB_InfillRotate = 75,
                VB_InfillConnectors = true,
                VB_Enlarge = 2,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.015f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0729f,

                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,

                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0332f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.035f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.0872f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.015f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0862f,

                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 4200,
                IV_InfillIncrement = 0f,
                IV_InfillOffset = 0.22f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0,
                IV_InfillEndAdd = 0,
                #endregion Slow Layer
                #region First Layer
                EnableFirstLayer = true,
                FL_ContourFeed = 0.029f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.0297f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.45f,
                FL_InfillOffset = 0,
                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.043f,
                FL_InfillIncrementSupportRatio = 1.50f,
                FL_ModelSpace = 0.1f,
                #endregion First Layer
                #region FL No raft
                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0232f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0238f,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = 0.45f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0258f,
                #endregion FL No raft
                #region Support Grid 
                SB_Feed = 0.0363f,
                SB_Speed = 4800,
                SB_InfillIncrement = 3f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20.0f,
                SB_PyramidAngle = 60.0f,
                SB_HorizontalSpace = 0.65f,
                SB_HorizontalSpaceOverhang = 0.4f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30.0f,
                SB_MinWidth = 0.80f,
                SB_MinArea = 1.0f,
                SB_MaxUnsupportedOverhangShift = 0.69f,
                SG_InfillFeed = 0.063f,
                SG_InfillSpeed = 4200,
                SG_InfillIncrement = 0.96f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 2,
                #endregion Support Grid
                #region Support Surface
                SS_InfillFeed = 0.043f,
                SS_InfillSpeed = 2100,
                SS_InfillIncrement = 0.56f,
                SS_InfillOffset = 0.00f,
                SS_InfillRotate = 30,
                SS_PrintContour = true,
                SS_ContourFeed = 0.043f,
                SS_ContourSpeed = 2100,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2.0f,
                SS_Flood = 0.8f,
                SS_Quantity = 3,
                SS_SmallMinFeed = 0.010f,
                SS_SmallMaxFeed = 0.043f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.56f,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,
                SBT_Enabled = false,
                #endregion Support Surface
                #region Bridging
                EnableBridge = true,
                BR_MaxLength = 31,
                BR_InfillFeed = 0.0543f,
                BR_InfillSpeed = 1200,
                BR_InfillIncrement = 0.4f,
                BR_Offset = 0.348f,
                BR_Enlarge = 0.5568f,
                BR_BridgeContourFeedRatio = 1.00f,
                BR_BridgeContourSpeed = 1000,
                BR_BridgeSmallFeedRatio = 1.00f,
                BR_BridgeSmallSpeed = 600,
                #endregion Bridging
                #region Raft
                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,
                RB_Speed = 900,
                RB_Increment = 3f,
                RB_Offsets = 1.30f,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9,
                RB_Height = 0.40f,
                RB_CleaningLineLength=60,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 4200,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 3600,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.034f,
                RS_Speed = 4800,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 3600,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,
                #endregion Raft
                #region Retraction and idle motion
                R_IdleMoveSpeed = 12000,
                R_MinLength = 2.0f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1.2f,
                R_BackSpeed = 2200,
                R_Forward = 1.2f,
                R_ForwardSpeed = 2200,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.2f,
                R_ForwardSupportWasteTower = 0,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2,
                R_LiftZHeight = 0.20f,
                R_JumpLiftZ = 0,
                #endregion Retraction
                #region Seam
                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.400f,
                ContourEntranceFeed = 0.000f,
                ContourExitLength = 0.400f,
                ContourExitFeed = 0.000f,
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,
                #endregion Seam
                #region Extruders setup
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                #region Cooling Tower settings
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40,
                ES_WasteTowerSizeY = 16,
                ES_WasteTowerCenterX = 175,
                ES_WasteTowerCenterY = 187,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.033f,
                ES_WasteTowerFeedSupport = 0.033f,
                #endregion Cooling Tower settings
                #endregion Extruders setup
                #region Slice settings
                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f,
                #endregion Slice settings
                #endregion Configuration
            };

            // Returns the new alternate instance, which, like the main profile, is built on every
            // call and not kept here. Two calls give two independent objects with equal values, so
            // changing one leaves the other and any later result unchanged.
            return configuration;
        }
    }
}
