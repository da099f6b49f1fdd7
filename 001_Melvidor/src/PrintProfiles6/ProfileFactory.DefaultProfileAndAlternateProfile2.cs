using Melvidor.Configuration;

namespace PrintProfiles6
{
    /// <summary>
    /// Static factory for the built-in print profiles. It holds no state, and every call builds a
    /// fresh Configuration, so a caller can change the returned object without affecting other
    /// profiles or later calls.
    /// </summary>
    public partial class ProfileFactory
    {
        /// <summary>
        /// Builds the default profile. Any Configuration property not set in this initializer keeps
        /// whatever default Configuration gives it, so adding a setting to Configuration does not
        /// add it here. The values are meant to fit together, so change them in groups.
        /// SL_InnerContourOffset (0.44) is twice SL_ContourOffset (0.22), and ShrinkageCompensation
        /// (0.22) matches SL_ContourOffset, so changing one of these alone breaks that ratio. Fan
        /// speeds in this profile run from 0 to 100. AutofanMinTime 15 is paired with speed 100 and
        /// AutofanMaxTime 30 with speed 0. R_Back and R_Forward are both 1.2 at speed 2200, so the
        /// amount retracted equals the amount pushed back. The waste tower is 40 by 16 and centred
        /// at 175, 187. Keep it inside the printable area if either value changes.
        /// </summary>
        public static Configuration CreateDefaultProfile()
        {
            // Object initializer: each property is set once, in the order listed. No setter here
            // reads another value, so reordering the lines has no effect unless Configuration's
            // setters depend on each other. CreateAlternateProfile2 currently repeats these values
            // one for one. Editing this block does not update that method, so copy any change that
            // should apply to both profiles.
            return new Configuration
            {
                SliceThickness = 0.15F,
                NozzleDiameter = 0.4F, //zmiana na 0.4
                ModelAutoScaleFactorX = 100,//zmiana na 100
                ModelAutoScaleFactorY = 100,//zmiana na 100
                ModelAutoScaleFactorZ = 100,//zmiana na 100

                //Additional analysis parameters
                InfillMinimalSegmentLength = 0.05F,//zmiana na 0.05
                InfillMinimalSnakeLength = 0.2F,
                SimplifyPolygonModel = 0.009375F,
                SimplifyPolygonSupport = 0.09375F,
                LayerMinTimeInfillSlow = 15,//zmiana na 15
                PolygonMinTimeContourSlow = 3F,//zmiana na 3
                PolygonContourSlowRatio = 1.25F,
                MinSpeedLimit = 1200,
                ShiftToGenerateTop = 0.3F,
                ShiftToGenerateBottom = 0.08F,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0,
                AvoidHolesOffset = 0.4F,
                LinearAdvanceKFactorModel = 0F,
                LinearAdvanceKFactorSupport = 0F,
                MinContoursSegmentLength = 0.3F, //zmiana na 0.3
                MinContoursSegmentFeedRatio = 1.2F, //zmiana na 1.2

                //Settings
                TempExtruder = 290,
                SupportTempExtruder = 0,
                TempBed = 95,

                AutofanMinTime = 15F,//zmiana na 15
                AutofanMinTimeSpeed = 100,//zmiana na 100
                AutofanMaxTime = 30F,//zmiana na 30
                AutofanMaxTimeSpeed = 0,//zmiana na 0
                AutofanFixedEnabled = false, //zmiana na false
                AutofanFixedSpeed = 0F,
                FiltrationFanSpeed = 0F,

                VDB_FanSpeed = 0,//zmiana na 0
                VDT_FanSpeed = 100,//zmiana na 100
                VT_FanSpeed = 0,//zmiana na 0
                VB_FanSpeed = 60,//zmiana na 60
                FL_FanSpeed = 0, //zmiana na 0
                SG_SS_FanSpeed = 60,//zmiana na 60
                BR_FanSpeed = 100,//zmiana na 100
                Raft_FanSpeed = 0,//zmiana na 0

                SL_ContourQuantity = 3,//zmiana na 3
                SL_PrintContoursFromOutside = true, //zmiana na true
                SL_ContourFeed = 0.0267F, //zmiana na 0.0267
                SL_ContourSpeed = 1500, //zmiana na 1500
                SL_ContourOffset = 0.22F,//zmiana na 0.22
                ShrinkageCompensation = 0.22F,
                SL_InnerContourFeed = 0.0267F,//zmiana na 0.0267
                SL_InnerContourSpeed = 1800,//zmiana na 1800
                SL_InnerContourOffset = 0.44F, //zmiana na 0.44
                SL_OverhangingContourShift = 0.22F, //zmiana na 0.22
                SL_OverhangingContoursFeedRatio = 1.37F, //zmiana na 1.37
                SL_BottomContourShift = 0.88F,//zmiana na 0.88
                SL_BottomContourFeedRatio = 1.16F,//zmiana na 1.16
                NozzleOffsetHole = 0.25F,


                VDB_InfillFeed = 0.0479F, //zmiana na 0.0479
                VDB_InfillSpeed = 4800, //zmiana na 4800
                VDB_InfillIncrement = 0.65F,//zmiana na 0.65
                VDB_InfillOffset = 0.5F,//zmiana na 0.5
                VDB_InfillRotate = 45F, //zmiana na 45
                VDB_InfillConnectors = true, //zmiana na true
                VDB_PrintContour = true, //zmiana na true
                VDB_ContourFeed = 0.0479F, //zmiana na 0.0479
                VDB_ContourSpeed = 3600, //zmiana na 3600
                VDB_ContourOffset = 0.25F, //zmiana na 0.25
                VDB_Enlarge = 2F, //zmiana na 2

                VDT_InfillFeed = 0.0429F, //zmiana na 0.0429
                VDT_InfillSpeed = 500, //zmiana na 500
                VDT_InfillIncrement = 0.8F,//zmiana na 0.8
                VDT_InfillOffset = 0.15F, //zmiana na 0.15
                VDT_InfillRotate = 45F, //zmiana na 45
                VDT_InfillConnectors = true, //zmiana na true

                VT_InfillFeed = 0.0219F, //zmiana na 0.0219
                VT_InfillSpeed = 3600, //zmiana na 3600
                VT_InfillIncrement = 0.3678F, //zmiana na 0.3678
                VT_InfillOffset = 0.0768F, //zmiana na 0.0768
                VT_InfillRotate = 45F, //zmiana na 45
                VT_InfillConnectors = true, //zmiana na true
                VT_Enlarge = 2F, //zmiana na 2
                VT_Quantity = 4, //zmiana na 4
                VT_SurfaceQuantity = 2, //zmiana na 2
                VT_InfillSmallMinWidth = 0.099F, //zmiana na 0.099
                VT_InfillSmallMinLength = 1,

                VB_InfillFeed = 0.0279F, //zmiana na 0.0279
                VB_InfillSpeed = 2400, //zmiana na 2400
                VB_InfillIncrement = 0.56F, //zmiana na 0.56
                VB_InfillOffset = 0F, //zmiana na 0
                VB_InfillRotate = 75F, //zmiana na 75
                VB_InfillConnectors = true, //zmiana na true
                VB_Enlarge = 2F, //zmiana na 2
                VB_Quantity = 3, //zmiana na 3
                VB_SurfaceQuantity = 1, //zmiana na 1

                VS_Enable = true, //zmiana na true
                VS_MinSmallWidth = 0.099F,//zmiana na 0.099
                VS_MinSmallFeed = 0.015F, //zmiana na 0.015
                VS_MaxSmallWidth = 0.88F,//zmiana na 0.88
                VS_MaxSmallFeed = 0.0479F, //zmiana na 0.0479
                VS_MinOneLineWidth = 0.3F, //zmiana na 0.3
                VS_MinSnakeLength = 0.6F, //zmiana na 0.6
                VS_Old_Increment = 0.4F, //zmiana na 0.4
                VS_Old_Offset = 0.18F, //zmiana na 0.18
                VS_Old_MinSegmentLength = 0.2F, //zmiana na 0.2
                VS_Old_Feed = 0.0218F, //zmiana na 0.0218

                VBS_MinSmallWidth = 0.099F, //zmiana na 0.099
                VBS_MinSmallFeed = 0.035F, //zmiana na 0.035
                VBS_MaxSmallWidth = 0.88F, //zmiana na 0.88
                VBS_MaxSmallFeed = 0.0629F, //zmiana na 0.0629

                VTS_MinSmallWidth = 0.099F, //zmiana na 0.099
                VTS_MinSmallFeed = 0.015F, //zmiana na 0.015
                VTS_MaxSmallWidth = 0.88F, //zmiana na 0.88
                VTS_MaxSmallFeed = 0.0654F, //zmiana na 0.0654

                IV_InfillFeed = 0.0379F, //zmiana na 0.0379
                IV_InfillSpeed = 5400, //zmiana na 5400
                IV_InfillIncrement = 1F, //zmiana na 1
                IV_InfillOffset = 0.22F, //zmiana na 0.22
                IV_InfillRotate = 45F, //zmiana na 45
                IV_InfillConnectors = true, //zmiana na true
                IV_InfillStartAdd = 0F, //zmiana na 0F
                IV_InfillEndAdd = 0F, //zmiana na 0F

                EnableFirstLayer = true, //zmiana na true
                FL_ContourFeed = 0.0329F, //zmiana na 0.0329
                FL_ContourSpeed = 2400, //zmiana na 2400
                FL_InnerContourOffset = 0.4F,
                FL_InfillFeed = 0.0229F, //zmiana na 0.0229
                FL_InfillSpeed = 2700, //zmiana na 2700
                FL_InfillIncrement = 0.45F, //zmiana na 0.45
                FL_InfillOffset = 0F, //zmiana na 0F
                FL_SecondLayerLower = 0.0375F,
                FL_SupportFeed = 0.0329F, //zmiana na 0.0329
                FL_InfillIncrementSupportRatio = 1.5F, //zmiana na 1.5
                FL_ModelSpace = 0.1F, //zmiana na 0.1

                EnableFirstLayerNoRaft = true, //zmiana na true
                FLNR_ContourFeed = 0.0263F, //zmiana na 0.0263
                FLNR_ContourSpeed = 2400, //zmiana na 2400
                FLNR_InnerContourOffset = 0.4F, //zmiana na 0.4
                FLNR_InfillFeed = 0.0184F, //zmiana na 0.0184
                FLNR_InfillSpeed = 2700, //zmiana na 2700
                FLNR_InfillIncrement = 0.45F, //zmiana na 0.45
                FLNR_InfillOffset = 0.2F, //zmiana na 0.2
                FLNR_SupportFeed = 0.0198F, //zmiana na 0.0198

                SB_Feed = 0.0279F, //zmiana na 0.0279
                SB_Speed = 6000, //zmiana na 6000
                SB_InfillIncrement = 3F, //zmiana na 3
                SB_InfillOffset = 0.5F, //zmiana na 0.5
                SB_InfillRotate = 165F, //zmiana na 165
                SB_PyramidArea = 20F, //zmiana na 20
                SB_PyramidAngle = 60F, //zmiana na 60
                SB_HorizontalSpace = 0.65F, //zmiana na 0.65
                SB_HorizontalSpaceOverhang = 0.4F, //zmiana na 0.4
                SB_VerticalSpaceTop = 1, //zmiana na 1
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30F, //zmiana na 30
                SB_MinWidth = 0F,
                SB_MinArea = 0F,
                SB_MaxUnsupportedOverhangShift = 0.51F, //zmiana na 0.51

                SG_InfillFeed = 0.0479F,
                SG_InfillSpeed = 6000, //zmiana na 6000
                SG_InfillIncrement = 0.96F, //zmiana na 0.96
                SG_InfillOffset = 0.2F, //zmiana na 0.2
                SG_InfillRotate = 75F, //zmiana na 75
                SG_EatSupportBase = 0.2F, //zmiana na 0.2
                SG_Quantity = 1, //zmiana na 1

                SS_InfillFeed = 0.0329F,
                SS_InfillSpeed = 3600, //zmiana na 3600
                SS_InfillIncrement = 0.56F, //zmiana na 0.56
                SS_InfillOffset = 0F, //zmiana na 0F
                SS_InfillRotate = 30F, //zmiana na 30
                SS_PrintContour = true, //zmiana na true
                SS_ContourFeed = 0.0329F, //zmiana na 0.0329
                SS_ContourSpeed = 3600, //zmiana na 3600
                SS_ContourOffset = 0.2F, //zmiana na 0.2
                SS_ContourQuantity = 1, //zmiana na 1
                SS_Enlarge = 2F, //zmiana na 2
                SS_Flood = 0.8F, //zmiana na 0.8
                SS_Quantity = 2, //zmiana na 2
                SS_SmallMinFeed = 0.01F, //zmiana na 0.01
                SS_SmallMaxFeed = 0.0329F, //zmiana na 0.0329
                SS_SmallMinWidth = 0.149F, //zmiana na 0.149
                SS_SmallMaxWidth = 0.56F, //zmiana na 0.56
                SS_EatSupportBase = 0.2F, //zmiana na 0.2
                SS_EatSupportGrid = 0.2F, //zmiana na 0.2
                SS_AntiWarpingRing_Enable = false,//zmiana na false
                SBT_Enabled = false,

                EnableBridge = true, //zmiana na true
                BR_MaxLength = 31F, //zmiana na 31
                BR_InfillFeed = 0.0454F, //zmiana na 0.0454
                BR_InfillSpeed = 1200, //zmiana na 1200
                BR_InfillIncrement = 0.8F, //zmiana na 0.8
                BR_Offset = 0.38F, //zmiana na 0.38
                BR_Enlarge = 0.608F, //zmiana na 0.608
                BR_BridgeContourFeedRatio = 1F, //zmiana na 1
                BR_BridgeContourSpeed = 1500, //zmiana na 1500
                BR_BridgeSmallFeedRatio = 1F, //zmiana na 1
                BR_BridgeSmallSpeed = 1200,    //zmiana na 1200

                EnableRaft = true, //zmiana na true
                RaftBaseDoubleContour = true, //zmiana na true
                RB_Feed = 0.3F, //zmiana na 0.3
                RB_Speed = 1200, //zmiana na 1200
                RB_Increment = 3F, //zmiana na 3
                RB_Offsets = 1.3F, //zmiana na 1.3
                RB_InfillRotate = 0F, //zmiana na 0
                RB_RG_Enlarge = 5F, //zmiana na 5
                RB_Height = 0.4F, //zmiana na 0.4
                RB_CleaningLineLength = 60, //zmiana na 60
                RB_RaftDefaultHeight = 0.2F, //zmiana na 0.2
                R2_Feed = 0.07F, //zmiana na 0.07
                R2_Speed = 6000, //zmiana na 6000
                R2_Quantity = 1, //zmiana na 1
                RG_Feed = 0.05F, //zmiana na 0.05
                RG_Speed = 5400, //zmiana na 5400
                RG_Increment = 1F, //zmiana na 1
                RG_InfillRotate = 90F,  //zmiana na 90
                RG_Quantity = 1, //zmiana na 1
                RS_Feed = 0.034F, //zmiana na 0.034
                RS_Speed = 6000, //zmiana na 6000
                RS_Increment = 0.4F, //zmiana na 0.4
                RS_InfillRotate = 10F, //zmiana na 10
                RS_Enlarge = 5F, //zmiana na 5
                RS_Quantity = 2, //zmiana na 2
                BRM_Feed = 0.05F, //zmiana na 0.05
                BRM_Speed = 3600, //zmiana na 3600
                BRM_Increment = 0.4F, //zmiana na 0.4
                BRM_Offset = 0.25F, //zmiana na 0.25
                BRM_Quantity = 2, //zmiana na 2

                R_IdleMoveSpeed = 12000, //zmiana na 12000
                R_MinLength = 2, //zmiana na 2
                R_ForceRetractionOnLayerChange = true, //zmiana na true
                R_Back = 1.2F, //zmiana na 1.2
                R_BackSpeed = 2200, //zmiana na 2200
                R_Forward = 1.2F, //zmiana na 1.2
                R_ForwardSpeed = 2200, //zmiana na 2200
                R_BackSupport = 0F, //zmiana na 0
                R_BackSupportSpeed = 0, //zmiana na 0
                R_ForwardSupport = 0F, //zmiana na 0
                R_ForwardSupportSpeed = 0, //zmiana na 0
                R_ForwardWasteTower = 1.2F, //zmiana na 1.2
                R_ForwardSupportWasteTower = 0F, //zmiana na 0
                R_LongJump = 0F, //zmiana na 0
                R_LongJumpAdd = 0F, //zmiana na 0
                R_ForwardIdle = 0F, //zmiana na 0
                R_LiftZEnable = true, //zmiana na true
                R_LiftZMinLength = 5F, //zmiana na 5
                R_LiftZHeight = 0.2F, //zmiana na 0.2
                R_JumpLiftZ = 0F, //zmiana na 0

                //Contour seam
                SeamZigZag = 0.25F, //zmiana na 0.25
                ContourEntranceLength = 0.4F, //zmiana na 0.4
                ContourEntranceFeed = 0F, //zmiana na 0
                ContourExitLength = 0.4F, //zmiana na 0.4
                ContourExitFeed = 0F, //zmiana na 0
                CutContour = 0.16F, //zmiana na 0.16
                CutContourStart = 0.16F, //zmiana na 0.16
                CutContourSecond = 0.08F, //zmiana na 0.08
                CutContourSecondStart = 0.08F, //zmiana na 0.08
                CutContourSupport = 0.16F, //zmiana na 0.16
                CutContourSupportStart = 0.16F, //zmiana na 0.16
                SeamAvoidOverhangsShift = 0.085F, //zmiana na 0.085

                CutInfillPushContoursEnabled = false, //zmiana na false

                //Extruder selection
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_CoolingTower = false, //zmiana na false
                ES_WasteTowerSizeX = 40F, //zmiana na 40
                ES_WasteTowerSizeY = 16F, //zmiana na 16
                ES_WasteTowerCenterX = 175F, //zmiana na 175
                ES_WasteTowerCenterY = 187F, //zmiana na 187
                ES_WasteTowerOffset = 0.44F, //zmiana na 0.44
                ES_WasteTowerSpeedModel = 2000, //zmiana na 2000
                ES_WasteTowerSpeedSupport = 2000, //zmiana na 2000
                ES_WasteTowerFeedModel = 0.0267F, //zmiana na 0.0267f
                ES_WasteTowerFeedSupport = 0.0267F, //zmiana na 0.0267
            };
        }


