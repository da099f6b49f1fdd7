/*
 * Builds two fixed print configurations from literal values, each through a public static method
 * of the partial ProfileFactory class. Both methods follow the same path. They construct a
 * Configuration with its parameterless constructor and fill it through one large object
 * initializer. Then they assign SliceThickness and NozzleDiameter in separate statements and
 * return the object. Neither method reads arguments or any shared field, so each call constructs a
 * new object with the same values. The two initializers match property by property except
 * IV_InfillIncrement, which is 1.0f in the default profile and 0.0f in the alternate one.
 */
namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns a new Configuration holding the default set of values. Nothing is cached here,
        /// so two calls give two distinct objects with equal settings. Every value comes from a
        /// literal in this method. With no parameters and no branches, the result is the same on
        /// each call. CreateAlternateProfile20 repeats this whole property list instead of sharing
        /// it, so a setting meant for both profiles has to be edited in both places.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultProfile2()
        {
            // In this object initializer the parameterless constructor runs first, then each
            // listed property is set in the order written, top to bottom. Any Configuration
            // property not named here keeps whatever the constructor leaves in it. The #region
            // lines only group entries for reading and have no effect on the values; one region is
            // unnamed, which changes nothing. Literals written as 000 or 0, such as
            // SupportTempExtruder, VB_InfillOffset and the R_*Support retraction values, are plain
            // zeros. The last entry, ES_WasteTowerFeedSupport, has no trailing comma, so a
            // property added after it needs one.
            Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,
                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 2f,
                PolygonContourSlowRatio = 0.6f,
                #region Feed Limits
                MinSpeedLimit = 600,
                #endregion Feed Limits                
                #region Slicing Settings
                ShiftToGenerateTop = 0.45f,
                ShiftToGenerateBottom = 0.12f,
                ShiftToGenerateBottomDef = 0.45f,
                AvoidHoles = 0f,
                AvoidHolesOffset = 0.600f,
                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,
                MinContoursSegmentLength = 0f,
                MinContoursSegmentFeedRatio = 1f,
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,
                #endregion Slicing Settings
                #region Temperature
                TempExtruder = 270,
                SupportTempExtruder = 000,
                TempBed = 100,
                #endregion

                #region Fan intervals truth tabla variables 
                AutofanMinTime = 10f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 70f,
                FiltrationFanSpeed = 0f,
                #endregion ============================================================

                #region Fan
                VDB_FanSpeed = 0,
                VDT_FanSpeed = 40,
                VT_FanSpeed = 0,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,
                #endregion
                #region Wall - Contour
                SL_ContourQuantity = 2,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.1065f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.33f,
                ShrinkageCompensation = 0.33f,
                SL_InnerContourFeed = 0.1065f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.66f,
                SL_OverhangingContourShift = 0.33f,
                SL_OverhangingContoursFeedRatio = 1.2f,
                SL_BottomContourShift = 1.32f,
                SL_BottomContourFeedRatio = 1.2f,
                NozzleOffsetHole = 0.45f,

                #endregion


                #region Top of Model
                VDB_InfillFeed = 0.1155f,
                VDB_InfillSpeed = 2400,
                VDB_InfillIncrement = 0.624f,
                VDB_InfillOffset = 0.13f,
                VDB_InfillRotate = 45.0f,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = 0.1155f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.39f,
                VDB_Enlarge = 2,
                #endregion

                #region Top of Model bigger holes
                VDT_InfillFeed = 0.1653f,
                VDT_InfillSpeed = 2400,
                VDT_InfillIncrement = 1.5f,
                VDT_InfillOffset = 0.18f,
                VDT_InfillRotate = 45.0f,
                VDT_InfillConnectors = true,
                #endregion

                #region Top of Model top surface infill
                VT_InfillFeed = 0.0935f,
                VT_InfillSpeed = 2400,
                VT_InfillIncrement = 0.6f,
                VT_InfillOffset = 0.14f,
                VT_InfillRotate = 45.0f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1.5f,
                #endregion

                #region Top of Model bottom surface infill
                VB_InfillFeed = 0.1204f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.9f,
                VB_InfillOffset = 0,
                VB_InfillRotate = 75.0f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                #endregion

                #region Top of Model slides
                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.0181f,
                VS_MaxSmallWidth = 1.32f,
                VS_MaxSmallFeed = 0.2076f,
                VS_MinOneLineWidth = 0.45f,
                VS_MinSnakeLength = 0.90f,
                VS_Old_Increment = 0.6f,
                VS_Old_Offset = 0.27f,
                VS_Old_MinSegmentLength = 0.3f,
                VS_Old_Feed = 0.0943f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.02f,
                VBS_MaxSmallWidth = 1.32f,
                VBS_MaxSmallFeed = 0.1653f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.0181f,
                VTS_MaxSmallWidth = 1.32f,
                VTS_MaxSmallFeed = 0.2076f,
                #endregion

                #region Infill (Middle of Model)
                IV_InfillFeed = 0.1454f,
                IV_InfillSpeed = 2400,
                IV_InfillIncrement = 1.0f,
                IV_InfillOffset = 0.4f,
                IV_InfillRotate = 45.0f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0.0f,
                IV_InfillEndAdd = 0.0f,
                #endregion

                #region First layer
                EnableFirstLayer = true,
                FL_ContourFeed = 0.1165f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.66f,
                FL_InfillFeed = 0.1155f,
                FL_InfillSpeed = 2100,
                FL_InfillIncrement = 0.75f,
                FL_InfillOffset = 0,
                FL_SecondLayerLower = 0.1f,
                FL_SupportFeed = 0.1254f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.4f,

                #endregion

                #region First layer No Raft
                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0932f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.66f,
                FLNR_InfillFeed = 0.0924f,
                FLNR_InfillSpeed = 2100,
                FLNR_InfillIncrement = 0.75f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0753f,
                #endregion                                

                #region Small Pillars
                SB_Feed = 0.0805f,
                SB_Speed = 2400,
                SB_InfillIncrement = 3.5f,
                SB_InfillOffset = 0.75f,
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20.0f,
                SB_PyramidAngle = 60.0f,
                SB_HorizontalSpace = 0.90f,
                SB_HorizontalSpaceOverhang = 0.50f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30.0f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1.0f,
                SB_MaxUnsupportedOverhangShift = 0.59f,

                SG_InfillFeed = 0.1155f,
                SG_InfillSpeed = 2400,
                SG_InfillIncrement = 0.936f,
                SG_InfillOffset = 0.30f,
                SG_InfillRotate = 75.0f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,

                SS_InfillFeed = 0.0955f,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = 0.66f,
                SS_InfillOffset = 0.0f,
                SS_InfillRotate = 30f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0955f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.3f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2,
                SS_Flood = 1.2f,
                SS_Quantity = 3,
                SS_SmallMinFeed = 0.015f,
                SS_SmallMaxFeed = 0.0955f,
                SS_SmallMinWidth = 0.199f,
                SS_SmallMaxWidth = 0.66f,

                SS_EatSupportBase = 0.30f,
                SS_EatSupportGrid = 0.30f,

                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,
                #endregion

                #region Bridge
                EnableBridge = true,
                BR_MaxLength = 31f,
                BR_InfillFeed = 0.1065f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.51f,
                BR_Offset = 0.363f,
                BR_Enlarge = 0.5808f,
                BR_BridgeContourFeedRatio = 1.0f,
                BR_BridgeContourSpeed = 1200,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 2400,
                #endregion

                #region Raft
                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,
                RB_Speed = 600,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0f,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.3f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 2100,
                R2_Quantity = 1,

                RG_Feed = 0.06f,
                RG_Speed = 3000,
                RG_Increment = 1.5f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,

                RS_Feed = 0.049f,
                RS_Speed = 3000,
                RS_Increment = 0.6f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5f,
                RS_Quantity = 3,

                BRM_Feed = 0.06f,
                BRM_Speed = 2100,
                BRM_Increment = 0.6f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

            
#endregion

                #region Retraction Settings
                R_IdleMoveSpeed = 12000,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,

                R_Back = 1.30f,
                R_BackSpeed = 4400,
                R_Forward = 1.50f,
                R_ForwardSpeed = 4400,

                R_BackSupport = 0,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0,
                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 1.50f,
                R_ForwardSupportWasteTower = 0f,

                R_LongJump = 0f,
                R_LongJumpAdd = 0f,

                R_ForwardIdle = 0,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0,

                #endregion

                #region Cutting Settings
                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.3f,
                ContourEntranceFeed = 0.1065f,
                ContourExitLength = 0.3f,
                ContourExitFeed = 0.1065f,

                CutContour = 0.24f,
                CutContourStart = 0.24f,
                CutContourSecond = 0.24f,
                CutContourSecondStart = 0.12f,
                CutContourSupport = 0.24f,
                CutContourSupportStart = 0.24f,

                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,
                #endregion Cutting Settings

                #region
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
                ES_WasteTowerOffset = 0.66f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.1065f,
                ES_WasteTowerFeedSupport = 0.1065f
                #endregion
            };
            // SliceThickness is assigned after the initializer has finished rather than inside it,
            // so this setter runs once every property above already holds its value. Moving it
            // into the initializer, or below NozzleDiameter, would change the order in which the
            // setters run. That order matters only if a setter reads or changes other properties.
            configuration.SliceThickness = 0.4f;
            // NozzleDiameter is set last, after SliceThickness. Width-like values in the
            // initializer, such as VS_MinOneLineWidth 0.45f or NozzleOffsetHole 0.45f, are fixed
            // literals and are not computed from this value in this method. Changing 0.6f here
            // therefore rescales nothing above.
            configuration.NozzleDiameter = 0.6f;
            // Hands the fully set object to the caller. Only a local variable refers to it in this
            // method, so the factory keeps no reference after returning.
            return configuration;
        }
        /// <summary>
        /// Returns a new Configuration whose values match CreateDefaultProfile2 except
        /// IV_InfillIncrement, which is 0.0f instead of 1.0f. Like the default, it takes no
        /// arguments, keeps nothing between calls and builds a distinct object each time. Because
        /// the full list is repeated, the two initializers must be compared entry by entry to see
        /// what sets the profiles apart. Any later edit to one list that is not mirrored in the
        /// other adds a new difference.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateProfile20()
        {
            // This follows the same construction order as the default profile: the parameterless
            // constructor runs, then the listed setters apply from top to bottom, and unlisted
            // properties keep the constructor's values. In every paired Min and Max setting the
            // Min literal is below the Max, and edits should keep that ordering. Examples are
            // VS_MinSmallWidth 0.099f against VS_MaxSmallWidth 1.32f, SS_SmallMinFeed 0.015f
            // against SS_SmallMaxFeed 0.0955f, and AutofanMinTime 10f against AutofanMaxTime 60f.
            // AutofanFixedSpeed still holds 70f even though AutofanFixedEnabled is false; both are
            // stored as written.
            Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,
                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 2f,
                PolygonContourSlowRatio = 0.6f,
                #region Feed Limits
                MinSpeedLimit = 600,
                #endregion Feed Limits                
                #region Slicing Settings
                ShiftToGenerateTop = 0.45f,
                ShiftToGenerateBottom = 0.12f,
                ShiftToGenerateBottomDef = 0.45f,
                AvoidHoles = 0f,
                AvoidHolesOffset = 0.600f,
                LinearAdvanceKFactorModel = 0f,
                LinearAdvanceKFactorSupport = 0f,
                MinContoursSegmentLength = 0f,
                MinContoursSegmentFeedRatio = 1f,
                ModelAutoScaleFactorX = 100f,
                ModelAutoScaleFactorY = 100f,
                ModelAutoScaleFactorZ = 100f,
                #endregion Slicing Settings
                #region Temperature
                TempExtruder = 270,
                SupportTempExtruder = 000,
                TempBed = 100,
                #endregion

                #region Fan intervals truth tabla variables 
                AutofanMinTime = 10f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = false,
                AutofanFixedSpeed = 70f,
                FiltrationFanSpeed = 0f,
                #endregion ============================================================

                #region Fan
                VDB_FanSpeed = 0,
                VDT_FanSpeed = 40,
                VT_FanSpeed = 0,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,
                #endregion
                #region Wall - Contour
                SL_ContourQuantity = 2,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.1065f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.33f,
                ShrinkageCompensation = 0.33f,
                SL_InnerContourFeed = 0.1065f,
                SL_InnerContourSpeed = 1200,
                SL_InnerContourOffset = 0.66f,
                SL_OverhangingContourShift = 0.33f,
                SL_OverhangingContoursFeedRatio = 1.2f,
                SL_BottomContourShift = 1.32f,
                SL_BottomContourFeedRatio = 1.2f,
                NozzleOffsetHole = 0.45f,

                #endregion


                #region Top of Model
                VDB_InfillFeed = 0.1155f,
                VDB_InfillSpeed = 2400,
                VDB_InfillIncrement = 0.624f,
                VDB_InfillOffset = 0.13f,
                VDB_InfillRotate = 45.0f,
                VDB_InfillConnectors = true,

                VDB_PrintContour = true,
                VDB_ContourFeed = 0.1155f,
                VDB_ContourSpeed = 2400,
                VDB_ContourOffset = 0.39f,
                VDB_Enlarge = 2,
                #endregion

                #region Top of Model bigger holes
                VDT_InfillFeed = 0.1653f,
                VDT_InfillSpeed = 2400,
                VDT_InfillIncrement = 1.5f,
                VDT_InfillOffset = 0.18f,
                VDT_InfillRotate = 45.0f,
                VDT_InfillConnectors = true,
                #endregion

                #region Top of Model top surface infill
                VT_InfillFeed = 0.0935f,
                VT_InfillSpeed = 2400,
                VT_InfillIncrement = 0.6f,
                VT_InfillOffset = 0.14f,
                VT_InfillRotate = 45.0f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2f,
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,
                VT_InfillSmallMinWidth = 0.099f,
                VT_InfillSmallMinLength = 1.5f,
                #endregion

                #region Top of Model bottom surface infill
                VB_InfillFeed = 0.1204f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.9f,
                VB_InfillOffset = 0,
                VB_InfillRotate = 75.0f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2,
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                #endregion

                #region Top of Model slides
                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.0181f,
                VS_MaxSmallWidth = 1.32f,
                VS_MaxSmallFeed = 0.2076f,
                VS_MinOneLineWidth = 0.45f,
                VS_MinSnakeLength = 0.90f,
                VS_Old_Increment = 0.6f,
                VS_Old_Offset = 0.27f,
                VS_Old_MinSegmentLength = 0.3f,
                VS_Old_Feed = 0.0943f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.02f,
                VBS_MaxSmallWidth = 1.32f,
                VBS_MaxSmallFeed = 0.1653f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.0181f,
                VTS_MaxSmallWidth = 1.32f,
                VTS_MaxSmallFeed = 0.2076f,
                #endregion

                #region Infill (Middle of Model)
                IV_InfillFeed = 0.1454f,
                IV_InfillSpeed = 2400,
                IV_InfillIncrement = 0.0f, //bez infillu primarne
                IV_InfillOffset = 0.4f,
                IV_InfillRotate = 45.0f,
                IV_InfillConnectors = true,
                IV_InfillStartAdd = 0.0f,
                IV_InfillEndAdd = 0.0f,
                #endregion

                #region First layer
                EnableFirstLayer = true,
                FL_ContourFeed = 0.1165f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.66f,
                FL_InfillFeed = 0.1155f,
                FL_InfillSpeed = 2100,
                FL_InfillIncrement = 0.75f,
                FL_InfillOffset = 0,
                FL_SecondLayerLower = 0.1f,
                FL_SupportFeed = 0.1254f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.4f,

                #endregion

                #region First layer No Raft
                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0932f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.66f,
                FLNR_InfillFeed = 0.0924f,
                FLNR_InfillSpeed = 2100,
                FLNR_InfillIncrement = 0.75f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0753f,
                #endregion                                

                #region Small Pillars
                SB_Feed = 0.0805f,
                SB_Speed = 2400,
                SB_InfillIncrement = 3.5f,
                SB_InfillOffset = 0.75f,
                SB_InfillRotate = 165f,
                SB_PyramidArea = 20.0f,
                SB_PyramidAngle = 60.0f,
                SB_HorizontalSpace = 0.90f,
                SB_HorizontalSpaceOverhang = 0.50f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30.0f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1.0f,
                SB_MaxUnsupportedOverhangShift = 0.59f,

                SG_InfillFeed = 0.1155f,
                SG_InfillSpeed = 2400,
                SG_InfillIncrement = 0.936f,
                SG_InfillOffset = 0.30f,
                SG_InfillRotate = 75.0f,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,

                SS_InfillFeed = 0.0955f,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = 0.66f,
                SS_InfillOffset = 0.0f,
                SS_InfillRotate = 30f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0955f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.3f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2,
                SS_Flood = 1.2f,
                SS_Quantity = 3,
                SS_SmallMinFeed = 0.015f,
                SS_SmallMaxFeed = 0.0955f,
                SS_SmallMinWidth = 0.199f,
                SS_SmallMaxWidth = 0.66f,

                SS_EatSupportBase = 0.30f,
                SS_EatSupportGrid = 0.30f,

                SS_AntiWarpingRing_Enable = false,

                SBT_Enabled = false,
                #endregion

                #region Bridge
                EnableBridge = true,
                BR_MaxLength = 31f,
                BR_InfillFeed = 0.1065f,
                BR_InfillSpeed = 600,
                BR_InfillIncrement = 0.51f,
                BR_Offset = 0.363f,
                BR_Enlarge = 0.5808f,
                BR_BridgeContourFeedRatio = 1.0f,
                BR_BridgeContourSpeed = 1200,
                BR_BridgeSmallFeedRatio = 1f,
                BR_BridgeSmallSpeed = 2400,
                #endregion

                #region Raft
                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,
                RB_Speed = 600,
                RB_Increment = 4f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0f,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.3f,
                RB_CleaningLineLength = 60f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 2100,
                R2_Quantity = 1,

                RG_Feed = 0.06f,
                RG_Speed = 3000,
                RG_Increment = 1.5f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,

                RS_Feed = 0.049f,
                RS_Speed = 3000,
                RS_Increment = 0.6f,
                RS_InfillRotate = 10f,
                RS_Enlarge = 5f,
                RS_Quantity = 3,

                BRM_Feed = 0.06f,
                BRM_Speed = 2100,
                BRM_Increment = 0.6f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

            
#endregion

                #region Retraction Settings
                R_IdleMoveSpeed = 12000,
                R_MinLength = 2f,
                R_ForceRetractionOnLayerChange = true,

                R_Back = 1.30f,
                R_BackSpeed = 4400,
                R_Forward = 1.50f,
                R_ForwardSpeed = 4400,

                R_BackSupport = 0,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0,
                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 1.50f,
                R_ForwardSupportWasteTower = 0f,

                R_LongJump = 0f,
                R_LongJumpAdd = 0f,

                R_ForwardIdle = 0,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0,

                #endregion

                #region Cutting Settings
                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.3f,
                ContourEntranceFeed = 0.1065f,
                ContourExitLength = 0.3f,
                ContourExitFeed = 0.1065f,

                CutContour = 0.24f,
                CutContourStart = 0.24f,
                CutContourSecond = 0.24f,
                CutContourSecondStart = 0.12f,
                CutContourSupport = 0.24f,
                CutContourSupportStart = 0.24f,

                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,
                #endregion Cutting Settings

                #region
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
                ES_WasteTowerOffset = 0.66f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.1065f,
                ES_WasteTowerFeedSupport = 0.1065f
                #endregion
            };
            // As in the default profile, SliceThickness is set after the initializer, so this
            // setter runs once all listed properties hold their values. Its value, 0.4f, is the
            // same as in CreateDefaultProfile2, so the two profiles also share this setting.
            configuration.SliceThickness = 0.4f;
            // NozzleDiameter is the same 0.6f as in the default profile. No value in the
            // initializer above is computed from it here, so changing it alone leaves every other
            // setting exactly as written.
            configuration.NozzleDiameter = 0.6f;
            // Returns the new object to the caller. Nothing in this method holds on to it after
            // return, so the caller owns the result.
            return configuration;
        }
    }


}
