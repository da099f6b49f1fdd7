/*
 * Supplies ready-made printer Configuration objects: each public static method fills a new
 * Configuration through an object initializer with temperatures, raft and support switches,
 * grouped settings under the SL_, VD_, VT_, VB_, VS_, IV_, FL_, SB_, SG_, SS_, SO_, BR_, RB_, R2_,
 * RG_ and RS_ prefixes, R_ retraction values, and start and end G-code fetched from
 * GCodeResources.GCodeTemplates. The methods share no state, read no input and need no call order;
 * they differ only in the literals they assign. CreateStandardProfile10 and
 * CreateStandardProfileAlt assign the same values, while CreateAlternateProfile22 uses a 0.2 slice
 * thickness with larger feeds. Any Configuration property not named in an initializer keeps
 * whatever default Configuration itself gives it, so a property added to Configuration must be
 * written into each method to get a profile-specific value.
 */
using Melvidor.Classic.Configuration;

namespace PrintProfiles2
{
	/// <summary>
	/// Builds predefined printer configurations.
	/// </summary>
	public partial class ProfileFactory
	{
		/// <summary>
		/// Returns a profile with SliceThickness 0.15 and NozzleDiameter 0.4, raft and support both
		/// enabled, and SwitchExtruder on with extruder 0 for the model, 1 for support and 2 for
		/// the raft. Every call runs the initializer again and constructs a new Configuration
		/// rather than handing out a shared instance, and the two GetTemplate lookups are repeated
		/// on each call.
		/// </summary>
		public static Configuration CreateStandardProfile10()
		{
			// Several literals repeat a relation, and editing one leaves the others unchanged:
			// ContourEntranceFeed and ContourExitFeed are half of SL_ContourFeed (0.03042472 / 2 =
			// 0.01521236), VD_InfillFeed equals SL_ContourFeed, and FL_SecondLayerLower is a
			// quarter of SliceThickness (0.15 × 0.25 = 0.0375). The value 0.02917732 is shared by
			// VT_SecondContourFeed, IV_ContourFeed, FL_SupportFeed and BR_InfillFeed, and
			// 0.02792992 by FL_ContourFeed and VB_InfillFeed. SL_MinSegmentLength,
			// SL_MinSnakeLength and SimplifyDistanceContour are all 0.0015625, while
			// SimplifyDistanceSupport is ten times that. R_Forward (0.805) exceeds R_Back (0.8) by
			// 0.005.
			return new Configuration
			{
				TempExtruder = 290, SupportTempExtruder = 0, TempBed = 85,
				EnableRaft = true, EnableSupport = true,
				AutofanEnable = false, AutofanMinTime = 10f, AutofanMaxTime = 60f, AutofanFixedEnabled = true, AutofanFixedSpeed = 0f,
				VisibleBottomFirst = false, EnableFirstLayer = true, EnableBridge = true,
				SL_ContourFeed = 0.03042472f, SL_ContourSpeed = 1200, SL_ContourOffset = 0.26f, SL_MinSegmentLength = 0.0015625f, SL_MinSnakeLength = 0.0015625f, SL_LayerMinimalTime = 0,
				VD_ContourOffset = 0.26f, VD_InfillFeed = 0.03042472f, VD_InfillSpeed = 2400, VD_InfillIncrement = 0.52f, VD_InfillOffset = 0f, VD_InfillRotate = 45f,
				VD_PrintSecondContour = false, VD_SecondContourFeed = 0.02f, VD_SecondContourSpeed = 2400, VD_SeceondContourOffset = 0f, VD_UseFanMaxSpeed = true,
				VT_InfillFeed = 0.02294032f, VT_InfillSpeed = 2000, VT_InfillIncrement = 0.3678097f, VT_InfillOffset = 0.2f, VT_InfillRotate = 45f,
				VT_PrintSecondContour = true, VT_SecondContourFeed = 0.02917732f, VT_SecondContourSpeed = 2400, VT_SeceondContourOffset = -0.05f,
				VT_OffsetToVisible = 0.4f, VT_EatVisible = 2f, VT_VisibleTopEatInvisible = 3f, VT_Quantity = 8, VT_SurfaceQuantity = 4, VT_UseFanMaxSpeed = false,
				VT_SmallFeed = 0.038998f, VT_SmallRemovalOffset = 0.65f,
				VB_InfillFeed = 0.02792992f, VB_InfillSpeed = 1200, VB_InfillIncrement = 0.48f, VB_InfillOffset = -0.14f, VB_InfillRotate = 45f,
				VB_PrintSecondContour = false, VB_SecondContourFeed = 0.02f, VB_SecondContourSpeed = 1200, VB_SeceondContourOffset = 0f,
				VB_OffsetToVisible = 0.4f, VB_EatVisible = 2f, VB_Quantity = 5, VB_SurfaceQuantity = 1u,
				VS_Enable = true, VS_NarrowSpaceRemovalOffset = 0.65f, VS_NarrowSpaceMinimalArea = 4f, VS_Feed = 0.01445799f, VS_Speed = 3300,
				VS_Increment = 0.4f, VS_Offset = 0.3f, VS_MinSegmentLength = 0.8f, VS_MinSnakeLength = 0.5f,
				IV_ContourFeed = 0.02917732f, IV_ContourSpeed = 2100, IV_ContourOffset = 0.5f, IV_InfillFeed = 0.04539354f, IV_InfillIncrement = 0.8f,
				IV_InfillOffset = 0.57f, IV_InfillSpeed = 1800, IV_InfillRotate = 45f,
				IV_PrintSecondContour = false, IV_SecondContourFeed = 0.015f, IV_SecondContourSpeed = 2400, IV_SeceondContourOffset = 0.4f,
				FL_ContourFeed = 0.02792992f, FL_ContourSpeed = 1500, FL_InfillFeed = 0.02418772f, FL_InfillSpeed = 1800, FL_InfillIncrement = 0.38f,
				FL_InfillOffset = 0.21f, FL_SecondLayerLower = 0.0375f, FL_SupportFeed = 0.02917732f, FL_ModelSpace = 0.05f,
				SB_Feed = 0.01795071f, SB_Speed = 2400, SB_ContourSpeed = 2400, SB_Increment = 2.5f, SB_InfillRotate = 0f, SB_MinimalSupportArea = 0f,
				SB_SupportPyramidAngle = 0f, SB_HorizontalSpace = 0.8f, SB_VerticalSpaceTop = 1, SB_VerticalSpaceBottom = 0, SB_Angle = 20f, SB_ContourOffset = 0.5f,
				SG_InfillFeed = 0.04788834f, SG_InfillSpeed = 1500, SG_InfillIncrement = 1.2f, SG_InfillOffset = 0.2f, SG_InfillRotate = 90f,
				SS_Feed = 0.02044551f, SS_Speed = 2100, SS_Increment = 0.36f, SS_InfillOffset = 0.18f, SS_InfillRotate = 0f, SS_Enlarge = 2f, SS_Offset = 0f, SS_Quantity = 3,
				SO_SupportSmallOffsetToSupportInterface = 0.2f, SO_SupportSmallOffsetToSupport = 0.2f, SO_SupportOffsetToSuportInterface = 0.2f,
				BR_InfillFeed = 0.02917732f, BR_InfillSpeed = 2400, BR_InfillIncrement = 0.8f, BR_InfillOffset = -0.1f, BR_PrintSecondContour = false,
				BR_SecondContourSpeed = 2400, BR_SecondContourOffset = 0f, BR_MaxLenght = 20f, BR_EnlargeOffset = 0.6f,
				RB_ContourOffset = 9f, RB_Feed = 0.3f, RB_Speed = 600, RB_Increment = 4f, RB_InfillOffset = 1.3f, RB_InfillRotate = 0f, RB_Height = 0.19f,
				RB_CleaningLineLenght = 100f, RB_RaftDefaultHeight = 0.2f, RB_FanSpeed = 0,
				R2_Feed = 0.07f, R2_Speed = 2000, R2_Quantity = 1,
				RG_Feed = 0.05f, RG_Speed = 3000, RG_Increment = 1f, RG_InfillRotate = 90f, RG_Quantity = 2,
				RS_ContourOffset = 5f, RS_Feed = 0.03f, RS_Speed = 3000, RS_Increment = 0.4f, RS_InfillRotate = 10f, RS_Quantity = 3,
				R_Back = 0.8f, R_Forward = 0.805f, R_BackSupport = 0f, R_ForwardSupport = 0f, R_LongJump = 0f, R_LongJumpAdd = 0f, R_ForwardIdle = 0f, R_MinLenght = 2f,
				R_BackSupportModel = 0f, R_ForwardSupportModel = 0f, R_BackModelSupport = 0f, R_ForwardModelSupport = 0f,
				R_BackSpeed = 2200, R_ForwardSpeed = 2200, R_BackSpeedSupport = 0, R_ForwardSpeedSupport = 0,
				R_BackSupportModelSpeed = 0, R_ForwardSupportModelSpeed = 0, R_BackModelSupportSpeed = 0, R_ForwardModelSupportSpeed = 0,
				R_ForceBetweenContours = true, R_ForceOnZChange = true, R_LiftZEnable = true, R_LiftZMinLength = 5f, R_LiftZHeight = 0.2f, R_JumpLiftZ = 0f,
				SliceThickness = 0.15f, NozzleDiameter = 0.4f, EnableEdgeConnectors = 0f,
				NarrowSpaceRemovalOffset = 0.85f, NarrowSpaceMinimalArea = 10f, AvoidHoles = 10f, AvoidHolesOffset = 0.4f,
				RaftBaseDoubleContour = true, IdleMoveSpeed = 7200, NozzleOffsetHole = 0.3f,
				StartGCode = GCodeResources.GCodeTemplates.GetTemplate(21964),
				EndGCode = GCodeResources.GCodeTemplates.GetTemplate(22766),
				PolygonLenght = 20f, PolygonPercentage = 50f, CheapestTravelComputationsLimit = -1,
				LashCorrectionX = 0f, LashCorrectionY = 0f, LashSwitchMargin = 0f,
				ContourEntranceAngle = -65f, ContourEntranceLength = 0.4f, ContourEntranceFeed = 0.01521236f,
				ContourExitAngle = -125f, ContourExitLength = 0.4f, ContourExitFeed = 0.01521236f,
				InfillLineStart = true, HideSeamsInCorners = true, OffsetVisibleFirst = 0.2f, OffsetVisibleSecond = 1f, EnableVisibleDefInnerContour = false,
				SimplifyDistanceContour = 0.0015625f, SimplifyDistanceSupport = 0.015625f, IsSecondContourFirst = false, IsSecondContourLast = true,
				CutContour = 0.16f, CutContourStart = 0.16f, CutContourSecond = 0.4f, CutContourSecondStart = 0.4f, CutInfill = 0f,
				CutContourSupport = 0f, CutContourSupportStart = 0f, SeamZigZag = 0.25f,
				SwitchExtruder = true, ExtruderNrModel = 0, ExtruderNrSupport = 1, ExtruderNrRaft = 2,
				OffsetDisappearPolygon = 0f, EnableMinimalPrintFeederate = true, MinimalPrintFeederate = 300
			};
		}

