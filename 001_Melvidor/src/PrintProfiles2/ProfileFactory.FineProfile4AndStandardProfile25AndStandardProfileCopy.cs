/*
 * Builds fixed print-setting presets. Each of the three static methods creates a new
 * Configuration, assigns a literal to every setting it covers, and returns it. The methods share
 * no state, and nothing is cached between calls. Each call therefore yields a separate object that
 * the caller may change without affecting later calls. The fine preset differs from the two
 * standard presets in slice thickness, feeds, speeds and layer counts. The two standard presets
 * assign the same values line for line. Nothing here reads input or checks values. Relations
 * between settings hold only because matching literals were typed in by hand.
 */
using Melvidor.Classic.Configuration;

namespace PrintProfiles2
{
    public  partial class ProfileFactory
    {
        /// <summary>
        /// Returns a freshly allocated preset with a slice thickness of 0.1. The other presets here
        /// use 0.15, and this preset also has lower feeds and higher layer counts for top and
        /// bottom surfaces. Any setting not assigned below keeps whatever value the Configuration
        /// constructor gives it.
        /// </summary>
        public static Configuration CreateFineProfile4()
        {
            // A new instance per call, not a shared static one, is what lets callers edit the
            // returned preset. Without it, one caller's change would leak into every later
            // CreateFineProfile4 result.
            Configuration configuration = new Configuration();


			// TempExtruder and TempBed are the same in all three presets (255 and 65). A
			// temperature change therefore has to be made in each method separately.
			// SupportTempExtruder is 0 in all of them.
			configuration.TempExtruder = 255;
			configuration.SupportTempExtruder = 0;
			configuration.TempBed = 65;
			// Raft, support, first layer and bridge handling are all switched on here. The raft,
			// support, first-layer and bridge groups further down are filled in with usable values
			// rather than zeros.
			configuration.EnableRaft = true;
			configuration.EnableSupport = true;
			// The autofan window runs from AutofanMinTime 10 up to AutofanMaxTime 60, with the
			// minimum kept below the maximum. AutofanFixedSpeed 0.4 is still assigned even though
			// AutofanFixedEnabled is false, so turning the flag on later already finds a speed in
			// place.
			configuration.AutofanEnable = true;
			configuration.AutofanMinTime = 10;
			configuration.AutofanMaxTime = 60;
			configuration.AutofanFixedEnabled = false;
			configuration.AutofanFixedSpeed = 0.4f;
			configuration.VisibleBottomFirst = false;
			configuration.EnableFirstLayer = true;
			configuration.EnableBridge = true;
			// SL_ContourFeed 0.02197306 is repeated as VD_InfillFeed. Half of it, 0.01098653, is
			// used for ContourEntranceFeed and ContourExitFeed further down. A change to this feed
			// needs matching edits in those places to keep the same proportions.
			configuration.SL_ContourFeed = 0.02197306f;
			configuration.SL_ContourSpeed = 1300;
			configuration.SL_ContourOffset = 0.26f;
			configuration.SL_MinSegmentLength = 0.0015625f;
			configuration.SL_MinSnakeLength = 0.0015625f;
			configuration.SL_LayerMinimalTime = 10;
			// VD_ContourOffset equals SL_ContourOffset (0.26), and VD_InfillIncrement 0.52 is
			// exactly twice that offset. All three presets keep these two numbers, so they change
			// together if they are to stay consistent.
			configuration.VD_ContourOffset = 0.26f;
			configuration.VD_InfillFeed = 0.02197306f;
			configuration.VD_InfillSpeed = 2400;
			// Rotation is 45 for the VD, VT, VB and IV infill groups in this preset. SG uses 90,
			// SB and SS use 0, RG uses 90 and RS uses 10. The angles differ by group, not by
			// preset.
			configuration.VD_InfillIncrement = 0.52f;
			configuration.VD_InfillOffset = 0;
			configuration.VD_InfillRotate = 45;
			configuration.VD_PrintSecondContour = false;
			configuration.VD_SecondContourFeed = 0.02f;
			configuration.VD_SecondContourSpeed = 2500;
			configuration.VD_SeceondContourOffset = 0;
			configuration.VD_UseFanMaxSpeed = true;
			// The VT group has a second contour enabled, with a negative offset of -0.05. It is
			// the only model group here where PrintSecondContour is true; VD, VB, IV and BR all
			// set it to false.
			configuration.VT_InfillFeed = 0.01668408f;
			configuration.VT_InfillSpeed = 2880;
			configuration.VT_InfillIncrement = 0.3785398f;
			configuration.VT_InfillOffset = 0.2f;
			configuration.VT_InfillRotate = 45;
			configuration.VT_PrintSecondContour = true;
			configuration.VT_SecondContourFeed = 0.02109157f;
			configuration.VT_SecondContourSpeed = 2880;
			// The property name is spelled VT_SeceondContourOffset on Configuration, and the same
			// spelling is used for VD, VB and IV. BR uses BR_SecondContourOffset instead. Renaming
			// either spelling would have to follow the Configuration type.
			configuration.VT_SeceondContourOffset = -0.05f;
			configuration.VT_OffsetToVisible = 0.4f;
			configuration.VT_EatVisible = 2;
			configuration.VT_VisibleTopEatInvisible = 3;
			// VT_Quantity 9 and VT_SurfaceQuantity 5 compare with 8 and 4 in the standard presets.
			// So the fine preset assigns one more of each for this group, alongside its thinner
			// 0.1 slice.
			configuration.VT_Quantity = 9;
			configuration.VT_SurfaceQuantity = 5;
			configuration.VT_UseFanMaxSpeed = false;
			configuration.VT_SmallFeed = 0.023868f;
			configuration.VT_SmallRemovalOffset = 0.65f;
			// VB_InfillFeed 0.02021007 is reused for FL_ContourFeed, FL_InfillFeed and
			// FL_SupportFeed's neighbour FL_InfillFeed below. The bottom group and the first-layer
			// group therefore start from one shared literal in this preset.
			configuration.VB_InfillFeed = 0.02021007f;
			configuration.VB_InfillSpeed = 2400;
			configuration.VB_InfillIncrement = 0.48f;
			// A negative VB_InfillOffset (-0.14) is kept as given. BR_InfillOffset (-0.1) and
			// VT_SeceondContourOffset (-0.05) are the other negative offsets, and all three
			// presets keep these same signs.
			configuration.VB_InfillOffset = -0.14f;
			configuration.VB_InfillRotate = 45;
			configuration.VB_PrintSecondContour = false;
			configuration.VB_SecondContourFeed = 0.02f;
			configuration.VB_SecondContourSpeed = 2400;
			configuration.VB_SeceondContourOffset = 0;
			configuration.VB_OffsetToVisible = 0.4f;
			configuration.VB_EatVisible = 2;
			// VB_Quantity is 6 here against 5 in the standard presets, while VB_SurfaceQuantity
			// stays 1 in all three.
			configuration.VB_Quantity = 6;
			configuration.VB_SurfaceQuantity = 1;
			configuration.VS_Enable = true;
			configuration.VS_NarrowSpaceRemovalOffset = 0.65f;
			configuration.VS_NarrowSpaceMinimalArea = 4;
			configuration.VS_Feed = 0.0106899f;
			configuration.VS_Speed = 3300;
			configuration.VS_Increment = 0.4f;
			configuration.VS_Offset = 0.3f;
			configuration.VS_MinSegmentLength = 0.8f;
			configuration.VS_MinSnakeLength = 0.5f;
			// 0.02109157 is used for IV_ContourFeed, VT_SecondContourFeed, FL_SupportFeed and
			// BR_InfillFeed. In the standard presets all four instead share 0.03063619, so these
			// settings move as one group between presets.
			configuration.IV_ContourFeed = 0.02109157f;
			configuration.IV_ContourSpeed = 3500;
			configuration.IV_ContourOffset = 0.5f;
			configuration.IV_InfillFeed = 0.03784001f;
			configuration.IV_InfillIncrement = 0.8f;
			// IV_SeceondContourOffset is 0.42 here and 0.4 in the standard presets, and
			// IV_SecondContourFeed is 0.014 versus 0.015. These are small per-preset tweaks even
			// though IV_PrintSecondContour is false in all three.
			configuration.IV_InfillOffset = 0.66f;
			configuration.IV_InfillSpeed = 3500;
			configuration.IV_InfillRotate = 45;
			configuration.IV_PrintSecondContour = false;
			configuration.IV_SecondContourFeed = 0.014f;
			configuration.IV_SecondContourSpeed = 3500;
			configuration.IV_SeceondContourOffset = 0.42f;
			configuration.FL_ContourFeed = 0.02021007f;
			configuration.FL_ContourSpeed = 2000;
			configuration.FL_InfillFeed = 0.02021007f;
			configuration.FL_InfillSpeed = 2000;
			configuration.FL_InfillIncrement = 0.3275f;
			configuration.FL_InfillOffset = 0.24f;
			// FL_SecondLayerLower is a quarter of SliceThickness in every preset: 0.025 against
			// 0.1 here, and 0.0375 against 0.15 in the standard ones. Changing SliceThickness
			// without also changing this value breaks that 25 percent ratio.
			configuration.FL_SecondLayerLower = 0.025f;
			configuration.FL_SupportFeed = 0.02109157f;
			configuration.FL_ModelSpace = 0.115f;
			// SB_Feed and SS_Feed share one literal (0.01492109 here, 0.02146779 in the standard
			// presets). SB_Speed and SB_ContourSpeed are also equal to each other in every preset.
			configuration.SB_Feed = 0.01492109f;
			configuration.SB_Speed = 3000;
			configuration.SB_ContourSpeed = 3000;
			configuration.SB_Increment = 2;
			configuration.SB_InfillRotate = 0;
			configuration.SB_MinimalSupportArea = 0;
			configuration.SB_SupportPyramidAngle = 0;
			configuration.SB_HorizontalSpace = 0.8f;
			// SB_VerticalSpaceTop is 2 here and 1 in the standard presets, and SB_Angle is 30
			// versus 20. These are the support values that differ between fine and standard beyond
			// feed and speed.
			configuration.SB_VerticalSpaceTop = 2;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_Angle = 30;
			configuration.SB_ContourOffset = 0.5f;
			configuration.SG_InfillFeed = 0.02549905f;
			configuration.SG_InfillSpeed = 3000;
			configuration.SG_InfillIncrement = 0.9f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 90;
			configuration.SS_Feed = 0.01492109f;
			configuration.SS_Speed = 3150;
			configuration.SS_Increment = 0.36f;
			configuration.SS_InfillOffset = 0.18f;
			configuration.SS_InfillRotate = 0;
			configuration.SS_Enlarge = 2;
			configuration.SS_Offset = 0;
			configuration.SS_Quantity = 3;
			// All three SO offsets are 0.2 in every preset, so the gaps between support and
			// support interface are independent of slice thickness.
			configuration.SO_SupportSmallOffsetToSupportInterface = 0.2f;
			configuration.SO_SupportSmallOffsetToSupport = 0.2f;
			configuration.SO_SupportOffsetToSuportInterface = 0.2f;
			configuration.BR_InfillFeed = 0.02109157f;
			configuration.BR_InfillSpeed = 4000;
			configuration.BR_InfillIncrement = 0.8f;
			configuration.BR_InfillOffset = -0.1f;
			configuration.BR_PrintSecondContour = false;
			configuration.BR_SecondContourSpeed = 2400;
			configuration.BR_SecondContourOffset = 0;
			configuration.BR_MaxLenght = 20f;
			configuration.BR_EnlargeOffset = 0.6f;
			// The RB, R2, RG and RS raft groups keep the same geometry in all presets. Only the
			// speeds differ: RB 900 here versus 600, R2 2200 versus 2000, RG and RS 3200 versus
			// 3000.
			configuration.RB_ContourOffset = 9f;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 900;
			configuration.RB_Increment = 4;
			configuration.RB_InfillOffset = 1.3f;
			configuration.RB_InfillRotate = 0;
			// RB_Height 0.19 sits just under RB_RaftDefaultHeight 0.2, and both are the same in
			// every preset whatever the slice thickness.
			configuration.RB_Height = 0.19f;
			configuration.RB_CleaningLineLenght = 100;
			configuration.RB_RaftDefaultHeight = 0.2f;
			configuration.RB_FanSpeed = 0;
			configuration.R2_Feed = 0.07f;
			configuration.R2_Speed = 2200;
			configuration.R2_Quantity = 1;
			configuration.RG_Feed = 0.05f;
			configuration.RG_Speed = 3200;
			configuration.RG_Increment = 1f;
			configuration.RG_InfillRotate = 90f;
			configuration.RG_Quantity = 2;
			configuration.RS_ContourOffset = 5f;
			configuration.RS_Feed = 0.03f;
			configuration.RS_Speed = 3200;
			configuration.RS_Increment = 0.4f;
			configuration.RS_InfillRotate = 10f;
			configuration.RS_Quantity = 3;
			// R_Forward exceeds R_Back by 0.0025 here (0.8025 against 0.8), and by 0.005 in the
			// standard presets (0.805). Every support-specific R_ value and its speed is left at 0
			// in all three presets.
			configuration.R_Back = 0.8f;
			configuration.R_Forward = 0.8025f;
			configuration.R_BackSupport = 0;
			configuration.R_ForwardSupport = 0;
			configuration.R_LongJump = 0;
			configuration.R_LongJumpAdd = 0;
			configuration.R_ForwardIdle = 0;
			configuration.R_MinLenght = 2;
			configuration.R_BackSupportModel = 0;
			configuration.R_ForwardSupportModel = 0;
			configuration.R_BackModelSupport = 0;
			configuration.R_ForwardModelSupport = 0;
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
			// With R_LiftZEnable true, R_LiftZMinLength 5 and R_LiftZHeight 0.2 are the active
			// values. R_JumpLiftZ is 0 in every preset.
			configuration.R_LiftZEnable = true;
			configuration.R_LiftZMinLength = 5f;
			configuration.R_LiftZHeight = 0.2f;
			configuration.R_JumpLiftZ = 0;
			// SliceThickness is the value the other layer-dependent literals in this method were
			// matched to, such as FL_SecondLayerLower. Changing it alone leaves those values sized
			// for 0.1.
			configuration.SliceThickness = 0.1f;
			configuration.NozzleDiameter = 0.4f;
			configuration.EnableEdgeConnectors = 0;
			configuration.NarrowSpaceRemovalOffset = 0.85f;
			configuration.NarrowSpaceMinimalArea = 10f;
			configuration.AvoidHoles = 10f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.RaftBaseDoubleContour = true;
			// IdleMoveSpeed is 8000 here and 7200 in the standard presets. The 8000 matches the
			// F8000 written into the first move of StartGCode below.
			configuration.IdleMoveSpeed = 8000;
			configuration.NozzleOffsetHole = 0.3f;
			// Lines are separated by CR LF, and the string ends with one, so text appended after
			// it starts on a new line. Tokens between # signs, such as #temp_extruder#, #center#,
			// #y_start# and #ret_start#, are stored as literal text; this method does not replace
			// them. M104 is the standard code for setting the extruder temperature target. The
			// same string is repeated in all three presets.
			configuration.StartGCode = "M00\r\nM104  S#temp_extruder#\r\nM115\r\nG162 Z\r\nM17 S2 I0\r\nG1 X#center# Y#y_start#Z#ret_start#F8000\r\nM17 S2 I0\r\nG131 Z\r\nG162 Z F1500\r\nG00 X#center# Y#center#F3300\r\nM17 S2 I0\r\nG1 Y#y_start#F3300\r\n";
			// M104 S0 and M140 S0 set the extruder and bed temperature targets to zero, and the
			// last line moves to the #center# token position. This text is identical in every
			// preset and ends with CR LF.
			configuration.EndGCode = "M17 S1\r\nG162 Z\r\nM104 S0\r\nM140 S0\r\nG00 X#center# Y#center#F7500\r\n";
			configuration.PolygonLenght = 20;
			configuration.PolygonPercentage = 50;
			// CheapestTravelComputationsLimit is -1 in every preset. It is the only negative count
			// among these settings, so whatever reads it must accept a negative value.
			configuration.CheapestTravelComputationsLimit = -1;
			configuration.LashCorrectionX = 0;
			configuration.LashCorrectionY = 0;
			configuration.LashSwitchMargin = 0;
			// The entrance angle -65 and the exit angle -125 share one length of 0.4, and both
			// feeds are half of SL_ContourFeed. With SL_ContourFeed at 0.02197306, each feed is
			// 0.01098653.
			configuration.ContourEntranceAngle = -65;
			configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0.01098653f;
			configuration.ContourExitAngle = -125;
			configuration.ContourExitLength = 0.4f;
			configuration.ContourExitFeed = 0.01098653f;
			configuration.InfillLineStart = true;
			configuration.HideSeamsInCorners = true;
			configuration.OffsetVisibleFirst = 0.2f;
			configuration.OffsetVisibleSecond = 1f;
			configuration.EnableVisibleDefInnerContour = false;
			// SimplifyDistanceSupport 0.015625 is ten times SimplifyDistanceContour 0.0015625.
			// SL_MinSegmentLength and SL_MinSnakeLength reuse the contour value 0.0015625.
			configuration.SimplifyDistanceContour = 0.0015625f;
			configuration.SimplifyDistanceSupport = 0.015625f;
			// IsSecondContourFirst false together with IsSecondContourLast true is the same pair
			// in all three presets, so they never both request the first position.
			configuration.IsSecondContourFirst = false;
			configuration.IsSecondContourLast = true;
			// The cut values pair up as 0.16/0.16 for the contour and 0.4/0.4 for the second
			// contour, each start matching its length. CutInfill and both support cuts are 0.
			configuration.CutContour = 0.16f;
			configuration.CutContourStart = 0.16f;
			configuration.CutContourSecond = 0.4f;
			configuration.CutContourSecondStart = 0.4f;
			configuration.CutInfill = 0;
			configuration.CutContourSupport = 0;
			configuration.CutContourSupportStart = 0;
			configuration.SeamZigZag = 0.25f;
			// With SwitchExtruder on, model, support and raft get three distinct zero-based
			// extruder numbers: 0, 1 and 2. Reusing a number here would send two of these roles to
			// the same extruder index.
			configuration.SwitchExtruder = true;
			configuration.ExtruderNrModel = 0;
			configuration.ExtruderNrSupport = 1;
			configuration.ExtruderNrRaft = 2;
			configuration.OffsetDisappearPolygon = 0;
			// The minimal print feedrate is enabled at 300 in every preset; the property name is
			// spelled Feederate on Configuration.
			configuration.EnableMinimalPrintFeederate = true;
			configuration.MinimalPrintFeederate = 300;
            return configuration;
        }

