/*
 * Builds preset print configurations. Each of the three static methods creates a new
 * Melvidor.Classic.Configuration.Configuration, assigns the same list of properties in the same
 * grouped order, and returns the object to the caller. The method bodies share no fields and read
 * nothing from outside except Statics.DefaultStartGCode and Statics.DefaultEndGCode. The methods
 * can therefore be called in any order and any number of times, and each call yields its own
 * object. CreateAlternateProfile repeats CreateBaseProfile2 except for one infill increment.
 * CreateHighSpeedProfile7 keeps the base profile's flags, feeds, offsets and counts and raises a
 * set of speed values.
 */
using Melvidor.Classic.Configuration;
using Melvidor.Modules.Print.Configuration.Pyramid_Part;

namespace PrintProfiles2
{
    /// <summary>
    /// Class storing default configuration (factory settings)
    /// </summary>
    public partial class ProfileFactory
    {
        /// <summary>
        /// FACTORY DEFAULT configuration
        /// </summary>
        public static Melvidor.Classic.Configuration.Configuration CreateBaseProfile2()
        {
            // A new object is created on every call, so a caller may edit the returned
            // configuration without changing what later calls return. Every assignment below is a
            // literal except the two G-code strings. This method is the reference the other two
            // methods are measured against; neither calls it, so a shared value has to be changed
            // in each method separately.
            Melvidor.Classic.Configuration.Configuration configuration = new Melvidor.Classic.Configuration.Configuration();

            // SupportTempExtruder is 0 in this method and in the other two, so none of the three
            // profiles sets a separate temperature for the support extruder. The model extruder is
            // set to 253 and the bed to 80.
            configuration.TempExtruder = 253;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;

            // Raft, support, first-layer and bridge switches are all on, while AutofanEnable and
            // AutofanFixedEnabled are both off. The autofan times of 10 and 60 and the fixed speed
            // of 0.8 are still assigned, so switching a flag on later finds these numbers already
            // in place.
            configuration.EnableRaft = true;
            configuration.EnableSupport = true;
            configuration.AutofanEnable = false;
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMaxTime = 60f;
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 0.8f;
            configuration.VisibleBottomFirst = false;
            configuration.EnableFirstLayer = true;
            configuration.EnableBridge = true;
            // The SL_ minimum segment and snake lengths share 0.0015625. The same value is used
            // for the VS_ minimum lengths and for SimplifyDistanceContour further down, so
            // changing only one of them breaks that equality.
            configuration.SL_ContourFeed = 0.0214f;
            configuration.SL_ContourSpeed = 1200;
            configuration.SL_ContourOffset = 0.22f;
            configuration.SL_MinSegmentLength = 0.0015625f;
            configuration.SL_MinSnakeLength = 0.0015625f;
            // SL_LayerMinimalTime is an integer 5 here, while the autofan times above are written
            // as float literals.
            configuration.SL_LayerMinimalTime = 5;

            // VD_PrintSecondContour is false, yet the VD_SecondContour feed, speed and offset are
            // still assigned, so turning the flag on starts from 0.012, 2400 and 0.
            // VD_UseFanMaxSpeed is true, while VT_UseFanMaxSpeed below is false.
            configuration.VD_ContourOffset = 0.2f;
            configuration.VD_InfillFeed = 0.022f;
            configuration.VD_InfillSpeed = 2400;
            configuration.VD_InfillIncrement = 0.55f;
            configuration.VD_InfillOffset = 0.1f;
            configuration.VD_InfillRotate = 45f;
            configuration.VD_PrintSecondContour = false;
            configuration.VD_SecondContourFeed = 0.012f;
            configuration.VD_SecondContourSpeed = 2400;
            configuration.VD_SeceondContourOffset = 0f;
            configuration.VD_UseFanMaxSpeed = true;

            // VT_ is the only V group with its second contour switched on; VD_ and VB_ both have
            // it off. VT_InfillIncrement 0.39 is the smallest of the three V-group increments,
            // next to 0.55 for VD_ and 0.412 for VB_.
            configuration.VT_InfillFeed = 0.017f;
            configuration.VT_InfillSpeed = 2400;
            configuration.VT_InfillIncrement = 0.39f;
            configuration.VT_InfillOffset = 0.16f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_PrintSecondContour = true;
            configuration.VT_SecondContourFeed = 0.012f;
            configuration.VT_SecondContourSpeed = 2400;
            configuration.VT_SeceondContourOffset = 0f;
            // VT_OffsetToVisible is 0.4 against 0.375 for VB_, and both EatVisible values are 2.
            // VT_VisibleTopEatInvisible, at 3, has no VB_ counterpart in this list. VT_Quantity 9
            // with VT_SurfaceQuantity 4 is the larger pair next to VB_'s 4 and 1, and this holds
            // in all three methods.
            configuration.VT_OffsetToVisible = 0.4f;
            configuration.VT_EatVisible = 2f;
            configuration.VT_VisibleTopEatInvisible = 3f;
            configuration.VT_Quantity = 9;
            configuration.VT_SurfaceQuantity = 4;
            configuration.VT_UseFanMaxSpeed = false;
            configuration.VT_SmallFeed = 0f;

            // VB_InfillOffset is the only negative offset among the V groups: -0.03, against 0.1
            // for VD_ and 0.16 for VT_. VB_SecondContourSpeed 1880 is lower than the 2400 used for
            // the other V-group second contours.
            configuration.VB_InfillFeed = 0.0194f;
            configuration.VB_InfillSpeed = 2400;
            configuration.VB_InfillIncrement = 0.412f;
            configuration.VB_InfillOffset = -0.03f;
            configuration.VB_InfillRotate = 45f;
            configuration.VB_PrintSecondContour = false;
            configuration.VB_SecondContourFeed = 0.0155f;
            configuration.VB_SecondContourSpeed = 1880;
            configuration.VB_SeceondContourOffset = 0.05f;
            configuration.VB_OffsetToVisible = 0.375f;
            configuration.VB_EatVisible = 2f;
            configuration.VB_Quantity = 4;
            configuration.VB_SurfaceQuantity = 1;

            // The VS_ narrow-space pair (offset 0.65, minimal area 4) is a separate pair of
            // properties from the general NarrowSpaceRemovalOffset 0.25 and NarrowSpaceMinimalArea
            // 10 set near the end, and the two pairs hold different values.
            configuration.VS_Enable = true;
            configuration.VS_NarrowSpaceRemovalOffset = 0.65f;
            configuration.VS_NarrowSpaceMinimalArea = 4f;
            configuration.VS_Feed = 0.01f;
            configuration.VS_Speed = 1600;
            configuration.VS_Increment = 0.6f;
            configuration.VS_Offset = 0.325f;
            configuration.VS_MinSegmentLength = 0.0015625f;
            configuration.VS_MinSnakeLength = 0.0015625f;
            // The IV_ group follows VS_ without a blank line but covers its own contour, infill
            // and second contour. IV_InfillIncrement is 0.75 here and in CreateHighSpeedProfile7;
            // CreateAlternateProfile sets it to 0.
            configuration.IV_ContourFeed = 0.014f;
            configuration.IV_ContourSpeed = 3000;
            configuration.IV_ContourOffset = 0.45f;
            configuration.IV_InfillFeed = 0.024f;
            configuration.IV_InfillIncrement = 0.75f;
            configuration.IV_InfillOffset = 0.55f;
            configuration.IV_InfillSpeed = 2400;
            configuration.IV_InfillRotate = 45f;
            // The IV_ second contour is enabled. Its offset of 0.42 sits just below
            // IV_ContourOffset 0.45, and its feed of 0.014 equals IV_ContourFeed.
            configuration.IV_PrintSecondContour = true;
            configuration.IV_SecondContourFeed = 0.014f;
            configuration.IV_SecondContourSpeed = 2400;
            configuration.IV_SeceondContourOffset = 0.42f;

            // FL_ContourSpeed and FL_InfillSpeed are both 2000 and stay 2000 in
            // CreateHighSpeedProfile7 as well. FL_InfillIncrement and FL_InfillOffset are equal at
            // 0.32.
            configuration.FL_ContourFeed = 0.025f;
            configuration.FL_ContourSpeed = 2000;
            configuration.FL_InfillFeed = 0.016f;
            configuration.FL_InfillSpeed = 2000;
            configuration.FL_InfillIncrement = 0.32f;
            configuration.FL_InfillOffset = 0.32f;
            configuration.FL_SecondLayerLower = 0.13f;
            configuration.FL_SupportFeed = 0.03f;
            configuration.FL_ModelSpace = 0.12f;

            // SB_MinimalSupportArea, SB_SupportPyramidAngle and SB_VerticalSpaceBottom are 0.
            // SB_Speed and SB_ContourSpeed are both 3000 here; CreateHighSpeedProfile7 raises only
            // SB_Speed, so there the two values differ.
            configuration.SB_Feed = 0.0155f;
            configuration.SB_Speed = 3000;
            configuration.SB_ContourSpeed = 3000;
            configuration.SB_Increment = 2f;
            configuration.SB_InfillRotate = 60f;
            configuration.SB_MinimalSupportArea = 0;
            configuration.SB_SupportPyramidAngle = 0;
            configuration.SB_HorizontalSpace = 0.75f;
            configuration.SB_VerticalSpaceTop = 2;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_Angle = 30;
            configuration.SB_ContourOffset = 0.5f;

            // SG_InfillRotate of -60 is the negative of SB_InfillRotate 60 above.
            // SG_InfillIncrement 1 is half of SB_Increment 2.
            configuration.SG_InfillFeed = 0.045f;
            configuration.SG_InfillSpeed = 2000;
            configuration.SG_InfillIncrement = 1f;
            configuration.SG_InfillOffset = 0f;
            configuration.SG_InfillRotate = -60f;

            // SS_InfillRotate 10 matches RS_InfillRotate further down. The three SO_ properties
            // that follow without a blank line all receive the same offset of 0.2.
            configuration.SS_Feed = 0.0185f;
            configuration.SS_Speed = 3000;
            configuration.SS_Increment = 0.44f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 10f;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Offset = 0f;
            configuration.SS_Quantity = 4;
            configuration.SO_SupportSmallOffsetToSupportInterface = 0.2f;
            configuration.SO_SupportSmallOffsetToSupport = 0.2f;
            configuration.SO_SupportOffsetToSuportInterface = 0.2f;

            // BR_InfillSpeed 440 is the smallest nonzero value given to any property named with
            // Speed in this method, below RB_Speed 600. BR_PrintSecondContour is false, yet
            // BR_SecondContourSpeed and BR_SecondContourOffset are still assigned.
            configuration.BR_InfillFeed = 0.051f;
            configuration.BR_InfillSpeed = 440;
            configuration.BR_InfillIncrement = 0.7f;
            configuration.BR_InfillOffset = -0.1f;
            configuration.BR_PrintSecondContour = false;
            configuration.BR_SecondContourSpeed = 2400;
            configuration.BR_SecondContourOffset = 0f;
            configuration.BR_MaxLenght = 8f;
            configuration.BR_EnlargeOffset = 0.6f;

            // RB_Height and RB_RaftDefaultHeight are both 0.2, twice SliceThickness 0.1.
            // RB_ContourOffset 9 is the largest offset in the method, ahead of RS_ContourOffset 5.
            configuration.RB_ContourOffset = 9f;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 600;
            configuration.RB_Increment = 4.5f;
            configuration.RB_InfillOffset = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_Height = 0.2f;
            configuration.RB_CleaningLineLenght = 50f;
            configuration.RB_RaftDefaultHeight = 0.2f;

            // R2_Quantity is 1, and RG_Quantity and RS_Quantity are 2 each. R2_Speed 1800 lies
            // between RB_Speed 600 and the 3000 used by RG_ and RS_.
            configuration.R2_Feed = 0.04f;
            configuration.R2_Speed = 1800;
            configuration.R2_Quantity = 1;

            // RG_InfillRotate 90 stands apart from RB_InfillRotate 0 and RS_InfillRotate 10.
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 3000;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 2;

            configuration.RS_ContourOffset = 5f;
            configuration.RS_Feed = 0.035f;
            configuration.RS_Speed = 3000;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Quantity = 2;

            // R_Back and R_Forward are equal at 0.9, as are R_BackSpeed and R_ForwardSpeed at
            // 1700. Every other R_ amount and speed in this block is 0 except R_MinLenght, which
            // is 1. That covers the long-jump, idle and support variants and the support/model
            // transition variants.
            configuration.R_Back = 0.9f;
            configuration.R_Forward = 0.9f;
            configuration.R_BackSupport = 0f;
            configuration.R_ForwardSupport = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            configuration.R_MinLenght = 1f;
            configuration.R_BackSupportModel = 0f;
            configuration.R_ForwardSupportModel = 0f;
            configuration.R_BackModelSupport = 0f;
            configuration.R_ForwardModelSupport = 0f;
            configuration.R_BackSpeed = 1700;
            configuration.R_ForwardSpeed = 1700;
            configuration.R_BackSpeedSupport = 0;
            configuration.R_ForwardSpeedSupport = 0;
            configuration.R_BackSupportModelSpeed = 0;
            configuration.R_ForwardSupportModelSpeed = 0;
            configuration.R_BackModelSupportSpeed = 0;
            configuration.R_ForwardModelSupportSpeed = 0;
            // Both force flags and Z lift are on. R_LiftZHeight 0.4 is four slices of 0.1 and
            // equals NozzleDiameter, R_LiftZMinLength is 5, and R_JumpLiftZ stays 0.
            configuration.R_ForceBetweenContours = true;
            configuration.R_ForceOnZChange = true;
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 5f;
            configuration.R_LiftZHeight = 0.4f;
            configuration.R_JumpLiftZ = 0f;

            // EnableEdgeConnectors is given the float 0f rather than a bool, so the property is
            // numeric despite its name.
            configuration.SliceThickness = 0.1f;
            configuration.NozzleDiameter = 0.4f;
            configuration.EnableEdgeConnectors = 0f;
            configuration.NarrowSpaceRemovalOffset = 0.25f;
            configuration.NarrowSpaceMinimalArea = 10f;
            // AvoidHolesOffset 0.4 equals NozzleDiameter. IdleMoveSpeed 5400 is the largest speed
            // assigned in this method.
            configuration.AvoidHoles = 10;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.RaftBaseDoubleContour = true;
            configuration.IdleMoveSpeed = 5400;
            configuration.NozzleOffsetHole = 0.22f;
            // These two properties take whatever Statics.DefaultStartGCode and
            // Statics.DefaultEndGCode hold when the method runs, unlike every other setting here,
            // which is a literal fixed at compile time.
            configuration.StartGCode = Statics.DefaultStartGCode;
            configuration.EndGCode = Statics.DefaultEndGCode;
            // PolygonLenght is 20 and PolygonPercentage 50. CheapestTravelComputationsLimit is -1
            // in all three methods.
            configuration.PolygonLenght = 20;
            configuration.PolygonPercentage = 50;
            configuration.CheapestTravelComputationsLimit = -1;
            // All three lash values are 0 in every profile in the class.
            configuration.LashCorrectionX = 0f;
            configuration.LashCorrectionY = 0f;
            configuration.LashSwitchMargin = 0f;
            // Entrance and exit angles are both negative, -65 and -125. ContourExitFeed is 0 while
            // ContourEntranceFeed is 0.045, the same as SG_InfillFeed. The exit length of 0.6 is
            // slightly longer than the entrance length of 0.5.
            configuration.ContourEntranceAngle = -65f;
            configuration.ContourEntranceLength = 0.5f;
            configuration.ContourEntranceFeed = 0.045f;
            configuration.ContourExitAngle = -125f;
            configuration.ContourExitLength = 0.6f;
            configuration.ContourExitFeed = 0f;
            configuration.InfillLineStart = true;
            configuration.HideSeamsInCorners = true;
            // The second visible offset, 1, is five times the first, 0.2.
            configuration.OffsetVisibleFirst = 0.2f;
            configuration.OffsetVisibleSecond = 1f;
            configuration.EnableVisibleDefInnerContour = false;
            // SimplifyDistanceSupport 0.015625 is ten times SimplifyDistanceContour 0.0015625.
            configuration.SimplifyDistanceContour = 0.0015625f;
            configuration.SimplifyDistanceSupport = 0.015625f;
            // The two second-contour order flags are set to opposite values, first false and last
            // true.
            configuration.IsSecondContourFirst = false;
            configuration.IsSecondContourLast = true;
            // CutContour and CutContourSupport share 0.3 with a start of 0. CutContourSecond is
            // 0.6 with a start of 0.8, and CutInfill is 0.
            configuration.CutContour = 0.3f;
            configuration.CutContourStart = 0f;
            configuration.CutContourSecond = 0.6f;
            configuration.CutContourSecondStart = 0.8f;
            configuration.CutInfill = 0f;
            configuration.CutContourSupport = 0.3f;
            configuration.CutContourSupportStart = 0f;
            configuration.SeamZigZag = 0.2f;
            // SwitchExtruder is true, and model, support and raft are given the three distinct
            // extruder numbers 0, 1 and 2.
            configuration.SwitchExtruder = true;
            configuration.ExtruderNrModel = 0;
            configuration.ExtruderNrSupport = 1;
            configuration.ExtruderNrRaft = 2;
            configuration.OffsetDisappearPolygon = 0f;
            // The minimal feedrate check is on, with a floor of 300.
            configuration.EnableMinimalPrintFeederate = true;
            configuration.MinimalPrintFeederate = 300;

            // This method keeps no reference to the object, so the caller owns the returned
            // configuration.
            return configuration;
        }

