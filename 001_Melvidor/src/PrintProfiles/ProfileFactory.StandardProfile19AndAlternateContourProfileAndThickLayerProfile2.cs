/*
 * Builds three fixed print presets, each a new Melvidor.Configuration.Configuration filled through
 * an object initializer with literal values for slicing, extrusion, cooling, support, raft,
 * retraction, cutting and extruder-change settings. The methods take no input and share no state.
 * Each call constructs a fresh object, so a caller may change the returned settings without
 * affecting later results. The first two presets agree on every listed value except
 * IV_ContourOffset. The third uses a SliceThickness of 0.20 instead of 0.15, raises most feed
 * values and keeps the raft feeds unchanged. Properties not named in an initializer keep whatever
 * the Configuration constructor leaves in them, because initializer assignments run after the
 * constructor.
 */
namespace PrintProfiles
{

    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns the 0.15 slice-thickness preset that the other two presets are compared against.
        /// Several values are tied to each other only by their numbers, not by code.
        /// FL_SecondLayerLower 0.0375 is exactly a quarter of SliceThickness 0.15. CutContourStart
        /// 0.16 is half of CutContour 0.32. SimplifyPolygonModel is written as 0.0125f/2, which is
        /// a constant expression folded to 0.00625 at compile time. Changing SliceThickness
        /// therefore leaves these other values as they are unless they are edited too.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardProfile19()
        {
            // AutofanFixedEnabled is true with AutofanFixedSpeed 100, and the min/max time pairs
            // (10 → 100, 100 → 60) are still filled in beside it. ES_SwitchExtruder is false and
            // every ES_ExtruderNr value is 0, so model, support and raft all name index 0. The
            // change values are set anyway: retract 20, purge 21, both at speed 480. The purge
            // exceeds the retraction by 1, the same as R_Back and R_Forward. All support
            // retraction values and their speeds are 0. The waste tower is disabled, yet its 14 ×
            // 14 size and its centre at (9, 142) are given.
            return new Melvidor.Configuration.Configuration
            {
                //### Model & settings ###
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.0125f/2,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 5,
                PolygonMinTimeContourSlow = 3,
                PolygonContourSlowRatio = 1.2f,
                MinSpeedLimit = 600,

                OffsetTopBottomGeneration = 0.25F,

                PrintInternalContoursFirst = false,

                AvoidHoles = 10.0F,
                AvoidHolesOffset = 0.4F,

                LinearAdvanceKFactor = 0.00f,

                TempExtruder = 210,
                SupportTempExtruder = 0,
                TempBed = 30,
                TempChamber = 30,

                AutofanMinTime = 10.0F,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 100.0F, 
                AutofanMaxTimeSpeed = 60,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100.0F,

                VD_FanSpeed = 100,
                VT_FanSpeed = 40,
                VB_FanSpeed = 100,
                FL_FanSpeed = 50,
                SG_SS_FanSpeed = 60,
                BR_FanSpeed = 80,
                Raft_FanSpeed = 50,

                //### Accuracy settings ###
                SL_ContourFeed = 0.0286F,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22F,

                ShrinkageCompensation = 0.22F,
                NozzleOffsetHole = 0.32F,

                //### Object settings ###

                VD_InfillFeed = 0.0333F,
                VD_InfillSpeed = 2400,
                VD_InfillIncrement = 0.48f,
                VD_InfillOffset = 0.40f,
                VD_InfillRotate = 45,
                VD_PrintContour = true,
                VD_ContourFeed = 0.0356F,
                VD_ContourSpeed = 2400,
                VD_ContourOffset = 0.4F,
                VD_Enlarge = 2.0F,

                VT_InfillFeed = 0.0211f,
                VT_InfillSpeed = 1200,
                VT_InfillIncrement = 0.3678f,
                VT_InfillOffset = 0.196F,
                VT_InfillRotate = 45,
                VT_PrintContour = true,
                VT_ContourFeed = 0.0298F,
                VT_ContourSpeed = 2000,
                VT_ContourOffset = 0.22F,
                VT_Enlarge = 2.0F,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,

                VTS_Feed = 0.0317f,
                VTS_MaxWallThickness = 2.23f,

                VB_InfillFeed = 0.0251F,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.46f,
                VB_InfillOffset = 0.294f,
                VB_InfillRotate = 75,
                VB_PrintContour = true,
                VB_ContourFeed = 0.0286F,
                VB_ContourSpeed = 1200,
                VB_ContourOffset = 0.18F,
                VB_Enlarge = 2.0F,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_Feed = 0.0197f,
                VS_Speed = 2100,
                VS_Increment = 0.4f,
                VS_Offset = 0.18F,
                VS_MinSegmentLength = 0.2F,
                VS_MinSnakeLength = 0.6F,
                VS_MaxWallThickness = 3.13F,

                IV_ContourFeed = 0.0286F,
                IV_ContourSpeed = 1500,
                IV_ContourOffset = 0.38F,
                IV_InfillFeed = 0.038F,
                IV_InfillSpeed = 2400,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.515f,
                IV_InfillRotate = 45f,
                IV_PrintSecondContour = true,
                IV_SecondContourFeed = 0.0286F,
                IV_SecondContourSpeed = 1500,
                IV_SecondContourOffset = 0.52F,

                EnableFirstLayer = true,
                FL_ContourFeed = 0.0309F,
                FL_ContourSpeed = 1500,
                FL_InfillFeed = 0.0274F,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.46f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.0375F,
                FL_SupportFeed = 0.0309F,
                FL_ModelSpace = 0.15F,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0216f,
                FLNR_ContourSpeed = 1500,
                FLNR_InfillFeed = 0.0219f,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = 0.48f,
                FLNR_InfillOffset = 0.0f,
                FLNR_SupportFeed = 0.0185f,
                //### Support settings ###
                SB_Feed = 0.018f,
                SB_Speed = 2400,
                SB_InfillIncrement = 3.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165,
                SB_PyramidArea = 12.0F,
                SB_PyramidAngle = 60.0F,
                SB_HorizontalSpace = 0.8F,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30.0F,

                SG_InfillFeed = 0.0438F,
                SG_InfillSpeed = 1500,
                SG_InfillIncrement = 0.936f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,

                SS_InfillFeed = 0.0239F,
                SS_InfillSpeed = 1800,
                SS_InfillIncrement = 0.46f,
                SS_InfillOffset = 0.22f,
                SS_InfillRotate = 30,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0286F,
                SS_ContourSpeed = 1800,
                SS_ContourOffset = 0.2F, 
                SS_Enlarge = 2.0F, 
                SS_Flood = 2.0F,
                SS_Quantity = 2,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,

                SBT_InfillRotate = 45,
                //### Bridge settings ###

                EnableBridge = true,
                BR_MaxLength = 20f,
                BR_InfillFeed = 0.045F,
                BR_InfillSpeed = 3000,
                BR_InfillIncrement = 0.8f,
                BR_Offset = 0.4f,
                BR_Enlarge = 0.64F,

                //### Raft settings ###

                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,
                RB_Speed = 600,
                RB_Increment = 4f,
                RB_Offsets = 1.3F,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.5F,
                RB_CleaningLineLength = 60.0F,
                RB_RaftDefaultHeight = 0.2F,

                R2_Feed = 0.07F,
                R2_Speed = 2000,
                R2_Quantity = 1,

                RG_Feed = 0.05F,
                RG_Speed = 3000,
                RG_Increment = 1.0F,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.03F,
                RS_Speed = 3000,
                RS_Increment = 0.38F,
                RS_InfillRotate = 10,
                RS_Enlarge = 5F,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 2000,
                BRM_Increment = 0.6f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                //### Retraction settings ###

                R_IdleMoveSpeed = 7200,
                R_MinLength = 2,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1f,
                R_BackSpeed = 2000,
                R_Forward = 1f,
                R_ForwardSpeed = 2000,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1f,
                R_ForwardSupportWasteTower = 0f,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,
                R_LiftZEnable = true,
                R_LiftZMinLength = 2,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0,

                //### Contour & Infill seam ###

                SeamZigZag = 0.25F,

                //### Quality ###

                InfillLineStart = false,

                //### Start/End of Contour extrusion ###

                ContourEntranceAngle = -65F,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.005F,
                ContourExitAngle = -125F,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.005F,

                //### Cutting: Off/On (Distance in mm) ###

                CutInfill = 0f,
                CutContour = 0.32F,
                CutContourStart = 0.16F,
                CutContourSecond = 0f,
                CutContourSecondStart = 0.0F,
                CutContourSupport = 0f,
                CutContourSupportStart = 0f,

                // Extruder Settings

                ES_SwitchExtruder = false,
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 20f,
                ES_RetractionBeforeChangeToModelSpeed = 480,
                ES_PurgeAfterChangeToModel = 21f,
                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 20f,
                ES_RetractionBeforeChangeToSupportSpeed = 480,
                ES_PurgeAfterChangeToSupport = 20f,
                ES_PurgeAfterChangeToSupportSpeed = 480,

                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 0,

                //#### Waste Tower ###

                ES_WasteTowerEnable = false,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 14f,
                ES_WasteTowerSizeY = 14f,
                ES_WasteTowerCenterX = 9f,
                ES_WasteTowerCenterY = 142f,
                ES_WasteTowerOffset = 0.75f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0406f,
                ES_WasteTowerFeedSupport = 0.0406f,
                ES_SupportOffsetZ = 0,


                //### Other preferences ###
                SliceThickness = 0.15F,
                NozzleDiameter = 0.40F
            };
        }

