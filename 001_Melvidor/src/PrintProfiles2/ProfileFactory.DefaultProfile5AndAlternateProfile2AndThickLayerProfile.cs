/*
 * Builds complete print-setting presets as Configuration objects. Each static method of
 * ProfileFactory constructs a fresh instance with an object initializer and returns it, so the
 * methods share no state and need no call order. CreateDefaultProfile5 and CreateAlternateProfile2
 * assign the same value to every listed property. CreateThickLayerProfile raises SliceThickness
 * from 0.15 to 0.2 and changes a set of feed, speed, increment, offset, quantity and cut values to
 * go with it. Temperatures, raft, retraction, G-code strings and extruder numbers are the same in
 * all three.
 */
using Melvidor.Classic.Configuration;

namespace PrintProfiles2
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns a new Configuration on every call, so a caller can alter the result without
        /// affecting results of later calls. The assignments run in the order written, after
        /// Configuration's parameterless constructor. Any property not named here keeps whatever
        /// that constructor leaves. Every value is a literal and nothing is derived at run time, so
        /// changing one value, such as SliceThickness, does not adjust the feeds listed beside it.
        /// Each value here equals the one in CreateAlternateProfile2, so an edit meant for both
        /// lists must be made in both.
        /// </summary>
        public static Configuration CreateDefaultProfile5() {
    			// Extruder 0 prints the model, 1 the support and 2 the raft, with SwitchExtruder
    			// on. In G-code, StartGCode "G1 F1800" is a linear move word that sets feed rate F
    			// to 1800, and EndGCode "G92 E0" sets the extruder axis position to zero.
    			// FL_InfillIncrement and FL_InfillOffset are both 0.34. VS_Offset 0.325 is half of
    			// VS_NarrowSpaceRemovalOffset 0.65. SimplifyDistanceSupport 0.015625 is ten times
    			// SimplifyDistanceContour 0.0015625.
    			return new Configuration {
    				TempExtruder = 275, SupportTempExtruder = 0, TempBed = 80,
    				EnableRaft = true, EnableSupport = true, AutofanEnable = false, AutofanMinTime = 10f, AutofanMaxTime = 60f, AutofanFixedEnabled = false, AutofanFixedSpeed = 0.8f,
    				VisibleBottomFirst = false, EnableFirstLayer = true, EnableBridge = true,
    				SL_ContourFeed = 0.03375f, SL_ContourSpeed = 1200, SL_ContourOffset = 0.22f, SL_MinSegmentLength = 0.0015625f, SL_MinSnakeLength = 0.0015625f, SL_LayerMinimalTime = 5,
    				VD_ContourOffset = 0.2f, VD_InfillFeed = 0.03f, VD_InfillSpeed = 2400, VD_InfillIncrement = 0.5f, VD_InfillOffset = 0.1f, VD_InfillRotate = 45f, VD_PrintSecondContour = false, VD_SecondContourFeed = 0.015f, VD_SecondContourSpeed = 2400, VD_SeceondContourOffset = 0f,
    				VD_UseFanMaxSpeed = true,
    				VT_InfillFeed = 0.023f, VT_InfillSpeed = 2400, VT_InfillIncrement = 0.37f, VT_InfillOffset = 0.14f, VT_InfillRotate = 45f, VT_PrintSecondContour = true, VT_SecondContourFeed = 0.015f, VT_SecondContourSpeed = 2400, VT_SeceondContourOffset = 0f, VT_OffsetToVisible = 0.4f, VT_EatVisible = 2f, VT_VisibleTopEatInvisible = 3f, VT_Quantity = 7, VT_SurfaceQuantity = 3,
    				VT_UseFanMaxSpeed = false, VT_SmallFeed = 0f,
    				VB_InfillFeed = 0.0205f, VB_InfillSpeed = 2400, VB_InfillIncrement = 0.35f, VB_InfillOffset = 0.08f, VB_InfillRotate = 45f, VB_PrintSecondContour = false, VB_SecondContourFeed = 0.015f, VB_SecondContourSpeed = 2400, VB_SeceondContourOffset = 0f, VB_OffsetToVisible = 0.4f, VB_EatVisible = 2f, VB_Quantity = 4, VB_SurfaceQuantity = 1,
    				VS_Enable = true, VS_NarrowSpaceRemovalOffset = 0.65f, VS_NarrowSpaceMinimalArea = 4f, VS_Feed = 0.02f, VS_Speed = 1600, VS_Increment = 0.6f, VS_Offset = 0.325f, VS_MinSegmentLength = 0.0015625f, VS_MinSnakeLength = 0.0015625f,
    				IV_ContourFeed = 0.03f, IV_ContourSpeed = 3000, IV_ContourOffset = 0.55f, IV_InfillFeed = 0.03375f, IV_InfillIncrement = 0.8f, IV_InfillOffset = 0.55f, IV_InfillSpeed = 2400, IV_InfillRotate = 45f, IV_PrintSecondContour = true, IV_SecondContourFeed = 0.015f, IV_SecondContourSpeed = 2400, IV_SeceondContourOffset = 0.4f,
    				FL_ContourFeed = 0.032f, FL_ContourSpeed = 2000, FL_InfillFeed = 0.018f, FL_InfillSpeed = 2000, FL_InfillIncrement = 0.34f, FL_InfillOffset = 0.34f, FL_SecondLayerLower = 0.08f, FL_SupportFeed = 0f, FL_ModelSpace = 0.08f,
    				SB_Feed = 0.024375f, SB_Speed = 3000, SB_ContourSpeed = 3000, SB_Increment = 4f, SB_InfillRotate = 60f, SB_MinimalSupportArea = 0f, SB_SupportPyramidAngle = 0f, SB_HorizontalSpace = 0.75f, SB_VerticalSpaceTop = 1, SB_VerticalSpaceBottom = 0, SB_Angle = 20f, SB_ContourOffset = 0.5f,
    				SG_InfillFeed = 0.05f, SG_InfillSpeed = 3000, SG_InfillIncrement = 1f, SG_InfillOffset = 0f, SG_InfillRotate = -60f,
    				SS_Feed = 0.02f, SS_Speed = 3000, SS_Increment = 0.35f, SS_InfillOffset = 0f, SS_InfillRotate = 10f, SS_Enlarge = 2f, SS_Offset = 0f, SS_Quantity = 2,
    				SO_SupportSmallOffsetToSupportInterface = 0.2f, SO_SupportSmallOffsetToSupport = 0.2f, SO_SupportOffsetToSuportInterface = 0.2f,
    				BR_InfillFeed = 0.035f, BR_InfillSpeed = 1200, BR_InfillIncrement = 0.6f, BR_InfillOffset = -0.1f, BR_PrintSecondContour = false, BR_SecondContourSpeed = 2400, BR_SecondContourOffset = 0f, BR_MaxLenght = 9f, BR_EnlargeOffset = 0.6f,
    				RB_ContourOffset = 9f, RB_Feed = 0.3f, RB_Speed = 600, RB_Increment = 4.3f, RB_InfillOffset = 1.3f, RB_InfillRotate = 0f, RB_Height = 0.2f, RB_CleaningLineLenght = 50f, RB_RaftDefaultHeight = 0.2f,
    				R2_Feed = 0.04f, R2_Speed = 1800, R2_Quantity = 1, RG_Feed = 0.053f, RG_Speed = 3000, RG_Increment = 1f, RG_InfillRotate = 90f, RG_Quantity = 2,
    				RS_ContourOffset = 5f, RS_Feed = 0.033f, RS_Speed = 3000, RS_Increment = 0.4f, RS_InfillRotate = 10f, RS_Quantity = 2,
    				R_Back = 0.8f, R_Forward = 0.8f, R_BackSupport = 0f, R_ForwardSupport = 0f, R_LongJump = 0f, R_LongJumpAdd = 0f, R_ForwardIdle = 0f, R_MinLenght = 2f, R_BackSupportModel = 0f, R_ForwardSupportModel = 0f, R_BackModelSupport = 0f, R_ForwardModelSupport = 0f, R_BackSpeed = 2200, R_ForwardSpeed = 2200, R_BackSpeedSupport = 0, R_ForwardSpeedSupport = 0, R_BackSupportModelSpeed = 0, R_ForwardSupportModelSpeed = 0, R_BackModelSupportSpeed = 0, R_ForwardModelSupportSpeed = 0,
    				R_ForceBetweenContours = true, R_ForceOnZChange = true,
    				R_LiftZEnable = true, R_LiftZMinLength = 5f, R_LiftZHeight = 0.2f, R_JumpLiftZ = 0f,
    				SliceThickness = 0.15f, NozzleDiameter = 0.4f, EnableEdgeConnectors = 0f,
    				NarrowSpaceRemovalOffset = 0.3f, NarrowSpaceMinimalArea = 10f, AvoidHoles = 10f, AvoidHolesOffset = 0.4f,
    				RaftBaseDoubleContour = true, IdleMoveSpeed = 5400, NozzleOffsetHole = 0.22f, StartGCode = "G1 F1800", EndGCode = "G92 E0",
    				PolygonLenght = 20, PolygonPercentage = 50,
    				CheapestTravelComputationsLimit = -1,
    				LashCorrectionX = 0, LashCorrectionY = 0, LashSwitchMargin = 0,
    				ContourEntranceAngle = -65, ContourEntranceLength = 0.5f, ContourEntranceFeed = 0.045f,	ContourExitAngle = -125, ContourExitLength = 0.6f, ContourExitFeed = 0,
    				InfillLineStart = true, HideSeamsInCorners = true, OffsetVisibleFirst = 0.2f, OffsetVisibleSecond = 1, EnableVisibleDefInnerContour = false,
    				SimplifyDistanceContour = 0.0015625f, SimplifyDistanceSupport = 0.015625f,
    				IsSecondContourFirst = false, IsSecondContourLast = true,
    				CutContour = 0.1f, CutContourStart = 0, CutContourSecond = 0.6f, CutContourSecondStart = 0.8f, CutInfill = 0, CutContourSupport = 0.1f, CutContourSupportStart = 0,
    				SeamZigZag = 0.25f,
    				SwitchExtruder = true, ExtruderNrModel = 0, ExtruderNrSupport = 1, ExtruderNrRaft = 2,
    				OffsetDisappearPolygon = 0f, EnableMinimalPrintFeederate = true, MinimalPrintFeederate = 300
    			};
    		}
        /// <summary>
        /// Produces the same property values as CreateDefaultProfile5, checked property by
        /// property, but from its own separate literal list. A caller gets equal settings from
        /// either method until one of the two lists is edited on its own. Like the other factory
        /// methods, it allocates a new Configuration on each call and sets no property it does not
        /// name.
        /// </summary>
        public static Configuration CreateAlternateProfile2() {
    			// Model retraction uses R_Back and R_Forward of 0.8 at R_BackSpeed and
    			// R_ForwardSpeed of 2200. Every support-related retraction distance and speed is
    			// set to 0. R_LiftZEnable is on, with R_LiftZMinLength 5 and R_LiftZHeight 0.2.
    			// RB_Height and RB_RaftDefaultHeight are both 0.2, which is above this profile's
    			// SliceThickness of 0.15.
    			return new Configuration {
    				TempExtruder = 275, SupportTempExtruder = 0, TempBed = 80,
    				EnableRaft = true, EnableSupport = true, AutofanEnable = false, AutofanMinTime = 10f, AutofanMaxTime = 60f, AutofanFixedEnabled = false, AutofanFixedSpeed = 0.8f,
    				VisibleBottomFirst = false, EnableFirstLayer = true, EnableBridge = true,
    				SL_ContourFeed = 0.03375f, SL_ContourSpeed = 1200, SL_ContourOffset = 0.22f, SL_MinSegmentLength = 0.0015625f, SL_MinSnakeLength = 0.0015625f, SL_LayerMinimalTime = 5,
    				VD_ContourOffset = 0.2f, VD_InfillFeed = 0.03f, VD_InfillSpeed = 2400, VD_InfillIncrement = 0.5f, VD_InfillOffset = 0.1f, VD_InfillRotate = 45f, VD_PrintSecondContour = false, VD_SecondContourFeed = 0.015f, VD_SecondContourSpeed = 2400, VD_SeceondContourOffset = 0f,
    				VD_UseFanMaxSpeed = true,
    				VT_InfillFeed = 0.023f, VT_InfillSpeed = 2400, VT_InfillIncrement = 0.37f, VT_InfillOffset = 0.14f, VT_InfillRotate = 45f, VT_PrintSecondContour = true, VT_SecondContourFeed = 0.015f, VT_SecondContourSpeed = 2400, VT_SeceondContourOffset = 0f, VT_OffsetToVisible = 0.4f, VT_EatVisible = 2f, VT_VisibleTopEatInvisible = 3f, VT_Quantity = 7, VT_SurfaceQuantity = 3,
    				VT_UseFanMaxSpeed = false, VT_SmallFeed = 0f,
    				VB_InfillFeed = 0.0205f, VB_InfillSpeed = 2400, VB_InfillIncrement = 0.35f, VB_InfillOffset = 0.08f, VB_InfillRotate = 45f, VB_PrintSecondContour = false, VB_SecondContourFeed = 0.015f, VB_SecondContourSpeed = 2400, VB_SeceondContourOffset = 0f, VB_OffsetToVisible = 0.4f, VB_EatVisible = 2f, VB_Quantity = 4, VB_SurfaceQuantity = 1,
    				VS_Enable = true, VS_NarrowSpaceRemovalOffset = 0.65f, VS_NarrowSpaceMinimalArea = 4f, VS_Feed = 0.02f, VS_Speed = 1600, VS_Increment = 0.6f, VS_Offset = 0.325f, VS_MinSegmentLength = 0.0015625f, VS_MinSnakeLength = 0.0015625f,
    				IV_ContourFeed = 0.03f, IV_ContourSpeed = 3000, IV_ContourOffset = 0.55f, IV_InfillFeed = 0.03375f, IV_InfillIncrement = 0.8f, IV_InfillOffset = 0.55f, IV_InfillSpeed = 2400, IV_InfillRotate = 45f, IV_PrintSecondContour = true, IV_SecondContourFeed = 0.015f, IV_SecondContourSpeed = 2400, IV_SeceondContourOffset = 0.4f,
    				FL_ContourFeed = 0.032f, FL_ContourSpeed = 2000, FL_InfillFeed = 0.018f, FL_InfillSpeed = 2000, FL_InfillIncrement = 0.34f, FL_InfillOffset = 0.34f, FL_SecondLayerLower = 0.08f, FL_SupportFeed = 0f, FL_ModelSpace = 0.08f,
    				SB_Feed = 0.024375f, SB_Speed = 3000, SB_ContourSpeed = 3000, SB_Increment = 4f, SB_InfillRotate = 60f, SB_MinimalSupportArea = 0f, SB_SupportPyramidAngle = 0f, SB_HorizontalSpace = 0.75f, SB_VerticalSpaceTop = 1, SB_VerticalSpaceBottom = 0, SB_Angle = 20f, SB_ContourOffset = 0.5f,
    				SG_InfillFeed = 0.05f, SG_InfillSpeed = 3000, SG_InfillIncrement = 1f, SG_InfillOffset = 0f, SG_InfillRotate = -60f,
    				SS_Feed = 0.02f, SS_Speed = 3000, SS_Increment = 0.35f, SS_InfillOffset = 0f, SS_InfillRotate = 10f, SS_Enlarge = 2f, SS_Offset = 0f, SS_Quantity = 2,
    				SO_SupportSmallOffsetToSupportInterface = 0.2f, SO_SupportSmallOffsetToSupport = 0.2f, SO_SupportOffsetToSuportInterface = 0.2f,
    				BR_InfillFeed = 0.035f, BR_InfillSpeed = 1200, BR_InfillIncrement = 0.6f, BR_InfillOffset = -0.1f, BR_PrintSecondContour = false, BR_SecondContourSpeed = 2400, BR_SecondContourOffset = 0f, BR_MaxLenght = 9f, BR_EnlargeOffset = 0.6f,
    				RB_ContourOffset = 9f, RB_Feed = 0.3f, RB_Speed = 600, RB_Increment = 4.3f, RB_InfillOffset = 1.3f, RB_InfillRotate = 0f, RB_Height = 0.2f, RB_CleaningLineLenght = 50f, RB_RaftDefaultHeight = 0.2f,
    				R2_Feed = 0.04f, R2_Speed = 1800, R2_Quantity = 1, RG_Feed = 0.053f, RG_Speed = 3000, RG_Increment = 1f, RG_InfillRotate = 90f, RG_Quantity = 2,
    				RS_ContourOffset = 5f, RS_Feed = 0.033f, RS_Speed = 3000, RS_Increment = 0.4f, RS_InfillRotate = 10f, RS_Quantity = 2,
    				R_Back = 0.8f, R_Forward = 0.8f, R_BackSupport = 0f, R_ForwardSupport = 0f, R_LongJump = 0f, R_LongJumpAdd = 0f, R_ForwardIdle = 0f, R_MinLenght = 2f, R_BackSupportModel = 0f, R_ForwardSupportModel = 0f, R_BackModelSupport = 0f, R_ForwardModelSupport = 0f, R_BackSpeed = 2200, R_ForwardSpeed = 2200, R_BackSpeedSupport = 0, R_ForwardSpeedSupport = 0, R_BackSupportModelSpeed = 0, R_ForwardSupportModelSpeed = 0, R_BackModelSupportSpeed = 0, R_ForwardModelSupportSpeed = 0,
    				R_ForceBetweenContours = true, R_ForceOnZChange = true,
    				R_LiftZEnable = true, R_LiftZMinLength = 5f, R_LiftZHeight = 0.2f, R_JumpLiftZ = 0f,
    				SliceThickness = 0.15f, NozzleDiameter = 0.4f, EnableEdgeConnectors = 0f,
    				NarrowSpaceRemovalOffset = 0.3f, NarrowSpaceMinimalArea = 10f, AvoidHoles = 10f, AvoidHolesOffset = 0.4f,
    				RaftBaseDoubleContour = true, IdleMoveSpeed = 5400, NozzleOffsetHole = 0.22f, StartGCode = "G1 F1800", EndGCode = "G92 E0",
    				PolygonLenght = 20, PolygonPercentage = 50,
    				CheapestTravelComputationsLimit = -1,
    				LashCorrectionX = 0, LashCorrectionY = 0, LashSwitchMargin = 0,
    				ContourEntranceAngle = -65, ContourEntranceLength = 0.5f, ContourEntranceFeed = 0.045f,	ContourExitAngle = -125, ContourExitLength = 0.6f, ContourExitFeed = 0,
    				InfillLineStart = true, HideSeamsInCorners = true, OffsetVisibleFirst = 0.2f, OffsetVisibleSecond = 1, EnableVisibleDefInnerContour = false,
    				SimplifyDistanceContour = 0.0015625f, SimplifyDistanceSupport = 0.015625f,
    				IsSecondContourFirst = false, IsSecondContourLast = true,
    				CutContour = 0.1f, CutContourStart = 0, CutContourSecond = 0.6f, CutContourSecondStart = 0.8f, CutInfill = 0, CutContourSupport = 0.1f, CutContourSupportStart = 0,
    				SeamZigZag = 0.25f,
    				SwitchExtruder = true, ExtruderNrModel = 0, ExtruderNrSupport = 1, ExtruderNrRaft = 2,
    				OffsetDisappearPolygon = 0f, EnableMinimalPrintFeederate = true, MinimalPrintFeederate = 300
    			};
    		}
        /// <summary>
        /// Keeps the raft, retraction, temperature, G-code and extruder settings of
        /// CreateDefaultProfile5 and changes the layer-related ones. SliceThickness goes from 0.15
        /// to 0.2. VT_Quantity drops from 7 to 6 and VB_Quantity from 4 to 3. CutContour and
        /// CutContourSupport fall from 0.1 to 0.01, and FL_SecondLayerLower and FL_ModelSpace from
        /// 0.08 to 0.01. IV_ContourSpeed drops from 3000 to 2400. As in the other factory methods,
        /// each call returns a new instance and nothing is computed.
        /// </summary>
        public static Configuration CreateThickLayerProfile() {
    			// Several feeds here equal the CreateDefaultProfile5 value times 0.2 / 0.15 = 4/3.
    			// For example, SL_ContourFeed is 0.03375 × 4/3 = 0.045, VD_InfillFeed is 0.03 ×
    			// 4/3 = 0.04, and SB_Feed is 0.024375 × 4/3 = 0.0325. Other values do not follow
    			// that ratio. VT_InfillFeed rises from 0.023 to 0.029, VB_InfillFeed from 0.0205
    			// to 0.04, and VB_InfillIncrement from 0.35 to 0.485, while FL_ContourFeed falls
    			// from 0.032 to 0.026. A further change of thickness therefore has no single
    			// factor to reapply. FL_InfillIncrement and FL_InfillOffset still match, now at
    			// 0.45.
    			return new Configuration {
    				TempExtruder = 275, SupportTempExtruder = 0, TempBed = 80,
    				EnableRaft = true, EnableSupport = true, AutofanEnable = false, AutofanMinTime = 10f, AutofanMaxTime = 60f, AutofanFixedEnabled = false, AutofanFixedSpeed = 0.8f,
    				VisibleBottomFirst = false, EnableFirstLayer = true, EnableBridge = true,
    				SL_ContourFeed = 0.045f, SL_ContourSpeed = 1200, SL_ContourOffset = 0.22f, SL_MinSegmentLength = 0.0015625f, SL_MinSnakeLength = 0.0015625f, SL_LayerMinimalTime = 5,
    				VD_ContourOffset = 0.2f, VD_InfillFeed = 0.04f, VD_InfillSpeed = 2400, VD_InfillIncrement = 0.5f, VD_InfillOffset = 0.1f, VD_InfillRotate = 45f, VD_PrintSecondContour = false, VD_SecondContourFeed = 0.04f, VD_SecondContourSpeed = 2400, VD_SeceondContourOffset = 0f,
    				VD_UseFanMaxSpeed = true,
    				VT_InfillFeed = 0.029f, VT_InfillSpeed = 2400, VT_InfillIncrement = 0.34f, VT_InfillOffset = 0.24f, VT_InfillRotate = 45f, VT_PrintSecondContour = true, VT_SecondContourFeed = 0.03f, VT_SecondContourSpeed = 2400, VT_SeceondContourOffset = 0f, VT_OffsetToVisible = 0.4f, VT_EatVisible = 2f, VT_VisibleTopEatInvisible = 3f, VT_Quantity = 6, VT_SurfaceQuantity = 3,
    				VT_UseFanMaxSpeed = false, VT_SmallFeed = 0f,
    				VB_InfillFeed = 0.04f, VB_InfillSpeed = 2400, VB_InfillIncrement = 0.485f, VB_InfillOffset = 0.1f, VB_InfillRotate = 45f, VB_PrintSecondContour = false, VB_SecondContourFeed = 0.03f, VB_SecondContourSpeed = 2400, VB_SeceondContourOffset = 0f, VB_OffsetToVisible = 0.4f, VB_EatVisible = 2f, VB_Quantity = 3, VB_SurfaceQuantity = 1,
    				VS_Enable = true, VS_NarrowSpaceRemovalOffset = 0.65f, VS_NarrowSpaceMinimalArea = 4f, VS_Feed = 0.021f, VS_Speed = 1600, VS_Increment = 0.6f, VS_Offset = 0.325f, VS_MinSegmentLength = 0.0015625f, VS_MinSnakeLength = 0.0015625f,
    				IV_ContourFeed = 0.037f, IV_ContourSpeed = 2400, IV_ContourOffset = 0.55f, IV_InfillFeed = 0.045f, IV_InfillIncrement = 0.8f, IV_InfillOffset = 0.55f, IV_InfillSpeed = 2400, IV_InfillRotate = 45f, IV_PrintSecondContour = true, IV_SecondContourFeed = 0.025f, IV_SecondContourSpeed = 2400, IV_SeceondContourOffset = 0.4f,
    				FL_ContourFeed = 0.026f, FL_ContourSpeed = 2000, FL_InfillFeed = 0.015f, FL_InfillSpeed = 2000, FL_InfillIncrement = 0.45f, FL_InfillOffset = 0.45f, FL_SecondLayerLower = 0.01f, FL_SupportFeed = 0f, FL_ModelSpace = 0.01f,
    				SB_Feed = 0.0325f, SB_Speed = 3000, SB_ContourSpeed = 3000, SB_Increment = 4f, SB_InfillRotate = 60f, SB_MinimalSupportArea = 0f, SB_SupportPyramidAngle = 0f, SB_HorizontalSpace = 0.75f, SB_VerticalSpaceTop = 1, SB_VerticalSpaceBottom = 0, SB_Angle = 20f, SB_ContourOffset = 0.5f,
    				SG_InfillFeed = 0.05f, SG_InfillSpeed = 3000, SG_InfillIncrement = 1f, SG_InfillOffset = 0f, SG_InfillRotate = -60f,
    				SS_Feed = 0.03f, SS_Speed = 3000, SS_Increment = 0.39f, SS_InfillOffset = 0f, SS_InfillRotate = 10f, SS_Enlarge = 2f, SS_Offset = 0f, SS_Quantity = 2,
    				SO_SupportSmallOffsetToSupportInterface = 0.2f, SO_SupportSmallOffsetToSupport = 0.2f, SO_SupportOffsetToSuportInterface = 0.2f,
    				BR_InfillFeed = 0.04f, BR_InfillSpeed = 1200, BR_InfillIncrement = 0.6f, BR_InfillOffset = -0.1f, BR_PrintSecondContour = false, BR_SecondContourSpeed = 2400, BR_SecondContourOffset = 0f, BR_MaxLenght = 9f, BR_EnlargeOffset = 0.6f,
    				RB_ContourOffset = 9f, RB_Feed = 0.3f, RB_Speed = 600, RB_Increment = 4.3f, RB_InfillOffset = 1.3f, RB_InfillRotate = 0f, RB_Height = 0.2f, RB_CleaningLineLenght = 50f, RB_RaftDefaultHeight = 0.2f,
    				R2_Feed = 0.04f, R2_Speed = 1800, R2_Quantity = 1, RG_Feed = 0.053f, RG_Speed = 3000, RG_Increment = 1f, RG_InfillRotate = 90f, RG_Quantity = 2,
    				RS_ContourOffset = 5f, RS_Feed = 0.033f, RS_Speed = 3000, RS_Increment = 0.4f, RS_InfillRotate = 10f, RS_Quantity = 2,
    				R_Back = 0.8f, R_Forward = 0.8f, R_BackSupport = 0f, R_ForwardSupport = 0f, R_LongJump = 0f, R_LongJumpAdd = 0f, R_ForwardIdle = 0f, R_MinLenght = 2f, R_BackSupportModel = 0f, R_ForwardSupportModel = 0f, R_BackModelSupport = 0f, R_ForwardModelSupport = 0f, R_BackSpeed = 2200, R_ForwardSpeed = 2200, R_BackSpeedSupport = 0, R_ForwardSpeedSupport = 0, R_BackSupportModelSpeed = 0, R_ForwardSupportModelSpeed = 0, R_BackModelSupportSpeed = 0, R_ForwardModelSupportSpeed = 0,
    				R_ForceBetweenContours = true, R_ForceOnZChange = true,
    				R_LiftZEnable = true, R_LiftZMinLength = 5f, R_LiftZHeight = 0.2f, R_JumpLiftZ = 0f,
    				SliceThickness = 0.2f, NozzleDiameter = 0.4f, EnableEdgeConnectors = 0f,
    				NarrowSpaceRemovalOffset = 0.3f, NarrowSpaceMinimalArea = 10f, AvoidHoles = 10f, AvoidHolesOffset = 0.4f,
    				RaftBaseDoubleContour = true, IdleMoveSpeed = 5400, NozzleOffsetHole = 0.22f, StartGCode = "G1 F1800", EndGCode = "G92 E0",
    				PolygonLenght = 20, PolygonPercentage = 50,
    				CheapestTravelComputationsLimit = -1,
    				LashCorrectionX = 0, LashCorrectionY = 0, LashSwitchMargin = 0,
    				ContourEntranceAngle = -65, ContourEntranceLength = 0.5f, ContourEntranceFeed = 0.045f,	ContourExitAngle = -125, ContourExitLength = 0.6f, ContourExitFeed = 0,
    				InfillLineStart = true, HideSeamsInCorners = true, OffsetVisibleFirst = 0.2f, OffsetVisibleSecond = 1, EnableVisibleDefInnerContour = false,
    				SimplifyDistanceContour = 0.0015625f, SimplifyDistanceSupport = 0.015625f,
    				IsSecondContourFirst = false, IsSecondContourLast = true,
    				CutContour = 0.01f, CutContourStart = 0, CutContourSecond = 0.6f, CutContourSecondStart = 0.8f, CutInfill = 0, CutContourSupport = 0.01f, CutContourSupportStart = 0,
    				SeamZigZag = 0.25f,
    				SwitchExtruder = true, ExtruderNrModel = 0, ExtruderNrSupport = 1, ExtruderNrRaft = 2,
    				OffsetDisappearPolygon = 0f, EnableMinimalPrintFeederate = true, MinimalPrintFeederate = 300
    			};
    		}
    }
}
