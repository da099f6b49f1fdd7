/*
 * Builds complete settings objects for three fixed print profiles. Each method creates a
 * Configuration and assigns a literal to each property it sets, group by group: top-level
 * temperatures and switches, the prefixed groups SL_, VD_, VT_, VB_, VS_, IV_, FL_, SB_, SG_, SS_,
 * SO_, BR_, RB_, R2_, RG_, RS_ and R_, and then general travel, seam, cut and extruder settings.
 * The methods take no arguments and build a new object on each call, so no call depends on an
 * earlier one. CreateCoarseProfile2 and CreateCoarseProfileAlt assign identical values.
 * CreateStandardProfile14 differs in many groups and leaves two properties unassigned that the
 * coarse methods set.
 */
namespace PrintProfiles2
{
	public partial class ProfileFactory
	{
		/// <summary>
		/// Returns the profile with SliceThickness 0.2, the thinnest of the three. It sets the same
		/// properties as the coarse methods except VT_SmallRemovalOffset and RB_FanSpeed, which it
		/// never assigns. Those two therefore keep whatever the Configuration constructor leaves in
		/// them, so copying values between profiles has to take those two into account.
		/// </summary>
		public static global::Melvidor.Classic.Configuration.Configuration CreateStandardProfile14()
		{
			// A new instance is built on every call, so a caller that edits the returned profile
			// does not change what later calls return.
			global::Melvidor.Classic.Configuration.Configuration configuration = new global::Melvidor.Classic.Configuration.Configuration();
			// These temperatures, together with the raft and support switches below, have the same
			// values in all three profiles.
			configuration.TempExtruder = 275;
			configuration.SupportTempExtruder = 0;
			configuration.TempBed = 80;
			configuration.EnableRaft = true;
			configuration.EnableSupport = true;
			// AutofanEnable is false in every profile. The profiles differ only in the fixed-speed
			// pair: here AutofanFixedEnabled is false with AutofanFixedSpeed 0.8, while both
			// coarse profiles use true with 0.
			configuration.AutofanEnable = false;
			configuration.AutofanMinTime = 10f;
			configuration.AutofanMaxTime = 60f;
			configuration.AutofanFixedEnabled = false;
			configuration.AutofanFixedSpeed = 0.8f;
			configuration.VisibleBottomFirst = false;
			configuration.EnableFirstLayer = true;
			configuration.EnableBridge = true;
			// The SL_ group. Its feed of 0.045 is below the 0.0585 of the coarse profiles, and its
			// speed and offset match theirs.
			configuration.SL_ContourFeed = 0.045f;
			configuration.SL_ContourSpeed = 1200;
			configuration.SL_ContourOffset = 0.22f;
			// 0.0015625 is one tenth of the 0.015625 used later for SimplifyDistanceSupport, and
			// the same value is used for SimplifyDistanceContour.
			configuration.SL_MinSegmentLength = 0.0015625f;
			configuration.SL_MinSnakeLength = 0.0015625f;
			// SL_LayerMinimalTime is 5 here and 10 in both coarse profiles.
			configuration.SL_LayerMinimalTime = 5;
			// The VD_ group. VD_UseFanMaxSpeed is true only in this profile.
			configuration.VD_ContourOffset = 0.2f;
			configuration.VD_InfillFeed = 0.04f;
			configuration.VD_InfillSpeed = 2400;
			configuration.VD_InfillIncrement = 0.5f;
			configuration.VD_InfillOffset = 0.1f;
			configuration.VD_InfillRotate = 45f;
			// VD_PrintSecondContour is false, but the VD_SecondContour values below are still
			// assigned, so every property in the group holds a known value whichever way the flag
			// is set.
			configuration.VD_PrintSecondContour = false;
			configuration.VD_SecondContourFeed = 0.04f;
			configuration.VD_SecondContourSpeed = 2400;
			configuration.VD_SeceondContourOffset = 0f;
			configuration.VD_UseFanMaxSpeed = true;
			// The VT_ group. Increment 0.34 and offset 0.24 here compare with 0.405 and 0.25 in
			// the coarse profiles.
			configuration.VT_InfillFeed = 0.029f;
			configuration.VT_InfillSpeed = 2400;
			configuration.VT_InfillIncrement = 0.34f;
			configuration.VT_InfillOffset = 0.24f;
			configuration.VT_InfillRotate = 45f;
			// Of the V*_ groups in this profile, only VT_ prints its second contour. IV_ also has
			// its flag set to true.
			configuration.VT_PrintSecondContour = true;
			configuration.VT_SecondContourFeed = 0.03f;
			configuration.VT_SecondContourSpeed = 2400;
			configuration.VT_SeceondContourOffset = 0f;
			configuration.VT_OffsetToVisible = 0.4f;
			configuration.VT_EatVisible = 2f;
			configuration.VT_VisibleTopEatInvisible = 3f;
			// VT_Quantity 6 and VT_SurfaceQuantity 3 are the same in all three profiles.
			configuration.VT_Quantity = 6;
			configuration.VT_SurfaceQuantity = 3;
			configuration.VT_UseFanMaxSpeed = false;
			// VT_SmallFeed is 0 here, while the coarse profiles use 0.0372 and also set
			// VT_SmallRemovalOffset, which this method never assigns.
			configuration.VT_SmallFeed = 0f;
			// The VB_ group. VB_Quantity is 3 here and 5 in the coarse profiles, and
			// VB_PrintSecondContour is false here but true there.
			configuration.VB_InfillFeed = 0.04f;
			configuration.VB_InfillSpeed = 2400;
			configuration.VB_InfillIncrement = 0.485f;
			configuration.VB_InfillOffset = 0.1f;
			configuration.VB_InfillRotate = 45f;
			configuration.VB_PrintSecondContour = false;
			configuration.VB_SecondContourFeed = 0.03f;
			configuration.VB_SecondContourSpeed = 2400;
			configuration.VB_SeceondContourOffset = 0f;
			configuration.VB_OffsetToVisible = 0.4f;
			configuration.VB_EatVisible = 2f;
			configuration.VB_Quantity = 3;
			// The u suffix makes this an unsigned integer literal. The other quantity assignments
			// use plain int literals.
			configuration.VB_SurfaceQuantity = 1u;
			// The VS_ group. It has its own narrow-space pair, separate from the top-level
			// NarrowSpaceRemovalOffset and NarrowSpaceMinimalArea set further down.
			configuration.VS_Enable = true;
			configuration.VS_NarrowSpaceRemovalOffset = 0.65f;
			configuration.VS_NarrowSpaceMinimalArea = 4f;
			configuration.VS_Feed = 0.021f;
			configuration.VS_Speed = 1600;
			configuration.VS_Increment = 0.6f;
			configuration.VS_Offset = 0.325f;
			// The VS_ minimum lengths reuse the 0.0015625 SL_ value here. The coarse profiles
			// raise them to 0.4 and 0.8.
			configuration.VS_MinSegmentLength = 0.0015625f;
			configuration.VS_MinSnakeLength = 0.0015625f;
			// The IV_ group. Contour offset 0.55 and infill offset 0.55 are equal here. The coarse
			// profiles use 0.47 and 0.57.
			configuration.IV_ContourFeed = 0.037f;
			configuration.IV_ContourSpeed = 2400;
			configuration.IV_ContourOffset = 0.55f;
			configuration.IV_InfillFeed = 0.045f;
			configuration.IV_InfillIncrement = 0.8f;
			configuration.IV_InfillOffset = 0.55f;
			configuration.IV_InfillSpeed = 2400;
			configuration.IV_InfillRotate = 45f;
			configuration.IV_PrintSecondContour = true;
			configuration.IV_SecondContourFeed = 0.025f;
			configuration.IV_SecondContourSpeed = 2400;
			configuration.IV_SeceondContourOffset = 0.4f;
			// The FL_ group. FL_SupportFeed is 0 here and 0.059 in the coarse profiles.
			configuration.FL_ContourFeed = 0.026f;
			configuration.FL_ContourSpeed = 2000;
			configuration.FL_InfillFeed = 0.015f;
			configuration.FL_InfillSpeed = 2000;
			configuration.FL_InfillIncrement = 0.45f;
			configuration.FL_InfillOffset = 0.45f;
			configuration.FL_SecondLayerLower = 0.01f;
			configuration.FL_SupportFeed = 0f;
			configuration.FL_ModelSpace = 0.01f;
			// The SB_ group. SB_Speed and SB_ContourSpeed are equal in each profile: 3000 here and
			// 2400 in the coarse ones.
			configuration.SB_Feed = 0.0325f;
			configuration.SB_Speed = 3000;
			configuration.SB_ContourSpeed = 3000;
			configuration.SB_Increment = 4f;
			configuration.SB_InfillRotate = 60f;
			configuration.SB_MinimalSupportArea = 0f;
			configuration.SB_SupportPyramidAngle = 0f;
			configuration.SB_HorizontalSpace = 0.75f;
			configuration.SB_VerticalSpaceTop = 1;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_Angle = 20f;
			configuration.SB_ContourOffset = 0.5f;
			// SG_InfillRotate -60 runs opposite to SB_InfillRotate 60 above. The coarse profiles
			// use 90 and 0 instead.
			configuration.SG_InfillFeed = 0.05f;
			configuration.SG_InfillSpeed = 3000;
			configuration.SG_InfillIncrement = 1f;
			configuration.SG_InfillOffset = 0f;
			configuration.SG_InfillRotate = -60f;
			// The SS_ group. SS_Quantity is 2 here and 3 in the coarse profiles.
			configuration.SS_Feed = 0.03f;
			configuration.SS_Speed = 3000;
			configuration.SS_Increment = 0.39f;
			configuration.SS_InfillOffset = 0f;
			configuration.SS_InfillRotate = 10f;
			configuration.SS_Enlarge = 2f;
			configuration.SS_Offset = 0f;
			configuration.SS_Quantity = 2;
			// The three SO_ offsets are equal, and they are equal in every profile.
			configuration.SO_SupportSmallOffsetToSupportInterface = 0.2f;
			configuration.SO_SupportSmallOffsetToSupport = 0.2f;
			configuration.SO_SupportOffsetToSuportInterface = 0.2f;
			// The BR_ group. BR_MaxLenght is 9 here and 20 in the coarse profiles.
			configuration.BR_InfillFeed = 0.04f;
			configuration.BR_InfillSpeed = 1200;
			configuration.BR_InfillIncrement = 0.6f;
			// This negative infill offset of -0.1 is shared by all three profiles.
			configuration.BR_InfillOffset = -0.1f;
			configuration.BR_PrintSecondContour = false;
			configuration.BR_SecondContourSpeed = 2400;
			configuration.BR_SecondContourOffset = 0f;
			configuration.BR_MaxLenght = 9f;
			configuration.BR_EnlargeOffset = 0.6f;
			// The RB_ group. Contour offset 9, feed 0.3, speed 600 and infill offset 1.3 match the
			// coarse profiles. Increment, height and cleaning-line length differ.
			configuration.RB_ContourOffset = 9f;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 600;
			configuration.RB_Increment = 4.3f;
			configuration.RB_InfillOffset = 1.3f;
			configuration.RB_InfillRotate = 0f;
			configuration.RB_Height = 0.2f;
			configuration.RB_CleaningLineLenght = 50f;
			configuration.RB_RaftDefaultHeight = 0.2f;
			// The R2_, RG_ and RS_ groups. R2_Quantity is 1 and RG_Quantity is 2 in every profile.
			configuration.R2_Feed = 0.04f;
			configuration.R2_Speed = 1800;
			configuration.R2_Quantity = 1;
			configuration.RG_Feed = 0.053f;
			configuration.RG_Speed = 3000;
			configuration.RG_Increment = 1f;
			configuration.RG_InfillRotate = 90f;
			configuration.RG_Quantity = 2;
			configuration.RS_ContourOffset = 5f;
			configuration.RS_Feed = 0.033f;
			configuration.RS_Speed = 3000;
			configuration.RS_Increment = 0.4f;
			configuration.RS_InfillRotate = 10f;
			configuration.RS_Quantity = 2;
			// R_Back and R_Forward are equal here at 0.8. The coarse profiles raise R_Forward to
			// 0.8075.
			configuration.R_Back = 0.8f;
			configuration.R_Forward = 0.8f;
			// Every support and model-support variant of the R_ distances, and of the R_ speeds
			// below, is 0 in all three profiles. Only the plain back and forward values are
			// non-zero.
			configuration.R_BackSupport = 0f;
			configuration.R_ForwardSupport = 0f;
			configuration.R_LongJump = 0f;
			configuration.R_LongJumpAdd = 0f;
			configuration.R_ForwardIdle = 0f;
			configuration.R_MinLenght = 2f;
			configuration.R_BackSupportModel = 0f;
			configuration.R_ForwardSupportModel = 0f;
			configuration.R_BackModelSupport = 0f;
			configuration.R_ForwardModelSupport = 0f;
			// R_BackSpeed and R_ForwardSpeed are 2200 in every profile.
			configuration.R_BackSpeed = 2200;
			configuration.R_ForwardSpeed = 2200;
			configuration.R_BackSpeedSupport = 0;
			configuration.R_ForwardSpeedSupport = 0;
			configuration.R_BackSupportModelSpeed = 0;
			configuration.R_ForwardSupportModelSpeed = 0;
			configuration.R_BackModelSupportSpeed = 0;
			configuration.R_ForwardModelSupportSpeed = 0;
			// These three R_ switches are true in all profiles, with R_LiftZMinLength 5 and
			// R_LiftZHeight 0.2.
			configuration.R_ForceBetweenContours = true;
			configuration.R_ForceOnZChange = true;
			configuration.R_LiftZEnable = true;
			configuration.R_LiftZMinLength = 5f;
			configuration.R_LiftZHeight = 0.2f;
			configuration.R_JumpLiftZ = 0f;
			// The nozzle is 0.4 in every profile, so this 0.2 slice is half the nozzle diameter.
			// The coarse 0.3 slice is three quarters of it.
			configuration.SliceThickness = 0.2f;
			configuration.NozzleDiameter = 0.4f;
			configuration.EnableEdgeConnectors = 0f;
			// Only this profile gives the top-level narrow-space pair non-zero values. Both coarse
			// profiles assign 0 to each.
			configuration.NarrowSpaceRemovalOffset = 0.3f;
			configuration.NarrowSpaceMinimalArea = 10f;
			configuration.AvoidHoles = 10f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.RaftBaseDoubleContour = true;
			// IdleMoveSpeed is 5400 here and 7200 in the coarse profiles.
			configuration.IdleMoveSpeed = 5400;
			configuration.NozzleOffsetHole = 0.22f;
			// All three profiles pass the same two arguments to GCodeTemplates.GetString, so they
			// share their start and end G-code text.
			configuration.StartGCode = global::GCodeResources.GCodeTemplates.GetString(21964);
			configuration.EndGCode = global::GCodeResources.GCodeTemplates.GetString(22766);
			configuration.PolygonLenght = 20f;
			configuration.PolygonPercentage = 50f;
			// This negative limit is the same in every profile.
			configuration.CheapestTravelComputationsLimit = -1;
			// The lash corrections and margin are 0 in all profiles.
			configuration.LashCorrectionX = 0f;
			configuration.LashCorrectionY = 0f;
			configuration.LashSwitchMargin = 0f;
			// The entrance and exit angles, -65 and -125, are 60 apart and shared by all profiles.
			// The exit feed of 0 here contrasts with the 0.045 entrance feed, while the coarse
			// profiles use 0.02728 for both.
			configuration.ContourEntranceAngle = -65f;
			configuration.ContourEntranceLength = 0.5f;
			configuration.ContourEntranceFeed = 0.045f;
			configuration.ContourExitAngle = -125f;
			configuration.ContourExitLength = 0.6f;
			configuration.ContourExitFeed = 0f;
			configuration.InfillLineStart = true;
			configuration.HideSeamsInCorners = true;
			configuration.OffsetVisibleFirst = 0.2f;
			configuration.OffsetVisibleSecond = 1f;
			configuration.EnableVisibleDefInnerContour = false;
			// 0.015625 equals 1/64, and the contour value is one tenth of it. Both values are the
			// same in every profile.
			configuration.SimplifyDistanceContour = 0.0015625f;
			configuration.SimplifyDistanceSupport = 0.015625f;
			// Every profile sets IsSecondContourFirst to false and IsSecondContourLast to true.
			configuration.IsSecondContourFirst = false;
			configuration.IsSecondContourLast = true;
			// The Cut settings differ by profile. Here the values are 0.01, 0, 0.6 and 0.8, with
			// 0.01 for support contours. The coarse profiles use 0.16 twice and 0.4 twice, with 0
			// for support.
			configuration.CutContour = 0.01f;
			configuration.CutContourStart = 0f;
			configuration.CutContourSecond = 0.6f;
			configuration.CutContourSecondStart = 0.8f;
			configuration.CutInfill = 0f;
			configuration.CutContourSupport = 0.01f;
			configuration.CutContourSupportStart = 0f;
			configuration.SeamZigZag = 0.25f;
			// Model, support and raft get three distinct indices, 0, 1 and 2, in every profile,
			// with SwitchExtruder enabled.
			configuration.SwitchExtruder = true;
			configuration.ExtruderNrModel = 0;
			configuration.ExtruderNrSupport = 1;
			configuration.ExtruderNrRaft = 2;
			configuration.OffsetDisappearPolygon = 0f;
			// The minimal print feed switch and its value of 300 are identical across the three
			// profiles.
			configuration.EnableMinimalPrintFeederate = true;
			configuration.MinimalPrintFeederate = 300;
			// The fully populated object goes to the caller. No other reference to it is kept
			// here.
			return configuration;
		}

