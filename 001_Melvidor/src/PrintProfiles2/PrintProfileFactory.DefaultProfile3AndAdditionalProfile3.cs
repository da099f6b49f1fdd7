using Melvidor.Configuration;





namespace PrintProfiles2
{
    /// <summary>
    /// Builds the two built-in default parameter sets for the slicer. Both methods are static, take
    /// no input and keep no state, so every call constructs and returns a new Configuration. A
    /// caller can change the returned object without affecting later calls or the other set.
    /// </summary>
    public partial class PrintProfileFactory
    {
        // create and returns new Configuration.
        public static Melvidor.Configuration.Configuration BuildDefaultProfile3()
        {
            // we are using object initializer to create configuration.
            // we do not need wrappers with SetProperty() here, because we do not have to check
            // should we apply some valid value or noone.
            return new Melvidor.Configuration.Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,

                SimplifyPolygonModel = 0.009375f,
                SimplifyPolygonSupport = 0.09375f,

                LayerMinTimeInfillSlow = 10,  // [s]
                PolygonMinTimeContourSlow = 3.0f, // [s]
                PolygonContourSlowRatio = 0.8f,
                MinSpeedLimit = 1200,

                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,

                AvoidHoles = 0.0f,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0.0f,
                LinearAdvanceKFactorSupport = 0.0f,
                MinContoursSegmentLength = 0.34f,
                MinContoursSegmentFeedRatio = 1.15f,
                ModelAutoScaleFactorX = 100.0f,
                ModelAutoScaleFactorY = 100.0f,
                ModelAutoScaleFactorZ = 100.0f,

                TempExtruder = 240,
                SupportTempExtruder = 0,
                TempBed = 30,

                AutofanMinTime = 10.0f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60.0f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100.0f,
                FiltrationFanSpeed = 0.0f,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 0,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0363f,
                SL_ContourSpeed = 1500,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                SL_InnerContourFeed = 0.036f,
                SL_InnerContourSpeed = 1800,
                SL_InnerContourOffset = 0.44f,
                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.2f,
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 0.95f,
                NozzleOffsetHole = 0.25f,

                VDB_InfillFeed = 0.0563f,
                VDB_InfillSpeed = 4800,
                VDB_InfillIncrement = 0.57f,
                VDB_InfillOffset = 0.0f,
                VDB_InfillRotate = 45.0f,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.0563f,
                VDB_ContourSpeed = 3600,
                VDB_ContourOffset = 0.36f,
                VDB_Enlarge = 2.0f, // now in polygons per contour

                VDT_InfillFeed = 0.0563f,
                VDT_InfillSpeed = 3600,
                VDT_InfillIncrement = 0.59f,
                VDT_InfillOffset = 0.22f,
                VDT_InfillRotate = 45.0f,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0304f,
                VT_InfillSpeed = 3600,
                VT_InfillIncrement = 0.3571f,
                VT_InfillOffset = 0.0816f,
                VT_InfillRotate = 45.0f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2.0f, // now in polygons per contour
                VT_Quantity = 4,
                VT_SurfaceQuantity = 2,
                VT_InfillSmallMinWidth = 0.099f,// in mm
                VT_InfillSmallMinLength = 1.0f, // in mm 

                VB_InfillFeed = 0.033f,
                VB_InfillSpeed = 2400,
                VB_InfillIncrement = 0.52f,
                VB_InfillOffset = 0.0f,
                VB_InfillRotate = 75.0f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2.0f, // now in polygons per contour 
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.0100f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0796f,
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,
                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0362f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.030f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.043f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.0100f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0829f,

                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 5400,
                IV_InfillIncrement = 1.0f,
                IV_InfillOffset = 0.24f,
                IV_InfillRotate = 45.0f,
                IV_InfillConnectors = true,

                IV_InfillStartAdd = 0.0f,
                IV_InfillEndAdd = 0.0f,

                EnableFirstLayer = true,

                FL_ContourFeed = 0.0413f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.038f,
                FL_InfillSpeed = 1500,
                FL_InfillIncrement = 0.5f,
                FL_InfillOffset = 0.0f,
                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.044f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.28f,

                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0331f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0304f,
                FLNR_InfillSpeed = 1500,
                FLNR_InfillIncrement = 0.5f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0264f,

                SB_Feed = 0.0264f,
                SB_Speed = 6000,
                SB_InfillIncrement = 3.0f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165.0f,
                SB_PyramidArea = 20.0f,
                SB_PyramidAngle = 60.0f,
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.4f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30.0f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1.0f,
                SB_MaxUnsupportedOverhangShift = 0.69f, // w mm

                SG_InfillFeed = 0.0596f,
                SG_InfillSpeed = 6000,
                SG_InfillIncrement = 0.912f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75.0f,
                SG_EatSupportBase = 0.2f, // > 0
                SG_Quantity = 1,

                SS_InfillFeed = 0.0314f,
                SS_InfillSpeed = 3600,
                SS_InfillIncrement = 0.42f,
                SS_InfillOffset = 0.0f,
                SS_InfillRotate = 30.0f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0314f,
                SS_ContourSpeed = 3600,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2.0f,  // now in polygons per contour
                SS_Flood = 0.8f,
                SS_Quantity = 3,
                SS_SmallMinFeed = 0.0100f,
                SS_SmallMaxFeed = 0.0314f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.42f,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,
                SBT_Enabled = false,


                EnableBridge = true,

                BR_MaxLength = 31.0f,
                BR_InfillFeed = 0.0360f,
                BR_InfillSpeed = 900,
                BR_InfillIncrement = 0.32f,
                BR_Offset = 0.238f,
                BR_Enlarge = 0.3808f,
                BR_BridgeContourFeedRatio = 1.0f,
                BR_BridgeContourSpeed = 1500,
                BR_BridgeSmallFeedRatio = 1.0f,
                BR_BridgeSmallSpeed = 1200,

                EnableRaft = true,

                RaftBaseDoubleContour = true,

                RB_Feed = 0.30f,
                RB_Speed = 1200,
                RB_Increment = 4.0f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0.0f,
                RB_RG_Enlarge = 5.0f,
                RB_Height = 0.28f,
                RB_CleaningLineLength = 60.0f,
                RB_RaftDefaultHeight = 0.20f,

                R2_Feed = 0.07f,
                R2_Speed = 6000,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 5400,
                RG_Increment = 1.0f,
                RG_InfillRotate = 90.0f,
                RG_Quantity = 1,


                RS_Feed = 0.035f,
                RS_Speed = 6000,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10.0f,
                RS_Enlarge = 5.0f,  // now in polygons
                RS_Quantity = 2,

                BRM_Feed = 0.05f,
                BRM_Speed = 4800,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 2,

                R_IdleMoveSpeed = 12000,
                R_MinLength = 2.0f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1.8f,
                R_BackSpeed = 4800,
                R_Forward = 1.8f,
                R_ForwardSpeed = 4800,
                R_BackSupport = 0.0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0.0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.8f,
                R_ForwardSupportWasteTower = 0.0f,
                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,
                R_ForwardIdle = 0.0f,
                R_LiftZEnable = true,
                R_LiftZMinLength = 5.0f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0.0f,

                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.0f,
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40.0f,
                ES_WasteTowerSizeY = 16.0f,
                ES_WasteTowerCenterX = 275.0f,
                ES_WasteTowerCenterY = 287.0f,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0363f,
                ES_WasteTowerFeedSupport = 0.0363f,

                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f

            };
        }


