/*
 * Builds three preset Configuration objects, one for each factory method, with every property
 * value written out as a literal or a constant expression. The methods take no arguments, read no
 * shared state and depend on no call order. Each call evaluates a fresh `new` expression, so a
 * caller that edits the returned object changes nothing in later results. The three initializers
 * set the same properties. Standard and Alternate differ only in IV_ContourOffset.
 * ThickLayerProfile6 uses a SliceThickness of 0.20 instead of 0.15 and changes many feed values to
 * match. A change meant for every preset has to be made in all three methods.
 */
namespace PrintProfiles
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns the 0.15 SliceThickness preset with NozzleDiameter 0.4. Its IV_ContourOffset is
        /// 0.42, which is its only difference from CreateAlternateProfile10. There is no caching,
        /// so two calls give two separate objects with equal values, and a caller may adjust one
        /// without touching the other. Temperatures are 260 for the extruder and 80 for both bed
        /// and chamber. SupportTempExtruder is 0. ES_SwitchExtruder is false and every
        /// ES_ExtruderNr value is 0, so the model, support and raft settings all name the same
        /// extruder number.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardProfile10()
        {
            // The object initializer runs after the Configuration constructor and assigns the
            // listed properties in the order written. Any property not named here keeps whatever
            // the constructor gave it. The Cut values are float constant expressions worked out at
            // compile time. CutContour is 0.0320 × 10 = 0.32, and CutContourStart,
            // CutContourSupport and CutContourSupportStart are each 0.32 / 2 = 0.16.
            // SliceThickness and NozzleDiameter cast double literals to float, which gives the
            // same values as 0.15f and 0.4f. AutofanFixedSpeed is 50, and AutofanFixedEnabled is
            // set false beside it.
            return new Melvidor.Configuration.Configuration
            {
                //Infill
                InfillMinimalSegmentLength = 0.05f,

                InfillMinimalSnakeLength = 0.2f,

                //SIMPLIFY
                SimplifyPolygonModel = 0.00625f,

                SimplifyPolygonSupport = 0.0625f,

                //CONTOUR
                LayerMinTimeInfillSlow = 10,


                PolygonMinTimeContourSlow = 2.5F,

                PolygonContourSlowRatio = 0.75f,

                MinSpeedLimit = 300,

                OffsetTopBottomGeneration = 0.25F,

                PrintInternalContoursFirst = true,

                AvoidHoles = 10,

                AvoidHolesOffset = 0.4f,


                LinearAdvanceKFactor = 0,

                TempExtruder = 260,

                SupportTempExtruder = 0,

                TempBed = 80,

                TempChamber = 80,


                //FAN
                AutofanMinTime = 10.0f,

                AutofanMinTimeSpeed = 40,

                AutofanMaxTime = 60,

                AutofanMaxTimeSpeed = 0,

                AutofanFixedEnabled = false,

                AutofanFixedSpeed = 50,

                VD_FanSpeed = 30,

                VT_FanSpeed = 30,

                VB_FanSpeed = 30,

                FL_FanSpeed = 30,

                SG_SS_FanSpeed = 30,

                BR_FanSpeed = 70,

                Raft_FanSpeed = 0,


                SL_ContourFeed = 0.0328f,

                SL_ContourSpeed = 1500,

                SL_ContourOffset = 0.22f,


                ShrinkageCompensation = 0.22f,

                NozzleOffsetHole = 0.34f,


                VD_InfillFeed = 0.046f,

                VD_InfillSpeed = 2400,

                VD_InfillIncrement = 0.70f,

                VD_InfillOffset = 0.4f,

                VD_InfillRotate = 45f,

                VD_PrintContour = true,

                VD_ContourFeed = 0.0364f,

                VD_ContourSpeed = 1200,

                VD_ContourOffset = 0.4f,

                VD_Enlarge = 2f,


                VT_InfillFeed = 0.0177f,

                VT_InfillSpeed = 2000,

                VT_InfillIncrement = 0.3678f,

                VT_InfillOffset = 0.164f,

                VT_InfillRotate = 45f,

                VT_PrintContour = true,

                VT_ContourFeed = 0.0268f,

                VT_ContourSpeed = 2400,

                VT_ContourOffset = 0.30f,

                VT_Enlarge = 2.0f,

                VT_Quantity = 8,

                VT_SurfaceQuantity = 4,


                VTS_Feed = 0.0304f,

                VTS_MaxWallThickness = 2.23f,


                VB_InfillFeed = 0.0304f,

                VB_InfillSpeed = 1200,

                VB_InfillIncrement = 0.48f,

                VB_InfillOffset = 0.318f,

                VB_InfillRotate = 75f,

                VB_PrintContour = true,

                VB_ContourFeed = 0.0292f,

                VB_ContourSpeed = 1200,

                VB_ContourOffset = 0.25f,

                VB_Enlarge = 2f,

                VB_Quantity = 4,

                VB_SurfaceQuantity = 1,


                VS_Enable = true,

                VS_Feed = 0.0196f,

                VS_Speed = 1800,

                VS_Increment = 0.40f,

                VS_Offset = 0.18f,

                VS_MinSegmentLength = 0.2f,

                VS_MinSnakeLength = 0.6f,

                VS_MaxWallThickness = 3.13f,




                IV_ContourFeed = 0.0292f,

                IV_ContourSpeed = 1500,

                IV_ContourOffset = 0.42f,

                IV_InfillFeed = 0.0508f,

                IV_InfillSpeed = 3000,

                IV_InfillIncrement = 1f,

                IV_InfillOffset = 0.59f,

                IV_InfillRotate = 45f,

                IV_PrintSecondContour = true,

                IV_SecondContourFeed = 0.0292f,

                IV_SecondContourSpeed = 2400,

                IV_SecondContourOffset = 0.52f,



                EnableFirstLayer = true,

                FL_ContourFeed = 0.0340f,

                FL_ContourSpeed = 900,

                FL_InfillFeed = 0.0292f,

                FL_InfillSpeed = 1200,

                FL_InfillIncrement = 0.45f,

                FL_InfillOffset = 0f,

                FL_SecondLayerLower = 0.0375f,

                FL_SupportFeed = 0.0388f,

                FL_ModelSpace = 0.15f,



                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0238f,

                FLNR_ContourSpeed = 1500,

                FLNR_InfillFeed = 0.0234f,

                FLNR_InfillSpeed = 1800,

                FLNR_InfillIncrement = 0.57f,

                FLNR_InfillOffset = 0f,

                FLNR_SupportFeed = 0.0233f,



                SB_Feed = 0.0196f,

                SB_Speed = 2400,

                SB_InfillIncrement = 3,

                SB_InfillOffset = 0.5f,

                SB_InfillRotate = 165,

                SB_PyramidArea = 12,

                SB_PyramidAngle = 60,

                SB_HorizontalSpace = 0.8f,

                SB_VerticalSpaceTop = 1,

                SB_VerticalSpaceBottom = 0,

                SB_DefaultAngle = 30,


                SG_InfillFeed = 0.046f,

                SG_InfillSpeed = 1500,

                SG_InfillIncrement = 0.96f,

                SG_InfillOffset = 0.2f,

                SG_InfillRotate = 75f,

                SG_EatSupportBase = 0.2f,

                SG_Quantity = 1,


                SS_InfillFeed = 0.0268f,

                SS_InfillSpeed = 2100,

                SS_InfillIncrement = 0.48f,

                SS_InfillOffset = 0.24f,

                SS_InfillRotate = 30f,

                SS_PrintContour = true,

                SS_ContourFeed = 0.0268f,

                SS_ContourSpeed = 2100,

                SS_ContourOffset = 0.2f,

                SS_Enlarge = 2f,

                SS_Flood = 2f,

                SS_Quantity = 4,

                SS_EatSupportBase = 0.2f,

                SS_EatSupportGrid = 0.2f,

                SS_AntiWarpingRing_Enable = false,


                SBT_InfillRotate = 45f,



                EnableBridge = true,

                BR_MaxLength = 20f,

                BR_InfillFeed = 0.0651f,

                BR_InfillSpeed = 1500,

                BR_InfillIncrement = 1.12f,

                BR_Offset = 0.56f,

                BR_Enlarge = 0.896f,



                EnableRaft = true,

                RaftBaseDoubleContour = true,

                RB_Feed = 0.30f,

                RB_Speed = 600,

                RB_Increment = 4f,

                RB_Offsets = 1.3f,

                RB_InfillRotate = 0f,

                RB_RG_Enlarge = 9f,

                RB_Height = 0.35f,

                RB_CleaningLineLength = 60f,

                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.070f,

                R2_Speed = 2000,

                R2_Quantity = 1,

                RG_Feed = 0.05f,

                RG_Speed = 3000,

                RG_Increment = 1f,

                RG_InfillRotate = 90f,

                RG_Quantity = 2,

                RS_Feed = 0.030f,

                RS_Speed = 3000,

                RS_Increment = 0.4f,

                RS_InfillRotate = 10f,

                RS_Enlarge = 5f,

                RS_Quantity = 3,


                BRM_Feed = 0.050f,

                BRM_Speed = 2000,

                BRM_Increment = 0.6f,

                BRM_Offset = 0.25f,

                BRM_Quantity = 3,





                //RAPID PARAMETERS
                R_IdleMoveSpeed = 7200,

                R_MinLength = 2.0F,

                R_ForceRetractionOnLayerChange = true,

                R_Back = 1.0F,

                R_BackSpeed = 4400,

                R_Forward = 1.020F,

                R_ForwardSpeed = 4400,

                R_BackSupport = 0.000f,

                R_BackSupportSpeed = 0,

                R_ForwardSupport = 0.000f,

                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 1.02f,

                R_ForwardSupportWasteTower = 0.000F,

                R_LongJump = 0f,

                R_LongJumpAdd = 0f,

                R_ForwardIdle = 0f,

                R_LiftZEnable = true,

                R_LiftZMinLength = 2f,

                R_LiftZHeight = 0.2f,

                R_JumpLiftZ = 0.00f,


                //All
                SeamZigZag = 0.25f,

                InfillLineStart = false,

                ContourEntranceAngle = -65f,

                ContourEntranceLength = 0.40f,

                ContourEntranceFeed = 0.0131f,

                ContourExitAngle = -125,

                ContourExitLength = 0.40f,

                ContourExitFeed = 0.0131f,






                CutInfill = 0,

                CutContour = 0.0320f * 10.0f,

                CutContourStart = 0.0320f * 10.0f / 2,

                CutContourSecond = 0,

                CutContourSecondStart = 0,

                CutContourSupport = 0.0320f * 10.0f / 2.0F,

                CutContourSupportStart = 0.0320f * 10.0f / 2.0F,

                //EXTRUDER SWITCH
                ES_SwitchExtruder = false,

                ES_ExtruderNrModel = 0,


                ES_ExtruderNrSupport = 0,

                ES_ExtruderNrRaftSurface = 0,

                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 20.0F,

                ES_RetractionBeforeChangeToModelSpeed = 480,

                ES_PurgeAfterChangeToModel = 21.02F,

                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 20.0F,

                ES_RetractionBeforeChangeToSupportSpeed = 480,

                ES_PurgeAfterChangeToSupport = 20.0F,

                ES_PurgeAfterChangeToSupportSpeed = 480,

                ES_SleepTimeBeforeBrushing = 0,

                ES_BrushingTimes = 0,

                ES_WasteTowerEnable = false,

                ES_CoolingTower = false,

                ES_WasteTowerSizeX = 14f,

                ES_WasteTowerSizeY = 14f,

                ES_WasteTowerCenterX = 9f,

                ES_WasteTowerCenterY = 142f,

                ES_WasteTowerOffset = 0.75f,

                ES_WasteTowerSpeedModel = 2000,

                ES_WasteTowerSpeedSupport = 2000,


                ES_WasteTowerFeedModel = 0.0448f,

                ES_WasteTowerFeedSupport = 0.0448f,

                ES_SupportOffsetZ = 0,

                SliceThickness = (float)0.15,

                NozzleDiameter = (float)0.4
            };
        }

        /// <summary>
        /// Returns a preset that copies CreateStandardProfile10 value for value except
        /// IV_ContourOffset. That offset is 0.50 here and 0.42 in the standard preset.
        /// SliceThickness stays at 0.15 and NozzleDiameter at 0.4. Nothing links the two methods:
        /// the alternate repeats every assignment instead of starting from the standard object. An
        /// edit to any other property in one method leaves the other unchanged, so the two presets
        /// can drift apart unless both are edited together.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateProfile10()
        {
            // Several values here stand in plain arithmetic relations. ES_PurgeAfterChangeToModel
            // is 21.02, which equals ES_RetractionBeforeChangeToModel (20.0) plus R_Forward
            // (1.02). R_Forward exceeds R_Back (1.0) by 0.02, and R_ForwardWasteTower equals
            // R_Forward. BR_Offset 0.56 is half of BR_InfillIncrement 1.12, and BR_Enlarge 0.896
            // is 1.12 × 0.8. SS_InfillOffset 0.24 is half of SS_InfillIncrement 0.48. Each value
            // is written as a literal, so changing one leaves its partners as they are.
            return new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,

                InfillMinimalSnakeLength = 0.2f,

                //SIMPLIFY
                SimplifyPolygonModel = 0.00625f,

                SimplifyPolygonSupport = 0.0625f,

                //CONTOUR
                LayerMinTimeInfillSlow = 10,


                PolygonMinTimeContourSlow = 2.5F,

                PolygonContourSlowRatio = 0.75f,

                MinSpeedLimit = 300,

                OffsetTopBottomGeneration = 0.25F,

                PrintInternalContoursFirst = true,

                AvoidHoles = 10,

                AvoidHolesOffset = 0.4f,


                LinearAdvanceKFactor = 0,

                TempExtruder = 260,

                SupportTempExtruder = 0,

                TempBed = 80,

                TempChamber = 80,


                //FAN
                AutofanMinTime = 10.0f,

                AutofanMinTimeSpeed = 40,

                AutofanMaxTime = 60,

                AutofanMaxTimeSpeed = 0,

                AutofanFixedEnabled = false,

                AutofanFixedSpeed = 50,

                VD_FanSpeed = 30,

                VT_FanSpeed = 30,

                VB_FanSpeed = 30,

                FL_FanSpeed = 30,

                SG_SS_FanSpeed = 30,

                BR_FanSpeed = 70,

                Raft_FanSpeed = 0,


                SL_ContourFeed = 0.0328f,

                SL_ContourSpeed = 1500,

                SL_ContourOffset = 0.22f,


                ShrinkageCompensation = 0.22f,

                NozzleOffsetHole = 0.34f,


                VD_InfillFeed = 0.046f,

                VD_InfillSpeed = 2400,

                VD_InfillIncrement = 0.70f,

                VD_InfillOffset = 0.4f,

                VD_InfillRotate = 45f,

                VD_PrintContour = true,

                VD_ContourFeed = 0.0364f,

                VD_ContourSpeed = 1200,

                VD_ContourOffset = 0.4f,

                VD_Enlarge = 2f,


                VT_InfillFeed = 0.0177f,

                VT_InfillSpeed = 2000,

                VT_InfillIncrement = 0.3678f,

                VT_InfillOffset = 0.164f,

                VT_InfillRotate = 45f,

                VT_PrintContour = true,

                VT_ContourFeed = 0.0268f,

                VT_ContourSpeed = 2400,

                VT_ContourOffset = 0.30f,

                VT_Enlarge = 2.0f,

                VT_Quantity = 8,

                VT_SurfaceQuantity = 4,


                VTS_Feed = 0.0304f,

                VTS_MaxWallThickness = 2.23f,


                VB_InfillFeed = 0.0304f,

                VB_InfillSpeed = 1200,

                VB_InfillIncrement = 0.48f,

                VB_InfillOffset = 0.318f,

                VB_InfillRotate = 75f,

                VB_PrintContour = true,

                VB_ContourFeed = 0.0292f,

                VB_ContourSpeed = 1200,

                VB_ContourOffset = 0.25f,

                VB_Enlarge = 2f,

                VB_Quantity = 4,

                VB_SurfaceQuantity = 1,


                VS_Enable = true,

                VS_Feed = 0.0196f,

                VS_Speed = 1800,

                VS_Increment = 0.40f,

                VS_Offset = 0.18f,

                VS_MinSegmentLength = 0.2f,

                VS_MinSnakeLength = 0.6f,

                VS_MaxWallThickness = 3.13f,




                IV_ContourFeed = 0.0292f,

                IV_ContourSpeed = 1500,

                IV_ContourOffset = 0.50f,

                IV_InfillFeed = 0.0508f,

                IV_InfillSpeed = 3000,

                IV_InfillIncrement = 1f,

                IV_InfillOffset = 0.59f,

                IV_InfillRotate = 45f,

                IV_PrintSecondContour = true,

                IV_SecondContourFeed = 0.0292f,

                IV_SecondContourSpeed = 2400,

                IV_SecondContourOffset = 0.52f,


                EnableFirstLayer = true,

                FL_ContourFeed = 0.0340f,

                FL_ContourSpeed = 900,

                FL_InfillFeed = 0.0292f,

                FL_InfillSpeed = 1200,

                FL_InfillIncrement = 0.45f,

                FL_InfillOffset = 0f,

                FL_SecondLayerLower = 0.0375f,

                FL_SupportFeed = 0.0388f,

                FL_ModelSpace = 0.15f,


                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0238f,

                FLNR_ContourSpeed = 1500,

                FLNR_InfillFeed = 0.0234f,

                FLNR_InfillSpeed = 1800,

                FLNR_InfillIncrement = 0.57f,

                FLNR_InfillOffset = 0f,

                FLNR_SupportFeed = 0.0233f,



                SB_Feed = 0.0196f,

                SB_Speed = 2400,

                SB_InfillIncrement = 3,

                SB_InfillOffset = 0.5f,

                SB_InfillRotate = 165,

                SB_PyramidArea = 12,

                SB_PyramidAngle = 60,

                SB_HorizontalSpace = 0.8f,

                SB_VerticalSpaceTop = 1,

                SB_VerticalSpaceBottom = 0,

                SB_DefaultAngle = 30,


                SG_InfillFeed = 0.046f,

                SG_InfillSpeed = 1500,

                SG_InfillIncrement = 0.96f,

                SG_InfillOffset = 0.2f,

                SG_InfillRotate = 75f,

                SG_EatSupportBase = 0.2f,

                SG_Quantity = 1,


                SS_InfillFeed = 0.0268f,

                SS_InfillSpeed = 2100,

                SS_InfillIncrement = 0.48f,

                SS_InfillOffset = 0.24f,

                SS_InfillRotate = 30f,

                SS_PrintContour = true,

                SS_ContourFeed = 0.0268f,

                SS_ContourSpeed = 2100,

                SS_ContourOffset = 0.2f,

                SS_Enlarge = 2f,

                SS_Flood = 2f,

                SS_Quantity = 4,

                SS_EatSupportBase = 0.2f,

                SS_EatSupportGrid = 0.2f,

                SS_AntiWarpingRing_Enable = false,


                SBT_InfillRotate = 45f,



                EnableBridge = true,

                BR_MaxLength = 20f,

                BR_InfillFeed = 0.0651f,

                BR_InfillSpeed = 1500,

                BR_InfillIncrement = 1.12f,

                BR_Offset = 0.56f,

                BR_Enlarge = 0.896f,



                EnableRaft = true,

                RaftBaseDoubleContour = true,

                RB_Feed = 0.30f,

                RB_Speed = 600,

                RB_Increment = 4f,

                RB_Offsets = 1.3f,

                RB_InfillRotate = 0f,

                RB_RG_Enlarge = 9f,

                RB_Height = 0.35f,

                RB_CleaningLineLength = 60f,

                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.070f,

                R2_Speed = 2000,

                R2_Quantity = 1,

                RG_Feed = 0.05f,

                RG_Speed = 3000,

                RG_Increment = 1f,

                RG_InfillRotate = 90f,

                RG_Quantity = 2,

                RS_Feed = 0.030f,

                RS_Speed = 3000,

                RS_Increment = 0.4f,

                RS_InfillRotate = 10f,

                RS_Enlarge = 5f,

                RS_Quantity = 3,


                BRM_Feed = 0.050f,

                BRM_Speed = 2000,

                BRM_Increment = 0.6f,

                BRM_Offset = 0.25f,

                BRM_Quantity = 3,






                //RAPID PARAMETERS
                R_IdleMoveSpeed = 7200,

                R_MinLength = 2.0F,

                R_ForceRetractionOnLayerChange = true,

                R_Back = 1.0F,

                R_BackSpeed = 4400,

                R_Forward = 1.020F,

                R_ForwardSpeed = 4400,

                R_BackSupport = 0.000f,

                R_BackSupportSpeed = 0,

                R_ForwardSupport = 0.000f,

                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 1.02f,

                R_ForwardSupportWasteTower = 0.000F,

                R_LongJump = 0f,

                R_LongJumpAdd = 0f,

                R_ForwardIdle = 0f,

                R_LiftZEnable = true,

                R_LiftZMinLength = 2f,

                R_LiftZHeight = 0.2f,

                R_JumpLiftZ = 0.00f,




                //All
                SeamZigZag = 0.25f,

                InfillLineStart = false,

                ContourEntranceAngle = -65f,

                ContourEntranceLength = 0.40f,

                ContourEntranceFeed = 0.0131f,

                ContourExitAngle = -125,

                ContourExitLength = 0.40f,

                ContourExitFeed = 0.0131f,






                CutInfill = 0,

                CutContour = 0.0320f * 10.0f,

                CutContourStart = 0.0320f * 10.0f / 2,

                CutContourSecond = 0,

                CutContourSecondStart = 0,

                CutContourSupport = 0.0320f * 10.0f / 2.0F,

                CutContourSupportStart = 0.0320f * 10.0f / 2.0F,

                //EXTRUDER SWITCH
                ES_SwitchExtruder = false,

                ES_ExtruderNrModel = 0,


                ES_ExtruderNrSupport = 0,

                ES_ExtruderNrRaftSurface = 0,

                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 20.0F,

                ES_RetractionBeforeChangeToModelSpeed = 480,

                ES_PurgeAfterChangeToModel = 21.02F,

                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 20.0F,

                ES_RetractionBeforeChangeToSupportSpeed = 480,

                ES_PurgeAfterChangeToSupport = 20.0F,

                ES_PurgeAfterChangeToSupportSpeed = 480,

                ES_SleepTimeBeforeBrushing = 0,

                ES_BrushingTimes = 0,

                ES_WasteTowerEnable = false,

                ES_CoolingTower = false,

                ES_WasteTowerSizeX = 14f,

                ES_WasteTowerSizeY = 14f,

                ES_WasteTowerCenterX = 9f,

                ES_WasteTowerCenterY = 142f,

                ES_WasteTowerOffset = 0.75f,

                ES_WasteTowerSpeedModel = 2000,

                ES_WasteTowerSpeedSupport = 2000,


                ES_WasteTowerFeedModel = 0.0448f,

                ES_WasteTowerFeedSupport = 0.0448f,

                ES_SupportOffsetZ = 0,

                SliceThickness = (float)0.15,

                NozzleDiameter = (float)0.4
            };
        }

        /// <summary>
        /// Returns the preset with SliceThickness 0.20, against 0.15 in the other two methods, and
        /// NozzleDiameter 0.4. Most feed values are larger than in the 0.15 presets. For example,
        /// VT_InfillFeed is 0.0257 instead of 0.0177, and ContourEntranceFeed and ContourExitFeed
        /// are 0.0162 instead of 0.0131. LayerMinTimeInfillSlow drops to 8,
        /// PolygonMinTimeContourSlow rises to 3, VT_Quantity falls to 7 and SS_Quantity to 3.
        /// Temperatures, fan speeds other than AutofanFixedSpeed, and the raft, brim and
        /// waste-tower geometry values are the same as in the other presets.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateThickLayerProfile6()
        {
            // The same relations hold as in the 0.15 presets, using this preset's numbers.
            // R_Forward is 1, so R_ForwardWasteTower is 1 and ES_PurgeAfterChangeToModel is 20 + 1
            // = 21. BR_InfillIncrement is 0.64, giving BR_Offset 0.32 (half) and BR_Enlarge 0.512
            // (0.64 × 0.8), and BR_InfillSpeed rises to 2400. SS_InfillOffset 0.26 is half of
            // SS_InfillIncrement 0.52. The Cut values keep the 0.32 and 0.16 results of the 0.0320
            // × 10 expressions, because those expressions are the same in all three methods.
            // ES_WasteTowerFeedModel and ES_WasteTowerFeedSupport both rise to 0.0524.
            return new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,

                InfillMinimalSnakeLength = 0.2f,

                //SIMPLIFY
                SimplifyPolygonModel = 0.00625f,

                SimplifyPolygonSupport = 0.0625f,

                //CONTOUR
                LayerMinTimeInfillSlow = 8,


                PolygonMinTimeContourSlow = 3F,

                PolygonContourSlowRatio = 0.75f,

                MinSpeedLimit = 300,

                OffsetTopBottomGeneration = 0.25F,

                PrintInternalContoursFirst = true,

                AvoidHoles = 10,

                AvoidHolesOffset = 0.4f,


                LinearAdvanceKFactor = 0,

                TempExtruder = 260,

                SupportTempExtruder = 0,

                TempBed = 80,

                TempChamber = 80,


                //FAN
                AutofanMinTime = 10.0f,

                AutofanMinTimeSpeed = 40,

                AutofanMaxTime = 60,

                AutofanMaxTimeSpeed = 0,

                AutofanFixedEnabled = false,

                AutofanFixedSpeed = 70,

                VD_FanSpeed = 30,

                VT_FanSpeed = 30,

                VB_FanSpeed = 30,

                FL_FanSpeed = 30,

                SG_SS_FanSpeed = 30,

                BR_FanSpeed = 70,

                Raft_FanSpeed = 0,


                SL_ContourFeed = 0.0404f,

                SL_ContourSpeed = 1500,

                SL_ContourOffset = 0.22f,


                ShrinkageCompensation = 0.22f,

                NozzleOffsetHole = 0.30f,


                VD_InfillFeed = 0.0467f,

                VD_InfillSpeed = 2400,

                VD_InfillIncrement = 0.70f,

                VD_InfillOffset = 0.32f,

                VD_InfillRotate = 45f,

                VD_PrintContour = true,

                VD_ContourFeed = 0.0404f,

                VD_ContourSpeed = 1200,

                VD_ContourOffset = 0.35f,

                VD_Enlarge = 2f,


                VT_InfillFeed = 0.0257f,

                VT_InfillSpeed = 2000,

                VT_InfillIncrement = 0.3571f,

                VT_InfillOffset = 0.186f,

                VT_InfillRotate = 45f,

                VT_PrintContour = true,

                VT_ContourFeed = 0.0435f,

                VT_ContourSpeed = 2400,

                VT_ContourOffset = 0.325f,

                VT_Enlarge = 2.0f,

                VT_Quantity = 7,

                VT_SurfaceQuantity = 4,


                VTS_Feed = 0.0359f,

                VTS_MaxWallThickness = 2.23f,


                VB_InfillFeed = 0.0482f,

                VB_InfillSpeed = 1200,

                VB_InfillIncrement = 0.58f,

                VB_InfillOffset = 0.384f,

                VB_InfillRotate = 75f,

                VB_PrintContour = true,

                VB_ContourFeed = 0.0451f,

                VB_ContourSpeed = 1200,

                VB_ContourOffset = 0.248f,

                VB_Enlarge = 2f,

                VB_Quantity = 4,

                VB_SurfaceQuantity = 1,


                VS_Enable = true,

                VS_Feed = 0.0248f,

                VS_Speed = 1800,

                VS_Increment = 0.40f,

                VS_Offset = 0.18f,

                VS_MinSegmentLength = 0.2f,

                VS_MinSnakeLength = 0.6f,

                VS_MaxWallThickness = 3.13f,




                IV_ContourFeed = 0.0357f,

                IV_ContourSpeed = 1500,

                IV_ContourOffset = 0.39f,

                IV_InfillFeed = 0.0654f,

                IV_InfillSpeed = 3000,

                IV_InfillIncrement = 1f,

                IV_InfillOffset = 0.58f,

                IV_InfillRotate = 45f,

                IV_PrintSecondContour = true,

                IV_SecondContourFeed = 0.0357f,

                IV_SecondContourSpeed = 2400,

                IV_SecondContourOffset = 0.5f,

                EnableFirstLayer = true,

                FL_ContourFeed = 0.0435f,

                FL_ContourSpeed = 900,

                FL_InfillFeed = 0.0357f,

                FL_InfillSpeed = 1200,

                FL_InfillIncrement = 0.48f,

                FL_InfillOffset = 0f,

                FL_SecondLayerLower = 0.05f,

                FL_SupportFeed = 0.0467f,

                FL_ModelSpace = 0.18f,



                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0304f,

                FLNR_ContourSpeed = 1500,

                FLNR_InfillFeed = 0.0286f,

                FLNR_InfillSpeed = 1800,

                FLNR_InfillIncrement = 0.52f,

                FLNR_InfillOffset = 0f,

                FLNR_SupportFeed = 0.028f,

                SB_Feed = 0.0248f,

                SB_Speed = 2400,

                SB_InfillIncrement = 3.5f,

                SB_InfillOffset = 0.5f,

                SB_InfillRotate = 165,

                SB_PyramidArea = 12,

                SB_PyramidAngle = 60,

                SB_HorizontalSpace = 0.8f,

                SB_VerticalSpaceTop = 1,

                SB_VerticalSpaceBottom = 0,

                SB_DefaultAngle = 30,


                SG_InfillFeed = 0.0435f,

                SG_InfillSpeed = 1500,

                SG_InfillIncrement = 0.72f,

                SG_InfillOffset = 0.2f,

                SG_InfillRotate = 75f,

                SG_EatSupportBase = 0.2f,

                SG_Quantity = 1,


                SS_InfillFeed = 0.0373f,

                SS_InfillSpeed = 2100,

                SS_InfillIncrement = 0.52f,

                SS_InfillOffset = 0.26f,

                SS_InfillRotate = 30f,

                SS_PrintContour = true,

                SS_ContourFeed = 0.0373f,

                SS_ContourSpeed = 2100,

                SS_ContourOffset = 0.2f,

                SS_Enlarge = 2f,

                SS_Flood = 2f,

                SS_Quantity = 3,

                SS_EatSupportBase = 0.2f,

                SS_EatSupportGrid = 0.2f,

                SS_AntiWarpingRing_Enable = false,


                SBT_InfillRotate = 45f,



                EnableBridge = true,

                BR_MaxLength = 20f,

                BR_InfillFeed = 0.0467f,

                BR_InfillSpeed = 2400,

                BR_InfillIncrement = 0.64f,

                BR_Offset = 0.32f,

                BR_Enlarge = 0.512f,

                EnableRaft = true,

                RaftBaseDoubleContour = true,

                RB_Feed = 0.30f,

                RB_Speed = 600,

                RB_Increment = 4f,

                RB_Offsets = 1.3f,

                RB_InfillRotate = 0f,

                RB_RG_Enlarge = 9f,

                RB_Height = 0.35f,

                RB_CleaningLineLength = 60f,

                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.070f,

                R2_Speed = 2000,

                R2_Quantity = 1,

                RG_Feed = 0.05f,

                RG_Speed = 3000,

                RG_Increment = 1f,

                RG_InfillRotate = 90f,

                RG_Quantity = 2,

                RS_Feed = 0.030f,

                RS_Speed = 3000,

                RS_Increment = 0.4f,

                RS_InfillRotate = 10f,

                RS_Enlarge = 5f,

                RS_Quantity = 3,


                BRM_Feed = 0.050f,

                BRM_Speed = 2000,

                BRM_Increment = 0.6f,

                BRM_Offset = 0.25f,

                BRM_Quantity = 3,






                //RAPID PARAMETERS
                R_IdleMoveSpeed = 7200,

                R_MinLength = 2.0F,

                R_ForceRetractionOnLayerChange = true,

                R_Back = 1.0F,

                R_BackSpeed = 4400,

                R_Forward = 1F,

                R_ForwardSpeed = 4400,

                R_BackSupport = 0.000f,

                R_BackSupportSpeed = 0,

                R_ForwardSupport = 0.000f,

                R_ForwardSupportSpeed = 0,

                R_ForwardWasteTower = 1f,

                R_ForwardSupportWasteTower = 0.000F,

                R_LongJump = 0f,

                R_LongJumpAdd = 0f,

                R_ForwardIdle = 0f,

                R_LiftZEnable = true,

                R_LiftZMinLength = 2f,

                R_LiftZHeight = 0.2f,

                R_JumpLiftZ = 0.00f,



                //All
                SeamZigZag = 0.25f,

                InfillLineStart = false,

                ContourEntranceAngle = -65f,

                ContourEntranceLength = 0.40f,

                ContourEntranceFeed = 0.0162F,

                ContourExitAngle = -125,

                ContourExitLength = 0.40f,

                ContourExitFeed = 0.0162F,






                CutInfill = 0,

                CutContour = 0.0320f * 10.0f,

                CutContourStart = 0.0320f * 10.0f / 2,

                CutContourSecond = 0,

                CutContourSecondStart = 0,

                CutContourSupport = 0.0320f * 10.0f / 2.0F,

                CutContourSupportStart = 0.0320f * 10.0f / 2.0F,

                //EXTRUDER SWITCH
                ES_SwitchExtruder = false,

                ES_ExtruderNrModel = 0,


                ES_ExtruderNrSupport = 0,

                ES_ExtruderNrRaftSurface = 0,

                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 20.0F,

                ES_RetractionBeforeChangeToModelSpeed = 480,

                ES_PurgeAfterChangeToModel = 21F,

                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 20.0F,

                ES_RetractionBeforeChangeToSupportSpeed = 480,

                ES_PurgeAfterChangeToSupport = 20.0F,

                ES_PurgeAfterChangeToSupportSpeed = 480,

                ES_SleepTimeBeforeBrushing = 0,

                ES_BrushingTimes = 0,

                ES_WasteTowerEnable = false,

                ES_CoolingTower = false,

                ES_WasteTowerSizeX = 14f,

                ES_WasteTowerSizeY = 14f,

                ES_WasteTowerCenterX = 9f,

                ES_WasteTowerCenterY = 142f,

                ES_WasteTowerOffset = 0.75f,

                ES_WasteTowerSpeedModel = 2000,

                ES_WasteTowerSpeedSupport = 2000,


                ES_WasteTowerFeedModel = 0.0524F,

                ES_WasteTowerFeedSupport = 0.0524F,

                ES_SupportOffsetZ = 0,

                SliceThickness = (float)0.20,

                NozzleDiameter = (float)0.4
            };
        }
    }
}
