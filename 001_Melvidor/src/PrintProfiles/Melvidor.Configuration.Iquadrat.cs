namespace PrintProfiles
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Fine profile for a 0.4 mm nozzle at SliceThickness 0.2. FL_SecondLayerLower is a quarter
        /// of the layer height here, 0.05 of 0.2, the same ratio the standard profiles use with
        /// 0.075 of 0.3. If the layer height changes, that ratio holds only if FL_SecondLayerLower
        /// is scaled with it.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateProfile13()
        {
            // ES_PurgeAfterChangeToModel is 21.51, which is ES_RetractionBeforeChangeToModel (20)
            // plus R_Forward (1.51). R_ForwardWasteTower repeats the same 1.51. Changing R_Forward
            // here without updating those two breaks that sum. The support side follows the same
            // rule: ES_PurgeAfterChangeToSupport is 20 because R_ForwardSupport is 0, so 20 + 0 =
            // 20.
            return new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,//  mm
                InfillMinimalSnakeLength = 0.2f,//  mm
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,
                LayerMinTimeInfillSlow = 10,    //  s
                PolygonMinTimeContourSlow = 3,
                PolygonContourSlowRatio = 1.2f,
                MinSpeedLimit = 300,    //  mm/s
                OffsetTopBottomGeneration = 0.25f, //  mm 
                PrintInternalContoursFirst = true, // контуры внутренние первыми или самыми последними

                AvoidHoles = 10.0f,    //  mm
                AvoidHolesOffset = 0.4f,    //  mm

                LinearAdvanceKFactor = 0, // k factor for Linear Advance in Marlin https://github.com/MarlinFirmware/Marlin/blob/c2ff7f4be8199a84e33726a2d16de031a02415e0/Marlin/src/feature/lin_advance.h

                TempExtruder = 207,
                SupportTempExtruder = 0, // 0 - same as TempExtruder
                TempBed = 30,
                TempChamber = 30,
                
                AutofanMinTime = 10, //  s
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60, //  s
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100,

                VD_FanSpeed = 100, //  %
                VT_FanSpeed = 40, //  %
                VB_FanSpeed = 100, //  %
                FL_FanSpeed = 100, //  %
                SG_SS_FanSpeed = 100, //  %
                BR_FanSpeed = 100, //  %
                Raft_FanSpeed = 40, //  %

                SL_ContourFeed = 0.0419f,
                SL_ContourSpeed = 1350,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                NozzleOffsetHole = 0.28f, // компенсация выдавливания для дыр устранения потеков

                VD_InfillFeed = 0.0477f,    //  mm
                VD_InfillSpeed = 2400,  //  mm/s
                VD_InfillIncrement = 0.512f, //  mm
                VD_InfillOffset = 0.32f, //  mm
                VD_InfillRotate = 45, //  deg
                VD_PrintContour = true,
                VD_ContourFeed = 0.0477f,    //  mm
                VD_ContourSpeed = 1800, //  mm/s
                VD_ContourOffset = 0.35f,    //  mm
                VD_Enlarge = 2.0f, // на какой процент модели флотировать перед генерацией оболочки

                VT_InfillFeed = 0.0263f,    //  mm
                VT_InfillSpeed = 2100,  //  mm/s
                VT_InfillIncrement = 0.3571f, //  mm
                VT_InfillOffset = 0.186f,    //  mm
                VT_InfillRotate = 45, //  deg
                VT_PrintContour = true,
                VT_ContourFeed = 0.0413f,    //  mm
                VT_ContourSpeed = 2400, //  mm/s
                VT_ContourOffset = 0.28f,    //  mm
                VT_Enlarge = 2.0f, // на какой процент модели флотировать перед генерацией оболочки
                VT_Quantity = 7,
                VT_SurfaceQuantity = 4,
                VTS_Feed = 0.0457f,
                VTS_MaxWallThickness = 2.23f,

                VB_InfillFeed = 0.0429f,    //  mm
                VB_InfillSpeed = 1200,  //  mm/s
                VB_InfillIncrement = 0.520f, //  mm
                VB_InfillOffset = 0.354f,    //  mm
                VB_InfillRotate = 75, //  deg
                VB_PrintContour = true,
                VB_ContourFeed = 0.0445f,    //  mm
                VB_ContourSpeed = 1200, //  mm/s
                VB_ContourOffset = 0.24f, //  mm
                VB_Enlarge = 2.0f, // на какой процент модели флотировать перед генерацией оболочки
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

                IV_ContourFeed = 0.0397f,    //  mm
                IV_ContourSpeed = 1800, //  mm/s
                IV_ContourOffset = 0.5f,    //  mm
                IV_InfillFeed = 0.0668f,     //  mm
                IV_InfillSpeed = 3000,  //  mm/s
                IV_InfillIncrement = 1f, //  mm
                IV_InfillOffset = 0.45f, //  mm
                IV_InfillRotate = 45, //  deg
                IV_PrintSecondContour = true,
                IV_SecondContourFeed = 0.0397f,    //  mm
                IV_SecondContourSpeed = 2400, //  mm/s
                IV_SecondContourOffset = 0.405f, //  mm

                EnableFirstLayer = true,
                FL_ContourFeed = 0.0413f,    //  mm
                FL_ContourSpeed = 1500,  //  mm/s
                FL_InfillFeed = 0.0359f,    //  mm
                FL_InfillSpeed = 1800,  //  mm/s
                FL_InfillIncrement = 0.46f, //  mm
                FL_InfillOffset = 0,    //  mm
                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.0413f,
                FL_ModelSpace = 0.15f,  //  mm

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0289f,    //  mm
                FLNR_ContourSpeed = 1500,  //  mm/s
                FLNR_InfillFeed = 0.0287f,    //  mm
                FLNR_InfillSpeed = 1800,  //  mm/s
                FLNR_InfillIncrement = 0.46f, //  mm
                FLNR_InfillOffset = 0,    //  mm
                FLNR_SupportFeed = 0.0248f,   //  mm

                SB_Feed = 0.0285f,    //  mm
                SB_Speed = 2400,  //  mm/s
                SB_InfillIncrement = 3, //  mm
                SB_InfillOffset = 0.5f,    //  mm
                SB_InfillRotate = 165, //  deg
                SB_PyramidArea = 12, //  mm
                SB_PyramidAngle = 60, //  deg
                SB_HorizontalSpace = 0.8f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30,

                SG_InfillFeed = 0.0477f,    //  mm
                SG_InfillSpeed = 3600,  //  mm/s
                SG_InfillIncrement = 0.768f, //  mm
                SG_InfillOffset = 0.2f, //  mm
                SG_InfillRotate = 75, //  deg
                SG_EatSupportBase = 0.2f,    //  mm
                SG_Quantity = 1,

                SS_InfillFeed = 0.0333f,    //  mm
                SS_InfillSpeed = 2400,  //  mm/s
                SS_InfillIncrement = 0.46f, //  mm
                SS_InfillOffset = 0.23f,    //  mm
                SS_InfillRotate = 30, //  deg
                SS_PrintContour = true,
                SS_ContourFeed = 0.0333f,    //  mm
                SS_ContourSpeed = 2400, //  mm/s
                SS_ContourOffset = 0.2f,    //  mm
                SS_Enlarge = 2.0f, // на какой процент модели флотировать перед генерацией поддержки
                SS_Flood = 2.0f, // на какой процент модели флотировать перед удалением underhung
                SS_Quantity = 3,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,
                SBT_InfillRotate = 45, //  deg

                EnableBridge = true,
                BR_MaxLength = 20.0f,
                BR_InfillFeed = 0.0477f,    //  mm
                BR_InfillSpeed = 1800,  //  mm/s
                BR_InfillIncrement = 0.8f,  //  mm
                BR_Offset = 0.32f,          //  mm
                BR_Enlarge = 0.512f,        //  mm

                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,        //  mm
                RB_Speed = 600,      //  mm/s
                RB_Increment = 4.0f,    //  mm
                RB_Offsets = 1.3f,     //  mm
                RB_InfillRotate = 0, //  deg
                RB_RG_Enlarge = 9.0f,  //  mm
                RB_Height = 0.5f,      //  mm
                RB_CleaningLineLength = 60,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,        //  mm
                R2_Speed = 2400,      //  mm/s
                R2_Quantity = 1,

                RG_Feed = 0.05f,        //  mm
                RG_Speed = 3000,      //  mm/s
                RG_Increment = 1.0f,    //  mm
                RG_InfillRotate = 90, //  deg
                RG_Quantity = 2,

                RS_Feed = 0.03f,        //  mm
                RS_Speed = 3000,      //  mm/s
                RS_Increment = 0.4f,    //  mm
                RS_InfillRotate = 10, //  deg
                RS_Enlarge = 5.0f,  //  mm
                RS_Quantity = 3,

                BRM_Feed = 0.05f,        //  mm
                BRM_Speed = 2000,      //  mm/s
                BRM_Increment = 0.6f,    //  mm
                BRM_Offset = 0.25f,     //  mm
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 7200,

                R_MinLength = 2f, // mm
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1.5f, // mm
                R_BackSpeed = 2100, // mm/minute
                R_Forward = 1.51f,
                R_ForwardSpeed = 2100, // mm/minute
                R_BackSupport = 0, // mm
                R_BackSupportSpeed = 0, // mm/minute
                R_ForwardSupport = 0, // mm
                R_ForwardSupportSpeed = 0, // mm/minute
                R_ForwardWasteTower = 1.51f,
                R_ForwardSupportWasteTower = 0, // mm
                R_LongJump = 0, // mm
                R_LongJumpAdd = 0, // mm
                R_ForwardIdle = 0, // mm
                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f, // mm
                R_JumpLiftZ = 0, // mm

                SeamZigZag = 0.25f,

                InfillLineStart = false,

                ContourEntranceAngle = -65.0f, //  deg negative CCW, positive CW
                ContourEntranceLength = 0.4f,  //  mm
                ContourEntranceFeed = 0.0168f,
                ContourExitAngle = -125.0f, //  deg negative CCW, positive CW
                ContourExitLength = 0.4f,   //  mm
                ContourExitFeed = 0.0168f,

                CutInfill = 0,    //  mm
                CutContour = 0.16f, //  mm
                CutContourStart = 0.16f,
                CutContourSecond = 0,    //  mm
                CutContourSecondStart = 0,    //  mm
                CutContourSupport = 0.16f,  //  mm
                CutContourSupportStart = 0.16f,

                // MultiExtrusion
                ES_SwitchExtruder = false,
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_RetractionBeforeChangeToModel = 20, // mm
                ES_RetractionBeforeChangeToModelSpeed = 480, // mm per minute
                ES_PurgeAfterChangeToModel = 21.51f, // mm
                ES_PurgeAfterChangeToModelSpeed = 480, // mm per minute
                ES_RetractionBeforeChangeToSupport = 20, // mm
                ES_RetractionBeforeChangeToSupportSpeed = 480, // mm per minute
                ES_PurgeAfterChangeToSupport = 20, // mm
                ES_PurgeAfterChangeToSupportSpeed = 480, // mm per minute

                ES_SleepTimeBeforeBrushing = 0, // s
                ES_BrushingTimes = 0, // amount of wiping movements to Waste Tower

                ES_WasteTowerEnable = false,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 14, // mm
                ES_WasteTowerSizeY = 14, // mm
                ES_WasteTowerCenterX = 9, // mm
                ES_WasteTowerCenterY = 142, // mm
                ES_WasteTowerOffset = 0.75f, // mm
                ES_WasteTowerSpeedModel = 2000, // mm per minute
                ES_WasteTowerSpeedSupport = 2000, // mm per minute
                ES_WasteTowerFeedModel = 0.0539f, // mm
                ES_WasteTowerFeedSupport = 0.0539f, // mm

                ES_SupportOffsetZ = 0d,

                //Other
                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f
            };
        }

        /// <summary>
        /// Standard profile for a 0.4 mm nozzle at SliceThickness 0.3. FL_SecondLayerLower 0.075 is
        /// a quarter of that layer height, matching the 0.05 of 0.2 in CreateAlternateProfile13.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardProfile16()
        {
            // ES_PurgeAfterChangeToModel is 20.86, which is ES_RetractionBeforeChangeToModel (20)
            // plus R_Forward (0.86), and R_ForwardWasteTower repeats the 0.86. Keep the three in
            // step when R_Forward changes. ES_PurgeAfterChangeToSupport stays at 20 because
            // R_ForwardSupport is 0.
            return new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,//  mm
                InfillMinimalSnakeLength = 0.2f,//  mm
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,
                LayerMinTimeInfillSlow = 10,    //  s
                PolygonMinTimeContourSlow = 2.5f,
                PolygonContourSlowRatio = 1.0f,
                MinSpeedLimit = 600,    //  mm/s
                OffsetTopBottomGeneration = 0.25f, //  mm 
                PrintInternalContoursFirst = true, // контуры внутренние первыми или самыми последними

                AvoidHoles = 20.0f,    //  mm
                AvoidHolesOffset = 0.4f,    //  mm
                
                LinearAdvanceKFactor = 0, // k factor for Linear Advance in Marlin https://github.com/MarlinFirmware/Marlin/blob/c2ff7f4be8199a84e33726a2d16de031a02415e0/Marlin/src/feature/lin_advance.h

                TempExtruder = 207,
                SupportTempExtruder = 0, // 0 - same as TempExtruder
                TempBed = 30,
                TempChamber = 30,


                AutofanMinTime = 10, //  s
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60, //  s
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100,

                VD_FanSpeed = 100, //  %
                VT_FanSpeed = 50, //  %
                VB_FanSpeed = 100, //  %
                FL_FanSpeed = 100, //  %
                SG_SS_FanSpeed = 100, //  %
                BR_FanSpeed = 100, //  %
                Raft_FanSpeed = 40, //  %

                SL_ContourFeed = 0.0575f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                NozzleOffsetHole = 0.32f, // компенсация выдавливания для дыр устранения потеков

                VD_InfillFeed = 0.0696f,    //  mm
                VD_InfillSpeed = 4800,  //  mm/s
                VD_InfillIncrement = 0.55f, //  mm
                VD_InfillOffset = 0.4f, //  mm
                VD_InfillRotate = 45, //  deg
                VD_PrintContour = true,
                VD_ContourFeed = 0.0696f,    //  mm
                VD_ContourSpeed = 2400, //  mm/s
                VD_ContourOffset = 0.4f,    //  mm
                VD_Enlarge = 2.0f, // на какой процент модели флотировать перед генерацией оболочки

                VT_InfillFeed = 0.0440f,    //  mm
                VT_InfillSpeed = 1500,  //  mm/s
                VT_InfillIncrement = 0.39f, //  mm
                VT_InfillOffset = 0.38f,    //  mm
                VT_InfillRotate = 45, //  deg
                VT_PrintContour = true,
                VT_ContourFeed = 0.0721f,    //  mm
                VT_ContourSpeed = 2400, //  mm/s
                VT_ContourOffset = 0.33f,    //  mm
                VT_Enlarge = 2.0f, // на какой процент модели флотировать перед генерацией оболочки
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,
                VTS_Feed = 0.0545f,
                VTS_MaxWallThickness = 2.23f,

                VB_InfillFeed = 0.0575f,    //  mm
                VB_InfillSpeed = 3000,  //  mm/s
                VB_InfillIncrement = 0.6f, //  mm
                VB_InfillOffset = 0.33f,    //  mm
                VB_InfillRotate = 75, //  deg
                VB_PrintContour = true,
                VB_InfillConnectors = true,
                VB_ContourFeed = 0.06f,    //  mm
                VB_ContourSpeed = 1200, //  mm/s
                VB_ContourOffset = 0.25f, //  mm
                VB_Enlarge = 2.0f, // на какой процент модели флотировать перед генерацией оболочки
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_Feed = 0.0454f,
                VS_Speed = 2400,
                VS_Increment = 0.4f,
                VS_Offset = 0.18f,
                VS_MinSegmentLength = 0.2f,
                VS_MinSnakeLength = 0.6f,
                VS_MaxWallThickness = 2.63f,
                
                IV_ContourFeed = 0.0551f,    //  mm
                IV_ContourSpeed = 2400, //  mm/s
                IV_ContourOffset = 0.325f,    //  mm
                IV_InfillFeed = 0.0987f,     //  mm
                IV_InfillSpeed = 4800,  //  mm/s
                IV_InfillIncrement = 1f, //  mm
                IV_InfillOffset = 0.45f, //  mm
                IV_InfillRotate = 45, //  deg
                IV_PrintSecondContour = true,
                IV_SecondContourFeed = 0.0551f,    //  mm
                IV_SecondContourSpeed = 2400, //  mm/s
                IV_SecondContourOffset = 0.5f, //  mm

                EnableFirstLayer = true,
                FL_ContourFeed = 0.0479f,    //  mm
                FL_ContourSpeed = 900,  //  mm/s
                FL_InfillFeed = 0.0454f,    //  mm
                FL_InfillSpeed = 1200,  //  mm/s
                FL_InfillIncrement = 0.52f, //  mm
                FL_InfillOffset = 0,    //  mm
                FL_SecondLayerLower = 0.075f,
                FL_SupportFeed = 0.0648f,
                FL_ModelSpace = 0.17f,  //  mm

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0335f,    //  mm
                FLNR_ContourSpeed = 900,  //  mm/s
                FLNR_InfillFeed = 0.0363f,    //  mm
                FLNR_InfillSpeed = 1200,  //  mm/s
                FLNR_InfillIncrement = 0.52f, //  mm
                FLNR_InfillOffset = 0,    //  mm
                FLNR_SupportFeed = 0.0389f,   //  mm

                SB_Feed = 0.0406f,    //  mm
                SB_Speed = 2400,  //  mm/s
                SB_InfillIncrement = 3.5f, //  mm
                SB_InfillOffset = 0.5f,    //  mm
                SB_InfillRotate = 165, //  deg
                SB_PyramidArea = 12, //  mm
                SB_PyramidAngle = 60, //  deg
                SB_HorizontalSpace = 0.8f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30,

                SG_InfillFeed = 0.0454f,    //  mm
                SG_InfillSpeed = 1500,  //  mm/s
                SG_InfillIncrement = 0.528f, //  mm
                SG_InfillOffset = 0.2f, //  mm
                SG_InfillRotate = 75, //  deg
                SG_EatSupportBase = 0.2f,    //  mm
                SG_Quantity = 1,

                SS_InfillFeed = 0.0454f,    //  mm
                SS_InfillSpeed = 2100,  //  mm/s
                SS_InfillIncrement = 0.44f, //  mm
                SS_InfillOffset = 0.22f,    //  mm
                SS_InfillRotate = 30, //  deg
                SS_PrintContour = true,
                SS_ContourFeed = 0.0454f,    //  mm
                SS_ContourSpeed = 2100, //  mm/s
                SS_ContourOffset = 0.2f,    //  mm
                SS_Enlarge = 2.0f, // на какой процент модели флотировать перед генерацией поддержки
                SS_Flood = 2.0f, // на какой процент модели флотировать перед удалением underhung
                SS_Quantity = 2,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,
                SBT_InfillRotate = 45, //  deg

                EnableBridge = true,
                BR_MaxLength = 15.0f,
                BR_InfillFeed = 0.06f,    //  mm
                BR_InfillSpeed = 2100,  //  mm/s
                BR_InfillIncrement = 0.8f,  //  mm
                BR_Offset = 0.28f,          //  mm
                BR_Enlarge = 0.448f,        //  mm

                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,        //  mm
                RB_Speed = 600,      //  mm/s
                RB_Increment = 4.0f,    //  mm
                RB_Offsets = 1.3f,     //  mm
                RB_InfillRotate = 0, //  deg
                RB_RG_Enlarge = 9.0f,  //  mm
                RB_Height = 0.5f,      //  mm
                RB_CleaningLineLength = 60,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,        //  mm
                R2_Speed = 2400,      //  mm/s
                R2_Quantity = 1,

                RG_Feed = 0.05f,        //  mm
                RG_Speed = 3000,      //  mm/s
                RG_Increment = 1.0f,    //  mm
                RG_InfillRotate = 90, //  deg
                RG_Quantity = 2,

                RS_Feed = 0.03f,        //  mm
                RS_Speed = 3000,      //  mm/s
                RS_Increment = 0.4f,    //  mm
                RS_InfillRotate = 10, //  deg
                RS_Enlarge = 5.0f,  //  mm
                RS_Quantity = 3,

                BRM_Feed = 0.05f,        //  mm
                BRM_Speed = 2000,      //  mm/s
                BRM_Increment = 0.6f,    //  mm
                BRM_Offset = 0.25f,     //  mm
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 7200,

                R_MinLength = 2f, // mm
                R_ForceRetractionOnLayerChange = true,
                R_Back = 0.8f, // mm
                R_BackSpeed = 2100, // mm/minute
                R_Forward = 0.86f,
                R_ForwardSpeed = 2100, // mm/minute
                R_BackSupport = 0, // mm
                R_BackSupportSpeed = 0, // mm/minute
                R_ForwardSupport = 0, // mm
                R_ForwardSupportSpeed = 0, // mm/minute
                R_ForwardWasteTower = 0.86f,
                R_ForwardSupportWasteTower = 0, // mm
                R_LongJump = 0, // mm
                R_LongJumpAdd = 0, // mm
                R_ForwardIdle = 0, // mm
                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f, // mm
                R_JumpLiftZ = 0, // mm

                SeamZigZag = 0.25f,

                InfillLineStart = false,

                ContourEntranceAngle = -65.0f, //  deg negative CCW, positive CW
                ContourEntranceLength = 0.4f,  //  mm
                ContourEntranceFeed = 0.0230f,
                ContourExitAngle = -125.0f, //  deg negative CCW, positive CW
                ContourExitLength = 0.4f,   //  mm
                ContourExitFeed = 0.0230f,

                CutInfill = 0,    //  mm
                CutContour = 0.16f, //  mm
                CutContourStart = 0.16f,
                CutContourSecond = 0,    //  mm
                CutContourSecondStart = 0,    //  mm
                CutContourSupport = 0.16f,  //  mm
                CutContourSupportStart = 0.16f,

                // MultiExtrusion
                ES_SwitchExtruder = false,
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_RetractionBeforeChangeToModel = 20, // mm
                ES_RetractionBeforeChangeToModelSpeed = 480, // mm per minute
                ES_PurgeAfterChangeToModel = 20.86f, // mm
                ES_PurgeAfterChangeToModelSpeed = 480, // mm per minute
                ES_RetractionBeforeChangeToSupport = 20, // mm
                ES_RetractionBeforeChangeToSupportSpeed = 480, // mm per minute
                ES_PurgeAfterChangeToSupport = 20, // mm
                ES_PurgeAfterChangeToSupportSpeed = 480, // mm per minute

                ES_SleepTimeBeforeBrushing = 0, // s
                ES_BrushingTimes = 0, // amount of wiping movements to Waste Tower

                ES_WasteTowerEnable = false,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 14, // mm
                ES_WasteTowerSizeY = 14, // mm
                ES_WasteTowerCenterX = 9, // mm
                ES_WasteTowerCenterY = 142, // mm
                ES_WasteTowerOffset = 0.75f, // mm
                ES_WasteTowerSpeedModel = 2000, // mm per minute
                ES_WasteTowerSpeedSupport = 2000, // mm per minute
                ES_WasteTowerFeedModel = 0.0695f, // mm
                ES_WasteTowerFeedSupport = 0.0695f, // mm

                ES_SupportOffsetZ = 0d,

                //Other
                SliceThickness = 0.3f,
                NozzleDiameter = 0.4f

            };
        }

        /// <summary>
        /// CreateStandardProfileVariant sets every member to the same value as
        /// CreateStandardProfile16, including VB_InfillConnectors = true,
        /// ES_PurgeAfterChangeToModel = 20.86 and SliceThickness = 0.3. The two bodies share no
        /// code, so a value changed in one stays as it was in the other unless the same edit is
        /// made there by hand.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateStandardProfileVariant()
        {
            // The purge relation holds here too: 20.86 = 20 + 0.86, with R_ForwardWasteTower =
            // 0.86. The support purge is 20 with R_ForwardSupport = 0.
            return new Melvidor.Configuration.Configuration
            {
                InfillMinimalSegmentLength = 0.05f,//  mm
                InfillMinimalSnakeLength = 0.2f,//  mm
                SimplifyPolygonModel = 0.00625f,
                SimplifyPolygonSupport = 0.0625f,
                LayerMinTimeInfillSlow = 10,    //  s
                PolygonMinTimeContourSlow = 2.5f,
                PolygonContourSlowRatio = 1.0f,
                MinSpeedLimit = 600,    //  mm/s
                OffsetTopBottomGeneration = 0.25f, //  mm 
                PrintInternalContoursFirst = true, // контуры внутренние первыми или самыми последними

                AvoidHoles = 20.0f,    //  mm
                AvoidHolesOffset = 0.4f,    //  mm
                
                LinearAdvanceKFactor = 0, // k factor for Linear Advance in Marlin https://github.com/MarlinFirmware/Marlin/blob/c2ff7f4be8199a84e33726a2d16de031a02415e0/Marlin/src/feature/lin_advance.h

                TempExtruder = 207,
                SupportTempExtruder = 0, // 0 - same as TempExtruder
                TempBed = 30,
                TempChamber = 30,


                AutofanMinTime = 10, //  s
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60, //  s
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100,

                VD_FanSpeed = 100, //  %
                VT_FanSpeed = 50, //  %
                VB_FanSpeed = 100, //  %
                FL_FanSpeed = 100, //  %
                SG_SS_FanSpeed = 100, //  %
                BR_FanSpeed = 100, //  %
                Raft_FanSpeed = 40, //  %

                SL_ContourFeed = 0.0575f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                NozzleOffsetHole = 0.32f, // компенсация выдавливания для дыр устранения потеков

                VD_InfillFeed = 0.0696f,    //  mm
                VD_InfillSpeed = 4800,  //  mm/s
                VD_InfillIncrement = 0.55f, //  mm
                VD_InfillOffset = 0.4f, //  mm
                VD_InfillRotate = 45, //  deg
                VD_PrintContour = true,
                VD_ContourFeed = 0.0696f,    //  mm
                VD_ContourSpeed = 2400, //  mm/s
                VD_ContourOffset = 0.4f,    //  mm
                VD_Enlarge = 2.0f, // на какой процент модели флотировать перед генерацией оболочки

                VT_InfillFeed = 0.0440f,    //  mm
                VT_InfillSpeed = 1500,  //  mm/s
                VT_InfillIncrement = 0.39f, //  mm
                VT_InfillOffset = 0.38f,    //  mm
                VT_InfillRotate = 45, //  deg
                VT_PrintContour = true,
                VT_ContourFeed = 0.0721f,    //  mm
                VT_ContourSpeed = 2400, //  mm/s
                VT_ContourOffset = 0.33f,    //  mm
                VT_Enlarge = 2.0f, // на какой процент модели флотировать перед генерацией оболочки
                VT_Quantity = 6,
                VT_SurfaceQuantity = 3,
                VTS_Feed = 0.0545f,
                VTS_MaxWallThickness = 2.23f,

                VB_InfillFeed = 0.0575f,    //  mm
                VB_InfillSpeed = 3000,  //  mm/s
                VB_InfillIncrement = 0.6f, //  mm
                VB_InfillOffset = 0.33f,    //  mm
                VB_InfillRotate = 75, //  deg
                VB_PrintContour = true,
                VB_InfillConnectors = true,
                VB_ContourFeed = 0.06f,    //  mm
                VB_ContourSpeed = 1200, //  mm/s
                VB_ContourOffset = 0.25f, //  mm
                VB_Enlarge = 2.0f, // на какой процент модели флотировать перед генерацией оболочки
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_Feed = 0.0454f,
                VS_Speed = 2400,
                VS_Increment = 0.4f,
                VS_Offset = 0.18f,
                VS_MinSegmentLength = 0.2f,
                VS_MinSnakeLength = 0.6f,
                VS_MaxWallThickness = 2.63f,
                
                IV_ContourFeed = 0.0551f,    //  mm
                IV_ContourSpeed = 2400, //  mm/s
                IV_ContourOffset = 0.5f,    //  mm
                IV_InfillFeed = 0.0987f,     //  mm
                IV_InfillSpeed = 4800,  //  mm/s
                IV_InfillIncrement = 1f, //  mm
                IV_InfillOffset = 0.45f, //  mm
                IV_InfillRotate = 45, //  deg
                IV_PrintSecondContour = true,
                IV_SecondContourFeed = 0.0551f,    //  mm
                IV_SecondContourSpeed = 2400, //  mm/s
                IV_SecondContourOffset = 0.5f, //  mm

                EnableFirstLayer = true,
                FL_ContourFeed = 0.0479f,    //  mm
                FL_ContourSpeed = 900,  //  mm/s
                FL_InfillFeed = 0.0454f,    //  mm
                FL_InfillSpeed = 1200,  //  mm/s
                FL_InfillIncrement = 0.52f, //  mm
                FL_InfillOffset = 0,    //  mm
                FL_SecondLayerLower = 0.075f,
                FL_SupportFeed = 0.0648f,
                FL_ModelSpace = 0.17f,  //  mm

                EnableFirstLayerNoRaft = true,
                FLNR_ContourFeed = 0.0335f,    //  mm
                FLNR_ContourSpeed = 900,  //  mm/s
                FLNR_InfillFeed = 0.0363f,    //  mm
                FLNR_InfillSpeed = 1200,  //  mm/s
                FLNR_InfillIncrement = 0.52f, //  mm
                FLNR_InfillOffset = 0,    //  mm
                FLNR_SupportFeed = 0.0389f,   //  mm

                SB_Feed = 0.0406f,    //  mm
                SB_Speed = 2400,  //  mm/s
                SB_InfillIncrement = 3.5f, //  mm
                SB_InfillOffset = 0.5f,    //  mm
                SB_InfillRotate = 165, //  deg
                SB_PyramidArea = 12, //  mm
                SB_PyramidAngle = 60, //  deg
                SB_HorizontalSpace = 0.8f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30,

                SG_InfillFeed = 0.0454f,    //  mm
                SG_InfillSpeed = 1500,  //  mm/s
                SG_InfillIncrement = 0.528f, //  mm
                SG_InfillOffset = 0.2f, //  mm
                SG_InfillRotate = 75, //  deg
                SG_EatSupportBase = 0.2f,    //  mm
                SG_Quantity = 1,

                SS_InfillFeed = 0.0454f,    //  mm
                SS_InfillSpeed = 2100,  //  mm/s
                SS_InfillIncrement = 0.44f, //  mm
                SS_InfillOffset = 0.22f,    //  mm
                SS_InfillRotate = 30, //  deg
                SS_PrintContour = true,
                SS_ContourFeed = 0.0454f,    //  mm
                SS_ContourSpeed = 2100, //  mm/s
                SS_ContourOffset = 0.2f,    //  mm
                SS_Enlarge = 2.0f, // на какой процент модели флотировать перед генерацией поддержки
                SS_Flood = 2.0f, // на какой процент модели флотировать перед удалением underhung
                SS_Quantity = 2,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,
                SBT_InfillRotate = 45, //  deg

                EnableBridge = true,
                BR_MaxLength = 15.0f,
                BR_InfillFeed = 0.06f,    //  mm
                BR_InfillSpeed = 2100,  //  mm/s
                BR_InfillIncrement = 0.8f,  //  mm
                BR_Offset = 0.28f,          //  mm
                BR_Enlarge = 0.448f,        //  mm

                EnableRaft = true,
                RaftBaseDoubleContour = true,
                RB_Feed = 0.3f,        //  mm
                RB_Speed = 600,      //  mm/s
                RB_Increment = 4.0f,    //  mm
                RB_Offsets = 1.3f,     //  mm
                RB_InfillRotate = 0, //  deg
                RB_RG_Enlarge = 9.0f,  //  mm
                RB_Height = 0.5f,      //  mm
                RB_CleaningLineLength = 60,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.07f,        //  mm
                R2_Speed = 2400,      //  mm/s
                R2_Quantity = 1,

                RG_Feed = 0.05f,        //  mm
                RG_Speed = 3000,      //  mm/s
                RG_Increment = 1.0f,    //  mm
                RG_InfillRotate = 90, //  deg
                RG_Quantity = 2,

                RS_Feed = 0.03f,        //  mm
                RS_Speed = 3000,      //  mm/s
                RS_Increment = 0.4f,    //  mm
                RS_InfillRotate = 10, //  deg
                RS_Enlarge = 5.0f,  //  mm
                RS_Quantity = 3,

                BRM_Feed = 0.05f,        //  mm
                BRM_Speed = 2000,      //  mm/s
                BRM_Increment = 0.6f,    //  mm
                BRM_Offset = 0.25f,     //  mm
                BRM_Quantity = 3,

                R_IdleMoveSpeed = 7200,

                R_MinLength = 2f, // mm
                R_ForceRetractionOnLayerChange = true,
                R_Back = 0.8f, // mm
                R_BackSpeed = 2100, // mm/minute
                R_Forward = 0.86f,
                R_ForwardSpeed = 2100, // mm/minute
                R_BackSupport = 0, // mm
                R_BackSupportSpeed = 0, // mm/minute
                R_ForwardSupport = 0, // mm
                R_ForwardSupportSpeed = 0, // mm/minute
                R_ForwardWasteTower = 0.86f,
                R_ForwardSupportWasteTower = 0, // mm
                R_LongJump = 0, // mm
                R_LongJumpAdd = 0, // mm
                R_ForwardIdle = 0, // mm
                R_LiftZEnable = true,
                R_LiftZMinLength = 2f,
                R_LiftZHeight = 0.2f, // mm
                R_JumpLiftZ = 0, // mm

                SeamZigZag = 0.25f,

                InfillLineStart = false,

                ContourEntranceAngle = -65.0f, //  deg negative CCW, positive CW
                ContourEntranceLength = 0.4f,  //  mm
                ContourEntranceFeed = 0.0230f,
                ContourExitAngle = -125.0f, //  deg negative CCW, positive CW
                ContourExitLength = 0.4f,   //  mm
                ContourExitFeed = 0.0230f,

                CutInfill = 0,    //  mm
                CutContour = 0.16f, //  mm
                CutContourStart = 0.16f,
                CutContourSecond = 0,    //  mm
                CutContourSecondStart = 0,    //  mm
                CutContourSupport = 0.16f,  //  mm
                CutContourSupportStart = 0.16f,

                // MultiExtrusion
                ES_SwitchExtruder = false,
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_RetractionBeforeChangeToModel = 20, // mm
                ES_RetractionBeforeChangeToModelSpeed = 480, // mm per minute
                ES_PurgeAfterChangeToModel = 20.86f, // mm
                ES_PurgeAfterChangeToModelSpeed = 480, // mm per minute
                ES_RetractionBeforeChangeToSupport = 20, // mm
                ES_RetractionBeforeChangeToSupportSpeed = 480, // mm per minute
                ES_PurgeAfterChangeToSupport = 20, // mm
                ES_PurgeAfterChangeToSupportSpeed = 480, // mm per minute

                ES_SleepTimeBeforeBrushing = 0, // s
                ES_BrushingTimes = 0, // amount of wiping movements to Waste Tower

                ES_WasteTowerEnable = false,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 14, // mm
                ES_WasteTowerSizeY = 14, // mm
                ES_WasteTowerCenterX = 9, // mm
                ES_WasteTowerCenterY = 142, // mm
                ES_WasteTowerOffset = 0.75f, // mm
                ES_WasteTowerSpeedModel = 2000, // mm per minute
                ES_WasteTowerSpeedSupport = 2000, // mm per minute
                ES_WasteTowerFeedModel = 0.0695f, // mm
                ES_WasteTowerFeedSupport = 0.0695f, // mm

                ES_SupportOffsetZ = 0d,

                //Other
                SliceThickness = 0.3f,
                NozzleDiameter = 0.4f

            };
        }
    }
}
