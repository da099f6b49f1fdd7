/*
 * Builds three ready-made print settings objects, each by filling a new
 * Melvidor.Configuration.Configuration from literal values in one object initializer and returning
 * it. The factories share no state and need no call order: nothing is read from input, files or
 * fields, so each call returns a fresh object with identical contents. CreateAlternateProfile9
 * matches CreateStandardProfile21 in every listed setting except IV_ContourOffset.
 * CreateDraftProfile5 uses a thicker SliceThickness with larger feeds and several changed timings
 * and counts. Any property not named in an initializer keeps whatever default the Configuration
 * type gives it.
 */
namespace PrintProfiles
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns the profile with SliceThickness 0.15 and NozzleDiameter 0.4 that the other two
        /// factories are easiest to compare against. Every value is a literal, so the result never
        /// depends on runtime state. A caller that changes a property of the returned object
        /// changes only that object; the next call builds a new one from the same literals. Several
        /// values here repeat others by hand rather than being computed. For example,
        /// R_ForwardWasteTower repeats R_Forward at 1.505, and BR_Enlarge 0.64 is 1.6 times
        /// BR_Offset 0.4. Editing one of such a pair leaves the other unchanged unless it is edited
        /// too.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardProfile21()
        {
            // ES_PurgeAfterChangeToModel is written as 21.505, which equals
            // ES_RetractionBeforeChangeToModel 20.0 plus R_Forward 1.505. The purge is not derived
            // from those two properties, so changing either leaves the purge at its old literal.
            // CutContourStart 0.16 is half of CutContour 0.32 here, again only as literals.
            // Temperatures, fan speeds, raft, support, retraction and extruder-switch values in
            // this block match CreateAlternateProfile9 exactly. Changing one of them here does not
            // change the alternate profile, which carries its own copy of each literal.
            return new Melvidor.Configuration.Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 15,
                PolygonMinTimeContourSlow = 2.5f,
                PolygonContourSlowRatio = 0.8f,
                MinSpeedLimit = 300,

                OffsetTopBottomGeneration = 0.25f,
                PrintInternalContoursFirst = true,
                AvoidHoles = 10.0f,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactor = 0.0f,
                TempExtruder = 207,
                SupportTempExtruder = 0,
                TempBed = 30,
                TempChamber = 30,


                AutofanMinTime = 10.0f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60.0f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100.0f,
                VD_FanSpeed = 100,
                VT_FanSpeed = 40,
                VB_FanSpeed = 100,

                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 40,

                SL_ContourFeed = 0.0289f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                NozzleOffsetHole = 0.28f,


                VD_InfillFeed = 0.0384f,
                VD_InfillSpeed = 2400,
                VD_InfillIncrement = 0.544f,
                VD_InfillOffset = 0.34f,
                VD_InfillRotate = 45,

                VD_PrintContour = true,
                VD_ContourFeed = 0.0336f,
                VD_ContourSpeed = 1800,
                VD_ContourOffset = 0.35f,
                VD_Enlarge = 2.0f,

                VT_InfillFeed = 0.0211f,
                VT_InfillSpeed = 2000,
                VT_InfillIncrement = 0.3678f,
                VT_InfillOffset = 0.194f,
                VT_InfillRotate = 45,

                VT_PrintContour = true,
                VT_ContourFeed = 0.0277f,
                VT_ContourSpeed = 2400,
                VT_ContourOffset = 0.25f,
                VT_Enlarge = 2.0f,

                VT_Quantity = 8,
                VT_SurfaceQuantity = 4,

                VTS_Feed = 0.0256f,
                VTS_MaxWallThickness = 2.23f,

                VB_InfillFeed = 0.0313f,
                VB_InfillSpeed = 900,
                VB_InfillIncrement = 0.46f,
                VB_InfillOffset = 0.3324f,
                VB_InfillRotate = 75,

                VB_PrintContour = true,
                VB_ContourFeed = 0.0306f,
                VB_ContourSpeed = 1200,
                VB_ContourOffset = 0.2192f,
                VB_Enlarge = 2.0f,

                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_Feed = 0.0171f,
                VS_Speed = 2400,
                VS_Increment = 0.4f,
                VS_Offset = 0.18f,
                VS_MinSegmentLength = 0.2f,
                VS_MinSnakeLength = 0.6f,
                VS_MaxWallThickness = 3.13f,



                IV_ContourFeed = 0.0289f,
                IV_ContourSpeed = 1500,
                IV_ContourOffset = 0.35f,

                IV_InfillFeed = 0.0502f,
                IV_InfillSpeed = 3000,
                IV_InfillIncrement = 1.0f,
                IV_InfillOffset = 0.59f,
                IV_InfillRotate = 45,

                IV_PrintSecondContour = true,
                IV_SecondContourFeed = 0.0289f,
                IV_SecondContourSpeed = 2400,
                IV_SecondContourOffset = 0.52f,



                EnableFirstLayer = true,

                FL_ContourFeed = 0.0325f,
                FL_ContourSpeed = 1500,

                FL_InfillFeed = 0.0289f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.44f,
                FL_InfillOffset = 0.0f,

                FL_SecondLayerLower = 0.0375f,
                FL_SupportFeed = 0.0313f,
                FL_ModelSpace = 0.15f,

                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0228f,
                FLNR_ContourSpeed = 1500,

                FLNR_InfillFeed = 0.0231f,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = 0.44f,
                FLNR_InfillOffset = 0.0f,

                FLNR_SupportFeed = 0.0188f,


                SB_Feed = 0.0206f,
                SB_Speed = 2400,
                SB_InfillIncrement = 2.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165,
                SB_PyramidArea = 12.0f,
                SB_PyramidAngle = 60.0f,
                SB_HorizontalSpace = 0.8f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30,

                SG_InfillFeed = 0.055f,
                SG_InfillSpeed = 2400,
                SG_InfillIncrement = 1.152f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,


                SS_InfillFeed = 0.0218f,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = 0.4f,
                SS_InfillOffset = 0.2f,
                SS_InfillRotate = 30,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0218f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.2f,

                SS_Enlarge = 2.0f,
                SS_Flood = 2.0f,

                SS_Quantity = 4,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,

                SBT_InfillRotate = 45,


                EnableBridge = true,
                BR_MaxLength = 15.0f,
                BR_InfillFeed = 0.0455f,
                BR_InfillSpeed = 1800,
                BR_InfillIncrement = 0.8f,
                BR_Offset = 0.4f,
                BR_Enlarge = 0.64f,

                EnableRaft = true,
                RaftBaseDoubleContour = true,


                RB_Feed = 0.3f,
                RB_Speed = 600,
                RB_Increment = 4.0f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9.0f,
                RB_Height = 0.5f,
                RB_CleaningLineLength = 60.0f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 2400,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 3000,
                RG_Increment = 1.0f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.03f,
                RS_Speed = 3000,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5.0f,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 2000,
                BRM_Increment = 0.6f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 7200,
                R_MinLength = 2.0f,

                R_ForceRetractionOnLayerChange = true,

                R_Back = 1.50f,
                R_BackSpeed = 2100,
                R_Forward = 1.505f,
                R_ForwardSpeed = 2100,
                R_BackSupport = 0.0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0.0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.505f,
                R_ForwardSupportWasteTower = 0.0f,
                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,
                R_ForwardIdle = 0.0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2.0f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0.0f,


                SeamZigZag = 0.25f,
                InfillLineStart = false,
                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.0116f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.0116f,




                CutInfill = 0,
                CutContour = 0.32f,
                CutContourStart = 0.16f,
                CutContourSecond = 0,
                CutContourSecondStart = 0,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,




                ES_SwitchExtruder = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 20.0f,
                ES_RetractionBeforeChangeToModelSpeed = 480,
                ES_PurgeAfterChangeToModel = 21.505f,
                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 20.0f,
                ES_RetractionBeforeChangeToSupportSpeed = 480,
                ES_PurgeAfterChangeToSupport = 20.0f,
                ES_PurgeAfterChangeToSupportSpeed = 480,
                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 0,

                ES_WasteTowerEnable = false,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 14.0f,
                ES_WasteTowerSizeY = 14.0f,
                ES_WasteTowerCenterX = 9.0f,
                ES_WasteTowerCenterY = 142.0f,
                ES_WasteTowerOffset = 0.75f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0409f,
                ES_WasteTowerFeedSupport = 0.0409f,
                ES_SupportOffsetZ = 0.0f,

                SliceThickness = 0.15f,
                NozzleDiameter = 0.4f
            };
        }

        /// <summary>
        /// Returns a profile that, setting by setting, repeats CreateStandardProfile21 except that
        /// IV_ContourOffset is 0.50 instead of 0.35. IV_InfillOffset 0.59 and
        /// IV_SecondContourOffset 0.52 stay as in the standard profile. SliceThickness stays 0.15,
        /// and the retraction, purge and cut values are equal as well. Because the two initializers
        /// are separate copies, a change meant for both profiles has to be made in both. Otherwise
        /// they drift apart in more than the one intended offset.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateProfile9()
        {
            // The IV_ContourOffset line is the only entry whose value differs from the standard
            // initializer. After this change the first IV contour offset 0.50 lies just under the
            // second contour offset 0.52, where the standard profile has 0.35 against 0.52.
            // ES_PurgeAfterChangeToModel 21.505 again equals the 20.0 retraction plus R_Forward
            // 1.505, kept in step by hand. The comparison with the standard profile holds only for
            // the properties listed. Anything left to the Configuration defaults is identical by
            // construction, since neither initializer sets it.
            return new Melvidor.Configuration.Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 15,
                PolygonMinTimeContourSlow = 2.5f,
                PolygonContourSlowRatio = 0.8f,
                MinSpeedLimit = 300,

                OffsetTopBottomGeneration = 0.25f,
                PrintInternalContoursFirst = true,
                AvoidHoles = 10.0f,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactor = 0.0f,
                TempExtruder = 207,
                SupportTempExtruder = 0,
                TempBed = 30,
                TempChamber = 30,


                AutofanMinTime = 10.0f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60.0f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100.0f,
                VD_FanSpeed = 100,
                VT_FanSpeed = 40,
                VB_FanSpeed = 100,

                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 40,

                SL_ContourFeed = 0.0289f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                NozzleOffsetHole = 0.28f,


                VD_InfillFeed = 0.0384f,
                VD_InfillSpeed = 2400,
                VD_InfillIncrement = 0.544f,
                VD_InfillOffset = 0.34f,
                VD_InfillRotate = 45,

                VD_PrintContour = true,
                VD_ContourFeed = 0.0336f,
                VD_ContourSpeed = 1800,
                VD_ContourOffset = 0.35f,
                VD_Enlarge = 2.0f,

                VT_InfillFeed = 0.0211f,
                VT_InfillSpeed = 2000,
                VT_InfillIncrement = 0.3678f,
                VT_InfillOffset = 0.194f,
                VT_InfillRotate = 45,

                VT_PrintContour = true,
                VT_ContourFeed = 0.0277f,
                VT_ContourSpeed = 2400,
                VT_ContourOffset = 0.25f,
                VT_Enlarge = 2.0f,

                VT_Quantity = 8,
                VT_SurfaceQuantity = 4,

                VTS_Feed = 0.0256f,
                VTS_MaxWallThickness = 2.23f,

                VB_InfillFeed = 0.0313f,
                VB_InfillSpeed = 900,
                VB_InfillIncrement = 0.46f,
                VB_InfillOffset = 0.3324f,
                VB_InfillRotate = 75,

                VB_PrintContour = true,
                VB_ContourFeed = 0.0306f,
                VB_ContourSpeed = 1200,
                VB_ContourOffset = 0.2192f,
                VB_Enlarge = 2.0f,

                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_Feed = 0.0171f,
                VS_Speed = 2400,
                VS_Increment = 0.4f,
                VS_Offset = 0.18f,
                VS_MinSegmentLength = 0.2f,
                VS_MinSnakeLength = 0.6f,
                VS_MaxWallThickness = 3.13f,



                IV_ContourFeed = 0.0289f,
                IV_ContourSpeed = 1500,
                IV_ContourOffset = 0.50f,

                IV_InfillFeed = 0.0502f,
                IV_InfillSpeed = 3000,
                IV_InfillIncrement = 1.0f,
                IV_InfillOffset = 0.59f,
                IV_InfillRotate = 45,

                IV_PrintSecondContour = true,
                IV_SecondContourFeed = 0.0289f,
                IV_SecondContourSpeed = 2400,
                IV_SecondContourOffset = 0.52f,



                EnableFirstLayer = true,

                FL_ContourFeed = 0.0325f,
                FL_ContourSpeed = 1500,

                FL_InfillFeed = 0.0289f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.44f,
                FL_InfillOffset = 0.0f,

                FL_SecondLayerLower = 0.0375f,
                FL_SupportFeed = 0.0313f,
                FL_ModelSpace = 0.15f,

                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0228f,
                FLNR_ContourSpeed = 1500,

                FLNR_InfillFeed = 0.0231f,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = 0.44f,
                FLNR_InfillOffset = 0.0f,

                FLNR_SupportFeed = 0.0188f,


                SB_Feed = 0.0206f,
                SB_Speed = 2400,
                SB_InfillIncrement = 2.5f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165,
                SB_PyramidArea = 12.0f,
                SB_PyramidAngle = 60.0f,
                SB_HorizontalSpace = 0.8f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30,

                SG_InfillFeed = 0.055f,
                SG_InfillSpeed = 2400,
                SG_InfillIncrement = 1.152f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,


                SS_InfillFeed = 0.0218f,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = 0.4f,
                SS_InfillOffset = 0.2f,
                SS_InfillRotate = 30,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0218f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.2f,

                SS_Enlarge = 2.0f,
                SS_Flood = 2.0f,

                SS_Quantity = 4,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,

                SBT_InfillRotate = 45,


                EnableBridge = true,
                BR_MaxLength = 15.0f,
                BR_InfillFeed = 0.0455f,
                BR_InfillSpeed = 1800,
                BR_InfillIncrement = 0.8f,
                BR_Offset = 0.4f,
                BR_Enlarge = 0.64f,

                EnableRaft = true,
                RaftBaseDoubleContour = true,


                RB_Feed = 0.3f,
                RB_Speed = 600,
                RB_Increment = 4.0f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9.0f,
                RB_Height = 0.5f,
                RB_CleaningLineLength = 60.0f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 2400,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 3000,
                RG_Increment = 1.0f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.03f,
                RS_Speed = 3000,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5.0f,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 2000,
                BRM_Increment = 0.6f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 7200,
                R_MinLength = 2.0f,

                R_ForceRetractionOnLayerChange = true,

                R_Back = 1.50f,
                R_BackSpeed = 2100,
                R_Forward = 1.505f,
                R_ForwardSpeed = 2100,
                R_BackSupport = 0.0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0.0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.505f,
                R_ForwardSupportWasteTower = 0.0f,
                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,
                R_ForwardIdle = 0.0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2.0f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0.0f,


                SeamZigZag = 0.25f,
                InfillLineStart = false,
                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.0116f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.0116f,




                CutInfill = 0,
                CutContour = 0.32f,
                CutContourStart = 0.16f,
                CutContourSecond = 0,
                CutContourSecondStart = 0,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,






                ES_SwitchExtruder = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 20.0f,
                ES_RetractionBeforeChangeToModelSpeed = 480,
                ES_PurgeAfterChangeToModel = 21.505f,
                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 20.0f,
                ES_RetractionBeforeChangeToSupportSpeed = 480,
                ES_PurgeAfterChangeToSupport = 20.0f,
                ES_PurgeAfterChangeToSupportSpeed = 480,
                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 0,

                ES_WasteTowerEnable = false,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 14.0f,
                ES_WasteTowerSizeY = 14.0f,
                ES_WasteTowerCenterX = 9.0f,
                ES_WasteTowerCenterY = 142.0f,
                ES_WasteTowerOffset = 0.75f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0409f,
                ES_WasteTowerFeedSupport = 0.0409f,
                ES_SupportOffsetZ = 0.0f,

                SliceThickness = 0.15f,
                NozzleDiameter = 0.4f
            };
        }

        /// <summary>
        /// Returns a profile with SliceThickness 0.2 instead of 0.15, paired with larger feed
        /// values for most paths. For example, VD_InfillFeed is 0.0477 against 0.0384,
        /// VT_InfillFeed 0.0263 against 0.0211, and ContourEntranceFeed and ContourExitFeed 0.0168
        /// against 0.0116. Slowdown settings change too: LayerMinTimeInfillSlow is 10 instead of
        /// 15, PolygonMinTimeContourSlow 3.0 instead of 2.5, and PolygonContourSlowRatio 1.2
        /// instead of 0.8. Layer counts also drop, with VT_Quantity 7 against 8 and SS_Quantity 3
        /// against 4. Raft, temperature and fan entries are unchanged from the standard profile.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDraftProfile5()
        {
            // R_Forward and R_ForwardWasteTower are both 1.51 here, and ES_PurgeAfterChangeToModel
            // is 21.51, which is the 20.0 retraction plus that 1.51. All three literals must
            // change together if the forward amount is tuned. Bridge settings keep the same ratio
            // as the standard profile: BR_Enlarge 0.512 is 1.6 times BR_Offset 0.32, while
            // BR_MaxLength rises to 20. CutContour is 0.16, equal to CutContourStart rather than
            // twice it. ES_WasteTowerFeedModel and ES_WasteTowerFeedSupport are both 0.0539, and
            // ES_WasteTowerEnable stays false as in the other two profiles.
            return new Melvidor.Configuration.Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,

                LayerMinTimeInfillSlow = 10,
                PolygonMinTimeContourSlow = 3.0f,
                PolygonContourSlowRatio = 1.2f,
                MinSpeedLimit = 300,

                OffsetTopBottomGeneration = 0.25f,
                PrintInternalContoursFirst = true,
                AvoidHoles = 10.0f,
                AvoidHolesOffset = 0.4f,

                LinearAdvanceKFactor = 0.0f,
                TempExtruder = 207,
                SupportTempExtruder = 0,
                TempBed = 30,
                TempChamber = 30,


                AutofanMinTime = 10.0f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60.0f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100.0f,
                VD_FanSpeed = 100,
                VT_FanSpeed = 40,
                VB_FanSpeed = 100,

                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 40,

                SL_ContourFeed = 0.0419f,
                SL_ContourSpeed = 1350,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                NozzleOffsetHole = 0.28f,


                VD_InfillFeed = 0.0477f,
                VD_InfillSpeed = 2400,
                VD_InfillIncrement = 0.512f,
                VD_InfillOffset = 0.32f,
                VD_InfillRotate = 45,

                VD_PrintContour = true,
                VD_ContourFeed = 0.0477f,
                VD_ContourSpeed = 1800,
                VD_ContourOffset = 0.35f,
                VD_Enlarge = 2.0f,

                VT_InfillFeed = 0.0263f,
                VT_InfillSpeed = 2100,
                VT_InfillIncrement = 0.3571f,
                VT_InfillOffset = 0.186f,
                VT_InfillRotate = 45,

                VT_PrintContour = true,
                VT_ContourFeed = 0.0413f,
                VT_ContourSpeed = 2400,
                VT_ContourOffset = 0.28f,
                VT_Enlarge = 2.0f,

                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,

                VTS_Feed = 0.0457f,
                VTS_MaxWallThickness = 2.23f,

                VB_InfillFeed = 0.0429f,
                VB_InfillSpeed = 1200,
                VB_InfillIncrement = 0.52f,
                VB_InfillOffset = 0.354f,
                VB_InfillRotate = 75,

                VB_PrintContour = true,
                VB_ContourFeed = 0.0445f,
                VB_ContourSpeed = 1200,
                VB_ContourOffset = 0.24f,
                VB_Enlarge = 2.0f,

                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_Feed = 0.0295f,
                VS_Speed = 2400,
                VS_Increment = 0.4f,
                VS_Offset = 0.18f,
                VS_MinSegmentLength = 0.2f,
                VS_MinSnakeLength = 0.6f,
                VS_MaxWallThickness = 3.13f,



                IV_ContourFeed = 0.0397f,
                IV_ContourSpeed = 1800,
                IV_ContourOffset = 0.40f,

                IV_InfillFeed = 0.0668f,
                IV_InfillSpeed = 3000,
                IV_InfillIncrement = 1.0f,
                IV_InfillOffset = 0.45f,
                IV_InfillRotate = 45,

                IV_PrintSecondContour = true,
                IV_SecondContourFeed = 0.0397f,
                IV_SecondContourSpeed = 2400,
                IV_SecondContourOffset = 0.405f,



                EnableFirstLayer = true,

                FL_ContourFeed = 0.0413f,
                FL_ContourSpeed = 1500,

                FL_InfillFeed = 0.0359f,
                FL_InfillSpeed = 1800,
                FL_InfillIncrement = 0.46f,
                FL_InfillOffset = 0.0f,

                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.0413f,
                FL_ModelSpace = 0.15f,

                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0289f,
                FLNR_ContourSpeed = 1500,

                FLNR_InfillFeed = 0.0287f,
                FLNR_InfillSpeed = 1800,
                FLNR_InfillIncrement = 0.46f,
                FLNR_InfillOffset = 0.0f,

                FLNR_SupportFeed = 0.0248f,


                SB_Feed = 0.0285f,
                SB_Speed = 2400,
                SB_InfillIncrement = 3.0f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165,
                SB_PyramidArea = 12.0f,
                SB_PyramidAngle = 60.0f,
                SB_HorizontalSpace = 0.8f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30,

                SG_InfillFeed = 0.0477f,
                SG_InfillSpeed = 3600,
                SG_InfillIncrement = 0.768f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75,
                SG_EatSupportBase = 0.2f,
                SG_Quantity = 1,


                SS_InfillFeed = 0.0333f,
                SS_InfillSpeed = 2400,
                SS_InfillIncrement = 0.46f,
                SS_InfillOffset = 0.23f,
                SS_InfillRotate = 30,

                SS_PrintContour = true,
                SS_ContourFeed = 0.0333f,
                SS_ContourSpeed = 2400,
                SS_ContourOffset = 0.2f,

                SS_Enlarge = 2.0f,
                SS_Flood = 2.0f,

                SS_Quantity = 3,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,

                SBT_InfillRotate = 45,


                EnableBridge = true,
                BR_MaxLength = 20.0f,
                BR_InfillFeed = 0.0477f,
                BR_InfillSpeed = 1800,
                BR_InfillIncrement = 0.8f,
                BR_Offset = 0.32f,
                BR_Enlarge = 0.512f,

                EnableRaft = true,
                RaftBaseDoubleContour = true,


                RB_Feed = 0.3f,
                RB_Speed = 600,
                RB_Increment = 4.0f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0,
                RB_RG_Enlarge = 9.0f,
                RB_Height = 0.5f,
                RB_CleaningLineLength = 60.0f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,
                R2_Speed = 2400,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 3000,
                RG_Increment = 1.0f,
                RG_InfillRotate = 90,
                RG_Quantity = 2,

                RS_Feed = 0.03f,
                RS_Speed = 3000,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10,
                RS_Enlarge = 5.0f,
                RS_Quantity = 3,

                BRM_Feed = 0.05f,
                BRM_Speed = 2000,
                BRM_Increment = 0.6f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 7200,
                R_MinLength = 2.0f,

                R_ForceRetractionOnLayerChange = true,

                R_Back = 1.50f,
                R_BackSpeed = 2100,
                R_Forward = 1.51f,
                R_ForwardSpeed = 2100,
                R_BackSupport = 0.0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0.0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.51f,
                R_ForwardSupportWasteTower = 0.0f,
                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,
                R_ForwardIdle = 0.0f,

                R_LiftZEnable = true,
                R_LiftZMinLength = 2.0f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0.0f,


                SeamZigZag = 0.25f,
                InfillLineStart = false,
                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.0168f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.0168f,




                CutInfill = 0,
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0,
                CutContourSecondStart = 0,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,




                ES_SwitchExtruder = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,

                ES_RetractionBeforeChangeToModel = 20.0f,
                ES_RetractionBeforeChangeToModelSpeed = 480,
                ES_PurgeAfterChangeToModel = 21.51f,
                ES_PurgeAfterChangeToModelSpeed = 480,

                ES_RetractionBeforeChangeToSupport = 20.0f,
                ES_RetractionBeforeChangeToSupportSpeed = 480,
                ES_PurgeAfterChangeToSupport = 20.0f,
                ES_PurgeAfterChangeToSupportSpeed = 480,
                ES_SleepTimeBeforeBrushing = 0,
                ES_BrushingTimes = 0,

                ES_WasteTowerEnable = false,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 14.0f,
                ES_WasteTowerSizeY = 14.0f,
                ES_WasteTowerCenterX = 9.0f,
                ES_WasteTowerCenterY = 142.0f,
                ES_WasteTowerOffset = 0.75f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0539f,
                ES_WasteTowerFeedSupport = 0.0539f,
                ES_SupportOffsetZ = 0.0f,

                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f
            };
        }
    }
}
