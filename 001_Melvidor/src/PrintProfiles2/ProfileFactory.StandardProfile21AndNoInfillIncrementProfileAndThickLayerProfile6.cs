/*
 * Builds three fixed printer profiles, each as a new Configuration object filled only with literal
 * property assignments and then returned. The three static methods take no input and share no
 * fields, so they can be called in any order and any number of times. Each runs the parameterless
 * constructor and then overwrites the chosen properties; anything a method does not assign keeps
 * the constructor's value. CreateNoInfillIncrementProfile repeats CreateStandardProfile21 line for
 * line except IV_InfillIncrement, which it sets to 0 instead of 0.8. CreateThickLayerProfile6 sets
 * the same properties in the same section order, but raises SliceThickness from 0.15 to 0.2 and
 * changes many feeds, speeds, offsets and retraction values to go with it.
 */
using System.Configuration;

namespace PrintProfiles2
{
	public partial class ProfileFactory
	{
		/// <summary>
		/// Returns the standard profile: slice thickness 0.15, nozzle diameter 0.4, and raft,
		/// support, first layer and bridge all enabled. Every value is a literal, so editing a line
		/// here changes only this profile; CreateNoInfillIncrementProfile holds its own copy of
		/// each line and must be edited separately to stay in step.
		/// </summary>
		public static Melvidor.Classic.Configuration.Configuration CreateStandardProfile21()
		{
			// Built with the parameterless constructor; every assignment below only overwrites a
			// property on this one object before it is returned.
			Melvidor.Classic.Configuration.Configuration config = new Melvidor.Classic.Configuration.Configuration();


            //TEMPERATURE
            config.TempExtruder = 254;
            // The support extruder temperature is 0 in all three profiles, while the model
            // extruder is set to 254.
            config.SupportTempExtruder = 0;
            config.TempBed = 30;

            //FAN

            config.AutofanEnable = false;
            // Min and max times are filled in even though AutofanEnable is false just above, so
            // the object carries them either way; the fixed-fan flag is the one set true here,
            // with speed 1.0 (0.9 in the thick-layer profile).
            config.AutofanMinTime = 10;
            config.AutofanMaxTime = 60;

            config.AutofanFixedEnabled = true;
            config.AutofanFixedSpeed = 1.0f;

            config.VisibleBottomFirst = false;

            //SUPPORT
            config.EnableRaft = true;
            // With EnableRaft above, all four of these feature flags are true, and the other two
            // profiles set them the same way.
            config.EnableSupport = true;
            config.EnableFirstLayer = true;
            config.EnableBridge = true;

            //SLICING
            //SHORTCONTOUR
            config.SL_ContourFeed = 0.0249375f; 
            // Short-contour feed 0.0249375 at speed 1170; the thick-layer profile uses 0.0375 at
            // 1200, about 1.5 times this feed.
            config.SL_ContourSpeed = 1170;
            config.SL_ContourOffset = 0.21f;

            // These minimum lengths equal the VS_ minimum lengths and SimplifyDistanceContour
            // further down, all 0.0015625; editing one leaves the others unchanged, so the match
            // must be kept by hand.
            config.SL_MinSegmentLength = 0.0015625f;
            config.SL_MinSnakeLength = 0.0015625f;

            config.SL_LayerMinimalTime = 15;

            //VISIBLE_CONTOUR_DEF
            config.VD_ContourOffset = 0.2f;

            // Visible-default infill runs at speed 1500 with increment 0.5 and a 45-degree
            // rotation; 45 is also the rotation used by the VT_, VB_ and IV_ infill below.
            config.VD_InfillFeed = 0.02625f;
            config.VD_InfillSpeed = 1500;
            config.VD_InfillIncrement = 0.5f;
            config.VD_InfillOffset = 0.15f;
            config.VD_InfillRotate = 45;

            // Second-contour feed, speed and offset are given values although
            // VD_PrintSecondContour is false; VT_, VB_, IV_ and BR_ follow the same pattern of a
            // false flag with filled-in values in all three profiles.
            config.VD_PrintSecondContour = false;
            config.VD_SecondContourFeed = 0.03f;
            config.VD_SecondContourSpeed = 2400;
            config.VD_SeceondContourOffset = 0f;

            // VD_UseFanMaxSpeed is true while VT_UseFanMaxSpeed below is false; both flags are the
            // same in every profile.
            config.VD_UseFanMaxSpeed = true;

            //VISIBLE_TOP
            config.VT_InfillFeed = 0.0215f;
            // Top infill uses increment 0.35 and a negative offset of -0.1; the thick-layer
            // profile sets 0.310 and +0.05, so the offset sign differs between profiles.
            config.VT_InfillSpeed = 1500;
            config.VT_InfillIncrement = 0.35f;
            config.VT_InfillOffset = -0.1f;
            config.VT_InfillRotate = 45;

            config.VT_PrintSecondContour = false;
            config.VT_SecondContourFeed = 0.01875f;
            config.VT_SecondContourSpeed = 2400;
            config.VT_SeceondContourOffset = -0.1f;

            config.VT_OffsetToVisible = 0.4f;

            config.VT_EatVisible = 2.0f;
            config.VT_VisibleTopEatInvisible = 3.0f;
            // VT_Quantity 6 and VT_SurfaceQuantity 3 are whole counts, against 3 and 1 for the VB_
            // section below; all four counts are identical in the three profiles.
            config.VT_Quantity = 6;
            config.VT_SurfaceQuantity = 3;
            config.VT_UseFanMaxSpeed = false;
            config.VT_SmallFeed = 0f;

            //VISIBLE_BOT
            config.VB_InfillFeed = 0.026f;
            // Bottom infill runs at 1200 here, below the 1500 used for top and visible-default
            // infill; the thick-layer profile sets all three to 1800.
            config.VB_InfillSpeed = 1200;
            config.VB_InfillIncrement = 0.43f;
            config.VB_InfillOffset = -0.1f;
            config.VB_InfillRotate = 45;

            config.VB_PrintSecondContour = false;
            config.VB_SecondContourFeed = 0.0225f;
            config.VB_SecondContourSpeed = 2400;
            config.VB_SeceondContourOffset = 0f;

            config.VB_OffsetToVisible = 0.4f;
            config.VB_EatVisible = 2.0f;
            config.VB_Quantity = 3;
            config.VB_SurfaceQuantity = 1;

            //VISIBLE_SMALL
            config.VS_Enable = true;


            // The VS_ narrow-space values (offset 0.65, area 4) are separate from the general
            // NarrowSpaceRemovalOffset 0.82 and NarrowSpaceMinimalArea 10 set further down, so
            // changing one pair does not touch the other.
            config.VS_NarrowSpaceRemovalOffset = 0.65f;
            config.VS_NarrowSpaceMinimalArea = 4;
            // 0.009375 is the smallest nonzero feed in this method; the thick-layer profile raises
            // it to 0.0125.
            config.VS_Feed = 0.0093750f;
            config.VS_Speed = 1600;
            config.VS_Increment = 0.6f;
            config.VS_Offset = 0.385f;

            config.VS_MinSegmentLength = 0.0015625f;
            config.VS_MinSnakeLength = 0.0015625f;

            //INVISIBLE
            config.IV_ContourFeed = 0.026625f;
            config.IV_ContourSpeed = 2400;
            // The invisible contour offset 0.375 is larger than the visible-default contour offset
            // 0.2; the thick-layer profile lowers it to 0.290.
            config.IV_ContourOffset = 0.375f;

            config.IV_InfillFeed = 0.0365f;
            // This increment of 0.8 is the single value that CreateNoInfillIncrementProfile sets
            // differently, to 0; every other assignment in the two methods is the same.
            config.IV_InfillIncrement = 0.8f;
            config.IV_InfillOffset = 0.285f;
            config.IV_InfillSpeed = 2200;
            config.IV_InfillRotate = 45;

            config.IV_PrintSecondContour = false;
            config.IV_SecondContourFeed = 0.0135f;
            config.IV_SecondContourSpeed = 2400;
            config.IV_SeceondContourOffset = 0.4f;

            //FIRST LAYER
            config.FL_ContourFeed = 0.028f;
            // First-layer contour and infill both run at 1500 here; the thick-layer profile keeps
            // the contour at 1500 but drops infill to 1200.
            config.FL_ContourSpeed = 1500;

            config.FL_InfillFeed = 0.033f;
            config.FL_InfillSpeed = 1500;
            config.FL_InfillIncrement = 0.415f;
            config.FL_InfillOffset = 0.315f;

            config.FL_SecondLayerLower = 0.08f;

            config.FL_SupportFeed = 0.022f;

            // FL_ModelSpace 0.255 becomes 0.200 in the thick-layer profile, while
            // FL_SecondLayerLower stays 0.08 in all three.
            config.FL_ModelSpace = 0.255f;

            //SUPPORT BASE
            config.SB_Feed = 0.0165f;
            config.SB_Speed = 1800;
            config.SB_ContourSpeed = 1800;
            // SB_Increment 4 is far above the model infill increments in this method (0.35 to
            // 0.8), and SB_InfillRotate 60 is the mirror of SG_InfillRotate -60 below.
            config.SB_Increment = 4;
            config.SB_InfillRotate = 60;

            config.SB_MinimalSupportArea = 0f;
            config.SB_SupportPyramidAngle = 0;

            // Horizontal space 0.8 (0.85 in the thick-layer profile); the vertical spaces are
            // whole numbers, 1 above and 0 below, in every profile.
            config.SB_HorizontalSpace = 0.8f;
            config.SB_VerticalSpaceTop = 1;
            config.SB_VerticalSpaceBottom = 0;
            config.SB_Angle = 20;

            config.SB_ContourOffset = 0.5f;

            //SUPPORT GAP
            config.SG_InfillFeed = 0.042f;
            // Support-gap infill uses the same increment, 0.8, as the IV_ infill of the standard
            // profile, with zero offset.
            config.SG_InfillSpeed = 2400;
            config.SG_InfillIncrement = 0.8f;
            config.SG_InfillOffset = 0f;
            config.SG_InfillRotate = -60;

            //SUPPORT SKELETON
            config.SS_Feed = 0.017f;
            config.SS_Speed = 2400;
            // The skeleton increment of 0.36 is close to the RS_ raft-skeleton increment of 0.365;
            // SS_Quantity 3 is a whole count.
            config.SS_Increment = 0.36f;
            config.SS_InfillOffset = 0f;
            config.SS_InfillRotate = 10;
            config.SS_Enlarge = 2f;
            config.SS_Offset = 0f;
            config.SS_Quantity = 3;

            //SUPPORT OFFSET
            config.SO_SupportSmallOffsetToSupportInterface = 0.2f;
            // All three support-offset values are 0.2, here and in the other two profiles.
            config.SO_SupportSmallOffsetToSupport = 0.2f;
            config.SO_SupportOffsetToSuportInterface = 0.2f;

            //BRIDGE
            config.BR_InfillFeed = 0.03f;
            // Bridge infill at 3000 is the fastest print speed in this method apart from the
            // travel move speed IdleMoveSpeed 7200.
            config.BR_InfillSpeed = 3000;
            config.BR_InfillIncrement = 0.65f;
            config.BR_InfillOffset = -0.2f;
            config.BR_PrintSecondContour = false;
            config.BR_SecondContourSpeed = 2400;
            config.BR_SecondContourOffset = 0f;
            // Bridge maximum length 10 and enlarge offset 0.8; the thick-layer profile uses 9 and
            // 0.6.
            config.BR_MaxLenght = 10f;
            config.BR_EnlargeOffset = 0.8f;

            //RAFT BASE
            config.RB_ContourOffset = 9;
            // RB_Feed 0.2 is the largest feed in this method, about eight times SL_ContourFeed
            // (0.2 / 0.0249375 ≈ 8.0), and it runs at the slowest speed, 600.
            config.RB_Feed = 0.2f;
            config.RB_Speed = 600;
            config.RB_Increment = 4.5f;
            config.RB_InfillOffset = 1.3f;
            config.RB_InfillRotate = 0;
            config.RB_Height = 0.2f;
            config.RB_CleaningLineLenght = 100;

            // RB_Height and RB_RaftDefaultHeight are both 0.2 in every profile; they are separate
            // properties, so editing one alone leaves them different.
            config.RB_RaftDefaultHeight = 0.2f ;

            //RAFT ACCEL
            config.R2_Feed = 0.04f;
            config.R2_Speed = 1800;
            config.R2_Quantity = 1;

            //RAFT GAP
            config.RG_Feed = 0.07f;
            config.RG_Speed = 2000;
            config.RG_Increment = 1;
            // Raft-gap infill rotates 90 while the raft base rotates 0, and both the gap and the
            // skeleton have a quantity of 2.
            config.RG_InfillRotate = 90;
            config.RG_Quantity = 2;

            //RAFT SKELETON
            config.RS_ContourOffset = 5;
            config.RS_Feed = 0.036f;
            config.RS_Speed = 2600;
            // 0.3650 here; the thick-layer profile lowers it to 0.3525 and its feed from 0.036 to
            // 0.034.
            config.RS_Increment = 0.3650f;
            config.RS_InfillRotate = 10;
            config.RS_Quantity = 2;

            //RETRACTION

            config.R_Back = 2.0f;
            // R_Forward exceeds R_Back by 0.12 (2.12 − 2.0); the thick-layer profile narrows that
            // gap to 0.005 (1.505 − 1.5).
            config.R_Forward = 2.12f;

            // The support and model/support transition lengths here and their speeds below are all
            // 0 in every profile, so among the back/forward values only R_Back, R_Forward and
            // their two speeds are nonzero.
            config.R_BackSupport = 0;
            config.R_ForwardSupport = 0;

            config.R_LongJump = 0;
            config.R_LongJumpAdd = 0;
            config.R_ForwardIdle = 0;

            config.R_MinLenght = 2f;

          

            config.R_BackSupportModel = 0;
            config.R_ForwardSupportModel = 0;
            config.R_BackModelSupport = 0;
            config.R_ForwardModelSupport = 0;

            // Back and forward speeds are equal, 3300 here and 4800 in the thick-layer profile.
            config.R_BackSpeed = 3300;
            config.R_ForwardSpeed = 3300;
            config.R_BackSpeedSupport = 0;
            config.R_ForwardSpeedSupport = 0;
            config.R_BackSupportModelSpeed = 0;
            config.R_ForwardSupportModelSpeed = 0;
            config.R_BackModelSupportSpeed = 0;
            config.R_ForwardModelSupportSpeed = 0;

            config.R_ForceBetweenContours = true;
            config.R_ForceOnZChange = true;

            config.R_LiftZEnable = true;
            // Lift-Z minimum length 1 with height 0.2; the thick-layer profile keeps the height
            // but raises the minimum length to 5.
            config.R_LiftZMinLength = 1;
            config.R_LiftZHeight = 0.2f;
            config.R_JumpLiftZ = 0f;

            //PARAMETER PARAMETERS
            config.SliceThickness = 0.15f;
            // SliceThickness 0.15 against NozzleDiameter 0.4 is a ratio of 0.375; the thick-layer
            // profile's 0.2 gives 0.5. The feeds in this method are literals, not computed from
            // SliceThickness, so changing it here leaves every feed as written.
            config.NozzleDiameter = 0.4f;
            // Set as a float, 0f, despite the Enable prefix; the same value is used in all three
            // profiles.
            config.EnableEdgeConnectors = 0f;

            config.NarrowSpaceRemovalOffset = 0.82f;
            config.NarrowSpaceMinimalArea = 10f;
            config.AvoidHoles = 10f;
            config.AvoidHolesOffset = 0.4f;
            config.RaftBaseDoubleContour = true;

            config.IdleMoveSpeed = 7200;
            config.NozzleOffsetHole = 0.22f;

            // Start and end G-code are read from the gCodeStart and gCodeEnd members of the
            // language Configuration class rather than written as literals, so all three profiles
            // receive whatever those members hold when the method runs.
            config.StartGCode = Solvitec.classic.Language.Configuration.gCodeStart;
            config.EndGCode = Solvitec.classic.Language.Configuration.gCodeEnd;

            config.PolygonLenght = 20;
            config.PolygonPercentage = 50;
            // -1 is the only negative value in this block and is the same in every profile; the
            // three lash values are all 0.
            config.CheapestTravelComputationsLimit = -1;
            config.LashCorrectionX = 0f;
            config.LashCorrectionY = 0f;
            config.LashSwitchMargin = 0f;

            //COMBING
            config.ContourEntranceAngle = -65f;
            config.ContourEntranceLength = 0.5f;
            config.ContourEntranceFeed = 0.03375f;
            // Entrance angle -65 and exit angle -125 are 60 apart; the entrance feed is 0.03375
            // while the exit feed is 0.
            config.ContourExitAngle = -125f;
            config.ContourExitLength = 0.6f;
            config.ContourExitFeed = 0f;

            config.InfillLineStart = true;

            // Corner seam hiding is on with visible offsets of 0.2 and 1, identical in all three
            // profiles.
            config.HideSeamsInCorners = true;
            config.OffsetVisibleFirst = 0.2f;
            config.OffsetVisibleSecond = 1f;

            config.EnableVisibleDefInnerContour = false;

            config.SimplifyDistanceContour = 0.0015625f;
            // The support simplify distance is ten times the contour one (0.015625 / 0.0015625 =
            // 10).
            config.SimplifyDistanceSupport = 0.015625f;

            //OPTIMIZE
            config.IsSecondContourFirst = false;
            // Only the last-position flag is true; the thick-layer profile sets both flags false.
            config.IsSecondContourLast = true;
            // Contour cut 0.2 with start 0.3, and second contour 0.6 with start 0.8; infill cut is
            // 0.
            config.CutContour = 0.2f;
            config.CutContourStart = 0.3f;
            config.CutContourSecond = 0.6f;
            config.CutContourSecondStart = 0.8f;
            config.CutInfill = 0f;
            config.CutContourSupport = 0.01f;
            config.CutContourSupportStart = 0f;

            config.SeamZigZag = 0.25f;

            config.SwitchExtruder = true;
            // Model, support and raft use extruder numbers 0, 1 and 2, the same distinct numbers
            // in every profile, with SwitchExtruder true.
            config.ExtruderNrModel = 0;
            config.ExtruderNrSupport = 1;
            config.ExtruderNrRaft = 2;

            config.OffsetDisappearPolygon = 0.05f;

            config.EnableMinimalPrintFeederate = true;
            // Minimal print feedrate is enabled at 300, set identically in all three profiles.
            config.MinimalPrintFeederate = 300;



			// The caller receives the filled-in object; nothing else holds it after return.
			return config;



		}