		/// <summary>
		/// Returns a freshly allocated preset with a slice thickness of 0.15 and the larger feed
		/// literals. It does the same work as CreateFineProfile4 and takes the same idle-move
		/// approach, but with its own values and no shared code.
		/// </summary>
		public static Configuration CreateStandardProfile25()
        {
            // A separate new instance per call keeps this preset independent of the others, even
            // where the literals match.
            Configuration configuration = new Configuration();
			
			configuration.TempExtruder = 255;
			configuration.SupportTempExtruder = 0;
			configuration.TempBed = 65;
			configuration.EnableRaft = true;
			configuration.EnableSupport = true;
			configuration.AutofanEnable = true;
			configuration.AutofanMinTime = 10;
			configuration.AutofanMaxTime = 60;
			configuration.AutofanFixedEnabled = false;
			configuration.AutofanFixedSpeed = 0.4f;
			configuration.VisibleBottomFirst = false;
			configuration.EnableFirstLayer = true;
			configuration.EnableBridge = true;
			// SL_ContourFeed 0.03194596 is shared with VD_InfillFeed, and half of it gives
			// ContourEntranceFeed and ContourExitFeed 0.01597298. The pattern is the same as in
			// the fine preset.
			configuration.SL_ContourFeed = 0.03194596f;
			configuration.SL_ContourSpeed = 1200;
			configuration.SL_ContourOffset = 0.26f;
			configuration.SL_MinSegmentLength = 0.0015625f;
			configuration.SL_MinSnakeLength = 0.0015625f;
			configuration.SL_LayerMinimalTime = 10;
			configuration.VD_ContourOffset = 0.26f;
			configuration.VD_InfillFeed = 0.03194596f;
			configuration.VD_InfillSpeed = 2400;
			configuration.VD_InfillIncrement = 0.52f;
			configuration.VD_InfillOffset = 0;
			configuration.VD_InfillRotate = 45;
			configuration.VD_PrintSecondContour = false;
			configuration.VD_SecondContourFeed = 0.02f;
			configuration.VD_SecondContourSpeed = 2400;
			configuration.VD_SeceondContourOffset = 0;
			configuration.VD_UseFanMaxSpeed = true;
			configuration.VT_InfillFeed = 0.02330147f;
			configuration.VT_InfillSpeed = 2000;
			configuration.VT_InfillIncrement = 0.3678097f;
			configuration.VT_InfillOffset = 0.194f;
			configuration.VT_InfillRotate = 45;
			configuration.VT_PrintSecondContour = true;
			configuration.VT_SecondContourFeed = 0.03063619f;
			configuration.VT_SecondContourSpeed = 2400;
			configuration.VT_SeceondContourOffset = -0.05f;
			configuration.VT_OffsetToVisible = 0.4f;
			configuration.VT_EatVisible = 2;
			configuration.VT_VisibleTopEatInvisible = 3;
			configuration.VT_Quantity = 8;
			configuration.VT_SurfaceQuantity = 4;
			configuration.VT_UseFanMaxSpeed = false;
			// VT_SmallFeed is 0.036499 here against 0.023868 in the fine preset.
			// VT_SmallRemovalOffset stays 0.65 in both.
			configuration.VT_SmallFeed = 0.036499f;
			configuration.VT_SmallRemovalOffset = 0.65f;
			configuration.VB_InfillFeed = 0.02932642f;
			// VB_InfillSpeed and VB_SecondContourSpeed are both 1200 here, half of the 2400 used
			// in the fine preset.
			configuration.VB_InfillSpeed = 1200;
			configuration.VB_InfillIncrement = 0.48f;
			configuration.VB_InfillOffset = -0.14f;
			configuration.VB_InfillRotate = 45;
			configuration.VB_PrintSecondContour = false;
			configuration.VB_SecondContourFeed = 0.02f;
			configuration.VB_SecondContourSpeed = 1200;
			configuration.VB_SeceondContourOffset = 0;
			configuration.VB_OffsetToVisible = 0.4f;
			configuration.VB_EatVisible = 2;
			configuration.VB_Quantity = 5;
			configuration.VB_SurfaceQuantity = 1;
			configuration.VS_Enable = true;
			configuration.VS_NarrowSpaceRemovalOffset = 0.65f;
			configuration.VS_NarrowSpaceMinimalArea = 4;
			configuration.VS_Feed = 0.01518089f;
			configuration.VS_Speed = 3300;
			configuration.VS_Increment = 0.4f;
			configuration.VS_Offset = 0.3f;
			configuration.VS_MinSegmentLength = 0.8f;
			configuration.VS_MinSnakeLength = 0.5f;
			configuration.IV_ContourFeed = 0.03063619f;
			configuration.IV_ContourSpeed = 3000;
			configuration.IV_ContourOffset = 0.5f;
			configuration.IV_InfillFeed = 0.05552184f;
			configuration.IV_InfillIncrement = 0.8f;
			configuration.IV_InfillOffset = 0.66f;
			configuration.IV_InfillSpeed = 2400;
			configuration.IV_InfillRotate = 45;
			configuration.IV_PrintSecondContour = false;
			configuration.IV_SecondContourFeed = 0.015f;
			configuration.IV_SecondContourSpeed = 2400;
			configuration.IV_SeceondContourOffset = 0.4f;
			configuration.FL_ContourFeed = 0.02932642f;
			configuration.FL_ContourSpeed = 1500;
			configuration.FL_InfillFeed = 0.02932642f;
			configuration.FL_InfillSpeed = 1800;
			configuration.FL_InfillIncrement = 0.33f;
			configuration.FL_InfillOffset = 0.24f;
			// 0.0375 is a quarter of this preset's SliceThickness of 0.15, keeping the same 25
			// percent ratio as the fine preset.
			configuration.FL_SecondLayerLower = 0.0375f;
			configuration.FL_SupportFeed = 0.03063619f;
			configuration.FL_ModelSpace = 0.115f;
			configuration.SB_Feed = 0.02146779f;
			configuration.SB_Speed = 2400;
			configuration.SB_ContourSpeed = 2400;
			configuration.SB_Increment = 3.5f;
			configuration.SB_InfillRotate = 0;
			configuration.SB_MinimalSupportArea = 0;
			configuration.SB_SupportPyramidAngle = 0;
			configuration.SB_HorizontalSpace = 0.8f;
			configuration.SB_VerticalSpaceTop = 1;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_Angle = 20;
			configuration.SB_ContourOffset = 0.5f;
			configuration.SG_InfillFeed = 0.03718504f;
			configuration.SG_InfillSpeed = 1500;
			configuration.SG_InfillIncrement = 0.9f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 90;
			configuration.SS_Feed = 0.02146779f;
			configuration.SS_Speed = 2100;
			configuration.SS_Increment = 0.36f;
			configuration.SS_InfillOffset = 0.18f;
			configuration.SS_InfillRotate = 0;
			configuration.SS_Enlarge = 2;
			configuration.SS_Offset = 0;
			configuration.SS_Quantity = 3;
			configuration.SO_SupportSmallOffsetToSupportInterface = 0.2f;
			configuration.SO_SupportSmallOffsetToSupport = 0.2f;
			configuration.SO_SupportOffsetToSuportInterface = 0.2f;
			configuration.BR_InfillFeed = 0.03063619f;
			configuration.BR_InfillSpeed = 4000;
			configuration.BR_InfillIncrement = 0.8f;
			configuration.BR_InfillOffset = -0.1f;
			configuration.BR_PrintSecondContour = false;
			configuration.BR_SecondContourSpeed = 2400;
			configuration.BR_SecondContourOffset = 0;
			configuration.BR_MaxLenght = 20f;
			configuration.BR_EnlargeOffset = 0.6f;
			configuration.RB_ContourOffset = 9f;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 600;
			configuration.RB_Increment = 4;
			configuration.RB_InfillOffset = 1.3f;
			configuration.RB_InfillRotate = 0;
			configuration.RB_Height = 0.19f;
			configuration.RB_CleaningLineLenght = 100;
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
			configuration.RS_Quantity = 3;
			configuration.R_Back = 0.8f;
			configuration.R_Forward = 0.805f;
			configuration.R_BackSupport = 0;
			configuration.R_ForwardSupport = 0;
			configuration.R_LongJump = 0;
			configuration.R_LongJumpAdd = 0;
			configuration.R_ForwardIdle = 0;
			configuration.R_MinLenght = 2;
			configuration.R_BackSupportModel = 0;
			configuration.R_ForwardSupportModel = 0;
			configuration.R_BackModelSupport = 0;
			configuration.R_ForwardModelSupport = 0;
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
			configuration.R_JumpLiftZ = 0;
			// SliceThickness 0.15 is the value FL_SecondLayerLower was matched to above.
			// IdleMoveSpeed below is 7200, although the start G-code still moves at F8000.
			configuration.SliceThickness = 0.15f;
			configuration.NozzleDiameter = 0.4f;
			configuration.EnableEdgeConnectors = 0;
			configuration.NarrowSpaceRemovalOffset = 0.85f;
			configuration.NarrowSpaceMinimalArea = 10f;
			configuration.AvoidHoles = 10f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.RaftBaseDoubleContour = true;
			configuration.IdleMoveSpeed = 7200;
			configuration.NozzleOffsetHole = 0.3f;
			configuration.StartGCode = "M00\r\nM104  S#temp_extruder#\r\nM115\r\nG162 Z\r\nM17 S2 I0\r\nG1 X#center# Y#y_start#Z#ret_start#F8000\r\nM17 S2 I0\r\nG131 Z\r\nG162 Z F1500\r\nG00 X#center# Y#center#F3300\r\nM17 S2 I0\r\nG1 Y#y_start#F3300\r\n";
			configuration.EndGCode = "M17 S1\r\nG162 Z\r\nM104 S0\r\nM140 S0\r\nG00 X#center# Y#center#F7500\r\n";
			configuration.PolygonLenght = 20;
			configuration.PolygonPercentage = 50;
			configuration.CheapestTravelComputationsLimit = -1;
			configuration.LashCorrectionX = 0;
			configuration.LashCorrectionY = 0;
			configuration.LashSwitchMargin = 0;
			configuration.ContourEntranceAngle = -65;
			configuration.ContourEntranceLength = 0.4f;
			// 0.01597298 is exactly half of SL_ContourFeed 0.03194596, the same halving used in
			// the fine preset.
			configuration.ContourEntranceFeed = 0.01597298f;
			configuration.ContourExitAngle = -125;
			configuration.ContourExitLength = 0.4f;
			configuration.ContourExitFeed = 0.01597298f;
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
			configuration.CutInfill = 0;
			configuration.CutContourSupport = 0;
			configuration.CutContourSupportStart = 0;
			configuration.SeamZigZag = 0.25f;
			configuration.SwitchExtruder = true;
			configuration.ExtruderNrModel = 0;
			configuration.ExtruderNrSupport = 1;
			configuration.ExtruderNrRaft = 2;
			configuration.OffsetDisappearPolygon = 0;
			configuration.EnableMinimalPrintFeederate = true;
			configuration.MinimalPrintFeederate = 300;
			// The caller receives the only reference to this new object; nothing in the factory
			// keeps it.
			return configuration;
		}

