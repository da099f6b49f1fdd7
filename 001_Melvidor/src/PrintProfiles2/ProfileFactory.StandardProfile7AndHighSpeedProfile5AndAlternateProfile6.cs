/*
 * Builds three fixed print-setting presets for the partial ProfileFactory class, each as a static
 * method that returns a newly allocated Configuration filled by one object initializer. The
 * methods share no state and need no call order; every call yields a separate object, so a caller
 * can change a returned preset without changing the next one. All three set the same members under
 * the same bracketed section labels, and all three take StartGCode and EndGCode from the same two
 * GCodeTemplates.GetText calls. They differ only in chosen speeds, in a few first-layer values and
 * in one wall infill increment.
 */
using Microsoft.Extensions.Configuration;
using Melvidor.Classic.Configuration;

namespace PrintProfiles2
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns the preset whose values the other two methods in this file mostly repeat.
        /// CreateHighSpeedProfile5 keeps its feeds, offsets, counts and flags but raises most
        /// speeds, and CreateAlternateProfile6 changes only IV_InfillIncrement and four FL_
        /// members. Apart from the two template lookups for StartGCode and EndGCode, every value is
        /// a literal or a constant expression, so those members come out the same on every call.
        /// Any Configuration member not named in the initializer keeps whatever the Configuration
        /// type itself assigns, which this method does not control.
        /// </summary>
        public static Configuration CreateStandardProfile7()
        {
            // The derived values are computed in double and then cast to float.
            // SL_MinSegmentLength, SL_MinSnakeLength and SimplifyDistanceContour get 1.0 / 640 =
            // 0.0015625, while SimplifyDistanceSupport gets 1.0 / 64 = 0.015625, ten times larger.
            // AvoidHoles is 0.4 * 25 = 10, where 0.4 is the same figure as NozzleDiameter, and
            // PolygonLenght is 1.0 * 20 = 20. SB_InfillRotate is 60 and SG_InfillRotate is -60, so
            // the two basement layers run at opposite angles. ExtruderNrModel, ExtruderNrSupport
            // and ExtruderNrRaft are set to 0, 1 and 2 alongside SwitchExtruder set to true.
            return new Configuration 
            {
			TempExtruder = 255,
			SupportTempExtruder = 0	,
			TempBed = 80,
			EnableRaft = true,
			EnableSupport = true,
			AutofanEnable = false,
			AutofanMinTime = 10,
			AutofanMaxTime= 60,
			AutofanFixedEnabled = true,
			AutofanFixedSpeed = 0.4f,
			VisibleBottomFirst = false,
			EnableFirstLayer = true,
			EnableBridge = true,

			//[Slicer]

			SL_ContourFeed = 0.0215f,
			SL_ContourSpeed = 900,
			SL_ContourOffset = 0.22f,
			SL_MinSegmentLength = (float)(1.0 / 640),
			SL_MinSnakeLength = (float)(1.0 / 640),
			SL_LayerMinimalTime = 5,

			//[Polygon_Doorway]

			VD_ContourOffset = 0.1f,
			VD_InfillFeed = 0.025f,
			VD_InfillSpeed = 2000,
			VD_InfillIncrement = 0.55f,
			VD_InfillOffset = 0.1f,
			VD_InfillRotate = 45f,
			VD_PrintSecondContour = false,
			VD_SecondContourFeed = 0.014f,
			VD_SecondContourSpeed = 2000,
			VD_SeceondContourOffset = 0f,
			VD_UseFanMaxSpeed = true,

			//[VisibleTop_Doorway]

			VT_InfillFeed = 0.017f,
			VT_InfillSpeed = 2400,
			VT_InfillIncrement = 0.42f,
			VT_InfillOffset = 0.015f,
			VT_InfillRotate = 45,
			VT_PrintSecondContour = true,
			VT_SecondContourFeed = 0.015f,
			VT_SecondContourSpeed = 2400,
			VT_SeceondContourOffset = 0,
			VT_OffsetToVisible = 0.4f,
			VT_EatVisible = 2f,
			VT_VisibleTopEatInvisible = 3,
			VT_Quantity = 8,
			VT_SurfaceQuantity = 2,
			VT_UseFanMaxSpeed = true,
			VT_SmallFeed = 0,

			//[VisibleBottom_Doorway]

			VB_InfillFeed = 0.015f,
			VB_InfillSpeed = 2000,
			VB_InfillIncrement = 0.39f,
			VB_InfillOffset = 0.1f,
			VB_InfillRotate = 45,
			VB_PrintSecondContour = true,
			VB_SecondContourFeed = 0.016f,
			VB_SecondContourSpeed = 2000,
			VB_SeceondContourOffset = 0,
			VB_OffsetToVisible = 0.4f,
			VB_EatVisible = 2f,
			VB_Quantity = 4,
			VB_SurfaceQuantity = 1,

			//[VisibleSmall_Doorway]

			VS_Enable = true,
			VS_NarrowSpaceRemovalOffset = 0.515f,
			VS_NarrowSpaceMinimalArea = 4,
			VS_Feed = 0.008f,
			VS_Speed = 1600,
			VS_Increment = 0.6f,
			VS_Offset = 0.315f,
			VS_MinSegmentLength = 0.8f,
			VS_MinSnakeLength = 0.5f,


			//[Walls]

			IV_ContourFeed = 0.025f,
			IV_ContourSpeed = 2800,
			IV_ContourOffset = 0.55f,
			IV_InfillFeed = 0.03f,
			IV_InfillIncrement = 0.71f,
			IV_InfillOffset = 0.55f,
			IV_InfillSpeed = 2400,
			IV_InfillRotate = 45,
			IV_PrintSecondContour = true,
			IV_SecondContourFeed = 0.015f,
			IV_SecondContourSpeed = 2400,
			IV_SeceondContourOffset = 0.4f,

			//[First_Doorway]

			FL_ContourFeed = 0.02f,
			FL_ContourSpeed = 2000,
			FL_InfillFeed = 0.018f,
			FL_InfillSpeed = 2000,
			FL_InfillIncrement = 0.32f,
			FL_InfillOffset = 0.35f,
			FL_SecondLayerLower = 0.08f,
			FL_SupportFeed = 0.025f,
			FL_ModelSpace = 0.126f,

			//[SupportBasement_Doorway]


			SB_Feed = 0.015f,
			SB_Speed = 2500,
			SB_ContourSpeed = 2500,
			SB_Increment = 4f,
			SB_InfillRotate = 60f,
			SB_MinimalSupportArea = 0f,
			SB_SupportPyramidAngle = 0f,
			SB_HorizontalSpace = 0.75f,
			SB_VerticalSpaceTop = 2,
			SB_VerticalSpaceBottom = 0,
			SB_Angle = 30,
			SB_ContourOffset = 0.7f,

			//[SupportBasementSecond_Doorway]


			SG_InfillFeed = 0.05f,
			SG_InfillSpeed = 3000,
			SG_InfillIncrement = 1f,
			SG_InfillOffset = 0f,
			SG_InfillRotate = -60f,

			//[SupportStructure_Doorway]


			SS_Feed = 0.014f,
			SS_Speed = 3000,
			SS_Increment = 0.4f,
			SS_InfillOffset = 0f,
			SS_InfillRotate = 10f,
			SS_Enlarge = 2f,
			SS_Offset = 0f,
			SS_Quantity = 4,


			//[SupportOffset_Doorway]

			SO_SupportSmallOffsetToSupportInterface = 0.2f,
			SO_SupportSmallOffsetToSupport = 0.2f,
			SO_SupportOffsetToSuportInterface = 0.2f,
			

			//[Bridge_Doorway]

			BR_InfillFeed = 0.04f,
			BR_InfillSpeed = 2200,
			BR_InfillIncrement = 0.5f,
			BR_InfillOffset = -0.1f,
			BR_PrintSecondContour = false,
			BR_SecondContourSpeed = 2400,
			BR_SecondContourOffset = 0f,
			BR_MaxLenght = 9f,
			BR_EnlargeOffset = 0.6f,

			//[Porcupine_Doorway]

			RB_ContourOffset = 9f,
			RB_Feed = 0.3f,
			RB_Speed = 1000,
			RB_Increment = 4.3f,
			RB_InfillOffset = 1.3f,
			RB_InfillRotate = 0.0f,
			RB_Height = 0.2f,
			RB_CleaningLineLenght = 50f,
			RB_RaftDefaultHeight = 0.2f,


			R2_Feed = 0.04f,
			R2_Speed = 3000,
			R2_Quantity = 1,

			RG_Feed = 0.053f,
			RG_Speed = 4000,
			RG_Increment = 1f,
			RG_InfillRotate = 90f,
			RG_Quantity = 2,

			RS_ContourOffset = 5f,
			RS_Feed = 0.033f,
			RS_Speed = 3000,
			RS_Increment = 0.4f,
			RS_InfillRotate = 10,
			RS_Quantity = 3,

			//[Retraction]

			R_Back = 0.9f,
			R_Forward = 0.9f,
			R_BackSupport = 0f,
			R_ForwardSupport = 0f,
			R_LongJump = 0f,
			R_LongJumpAdd = 0f,
			R_ForwardIdle = 0f,
			R_MinLenght = 2f,
			R_BackSupportModel = 0f,
			R_ForwardSupportModel = 0f,
			R_BackModelSupport = 0f,
			R_ForwardModelSupport = 0f,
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
			R_JumpLiftZ =0.0f,

			//[Other]
			
			SliceThickness = 0.1f,
			NozzleDiameter = 0.4f,
			EnableEdgeConnectors = 0f,
			NarrowSpaceRemovalOffset = 0.3f,
			NarrowSpaceMinimalArea = 10f,
			AvoidHoles = (float)(0.4 * 25),
			AvoidHolesOffset = (float)(0.4),
			RaftBaseDoubleContour = true,
			IdleMoveSpeed = 4000,
			NozzleOffsetHole = 0.22f,
			StartGCode = GCodeResources.GCodeTemplates.GetText(24986),
			EndGCode = GCodeResources.GCodeTemplates.GetText(25628),
			PolygonLenght = ((float)(1.0 * 20)),
			PolygonPercentage = 50f,
			CheapestTravelComputationsLimit = -1,
			LashCorrectionX = 0f,
			LashCorrectionY = 0f,
			LashSwitchMargin = 0f,
			ContourEntranceAngle = -65f,
			ContourEntranceLength = 0.5f,
			ContourEntranceFeed = 0.045f,
			ContourExitAngle = -125f,
			ContourExitLength = 0.6f,
			ContourExitFeed = 0.00f,
			InfillLineStart = true,
			HideSeamsInCorners = true,
			OffsetVisibleFirst = 0.2f,
			OffsetVisibleSecond = 1,
			EnableVisibleDefInnerContour = false,
			SimplifyDistanceContour = (float)(1.0 / 640),
			SimplifyDistanceSupport = (float)(1.0 / 64),
			IsSecondContourFirst = false,
			IsSecondContourLast = true,
			CutContour = 0.1f,
			CutContourStart = 0f,
			CutContourSecond = 0.6f,
			CutContourSecondStart = 0.8f,
			CutInfill = 0.0f,
			CutContourSupport = 0.1f,
			CutContourSupportStart = 0.0f,
			SeamZigZag = 0.25f,
			SwitchExtruder = true,
			ExtruderNrModel = 0,
			ExtruderNrSupport = 1,
			ExtruderNrRaft = 2,
			OffsetDisappearPolygon = 0.0f,
			EnableMinimalPrintFeederate = true,
			MinimalPrintFeederate = 300
            };
        }


        /// <summary>
        /// Returns a preset that keeps every feed, offset, count and flag of CreateStandardProfile7
        /// and raises the speeds. For example, SL_ContourSpeed doubles from 900 to 1800,
        /// VT_InfillSpeed and VT_SecondContourSpeed go from 2400 to 5000, and all three IV_ wall
        /// speeds become 6000, up from 2800 and 2400. SB_Speed and SB_ContourSpeed go from 2500 to
        /// 7000, and IdleMoveSpeed goes from 4000 to 7000. Not every speed changes: both BR_ bridge
        /// speeds, R_BackSpeed, R_ForwardSpeed and MinimalPrintFeederate stay exactly as in the
        /// standard preset.
        /// </summary>
        public static Configuration CreateHighSpeedProfile5()
        {
            // The remaining speed changes against the standard preset are these. The VD_ and VB_
            // speeds go from 2000 to 2300, VS_Speed from 1600 to 2200, FL_ContourSpeed from 2000
            // to 2120 and FL_InfillSpeed from 2000 to 2500. SG_InfillSpeed, SS_Speed, R2_Speed and
            // RS_Speed go from 3000 to 5000, RG_Speed from 4000 to 5000 and RB_Speed from 1000 to
            // 1400. StartGCode and EndGCode use the same GetText arguments as the other two
            // presets, so any change to those two templates reaches all three presets at once.
            return new Configuration
            {
                TempExtruder = 255,
                SupportTempExtruder = 0,
                TempBed = 80,
                EnableRaft = true,
                EnableSupport = true,
                AutofanEnable = false,
                AutofanMinTime = 10,
                AutofanMaxTime = 60,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 0.4f,
                VisibleBottomFirst = false,
                EnableFirstLayer = true,
                EnableBridge = true,

                //[Slicer]

                SL_ContourFeed = 0.0215f,
                SL_ContourSpeed = 1800,
                SL_ContourOffset = 0.22f,
                SL_MinSegmentLength = (float)(1.0 / 640),
                SL_MinSnakeLength = (float)(1.0 / 640),
                SL_LayerMinimalTime = 5,

                //[Polygon_Doorway]

                VD_ContourOffset = 0.1f,
                VD_InfillFeed = 0.025f,
                VD_InfillSpeed = 2300,
                VD_InfillIncrement = 0.55f,
                VD_InfillOffset = 0.1f,
                VD_InfillRotate = 45f,
                VD_PrintSecondContour = false,
                VD_SecondContourFeed = 0.014f,
                VD_SecondContourSpeed = 2300,
                VD_SeceondContourOffset = 0f,
                VD_UseFanMaxSpeed = true,

                //[VisibleTop_Doorway]

                VT_InfillFeed = 0.017f,
                VT_InfillSpeed = 5000,
                VT_InfillIncrement = 0.42f,
                VT_InfillOffset = 0.015f,
                VT_InfillRotate = 45,
                VT_PrintSecondContour = true,
                VT_SecondContourFeed = 0.015f,
                VT_SecondContourSpeed = 5000,
                VT_SeceondContourOffset = 0,
                VT_OffsetToVisible = 0.4f,
                VT_EatVisible = 2f,
                VT_VisibleTopEatInvisible = 3,
                VT_Quantity = 8,
                VT_SurfaceQuantity = 2,
                VT_UseFanMaxSpeed = true,
                VT_SmallFeed = 0,

                //[VisibleBottom_Doorway]

                VB_InfillFeed = 0.015f,
                VB_InfillSpeed = 2300,
                VB_InfillIncrement = 0.39f,
                VB_InfillOffset = 0.1f,
                VB_InfillRotate = 45,
                VB_PrintSecondContour = true,
                VB_SecondContourFeed = 0.016f,
                VB_SecondContourSpeed = 2300,
                VB_SeceondContourOffset = 0,
                VB_OffsetToVisible = 0.4f,
                VB_EatVisible = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                //[VisibleSmall_Doorway]

                VS_Enable = true,
                VS_NarrowSpaceRemovalOffset = 0.515f,
                VS_NarrowSpaceMinimalArea = 4,
                VS_Feed = 0.008f,
                VS_Speed = 2200,
                VS_Increment = 0.6f,
                VS_Offset = 0.315f,
                VS_MinSegmentLength = 0.8f,
                VS_MinSnakeLength = 0.5f,


                //[Walls]

                IV_ContourFeed = 0.025f,
                IV_ContourSpeed = 6000,
                IV_ContourOffset = 0.55f,
                IV_InfillFeed = 0.03f,
                IV_InfillIncrement = 0.71f,
                IV_InfillOffset = 0.55f,
                IV_InfillSpeed = 6000,
                IV_InfillRotate = 45,
                IV_PrintSecondContour = true,
                IV_SecondContourFeed = 0.015f,
                IV_SecondContourSpeed = 6000,
                IV_SeceondContourOffset = 0.4f,

                //[First_Doorway]

                FL_ContourFeed = 0.02f,
                FL_ContourSpeed = 2120,
                FL_InfillFeed = 0.018f,
                FL_InfillSpeed = 2500,
                FL_InfillIncrement = 0.32f,
                FL_InfillOffset = 0.35f,
                FL_SecondLayerLower = 0.08f,
                FL_SupportFeed = 0.025f,
                FL_ModelSpace = 0.126f,

                //[SupportBasement_Doorway]


                SB_Feed = 0.015f,
                SB_Speed = 7000,
                SB_ContourSpeed = 7000,
                SB_Increment = 4f,
                SB_InfillRotate = 60f,
                SB_MinimalSupportArea = 0f,
                SB_SupportPyramidAngle = 0f,
                SB_HorizontalSpace = 0.75f,
                SB_VerticalSpaceTop = 2,
                SB_VerticalSpaceBottom = 0,
                SB_Angle = 30,
                SB_ContourOffset = 0.7f,

                //[SupportBasementSecond_Doorway]


                SG_InfillFeed = 0.05f,
                SG_InfillSpeed = 5000,
                SG_InfillIncrement = 1f,
                SG_InfillOffset = 0f,
                SG_InfillRotate = -60f,

                //[SupportStructure_Doorway]


                SS_Feed = 0.014f,
                SS_Speed = 5000,
                SS_Increment = 0.4f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 10f,
                SS_Enlarge = 2f,
                SS_Offset = 0f,
                SS_Quantity = 4,


                //[SupportOffset_Doorway]

                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,


                //[Bridge_Doorway]

                BR_InfillFeed = 0.04f,
                BR_InfillSpeed = 2200,
                BR_InfillIncrement = 0.5f,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 2400,
                BR_SecondContourOffset = 0f,
                BR_MaxLenght = 9f,
                BR_EnlargeOffset = 0.6f,

                //[Porcupine_Doorway]

                RB_ContourOffset = 9f,
                RB_Feed = 0.3f,
                RB_Speed = 1400,
                RB_Increment = 4.3f,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0.0f,
                RB_Height = 0.2f,
                RB_CleaningLineLenght = 50f,
                RB_RaftDefaultHeight = 0.2f,


                R2_Feed = 0.04f,
                R2_Speed = 5000,
                R2_Quantity = 1,

                RG_Feed = 0.053f,
                RG_Speed = 5000,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,

                RS_ContourOffset = 5f,
                RS_Feed = 0.033f,
                RS_Speed = 5000,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10,
                RS_Quantity = 3,

                //[Retraction]

                R_Back = 0.9f,
                R_Forward = 0.9f,
                R_BackSupport = 0f,
                R_ForwardSupport = 0f,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,
                R_MinLenght = 2f,
                R_BackSupportModel = 0f,
                R_ForwardSupportModel = 0f,
                R_BackModelSupport = 0f,
                R_ForwardModelSupport = 0f,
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
                R_JumpLiftZ = 0.0f,

                //[Other]

                SliceThickness = 0.1f,
                NozzleDiameter = 0.4f,
                EnableEdgeConnectors = 0f,
                NarrowSpaceRemovalOffset = 0.3f,
                NarrowSpaceMinimalArea = 10f,
                AvoidHoles = (float)(0.4 * 25),
                AvoidHolesOffset = (float)(0.4),
                RaftBaseDoubleContour = true,
                IdleMoveSpeed = 7000,
                NozzleOffsetHole = 0.22f,
                StartGCode = GCodeResources.GCodeTemplates.GetText(24986),
                EndGCode = GCodeResources.GCodeTemplates.GetText(25628),
                PolygonLenght = ((float)(1.0 * 20)),
                PolygonPercentage = 50f,
                CheapestTravelComputationsLimit = -1,
                LashCorrectionX = 0f,
                LashCorrectionY = 0f,
                LashSwitchMargin = 0f,
                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.5f,
                ContourEntranceFeed = 0.045f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.6f,
                ContourExitFeed = 0.00f,
                InfillLineStart = true,
                HideSeamsInCorners = true,
                OffsetVisibleFirst = 0.2f,
                OffsetVisibleSecond = 1,
                EnableVisibleDefInnerContour = false,
                SimplifyDistanceContour = (float)(1.0 / 640),
                SimplifyDistanceSupport = (float)(1.0 / 64),
                IsSecondContourFirst = false,
                IsSecondContourLast = true,
                CutContour = 0.1f,
                CutContourStart = 0f,
                CutContourSecond = 0.6f,
                CutContourSecondStart = 0.8f,
                CutInfill = 0.0f,
                CutContourSupport = 0.1f,
                CutContourSupportStart = 0.0f,
                SeamZigZag = 0.25f,
                SwitchExtruder = true,
                ExtruderNrModel = 0,
                ExtruderNrSupport = 1,
                ExtruderNrRaft = 2,
                OffsetDisappearPolygon = 0.0f,
                EnableMinimalPrintFeederate = true,
                MinimalPrintFeederate = 300


            };
        }
        /// <summary>
        /// Returns a preset equal to CreateStandardProfile7 except in five members.
        /// IV_InfillIncrement is 0f instead of 0.71f, FL_ContourFeed is 0.023f instead of 0.02f,
        /// FL_ContourSpeed is 2200 instead of 2000, FL_InfillFeed is 0.017f instead of 0.018f and
        /// FL_InfillIncrement is 0.31f instead of 0.32f. Every speed outside the FL_ group matches
        /// the standard preset, including IdleMoveSpeed at 4000 and SL_ContourSpeed at 900. As with
        /// the other two methods, each call builds a new object, so changing one returned preset
        /// has no effect on later calls.
        /// </summary>
        public static Configuration CreateAlternateProfile6()
        {
            // The three initializers are written out in full rather than built from one another,
            // so a shared value such as TempExtruder 255, TempBed 80 or SliceThickness 0.1f has to
            // be edited in each method to keep the presets alike. IV_InfillIncrement set to 0f
            // here is the only zero increment across all three presets; every other increment,
            // from VB_InfillIncrement at 0.39f up to RB_Increment at 4.3f, is positive. The FL_
            // first-layer changes pair a higher contour feed with a slightly lower infill feed and
            // a slightly smaller infill increment than the standard preset.
            return new Configuration
            {
                TempExtruder = 255,
                SupportTempExtruder = 0,
                TempBed = 80,
                EnableRaft = true,
                EnableSupport = true,
                AutofanEnable = false,
                AutofanMinTime = 10,
                AutofanMaxTime = 60,
                AutofanFixedEnabled = true,
                AutofanFixedSpeed = 0.4f,
                VisibleBottomFirst = false,
                EnableFirstLayer = true,
                EnableBridge = true,

                //[Slicer]

                SL_ContourFeed = 0.0215f,
                SL_ContourSpeed = 900,
                SL_ContourOffset = 0.22f,
                SL_MinSegmentLength = (float)(1.0 / 640),
                SL_MinSnakeLength = (float)(1.0 / 640),
                SL_LayerMinimalTime = 5,

                //[Polygon_Doorway]

                VD_ContourOffset = 0.1f,
                VD_InfillFeed = 0.025f,
                VD_InfillSpeed = 2000,
                VD_InfillIncrement = 0.55f,
                VD_InfillOffset = 0.1f,
                VD_InfillRotate = 45f,
                VD_PrintSecondContour = false,
                VD_SecondContourFeed = 0.014f,
                VD_SecondContourSpeed = 2000,
                VD_SeceondContourOffset = 0f,
                VD_UseFanMaxSpeed = true,

                //[VisibleTop_Doorway]

                VT_InfillFeed = 0.017f,
                VT_InfillSpeed = 2400,
                VT_InfillIncrement = 0.42f,
                VT_InfillOffset = 0.015f,
                VT_InfillRotate = 45,
                VT_PrintSecondContour = true,
                VT_SecondContourFeed = 0.015f,
                VT_SecondContourSpeed = 2400,
                VT_SeceondContourOffset = 0,
                VT_OffsetToVisible = 0.4f,
                VT_EatVisible = 2f,
                VT_VisibleTopEatInvisible = 3,
                VT_Quantity = 8,
                VT_SurfaceQuantity = 2,
                VT_UseFanMaxSpeed = true,
                VT_SmallFeed = 0,

                //[VisibleBottom_Doorway]

                VB_InfillFeed = 0.015f,
                VB_InfillSpeed = 2000,
                VB_InfillIncrement = 0.39f,
                VB_InfillOffset = 0.1f,
                VB_InfillRotate = 45,
                VB_PrintSecondContour = true,
                VB_SecondContourFeed = 0.016f,
                VB_SecondContourSpeed = 2000,
                VB_SeceondContourOffset = 0,
                VB_OffsetToVisible = 0.4f,
                VB_EatVisible = 2f,
                VB_Quantity = 4,
                VB_SurfaceQuantity = 1,

                //[VisibleSmall_Doorway]

                VS_Enable = true,
                VS_NarrowSpaceRemovalOffset = 0.515f,
                VS_NarrowSpaceMinimalArea = 4,
                VS_Feed = 0.008f,
                VS_Speed = 1600,
                VS_Increment = 0.6f,
                VS_Offset = 0.315f,
                VS_MinSegmentLength = 0.8f,
                VS_MinSnakeLength = 0.5f,


                //[Walls]

                IV_ContourFeed = 0.025f,
                IV_ContourSpeed = 2800,
                IV_ContourOffset = 0.55f,
                IV_InfillFeed = 0.03f,
                IV_InfillIncrement = 0f,
                IV_InfillOffset = 0.55f,
                IV_InfillSpeed = 2400,
                IV_InfillRotate = 45,
                IV_PrintSecondContour = true,
                IV_SecondContourFeed = 0.015f,
                IV_SecondContourSpeed = 2400,
                IV_SeceondContourOffset = 0.4f,

                //[First_Doorway]

                FL_ContourFeed = 0.023f,
                FL_ContourSpeed = 2200,
                FL_InfillFeed = 0.017f,
                FL_InfillSpeed = 2000,
                FL_InfillIncrement = 0.31f,
                FL_InfillOffset = 0.35f,
                FL_SecondLayerLower = 0.08f,
                FL_SupportFeed = 0.025f,
                FL_ModelSpace = 0.126f,

                //[SupportBasement_Doorway]


                SB_Feed = 0.015f,
                SB_Speed = 2500,
                SB_ContourSpeed = 2500,
                SB_Increment = 4f,
                SB_InfillRotate = 60f,
                SB_MinimalSupportArea = 0f,
                SB_SupportPyramidAngle = 0f,
                SB_HorizontalSpace = 0.75f,
                SB_VerticalSpaceTop = 2,
                SB_VerticalSpaceBottom = 0,
                SB_Angle = 30,
                SB_ContourOffset = 0.7f,

                //[SupportBasementSecond_Doorway]


                SG_InfillFeed = 0.05f,
                SG_InfillSpeed = 3000,
                SG_InfillIncrement = 1f,
                SG_InfillOffset = 0f,
                SG_InfillRotate = -60f,

                //[SupportStructure_Doorway]


                SS_Feed = 0.014f,
                SS_Speed = 3000,
                SS_Increment = 0.4f,
                SS_InfillOffset = 0f,
                SS_InfillRotate = 10f,
                SS_Enlarge = 2f,
                SS_Offset = 0f,
                SS_Quantity = 4,


                //[SupportOffset_Doorway]

                SO_SupportSmallOffsetToSupportInterface = 0.2f,
                SO_SupportSmallOffsetToSupport = 0.2f,
                SO_SupportOffsetToSuportInterface = 0.2f,


                //[Bridge_Doorway]

                BR_InfillFeed = 0.04f,
                BR_InfillSpeed = 2200,
                BR_InfillIncrement = 0.5f,
                BR_InfillOffset = -0.1f,
                BR_PrintSecondContour = false,
                BR_SecondContourSpeed = 2400,
                BR_SecondContourOffset = 0f,
                BR_MaxLenght = 9f,
                BR_EnlargeOffset = 0.6f,

                //[Porcupine_Doorway]

                RB_ContourOffset = 9f,
                RB_Feed = 0.3f,
                RB_Speed = 1000,
                RB_Increment = 4.3f,
                RB_InfillOffset = 1.3f,
                RB_InfillRotate = 0.0f,
                RB_Height = 0.2f,
                RB_CleaningLineLenght = 50f,
                RB_RaftDefaultHeight = 0.2f,


                R2_Feed = 0.04f,
                R2_Speed = 3000,
                R2_Quantity = 1,

                RG_Feed = 0.053f,
                RG_Speed = 4000,
                RG_Increment = 1f,
                RG_InfillRotate = 90f,
                RG_Quantity = 2,

                RS_ContourOffset = 5f,
                RS_Feed = 0.033f,
                RS_Speed = 3000,
                RS_Increment = 0.4f,
                RS_InfillRotate = 10,
                RS_Quantity = 3,

                //[Retraction]

                R_Back = 0.9f,
                R_Forward = 0.9f,
                R_BackSupport = 0f,
                R_ForwardSupport = 0f,
                R_LongJump = 0f,
                R_LongJumpAdd = 0f,
                R_ForwardIdle = 0f,
                R_MinLenght = 2f,
                R_BackSupportModel = 0f,
                R_ForwardSupportModel = 0f,
                R_BackModelSupport = 0f,
                R_ForwardModelSupport = 0f,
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
                R_JumpLiftZ = 0.0f,

                //[Other]

                SliceThickness = 0.1f,
                NozzleDiameter = 0.4f,
                EnableEdgeConnectors = 0f,
                NarrowSpaceRemovalOffset = 0.3f,
                NarrowSpaceMinimalArea = 10f,
                AvoidHoles = (float)(0.4 * 25),
                AvoidHolesOffset = (float)(0.4),
                RaftBaseDoubleContour = true,
                IdleMoveSpeed = 4000,
                NozzleOffsetHole = 0.22f,
                StartGCode = GCodeResources.GCodeTemplates.GetText(24986),
                EndGCode = GCodeResources.GCodeTemplates.GetText(25628),
                PolygonLenght = ((float)(1.0 * 20)),
                PolygonPercentage = 50f,
                CheapestTravelComputationsLimit = -1,
                LashCorrectionX = 0f,
                LashCorrectionY = 0f,
                LashSwitchMargin = 0f,
                ContourEntranceAngle = -65f,
                ContourEntranceLength = 0.5f,
                ContourEntranceFeed = 0.045f,
                ContourExitAngle = -125f,
                ContourExitLength = 0.6f,
                ContourExitFeed = 0.00f,
                InfillLineStart = true,
                HideSeamsInCorners = true,
                OffsetVisibleFirst = 0.2f,
                OffsetVisibleSecond = 1,
                EnableVisibleDefInnerContour = false,
                SimplifyDistanceContour = (float)(1.0 / 640),
                SimplifyDistanceSupport = (float)(1.0 / 64),
                IsSecondContourFirst = false,
                IsSecondContourLast = true,
                CutContour = 0.1f,
                CutContourStart = 0f,
                CutContourSecond = 0.6f,
                CutContourSecondStart = 0.8f,
                CutInfill = 0.0f,
                CutContourSupport = 0.1f,
                CutContourSupportStart = 0.0f,
                SeamZigZag = 0.25f,
                SwitchExtruder = true,
                ExtruderNrModel = 0,
                ExtruderNrSupport = 1,
                ExtruderNrRaft = 2,
                OffsetDisappearPolygon = 0.0f,
                EnableMinimalPrintFeederate = true,
                MinimalPrintFeederate = 300

            };
        }

    }
}