        /// <summary>
        /// Returns the same preset as CreateStandardProfile19 with a single change:
        /// IV_ContourOffset is 0.5 instead of 0.38. Both initializers are written out in full, and
        /// neither is derived from the other. Any value changed in one preset must therefore be
        /// edited by hand in the other to keep the two matched apart from this offset.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateContourProfile()
        {
            // The inner offsets keep their order: IV_ContourOffset 0.5 < IV_InfillOffset 0.515 <
            // IV_SecondContourOffset 0.52. The gaps, however, shrink from 0.135 and 0.005 in the
            // standard preset to 0.015 and 0.005 here. Raising IV_ContourOffset above 0.515 would
            // reverse that order. The outer contour offsets VD_ContourOffset 0.4 and
            // VT_ContourOffset 0.22 are unchanged, as are both IV_ContourFeed and
            // IV_SecondContourFeed at 0.0286.
            return new Melvidor.Configuration.Configuration
            {
                //### Model & settings ###
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.0125f/2,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 5,
                PolygonMinTimeContourSlow = 3,
                PolygonContourSlowRatio = 1.2f,
                MinSpeedLimit = 600,

                OffsetTopBottomGeneration = 0.25F,

                PrintInternalContoursFirst = false,

                AvoidHoles = 10.0F,
                AvoidHolesOffset = 0.4F,

                LinearAdvanceKFactor = 0.00f,

                TempExtruder = 210,
                SupportTempExtruder = 0,
                TempBed = 30,
                TempChamber = 30,

                AutofanMinTime = 10.0F,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 100.0F, 
                AutofanMaxTimeSpeed = 60,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100.0F,

                VD_FanSpeed = 100,
                VT_FanSpeed = 40,
                VB_FanSpeed = 100,
                FL_FanSpeed = 50,
                SG_SS_FanSpeed = 60,
                BR_FanSpeed = 80,
                Raft_FanSpeed = 50,

                //### Accuracy settings ###
                SL_ContourFeed = 0.0286F,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22F,

                ShrinkageCompensation = 0.22F,
                NozzleOffsetHole = 0.32F,

                //### Object settings ###

                VD_InfillFeed = 0.0333F,
                VD_InfillSpeed = 2400,
                VD_InfillIncrement = 0.48f,
                VD_InfillOffset = 0.40f,
                VD_InfillRotate = 45,
                VD_PrintContour = true,
                VD_ContourFeed = 0.0356F,
                VD_ContourSpeed = 2400,
                VD_ContourOffset = 0.4F,
                VD_Enlarge = 2.0F,

                VT_InfillFeed = 0.0211f,
                VT_InfillSpeed = 1200,
                VT_InfillIncrement = 0.3678f,
                VT_InfillOffset = 0.196F,
                VT_InfillRotate = 45,
                VT_PrintContour = true,
                VT_ContourFeed = 0.0298F,
                VT_ContourSpeed = 2000,
                VT_ContourOffset = 0.22F,
                VT_Enlarge = 2.0F,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,

                VTS_Feed = 0.0317f,
                VTS_MaxWallThickness = 2.23f,

                VB_InfillFeed = 0.0251F,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.46f,
                VB_InfillOffset = 0.294f,
                VB_InfillRotate = 75,
                VB_PrintContour = true,
                VB_ContourFeed = 0.0286F,
                VB_ContourSpeed = 1200,
                VB_ContourOffset = 0.18F,
                VB_Enlarge = 2.0F,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_Feed = 0.0197f,
                VS_Speed = 2100,
                VS_Increment = 0.4f,
                VS_Offset = 0.18F,
                VS_MinSegmentLength = 0.2F,
                VS_MinSnakeLength = 0.6F,
                VS_MaxWallThickness = 3.13F,

                IV_ContourFeed = 0.0286F,
                IV_ContourSpeed = 1500,
                IV_ContourOffset = 0.5F,
                IV_InfillFeed = 0.038F,
                IV_InfillSpeed = 2400,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.515f,
                IV_InfillRotate = 45f,
                IV_PrintSecondContour = true,
                IV_SecondContourFeed = 0.0286F,
                IV_SecondContourSpeed = 1500,
                IV_SecondContourOffset = 0.52F,

                EnableFirstLayer = true,
                FL_ContourFeed = 0.0309F,
                FL_ContourSpeed = 1500,
                FL_InfillFeed = 0.0274F,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.46f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.0375F,
                FL_SupportFeed = 0.0309F,
                FL_ModelSpace = 0.15F,

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0216f,
                FLNR_ContourSpeed = 1500,
                FLNR_InfillFeed = 0.0219f,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = 0.48f,
                FLNR_InfillOffset = 0.0f,
                FLNR_SupportFeed = 0.0185f,
                //### Support settings ###
                SB_Feed = 0.018f,
                SB_Speed = 2400,
                SB_InfillIncrement = 3.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165,
                SB_PyramidArea = 12.0F,
                SB_PyramidAngle = 60.0F,
                SB_HorizontalSpace = 0.8F,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30.0F,

                SG_InfillFeed = 0.0438F,
                SG_InfillSpeed = 1500,
                SG_InfillIncrement = 0.936f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,

                SS_InfillFeed = 0.0239F,
                SS_InfillSpeed = 1800,
                SS_InfillIncrement = 0.46f,
                SS_InfillOffset = 0.22f,
                SS_InfillRotate = 30,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0286F,
                SS_ContourSpeed = 1800,
                SS_ContourOffset = 0.2F, 
                SS_Enlarge = 2.0F, 
                SS_Flood = 2.0F,
                SS_Quantity = 2,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,

                SBT_InfillRotate = 45,
                //### Bridge settings ###

                EnableBridge = true,
                BR_MaxLength = 20f,
                BR_InfillFeed = 0.045F,
                BR_InfillSpeed = 3000,
                BR_InfillIncrement = 0.8f,
                BR_Offset = 0.4f,
                BR_Enlarge = 0.64F,

                //### Raft settings ###

                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,
                RB_Speed = 600,
                RB_Increment = 4f,
                RB_Offsets = 1.3F,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.5F,
                RB_CleaningLineLength = 60.0F,
                RB_RaftDefaultHeight = 0.2F,

                R2_Feed = 0.07F,
                R2_Speed = 2000,
                R2_Quantity = 1,

                RG_Feed = 0.05F,
                RG_Speed = 3000,
                RG_Increment = 1.0F,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.03F,
                RS_Speed = 3000,
                RS_Increment = 0.38F,
                RS_InfillRotate = 10,
                RS_Enlarge = 5F,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 2000,
                BRM_Increment = 0.6f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                //### Retraction settings ###

                R_IdleMoveSpeed = 7200,
                R_MinLength = 2,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1f,
                R_BackSpeed = 2000,
                R_Forward = 1f,
                R_ForwardSpeed = 2000,
                R_BackSupport = 0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1f,
                R_ForwardSupportWasteTower = 0f,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,
                R_LiftZEnable = true,
                R_LiftZMinLength = 2,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0,

                //### Contour & Infill seam ###

                SeamZigZag = 0.25F,

                //### Quality ###

                InfillLineStart = false,

                //### Start/End of Contour extrusion ###

                ContourEntranceAngle = -65F,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.005F,
                ContourExitAngle = -125F,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.005F,

                //### Cutting: Off/On (Distance in mm) ###

                CutInfill = 0f,
                CutContour = 0.32F,
                CutContourStart = 0.16F,
                CutContourSecond = 0f,
                CutContourSecondStart = 0.0F,
                CutContourSupport = 0f,
                CutContourSupportStart = 0f,

                // Extruder Settings

                ES_SwitchExtruder = false,
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 20f,
                ES_RetractionBeforeChangeToModelSpeed = 480,
                ES_PurgeAfterChangeToModel = 21f,
                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 20f,
                ES_RetractionBeforeChangeToSupportSpeed = 480,
                ES_PurgeAfterChangeToSupport = 20f,
                ES_PurgeAfterChangeToSupportSpeed = 480,

                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 0,

                //#### Waste Tower ###

                ES_WasteTowerEnable = false,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 14f,
                ES_WasteTowerSizeY = 14f,
                ES_WasteTowerCenterX = 9f,
                ES_WasteTowerCenterY = 142f,
                ES_WasteTowerOffset = 0.75f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0406f,
                ES_WasteTowerFeedSupport = 0.0406f,
                ES_SupportOffsetZ = 0,


                //### Other preferences ###
                SliceThickness = 0.15F,
                NozzleDiameter = 0.40F
            };
        }