        // returns new Configuration.
        public static Melvidor.Configuration.Configuration CreateAdditionalProfile3()
        {
            // we are using object initializer to create configuration.
            // we do not need wrappers with SetProperty() here,
            // because we do not have to check should we apply any valid value or no-one.
            return new Melvidor.Configuration.Configuration()
            {
                InfillMinimalSegmentLength = 0.05f,
                InfillMinimalSnakeLength = 0.2f,
                SimplifyPolygonModel = 0.009375f,
                SimplifyPolygonSupport = 0.09375f,
                LayerMinTimeInfillSlow = 10,  // [s]
                PolygonMinTimeContourSlow = 3.0f, // [s]
                PolygonContourSlowRatio = 0.8f,
                MinSpeedLimit = 1200,

                ShiftToGenerateTop = 0.3f,
                ShiftToGenerateBottom = 0.08f,
                ShiftToGenerateBottomDef = 0.3f,

                AvoidHoles = 0.0f,
                AvoidHolesOffset = 0.4f,
                LinearAdvanceKFactorModel = 0.000000f,
                LinearAdvanceKFactorSupport = 0.000000f,
                MinContoursSegmentLength = 0.34f,
                MinContoursSegmentFeedRatio = 1.15f,
                ModelAutoScaleFactorX = 100.0f,
                ModelAutoScaleFactorY = 100.0f,
                ModelAutoScaleFactorZ = 100.0f,

                TempExtruder = 240,
                SupportTempExtruder = 0,
                TempBed = 30,

                AutofanMinTime = 10.0f,
                AutofanMinTimeSpeed = 100,
                AutofanMaxTime = 60.0f,
                AutofanMaxTimeSpeed = 0,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 100.0f,
                FiltrationFanSpeed = 0.0f,

                VDB_FanSpeed = 0,
                VDT_FanSpeed = 100,
                VT_FanSpeed = 0,
                VB_FanSpeed = 100,
                FL_FanSpeed = 100,
                SG_SS_FanSpeed = 100,
                BR_FanSpeed = 100,
                Raft_FanSpeed = 0,

                SL_ContourQuantity = 3,
                SL_PrintContoursFromOutside = true,
                SL_ContourFeed = 0.0363f,
                SL_ContourSpeed = 1500,
                SL_ContourOffset = 0.22f,
                ShrinkageCompensation = 0.22f,
                SL_InnerContourFeed = 0.036f,
                SL_InnerContourSpeed = 1800,
                SL_InnerContourOffset = 0.44f,
                SL_OverhangingContourShift = 0.22f,
                SL_OverhangingContoursFeedRatio = 1.2f,
                SL_BottomContourShift = 0.88f,
                SL_BottomContourFeedRatio = 0.95f,
                NozzleOffsetHole = 0.25f,

                VDB_InfillFeed = 0.05630f,
                VDB_InfillSpeed = 4800,
                VDB_InfillIncrement = 0.57f,
                VDB_InfillOffset = 0.0f,
                VDB_InfillRotate = 45.0f,
                VDB_InfillConnectors = true,
                VDB_PrintContour = true,
                VDB_ContourFeed = 0.05630f,
                VDB_ContourSpeed = 3600,
                VDB_ContourOffset = 0.36f,
                VDB_Enlarge = 2.0f, // now in polygons per contour

                VDT_InfillFeed = 0.05630f,
                VDT_InfillSpeed = 3600,
                VDT_InfillIncrement = 0.59f,
                VDT_InfillOffset = 0.22f,
                VDT_InfillRotate = 45.0f,
                VDT_InfillConnectors = true,

                VT_InfillFeed = 0.0304f,
                VT_InfillSpeed = 3600,
                VT_InfillIncrement = 0.3571f,
                VT_InfillOffset = 0.0816f,
                VT_InfillRotate = 45.0f,
                VT_InfillConnectors = true,
                VT_Enlarge = 2.0f,  // now in polygons per contour
                VT_Quantity = 4,
                VT_SurfaceQuantity = 2,
                VT_InfillSmallMinWidth = 0.099f,// in mm
                VT_InfillSmallMinLength = 1.0f, // in mm 
                VB_InfillFeed = 0.033f,
                VB_InfillSpeed = 2400,
                VB_InfillIncrement = 0.52f,
                VB_InfillOffset = 0.0f,
                VB_InfillRotate = 75.0f,
                VB_InfillConnectors = true,
                VB_Enlarge = 2.0f, // now in polygons per contour  
                VB_Quantity = 3,
                VB_SurfaceQuantity = 1,

                VS_Enable = true,
                VS_MinSmallWidth = 0.099f,
                VS_MinSmallFeed = 0.0100f,
                VS_MaxSmallWidth = 0.88f,
                VS_MaxSmallFeed = 0.0796f,
                VS_MinOneLineWidth = 0.3f,
                VS_MinSnakeLength = 0.6f,
                VS_Old_Increment = 0.4f,
                VS_Old_Offset = 0.18f,
                VS_Old_MinSegmentLength = 0.2f,
                VS_Old_Feed = 0.0362f,

                VBS_MinSmallWidth = 0.099f,
                VBS_MinSmallFeed = 0.030f,
                VBS_MaxSmallWidth = 0.88f,
                VBS_MaxSmallFeed = 0.043f,

                VTS_MinSmallWidth = 0.099f,
                VTS_MinSmallFeed = 0.0100f,
                VTS_MaxSmallWidth = 0.88f,
                VTS_MaxSmallFeed = 0.0829f,

                IV_InfillFeed = 0.0497f,
                IV_InfillSpeed = 5400,
                IV_InfillIncrement = 0.0f,
                IV_InfillOffset = 0.24f,
                IV_InfillRotate = 45.0f,
                IV_InfillConnectors = true,

                IV_InfillStartAdd = 0.0f,
                IV_InfillEndAdd = 0.0f,

                EnableFirstLayer = true,

                FL_ContourFeed = 0.041300f,
                FL_ContourSpeed = 1500,
                FL_InnerContourOffset = 0.44f,
                FL_InfillFeed = 0.038000f,
                FL_InfillSpeed = 1500,
                FL_InfillIncrement = 0.5f,
                FL_InfillOffset = 0.0f,
                FL_SecondLayerLower = 0.05f,
                FL_SupportFeed = 0.044f,
                FL_InfillIncrementSupportRatio = 1.5f,
                FL_ModelSpace = 0.28f,

                EnableFirstLayerNoRaft = true,

                FLNR_ContourFeed = 0.0331f,
                FLNR_ContourSpeed = 1500,
                FLNR_InnerContourOffset = 0.44f,
                FLNR_InfillFeed = 0.0304f,
                FLNR_InfillSpeed = 1500,
                FLNR_InfillIncrement = 0.5f,
                FLNR_InfillOffset = 0.2f,
                FLNR_SupportFeed = 0.0264f,

                SB_Feed = 0.0264f,
                SB_Speed = 6000,
                SB_InfillIncrement = 3.0f,
                SB_InfillOffset = 0.5f,
                SB_InfillRotate = 165.0f,
                SB_PyramidArea = 20.0f,
                SB_PyramidAngle = 60.0f,
                SB_HorizontalSpace = 0.6f,
                SB_HorizontalSpaceOverhang = 0.4f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30.0f,
                SB_MinWidth = 0.8f,
                SB_MinArea = 1.0f,
                SB_MaxUnsupportedOverhangShift = 0.69f, // w mm

                SG_InfillFeed = 0.0596f,
                SG_InfillSpeed = 6000,
                SG_InfillIncrement = 0.912f,
                SG_InfillOffset = 0.2f,
                SG_InfillRotate = 75.0f,
                SG_EatSupportBase = 0.2f, // > 0
                SG_Quantity = 1,

                SS_InfillFeed = 0.0314f,
                SS_InfillSpeed = 3600,
                SS_InfillIncrement = 0.42f,
                SS_InfillOffset = 0.0f,
                SS_InfillRotate = 30.0f,
                SS_PrintContour = true,
                SS_ContourFeed = 0.0314f,
                SS_ContourSpeed = 3600,
                SS_ContourOffset = 0.2f,
                SS_ContourQuantity = 1,
                SS_Enlarge = 2.0f,  // now in polygons per contour
                SS_Flood = 0.8f,
                SS_Quantity = 3,
                SS_SmallMinFeed = 0.0100f,
                SS_SmallMaxFeed = 0.0314f,
                SS_SmallMinWidth = 0.149f,
                SS_SmallMaxWidth = 0.42f,
                SS_EatSupportBase = 0.2f,
                SS_EatSupportGrid = 0.2f,
                SS_AntiWarpingRing_Enable = false,
                SBT_Enabled = false,

                EnableBridge = true,

                BR_MaxLength = 31.0f,
                BR_InfillFeed = 0.0360f,
                BR_InfillSpeed = 900,
                BR_InfillIncrement = 0.32f,
                BR_Offset = 0.238f,
                BR_Enlarge = 0.3808f,
                BR_BridgeContourFeedRatio = 1.0f,
                BR_BridgeContourSpeed = 1500,
                BR_BridgeSmallFeedRatio = 1.0f,
                BR_BridgeSmallSpeed = 1200,

                EnableRaft = true,

                RaftBaseDoubleContour = true,

                RB_Feed = 0.30f,
                RB_Speed = 1200,
                RB_Increment = 4.0f,
                RB_Offsets = 1.3f,
                RB_InfillRotate = 0.0f,
                RB_RG_Enlarge = 5.0f,
                RB_Height = 0.28f,
                RB_CleaningLineLength = 60.0f,
                RB_RaftDefaultHeight = 0.20f,

                R2_Feed = 0.07f,
                R2_Speed = 6000,
                R2_Quantity = 1,

                RG_Feed = 0.05f,
                RG_Speed = 5400,
                RG_Increment = 1.0f,
                RG_InfillRotate = 90.0f,
                RG_Quantity = 1,


                RS_Feed = 0.035f,
                RS_Speed = 6000,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10.0f,
                RS_Enlarge = 5.0f,  // now in polygons
                RS_Quantity = 2,

                BRM_Feed = 0.05f,
                BRM_Speed = 4800,
                BRM_Increment = 0.4f,
                BRM_Offset = 0.25f,
                BRM_Quantity = 2,

                R_IdleMoveSpeed = 12000,
                R_MinLength = 2.0f,
                R_ForceRetractionOnLayerChange = true,
                R_Back = 1.8f,
                R_BackSpeed = 4800,
                R_Forward = 1.8f,
                R_ForwardSpeed = 4800,
                R_BackSupport = 0.0f,
                R_BackSupportSpeed = 0,
                R_ForwardSupport = 0.0f,
                R_ForwardSupportSpeed = 0,
                R_ForwardWasteTower = 1.8f,
                R_ForwardSupportWasteTower = 0.0f,
                R_LongJump = 0.0f,
                R_LongJumpAdd = 0.0f,
                R_ForwardIdle = 0.0f,
                R_LiftZEnable = true,
                R_LiftZMinLength = 5.0f,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0.0f,

                SeamZigZag = 0.25f,
                ContourEntranceLength = 0.4f,
                ContourEntranceFeed = 0.0f,
                ContourExitLength = 0.4f,
                ContourExitFeed = 0.0f,
                CutContour = 0.16f,
                CutContourStart = 0.16f,
                CutContourSecond = 0.08f,
                CutContourSecondStart = 0.08f,
                CutContourSupport = 0.16f,
                CutContourSupportStart = 0.16f,
                SeamAvoidOverhangsShift = 0.085f,
                CutInfillPushContoursEnabled = false,

                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_CoolingTower = false,
                ES_WasteTowerSizeX = 40.0f,
                ES_WasteTowerSizeY = 16.0f,
                ES_WasteTowerCenterX = 275.0f,
                ES_WasteTowerCenterY = 287.0f,
                ES_WasteTowerOffset = 0.44f,
                ES_WasteTowerSpeedModel = 2000,
                ES_WasteTowerSpeedSupport = 2000,
                ES_WasteTowerFeedModel = 0.0363f,
                ES_WasteTowerFeedSupport = 0.0363f,

                SliceThickness = 0.2f,
                NozzleDiameter = 0.4f
            };
        }
    }
}