        /// <summary>
        /// Builds the second built-in profile, also as a fresh Configuration on each call. Its
        /// values at present match CreateDefaultProfile line for line, so the two profiles give the
        /// same slicing result until one of them is edited. Properties left out keep the
        /// Configuration defaults, just as in the default profile. The same links between values
        /// apply here: the inner contour offset is twice the outer one, shrinkage compensation
        /// equals the outer contour offset, and retraction back and forward are both 1.2.
        /// </summary>
        public static Configuration CreateAlternateProfile2()
        {
            // Separate initializer with no link to the default profile. A change made in
            // CreateDefaultProfile is not inherited here and has to be made in both places to keep
            // the profiles the same, or here alone to make them differ.
            return new Configuration
            {
                SliceThickness = 0.15F,
                NozzleDiameter = 0.4F, //zmiana na 0.4
                ModelAutoScaleFactorX = 100,//zmiana na 100
                ModelAutoScaleFactorY = 100,//zmiana na 100
                ModelAutoScaleFactorZ = 100,//zmiana na 100

                //Additional analysis parameters
                InfillMinimalSegmentLength = 0.05F,//zmiana na 0.05
                InfillMinimalSnakeLength = 0.2F,
                SimplifyPolygonModel = 0.009375F,
                SimplifyPolygonSupport = 0.09375F,
                LayerMinTimeInfillSlow = 15,//zmiana na 15
                PolygonMinTimeContourSlow = 3F,//zmiana na 3
                PolygonContourSlowRatio = 1.25F,
                MinSpeedLimit = 1200,
                ShiftToGenerateTop = 0.3F,
                ShiftToGenerateBottom = 0.08F,
                ShiftToGenerateBottomDef = 0.3f,
                AvoidHoles = 0,
                AvoidHolesOffset = 0.4F,
                LinearAdvanceKFactorModel = 0F,
                LinearAdvanceKFactorSupport = 0F,
                MinContoursSegmentLength = 0.3F, //zmiana na 0.3
                MinContoursSegmentFeedRatio = 1.2F, //zmiana na 1.2

                //Settings
                TempExtruder = 290,
                SupportTempExtruder = 0,
                TempBed = 95,

                AutofanMinTime = 15F,//zmiana na 15
                AutofanMinTimeSpeed = 100,//zmiana na 100
                AutofanMaxTime = 30F,//zmiana na 30
                AutofanMaxTimeSpeed = 0,//zmiana na 0
                AutofanFixedEnabled = false, //zmiana na false
                AutofanFixedSpeed = 0F,
                FiltrationFanSpeed = 0F,

                VDB_FanSpeed = 0,//zmiana na 0
                VDT_FanSpeed = 100,//zmiana na 100
                VT_FanSpeed = 0,//zmiana na 0
                VB_FanSpeed = 60,//zmiana na 60
                FL_FanSpeed = 0, //zmiana na 0
                SG_SS_FanSpeed = 60,//zmiana na 60
                BR_FanSpeed = 100,//zmiana na 100
                Raft_FanSpeed = 0,//zmiana na 0

                SL_ContourQuantity = 3,//zmiana na 3
                SL_PrintContoursFromOutside = true, //zmiana na true
                SL_ContourFeed = 0.0267F, //zmiana na 0.0267
                SL_ContourSpeed = 1500, //zmiana na 1500
                SL_ContourOffset = 0.22F,//zmiana na 0.22
                ShrinkageCompensation = 0.22F,
                SL_InnerContourFeed = 0.0267F,//zmiana na 0.0267
                SL_InnerContourSpeed = 1800,//zmiana na 1800
                SL_InnerContourOffset = 0.44F, //zmiana na 0.44
                SL_OverhangingContourShift = 0.22F, //zmiana na 0.22
                SL_OverhangingContoursFeedRatio = 1.37F, //zmiana na 1.37
                SL_BottomContourShift = 0.88F,//zmiana na 0.88
                SL_BottomContourFeedRatio = 1.16F,//zmiana na 1.16
                NozzleOffsetHole = 0.25F,


                VDB_InfillFeed = 0.0479F, //zmiana na 0.0479
                VDB_InfillSpeed = 4800, //zmiana na 4800
                VDB_InfillIncrement = 0.65F,//zmiana na 0.65
                VDB_InfillOffset = 0.5F,//zmiana na 0.5
                VDB_InfillRotate = 45F, //zmiana na 45
                VDB_InfillConnectors = true, //zmiana na true
                VDB_PrintContour = true, //zmiana na true
                VDB_ContourFeed = 0.0479F, //zmiana na 0.0479
                VDB_ContourSpeed = 3600, //zmiana na 3600
                VDB_ContourOffset = 0.25F, //zmiana na 0.25
                VDB_Enlarge = 2F, //zmiana na 2

                VDT_InfillFeed = 0.0429F, //zmiana na 0.0429
                VDT_InfillSpeed = 500, //zmiana na 500
                VDT_InfillIncrement = 0.8F,//zmiana na 0.8
                VDT_InfillOffset = 0.15F, //zmiana na 0.15
                VDT_InfillRotate = 45F, //zmiana na 45
                VDT_InfillConnectors = true, //zmiana na true

                VT_InfillFeed = 0.0219F, //zmiana na 0.0219
                VT_InfillSpeed = 3600, //zmiana na 3600
                VT_InfillIncrement = 0.3678F, //zmiana na 0.3678
                VT_InfillOffset = 0.0768F, //zmiana na 0.0768
                VT_InfillRotate = 45F, //zmiana na 45
                VT_InfillConnectors = true, //zmiana na true
                VT_Enlarge = 2F, //zmiana na 2
                VT_Quantity = 4, //zmiana na 4
                VT_SurfaceQuantity = 2, //zmiana na 2
                VT_InfillSmallMinWidth = 0.099F, //zmiana na 0.099
                VT_InfillSmallMinLength = 1,

                VB_InfillFeed = 0.0279F, //zmiana na 0.0279
                VB_InfillSpeed = 2400, //zmiana na 2400
                VB_InfillIncrement = 0.56F, //zmiana na 0.56
                VB_InfillOffset = 0F, //zmiana na 0
                VB_InfillRotate = 75F, //zmiana na 75
                VB_InfillConnectors = true, //zmiana na true
                VB_Enlarge = 2F, //zmiana na 2
                VB_Quantity = 3, //zmiana na 3
                VB_SurfaceQuantity = 1, //zmiana na 1

                VS_Enable = true, //zmiana na true
                VS_MinSmallWidth = 0.099F,//zmiana na 0.099
                VS_MinSmallFeed = 0.015F, //zmiana na 0.015
                VS_MaxSmallWidth = 0.88F,//zmiana na 0.88
                VS_MaxSmallFeed = 0.0479F, //zmiana na 0.0479
                VS_MinOneLineWidth = 0.3F, //zmiana na 0.3
                VS_MinSnakeLength = 0.6F, //zmiana na 0.6
                VS_Old_Increment = 0.4F, //zmiana na 0.4
                VS_Old_Offset = 0.18F, //zmiana na 0.18
                VS_Old_MinSegmentLength = 0.2F, //zmiana na 0.2
                VS_Old_Feed = 0.0218F, //zmiana na 0.0218

                VBS_MinSmallWidth = 0.099F, //zmiana na 0.099
                VBS_MinSmallFeed = 0.035F, //zmiana na 0.035
                VBS_MaxSmallWidth = 0.88F, //zmiana na 0.88
                VBS_MaxSmallFeed = 0.0629F, //zmiana na 0.0629

                VTS_MinSmallWidth = 0.099F, //zmiana na 0.099
                VTS_MinSmallFeed = 0.015F, //zmiana na 0.015
                VTS_MaxSmallWidth = 0.88F, //zmiana na 0.88
                VTS_MaxSmallFeed = 0.0654F, //zmiana na 0.0654

                IV_InfillFeed = 0.0379F, //zmiana na 0.0379
                IV_InfillSpeed = 5400, //zmiana na 5400
                IV_InfillIncrement = 1F, //zmiana na 1
                IV_InfillOffset = 0.22F, //zmiana na 0.22
                IV_InfillRotate = 45F, //zmiana na 45
                IV_InfillConnectors = true, //zmiana na true
                IV_InfillStartAdd = 0F, //zmiana na 0F
                IV_InfillEndAdd = 0F, //zmiana na 0F

                EnableFirstLayer = true, //zmiana na true
                FL_ContourFeed = 0.0329F, //zmiana na 0.0329
                FL_ContourSpeed = 2400, //zmiana na 2400
                FL_InnerContourOffset = 0.4F,
                FL_InfillFeed = 0.0229F, //zmiana na 0.0229
                FL_InfillSpeed = 2700, //zmiana na 2700
                FL_InfillIncrement = 0.45F, //zmiana na 0.45
                FL_InfillOffset = 0F, //zmiana na 0F
                FL_SecondLayerLower = 0.0375F,
                FL_SupportFeed = 0.0329F, //zmiana na 0.0329
                FL_InfillIncrementSupportRatio = 1.5F, //zmiana na 1.5
                FL_ModelSpace = 0.1F, //zmiana na 0.1

                EnableFirstLayerNoRaft = true, //zmiana na true
                FLNR_ContourFeed = 0.0263F, //zmiana na 0.0263
                FLNR_ContourSpeed = 2400, //zmiana na 2400
                FLNR_InnerContourOffset = 0.4F, //zmiana na 0.4
                FLNR_InfillFeed = 0.0184F, //zmiana na 0.0184
                FLNR_InfillSpeed = 2700, //zmiana na 2700
                FLNR_InfillIncrement = 0.45F, //zmiana na 0.45
                FLNR_InfillOffset = 0.2F, //zmiana na 0.2
                FLNR_SupportFeed = 0.0198F, //zmiana na 0.0198

                SB_Feed = 0.0279F, //zmiana na 0.0279
                SB_Speed = 6000, //zmiana na 6000
                SB_InfillIncrement = 3F, //zmiana na 3
                SB_InfillOffset = 0.5F, //zmiana na 0.5
                SB_InfillRotate = 165F, //zmiana na 165
                SB_PyramidArea = 20F, //zmiana na 20
                SB_PyramidAngle = 60F, //zmiana na 60
                SB_HorizontalSpace = 0.65F, //zmiana na 0.65
                SB_HorizontalSpaceOverhang = 0.4F, //zmiana na 0.4
                SB_VerticalSpaceTop = 1, //zmiana na 1
                SB_VerticalSpaceBottom = 0,
                SB_DefaultAngle = 30F, //zmiana na 30
                SB_MinWidth = 0F,
                SB_MinArea = 0F,
                SB_MaxUnsupportedOverhangShift = 0.51F, //zmiana na 0.51

                SG_InfillFeed = 0.0479F,
                SG_InfillSpeed = 6000, //zmiana na 6000
                SG_InfillIncrement = 0.96F, //zmiana na 0.96
                SG_InfillOffset = 0.2F, //zmiana na 0.2
                SG_InfillRotate = 75F, //zmiana na 75
                SG_EatSupportBase = 0.2F, //zmiana na 0.2
                SG_Quantity = 1, //zmiana na 1

                SS_InfillFeed = 0.0329F,
                SS_InfillSpeed = 3600, //zmiana na 3600
                SS_InfillIncrement = 0.56F, //zmiana na 0.56
                SS_InfillOffset = 0F, //zmiana na 0F
                SS_InfillRotate = 30F, //zmiana na 30
                SS_PrintContour = true, //zmiana na true
                SS_ContourFeed = 0.0329F, //zmiana na 0.0329
                SS_ContourSpeed = 3600, //zmiana na 3600
                SS_ContourOffset = 0.2F, //zmiana na 0.2
                SS_ContourQuantity = 1, //zmiana na 1
                SS_Enlarge = 2F, //zmiana na 2
                SS_Flood = 0.8F, //zmiana na 0.8
                SS_Quantity = 2, //zmiana na 2
                SS_SmallMinFeed = 0.01F, //zmiana na 0.01
                SS_SmallMaxFeed = 0.0329F, //zmiana na 0.0329
                SS_SmallMinWidth = 0.149F, //zmiana na 0.149
                SS_SmallMaxWidth = 0.56F, //zmiana na 0.56
                SS_EatSupportBase = 0.2F, //zmiana na 0.2
                SS_EatSupportGrid = 0.2F, //zmiana na 0.2
                SS_AntiWarpingRing_Enable = false,//zmiana na false
                SBT_Enabled = false,

                EnableBridge = true, //zmiana na true
                BR_MaxLength = 31F, //zmiana na 31
                BR_InfillFeed = 0.0454F, //zmiana na 0.0454
                BR_InfillSpeed = 1200, //zmiana na 1200
                BR_InfillIncrement = 0.8F, //zmiana na 0.8
                BR_Offset = 0.38F, //zmiana na 0.38
                BR_Enlarge = 0.608F, //zmiana na 0.608
                BR_BridgeContourFeedRatio = 1F, //zmiana na 1
                BR_BridgeContourSpeed = 1500, //zmiana na 1500
                BR_BridgeSmallFeedRatio = 1F, //zmiana na 1
                BR_BridgeSmallSpeed = 1200,    //zmiana na 1200

                EnableRaft = true, //zmiana na true
                RaftBaseDoubleContour = true, //zmiana na true
                RB_Feed = 0.3F, //zmiana na 0.3
                RB_Speed = 1200, //zmiana na 1200
                RB_Increment = 3F, //zmiana na 3
                RB_Offsets = 1.3F, //zmiana na 1.3
                RB_InfillRotate = 0F, //zmiana na 0
                RB_RG_Enlarge = 5F, //zmiana na 5
                RB_Height = 0.4F, //zmiana na 0.4
                RB_CleaningLineLength = 60, //zmiana na 60
                RB_RaftDefaultHeight = 0.2F, //zmiana na 0.2
                R2_Feed = 0.07F, //zmiana na 0.07
                R2_Speed = 6000, //zmiana na 6000
                R2_Quantity = 1, //zmiana na 1
                RG_Feed = 0.05F, //zmiana na 0.05
                RG_Speed = 5400, //zmiana na 5400
                RG_Increment = 1F, //zmiana na 1
                RG_InfillRotate = 90F,  //zmiana na 90
                RG_Quantity = 1, //zmiana na 1
                RS_Feed = 0.034F, //zmiana na 0.034
                RS_Speed = 6000, //zmiana na 6000
                RS_Increment = 0.4F, //zmiana na 0.4
                RS_InfillRotate = 10F, //zmiana na 10
                RS_Enlarge = 5F, //zmiana na 5
                RS_Quantity = 2, //zmiana na 2
                BRM_Feed = 0.05F, //zmiana na 0.05
                BRM_Speed = 3600, //zmiana na 3600
                BRM_Increment = 0.4F, //zmiana na 0.4
                BRM_Offset = 0.25F, //zmiana na 0.25
                BRM_Quantity = 2, //zmiana na 2

                R_IdleMoveSpeed = 12000, //zmiana na 12000
                R_MinLength = 2, //zmiana na 2
                R_ForceRetractionOnLayerChange = true, //zmiana na true
                R_Back = 1.2F, //zmiana na 1.2
                R_BackSpeed = 2200, //zmiana na 2200
                R_Forward = 1.2F, //zmiana na 1.2
                R_ForwardSpeed = 2200, //zmiana na 2200
                R_BackSupport = 0F, //zmiana na 0
                R_BackSupportSpeed = 0, //zmiana na 0
                R_ForwardSupport = 0F, //zmiana na 0
                R_ForwardSupportSpeed = 0, //zmiana na 0
                R_ForwardWasteTower = 1.2F, //zmiana na 1.2
                R_ForwardSupportWasteTower = 0F, //zmiana na 0
                R_LongJump = 0F, //zmiana na 0
                R_LongJumpAdd = 0F, //zmiana na 0
                R_ForwardIdle = 0F, //zmiana na 0
                R_LiftZEnable = true, //zmiana na true
                R_LiftZMinLength = 5F, //zmiana na 5
                R_LiftZHeight = 0.2F, //zmiana na 0.2
                R_JumpLiftZ = 0F, //zmiana na 0

                //Contour seam
                SeamZigZag = 0.25F, //zmiana na 0.25
                ContourEntranceLength = 0.4F, //zmiana na 0.4
                ContourEntranceFeed = 0F, //zmiana na 0
                ContourExitLength = 0.4F, //zmiana na 0.4
                ContourExitFeed = 0F, //zmiana na 0
                CutContour = 0.16F, //zmiana na 0.16
                CutContourStart = 0.16F, //zmiana na 0.16
                CutContourSecond = 0.08F, //zmiana na 0.08
                CutContourSecondStart = 0.08F, //zmiana na 0.08
                CutContourSupport = 0.16F, //zmiana na 0.16
                CutContourSupportStart = 0.16F, //zmiana na 0.16
                SeamAvoidOverhangsShift = 0.085F, //zmiana na 0.085

                CutInfillPushContoursEnabled = false, //zmiana na false

                //Extruder selection
                ES_ExtruderNrModel = 0,
                ES_ExtruderNrSupport = 0,
                ES_ExtruderNrRaftLastGrid = 0,
                ES_ExtruderNrRaftSurface = 0,
                ES_ExtruderNrRaft = 0,
                ES_CoolingTower = false, //zmiana na false
                ES_WasteTowerSizeX = 40F, //zmiana na 40
                ES_WasteTowerSizeY = 16F, //zmiana na 16
                ES_WasteTowerCenterX = 175F, //zmiana na 175
                ES_WasteTowerCenterY = 187F, //zmiana na 187
                ES_WasteTowerOffset = 0.44F, //zmiana na 0.44
                ES_WasteTowerSpeedModel = 2000, //zmiana na 2000
                ES_WasteTowerSpeedSupport = 2000, //zmiana na 2000
                ES_WasteTowerFeedModel = 0.0267F, //zmiana na 0.0267f
                ES_WasteTowerFeedSupport = 0.0267F, //zmiana na 0.0267
            };
        }
    }
}