		/// <summary>
		/// Returns the coarse profile with SliceThickness 0.3. It assigns every property Standard14
		/// sets plus VT_SmallRemovalOffset and RB_FanSpeed. CreateCoarseProfileAlt repeats these
		/// exact values.
		/// </summary>
		public static global::Melvidor.Classic.Configuration.Configuration CreateCoarseProfile2()
		{
			// Each call builds its own instance, just as CreateStandardProfile14 does.
			global::Melvidor.Classic.Configuration.Configuration configuration = new global::Melvidor.Classic.Configuration.Configuration();
			configuration.TempExtruder = 275;
			configuration.SupportTempExtruder = 0;
			configuration.TempBed = 80;
			configuration.EnableRaft = true;
			configuration.EnableSupport = true;
			configuration.AutofanEnable = false;
			configuration.AutofanMinTime = 10f;
			configuration.AutofanMaxTime = 60f;
			// The fixed-speed fan flag is on with a speed of 0 in both coarse profiles.
			configuration.AutofanFixedEnabled = true;
			configuration.AutofanFixedSpeed = 0f;
			configuration.VisibleBottomFirst = false;
			configuration.EnableFirstLayer = true;
			configuration.EnableBridge = true;
			// The SL_ feed rises to 0.0585 from 0.045 in Standard14, and SL_LayerMinimalTime
			// doubles from 5 to 10.
			configuration.SL_ContourFeed = 0.0585f;
			configuration.SL_ContourSpeed = 1200;
			configuration.SL_ContourOffset = 0.22f;
			configuration.SL_MinSegmentLength = 0.0015625f;
			configuration.SL_MinSnakeLength = 0.0015625f;
			configuration.SL_LayerMinimalTime = 10;
			// VD_ uses offset 0.28 and infill feed 0.075, compared with 0.2 and 0.04 in
			// Standard14.
			configuration.VD_ContourOffset = 0.28f;
			configuration.VD_InfillFeed = 0.075f;
			configuration.VD_InfillSpeed = 2400;
			configuration.VD_InfillIncrement = 0.57f;
			configuration.VD_InfillOffset = 0f;
			configuration.VD_InfillRotate = 45f;
			configuration.VD_PrintSecondContour = false;
			configuration.VD_SecondContourFeed = 0.02f;
			configuration.VD_SecondContourSpeed = 2400;
			configuration.VD_SeceondContourOffset = 0f;
			configuration.VD_UseFanMaxSpeed = false;
			configuration.VT_InfillFeed = 0.045f;
			configuration.VT_InfillSpeed = 2400;
			configuration.VT_InfillIncrement = 0.405f;
			configuration.VT_InfillOffset = 0.25f;
			configuration.VT_InfillRotate = 45f;
			configuration.VT_PrintSecondContour = true;
			configuration.VT_SecondContourFeed = 0.05f;
			configuration.VT_SecondContourSpeed = 2400;
			configuration.VT_SeceondContourOffset = -0.01f;
			configuration.VT_OffsetToVisible = 0.4f;
			configuration.VT_EatVisible = 2f;
			configuration.VT_VisibleTopEatInvisible = 3f;
			configuration.VT_Quantity = 6;
			configuration.VT_SurfaceQuantity = 3;
			configuration.VT_UseFanMaxSpeed = false;
			// Only the coarse profiles assign VT_SmallRemovalOffset. Its 0.65 equals the
			// VS_NarrowSpaceRemovalOffset in Standard14.
			configuration.VT_SmallFeed = 0.0372f;
			configuration.VT_SmallRemovalOffset = 0.65f;
			// VB_ infill runs at 1200 and the second contour at 900, both lower than the 2400 in
			// Standard14, and VB_ prints its second contour here.
			configuration.VB_InfillFeed = 0.052f;
			configuration.VB_InfillSpeed = 1200;
			configuration.VB_InfillIncrement = 0.5f;
			configuration.VB_InfillOffset = 0.34f;
			configuration.VB_InfillRotate = 45f;
			configuration.VB_PrintSecondContour = true;
			configuration.VB_SecondContourFeed = 0.0619f;
			configuration.VB_SecondContourSpeed = 900;
			configuration.VB_SeceondContourOffset = 0.01f;
			configuration.VB_OffsetToVisible = 0.4f;
			configuration.VB_EatVisible = 2f;
			configuration.VB_Quantity = 5;
			configuration.VB_SurfaceQuantity = 1u;
			configuration.VS_Enable = true;
			// VS_NarrowSpaceMinimalArea is 0 here, compared with 4 in Standard14. The minimum
			// segment and snake lengths are 0.4 and 0.8.
			configuration.VS_NarrowSpaceRemovalOffset = 1.28f;
			configuration.VS_NarrowSpaceMinimalArea = 0f;
			configuration.VS_Feed = 0.0375f;
			configuration.VS_Speed = 3300;
			configuration.VS_Increment = 0.4f;
			configuration.VS_Offset = 0.3f;
			configuration.VS_MinSegmentLength = 0.4f;
			configuration.VS_MinSnakeLength = 0.8f;
			// IV_ infill feed 0.1 and speed 3500 are the largest IV_ values in these profiles.
			// IV_PrintSecondContour is false here.
			configuration.IV_ContourFeed = 0.055f;
			configuration.IV_ContourSpeed = 3000;
			configuration.IV_ContourOffset = 0.47f;
			configuration.IV_InfillFeed = 0.1f;
			configuration.IV_InfillIncrement = 0.8f;
			configuration.IV_InfillOffset = 0.57f;
			configuration.IV_InfillSpeed = 3500;
			configuration.IV_InfillRotate = 45f;
			configuration.IV_PrintSecondContour = false;
			configuration.IV_SecondContourFeed = 0.06f;
			configuration.IV_SecondContourSpeed = 2400;
			configuration.IV_SeceondContourOffset = 0.4f;
			// The FL_ speeds drop to 1200, while the FL_ feeds, FL_SecondLayerLower and
			// FL_ModelSpace all rise above the Standard14 values.
			configuration.FL_ContourFeed = 0.0534f;
			configuration.FL_ContourSpeed = 1200;
			configuration.FL_InfillFeed = 0.04592f;
			configuration.FL_InfillSpeed = 1200;
			configuration.FL_InfillIncrement = 0.4f;
			configuration.FL_InfillOffset = 0.176f;
			configuration.FL_SecondLayerLower = 0.075f;
			configuration.FL_SupportFeed = 0.059f;
			configuration.FL_ModelSpace = 0.12f;
			// SB_Angle is 45 here and 20 in Standard14. SB_InfillRotate is 0.
			configuration.SB_Feed = 0.042f;
			configuration.SB_Speed = 2400;
			configuration.SB_ContourSpeed = 2400;
			configuration.SB_Increment = 3.5f;
			configuration.SB_InfillRotate = 0f;
			configuration.SB_MinimalSupportArea = 0f;
			configuration.SB_SupportPyramidAngle = 0f;
			configuration.SB_HorizontalSpace = 0.8f;
			configuration.SB_VerticalSpaceTop = 1;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_Angle = 45f;
			configuration.SB_ContourOffset = 0.5f;
			// SG_ and SS_ share the feed 0.05081. SG_ is rotated 90 and SS_ 0.
			configuration.SG_InfillFeed = 0.05081f;
			configuration.SG_InfillSpeed = 1500;
			configuration.SG_InfillIncrement = 0.72f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 90f;
			configuration.SS_Feed = 0.05081f;
			configuration.SS_Speed = 2100;
			configuration.SS_Increment = 0.48f;
			configuration.SS_InfillOffset = 0.24f;
			configuration.SS_InfillRotate = 0f;
			configuration.SS_Enlarge = 2f;
			configuration.SS_Offset = 0f;
			configuration.SS_Quantity = 3;
			configuration.SO_SupportSmallOffsetToSupportInterface = 0.2f;
			configuration.SO_SupportSmallOffsetToSupport = 0.2f;
			configuration.SO_SupportOffsetToSuportInterface = 0.2f;
			// BR_InfillFeed is 0.05325, with BR_MaxLenght 20 against 9 in Standard14.
			configuration.BR_InfillFeed = 0.05325f;
			configuration.BR_InfillSpeed = 2400;
			configuration.BR_InfillIncrement = 0.8f;
			configuration.BR_InfillOffset = -0.1f;
			configuration.BR_PrintSecondContour = false;
			configuration.BR_SecondContourSpeed = 2400;
			configuration.BR_SecondContourOffset = 0f;
			configuration.BR_MaxLenght = 20f;
			configuration.BR_EnlargeOffset = 0.6f;
			configuration.RB_ContourOffset = 9f;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 600;
			configuration.RB_Increment = 4f;
			configuration.RB_InfillOffset = 1.3f;
			configuration.RB_InfillRotate = 0f;
			// RB_Height is 0.19 here, a little below RB_RaftDefaultHeight 0.2, and the cleaning
			// line is 100 against 50 in Standard14. RB_FanSpeed is assigned only in the coarse
			// profiles.
			configuration.RB_Height = 0.19f;
			configuration.RB_CleaningLineLenght = 100f;
			configuration.RB_RaftDefaultHeight = 0.2f;
			configuration.RB_FanSpeed = 0;
			configuration.R2_Feed = 0.07f;
			configuration.R2_Speed = 2000;
			configuration.R2_Quantity = 1;
			configuration.RG_Feed = 0.05f;
			configuration.RG_Speed = 3000;
			configuration.RG_Increment = 1f;
			configuration.RG_InfillRotate = 90f;
			configuration.RG_Quantity = 2;
			configuration.RS_ContourOffset = 5f;
			configuration.RS_Feed = 0.03f;
			configuration.RS_Speed = 3000;
			configuration.RS_Increment = 0.4f;
			configuration.RS_InfillRotate = 10f;
			// RS_Quantity is 3 here and 2 in Standard14.
			configuration.RS_Quantity = 3;
			configuration.R_Back = 0.8f;
			// R_Forward 0.8075 is 0.0075 more than R_Back 0.8, the only profile pair where the two
			// differ.
			configuration.R_Forward = 0.8075f;
			configuration.R_BackSupport = 0f;
			configuration.R_ForwardSupport = 0f;
			configuration.R_LongJump = 0f;
			configuration.R_LongJumpAdd = 0f;
			configuration.R_ForwardIdle = 0f;
			configuration.R_MinLenght = 2f;
			configuration.R_BackSupportModel = 0f;
			configuration.R_ForwardSupportModel = 0f;
			configuration.R_BackModelSupport = 0f;
			configuration.R_ForwardModelSupport = 0f;
			configuration.R_BackSpeed = 2200;
			configuration.R_ForwardSpeed = 2200;
			configuration.R_BackSpeedSupport = 0;
			configuration.R_ForwardSpeedSupport = 0;
			configuration.R_BackSupportModelSpeed = 0;
			configuration.R_ForwardSupportModelSpeed = 0;
			configuration.R_BackModelSupportSpeed = 0;
			configuration.R_ForwardModelSupportSpeed = 0;
			configuration.R_ForceBetweenContours = true;
			configuration.R_ForceOnZChange = true;
			configuration.R_LiftZEnable = true;
			configuration.R_LiftZMinLength = 5f;
			configuration.R_LiftZHeight = 0.2f;
			configuration.R_JumpLiftZ = 0f;
			// With SliceThickness 0.3 against 0.2, each coarse layer is 1.5 times as thick as a
			// Standard14 layer.
			configuration.SliceThickness = 0.3f;
			configuration.NozzleDiameter = 0.4f;
			configuration.EnableEdgeConnectors = 0f;
			// Both top-level narrow-space values are 0 here.
			configuration.NarrowSpaceRemovalOffset = 0f;
			configuration.NarrowSpaceMinimalArea = 0f;
			configuration.AvoidHoles = 10f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.RaftBaseDoubleContour = true;
			// IdleMoveSpeed 7200 is one third higher than the 5400 in Standard14.
			configuration.IdleMoveSpeed = 7200;
			configuration.NozzleOffsetHole = 0.3f;
			configuration.StartGCode = global::GCodeResources.GCodeTemplates.GetString(21964);
			configuration.EndGCode = global::GCodeResources.GCodeTemplates.GetString(22766);
			configuration.PolygonLenght = 20f;
			configuration.PolygonPercentage = 50f;
			configuration.CheapestTravelComputationsLimit = -1;
			configuration.LashCorrectionX = 0f;
			configuration.LashCorrectionY = 0f;
			configuration.LashSwitchMargin = 0f;
			// Entrance and exit share length 0.4 and feed 0.02728 in both coarse profiles.
			configuration.ContourEntranceAngle = -65f;
			configuration.ContourEntranceLength = 0.4f;
			configuration.ContourEntranceFeed = 0.02728f;
			configuration.ContourExitAngle = -125f;
			configuration.ContourExitLength = 0.4f;
			configuration.ContourExitFeed = 0.02728f;
			configuration.InfillLineStart = true;
			configuration.HideSeamsInCorners = true;
			configuration.OffsetVisibleFirst = 0.2f;
			configuration.OffsetVisibleSecond = 1f;
			configuration.EnableVisibleDefInnerContour = false;
			configuration.SimplifyDistanceContour = 0.0015625f;
			configuration.SimplifyDistanceSupport = 0.015625f;
			configuration.IsSecondContourFirst = false;
			configuration.IsSecondContourLast = true;
			// CutContour and CutContourStart are both 0.16, and the second-contour pair is both
			// 0.4. Support cutting is 0.
			configuration.CutContour = 0.16f;
			configuration.CutContourStart = 0.16f;
			configuration.CutContourSecond = 0.4f;
			configuration.CutContourSecondStart = 0.4f;
			configuration.CutInfill = 0f;
			configuration.CutContourSupport = 0f;
			configuration.CutContourSupportStart = 0f;
			configuration.SeamZigZag = 0.25f;
			configuration.SwitchExtruder = true;
			configuration.ExtruderNrModel = 0;
			configuration.ExtruderNrSupport = 1;
			configuration.ExtruderNrRaft = 2;
			configuration.OffsetDisappearPolygon = 0f;
			configuration.EnableMinimalPrintFeederate = true;
			configuration.MinimalPrintFeederate = 300;
			// The finished coarse profile returns to the caller.
			return configuration;
		}