		/// <summary>
		/// Returns the standard profile with only the invisible infill increment set to 0; any
		/// change to CreateStandardProfile21 must be repeated here to keep the two differing in
		/// that one value.
		/// </summary>
		public static Melvidor.Classic.Configuration.Configuration CreateNoInfillIncrementProfile()
		{
			// A new object per call, filled below with the same literals as
			// CreateStandardProfile21.
			Melvidor.Classic.Configuration.Configuration config = new Melvidor.Classic.Configuration.Configuration();

            //TEMPERATURE
            config.TempExtruder = 254;
            config.SupportTempExtruder = 0;
            config.TempBed = 30;

            //FAN

            config.AutofanEnable = false;
            config.AutofanMinTime = 10;
            config.AutofanMaxTime = 60;

            config.AutofanFixedEnabled = true;
            config.AutofanFixedSpeed = 1.0f;

            config.VisibleBottomFirst = false;

            //SUPPORT
            config.EnableRaft = true;
            config.EnableSupport = true;
            config.EnableFirstLayer = true;
            config.EnableBridge = true;

            //SLICING
            //SHORTCONTOUR
            config.SL_ContourFeed = 0.0249375f; 
            config.SL_ContourSpeed = 1170;
            config.SL_ContourOffset = 0.21f;

            config.SL_MinSegmentLength = 0.0015625f;
            config.SL_MinSnakeLength = 0.0015625f;

            config.SL_LayerMinimalTime = 15;

            //VISIBLE_CONTOUR_DEF
            config.VD_ContourOffset = 0.2f;

            config.VD_InfillFeed = 0.02625f;
            config.VD_InfillSpeed = 1500;
            config.VD_InfillIncrement = 0.5f;
            config.VD_InfillOffset = 0.15f;
            config.VD_InfillRotate = 45;

            config.VD_PrintSecondContour = false;
            config.VD_SecondContourFeed = 0.03f;
            config.VD_SecondContourSpeed = 2400;
            config.VD_SeceondContourOffset = 0f;

            config.VD_UseFanMaxSpeed = true;

            //VISIBLE_TOP
            config.VT_InfillFeed = 0.0215f;
            config.VT_InfillSpeed = 1500;
            config.VT_InfillIncrement = 0.35f;
            config.VT_InfillOffset = -0.1f;
            config.VT_InfillRotate = 45;

            config.VT_PrintSecondContour = false;
            config.VT_SecondContourFeed = 0.01875f;
            config.VT_SecondContourSpeed = 2400;
            config.VT_SeceondContourOffset = -0.1f;

            config.VT_OffsetToVisible = 0.4f;

            config.VT_EatVisible = 2.0f;
            config.VT_VisibleTopEatInvisible = 3.0f;
            config.VT_Quantity = 6;
            config.VT_SurfaceQuantity = 3;
            config.VT_UseFanMaxSpeed = false;
            config.VT_SmallFeed = 0f;

            //VISIBLE_BOT
            config.VB_InfillFeed = 0.026f;
            config.VB_InfillSpeed = 1200;
            config.VB_InfillIncrement = 0.43f;
            config.VB_InfillOffset = -0.1f;
            config.VB_InfillRotate = 45;

            config.VB_PrintSecondContour = false;
            config.VB_SecondContourFeed = 0.0225f;
            config.VB_SecondContourSpeed = 2400;
            config.VB_SeceondContourOffset = 0f;

            config.VB_OffsetToVisible = 0.4f;
            config.VB_EatVisible = 2.0f;
            config.VB_Quantity = 3;
            config.VB_SurfaceQuantity = 1;

            //VISIBLE_SMALL
            config.VS_Enable = true;


            config.VS_NarrowSpaceRemovalOffset = 0.65f;
            config.VS_NarrowSpaceMinimalArea = 4;
            config.VS_Feed = 0.0093750f;
            config.VS_Speed = 1600;
            config.VS_Increment = 0.6f;
            config.VS_Offset = 0.385f;

            config.VS_MinSegmentLength = 0.0015625f;
            config.VS_MinSnakeLength = 0.0015625f;

            //INVISIBLE
            config.IV_ContourFeed = 0.026625f;
            config.IV_ContourSpeed = 2400;
            config.IV_ContourOffset = 0.375f;

            config.IV_InfillFeed = 0.0365f;
            // The one line that differs from CreateStandardProfile21, which uses 0.8 here.
            config.IV_InfillIncrement = 0f;
            config.IV_InfillOffset = 0.285f;
            config.IV_InfillSpeed = 2200;
            config.IV_InfillRotate = 45;

            config.IV_PrintSecondContour = false;
            config.IV_SecondContourFeed = 0.0135f;
            config.IV_SecondContourSpeed = 2400;
            config.IV_SeceondContourOffset = 0.4f;

            //FIRST LAYER
            config.FL_ContourFeed = 0.028f;
            config.FL_ContourSpeed = 1500;

            config.FL_InfillFeed = 0.033f;
            config.FL_InfillSpeed = 1500;
            config.FL_InfillIncrement = 0.415f;
            config.FL_InfillOffset = 0.315f;

            config.FL_SecondLayerLower = 0.08f;

            config.FL_SupportFeed = 0.022f;

            config.FL_ModelSpace = 0.255f;

            //SUPPORT BASE
            config.SB_Feed = 0.0165f;
            config.SB_Speed = 1800;
            config.SB_ContourSpeed = 1800;
            config.SB_Increment = 4;
            config.SB_InfillRotate = 60;

            config.SB_MinimalSupportArea = 0f;
            config.SB_SupportPyramidAngle = 0;

            config.SB_HorizontalSpace = 0.8f;
            config.SB_VerticalSpaceTop = 1;
            config.SB_VerticalSpaceBottom = 0;
            config.SB_Angle = 20;

            config.SB_ContourOffset = 0.5f;

            //SUPPORT GAP
            config.SG_InfillFeed = 0.042f;
            config.SG_InfillSpeed = 2400;
            config.SG_InfillIncrement = 0.8f;
            config.SG_InfillOffset = 0f;
            config.SG_InfillRotate = -60;

            //SUPPORT SKELETON
            config.SS_Feed = 0.017f;
            config.SS_Speed = 2400;
            config.SS_Increment = 0.36f;
            config.SS_InfillOffset = 0f;
            config.SS_InfillRotate = 10;
            config.SS_Enlarge = 2f;
            config.SS_Offset = 0f;
            config.SS_Quantity = 3;

            //SUPPORT OFFSET
            config.SO_SupportSmallOffsetToSupportInterface = 0.2f;
            config.SO_SupportSmallOffsetToSupport = 0.2f;
            config.SO_SupportOffsetToSuportInterface = 0.2f;

            //BRIDGE
            config.BR_InfillFeed = 0.03f;
            config.BR_InfillSpeed = 3000;
            config.BR_InfillIncrement = 0.65f;
            config.BR_InfillOffset = -0.2f;
            config.BR_PrintSecondContour = false;
            config.BR_SecondContourSpeed = 2400;
            config.BR_SecondContourOffset = 0f;
            config.BR_MaxLenght = 10f;
            config.BR_EnlargeOffset = 0.8f;

            //RAFT BASE
            config.RB_ContourOffset = 9;
            config.RB_Feed = 0.2f;
            config.RB_Speed = 600;
            config.RB_Increment = 4.5f;
            config.RB_InfillOffset = 1.3f;
            config.RB_InfillRotate = 0;
            config.RB_Height = 0.2f;
            config.RB_CleaningLineLenght = 100;

            config.RB_RaftDefaultHeight = 0.2f ;

            //RAFT ACCEL
            config.R2_Feed = 0.04f;
            config.R2_Speed = 1800;
            config.R2_Quantity = 1;

            //RAFT GAP
            config.RG_Feed = 0.07f;
            config.RG_Speed = 2000;
            config.RG_Increment = 1;
            config.RG_InfillRotate = 90;
            config.RG_Quantity = 2;

            //RAFT SKELETON
            config.RS_ContourOffset = 5;
            config.RS_Feed = 0.036f;
            config.RS_Speed = 2600;
            config.RS_Increment = 0.3650f;
            config.RS_InfillRotate = 10;
            config.RS_Quantity = 2;

            //RETRACTION

            config.R_Back = 2.0f;
            config.R_Forward = 2.12f;

            config.R_BackSupport = 0;
            config.R_ForwardSupport = 0;

            config.R_LongJump = 0;
            config.R_LongJumpAdd = 0;
            config.R_ForwardIdle = 0;

            config.R_MinLenght = 2f;
          

            config.R_BackSupportModel = 0;
            config.R_ForwardSupportModel = 0;
            config.R_BackModelSupport = 0;
            config.R_ForwardModelSupport = 0;

            config.R_BackSpeed = 3300;
            config.R_ForwardSpeed = 3300;
            config.R_BackSpeedSupport = 0;
            config.R_ForwardSpeedSupport = 0;
            config.R_BackSupportModelSpeed = 0;
            config.R_ForwardSupportModelSpeed = 0;
            config.R_BackModelSupportSpeed = 0;
            config.R_ForwardModelSupportSpeed = 0;

            config.R_ForceBetweenContours = true;
            config.R_ForceOnZChange = true;

            config.R_LiftZEnable = true;
            config.R_LiftZMinLength = 1;
            config.R_LiftZHeight = 0.2f;
            config.R_JumpLiftZ = 0f;

            //PARAMETER PARAMETERS
            config.SliceThickness = 0.15f;
            config.NozzleDiameter = 0.4f;
            config.EnableEdgeConnectors = 0f;

            config.NarrowSpaceRemovalOffset = 0.82f;
            config.NarrowSpaceMinimalArea = 10f;
            config.AvoidHoles = 10f;
            config.AvoidHolesOffset = 0.4f;
            config.RaftBaseDoubleContour = true;

            config.IdleMoveSpeed = 7200;
            config.NozzleOffsetHole = 0.22f;

            // Same start and end G-code sources as the standard profile, read when this method
            // runs.
            config.StartGCode = Solvitec.classic.Language.Configuration.gCodeStart;
            config.EndGCode = Solvitec.classic.Language.Configuration.gCodeEnd;

            config.PolygonLenght = 20;
            config.PolygonPercentage = 50;
            config.CheapestTravelComputationsLimit = -1;
            config.LashCorrectionX = 0f;
            config.LashCorrectionY = 0f;
            config.LashSwitchMargin = 0f;

            //COMBING
            config.ContourEntranceAngle = -65f;
            config.ContourEntranceLength = 0.5f;
            config.ContourEntranceFeed = 0.03375f;
            config.ContourExitAngle = -125f;
            config.ContourExitLength = 0.6f;
            config.ContourExitFeed = 0f;

            config.InfillLineStart = true;

            config.HideSeamsInCorners = true;
            config.OffsetVisibleFirst = 0.2f;
            config.OffsetVisibleSecond = 1f;

            config.EnableVisibleDefInnerContour = false;

            config.SimplifyDistanceContour = 0.0015625f;
            config.SimplifyDistanceSupport = 0.015625f;

            //OPTIMIZE
            config.IsSecondContourFirst = false;
            config.IsSecondContourLast = true;
            config.CutContour = 0.2f;
            config.CutContourStart = 0.3f;
            config.CutContourSecond = 0.6f;
            config.CutContourSecondStart = 0.8f;
            config.CutInfill = 0f;
            config.CutContourSupport = 0.01f;
            config.CutContourSupportStart = 0f;

            config.SeamZigZag = 0.25f;

            config.SwitchExtruder = true;
            config.ExtruderNrModel = 0;
            config.ExtruderNrSupport = 1;
            config.ExtruderNrRaft = 2;

            config.OffsetDisappearPolygon = 0.05f;

            config.EnableMinimalPrintFeederate = true;
            config.MinimalPrintFeederate = 300;



			// Returned the same way as the standard profile.
			return config;
		}