		/// <summary>
		/// Returns a profile whose values match CreateStandardProfile10 group by group, including
		/// SliceThickness 0.15, R_Forward 0.805, the IV_SeceondContourOffset of 0.4 and the same
		/// two template arguments. The values are written out a second time instead of this method
		/// calling the other one, so a change made in either method does not carry over to the
		/// other.
		/// </summary>
		public static Configuration CreateStandardProfileAlt()
		{
			// The same relations as in the first profile hold here: entrance and exit feeds are
			// half of SL_ContourFeed (0.01521236), FL_SecondLayerLower is 0.15 × 0.25 = 0.0375,
			// and 0.02917732 recurs in four feed settings. StartGCode and EndGCode come from
			// GetTemplate with the same arguments all three methods pass, so all profiles receive
			// whatever those two lookups return.
			return new Configuration
			{
				TempExtruder = 290, SupportTempExtruder = 0, TempBed = 85,
				EnableRaft = true, EnableSupport = true,
				AutofanEnable = false, AutofanMinTime = 10f, AutofanMaxTime = 60f, AutofanFixedEnabled = true, AutofanFixedSpeed = 0f,
				VisibleBottomFirst = false, EnableFirstLayer = true, EnableBridge = true,
				SL_ContourFeed = 0.03042472f, SL_ContourSpeed = 1200, SL_ContourOffset = 0.26f, SL_MinSegmentLength = 0.0015625f, SL_MinSnakeLength = 0.0015625f, SL_LayerMinimalTime = 0,
				VD_ContourOffset = 0.26f, VD_InfillFeed = 0.03042472f, VD_InfillSpeed = 2400, VD_InfillIncrement = 0.52f, VD_InfillOffset = 0f, VD_InfillRotate = 45f,
				VD_PrintSecondContour = false, VD_SecondContourFeed = 0.02f, VD_SecondContourSpeed = 2400, VD_SeceondContourOffset = 0f, VD_UseFanMaxSpeed = true,
				VT_InfillFeed = 0.02294032f, VT_InfillSpeed = 2000, VT_InfillIncrement = 0.3678097f, VT_InfillOffset = 0.2f, VT_InfillRotate = 45f,
				VT_PrintSecondContour = true, VT_SecondContourFeed = 0.02917732f, VT_SecondContourSpeed = 2400, VT_SeceondContourOffset = -0.05f,
				VT_OffsetToVisible = 0.4f, VT_EatVisible = 2f, VT_VisibleTopEatInvisible = 3f, VT_Quantity = 8, VT_SurfaceQuantity = 4, VT_UseFanMaxSpeed = false,
				VT_SmallFeed = 0.038998f, VT_SmallRemovalOffset = 0.65f,
				VB_InfillFeed = 0.02792992f, VB_InfillSpeed = 1200, VB_InfillIncrement = 0.48f, VB_InfillOffset = -0.14f, VB_InfillRotate = 45f,
				VB_PrintSecondContour = false, VB_SecondContourFeed = 0.02f, VB_SecondContourSpeed = 1200, VB_SeceondContourOffset = 0f,
				VB_OffsetToVisible = 0.4f, VB_EatVisible = 2f, VB_Quantity = 5, VB_SurfaceQuantity = 1u,
				VS_Enable = true, VS_NarrowSpaceRemovalOffset = 0.65f, VS_NarrowSpaceMinimalArea = 4f, VS_Feed = 0.01445799f, VS_Speed = 3300,
				VS_Increment = 0.4f, VS_Offset = 0.3f, VS_MinSegmentLength = 0.8f, VS_MinSnakeLength = 0.5f,
				IV_ContourFeed = 0.02917732f, IV_ContourSpeed = 2100, IV_ContourOffset = 0.5f, IV_InfillFeed = 0.04539354f, IV_InfillIncrement = 0.8f,
				IV_InfillOffset = 0.57f, IV_InfillSpeed = 1800, IV_InfillRotate = 45f,
				IV_PrintSecondContour = false, IV_SecondContourFeed = 0.015f, IV_SecondContourSpeed = 2400, IV_SeceondContourOffset = 0.4f,
				FL_ContourFeed = 0.02792992f, FL_ContourSpeed = 1500, FL_InfillFeed = 0.02418772f, FL_InfillSpeed = 1800, FL_InfillIncrement = 0.38f,
				FL_InfillOffset = 0.21f, FL_SecondLayerLower = 0.0375f, FL_SupportFeed = 0.02917732f, FL_ModelSpace = 0.05f,
				SB_Feed = 0.01795071f, SB_Speed = 2400, SB_ContourSpeed = 2400, SB_Increment = 2.5f, SB_InfillRotate = 0f, SB_MinimalSupportArea = 0f,
				SB_SupportPyramidAngle = 0f, SB_HorizontalSpace = 0.8f, SB_VerticalSpaceTop = 1, SB_VerticalSpaceBottom = 0, SB_Angle = 20f, SB_ContourOffset = 0.5f,
				SG_InfillFeed = 0.04788834f, SG_InfillSpeed = 1500, SG_InfillIncrement = 1.2f, SG_InfillOffset = 0.2f, SG_InfillRotate = 90f,
				SS_Feed = 0.02044551f, SS_Speed = 2100, SS_Increment = 0.36f, SS_InfillOffset = 0.18f, SS_InfillRotate = 0f, SS_Enlarge = 2f, SS_Offset = 0f, SS_Quantity = 3,
				SO_SupportSmallOffsetToSupportInterface = 0.2f, SO_SupportSmallOffsetToSupport = 0.2f, SO_SupportOffsetToSuportInterface = 0.2f,
				BR_InfillFeed = 0.02917732f, BR_InfillSpeed = 2400, BR_InfillIncrement = 0.8f, BR_InfillOffset = -0.1f, BR_PrintSecondContour = false,
				BR_SecondContourSpeed = 2400, BR_SecondContourOffset = 0f, BR_MaxLenght = 20f, BR_EnlargeOffset = 0.6f,
				RB_ContourOffset = 9f, RB_Feed = 0.3f, RB_Speed = 600, RB_Increment = 4f, RB_InfillOffset = 1.3f, RB_InfillRotate = 0f, RB_Height = 0.19f,
				RB_CleaningLineLenght = 100f, RB_RaftDefaultHeight = 0.2f, RB_FanSpeed = 0,
				R2_Feed = 0.07f, R2_Speed = 2000, R2_Quantity = 1,
				RG_Feed = 0.05f, RG_Speed = 3000, RG_Increment = 1f, RG_InfillRotate = 90f, RG_Quantity = 2,
				RS_ContourOffset = 5f, RS_Feed = 0.03f, RS_Speed = 3000, RS_Increment = 0.4f, RS_InfillRotate = 10f, RS_Quantity = 3,
				R_Back = 0.8f, R_Forward = 0.805f, R_BackSupport = 0f, R_ForwardSupport = 0f, R_LongJump = 0f, R_LongJumpAdd = 0f, R_ForwardIdle = 0f, R_MinLenght = 2f,
				R_BackSupportModel = 0f, R_ForwardSupportModel = 0f, R_BackModelSupport = 0f, R_ForwardModelSupport = 0f,
				R_BackSpeed = 2200, R_ForwardSpeed = 2200, R_BackSpeedSupport = 0, R_ForwardSpeedSupport = 0,
				R_BackSupportModelSpeed = 0, R_ForwardSupportModelSpeed = 0, R_BackModelSupportSpeed = 0, R_ForwardModelSupportSpeed = 0,
				R_ForceBetweenContours = true, R_ForceOnZChange = true, R_LiftZEnable = true, R_LiftZMinLength = 5f, R_LiftZHeight = 0.2f, R_JumpLiftZ = 0f,
				SliceThickness = 0.15f, NozzleDiameter = 0.4f, EnableEdgeConnectors = 0f,
				NarrowSpaceRemovalOffset = 0.85f, NarrowSpaceMinimalArea = 10f, AvoidHoles = 10f, AvoidHolesOffset = 0.4f,
				RaftBaseDoubleContour = true, IdleMoveSpeed = 7200, NozzleOffsetHole = 0.3f,
				StartGCode = GCodeResources.GCodeTemplates.GetTemplate(21964),
				EndGCode = GCodeResources.GCodeTemplates.GetTemplate(22766),
				PolygonLenght = 20f, PolygonPercentage = 50f, CheapestTravelComputationsLimit = -1,
				LashCorrectionX = 0f, LashCorrectionY = 0f, LashSwitchMargin = 0f,
				ContourEntranceAngle = -65f, ContourEntranceLength = 0.4f, ContourEntranceFeed = 0.01521236f,
				ContourExitAngle = -125f, ContourExitLength = 0.4f, ContourExitFeed = 0.01521236f,
				InfillLineStart = true, HideSeamsInCorners = true, OffsetVisibleFirst = 0.2f, OffsetVisibleSecond = 1f, EnableVisibleDefInnerContour = false,
				SimplifyDistanceContour = 0.0015625f, SimplifyDistanceSupport = 0.015625f, IsSecondContourFirst = false, IsSecondContourLast = true,
				CutContour = 0.16f, CutContourStart = 0.16f, CutContourSecond = 0.4f, CutContourSecondStart = 0.4f, CutInfill = 0f,
				CutContourSupport = 0f, CutContourSupportStart = 0f, SeamZigZag = 0.25f,
				SwitchExtruder = true, ExtruderNrModel = 0, ExtruderNrSupport = 1, ExtruderNrRaft = 2,
				OffsetDisappearPolygon = 0f, EnableMinimalPrintFeederate = true, MinimalPrintFeederate = 300
			};
		}