        #region Preset: DRUGIE ZAKREŚLENIE
        /// <summary>
        /// Returns a preset with SliceThickness 0.20, which is 4/3 of the 0.15 used by the other
        /// two. The feed changes follow no single factor. For example, VD_InfillFeed goes from
        /// 0.0333 to 0.0404 (about 1.21×), while SL_ContourFeed goes from 0.0286 to 0.0410 (about
        /// 1.43×). The raft feeds RB, R2, RG, RS and BRM keep the values of the standard preset.
        /// FL_SecondLayerLower 0.05 is again a quarter of SliceThickness, matching the
        /// 0.0375-to-0.15 ratio in the standard preset.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateThickLayerProfile2()
        {
            // Compared with the standard preset, slowing and cooling change.
            // LayerMinTimeInfillSlow doubles from 5 to 10, PolygonContourSlowRatio drops from 1.2
            // to 1.0, MinSpeedLimit halves from 600 to 300, and VT_FanSpeed rises from 40 to 100.
            // R_Back, R_Forward and R_ForwardWasteTower are 0.8, and ES_PurgeAfterChangeToModel
            // 20.8 again exceeds the 20 retraction by that amount. Contour entrance and exit feeds
            // double from 0.005 to 0.010. Among the speeds, BR_InfillSpeed falls from 3000 to 2500
            // and RS_Speed from 3000 to 2800. SB_HorizontalSpace narrows from 0.8 to 0.6.
            return new Melvidor.Configuration.Configuration
            {
                //### Model & settings ###
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.0125f / 2, // mm for simplyfy contours without Support
                SimplifyPolygonSupport = 0.0625f, // when set is very close to NozzleDiameter / 2

                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3,
                PolygonContourSlowRatio = 1.0f,
                MinSpeedLimit = 300,

                OffsetTopBottomGeneration = 0.25F,

                PrintInternalContoursFirst = false,

                AvoidHoles = 10.0F,
                AvoidHolesOffset = 0.4F,

                LinearAdvanceKFactor = 0.00f,

                TempExtruder = 210,
                SupportTempExtruder = 0,
                TempBed = 30,
                TempChamber = 30,

                AutofanMinTime = 10.0F,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 100.0F,
                AutofanMaxTimeSpeed = 60,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100.0F,

                VD_FanSpeed = 100,
                VT_FanSpeed = 100,
                VB_FanSpeed = 100,
                FL_FanSpeed = 50,
                SG_SS_FanSpeed = 60,
                BR_FanSpeed = 80,
                Raft_FanSpeed = 50,

                //### Accuracy settings ###
                SL_ContourFeed = 0.0410F,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22F,

                ShrinkageCompensation = 0.22F,
                NozzleOffsetHole = 0.32F,

                //### Object settings ###

                VD_InfillFeed = 0.0404F,
                VD_InfillSpeed = 2400,
                VD_InfillIncrement = 0.448f,
                VD_InfillOffset = 0.45F,
                VD_InfillRotate = 45,
                VD_PrintContour = true,
                VD_ContourFeed = 0.0451F,
                VD_ContourSpeed = 2400,
                VD_ContourOffset = 0.4F,
                VD_Enlarge = 2.0F,

                VT_InfillFeed = 0.0257f,
                VT_InfillSpeed = 1200,
                VT_InfillIncrement = 0.3571f,
                VT_InfillOffset = 0.186F,
                VT_InfillRotate = 45,
                VT_PrintContour = true,
                VT_ContourFeed = 0.0357F,
                VT_ContourSpeed = 2000,
                VT_ContourOffset = 0.35F,
                VT_Enlarge = 2.0F,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,

                VTS_Feed = 0.0381f,
                VTS_MaxWallThickness = 2.23f,

                VB_InfillFeed = 0.0373F,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.52f,
                VB_InfillOffset = 0.33f,
                VB_InfillRotate = 75,
                VB_PrintContour = true,
                VB_ContourFeed = 0.042F,
                VB_ContourSpeed = 1200,
                VB_ContourOffset = 0.4F,
                VB_Enlarge = 2.0F,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_Feed = 0.0254f,
                VS_Speed = 2100,
                VS_Increment = 0.4f,
                VS_Offset = 0.18F,
                VS_MinSegmentLength = 0.2F,
                VS_MinSnakeLength = 0.6F,
                VS_MaxWallThickness = 3.13F,

                IV_ContourFeed = 0.0342F,
                IV_ContourSpeed = 1500,
                IV_ContourOffset = 0.34F,
                IV_InfillFeed = 0.0592F,
                IV_InfillSpeed = 2400,
                IV_InfillIncrement = 1f,
                IV_InfillOffset = 0.54f,
                IV_InfillRotate = 45f,
                IV_PrintSecondContour = true,
                IV_SecondContourFeed = 0.0342F,
                IV_SecondContourSpeed = 2400,
                IV_SecondContourOffset = 0.48F,

                EnableFirstLayer = true,
                FL_ContourFeed = 0.042F,
                FL_ContourSpeed = 1500,
                FL_InfillFeed = 0.0373F,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.5f,
                FL_InfillOffset = 0f,
                FL_SecondLayerLower = 0.05F,
                FL_SupportFeed = 0.0404F,
                FL_ModelSpace = 0.18F,
                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.025F,
                FLNR_ContourSpeed = 1500,
                FLNR_InfillFeed = 0.0298F,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = 0.6f,
                FLNR_InfillOffset = 0.0f,
                FLNR_SupportFeed = 0.0242F,

                //### Support settings ###
                SB_Feed = 0.0201f,
                SB_Speed = 2400,
                SB_InfillIncrement = 3.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165,
                SB_PyramidArea = 12.0F,
                SB_PyramidAngle = 60.0F,
                SB_HorizontalSpace = 0.6F,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30.0F,

                SG_InfillFeed = 0.0576F,
                SG_InfillSpeed = 1500,
                SG_InfillIncrement = 0.936f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,

                SS_InfillFeed = 0.0326F,
                SS_InfillSpeed = 1800,
                SS_InfillIncrement = 0.46f,
                SS_InfillOffset = 0.23f,
                SS_InfillRotate = 30,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0326F,
                SS_ContourSpeed = 1800,
                SS_ContourOffset = 0.2F,
                SS_Enlarge = 2.0F,
                SS_Flood = 2.0F,
                SS_Quantity = 2,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,

                SBT_InfillRotate = 45,

                //### Bridge settings ###

                EnableBridge = true,
                BR_MaxLength = 20f,
                BR_InfillFeed = 0.0592f,
                BR_InfillSpeed = 2500,
                BR_InfillIncrement = 0.8f,
                BR_Offset = 0.4f,
                BR_Enlarge = 0.64F,

                //### Raft settings ###

                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,
                RB_Speed = 600,
                RB_Increment = 4f,
                RB_Offsets = 1.3F,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9f,
                RB_Height = 0.5F,
                RB_CleaningLineLength = 60.0F,
                RB_RaftDefaultHeight = 0.2F,

                R2_Feed = 0.07F,
                R2_Speed = 2000,
                R2_Quantity = 1,

                RG_Feed = 0.05F,
                RG_Speed = 3000,
                RG_Increment = 1.0F,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.03F,
                RS_Speed = 2800,
                RS_Increment = 0.4F,
                RS_InfillRotate = 10,
                RS_Enlarge = 5F,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 2000,
                BRM_Increment = 0.6f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                //### Retraction settings ###

                R_IdleMoveSpeed = 7200,
                R_MinLength = 2,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 0.8f,
                R_BackSpeed = 2000,
                R_Forward = 0.8f,
                R_ForwardSpeed = 2000,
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
                R_LiftZMinLength = 2,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0,

                //### Contour & Infill seam ###

                SeamZigZag = 0.25F,

                //### Quality ###

                InfillLineStart = false,

                //### Start/End of Contour extrusion ###

                ContourEntranceAngle = -65F,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.010F,
                ContourExitAngle = -125F,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.010F,

                //### Cutting: Off/On (Distance in mm) ###

                CutInfill = 0f,
                CutContour = 0.32F,
                CutContourStart = 0.16F,
                CutContourSecond = 0f,
                CutContourSecondStart = 0.0F,
                CutContourSupport = 0f,
                CutContourSupportStart = 0f,

                // Extruder Settings

                ES_SwitchExtruder = false,
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 20f,
                ES_RetractionBeforeChangeToModelSpeed = 480,
                ES_PurgeAfterChangeToModel = 20.8f,
                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 20f,
                ES_RetractionBeforeChangeToSupportSpeed = 480,
                ES_PurgeAfterChangeToSupport = 20f,
                ES_PurgeAfterChangeToSupportSpeed = 480,

                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 0,

                //#### Waste Tower ###

                ES_WasteTowerEnable = false,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 14f,
                ES_WasteTowerSizeY = 14f,
                ES_WasteTowerCenterX = 9f,
                ES_WasteTowerCenterY = 142f,
                ES_WasteTowerOffset = 0.75f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0530f,
                ES_WasteTowerFeedSupport = 0.0530f,
                ES_SupportOffsetZ = 0,


                //### Other preferences ###
                SliceThickness = 0.20F,
                NozzleDiameter = 0.40F
            };
        }
        #endregion
    }
}