        /// <summary>
        /// FACTORY DEFAULT configuration
        /// </summary>
        public static Melvidor.Classic.Configuration.Configuration CreateAlternateProfile()
        {
            // Makes the same assignments as CreateBaseProfile2, line for line and in the same
            // order, with one exception: IV_InfillIncrement is 0 here instead of 0.75. Because
            // neither method calls the other, any other value changed in one must be copied to the
            // other to keep that single difference.
            Melvidor.Classic.Configuration.Configuration configuration = new Melvidor.Classic.Configuration.Configuration();

            // The temperatures, feature switches and autofan settings are identical to the base
            // profile.
            configuration.TempExtruder = 253;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;

            configuration.EnableRaft = true;
            configuration.EnableSupport = true;
            configuration.AutofanEnable = false;
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMaxTime = 60f;
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 0.8f;
            configuration.VisibleBottomFirst = false;
            configuration.EnableFirstLayer = true;
            configuration.EnableBridge = true;
            // The SL_ and V-group settings from here to the VS_ block match CreateBaseProfile2
            // value for value.
            configuration.SL_ContourFeed = 0.0214f;
            configuration.SL_ContourSpeed = 1200;
            configuration.SL_ContourOffset = 0.22f;
            configuration.SL_MinSegmentLength = 0.0015625f;
            configuration.SL_MinSnakeLength = 0.0015625f;
            configuration.SL_LayerMinimalTime = 5;

            configuration.VD_ContourOffset = 0.2f;
            configuration.VD_InfillFeed = 0.022f;
            configuration.VD_InfillSpeed = 2400;
            configuration.VD_InfillIncrement = 0.55f;
            configuration.VD_InfillOffset = 0.1f;
            configuration.VD_InfillRotate = 45f;
            configuration.VD_PrintSecondContour = false;
            configuration.VD_SecondContourFeed = 0.012f;
            configuration.VD_SecondContourSpeed = 2400;
            configuration.VD_SeceondContourOffset = 0f;
            configuration.VD_UseFanMaxSpeed = true;

            configuration.VT_InfillFeed = 0.017f;
            configuration.VT_InfillSpeed = 2400;
            configuration.VT_InfillIncrement = 0.39f;
            configuration.VT_InfillOffset = 0.16f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_PrintSecondContour = true;
            configuration.VT_SecondContourFeed = 0.012f;
            configuration.VT_SecondContourSpeed = 2400;
            configuration.VT_SeceondContourOffset = 0f;
            configuration.VT_OffsetToVisible = 0.4f;
            configuration.VT_EatVisible = 2f;
            configuration.VT_VisibleTopEatInvisible = 3f;
            configuration.VT_Quantity = 9;
            configuration.VT_SurfaceQuantity = 4;
            configuration.VT_UseFanMaxSpeed = false;
            configuration.VT_SmallFeed = 0f;

            configuration.VB_InfillFeed = 0.0194f;
            configuration.VB_InfillSpeed = 2400;
            configuration.VB_InfillIncrement = 0.412f;
            configuration.VB_InfillOffset = -0.03f;
            configuration.VB_InfillRotate = 45f;
            configuration.VB_PrintSecondContour = false;
            configuration.VB_SecondContourFeed = 0.0155f;
            configuration.VB_SecondContourSpeed = 1880;
            configuration.VB_SeceondContourOffset = 0.05f;
            configuration.VB_OffsetToVisible = 0.375f;
            configuration.VB_EatVisible = 2f;
            configuration.VB_Quantity = 4;
            configuration.VB_SurfaceQuantity = 1;

            configuration.VS_Enable = true;
            configuration.VS_NarrowSpaceRemovalOffset = 0.65f;
            configuration.VS_NarrowSpaceMinimalArea = 4f;
            configuration.VS_Feed = 0.01f;
            configuration.VS_Speed = 1600;
            configuration.VS_Increment = 0.6f;
            configuration.VS_Offset = 0.325f;
            configuration.VS_MinSegmentLength = 0.0015625f;
            configuration.VS_MinSnakeLength = 0.0015625f;
            // The IV_ contour settings above and below the changed increment are unchanged from
            // the base profile.
            configuration.IV_ContourFeed = 0.014f;
            configuration.IV_ContourSpeed = 3000;
            configuration.IV_ContourOffset = 0.45f;
            configuration.IV_InfillFeed = 0.024f;
            // This is the only value that differs from CreateBaseProfile2: 0 here against 0.75
            // there. The surrounding IV_InfillOffset 0.55 and IV_InfillSpeed 2400 stay the same.
            configuration.IV_InfillIncrement = 0f;
            configuration.IV_InfillOffset = 0.55f;
            configuration.IV_InfillSpeed = 2400;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_PrintSecondContour = true;
            configuration.IV_SecondContourFeed = 0.014f;
            configuration.IV_SecondContourSpeed = 2400;
            configuration.IV_SeceondContourOffset = 0.42f;

            // The FL_, support, bridge and raft groups from here down repeat the base profile
            // unchanged.
            configuration.FL_ContourFeed = 0.025f;
            configuration.FL_ContourSpeed = 2000;
            configuration.FL_InfillFeed = 0.016f;
            configuration.FL_InfillSpeed = 2000;
            configuration.FL_InfillIncrement = 0.32f;
            configuration.FL_InfillOffset = 0.32f;
            configuration.FL_SecondLayerLower = 0.13f;
            configuration.FL_SupportFeed = 0.03f;
            configuration.FL_ModelSpace = 0.12f;

            configuration.SB_Feed = 0.0155f;
            configuration.SB_Speed = 3000;
            configuration.SB_ContourSpeed = 3000;
            configuration.SB_Increment = 2f;
            configuration.SB_InfillRotate = 60f;
            configuration.SB_MinimalSupportArea = 0;
            configuration.SB_SupportPyramidAngle = 0;
            configuration.SB_HorizontalSpace = 0.75f;
            configuration.SB_VerticalSpaceTop = 2;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_Angle = 30;
            configuration.SB_ContourOffset = 0.5f;

            configuration.SG_InfillFeed = 0.045f;
            configuration.SG_InfillSpeed = 2000;
            configuration.SG_InfillIncrement = 1f;
            configuration.SG_InfillOffset = 0f;
            configuration.SG_InfillRotate = -60f;

            configuration.SS_Feed = 0.0185f;
            configuration.SS_Speed = 3000;
            configuration.SS_Increment = 0.44f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 10f;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Offset = 0f;
            configuration.SS_Quantity = 4;
            configuration.SO_SupportSmallOffsetToSupportInterface = 0.2f;
            configuration.SO_SupportSmallOffsetToSupport = 0.2f;
            configuration.SO_SupportOffsetToSuportInterface = 0.2f;

            configuration.BR_InfillFeed = 0.051f;
            configuration.BR_InfillSpeed = 440;
            configuration.BR_InfillIncrement = 0.7f;
            configuration.BR_InfillOffset = -0.1f;
            configuration.BR_PrintSecondContour = false;
            configuration.BR_SecondContourSpeed = 2400;
            configuration.BR_SecondContourOffset = 0f;
            configuration.BR_MaxLenght = 8f;
            configuration.BR_EnlargeOffset = 0.6f;

            configuration.RB_ContourOffset = 9f;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 600;
            configuration.RB_Increment = 4.5f;
            configuration.RB_InfillOffset = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_Height = 0.2f;
            configuration.RB_CleaningLineLenght = 50f;
            configuration.RB_RaftDefaultHeight = 0.2f;

            configuration.R2_Feed = 0.04f;
            configuration.R2_Speed = 1800;
            configuration.R2_Quantity = 1;

            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 3000;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 2;

            configuration.RS_ContourOffset = 5f;
            configuration.RS_Feed = 0.035f;
            configuration.RS_Speed = 3000;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Quantity = 2;

            // Retraction amounts, speeds and lift settings equal those of CreateBaseProfile2.
            configuration.R_Back = 0.9f;
            configuration.R_Forward = 0.9f;
            configuration.R_BackSupport = 0f;
            configuration.R_ForwardSupport = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            configuration.R_MinLenght = 1f;
            configuration.R_BackSupportModel = 0f;
            configuration.R_ForwardSupportModel = 0f;
            configuration.R_BackModelSupport = 0f;
            configuration.R_ForwardModelSupport = 0f;
            configuration.R_BackSpeed = 1700;
            configuration.R_ForwardSpeed = 1700;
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
            configuration.R_LiftZHeight = 0.4f;
            configuration.R_JumpLiftZ = 0f;

            // The general settings, including IdleMoveSpeed 5400 and the extruder numbers 0, 1 and
            // 2, match the base profile.
            configuration.SliceThickness = 0.1f;
            configuration.NozzleDiameter = 0.4f;
            configuration.EnableEdgeConnectors = 0f;
            configuration.NarrowSpaceRemovalOffset = 0.25f;
            configuration.NarrowSpaceMinimalArea = 10f;
            configuration.AvoidHoles = 10;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.RaftBaseDoubleContour = true;
            configuration.IdleMoveSpeed = 5400;
            configuration.NozzleOffsetHole = 0.22f;
            // Like the base profile, this profile reads the G-code strings from Statics at the
            // moment it is called.
            configuration.StartGCode = Statics.DefaultStartGCode;
            configuration.EndGCode = Statics.DefaultEndGCode;
            configuration.PolygonLenght = 20;
            configuration.PolygonPercentage = 50;
            configuration.CheapestTravelComputationsLimit = -1;
            configuration.LashCorrectionX = 0f;
            configuration.LashCorrectionY = 0f;
            configuration.LashSwitchMargin = 0f;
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
            configuration.SimplifyDistanceContour = 0.0015625f;
            configuration.SimplifyDistanceSupport = 0.015625f;
            configuration.IsSecondContourFirst = false;
            configuration.IsSecondContourLast = true;
            configuration.CutContour = 0.3f;
            configuration.CutContourStart = 0f;
            configuration.CutContourSecond = 0.6f;
            configuration.CutContourSecondStart = 0.8f;
            configuration.CutInfill = 0f;
            configuration.CutContourSupport = 0.3f;
            configuration.CutContourSupportStart = 0f;
            configuration.SeamZigZag = 0.2f;
            configuration.SwitchExtruder = true;
            configuration.ExtruderNrModel = 0;
            configuration.ExtruderNrSupport = 1;
            configuration.ExtruderNrRaft = 2;
            configuration.OffsetDisappearPolygon = 0f;
            configuration.EnableMinimalPrintFeederate = true;
            configuration.MinimalPrintFeederate = 300;


            // A fresh object is returned on every call, just as in the other two methods.
            return configuration;
        }