		/// <summary>
		/// Returns a profile with SliceThickness 0.2 instead of 0.15 while NozzleDiameter stays
		/// 0.4, and with most print feeds raised; SL_ContourFeed, for example, goes from 0.03042472
		/// to 0.03967398, about 1.3 times. It also differs in VT_Quantity (7 instead of 8), the
		/// increments for VT_ (0.3570796), VB_ (0.55), FL_ (0.39) and SG_ (1.08),
		/// IV_SecondContourFeed (0.025), IV_SeceondContourOffset (0 instead of 0.4) and R_Forward
		/// (0.8075). All speeds, temperatures, the RB_, R2_, RG_ and RS_ raft groups, extruder
		/// numbers and template arguments match the other two profiles.
		/// </summary>
		public static Configuration CreateAlternateProfile22()
		{
			// The derived relations are recomputed for the thicker slice: ContourEntranceFeed and
			// ContourExitFeed are 0.03967398 / 2 = 0.01983699, and FL_SecondLayerLower is 0.2 ×
			// 0.25 = 0.05. The shared feed becomes 0.03801078 for VT_SecondContourFeed,
			// IV_ContourFeed, FL_SupportFeed and BR_InfillFeed, and 0.03634758 for FL_ContourFeed
			// and VB_InfillFeed. R_Forward now exceeds R_Back by 0.0075 instead of 0.005. A change
			// to one of these linked values has to be repeated by hand in the others.
			return new Configuration
			{
				TempExtruder = 290, SupportTempExtruder = 0, TempBed = 85,
				EnableRaft = true, EnableSupport = true,
				AutofanEnable = false, AutofanMinTime = 10f, AutofanMaxTime = 60f, AutofanFixedEnabled = true, AutofanFixedSpeed = 0f,
				VisibleBottomFirst = false, EnableFirstLayer = true, EnableBridge = true,
				SL_ContourFeed = 0.03967398f, SL_ContourSpeed = 1200, SL_ContourOffset = 0.26f, SL_MinSegmentLength = 0.0015625f, SL_MinSnakeLength = 0.0015625f, SL_LayerMinimalTime = 0,
				VD_ContourOffset = 0.26f, VD_InfillFeed = 0.03967398f, VD_InfillSpeed = 2400, VD_InfillIncrement = 0.52f, VD_InfillOffset = 0f, VD_InfillRotate = 45f,
				VD_PrintSecondContour = false, VD_SecondContourFeed = 0.02f, VD_SecondContourSpeed = 2400, VD_SeceondContourOffset = 0f, VD_UseFanMaxSpeed = true,
				VT_InfillFeed = 0.02969477f, VT_InfillSpeed = 2000, VT_InfillIncrement = 0.3570796f, VT_InfillOffset = 0.2f, VT_InfillRotate = 45f,
				VT_PrintSecondContour = true, VT_SecondContourFeed = 0.03801078f, VT_SecondContourSpeed = 2400, VT_SeceondContourOffset = -0.05f,
				VT_OffsetToVisible = 0.4f, VT_EatVisible = 2f, VT_VisibleTopEatInvisible = 3f, VT_Quantity = 7, VT_SurfaceQuantity = 4, VT_UseFanMaxSpeed = false,
				VT_SmallFeed = 0.050473f, VT_SmallRemovalOffset = 0.65f,
				VB_InfillFeed = 0.03634758f, VB_InfillSpeed = 1200, VB_InfillIncrement = 0.55f, VB_InfillOffset = -0.14f, VB_InfillRotate = 45f,
				VB_PrintSecondContour = false, VB_SecondContourFeed = 0.02f, VB_SecondContourSpeed = 1200, VB_SeceondContourOffset = 0f,
				VB_OffsetToVisible = 0.4f, VB_EatVisible = 2f, VB_Quantity = 5, VB_SurfaceQuantity = 1u,
				VS_Enable = true, VS_NarrowSpaceRemovalOffset = 0.65f, VS_NarrowSpaceMinimalArea = 4f, VS_Feed = 0.018385f, VS_Speed = 3300,
				VS_Increment = 0.4f, VS_Offset = 0.3f, VS_MinSegmentLength = 0.8f, VS_MinSnakeLength = 0.5f,
				IV_ContourFeed = 0.03801078f, IV_ContourSpeed = 2100, IV_ContourOffset = 0.5f, IV_InfillFeed = 0.0596324f, IV_InfillIncrement = 0.8f,
				IV_InfillOffset = 0.57f, IV_InfillSpeed = 1800, IV_InfillRotate = 45f,
				IV_PrintSecondContour = false, IV_SecondContourFeed = 0.025f, IV_SecondContourSpeed = 2400, IV_SeceondContourOffset = 0f,
				FL_ContourFeed = 0.03634758f, FL_ContourSpeed = 1500, FL_InfillFeed = 0.03135797f, FL_InfillSpeed = 1800, FL_InfillIncrement = 0.39f,
				FL_InfillOffset = 0.21f, FL_SecondLayerLower = 0.05f, FL_SupportFeed = 0.03801078f, FL_ModelSpace = 0.05f,
				SB_Feed = 0.02304197f, SB_Speed = 2400, SB_ContourSpeed = 2400, SB_Increment = 2.5f, SB_InfillRotate = 0f, SB_MinimalSupportArea = 0f,
				SB_SupportPyramidAngle = 0f, SB_HorizontalSpace = 0.8f, SB_VerticalSpaceTop = 1, SB_VerticalSpaceBottom = 0, SB_Angle = 20f, SB_ContourOffset = 0.5f,
				SG_InfillFeed = 0.056306f, SG_InfillSpeed = 1500, SG_InfillIncrement = 1.08f, SG_InfillOffset = 0.2f, SG_InfillRotate = 90f,
				SS_Feed = 0.02636837f, SS_Speed = 2100, SS_Increment = 0.36f, SS_InfillOffset = 0.18f, SS_InfillRotate = 0f, SS_Enlarge = 2f, SS_Offset = 0f, SS_Quantity = 3,
				SO_SupportSmallOffsetToSupportInterface = 0.2f, SO_SupportSmallOffsetToSupport = 0.2f, SO_SupportOffsetToSuportInterface = 0.2f,
				BR_InfillFeed = 0.03801078f, BR_InfillSpeed = 2400, BR_InfillIncrement = 0.8f, BR_InfillOffset = -0.1f, BR_PrintSecondContour = false,
				BR_SecondContourSpeed = 2400, BR_SecondContourOffset = 0f, BR_MaxLenght = 20f, BR_EnlargeOffset = 0.6f,
				RB_ContourOffset = 9f, RB_Feed = 0.3f, RB_Speed = 600, RB_Increment = 4f, RB_InfillOffset = 1.3f, RB_InfillRotate = 0f, RB_Height = 0.19f,
				RB_CleaningLineLenght = 100f, RB_RaftDefaultHeight = 0.2f, RB_FanSpeed = 0,
				R2_Feed = 0.07f, R2_Speed = 2000, R2_Quantity = 1,
				RG_Feed = 0.05f, RG_Speed = 3000, RG_Increment = 1f, RG_InfillRotate = 90f, RG_Quantity = 2,
				RS_ContourOffset = 5f, RS_Feed = 0.03f, RS_Speed = 3000, RS_Increment = 0.4f, RS_InfillRotate = 10f, RS_Quantity = 3,
				R_Back = 0.8f, R_Forward = 0.8075f, R_BackSupport = 0f, R_ForwardSupport = 0f, R_LongJump = 0f, R_LongJumpAdd = 0f, R_ForwardIdle = 0f, R_MinLenght = 2f,
				R_BackSupportModel = 0f, R_ForwardSupportModel = 0f, R_BackModelSupport = 0f, R_ForwardModelSupport = 0f,
				R_BackSpeed = 2200, R_ForwardSpeed = 2200, R_BackSpeedSupport = 0, R_ForwardSpeedSupport = 0,
				R_BackSupportModelSpeed = 0, R_ForwardSupportModelSpeed = 0, R_BackModelSupportSpeed = 0, R_ForwardModelSupportSpeed = 0,
				R_ForceBetweenContours = true, R_ForceOnZChange = true, R_LiftZEnable = true, R_LiftZMinLength = 5f, R_LiftZHeight = 0.2f, R_JumpLiftZ = 0f,
				SliceThickness = 0.2f, NozzleDiameter = 0.4f, EnableEdgeConnectors = 0f,
				NarrowSpaceRemovalOffset = 0.85f, NarrowSpaceMinimalArea = 10f, AvoidHoles = 10f, AvoidHolesOffset = 0.4f,
				RaftBaseDoubleContour = true, IdleMoveSpeed = 7200, NozzleOffsetHole = 0.3f,
				StartGCode = GCodeResources.GCodeTemplates.GetTemplate(21964),
				EndGCode = GCodeResources.GCodeTemplates.GetTemplate(22766),
				PolygonLenght = 20f, PolygonPercentage = 50f, CheapestTravelComputationsLimit = -1,
				LashCorrectionX = 0f, LashCorrectionY = 0f, LashSwitchMargin = 0f,
				ContourEntranceAngle = -65f, ContourEntranceLength = 0.4f, ContourEntranceFeed = 0.01983699f,
				ContourExitAngle = -125f, ContourExitLength = 0.4f, ContourExitFeed = 0.01983699f,
				InfillLineStart = true, HideSeamsInCorners = true, OffsetVisibleFirst = 0.2f, OffsetVisibleSecond = 1f, EnableVisibleDefInnerContour = false,
				SimplifyDistanceContour = 0.0015625f, SimplifyDistanceSupport = 0.015625f, IsSecondContourFirst = false, IsSecondContourLast = true,
				CutContour = 0.16f, CutContourStart = 0.16f, CutContourSecond = 0.4f, CutContourSecondStart = 0.4f, CutInfill = 0f,
				CutContourSupport = 0f, CutContourSupportStart = 0f, SeamZigZag = 0.25f,
				SwitchExtruder = true, ExtruderNrModel = 0, ExtruderNrSupport = 1, ExtruderNrRaft = 2,
				OffsetDisappearPolygon = 0f, EnableMinimalPrintFeederate = true, MinimalPrintFeederate = 300
			};
		}
	}
}
