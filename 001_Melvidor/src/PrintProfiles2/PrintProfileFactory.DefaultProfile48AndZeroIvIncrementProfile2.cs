/*
 * Builds two fixed slicer configurations as static factory methods on the partial
 * PrintProfileFactory class. Each method returns a newly allocated Configuration filled by an
 * object initializer with literal values, and takes no input, has no branching and shares no
 * state. Since nothing is cached, every call yields a separate instance that a caller may change
 * without affecting later calls, and the methods can be called in any order. The two initializers
 * assign the same members the same values except IV_InfillIncrement, which is 1 in
 * CreateDefaultProfile48 and 0 in CreateZeroIvIncrementProfile2.
 */
using Melvidor.Configuration;

namespace PrintProfiles2
{
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Returns the baseline profile, with IV_InfillIncrement set to 1. Any Configuration member
        /// not named in the initializer keeps the value its constructor or field default gives it,
        /// so a member added to Configuration but not listed here silently takes that default in
        /// this profile. Several values are written as arithmetic that the compiler folds to
        /// constants: VDB_InfillRotate = (57 - 12) is 45, the same angle as VDT_InfillRotate and
        /// VT_InfillRotate. SG_Quantity, SS_ContourQuantity and RG_Quantity are each 2 - 1, which
        /// is 1.
        /// </summary>
        public static Configuration CreateDefaultProfile48()
        {
            // The note on VDB_InfillSpeed pairs 4800 with 80 mm/s, which is a factor of 60, and
            // BRM_Speed carries the same 4800 with the same note. Lengths tagged [mm] and feeds
            // tagged [mm3/mm] follow the inline unit comments, and the fields tagged [ratio] are
            // plain multipliers such as 1.25 and 1.3. The instance is created fresh on each call,
            // so setting a property on the returned object, for example TempExtruder, changes only
            // that caller's copy and never the next profile this method returns.
            return new Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.009375f, // [mm]
                SimplifyPolygonSupport = 0.09375f, // [mm]

                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3, // [s]
                PolygonContourSlowRatio = 1.25f, // [ratio]

                MinSpeedLimit = 1200,

                ShiftToGenerateTop = 0.3f, // [mm]
                ShiftToGenerateBottom = 0.08f, // [mm]
                ShiftToGenerateBottomDef = 0.3f, // [mm]
                AvoidHoles = 0,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,

                // support generation
                MinContoursSegmentLength = 0.4F, //[mm]
                MinContoursSegmentFeedRatio = 1.12F, // [ratio]


                // scale
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,


                // Temperatures
                TempExtruder = 207, // [Celsius Degree]
                SupportTempExtruder = 0,
                TempBed = 30, // [Celsius Degree]

                // Auto fan
                AutofanMinTime = 10, // [s]
                AutofanMinTimeSpeed = 100, // [%]
                AutofanMaxTime = 60, // [s]
                AutofanMaxTimeSpeed = 0, // [%]
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100,

                FiltrationFanSpeed = 0,


                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 40,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,

                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,


                #region SLICE_LAYER

                SL_ContourQuantity = 3, // [pcs]
                SL_PrintContoursFromOutside = true,

                SL_ContourFeed = 0.037f,
                SL_ContourSpeed = 1650,
                SL_ContourOffset = 0.22f, // [mm]
                ShrinkageCompensation = 0.22f,
                SL_InnerContourFeed = 0.037f,
                SL_InnerContourSpeed = 1950,
                SL_InnerContourOffset = 0.44f, // [mm]
                SL_OverhangingContourShift = 0.22f, // [mm]
                SL_OverhangingContoursFeedRatio = 1.3f, // [ratio]
                SL_BottomContourShift = 0.88f, // [mm]
                SL_BottomContourFeedRatio = 1.15f,

                NozzleOffsetHole = 0.27f, // [mm]

                #endregion

                VDB_InfillFeed = 0.0497f,
                VDB_InfillSpeed = 4800,  // 80 mm/s
                VDB_InfillIncrement = 0.512f,

                VDB_InfillOffset = 0.02f,
                VDB_InfillRotate = (57 - 12),
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,

                VDB_ContourFeed = 0.0497f,
                VDB_ContourSpeed = 3600,
                VDB_ContourOffset = 0.3f,
                VDB_Enlarge = 2,

                VDT_InfillFeed = 0.0477f,
                VDT_InfillSpeed = 3600,
                VDT_InfillIncrement = 0.512f,

                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0314f,
                VT_InfillSpeed = 3600,
                VT_InfillIncrement = 0.38f,

                VT_InfillOffset = 0.084f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2,
                VT_Quantity = 4,
                VT_SurfaceQuantity = 2,

                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1.0f,


                VB_InfillFeed = 0.0427f,
                VB_InfillSpeed = 1800,

                VB_InfillIncrement = 0.52f,

                VB_InfillOffset = 0,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,


                #region SMALL_SURFACES
                VS_Enable = true,
                VS_MinSmallWidth = 0.099f, // [mm]
                VS_MinSmallFeed = 0.009f, // [mm3/mm]
                VS_MaxSmallWidth = 0.88f, // [mm]
                VS_MaxSmallFeed = 0.0813f, // [mm3/mm]
                VS_MinOneLineWidth = 0.3f, // [mm]

                VS_MinSnakeLength = 0.6f, // [mm]

                VS_Old_Increment = 0.4f, // [mm]
                VS_Old_Offset = 0.18f, // [mm]
                VS_Old_MinSegmentLength = 0.2f, // [mm]
                VS_Old_Feed = 0.0369f, // [mm3/mm]

                VBS_MinSmallWidth = 0.099f, // [mm]
                VBS_MinSmallFeed = 0.07f, // [mm3/mm]
                VBS_MaxSmallWidth = 0.88f, // [mm]
                VBS_MaxSmallFeed = 0.0596f, // [mm3/mm]

                VTS_MinSmallWidth = 0.099f, // [mm]
                VTS_MinSmallFeed = 0.009f, // [mm3/mm]
                VTS_MaxSmallWidth = 0.88f, // [mm]
                VTS_MaxSmallFeed = 0.0829f, // [mm3/mm]

                #endregion

                #region INTERNAL_VOID
                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 5400,
                IV_InfillIncrement = 1f,

                IV_InfillOffset = 0.2f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,

                IV_InfillStartAdd = 0,
                IV_InfillEndAdd = 0,
                #endregion

                #region FIRST_LAYER
                EnableFirstLayer = true,

                FL_ContourFeed = 0.043f,
                FL_ContourSpeed = 2400,
                FL_InnerContourOffset = 0.44f, // [mm]
                FL_InfillFeed = 0.0357f,
                FL_InfillSpeed = 2400,

                FL_InfillIncrement = 0.48f, // [mm]
                FL_InfillOffset = 0, // [mm]

                FL_SecondLayerLower = 0.05f, // [mm]

                FL_SupportFeed = 0.041f,

                FL_InfillIncrementSupportRatio = 1.5f,

                FL_ModelSpace = 0.2f,
                #endregion

                #region FIRST_LAYER_NO_RAFT
                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0344f,
                FLNR_ContourSpeed = 2400,
                FLNR_InnerContourOffset = 0.44f, // [mm]
                FLNR_InfillFeed = 0.0285f,
                FLNR_InfillSpeed = 2400,
                FLNR_InfillIncrement = 0.48f, // [mm]
                FLNR_InfillOffset = 0.2f, // [mm]

                FLNR_SupportFeed = 0.0246f,
                #endregion

                SB_Feed = 0.0284f,
                SB_Speed = 6000,
                SB_InfillIncrement = 3f, // [mm]
                SB_InfillOffset = 0.5f, // [mm]


                //support structures
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20f, // [mm2]
                SB_PyramidAngle = 60,
                SB_HorizontalSpace = 0.6f, // [mm]
                SB_HorizontalSpaceOverhang = 0.45f,
                SB_VerticalSpaceTop = 1, // [pcs]
                SB_VerticalSpaceBottom = 0, // [pcs]
                SB_DefaultAngle = 30,
                SB_MinWidth = 0.8f, // [mm]
                SB_MinArea = 1, // [mm2]
                SB_MaxUnsupportedOverhangShift = 0.69f, // [mm]

                //grid
                SG_InfillFeed = 0.048f,
                SG_InfillSpeed = 6000,
                SG_InfillIncrement = 0.744f, // [mm]
                SG_InfillOffset = 0.2f, // [mm]
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 2 - 1,

                //small
                SS_InfillFeed = 0.033f,
                SS_InfillSpeed = 3600,
                SS_InfillIncrement = 0.42f, // [mm]
                SS_InfillOffset = 0f, // [mm]
                SS_InfillRotate = 30f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.033f,
                SS_ContourSpeed = 3600,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 2 - 1,
                SS_Enlarge = 2,
                SS_Flood = 0.8f, // [mm]
                SS_Quantity = 2,

                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.033f,
                SS_SmallMinWidth = 0.149f, // [mm]
                SS_SmallMaxWidth = 0.42f, // [mm]
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,

                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                //bridge
                EnableBridge = true,

                BR_MaxLength = 31f,
                BR_InfillFeed = 0.037f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.32f, // [mm]
                BR_Offset = 0.244f,
                BR_Enlarge = 0.5f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 1650,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 2400,

                #region RAFT

                EnableRaft = true,

                RaftBaseDoubleContour = true,

                RB_Feed = 0.3f,
                RB_Speed = 1200,
                RB_Increment = 4f, // [mm]
                RB_Offsets = 1.3f, //[mm]

                RB_InfillRotate = 0,
                RB_RG_Enlarge = 5,
                RB_Height = 0.3F,

                RB_CleaningLineLength = 60,

                RB_RaftDefaultHeight = 0.2f, // [mm]

                R2_Feed = 0.07f,
                R2_Speed = 6000,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 5400,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2 - 1,

                //small
                RS_Feed = 0.035f,
                RS_Speed = 6000,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5,
                RS_Quantity = 2,

                //bottom
                BRM_Feed = 0.05f,
                BRM_Speed = 4800, // 80 mm/s,
                BRM_Increment = 0.4F,
                BRM_Offset = 0.25F,
                BRM_Quantity = 2,
                #endregion

                #region RETRACTION
                R_IdleMoveSpeed = 12000,
                R_MinLength = 2,
                R_ForceRetractionOnLayerChange = true,

                R_Back = 0.8f,
                R_BackSpeed = 4800,
                R_Forward = 0.86f,
                R_ForwardSpeed = 4800,

                R_BackSupport = 0,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0,
                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 0.86f,
                R_ForwardSupportWasteTower = 0f,

                R_LongJump = 0,
                R_LongJumpAdd = 0,

                R_ForwardIdle = 0,

                R_LiftZEnable = true,
                R_LiftZMinLength = 5,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,
                #endregion

                #region CONTOURS_OVERHANG

                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0f,

                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,
                #endregion

                #region EXTRUDER_SWITCH
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40f, // [mm]
                ES_WasteTowerSizeY = 16F, // [mm]
                ES_WasteTowerCenterX = 275F, // [mm]
                ES_WasteTowerCenterY = 287F, // [mm]
                ES_WasteTowerOffset = 0.44F,

                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.037F,
                ES_WasteTowerFeedSupport = 0.037F,
                #endregion

                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f
            };
        }

        /// <summary>
        /// Returns a profile whose values match CreateDefaultProfile48 for every member except
        /// IV_InfillIncrement, which is 0 here instead of 1. R2_Quantity is written as 2 - 1 here
        /// and as 1 in the other method, but both fold to the same constant, 1. The two
        /// initializers are separate literal copies rather than one derived from the other. A
        /// shared value changed in one method therefore has to be changed in the other as well, or
        /// the profiles will differ in more than the one intended member.
        /// </summary>
        public static Configuration CreateZeroIvIncrementProfile2()
        {
            // As in the default factory, this builds a separate instance on each call and keeps no
            // state between calls. Within the INTERNAL_VOID group only the increment differs.
            // IV_InfillFeed 0.0497, IV_InfillSpeed 5400, IV_InfillOffset 0.2, IV_InfillRotate 45,
            // IV_InfillConnectors true, and the zero IV_InfillStartAdd and IV_InfillEndAdd all
            // match the default profile. Comparing output from the two profiles therefore isolates
            // the effect of moving IV_InfillIncrement from 1 to 0, with every other setting held
            // at the same value.
            return new Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.009375f, // [mm]
                SimplifyPolygonSupport = 0.09375f, // [mm]

                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3, // [s]
                PolygonContourSlowRatio = 1.25f, // [ratio]

                MinSpeedLimit = 1200,

                ShiftToGenerateTop = 0.3f, // [mm]
                ShiftToGenerateBottom = 0.08f, // [mm]
                ShiftToGenerateBottomDef = 0.3f, // [mm]
                AvoidHoles = 0,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,

                // support generation
                MinContoursSegmentLength = 0.4F, //[mm]
                MinContoursSegmentFeedRatio = 1.12F, // [ratio]


                // scale
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,


                // Temperatures
                TempExtruder = 207, // [Celsius Degree]
                SupportTempExtruder = 0,
                TempBed = 30, // [Celsius Degree]

                // Auto fan
                AutofanMinTime = 10, // [s]
                AutofanMinTimeSpeed = 100, // [%]
                AutofanMaxTime = 60, // [s]
                AutofanMaxTimeSpeed = 0, // [%]
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100,

                FiltrationFanSpeed = 0,


                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 40,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,

                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,


                #region SLICE_LAYER

                SL_ContourQuantity = 3, // [pcs]
                SL_PrintContoursFromOutside = true,

                SL_ContourFeed = 0.037f,
                SL_ContourSpeed = 1650,
                SL_ContourOffset = 0.22f, // [mm]
                ShrinkageCompensation = 0.22f,
                SL_InnerContourFeed = 0.037f,
                SL_InnerContourSpeed = 1950,
                SL_InnerContourOffset = 0.44f, // [mm]
                SL_OverhangingContourShift = 0.22f, // [mm]
                SL_OverhangingContoursFeedRatio = 1.3f, // [ratio]
                SL_BottomContourShift = 0.88f, // [mm]
                SL_BottomContourFeedRatio = 1.15f,

                NozzleOffsetHole = 0.27f, // [mm]

                #endregion

                VDB_InfillFeed = 0.0497f,
                VDB_InfillSpeed = 4800,  // 80 mm/s
                VDB_InfillIncrement = 0.512f,

                VDB_InfillOffset = 0.02f,
                VDB_InfillRotate = (57-12),
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,

                VDB_ContourFeed = 0.0497f,
                VDB_ContourSpeed = 3600,
                VDB_ContourOffset = 0.3f,
                VDB_Enlarge = 2,

                VDT_InfillFeed = 0.0477f,
                VDT_InfillSpeed = 3600,
                VDT_InfillIncrement = 0.512f,

                VDT_InfillOffset = 0.2f,
                VDT_InfillRotate = 45f,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0314f,
                VT_InfillSpeed = 3600,
                VT_InfillIncrement = 0.38f,

                VT_InfillOffset = 0.084f,
                VT_InfillRotate = 45f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2,
                VT_Quantity = 4,
                VT_SurfaceQuantity = 2,

                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1.0f,


                VB_InfillFeed = 0.0427f,
                VB_InfillSpeed = 1800,

                VB_InfillIncrement = 0.52f,

                VB_InfillOffset = 0,
                VB_InfillRotate = 75f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,


                #region SMALL_SURFACES
                VS_Enable = true,
                VS_MinSmallWidth = 0.099f, // [mm]
                VS_MinSmallFeed = 0.009f, // [mm3/mm]
                VS_MaxSmallWidth = 0.88f, // [mm]
                VS_MaxSmallFeed = 0.0813f, // [mm3/mm]
                VS_MinOneLineWidth = 0.3f, // [mm]

                VS_MinSnakeLength = 0.6f, // [mm]

                VS_Old_Increment = 0.4f, // [mm]
                VS_Old_Offset = 0.18f, // [mm]
                VS_Old_MinSegmentLength = 0.2f, // [mm]
                VS_Old_Feed = 0.0369f, // [mm3/mm]

                VBS_MinSmallWidth = 0.099f, // [mm]
                VBS_MinSmallFeed = 0.07f, // [mm3/mm]
                VBS_MaxSmallWidth = 0.88f, // [mm]
                VBS_MaxSmallFeed = 0.0596f, // [mm3/mm]

                VTS_MinSmallWidth = 0.099f, // [mm]
                VTS_MinSmallFeed = 0.009f, // [mm3/mm]
                VTS_MaxSmallWidth = 0.88f, // [mm]
                VTS_MaxSmallFeed = 0.0829f, // [mm3/mm]

                #endregion

                #region INTERNAL_VOID
                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 5400,
                IV_InfillIncrement = 0f,

                IV_InfillOffset = 0.2f,
                IV_InfillRotate = 45,
                IV_InfillConnectors = true,

                IV_InfillStartAdd = 0,
                IV_InfillEndAdd = 0,
                #endregion

                #region FIRST_LAYER
                EnableFirstLayer = true,

                FL_ContourFeed = 0.043f,
                FL_ContourSpeed = 2400,
                FL_InnerContourOffset = 0.44f, // [mm]
                FL_InfillFeed = 0.0357f,
                FL_InfillSpeed = 2400,

                FL_InfillIncrement = 0.48f, // [mm]
                FL_InfillOffset = 0, // [mm]

                FL_SecondLayerLower = 0.05f, // [mm]

                FL_SupportFeed = 0.041f,

                FL_InfillIncrementSupportRatio = 1.5f,

                FL_ModelSpace = 0.2f,
                #endregion

                #region FIRST_LAYER_NO_RAFT
                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0344f,
                FLNR_ContourSpeed = 2400,
                FLNR_InnerContourOffset = 0.44f, // [mm]
                FLNR_InfillFeed = 0.0285f,
                FLNR_InfillSpeed = 2400,
                FLNR_InfillIncrement = 0.48f, // [mm]
                FLNR_InfillOffset = 0.2f, // [mm]

                FLNR_SupportFeed = 0.0246f,
                #endregion

                SB_Feed = 0.0284f,
                SB_Speed = 6000,
                SB_InfillIncrement = 3f, // [mm]
                SB_InfillOffset = 0.5f, // [mm]


                //support structures
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20f, // [mm2]
                SB_PyramidAngle = 60,
                SB_HorizontalSpace = 0.6f, // [mm]
                SB_HorizontalSpaceOverhang = 0.45f,
                SB_VerticalSpaceTop = 1, // [pcs]
                SB_VerticalSpaceBottom = 0, // [pcs]
                SB_DefaultAngle = 30,
                SB_MinWidth = 0.8f, // [mm]
                SB_MinArea = 1, // [mm2]
                SB_MaxUnsupportedOverhangShift = 0.69f, // [mm]

                //grid
                SG_InfillFeed = 0.048f,
                SG_InfillSpeed = 6000,
                SG_InfillIncrement = 0.744f, // [mm]
                SG_InfillOffset = 0.2f, // [mm]
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 2-1,

                //small
                SS_InfillFeed = 0.033f,
                SS_InfillSpeed = 3600,
                SS_InfillIncrement = 0.42f, // [mm]
                SS_InfillOffset = 0f, // [mm]
                SS_InfillRotate = 30f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.033f,
                SS_ContourSpeed = 3600,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 2-1,
                SS_Enlarge = 2,
                SS_Flood = 0.8f, // [mm]
                SS_Quantity = 2,

                SS_SmallMinFeed = 0.01f,
                SS_SmallMaxFeed = 0.033f,
                SS_SmallMinWidth = 0.149f, // [mm]
                SS_SmallMaxWidth = 0.42f, // [mm]
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,

                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,

                //bridge
                EnableBridge = true,

                BR_MaxLength = 31f,
                BR_InfillFeed = 0.037f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.32f, // [mm]
                BR_Offset = 0.244f,
                BR_Enlarge = 0.5f,
                BR_BridgeContourFeedRatio = 1f,
                BR_BridgeContourSpeed = 1650,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 2400,

                #region RAFT

                EnableRaft = true,

                RaftBaseDoubleContour = true,

                RB_Feed = 0.3f,
                RB_Speed = 1200,
                RB_Increment = 4f, // [mm]
                RB_Offsets = 1.3f, //[mm]

                RB_InfillRotate = 0,
                RB_RG_Enlarge = 5,
                RB_Height = 0.3F,

                RB_CleaningLineLength = 60,

                RB_RaftDefaultHeight = 0.2f, // [mm]

                R2_Feed = 0.07f,
                R2_Speed = 6000,
                R2_Quantity = 2 - 1,

                RG_Feed = 0.05f,
                RG_Speed = 5400,
                RG_Increment = 1f,
                RG_InfillRotate = 90,
                RG_Quantity = 2 - 1,

                //small
                RS_Feed = 0.035f,
                RS_Speed = 6000,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5,
                RS_Quantity = 2,

                //bottom
                BRM_Feed = 0.05f,
                BRM_Speed = 4800, // 80 mm/s,
                BRM_Increment = 0.4F,
                BRM_Offset = 0.25F,
                BRM_Quantity = 2,
                #endregion

                #region RETRACTION
                R_IdleMoveSpeed = 12000,
                R_MinLength = 2,
                R_ForceRetractionOnLayerChange = true,

                R_Back = 0.8f,
                R_BackSpeed = 4800,
                R_Forward = 0.86f,
                R_ForwardSpeed = 4800,

                R_BackSupport = 0,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0,
                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 0.86f,
                R_ForwardSupportWasteTower = 0f,

                R_LongJump = 0,
                R_LongJumpAdd = 0,

                R_ForwardIdle = 0,

                R_LiftZEnable = true,
                R_LiftZMinLength = 5,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0f,
                #endregion

                #region CONTOURS_OVERHANG

                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0f,

                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f ,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,
                #endregion

                #region EXTRUDER_SWITCH
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40f, // [mm]
                ES_WasteTowerSizeY = 16F, // [mm]
                ES_WasteTowerCenterX = 275F, // [mm]
                ES_WasteTowerCenterY = 287F, // [mm]
                ES_WasteTowerOffset = 0.44F,

                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.037F,
                ES_WasteTowerFeedSupport = 0.037F,
                #endregion

                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f
            };
        }
    }
}