		/// <summary>
		/// Returns a profile with SliceThickness 0.2 instead of 0.15; it assigns the same
		/// properties in the same order as the standard profile, but many feeds, speeds and
		/// retraction values differ and are set individually.
		/// </summary>
		public static Melvidor.Classic.Configuration.Configuration CreateThickLayerProfile6()
		{
			Melvidor.Classic.Configuration.Configuration config = new Melvidor.Classic.Configuration.Configuration();

			//TEMPERATURE
			config.TempExtruder = 254;
			config.SupportTempExtruder = 0;
			config.TempBed = 30;


			//FAN
			config.AutofanEnable = false;
			config.AutofanMinTime = 10;
			config.AutofanMaxTime = 60;

			config.AutofanFixedEnabled = true;
			// Fixed fan speed 0.9 instead of 1.0; every other fan value matches the standard
			// profile.
			config.AutofanFixedSpeed = 0.9f;

			config.VisibleBottomFirst = false;


			//SUPPORT
			config.EnableRaft = true;
			config.EnableSupport = true;
			config.EnableFirstLayer = true;
			config.EnableBridge = true;


			//SLICING
			//SHORTCONTOUR
			config.SL_ContourFeed = 0.0375f; 
			// Feed 0.0375 at 1200, against 0.0249375 at 1170 in the standard profile.
			config.SL_ContourSpeed = 1200;
			config.SL_ContourOffset = 0.21f;

			config.SL_MinSegmentLength = 0.0015625f;
			config.SL_MinSnakeLength = 0.0015625f;

			config.SL_LayerMinimalTime = 15;


			//VISIBLE_CONTOUR_DEF
			config.VD_ContourOffset = 0.2f;

			// Feeds do not all scale by one factor from the standard profile: this one goes
			// 0.02625 → 0.034 (about 1.30×), while VB_InfillFeed goes 0.026 → 0.032 (about 1.23×).
			config.VD_InfillFeed = 0.034f;
			config.VD_InfillSpeed = 1800;
			config.VD_InfillIncrement = 0.5f;
			config.VD_InfillOffset = 0.15f;
			config.VD_InfillRotate = 45;

			config.VD_PrintSecondContour = false;
			config.VD_SecondContourFeed = 0.04f;
			config.VD_SecondContourSpeed = 2400;
			config.VD_SeceondContourOffset = 0f;

			config.VD_UseFanMaxSpeed = true;

            //VISIBLE_TOP
            config.VT_InfillFeed = 0.030f;
			config.VT_InfillSpeed = 1800;
			// Increment 0.310 and offset +0.05 replace the standard profile's 0.35 and -0.1.
			config.VT_InfillIncrement = 0.310f;
			config.VT_InfillOffset = 0.05f;
			config.VT_InfillRotate = 45;

			config.VT_PrintSecondContour = false;
			config.VT_SecondContourFeed = 0.025f;
			config.VT_SecondContourSpeed = 2400;
			config.VT_SeceondContourOffset = -0.1f;

			config.VT_OffsetToVisible = 0.4f;

			config.VT_EatVisible = 2.0f;
			config.VT_VisibleTopEatInvisible = 3.0f;
			config.VT_Quantity = 6;
			config.VT_SurfaceQuantity = 3;
			config.VT_UseFanMaxSpeed = false;
			config.VT_SmallFeed = 0f;


			//VISIBLE_BOT
			config.VB_InfillFeed = 0.032f;
			config.VB_InfillSpeed = 1800;
			config.VB_InfillIncrement = 0.445f;
			// The bottom infill offset is 0 here, against -0.1 in the standard profile.
			config.VB_InfillOffset = 0f;
			config.VB_InfillRotate = 45;

			config.VB_PrintSecondContour = false;
			config.VB_SecondContourFeed = 0.030f;
			config.VB_SecondContourSpeed = 2400;
			config.VB_SeceondContourOffset = 0f;

			config.VB_OffsetToVisible = 0.4f;
			config.VB_EatVisible = 2.0f;
			config.VB_Quantity = 3;
			config.VB_SurfaceQuantity = 1;


			//VISIBLE_SMALL
			config.VS_Enable = true;
			

			config.VS_NarrowSpaceRemovalOffset = 0.65f;
			config.VS_NarrowSpaceMinimalArea = 4;
			// Raised from 0.009375 to 0.0125; the VS_ narrow-space values keep the standard
			// profile's 0.65 and 4.
			config.VS_Feed = 0.0125f;
			config.VS_Speed = 1600;
			config.VS_Increment = 0.6f;
			config.VS_Offset = 0.385f;

			config.VS_MinSegmentLength = 0.0015625f;
			config.VS_MinSnakeLength = 0.0015625f;


         //INVISIBLE
         config.IV_ContourFeed = 0.04f;
			config.IV_ContourSpeed = 2400;
			// Contour offset 0.290 here against 0.375 in the standard profile; the infill offset
			// stays 0.285.
			config.IV_ContourOffset = 0.290f;
			
			config.IV_InfillFeed = 0.051f;
			config.IV_InfillIncrement = 0.8f;
			config.IV_InfillOffset = 0.285f;
			config.IV_InfillSpeed = 2200;
			config.IV_InfillRotate = 45;

			config.IV_PrintSecondContour = false;
			config.IV_SecondContourFeed = 0.018f;
			config.IV_SecondContourSpeed = 2400;
			config.IV_SeceondContourOffset = 0.4f;
			



			//FIRST LAYER
			config.FL_ContourFeed = 0.032f;
			// The first-layer contour feed is 0.032 here, while the first-layer infill feed stays
			// 0.033 as in the standard profile.
			config.FL_ContourSpeed = 1500;

			config.FL_InfillFeed = 0.033f;
			config.FL_InfillSpeed = 1200;
			// Increment 0.45 and offset 0.35 replace 0.415 and 0.315.
			config.FL_InfillIncrement = 0.45f;
			config.FL_InfillOffset = 0.35f;

			config.FL_SecondLayerLower = 0.08f;

			// The support feed rises to 0.0275 and the model space drops to 0.200 from the
			// standard profile's 0.255.
			config.FL_SupportFeed = 0.0275f;

			config.FL_ModelSpace = 0.200f;


			//SUPPORT BASE
			config.SB_Feed = 0.025f;
			// The base feed rises from 0.0165 to 0.025; speed, increment and rotation match the
			// standard profile.
			config.SB_Speed = 1800;
			config.SB_ContourSpeed = 1800;
			config.SB_Increment = 4;
			config.SB_InfillRotate = 60;

			config.SB_MinimalSupportArea = 0f;
			config.SB_SupportPyramidAngle = 0;

			config.SB_HorizontalSpace = 0.85f;
			config.SB_VerticalSpaceTop = 1;
			config.SB_VerticalSpaceBottom = 0;
			config.SB_Angle = 20;

			config.SB_ContourOffset = 0.5f;

			//SUPPORT GAP
			config.SG_InfillFeed = 0.047f;
			// Gap feed 0.047 against 0.042; the rest of the gap section matches the standard
			// profile.
			config.SG_InfillSpeed = 2400;
			config.SG_InfillIncrement = 0.8f;
			config.SG_InfillOffset = 0f;
			config.SG_InfillRotate = -60;

			//SUPPORT SKELETON
			config.SS_Feed = 0.0235f;
			// Skeleton feed 0.0235 against 0.017; the increment and quantity are unchanged.
			config.SS_Speed = 2400;
			config.SS_Increment = 0.36f;
			config.SS_InfillOffset = 0f;
			config.SS_InfillRotate = 10;
			config.SS_Enlarge = 2f;
			config.SS_Offset = 0f;
			config.SS_Quantity = 3;

			//SUPPORT OFFSET
			config.SO_SupportSmallOffsetToSupportInterface = 0.2f;
			config.SO_SupportSmallOffsetToSupport = 0.2f;
			config.SO_SupportOffsetToSuportInterface = 0.2f;


            //BRIDGE
            config.BR_InfillFeed = 0.040f;
			// Bridge speed 4800 against 3000, with increment 0.8 and offset -0.4 against 0.65 and
			// -0.2.
			config.BR_InfillSpeed = 4800;
			config.BR_InfillIncrement = 0.8f;
			config.BR_InfillOffset = -0.4f;
			config.BR_PrintSecondContour = false;
			config.BR_SecondContourSpeed = 2400;
			config.BR_SecondContourOffset = 0f;
			config.BR_MaxLenght = 9f;
			config.BR_EnlargeOffset = 0.6f;


			//RAFT BASE
			config.RB_ContourOffset = 9;
			config.RB_Feed = 0.2f;
			config.RB_Speed = 600;
			config.RB_Increment = 4.5f;
			config.RB_InfillOffset = 1.3f;
			config.RB_InfillRotate = 0;
			config.RB_Height = 0.2f;
			config.RB_CleaningLineLenght = 100;

			config.RB_RaftDefaultHeight = 0.2f;



			//RAFT ACCEL
			config.R2_Feed = 0.08f;
			// The raft-accel feed doubles from 0.04 to 0.08; the raft base values above match the
			// standard profile.
			config.R2_Speed = 1800;
			config.R2_Quantity = 1;


			//RAFT GAP
			config.RG_Feed = 0.07f;
			config.RG_Speed = 2000;
			config.RG_Increment = 1;
			config.RG_InfillRotate = 90;
			config.RG_Quantity = 2;


			//RAFT SKELETON
			config.RS_ContourOffset = 5;
			config.RS_Feed = 0.034f;
			config.RS_Speed = 2600;
			// 0.3525 here with feed 0.034, against 0.3650 and 0.036 in the standard profile.
			config.RS_Increment = 0.3525f;
			config.RS_InfillRotate = 10;
			config.RS_Quantity = 2;


			//RETRACTION

			config.R_Back = 1.5f;
			// Forward is 0.005 above back (1.505 − 1.5), a smaller gap than the standard profile's
			// 0.12.
			config.R_Forward = 1.505f;

			config.R_BackSupport = 0;
			config.R_ForwardSupport = 0;

			config.R_LongJump = 0;
			config.R_LongJumpAdd = 0;
			config.R_ForwardIdle = 0;

			config.R_MinLenght = 2f;

			

			config.R_BackSupportModel = 0;
			config.R_ForwardSupportModel = 0;
			config.R_BackModelSupport = 0;
			config.R_ForwardModelSupport = 0;

			// Retraction speeds rise from 3300 to 4800 in both directions.
			config.R_BackSpeed = 4800;
			config.R_ForwardSpeed = 4800;
			config.R_BackSpeedSupport = 0;
			config.R_ForwardSpeedSupport = 0;
			config.R_BackSupportModelSpeed = 0;
			config.R_ForwardSupportModelSpeed = 0;
			config.R_BackModelSupportSpeed = 0;
			config.R_ForwardModelSupportSpeed = 0;

			config.R_ForceBetweenContours = true;
			config.R_ForceOnZChange = true;

			config.R_LiftZEnable = true;
			// Minimum length 5 instead of 1, with the same lift height of 0.2.
			config.R_LiftZMinLength = 5;
			config.R_LiftZHeight = 0.2f;
			config.R_JumpLiftZ = 0f;


			//PARAMETER PARAMETERS
			config.SliceThickness = 0.2f;
			// SliceThickness 0.2 (set just above) against nozzle 0.4 gives a ratio of 0.5; the
			// feeds in this method are literals chosen alongside it rather than computed from it.
			config.NozzleDiameter = 0.4f;
			config.EnableEdgeConnectors = 0f;

			config.NarrowSpaceRemovalOffset = 0.82f;
			config.NarrowSpaceMinimalArea = 10f;
			config.AvoidHoles = 10f;
			config.AvoidHolesOffset = 0.4f;
			config.RaftBaseDoubleContour = true;

			config.IdleMoveSpeed = 7200;
			config.NozzleOffsetHole = 0.22f;

			config.StartGCode = Solvitec.classic.Language.Configuration.gCodeStart;
			config.EndGCode = Solvitec.classic.Language.Configuration.gCodeEnd;

			config.PolygonLenght = 20;
			config.PolygonPercentage = 50;
			config.CheapestTravelComputationsLimit = -1;
			config.LashCorrectionX = 0f;
			config.LashCorrectionY = 0f;
			config.LashSwitchMargin = 0f;

			//COMBING
			config.ContourEntranceAngle = -65f;
			config.ContourEntranceLength = 0.5f;
			// Entrance feed 0.045 is 4/3 of the standard profile's 0.03375, the same ratio as the
			// two slice thicknesses (0.2 / 0.15).
			config.ContourEntranceFeed = 0.045f;
			config.ContourExitAngle = -125f;
			config.ContourExitLength = 0.6f;
			config.ContourExitFeed = 0f;

			config.InfillLineStart = true;

			config.HideSeamsInCorners = true;
			config.OffsetVisibleFirst = 0.2f;
			config.OffsetVisibleSecond = 1f;

			config.EnableVisibleDefInnerContour = false;

			config.SimplifyDistanceContour = 0.0015625f;
			config.SimplifyDistanceSupport = 0.015625f;


			
			//OPTIMIZE
			config.IsSecondContourFirst = false;
			// Both second-contour position flags are false here, whereas the standard profile sets
			// the last-position flag true.
			config.IsSecondContourLast = false;
			// Contour cut and cut start are both 0.1 here, against 0.2 and 0.3 in the standard
			// profile; the second-contour cuts stay 0.6 and 0.8.
			config.CutContour = 0.1f;
			config.CutContourStart = 0.1f;
			config.CutContourSecond = 0.6f;
			config.CutContourSecondStart = 0.8f;
			config.CutInfill = 0f;
			config.CutContourSupport = 0.01f;
			config.CutContourSupportStart = 0f;

			config.SeamZigZag = 0.25f;

			config.SwitchExtruder = true;
			config.ExtruderNrModel = 0;
			config.ExtruderNrSupport = 1;
			config.ExtruderNrRaft = 2;

			config.OffsetDisappearPolygon = 0.05f;

			config.EnableMinimalPrintFeederate = true;
			config.MinimalPrintFeederate = 300;


			// Returned like the other two profiles.
			return config;
		}
	}
}