		/// <summary>
		/// Builds another 0.15 preset that assigns, line for line, the same values as
		/// CreateStandardProfile25. The two methods do not share code, so editing one leaves the
		/// other unchanged. Callers expecting the two to match must edit both.
		/// </summary>
		public static Configuration CreateStandardProfileCopy()
        {
			// A new instance is created here too, so the two standard presets never alias each
			// other even though their contents match.
			Configuration configuration = new Configuration();
			
			configuration.TempExtruder = 255;
			configuration.SupportTempExtruder = 0;
			configuration.TempBed = 65;
			configuration.EnableRaft = true;
			configuration.EnableSupport = true;
			configuration.AutofanEnable = true;
			configuration.AutofanMinTime = 10;
			configuration.AutofanMaxTime = 60;
			configuration.AutofanFixedEnabled = false;
			configuration.AutofanFixedSpeed = 0.4f;
			configuration.VisibleBottomFirst = false;
			configuration.EnableFirstLayer = true;
			configuration.EnableBridge = true;
			configuration.SL_ContourFeed = 0.03194596f;
			configuration.SL_ContourSpeed = 1200;
			configuration.SL_ContourOffset = 0.26f;
			configuration.SL_MinSegmentLength = 0.0015625f;
			configuration.SL_MinSnakeLength = 0.0015625f;
			configuration.SL_LayerMinimalTime = 10;
			configuration.VD_ContourOffset = 0.26f;
			configuration.VD_InfillFeed = 0.03194596f;
			configuration.VD_InfillSpeed = 2400;
			configuration.VD_InfillIncrement = 0.52f;
			configuration.VD_InfillOffset = 0;
			configuration.VD_InfillRotate = 45;
			configuration.VD_PrintSecondContour = false;
			configuration.VD_SecondContourFeed = 0.02f;
			configuration.VD_SecondContourSpeed = 2400;
			configuration.VD_SeceondContourOffset = 0;
			configuration.VD_UseFanMaxSpeed = true;
			configuration.VT_InfillFeed = 0.02330147f;
			configuration.VT_InfillSpeed = 2000;
			configuration.VT_InfillIncrement = 0.3678097f;
			configuration.VT_InfillOffset = 0.194f;
			configuration.VT_InfillRotate = 45;
			configuration.VT_PrintSecondContour = true;
			configuration.VT_SecondContourFeed = 0.03063619f;
			configuration.VT_SecondContourSpeed = 2400;
			configuration.VT_SeceondContourOffset = -0.05f;
			configuration.VT_OffsetToVisible = 0.4f;
			configuration.VT_EatVisible = 2;
			configuration.VT_VisibleTopEatInvisible = 3;
			configuration.VT_Quantity = 8;
			configuration.VT_SurfaceQuantity = 4;
			configuration.VT_UseFanMaxSpeed = false;
			configuration.VT_SmallFeed = 0.036499f;
			configuration.VT_SmallRemovalOffset = 0.65f;
			configuration.VB_InfillFeed = 0.02932642f;
			configuration.VB_InfillSpeed = 1200;
			configuration.VB_InfillIncrement = 0.48f;
			configuration.VB_InfillOffset = -0.14f;
			configuration.VB_InfillRotate = 45;
			configuration.VB_PrintSecondContour = false;
			configuration.VB_SecondContourFeed = 0.02f;
			configuration.VB_SecondContourSpeed = 1200;
			configuration.VB_SeceondContourOffset = 0;
			configuration.VB_OffsetToVisible = 0.4f;
			configuration.VB_EatVisible = 2;
			configuration.VB_Quantity = 5;
			configuration.VB_SurfaceQuantity = 1;
			configuration.VS_Enable = true;
			configuration.VS_NarrowSpaceRemovalOffset = 0.65f;
			configuration.VS_NarrowSpaceMinimalArea = 4;
			configuration.VS_Feed = 0.01518089f;
			configuration.VS_Speed = 3300;
			configuration.VS_Increment = 0.4f;
			configuration.VS_Offset = 0.3f;
			configuration.VS_MinSegmentLength = 0.8f;
			configuration.VS_MinSnakeLength = 0.5f;
			configuration.IV_ContourFeed = 0.03063619f;
			configuration.IV_ContourSpeed = 3000;
			configuration.IV_ContourOffset = 0.5f;
			configuration.IV_InfillFeed = 0.05552184f;
			configuration.IV_InfillIncrement = 0.8f;
			configuration.IV_InfillOffset = 0.66f;
			configuration.IV_InfillSpeed = 2400;
			configuration.IV_InfillRotate = 45;
			configuration.IV_PrintSecondContour = false;
			configuration.IV_SecondContourFeed = 0.015f;
			configuration.IV_SecondContourSpeed = 2400;
			configuration.IV_SeceondContourOffset = 0.4f;
			configuration.FL_ContourFeed = 0.02932642f;
			configuration.FL_ContourSpeed = 1500;
			configuration.FL_InfillFeed = 0.02932642f;
			configuration.FL_InfillSpeed = 1800;
			configuration.FL_InfillIncrement = 0.33f;
			configuration.FL_InfillOffset = 0.24f;
			configuration.FL_SecondLayerLower = 0.0375f;
			configuration.FL_SupportFeed = 0.03063619f;
			configuration.FL_ModelSpace = 0.115f;
			configuration.SB_Feed = 0.02146779f;
			configuration.SB_Speed = 2400;
			configuration.SB_ContourSpeed = 2400;
			configuration.SB_Increment = 3.5f;
			configuration.SB_InfillRotate = 0;
			configuration.SB_MinimalSupportArea = 0;
			configuration.SB_SupportPyramidAngle = 0;
			configuration.SB_HorizontalSpace = 0.8f;
			configuration.SB_VerticalSpaceTop = 1;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_Angle = 20;
			configuration.SB_ContourOffset = 0.5f;
			configuration.SG_InfillFeed = 0.03718504f;
			configuration.SG_InfillSpeed = 1500;
			configuration.SG_InfillIncrement = 0.9f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 90;
			configuration.SS_Feed = 0.02146779f;
			configuration.SS_Speed = 2100;
			configuration.SS_Increment = 0.36f;
			configuration.SS_InfillOffset = 0.18f;
			configuration.SS_InfillRotate = 0;
			configuration.SS_Enlarge = 2;
			configuration.SS_Offset = 0;
			configuration.SS_Quantity = 3;
			configuration.SO_SupportSmallOffsetToSupportInterface = 0.2f;
			configuration.SO_SupportSmallOffsetToSupport = 0.2f;
			configuration.SO_SupportOffsetToSuportInterface = 0.2f;
			configuration.BR_InfillFeed = 0.03063619f;
			configuration.BR_InfillSpeed = 4000;
			configuration.BR_InfillIncrement = 0.8f;
			configuration.BR_InfillOffset = -0.1f;
			configuration.BR_PrintSecondContour = false;
			configuration.BR_SecondContourSpeed = 2400;
			configuration.BR_SecondContourOffset = 0;
			configuration.BR_MaxLenght = 20f;
			configuration.BR_EnlargeOffset = 0.6f;
			configuration.RB_ContourOffset = 9f;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 600;
			configuration.RB_Increment = 4;
			configuration.RB_InfillOffset = 1.3f;
			configuration.RB_InfillRotate = 0;
			configuration.RB_Height = 0.19f;
			configuration.RB_CleaningLineLenght = 100;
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
			configuration.RS_Quantity = 3;
			configuration.R_Back = 0.8f;
			configuration.R_Forward = 0.805f;
			configuration.R_BackSupport = 0;
			configuration.R_ForwardSupport = 0;
			configuration.R_LongJump = 0;
			configuration.R_LongJumpAdd = 0;
			configuration.R_ForwardIdle = 0;
			configuration.R_MinLenght = 2;
			configuration.R_BackSupportModel = 0;
			configuration.R_ForwardSupportModel = 0;
			configuration.R_BackModelSupport = 0;
			configuration.R_ForwardModelSupport = 0;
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
			configuration.R_JumpLiftZ = 0;
			// SliceThickness and FL_SecondLayerLower (0.0375) keep the same 25 percent ratio as in
			// CreateStandardProfile25.
			configuration.SliceThickness = 0.15f;
			configuration.NozzleDiameter = 0.4f;
			configuration.EnableEdgeConnectors = 0;
			configuration.NarrowSpaceRemovalOffset = 0.85f;
			configuration.NarrowSpaceMinimalArea = 10f;
			configuration.AvoidHoles = 10f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.RaftBaseDoubleContour = true;
			configuration.IdleMoveSpeed = 7200;
			configuration.NozzleOffsetHole = 0.3f;
			// This is the same start G-code text as in the other two presets, with the # tokens
			// still unreplaced.
			configuration.StartGCode = "M00\r\nM104  S#temp_extruder#\r\nM115\r\nG162 Z\r\nM17 S2 I0\r\nG1 X#center# Y#y_start#Z#ret_start#F8000\r\nM17 S2 I0\r\nG131 Z\r\nG162 Z F1500\r\nG00 X#center# Y#center#F3300\r\nM17 S2 I0\r\nG1 Y#y_start#F3300\r\n";
			configuration.EndGCode = "M17 S1\r\nG162 Z\r\nM104 S0\r\nM140 S0\r\nG00 X#center# Y#center#F7500\r\n";
			configuration.PolygonLenght = 20;
			configuration.PolygonPercentage = 50;
			configuration.CheapestTravelComputationsLimit = -1;
			configuration.LashCorrectionX = 0;
			configuration.LashCorrectionY = 0;
			configuration.LashSwitchMargin = 0;
			configuration.ContourEntranceAngle = -65;
			configuration.ContourEntranceLength = 0.4f;
			configuration.ContourEntranceFeed = 0.01597298f;
			configuration.ContourExitAngle = -125;
			configuration.ContourExitLength = 0.4f;
			configuration.ContourExitFeed = 0.01597298f;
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
			configuration.CutInfill = 0;
			configuration.CutContourSupport = 0;
			configuration.CutContourSupportStart = 0;
			configuration.SeamZigZag = 0.25f;
			configuration.SwitchExtruder = true;
			configuration.ExtruderNrModel = 0;
			configuration.ExtruderNrSupport = 1;
			configuration.ExtruderNrRaft = 2;
			configuration.OffsetDisappearPolygon = 0;
			configuration.EnableMinimalPrintFeederate = true;
			configuration.MinimalPrintFeederate = 300;

			// As with the other factories, the returned object is not stored anywhere else, so the
			// caller owns it outright.
			return configuration;
		}
	}

}
