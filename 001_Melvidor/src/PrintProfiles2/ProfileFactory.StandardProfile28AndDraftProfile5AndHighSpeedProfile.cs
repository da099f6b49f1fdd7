/*
 * Builds three fixed printer configurations as static factory methods on the partial
 * ProfileFactory class. Each method creates a new Configuration from the imported namespace with
 * an object initializer and returns it. No fields or shared state are kept between calls, so the
 * methods can be called in any order and any number of times. The three initializers set the same
 * properties and agree on almost every value, so a change meant for all profiles has to be made in
 * each of them. Differences are noted on each method.
 */
using Melvidor.Classic.Configuration;

namespace PrintProfiles2
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns the baseline profile that the other two methods in this class can be compared
        /// against. Each call builds and returns a separate Configuration, so a caller can change
        /// its copy without affecting later calls or the other profiles. Only string references are
        /// shared, and strings cannot be changed. CreateHighSpeedProfile matches this method except
        /// for IdleMoveSpeed. CreateDraftProfile5 differs in five values, which are listed on that
        /// method.
        /// </summary>
        public static Configuration CreateStandardProfile28()
        {
            // Properties are assigned in the order written, after the Configuration constructor
            // runs. Any property not named here keeps whatever that constructor or the type gives
            // it. StartGCode and EndGCode are built by joining string literals with +, so no
            // separator appears between the pieces beyond the \n they contain. The $(START_Z),
            // $(END_Z), $(EXTRUDER1_TEMP), $(EXTRUDER2_TEMP) and $(Z_POSITION) tokens stay as
            // literal text. Nothing in this initializer replaces them, so whatever writes this
            // G-code has to expand them. SimplifyDistanceSupport (0.015625) is ten times
            // SimplifyDistanceContour (0.0015625).
            return new Configuration
            {
                TempExtruder = 254,
                SupportTempExtruder = 0,
                TempBed = 30,
                EnableRaft = true,
                EnableSupport = true,
                AutofanEnable = false,
                AutofanMinTime = 10,
                AutofanMaxTime = 60,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 1,
                VisibleBottomFirst = false,
                EnableFirstLayer = true,
                EnableBridge = true,

                SL_ContourFeed = 0.031f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.21f,
                SL_MinSegmentLength = 0.0015625f,
                SL_MinSnakeLength = 0.0015625f,
                SL_LayerMinimalTime = 2,

                VD_ContourOffset = 0.2f,
                VD_InfillFeed = 0.030f,
                VD_InfillSpeed = 2400,
                VD_InfillIncrement = 0.5f,
                VD_InfillOffset = 0.1f,
                VD_InfillRotate = 45,
                VD_PrintSecondContour = false,
                VD_SecondContourFeed = 0.015f,
                VD_SecondContourSpeed = 2400,
                VD_SeceondContourOffset = 0.0f,
                VD_UseFanMaxSpeed = true,

                VT_InfillFeed = 0.023f,
                VT_InfillSpeed = 1800,
                VT_InfillIncrement = 0.33f,
                VT_InfillOffset = 0.25f,
                VT_InfillRotate = 45f,
                VT_PrintSecondContour = true,
                VT_SecondContourFeed = 0.0150f,
                VT_SecondContourSpeed = 2400,
                VT_SeceondContourOffset = 0f,
                VT_OffsetToVisible = 0.4f,
                VT_EatVisible = 2f,
                VT_VisibleTopEatInvisible = 3f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 3,
                VT_UseFanMaxSpeed = false,
                VT_SmallFeed = 0f,

                VB_InfillFeed = 0.0235f,
                VB_InfillSpeed = 2000,
                VB_InfillIncrement = 0.46f,
                VB_InfillOffset = 0.1f,
                VB_InfillRotate = 45,
                VB_PrintSecondContour = false,
                VB_SecondContourFeed = 0.015f,
                VB_SecondContourSpeed = 2400,
                VB_SeceondContourOffset = 0.0f,
                VB_OffsetToVisible = 0.4f,
                VB_EatVisible = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = false,
                VS_NarrowSpaceRemovalOffset = 0.525f,
	            VS_NarrowSpaceMinimalArea = 4,
                VS_Feed = 0.006f,
                VS_Speed = 2500,
                VS_Increment = 0.4f,
                VS_Offset = 0.325f,
                VS_MinSegmentLength = 0.0015625f,
                VS_MinSnakeLength = 0.0015625f,

                IV_ContourFeed = 0.030f,
                IV_ContourSpeed = 2400,
                IV_ContourOffset = 0.45f,
                IV_InfillFeed = 0.035f,
                IV_InfillIncrement = 1.0f,
                IV_InfillOffset = 0.55f,
                IV_InfillSpeed = 2200,
                IV_InfillRotate = 45,
                IV_PrintSecondContour = true,  
                IV_SecondContourFeed = 0.015f,
                IV_SecondContourSpeed = 2400,
                IV_SeceondContourOffset = 0.4f,

                FL_ContourFeed = 0.026f,
                FL_ContourSpeed = 2000,
                FL_InfillFeed = 0.023f,
                FL_InfillSpeed = 2000,
                FL_InfillIncrement = 0.55f,
                FL_InfillOffset = 0.5f,
                FL_SecondLayerLower = 0.08f,
                FL_SupportFeed = 0.0f,
                FL_ModelSpace = 0.15f,

                SB_Feed = 0.022f,
                SB_Speed = 2400,
                SB_ContourSpeed = 2400,
                SB_Increment = 3.0f,
                SB_InfillRotate = 60,
                SB_MinimalSupportArea = 0f,
                SB_SupportPyramidAngle = 0f,

                SB_HorizontalSpace = 0.75f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_Angle = 20f,
                SB_ContourOffset = 0.5f,

                SG_InfillFeed = 0.055f,
                SG_InfillSpeed = 3000,
                SG_InfillIncrement = 1.0f,
                SG_InfillOffset = 0.0f,
                SG_InfillRotate = -60,

                SS_Feed = 0.0195f,
                SS_Speed = 3000,
                SS_Increment = 0.34f,
                SS_InfillOffset = 0.0f,
                SS_InfillRotate = 10,
                SS_Enlarge = 2f,
                SS_Offset = 0f,
                SS_Quantity = 3,

                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,

                BR_InfillFeed = 0.035f,
                BR_InfillSpeed = 1200,
                BR_InfillIncrement = 0.6f,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 2400,
                BR_SecondContourOffset = 0.0f,
                BR_MaxLenght = 9f,
                BR_EnlargeOffset = 0.6f,

                RB_ContourOffset = 9.0f,
                RB_Feed = 0.2f,
                RB_Speed = 600,
                RB_Increment = 4.5f,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0.0f,
                RB_Height = 0.2f,
                RB_CleaningLineLenght = 50f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.04f,
                R2_Speed = 1800,
                R2_Quantity = 1,

                RG_Feed = 0.06f,
                RG_Speed = 3000,
                RG_Increment = 1.0f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,

                RS_ContourOffset = 5.0f,
                RS_Feed = 0.034f,
                RS_Speed = 3000,
                RS_Increment = 0.43f,
                RS_InfillRotate = 10.0f,
                RS_Quantity = 2,

                R_Back = 1.5f,
                R_Forward = 1.6f,
                R_BackSupport = 0,
                R_ForwardSupport = 0,
                R_LongJump = 0,
                R_LongJumpAdd = 0,
                R_ForwardIdle = 0,
                R_MinLenght = 2,
                R_BackSupportModel = 0,
                R_ForwardSupportModel = 0,
                R_BackModelSupport = 0,
                R_ForwardModelSupport = 0,
                R_BackSpeed = 1800,
                R_ForwardSpeed = 1800,
                R_BackSpeedSupport = 0,
                R_ForwardSpeedSupport = 0,
                R_BackSupportModelSpeed = 0,
                R_ForwardSupportModelSpeed = 0,
                R_BackModelSupportSpeed = 0,
                R_ForwardModelSupportSpeed = 0,
                R_ForceBetweenContours = true,
                R_ForceOnZChange = true,
                R_LiftZEnable = true,
                R_LiftZMinLength = 5,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0,

                SliceThickness = 0.15f,
                NozzleDiameter = 0.4f,
                EnableEdgeConnectors = 0f,
                NarrowSpaceRemovalOffset = 0.25f,
	            NarrowSpaceMinimalArea = 10f,

                AvoidHoles = 10,
                AvoidHolesOffset = 0.4f,

                RaftBaseDoubleContour = true,

                IdleMoveSpeed = 5400,
                NozzleOffsetHole = 0.22f,

                StartGCode = "; Melvidor M200 Fokus ($(START_Z)mm - $(END_Z)mm)\n" +
                "M602; load filament \nG1 Z1 F600 ; position and heat extruder\nT$(EXTRUDER1_TEMP)\nT1:$(EXTRUDER2_TEMP)\nM104: $(EXTRUDER1_TEMP)\nM104 T1: $(EXTRUDER2_TEMP)\nG4 S4\nG92 E0\nG1 E1.0 F2000\nG92 E0\nG1 F1375\nG1 F2000\nG1 F3000\nG1 E2.0 F3000\n\n" +
                "G1 X20.0 Y20.0\nG92 E0\n G1 F3000 E10\nG1 F2800 X170.0 E32\nG1 X20 Y21 F3000 E35.5; Perimeter\nG1 F1375 ; Dvojity kontur\nG1 F2000 Y19\nG1 Z0.6 F600 Z0.4 ; position and cooll work plane T0\nGI X20.0 Y20.0 E36.0\nG92 E0\nG1 F3000 ; End of start position and cooll work plane T0",

                EndGCode = "; End procedure\nM104 S0\nM104 S0\nM104 T1 S0\nG4 S4\nG92 E0\nG1 E-0.8 F2000 ; short extruder reverse\nG1 E-1.5 F2000 ; retreat to the end of the spring to release its tension\nG0 E0 F2000\n" +
                "G1 Z$(Z_POSITION) F600 ; The Z-axis is shifted 5mm above the last slices after a quarter of a second\nG0 Y195 F600 ;  strong extraction E-7\nM909\nM912\n{M500}\nM502; factory reset\nM103; confirm ",

                PolygonLenght = 20f,
                PolygonPercentage = 50,

                CheapestTravelComputationsLimit = -1,

                LashCorrectionX = 0.0f,
                LashCorrectionY = 0.0f,
                LashSwitchMargin = 0.0f,
           
                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.5f,
                ContourEntranceFeed = 0.045f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.6f,
                ContourExitFeed = 0.0f,

                InfillLineStart = true,
                HideSeamsInCorners = true,

                OffsetVisibleFirst = 0.2f,
                OffsetVisibleSecond = 1.0f,
                EnableVisibleDefInnerContour = false,
                

                SimplifyDistanceContour = 0.0015625f,
                SimplifyDistanceSupport = 0.015625f,

                IsSecondContourFirst = false,
                IsSecondContourLast = true,
                

                CutContour = 0.1f,
                CutContourStart = 0,
                CutContourSecond = 0.6f,
                CutContourSecondStart = 0.8f,
                CutInfill = 0,

                CutContourSupport= 0.1f,
                CutContourSupportStart = 0,

                SeamZigZag = 0.25f,
                
                SwitchExtruder = true,
                ExtruderNrModel = 0,
                ExtruderNrSupport = 1,
                ExtruderNrRaft = 2,
                OffsetDisappearPolygon = 0.05f,

                EnableMinimalPrintFeederate = true,
                MinimalPrintFeederate = 300
            };
        }

        /// <summary>
        /// Builds a profile that starts from the same values as CreateStandardProfile28 and differs
        /// from it in five properties. SL_ContourFeed is 0.040 instead of 0.031, SL_ContourSpeed is
        /// 1600 instead of 1200, and SL_ContourOffset is 0.12 instead of 0.21. VT_InfillSpeed is
        /// 2000 instead of 1800, and IV_InfillIncrement is 0.0 instead of 1.0. Every other property
        /// listed, including both G-code strings and IdleMoveSpeed at 5400, matches the standard
        /// profile. Like the other factories, it returns a new instance on every call.
        /// </summary>
        public static Configuration CreateDraftProfile5()
        {
            // The extruder assignment is carried over unchanged: SwitchExtruder is true and model,
            // support and raft use indices 0, 1 and 2. SupportTempExtruder stays at 0 while
            // TempExtruder is 254. Because this initializer repeats every property instead of
            // copying from CreateStandardProfile28, a change made to the standard profile does not
            // reach this one. The same edit has to be made here, and the same holds for the
            // reverse direction.
            return new Configuration
            {
                TempExtruder = 254,
                SupportTempExtruder = 0,
                TempBed = 30,
                EnableRaft = true,
                EnableSupport = true,
                AutofanEnable = false,
                AutofanMinTime = 10,
                AutofanMaxTime = 60,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 1,
                VisibleBottomFirst = false,
                EnableFirstLayer = true,
                EnableBridge = true,

                SL_ContourFeed = 0.040f,
                SL_ContourSpeed = 1600,
                SL_ContourOffset = 0.12f,
                SL_MinSegmentLength = 0.0015625f,
                SL_MinSnakeLength = 0.0015625f,
                SL_LayerMinimalTime = 2,

                VD_ContourOffset = 0.2f,
                VD_InfillFeed = 0.030f,
                VD_InfillSpeed = 2400,
                VD_InfillIncrement = 0.5f,
                VD_InfillOffset = 0.1f,
                VD_InfillRotate = 45,
                VD_PrintSecondContour = false,
                VD_SecondContourFeed = 0.015f,
                VD_SecondContourSpeed = 2400,
                VD_SeceondContourOffset = 0.0f,
                VD_UseFanMaxSpeed = true,

                VT_InfillFeed = 0.023f,
                VT_InfillSpeed = 2000,
                VT_InfillIncrement = 0.33f,
                VT_InfillOffset = 0.25f,
                VT_InfillRotate = 45f,
                VT_PrintSecondContour = true,
                VT_SecondContourFeed = 0.0150f,
                VT_SecondContourSpeed = 2400,
                VT_SeceondContourOffset = 0f,
                VT_OffsetToVisible = 0.4f,
                VT_EatVisible = 2f,
                VT_VisibleTopEatInvisible = 3f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 3,
                VT_UseFanMaxSpeed = false,
                VT_SmallFeed = 0f,

                VB_InfillFeed = 0.0235f,
                VB_InfillSpeed = 2000,
                VB_InfillIncrement = 0.46f,
                VB_InfillOffset = 0.1f,
                VB_InfillRotate = 45,
                VB_PrintSecondContour = false,
                VB_SecondContourFeed = 0.015f,
                VB_SecondContourSpeed = 2400,
                VB_SeceondContourOffset = 0.0f,
                VB_OffsetToVisible = 0.4f,
                VB_EatVisible = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = false,
                VS_NarrowSpaceRemovalOffset = 0.525f,
	            VS_NarrowSpaceMinimalArea = 4,
                VS_Feed = 0.006f,
                VS_Speed = 2500,
                VS_Increment = 0.4f,
                VS_Offset = 0.325f,
                VS_MinSegmentLength = 0.0015625f,
                VS_MinSnakeLength = 0.0015625f,

                IV_ContourFeed = 0.030f,
                IV_ContourSpeed = 2400,
                IV_ContourOffset = 0.45f,
                IV_InfillFeed = 0.035f,
                IV_InfillIncrement = 0.0f,
                IV_InfillOffset = 0.55f,
                IV_InfillSpeed = 2200,
                IV_InfillRotate = 45,
                IV_PrintSecondContour = true,  
                IV_SecondContourFeed = 0.015f,
                IV_SecondContourSpeed = 2400,
                IV_SeceondContourOffset = 0.4f,

                FL_ContourFeed = 0.026f,
                FL_ContourSpeed = 2000,
                FL_InfillFeed = 0.023f,
                FL_InfillSpeed = 2000,
                FL_InfillIncrement = 0.55f,
                FL_InfillOffset = 0.5f,
                FL_SecondLayerLower = 0.08f,
                FL_SupportFeed = 0.0f,
                FL_ModelSpace = 0.15f,

                SB_Feed = 0.022f,
                SB_Speed = 2400,
                SB_ContourSpeed = 2400,
                SB_Increment = 3.0f,
                SB_InfillRotate = 60,
                SB_MinimalSupportArea = 0f,
                SB_SupportPyramidAngle = 0f,

                SB_HorizontalSpace = 0.75f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_Angle = 20f,
                SB_ContourOffset = 0.5f,

                SG_InfillFeed = 0.055f,
                SG_InfillSpeed = 3000,
                SG_InfillIncrement = 1.0f,
                SG_InfillOffset = 0.0f,
                SG_InfillRotate = -60,

                SS_Feed = 0.0195f,
                SS_Speed = 3000,
                SS_Increment = 0.34f,
                SS_InfillOffset = 0.0f,
                SS_InfillRotate = 10,
                SS_Enlarge = 2f,
                SS_Offset = 0f,
                SS_Quantity = 3,

                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,

                BR_InfillFeed = 0.035f,
                BR_InfillSpeed = 1200,
                BR_InfillIncrement = 0.6f,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 2400,
                BR_SecondContourOffset = 0.0f,
                BR_MaxLenght = 9f,
                BR_EnlargeOffset = 0.6f,

                RB_ContourOffset = 9.0f,
                RB_Feed = 0.2f,
                RB_Speed = 600,
                RB_Increment = 4.5f,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0.0f,
                RB_Height = 0.2f,
                RB_CleaningLineLenght = 50f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.04f,
                R2_Speed = 1800,
                R2_Quantity = 1,

                RG_Feed = 0.06f,
                RG_Speed = 3000,
                RG_Increment = 1.0f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,

                RS_ContourOffset = 5.0f,
                RS_Feed = 0.034f,
                RS_Speed = 3000,
                RS_Increment = 0.43f,
                RS_InfillRotate = 10.0f,
                RS_Quantity = 2,

                R_Back = 1.5f,
                R_Forward = 1.6f,
                R_BackSupport = 0,
                R_ForwardSupport = 0,
                R_LongJump = 0,
                R_LongJumpAdd = 0,
                R_ForwardIdle = 0,
                R_MinLenght = 2,
                R_BackSupportModel = 0,
                R_ForwardSupportModel = 0,
                R_BackModelSupport = 0,
                R_ForwardModelSupport = 0,
                R_BackSpeed = 1800,
                R_ForwardSpeed = 1800,
                R_BackSpeedSupport = 0,
                R_ForwardSpeedSupport = 0,
                R_BackSupportModelSpeed = 0,
                R_ForwardSupportModelSpeed = 0,
                R_BackModelSupportSpeed = 0,
                R_ForwardModelSupportSpeed = 0,
                R_ForceBetweenContours = true,
                R_ForceOnZChange = true,
                R_LiftZEnable = true,
                R_LiftZMinLength = 5,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0,

                SliceThickness = 0.15f,
                NozzleDiameter = 0.4f,
                EnableEdgeConnectors = 0f,
                NarrowSpaceRemovalOffset = 0.25f,
	            NarrowSpaceMinimalArea = 10f,

                AvoidHoles = 10,
                AvoidHolesOffset = 0.4f,

                RaftBaseDoubleContour = true,

                IdleMoveSpeed = 5400,
                NozzleOffsetHole = 0.22f,

                StartGCode = "; Melvidor M200 Fokus ($(START_Z)mm - $(END_Z)mm)\n" +
                "M602; load filament \nG1 Z1 F600 ; position and heat extruder\nT$(EXTRUDER1_TEMP)\nT1:$(EXTRUDER2_TEMP)\nM104: $(EXTRUDER1_TEMP)\nM104 T1: $(EXTRUDER2_TEMP)\nG4 S4\nG92 E0\nG1 E1.0 F2000\nG92 E0\nG1 F1375\nG1 F2000\nG1 F3000\nG1 E2.0 F3000\n\n" +
                "G1 X20.0 Y20.0\nG92 E0\n G1 F3000 E10\nG1 F2800 X170.0 E32\nG1 X20 Y21 F3000 E35.5; Perimeter\nG1 F1375 ; Dvojity kontur\nG1 F2000 Y19\nG1 Z0.6 F600 Z0.4 ; position and cooll work plane T0\nGI X20.0 Y20.0 E36.0\nG92 E0\nG1 F3000 ; End of start position and cooll work plane T0",

                EndGCode = "; End procedure\nM104 S0\nM104 S0\nM104 T1 S0\nG4 S4\nG92 E0\nG1 E-0.8 F2000 ; short extruder reverse\nG1 E-1.5 F2000 ; retreat to the end of the spring to release its tension\nG0 E0 F2000\n" +
                "G1 Z$(Z_POSITION) F600 ; The Z-axis is shifted 5mm above the last slices after a quarter of a second\nG0 Y195 F600 ;  strong extraction E-7\nM909\nM912\n{M500}\nM502; factory reset\nM103; confirm ",

                PolygonLenght = 20f,
                PolygonPercentage = 50,

                CheapestTravelComputationsLimit = -1,

                LashCorrectionX = 0.0f,
                LashCorrectionY = 0.0f,
                LashSwitchMargin = 0.0f,

                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.5f,
                ContourEntranceFeed = 0.045f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.6f,
                ContourExitFeed = 0.0f,


                InfillLineStart = true,
                HideSeamsInCorners = true,

                OffsetVisibleFirst = 0.2f,
                OffsetVisibleSecond = 1.0f,
                EnableVisibleDefInnerContour = false,

                SimplifyDistanceContour = 0.0015625f,
                SimplifyDistanceSupport = 0.015625f,

                IsSecondContourFirst = false,
                IsSecondContourLast = true,

                CutContour = 0.1f,
                CutContourStart = 0,
                CutContourSecond = 0.6f,
                CutContourSecondStart = 0.8f,
                CutInfill = 0,

                CutContourSupport = 0.1f,
                CutContourSupportStart = 0,

                SeamZigZag = 0.25f,

                SwitchExtruder = true,
                ExtruderNrModel = 0,
                ExtruderNrSupport = 1,
                ExtruderNrRaft = 2,
                OffsetDisappearPolygon = 0.05f,

                EnableMinimalPrintFeederate = true,
                MinimalPrintFeederate = 300
            };
        }

        /// <summary>
        /// Builds a profile that matches CreateStandardProfile28 in every listed property except
        /// IdleMoveSpeed. That value is raised from 5400 to 6500. The SL_, VT_ and IV_ values
        /// follow the standard profile, not the draft one; for example, SL_ContourSpeed is 1200 and
        /// IV_InfillIncrement is 1.0. Only the speed of idle moves changes, and every print-move
        /// speed and feed value stays the same. A new Configuration is returned on each call.
        /// </summary>
        public static Configuration CreateHighSpeedProfile()
        {
            // Several values in this initializer are set to 0. These include the R_ retraction
            // variants for support and model transitions and their speeds, LashCorrectionX,
            // LashCorrectionY and LashSwitchMargin. CheapestTravelComputationsLimit is -1,
            // MinimalPrintFeederate is 300 with EnableMinimalPrintFeederate true, and
            // BR_InfillOffset is negative (-0.1). Anything that reads these properties receives
            // these exact numbers from all three factory methods, so a check added elsewhere for
            // zero or negative input applies equally to every profile.
            return new Configuration
            {
                TempExtruder = 254,
                SupportTempExtruder = 0,
                TempBed = 30,
                EnableRaft = true,
                EnableSupport = true,
                AutofanEnable = false,
                AutofanMinTime = 10,
                AutofanMaxTime = 60,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 1,
                VisibleBottomFirst = false,
                EnableFirstLayer = true,
                EnableBridge = true,

                SL_ContourFeed = 0.031f,
                SL_ContourSpeed = 1200,
                SL_ContourOffset = 0.21f,
                SL_MinSegmentLength = 0.0015625f,
                SL_MinSnakeLength = 0.0015625f,
                SL_LayerMinimalTime = 2,

                VD_ContourOffset = 0.2f,
                VD_InfillFeed = 0.030f,
                VD_InfillSpeed = 2400,
                VD_InfillIncrement = 0.5f,
                VD_InfillOffset = 0.1f,
                VD_InfillRotate = 45,
                VD_PrintSecondContour = false,
                VD_SecondContourFeed = 0.015f,
                VD_SecondContourSpeed = 2400,
                VD_SeceondContourOffset = 0.0f,
                VD_UseFanMaxSpeed = true,

                VT_InfillFeed = 0.023f,
                VT_InfillSpeed = 1800,
                VT_InfillIncrement = 0.33f,
                VT_InfillOffset = 0.25f,
                VT_InfillRotate = 45f,
                VT_PrintSecondContour = true,
                VT_SecondContourFeed = 0.0150f,
                VT_SecondContourSpeed = 2400,
                VT_SeceondContourOffset = 0f,
                VT_OffsetToVisible = 0.4f,
                VT_EatVisible = 2f,
                VT_VisibleTopEatInvisible = 3f,
                VT_Quantity = 7,
                VT_SurfaceQuantity = 3,
                VT_UseFanMaxSpeed = false,
                VT_SmallFeed = 0f,

                VB_InfillFeed = 0.0235f,
                VB_InfillSpeed = 2000,
                VB_InfillIncrement = 0.46f,
                VB_InfillOffset = 0.1f,
                VB_InfillRotate = 45,
                VB_PrintSecondContour = false,
                VB_SecondContourFeed = 0.015f,
                VB_SecondContourSpeed = 2400,
                VB_SeceondContourOffset = 0.0f,
                VB_OffsetToVisible = 0.4f,
                VB_EatVisible = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                VS_Enable = false,
                VS_NarrowSpaceRemovalOffset = 0.525f,
	            VS_NarrowSpaceMinimalArea = 4,
                VS_Feed = 0.006f,
                VS_Speed = 2500,
                VS_Increment = 0.4f,
                VS_Offset = 0.325f,
                VS_MinSegmentLength = 0.0015625f,
                VS_MinSnakeLength = 0.0015625f,

                IV_ContourFeed = 0.030f,
                IV_ContourSpeed = 2400,
                IV_ContourOffset = 0.45f,
                IV_InfillFeed = 0.035f,
                IV_InfillIncrement = 1.0f,
                IV_InfillOffset = 0.55f,
                IV_InfillSpeed = 2200,
                IV_InfillRotate = 45,
                IV_PrintSecondContour = true,  
                IV_SecondContourFeed = 0.015f,
                IV_SecondContourSpeed = 2400,
                IV_SeceondContourOffset = 0.4f,

                FL_ContourFeed = 0.026f,
                FL_ContourSpeed = 2000,
                FL_InfillFeed = 0.023f,
                FL_InfillSpeed = 2000,
                FL_InfillIncrement = 0.55f,
                FL_InfillOffset = 0.5f,
                FL_SecondLayerLower = 0.08f,
                FL_SupportFeed = 0.0f,
                FL_ModelSpace = 0.15f,

                SB_Feed = 0.022f,
                SB_Speed = 2400,
                SB_ContourSpeed = 2400,
                SB_Increment = 3.0f,
                SB_InfillRotate = 60,
                SB_MinimalSupportArea = 0f,
                SB_SupportPyramidAngle = 0f,

                SB_HorizontalSpace = 0.75f,
                SB_VerticalSpaceTop = 1,
                SB_VerticalSpaceBottom = 0,
                SB_Angle = 20f,
                SB_ContourOffset = 0.5f,

                SG_InfillFeed = 0.055f,
                SG_InfillSpeed = 3000,
                SG_InfillIncrement = 1.0f,
                SG_InfillOffset = 0.0f,
                SG_InfillRotate = -60,

                SS_Feed = 0.0195f,
                SS_Speed = 3000,
                SS_Increment = 0.34f,
                SS_InfillOffset = 0.0f,
                SS_InfillRotate = 10,
                SS_Enlarge = 2f,
                SS_Offset = 0f,
                SS_Quantity = 3,

                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,

                BR_InfillFeed = 0.035f,
                BR_InfillSpeed = 1200,
                BR_InfillIncrement = 0.6f,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 2400,
                BR_SecondContourOffset = 0.0f,
                BR_MaxLenght = 9f,
                BR_EnlargeOffset = 0.6f,

                RB_ContourOffset = 9.0f,
                RB_Feed = 0.2f,
                RB_Speed = 600,
                RB_Increment = 4.5f,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0.0f,
                RB_Height = 0.2f,
                RB_CleaningLineLenght = 50f,
                RB_RaftDefaultHeight = 0.2f,

                R2_Feed = 0.04f,
                R2_Speed = 1800,
                R2_Quantity = 1,

                RG_Feed = 0.06f,
                RG_Speed = 3000,
                RG_Increment = 1.0f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,

                RS_ContourOffset = 5.0f,
                RS_Feed = 0.034f,
                RS_Speed = 3000,
                RS_Increment = 0.43f,
                RS_InfillRotate = 10.0f,
                RS_Quantity = 2,

                R_Back = 1.5f,
                R_Forward = 1.6f,
                R_BackSupport = 0,
                R_ForwardSupport = 0,
                R_LongJump = 0,
                R_LongJumpAdd = 0,
                R_ForwardIdle = 0,
                R_MinLenght = 2,
                R_BackSupportModel = 0,
                R_ForwardSupportModel = 0,
                R_BackModelSupport = 0,
                R_ForwardModelSupport = 0,
                R_BackSpeed = 1800,
                R_ForwardSpeed = 1800,
                R_BackSpeedSupport = 0,
                R_ForwardSpeedSupport = 0,
                R_BackSupportModelSpeed = 0,
                R_ForwardSupportModelSpeed = 0,
                R_BackModelSupportSpeed = 0,
                R_ForwardModelSupportSpeed = 0,
                R_ForceBetweenContours = true,
                R_ForceOnZChange = true,
                R_LiftZEnable = true,
                R_LiftZMinLength = 5,
                R_LiftZHeight = 0.2f,
                R_JumpLiftZ = 0,

                SliceThickness = 0.15f,
                NozzleDiameter = 0.4f,
                EnableEdgeConnectors = 0f,
                NarrowSpaceRemovalOffset = 0.25f,
	            NarrowSpaceMinimalArea = 10f,

                AvoidHoles = 10,
                AvoidHolesOffset = 0.4f,

                RaftBaseDoubleContour = true,

                IdleMoveSpeed = 6500,
                NozzleOffsetHole = 0.22f,

                StartGCode = "; Melvidor M200 Fokus ($(START_Z)mm - $(END_Z)mm)\n" +
                "M602; load filament \nG1 Z1 F600 ; position and heat extruder\nT$(EXTRUDER1_TEMP)\nT1:$(EXTRUDER2_TEMP)\nM104: $(EXTRUDER1_TEMP)\nM104 T1: $(EXTRUDER2_TEMP)\nG4 S4\nG92 E0\nG1 E1.0 F2000\nG92 E0\nG1 F1375\nG1 F2000\nG1 F3000\nG1 E2.0 F3000\n\n" +
                "G1 X20.0 Y20.0\nG92 E0\n G1 F3000 E10\nG1 F2800 X170.0 E32\nG1 X20 Y21 F3000 E35.5; Perimeter\nG1 F1375 ; Dvojity kontur\nG1 F2000 Y19\nG1 Z0.6 F600 Z0.4 ; position and cooll work plane T0\nGI X20.0 Y20.0 E36.0\nG92 E0\nG1 F3000 ; End of start position and cooll work plane T0",

                EndGCode = "; End procedure\nM104 S0\nM104 S0\nM104 T1 S0\nG4 S4\nG92 E0\nG1 E-0.8 F2000 ; short extruder reverse\nG1 E-1.5 F2000 ; retreat to the end of the spring to release its tension\nG0 E0 F2000\n" +
                "G1 Z$(Z_POSITION) F600 ; The Z-axis is shifted 5mm above the last slices after a quarter of a second\nG0 Y195 F600 ;  strong extraction E-7\nM909\nM912\n{M500}\nM502; factory reset\nM103; confirm ",

                PolygonLenght = 20f,
                PolygonPercentage = 50,

                CheapestTravelComputationsLimit = -1,

                LashCorrectionX = 0.0f,
                LashCorrectionY = 0.0f,
                LashSwitchMargin = 0.0f,

                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.5f,
                ContourEntranceFeed = 0.045f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.6f,
                ContourExitFeed = 0.0f,

                InfillLineStart = true,
                HideSeamsInCorners = true,


                OffsetVisibleFirst = 0.2f,
                OffsetVisibleSecond = 1.0f,
                EnableVisibleDefInnerContour = false,

                SimplifyDistanceContour = 0.0015625f,
                SimplifyDistanceSupport = 0.015625f,

                IsSecondContourFirst = false,
                IsSecondContourLast = true,

                CutContour = 0.1f,
                CutContourStart = 0,
                CutContourSecond = 0.6f,
                CutContourSecondStart = 0.8f,
                CutInfill = 0,

                CutContourSupport = 0.1f,
                CutContourSupportStart = 0,

                SeamZigZag = 0.25f,

                SwitchExtruder = true,
                ExtruderNrModel = 0,
                ExtruderNrSupport = 1,
                ExtruderNrRaft = 2,
                OffsetDisappearPolygon = 0.05f,

                EnableMinimalPrintFeederate = true,
                MinimalPrintFeederate = 300
            };
        }
    }
}