        /// <summary>
        /// FACTORY DEFAULT configuration
        /// </summary>
        public static Melvidor.Classic.Configuration.Configuration CreateHighSpeedProfile7()
        {
            // Keeps every flag, feed, offset, count and geometry value of CreateBaseProfile2 and
            // changes only speeds. V-group infill and second-contour speeds become 2880,
            // IV_InfillSpeed 4000, SB_Speed 5000, RB_Speed 900, R2_Speed 2400, RG_ and RS_ speeds
            // 3300, and IdleMoveSpeed 7200. IV_InfillIncrement stays 0.75, as in the base profile.
            Melvidor.Classic.Configuration.Configuration configuration = new Melvidor.Classic.Configuration.Configuration();

            // The temperatures and feature switches are unchanged from the base profile.
            configuration.TempExtruder = 253;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;

            configuration.EnableRaft = true;
            configuration.EnableSupport = true;
            configuration.AutofanEnable = false;
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMaxTime = 60f;
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 0.8f;
            configuration.VisibleBottomFirst = false;
            configuration.EnableFirstLayer = true;
            configuration.EnableBridge = true;
            configuration.SL_ContourFeed = 0.0214f;
            configuration.SL_ContourSpeed = 1200;
            configuration.SL_ContourOffset = 0.22f;
            configuration.SL_MinSegmentLength = 0.0015625f;
            configuration.SL_MinSnakeLength = 0.0015625f;
            configuration.SL_LayerMinimalTime = 5;

            configuration.VD_ContourOffset = 0.2f;
            configuration.VD_InfillFeed = 0.022f;
            // 2880 is 2400 × 1.2. The same factor is applied to VD_SecondContourSpeed, both VT_
            // speeds and VB_InfillSpeed.
            configuration.VD_InfillSpeed = 2880;
            configuration.VD_InfillIncrement = 0.55f;
            configuration.VD_InfillOffset = 0.1f;
            configuration.VD_InfillRotate = 45f;
            configuration.VD_PrintSecondContour = false;
            configuration.VD_SecondContourFeed = 0.012f;
            configuration.VD_SecondContourSpeed = 2880;
            configuration.VD_SeceondContourOffset = 0f;
            configuration.VD_UseFanMaxSpeed = true;

            configuration.VT_InfillFeed = 0.017f;
            configuration.VT_InfillSpeed = 2880;
            configuration.VT_InfillIncrement = 0.39f;
            configuration.VT_InfillOffset = 0.16f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_PrintSecondContour = true;
            configuration.VT_SecondContourFeed = 0.012f;
            configuration.VT_SecondContourSpeed = 2880;
            configuration.VT_SeceondContourOffset = 0f;
            configuration.VT_OffsetToVisible = 0.4f;
            configuration.VT_EatVisible = 2f;
            configuration.VT_VisibleTopEatInvisible = 3f;
            configuration.VT_Quantity = 9;
            configuration.VT_SurfaceQuantity = 4;
            configuration.VT_UseFanMaxSpeed = false;
            configuration.VT_SmallFeed = 0f;

            configuration.VB_InfillFeed = 0.0194f;
            configuration.VB_InfillSpeed = 2880;
            configuration.VB_InfillIncrement = 0.412f;
            configuration.VB_InfillOffset = -0.03f;
            configuration.VB_InfillRotate = 45f;
            configuration.VB_PrintSecondContour = false;
            configuration.VB_SecondContourFeed = 0.0155f;
            // VB_SecondContourSpeed rises from 1880 to 2880, so it now equals the other V-group
            // second-contour speeds instead of sitting below them.
            configuration.VB_SecondContourSpeed = 2880;
            configuration.VB_SeceondContourOffset = 0.05f;
            configuration.VB_OffsetToVisible = 0.375f;
            configuration.VB_EatVisible = 2f;
            configuration.VB_Quantity = 4;
            configuration.VB_SurfaceQuantity = 1;

            configuration.VS_Enable = true;
            configuration.VS_NarrowSpaceRemovalOffset = 0.65f;
            configuration.VS_NarrowSpaceMinimalArea = 4f;
            configuration.VS_Feed = 0.01f;
            // VS_Speed stays 1600, as do IV_ContourSpeed 3000 and both FL_ speeds of 2000.
            configuration.VS_Speed = 1600;
            configuration.VS_Increment = 0.6f;
            configuration.VS_Offset = 0.325f;
            configuration.VS_MinSegmentLength = 0.0015625f;
            configuration.VS_MinSnakeLength = 0.0015625f;
            configuration.IV_ContourFeed = 0.014f;
            configuration.IV_ContourSpeed = 3000;
            configuration.IV_ContourOffset = 0.45f;
            configuration.IV_InfillFeed = 0.024f;
            configuration.IV_InfillIncrement = 0.75f;
            configuration.IV_InfillOffset = 0.55f;
            // IV_InfillSpeed 4000 is 2400 × 5/3, a larger step than the 1.2 factor used for the V
            // groups. IV_SecondContourSpeed below becomes 2880, the same as the V-group second
            // contours.
            configuration.IV_InfillSpeed = 4000;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_PrintSecondContour = true;
            configuration.IV_SecondContourFeed = 0.014f;
            configuration.IV_SecondContourSpeed = 2880;
            configuration.IV_SeceondContourOffset = 0.42f;

            configuration.FL_ContourFeed = 0.025f;
            configuration.FL_ContourSpeed = 2000;
            configuration.FL_InfillFeed = 0.016f;
            configuration.FL_InfillSpeed = 2000;
            configuration.FL_InfillIncrement = 0.32f;
            configuration.FL_InfillOffset = 0.32f;
            configuration.FL_SecondLayerLower = 0.13f;
            configuration.FL_SupportFeed = 0.03f;
            configuration.FL_ModelSpace = 0.12f;

            configuration.SB_Feed = 0.0155f;
            // Only SB_Speed rises, to 5000, while SB_ContourSpeed stays 3000, so the two SB_
            // speeds differ here although they match in the other methods.
            configuration.SB_Speed = 5000;
            configuration.SB_ContourSpeed = 3000;
            configuration.SB_Increment = 2f;
            configuration.SB_InfillRotate = 60f;
            configuration.SB_MinimalSupportArea = 0;
            configuration.SB_SupportPyramidAngle = 0;
            configuration.SB_HorizontalSpace = 0.75f;
            configuration.SB_VerticalSpaceTop = 2;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_Angle = 30;
            configuration.SB_ContourOffset = 0.5f;

            configuration.SG_InfillFeed = 0.045f;
            // The SG_ speed of 2000 and the SS_ speed of 3000 are unchanged from the base profile.
            configuration.SG_InfillSpeed = 2000;
            configuration.SG_InfillIncrement = 1f;
            configuration.SG_InfillOffset = 0f;
            configuration.SG_InfillRotate = -60f;

            configuration.SS_Feed = 0.0185f;
            configuration.SS_Speed = 3000;
            configuration.SS_Increment = 0.44f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 10f;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Offset = 0f;
            configuration.SS_Quantity = 4;
            configuration.SO_SupportSmallOffsetToSupportInterface = 0.2f;
            configuration.SO_SupportSmallOffsetToSupport = 0.2f;
            configuration.SO_SupportOffsetToSuportInterface = 0.2f;

            configuration.BR_InfillFeed = 0.051f;
            // The BR_ speeds of 440 and 2400 are unchanged, so bridge printing keeps the base
            // profile's pace.
            configuration.BR_InfillSpeed = 440;
            configuration.BR_InfillIncrement = 0.7f;
            configuration.BR_InfillOffset = -0.1f;
            configuration.BR_PrintSecondContour = false;
            configuration.BR_SecondContourSpeed = 2400;
            configuration.BR_SecondContourOffset = 0f;
            configuration.BR_MaxLenght = 8f;
            configuration.BR_EnlargeOffset = 0.6f;

            configuration.RB_ContourOffset = 9f;
            configuration.RB_Feed = 0.3f;
            // RB_Speed 900 is 600 × 1.5. R2_Speed 2400 below is 1800 × 4/3, and RG_Speed and
            // RS_Speed 3300 are 3000 × 1.1.
            configuration.RB_Speed = 900;
            configuration.RB_Increment = 4.5f;
            configuration.RB_InfillOffset = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_Height = 0.2f;
            configuration.RB_CleaningLineLenght = 50f;
            configuration.RB_RaftDefaultHeight = 0.2f;

            configuration.R2_Feed = 0.04f;
            configuration.R2_Speed = 2400;
            configuration.R2_Quantity = 1;

            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 3300;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 2;

            configuration.RS_ContourOffset = 5f;
            configuration.RS_Feed = 0.035f;
            configuration.RS_Speed = 3300;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Quantity = 2;

            configuration.R_Back = 0.9f;
            configuration.R_Forward = 0.9f;
            configuration.R_BackSupport = 0f;
            configuration.R_ForwardSupport = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            configuration.R_MinLenght = 1f;
            configuration.R_BackSupportModel = 0f;
            configuration.R_ForwardSupportModel = 0f;
            configuration.R_BackModelSupport = 0f;
            configuration.R_ForwardModelSupport = 0f;
            // Retraction speeds stay 1700 and all retraction amounts match the base profile, so
            // only printing and travel speeds change.
            configuration.R_BackSpeed = 1700;
            configuration.R_ForwardSpeed = 1700;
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
            configuration.R_LiftZHeight = 0.4f;
            configuration.R_JumpLiftZ = 0f;

            configuration.SliceThickness = 0.1f;
            configuration.NozzleDiameter = 0.4f;
            configuration.EnableEdgeConnectors = 0f;
            configuration.NarrowSpaceRemovalOffset = 0.25f;
            configuration.NarrowSpaceMinimalArea = 10f;
            configuration.AvoidHoles = 10;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.RaftBaseDoubleContour = true;
            // IdleMoveSpeed 7200 is 5400 × 4/3 and remains the largest speed in this method, above
            // SB_Speed 5000.
            configuration.IdleMoveSpeed = 7200;
            configuration.NozzleOffsetHole = 0.22f;
            configuration.StartGCode = Statics.DefaultStartGCode;
            configuration.EndGCode = Statics.DefaultEndGCode;
            configuration.PolygonLenght = 20;
            configuration.PolygonPercentage = 50;
            configuration.CheapestTravelComputationsLimit = -1;
            configuration.LashCorrectionX = 0f;
            configuration.LashCorrectionY = 0f;
            configuration.LashSwitchMargin = 0f;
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
            configuration.SimplifyDistanceContour = 0.0015625f;
            configuration.SimplifyDistanceSupport = 0.015625f;
            configuration.IsSecondContourFirst = false;
            configuration.IsSecondContourLast = true;
            configuration.CutContour = 0.3f;
            configuration.CutContourStart = 0f;
            configuration.CutContourSecond = 0.6f;
            configuration.CutContourSecondStart = 0.8f;
            configuration.CutInfill = 0f;
            configuration.CutContourSupport = 0.3f;
            configuration.CutContourSupportStart = 0f;
            configuration.SeamZigZag = 0.2f;
            // The extruder numbers and the minimal feedrate of 300 below are the same as in the
            // base profile.
            configuration.SwitchExtruder = true;
            configuration.ExtruderNrModel = 0;
            configuration.ExtruderNrSupport = 1;
            configuration.ExtruderNrRaft = 2;
            configuration.OffsetDisappearPolygon = 0f;
            configuration.EnableMinimalPrintFeederate = true;
            configuration.MinimalPrintFeederate = 300;

            // As in the other two methods, the caller receives a new object, separate from every
            // earlier result.
            return configuration;
        }
    }
}