		/// <summary>
		/// Builds a separate object whose assigned values match CreateCoarseProfile2 property for
		/// property. The two bodies are independent copies, so an edit to one does not reach the
		/// other.
		/// </summary>
		public static global::Melvidor.Classic.Configuration.Configuration CreateCoarseProfileAlt()
		{
			// A new instance is created per call, independent of objects built by
			// CreateCoarseProfile2.
			global::Melvidor.Classic.Configuration.Configuration configuration = new global::Melvidor.Classic.Configuration.Configuration();
			configuration.TempExtruder = 275;
			configuration.SupportTempExtruder = 0;
			configuration.TempBed = 80;
			configuration.EnableRaft = true;
			configuration.EnableSupport = true;
			configuration.AutofanEnable = false;
			configuration.AutofanMinTime = 10f;
			configuration.AutofanMaxTime = 60f;
			configuration.AutofanFixedEnabled = true;
			configuration.AutofanFixedSpeed = 0f;
			configuration.VisibleBottomFirst = false;
			configuration.EnableFirstLayer = true;
			configuration.EnableBridge = true;
			configuration.SL_ContourFeed = 0.0585f;
			configuration.SL_ContourSpeed = 1200;
			configuration.SL_ContourOffset = 0.22f;
			configuration.SL_MinSegmentLength = 0.0015625f;
			configuration.SL_MinSnakeLength = 0.0015625f;
			configuration.SL_LayerMinimalTime = 10;
			configuration.VD_ContourOffset = 0.28f;
			configuration.VD_InfillFeed = 0.075f;
			configuration.VD_InfillSpeed = 2400;
			configuration.VD_InfillIncrement = 0.57f;
			configuration.VD_InfillOffset = 0f;
			configuration.VD_InfillRotate = 45f;
			configuration.VD_PrintSecondContour = false;
			configuration.VD_SecondContourFeed = 0.02f;
			configuration.VD_SecondContourSpeed = 2400;
			configuration.VD_SeceondContourOffset = 0f;
			configuration.VD_UseFanMaxSpeed = false;
			configuration.VT_InfillFeed = 0.045f;
			configuration.VT_InfillSpeed = 2400;
			configuration.VT_InfillIncrement = 0.405f;
			configuration.VT_InfillOffset = 0.25f;
			configuration.VT_InfillRotate = 45f;
			configuration.VT_PrintSecondContour = true;
			configuration.VT_SecondContourFeed = 0.05f;
			configuration.VT_SecondContourSpeed = 2400;
			configuration.VT_SeceondContourOffset = -0.01f;
			configuration.VT_OffsetToVisible = 0.4f;
			configuration.VT_EatVisible = 2f;
			configuration.VT_VisibleTopEatInvisible = 3f;
			configuration.VT_Quantity = 6;
			configuration.VT_SurfaceQuantity = 3;
			configuration.VT_UseFanMaxSpeed = false;
			// Like CreateCoarseProfile2, this method sets both VT_SmallFeed and
			// VT_SmallRemovalOffset.
			configuration.VT_SmallFeed = 0.0372f;
			configuration.VT_SmallRemovalOffset = 0.65f;
			configuration.VB_InfillFeed = 0.052f;
			configuration.VB_InfillSpeed = 1200;
			configuration.VB_InfillIncrement = 0.5f;
			configuration.VB_InfillOffset = 0.34f;
			configuration.VB_InfillRotate = 45f;
			configuration.VB_PrintSecondContour = true;
			configuration.VB_SecondContourFeed = 0.0619f;
			configuration.VB_SecondContourSpeed = 900;
			configuration.VB_SeceondContourOffset = 0.01f;
			configuration.VB_OffsetToVisible = 0.4f;
			configuration.VB_EatVisible = 2f;
			configuration.VB_Quantity = 5;
			configuration.VB_SurfaceQuantity = 1u;
			configuration.VS_Enable = true;
			configuration.VS_NarrowSpaceRemovalOffset = 1.28f;
			configuration.VS_NarrowSpaceMinimalArea = 0f;
			configuration.VS_Feed = 0.0375f;
			configuration.VS_Speed = 3300;
			configuration.VS_Increment = 0.4f;
			configuration.VS_Offset = 0.3f;
			configuration.VS_MinSegmentLength = 0.4f;
			configuration.VS_MinSnakeLength = 0.8f;
			configuration.IV_ContourFeed = 0.055f;
			configuration.IV_ContourSpeed = 3000;
			configuration.IV_ContourOffset = 0.47f;
			configuration.IV_InfillFeed = 0.1f;
			configuration.IV_InfillIncrement = 0.8f;
			configuration.IV_InfillOffset = 0.57f;
			configuration.IV_InfillSpeed = 3500;
			configuration.IV_InfillRotate = 45f;
			configuration.IV_PrintSecondContour = false;
			configuration.IV_SecondContourFeed = 0.06f;
			configuration.IV_SecondContourSpeed = 2400;
			configuration.IV_SeceondContourOffset = 0.4f;
			configuration.FL_ContourFeed = 0.0534f;
			configuration.FL_ContourSpeed = 1200;
			configuration.FL_InfillFeed = 0.04592f;
			configuration.FL_InfillSpeed = 1200;
			configuration.FL_InfillIncrement = 0.4f;
			configuration.FL_InfillOffset = 0.176f;
			configuration.FL_SecondLayerLower = 0.075f;
			configuration.FL_SupportFeed = 0.059f;
			configuration.FL_ModelSpace = 0.12f;
			configuration.SB_Feed = 0.042f;
			configuration.SB_Speed = 2400;
			configuration.SB_ContourSpeed = 2400;
			configuration.SB_Increment = 3.5f;
			configuration.SB_InfillRotate = 0f;
			configuration.SB_MinimalSupportArea = 0f;
			configuration.SB_SupportPyramidAngle = 0f;
			configuration.SB_HorizontalSpace = 0.8f;
			configuration.SB_VerticalSpaceTop = 1;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_Angle = 45f;
			configuration.SB_ContourOffset = 0.5f;
			configuration.SG_InfillFeed = 0.05081f;
			configuration.SG_InfillSpeed = 1500;
			configuration.SG_InfillIncrement = 0.72f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 90f;
			configuration.SS_Feed = 0.05081f;
			configuration.SS_Speed = 2100;
			configuration.SS_Increment = 0.48f;
			configuration.SS_InfillOffset = 0.24f;
			configuration.SS_InfillRotate = 0f;
			configuration.SS_Enlarge = 2f;
			configuration.SS_Offset = 0f;
			configuration.SS_Quantity = 3;
			configuration.SO_SupportSmallOffsetToSupportInterface = 0.2f;
			configuration.SO_SupportSmallOffsetToSupport = 0.2f;
			configuration.SO_SupportOffsetToSuportInterface = 0.2f;
			configuration.BR_InfillFeed = 0.05325f;
			configuration.BR_InfillSpeed = 2400;
			configuration.BR_InfillIncrement = 0.8f;
			configuration.BR_InfillOffset = -0.1f;
			configuration.BR_PrintSecondContour = false;
			configuration.BR_SecondContourSpeed = 2400;
			configuration.BR_SecondContourOffset = 0f;
			configuration.BR_MaxLenght = 20f;
			configuration.BR_EnlargeOffset = 0.6f;
			configuration.RB_ContourOffset = 9f;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 600;
			configuration.RB_Increment = 4f;
			configuration.RB_InfillOffset = 1.3f;
			configuration.RB_InfillRotate = 0f;
			configuration.RB_Height = 0.19f;
			configuration.RB_CleaningLineLenght = 100f;
			configuration.RB_RaftDefaultHeight = 0.2f;
			// RB_FanSpeed is 0, as in CreateCoarseProfile2.
			configuration.RB_FanSpeed = 0;
			configuration.R2_Feed = 0.07f;
			configuration.R2_Speed = 2000;
			configuration.R2_Quantity = 1;
			configuration.RG_Feed = 0.05f;
			configuration.RG_Speed = 3000;
			configuration.RG_Increment = 1f;
			configuration.RG_InfillRotate = 90f;
			configuration.RG_Quantity = 2;
			configuration.RS_ContourOffset = 5f;
			configuration.RS_Feed = 0.03f;
			configuration.RS_Speed = 3000;
			configuration.RS_Increment = 0.4f;
			configuration.RS_InfillRotate = 10f;
			configuration.RS_Quantity = 3;
			configuration.R_Back = 0.8f;
			configuration.R_Forward = 0.8075f;
			configuration.R_BackSupport = 0f;
			configuration.R_ForwardSupport = 0f;
			configuration.R_LongJump = 0f;
			configuration.R_LongJumpAdd = 0f;
			configuration.R_ForwardIdle = 0f;
			configuration.R_MinLenght = 2f;
			configuration.R_BackSupportModel = 0f;
			configuration.R_ForwardSupportModel = 0f;
			configuration.R_BackModelSupport = 0f;
			configuration.R_ForwardModelSupport = 0f;
			configuration.R_BackSpeed = 2200;
			configuration.R_ForwardSpeed = 2200;
			configuration.R_BackSpeedSupport = 0;
			configuration.R_ForwardSpeedSupport = 0;
			configuration.R_BackSupportModelSpeed = 0;
			configuration.R_ForwardSupportModelSpeed = 0;
			configuration.R_BackModelSupportSpeed = 0;
			configuration.R_ForwardModelSupportSpeed = 0;
			configuration.R_ForceBetweenContours = true;
			configuration.R_ForceOnZChange = true;
			configuration.R_LiftZEnable = true;
			configuration.R_LiftZMinLength = 5f;
			configuration.R_LiftZHeight = 0.2f;
			configuration.R_JumpLiftZ = 0f;
			// The slice thickness is 0.3, matching CreateCoarseProfile2.
			configuration.SliceThickness = 0.3f;
			configuration.NozzleDiameter = 0.4f;
			configuration.EnableEdgeConnectors = 0f;
			configuration.NarrowSpaceRemovalOffset = 0f;
			configuration.NarrowSpaceMinimalArea = 0f;
			configuration.AvoidHoles = 10f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.RaftBaseDoubleContour = true;
			configuration.IdleMoveSpeed = 7200;
			configuration.NozzleOffsetHole = 0.3f;
			// The template arguments are the same as in the other two profiles.
			configuration.StartGCode = global::GCodeResources.GCodeTemplates.GetString(21964);
			configuration.EndGCode = global::GCodeResources.GCodeTemplates.GetString(22766);
			configuration.PolygonLenght = 20f;
			configuration.PolygonPercentage = 50f;
			configuration.CheapestTravelComputationsLimit = -1;
			configuration.LashCorrectionX = 0f;
			configuration.LashCorrectionY = 0f;
			configuration.LashSwitchMargin = 0f;
			configuration.ContourEntranceAngle = -65f;
			configuration.ContourEntranceLength = 0.4f;
			configuration.ContourEntranceFeed = 0.02728f;
			configuration.ContourExitAngle = -125f;
			configuration.ContourExitLength = 0.4f;
			configuration.ContourExitFeed = 0.02728f;
			configuration.InfillLineStart = true;
			configuration.HideSeamsInCorners = true;
			configuration.OffsetVisibleFirst = 0.2f;
			configuration.OffsetVisibleSecond = 1f;
			configuration.EnableVisibleDefInnerContour = false;
			configuration.SimplifyDistanceContour = 0.0015625f;
			configuration.SimplifyDistanceSupport = 0.015625f;
			configuration.IsSecondContourFirst = false;
			configuration.IsSecondContourLast = true;
			configuration.CutContour = 0.16f;
			configuration.CutContourStart = 0.16f;
			configuration.CutContourSecond = 0.4f;
			configuration.CutContourSecondStart = 0.4f;
			configuration.CutInfill = 0f;
			configuration.CutContourSupport = 0f;
			configuration.CutContourSupportStart = 0f;
			configuration.SeamZigZag = 0.25f;
			configuration.SwitchExtruder = true;
			configuration.ExtruderNrModel = 0;
			configuration.ExtruderNrSupport = 1;
			configuration.ExtruderNrRaft = 2;
			configuration.OffsetDisappearPolygon = 0f;
			configuration.EnableMinimalPrintFeederate = true;
			configuration.MinimalPrintFeederate = 300;
			// The returned object holds the same assigned values as the result of
			// CreateCoarseProfile2 but is a distinct instance.
			return configuration;
		}
	}
}
