/*
 * Builds three ready-made print profiles as static factory methods on the partial ProfileFactory
 * class. Each method creates a new Configuration, assigns the same long list of properties from
 * literals in the same order, and returns it. The methods share no state and call only the
 * Configuration constructor and property setters, so they can be called in any order and each call
 * yields a separate object. CreateZeroInfillIncrementProfile matches CreateStandardProfile22
 * except that IV_InfillIncrement is 0 instead of 0.8. CreateHighSpeedProfile8 keeps the same
 * geometry, retraction, temperatures and G-code text but raises many speed values and
 * IdleMoveSpeed.
 */
using PrintProfiles2;
using Melvidor.Classic.Configuration;

namespace PrintProfiles2
{
    public partial class ProfileFactory
    {
	    /// <summary>
	    /// Returns a new Configuration filled entirely from literals. Nothing is read from
	    /// arguments, files or other profiles, so two calls give objects with the same values that
	    /// can be edited independently. Any property not assigned below keeps whatever the
	    /// Configuration constructor gives it. The other two methods in this file repeat nearly
	    /// every assignment here, so a setting meant to be shared has to be changed in each method
	    /// separately.
	    /// </summary>
	    public static Configuration CreateStandardProfile22() {
		    Configuration configuration = new Configuration();
		    // 254 also appears as literal text in EndGCode's "M109 T0 S254". That string does not
		    // read this property, so changing the temperature here leaves the end sequence
		    // unchanged unless the string is edited too.
		    configuration.TempExtruder = 254;
		    configuration.SupportTempExtruder = 0;
		    configuration.TempBed = 30;
		    configuration.EnableRaft = true;
		    configuration.EnableSupport = true;
		    configuration.AutofanEnable = false;
		    // AutofanMinTime and AutofanMaxTime (10 and 60) are set even though AutofanEnable is
		    // false, so they already hold values if the flag is turned on. The fixed-speed pair
		    // below is enabled with speed 1.
		    configuration.AutofanMinTime = 10f;
		    configuration.AutofanMaxTime = 60f;
		    configuration.AutofanFixedEnabled = true;
		    configuration.AutofanFixedSpeed = 1f;
		    configuration.VisibleBottomFirst = false;
		    configuration.EnableFirstLayer = true;
		    configuration.EnableBridge = true;
		    // The SL_ values recur unchanged in CreateZeroInfillIncrementProfile.
		    // CreateHighSpeedProfile8 differs only in SL_ContourSpeed, which is 1200 there instead
		    // of 1170.
		    configuration.SL_ContourFeed = 0.02493750f;
		    configuration.SL_ContourSpeed = 1170;
		    configuration.SL_ContourOffset = 0.21f;
		    // The same value 0.0015625 is given to SL_MinSegmentLength, SL_MinSnakeLength,
		    // VS_MinSegmentLength and VS_MinSnakeLength. SimplifyDistanceContour gets it as well,
		    // written 0.00156250f.
		    configuration.SL_MinSegmentLength = 0.0015625f;
		    configuration.SL_MinSnakeLength = 0.0015625f;
		    configuration.SL_LayerMinimalTime = 15;
		    configuration.VD_ContourOffset = 0.2f;
		    configuration.VD_InfillFeed = 0.02625f;
		    configuration.VD_InfillSpeed = 1500;
		    // The infill rotation is 45 for the VD_, VT_, VB_ and IV_ groups alike. The increments
		    // differ: 0.5 here, 0.35 for VT_, 0.43 for VB_ and 0.8 for IV_.
		    configuration.VD_InfillIncrement = 0.5f;
		    configuration.VD_InfillOffset = 0.15f;
		    configuration.VD_InfillRotate = 45f;
		    // Every *_PrintSecondContour flag in this method is false. The matching feed, speed
		    // and offset are still assigned, so the Configuration holds complete values should a
		    // flag be switched on.
		    configuration.VD_PrintSecondContour = false;
            configuration.VD_SecondContourFeed = 0.03f;
		    configuration.VD_SecondContourSpeed = 2400;
		    configuration.VD_SeceondContourOffset = 0f;
		    configuration.VD_UseFanMaxSpeed = true;
		    configuration.VT_InfillFeed = 0.0215f;
		    configuration.VT_InfillSpeed = 1500;
		    configuration.VT_InfillIncrement = 0.35f;
		    // VT_ and VB_ take a negative infill offset (-0.1), and BR_ takes -0.2. VD_, IV_ and
		    // FL_ use positive offsets, so the sign differs by group and is not uniform.
		    configuration.VT_InfillOffset = -0.1f;
            configuration.VT_InfillRotate = 45f;
		    configuration.VT_PrintSecondContour = false;
		    configuration.VT_SecondContourFeed = 0.01875f;
		    configuration.VT_SecondContourSpeed = 2400;
		    configuration.VT_SeceondContourOffset = -0.1f;
		    configuration.VT_OffsetToVisible = 0.4f;
		    configuration.VT_EatVisible = 2f;
		    configuration.VT_VisibleTopEatInvisible = 3f;
		    // VT_Quantity 6 with VT_SurfaceQuantity 3, and VB_Quantity 3 with VB_SurfaceQuantity
		    // 1. All three profiles in this file use these same counts.
		    configuration.VT_Quantity = 6;
		    configuration.VT_SurfaceQuantity = 3;
		    configuration.VT_UseFanMaxSpeed = false;
		    configuration.VT_SmallFeed = 0f;
		    configuration.VB_InfillFeed = 0.026f;
		    configuration.VB_InfillSpeed = 1200;
		    configuration.VB_InfillIncrement = 0.43f;
		    configuration.VB_InfillOffset = -0.1f;
		    configuration.VB_InfillRotate = 45f;
		    configuration.VB_PrintSecondContour = false;
		    configuration.VB_SecondContourFeed = 0.0225f;
		    configuration.VB_SecondContourSpeed = 2400;
		    configuration.VB_SeceondContourOffset = 0f;
		    configuration.VB_OffsetToVisible = 0.4f;
		    configuration.VB_EatVisible = 2f;
		    configuration.VB_Quantity = 3;
		    // The u suffix makes 1 a uint literal, so VB_SurfaceQuantity must be of a type that a
		    // uint converts to implicitly. VT_SurfaceQuantity receives a plain int literal
		    // instead.
		    configuration.VB_SurfaceQuantity = 1u;
		    configuration.VS_Enable = true;
		    // The VS_ group has its own narrow-space pair (0.65 offset, area 4). This is separate
		    // from the general NarrowSpaceRemovalOffset 0.82 and NarrowSpaceMinimalArea 10 set
		    // further down.
		    configuration.VS_NarrowSpaceRemovalOffset = 0.65f;
		    configuration.VS_NarrowSpaceMinimalArea = 4f;
		    configuration.VS_Feed = 0.00937500f;
		    configuration.VS_Speed = 1600;
		    configuration.VS_Increment = 0.6f;
		    configuration.VS_Offset = 0.385f;
		    configuration.VS_MinSegmentLength = 0.0015625f;
		    configuration.VS_MinSnakeLength = 0.0015625f;
		    configuration.IV_ContourFeed = 0.026625f;
		    configuration.IV_ContourSpeed = 2400;
		    configuration.IV_ContourOffset = 0.375f;
		    configuration.IV_InfillFeed = 0.0365f;
		    // This is the only assignment in which CreateZeroInfillIncrementProfile differs from
		    // this method; there the value is 0.
		    configuration.IV_InfillIncrement = 0.8f;
		    configuration.IV_InfillOffset = 0.285f;
		    configuration.IV_InfillSpeed = 2200;
		    configuration.IV_InfillRotate = 45f;
		    configuration.IV_PrintSecondContour = false;
		    configuration.IV_SecondContourFeed = 0.0135f;
		    configuration.IV_SecondContourSpeed = 2400;
		    configuration.IV_SeceondContourOffset = 0.4f;
		    configuration.FL_ContourFeed = 0.028f;
		    configuration.FL_ContourSpeed = 1500;
		    configuration.FL_InfillFeed = 0.033f;
		    configuration.FL_InfillSpeed = 1500;
		    configuration.FL_InfillIncrement = 0.415f;
		    configuration.FL_InfillOffset = 0.315f;
		    // FL_SecondLayerLower 0.08 is set alongside SliceThickness 0.15, assigned later in
		    // this method.
		    configuration.FL_SecondLayerLower = 0.08f;
		    configuration.FL_SupportFeed = 0.022f;
		    configuration.FL_ModelSpace = 0.255f;
		    configuration.SB_Feed = 0.0165f;
		    configuration.SB_Speed = 1800;
		    configuration.SB_ContourSpeed = 1800;
		    // SB_Increment 4 is far larger than the infill increments of the model groups (0.35 to
		    // 0.8). Among all increments here, only RB_Increment 4.5 is larger.
		    configuration.SB_Increment = 4f;
		    configuration.SB_InfillRotate = 60f;
		    configuration.SB_MinimalSupportArea = 0f;
		    configuration.SB_SupportPyramidAngle = 0f;
		    configuration.SB_HorizontalSpace = 0.8f;
		    // SB_VerticalSpaceTop and SB_VerticalSpaceBottom receive integer literals (1 and 0),
		    // unlike the float literals used for the neighbouring SB_ offsets and angles.
		    configuration.SB_VerticalSpaceTop = 1;
		    configuration.SB_VerticalSpaceBottom = 0;
		    configuration.SB_Angle = 20f;
		    configuration.SB_ContourOffset = 0.5f;
		    configuration.SG_InfillFeed = 0.042f;
		    configuration.SG_InfillSpeed = 2400;
		    configuration.SG_InfillIncrement = 0.8f;
		    configuration.SG_InfillOffset = 0f;
		    // SG_InfillRotate is -60 while SB_InfillRotate is 60, so the two support layers run at
		    // mirrored angles.
		    configuration.SG_InfillRotate = -60f;
		    configuration.SS_Feed = 0.017f;
		    configuration.SS_Speed = 2400;
		    configuration.SS_Increment = 0.36f;
		    configuration.SS_InfillOffset = 0f;
		    configuration.SS_InfillRotate = 10f;
		    configuration.SS_Enlarge = 2f;
		    configuration.SS_Offset = 0f;
		    configuration.SS_Quantity = 3;
		    // All three SO_ offsets are 0.2 in every profile in this file.
		    configuration.SO_SupportSmallOffsetToSupportInterface = 0.2f;
		    configuration.SO_SupportSmallOffsetToSupport = 0.2f;
		    configuration.SO_SupportOffsetToSuportInterface = 0.2f;
		    configuration.BR_InfillFeed = 0.03f;
		    configuration.BR_InfillSpeed = 3000;
		    configuration.BR_InfillIncrement = 0.65f;
		    configuration.BR_InfillOffset = -0.2f;
            configuration.BR_PrintSecondContour = false;
		    configuration.BR_SecondContourSpeed = 2400;
		    configuration.BR_SecondContourOffset = 0f;
		    configuration.BR_MaxLenght = 10f;
		    configuration.BR_EnlargeOffset = 0.8f;
		    // The RB_ group has the largest feed (0.2) and the lowest speed (600) of any group in
		    // this method. RB_Height and RB_RaftDefaultHeight are both 0.2.
		    configuration.RB_ContourOffset = 9f;
		    configuration.RB_Feed = 0.2f;
		    configuration.RB_Speed = 600;
		    configuration.RB_Increment = 4.5f;
		    configuration.RB_InfillOffset = 1.3f;
		    configuration.RB_InfillRotate = 0f;
		    configuration.RB_Height = 0.2f;
		    configuration.RB_CleaningLineLenght = 100f;
		    configuration.RB_RaftDefaultHeight = 0.2f;
		    // The raft stack is configured in three further groups. R2_ has quantity 1, RG_ has
		    // quantity 2 with rotation 90, and RS_ has quantity 2 with rotation 10. EnableRaft is
		    // true above, and ExtruderNrRaft is 2 below.
		    configuration.R2_Feed = 0.04f;
		    configuration.R2_Speed = 1800;
		    configuration.R2_Quantity = 1;
		    configuration.RG_Feed = 0.07f;
		    configuration.RG_Speed = 2000;
		    configuration.RG_Increment = 1f;
		    configuration.RG_InfillRotate = 90f;
		    configuration.RG_Quantity = 2;
		    configuration.RS_ContourOffset = 5f;
		    configuration.RS_Feed = 0.036f;
		    configuration.RS_Speed = 2600;
		    configuration.RS_Increment = 0.365f;
		    configuration.RS_InfillRotate = 10f;
		    configuration.RS_Quantity = 2;
		    // R_Forward (2.12) exceeds R_Back (2) by 0.12. Every support-related retraction
		    // distance and speed in the R_ group is 0. Only the plain back and forward moves have
		    // non-zero speeds, 3300 each.
		    configuration.R_Back = 2f;
		    configuration.R_Forward = 2.12f;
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
		    configuration.R_BackSpeed = 3300;
		    configuration.R_ForwardSpeed = 3300;
		    configuration.R_BackSpeedSupport = 0;
		    configuration.R_ForwardSpeedSupport = 0;
		    configuration.R_BackSupportModelSpeed = 0;
		    configuration.R_ForwardSupportModelSpeed = 0;
		    configuration.R_BackModelSupportSpeed = 0;
		    configuration.R_ForwardModelSupportSpeed = 0;
		    configuration.R_ForceBetweenContours = true;
		    configuration.R_ForceOnZChange = true;
		    // Z lift is enabled with R_LiftZMinLength 1 and R_LiftZHeight 0.2, while R_JumpLiftZ
		    // stays 0.
		    configuration.R_LiftZEnable = true;
		    configuration.R_LiftZMinLength = 1f;
		    configuration.R_LiftZHeight = 0.2f;
		    configuration.R_JumpLiftZ = 0f;
		    configuration.SliceThickness = 0.15f;
		    configuration.NozzleDiameter = 0.4f;
		    // EnableEdgeConnectors receives a float literal (0f) rather than a bool, unlike the
		    // other Enable* members here.
		    configuration.EnableEdgeConnectors = 0f;
		    configuration.NarrowSpaceRemovalOffset = 0.82f;
		    configuration.NarrowSpaceMinimalArea = 10f;
		    configuration.AvoidHoles = 10f;
		    configuration.AvoidHolesOffset = 0.4f;
		    configuration.RaftBaseDoubleContour = true;
		    configuration.IdleMoveSpeed = 7200;
		    configuration.NozzleOffsetHole = 0.22f;
		    // The commands are separated by CRLF, and the string ends with one. The third entry
		    // starts with ';', which opens a comment in G-code, so G91 is not issued. G28 X0 Y0
		    // homes X and Y, then G1 Z20 F900 moves Z to 20 at feed 900.
		    configuration.StartGCode = "G76;\r\nG94;\r\n;G91;\r\nG28 X0 Y0;\r\nG1 Z20 F900;\r\n";
		    // Unlike StartGCode, this string has no trailing CRLF after M140 S0, so text appended
		    // directly would join that last line. The first move contains the text Z2+POSITION.Z
		    // rather than a number. M109, M104 and M140 are the usual G-code temperature commands.
		    // Tool 0 gets 254, while tool 1 and the bed get 0.
		    configuration.EndGCode = "G76;\r\nG94;\r\nG1 X0 Y0 Z2+POSITION.Z F900;\r\nG1 X0 Y0 Z100 F900;\r\nG1 X93 Y93 Z125 F10000;\r\nM108;\r\nM109 T0 S254;\r\nM104 T1 S0;\r\nM140 S0;";
		    configuration.PolygonLenght = 20f;
		    configuration.PolygonPercentage = 50f;
		    configuration.CheapestTravelComputationsLimit = -1;
		    configuration.LashCorrectionX = 0f;
		    configuration.LashCorrectionY = 0f;
		    configuration.LashSwitchMargin = 0f;
		    // Entrance and exit are both given negative angles (-65 and -125) and similar lengths
		    // (0.5 and 0.6). ContourExitFeed is 0 while ContourEntranceFeed is 0.03375.
		    configuration.ContourEntranceAngle = -65f;
		    configuration.ContourEntranceLength = 0.5f;
		    configuration.ContourEntranceFeed = 0.03375f;
		    configuration.ContourExitAngle = -125f;
		    configuration.ContourExitLength = 0.6f;
		    configuration.ContourExitFeed = 0f;
		    configuration.InfillLineStart = true;
		    configuration.HideSeamsInCorners = true;
		    configuration.OffsetVisibleFirst = 0.2f;
		    configuration.OffsetVisibleSecond = 1f;
            configuration.EnableVisibleDefInnerContour = false;
		    // SimplifyDistanceSupport (0.015625) is ten times SimplifyDistanceContour (0.0015625).
		    configuration.SimplifyDistanceContour = 0.00156250f;
		    configuration.SimplifyDistanceSupport = 0.0156250f;
		    configuration.IsSecondContourFirst = false;
		    configuration.IsSecondContourLast = true;
		    // The cut lengths grow from CutContour 0.2 to CutContourSecondStart 0.8. CutInfill and
		    // CutContourSupportStart are 0.
		    configuration.CutContour = 0.2f;
		    configuration.CutContourStart = 0.3f;
		    configuration.CutContourSecond = 0.6f;
		    configuration.CutContourSecondStart = 0.8f;
		    configuration.CutInfill = 0.0f;
		    configuration.CutContourSupport = 0.01f;
		    configuration.CutContourSupportStart = 0f;
		    configuration.SeamZigZag = 0.25f;
		    // SwitchExtruder is paired with three distinct indices: model 0, support 1 and raft 2.
		    configuration.SwitchExtruder = true;
		    configuration.ExtruderNrModel = 0;
		    configuration.ExtruderNrSupport = 1;
		    configuration.ExtruderNrRaft = 2;
		    configuration.OffsetDisappearPolygon = 0.05f;
		    // MinimalPrintFeederate 300 is below every print speed assigned in this method; the
		    // lowest is RB_Speed at 600.
		    configuration.EnableMinimalPrintFeederate = true;
		    configuration.MinimalPrintFeederate = 300;
		    // The caller receives the only reference to the new object, because nothing in this
		    // method stores it.
		    return configuration;
    }
        /// <summary>
        /// Repeats every assignment of CreateStandardProfile22 in the same order, with one change:
        /// IV_InfillIncrement is 0 instead of 0.8. Everything else, including both G-code strings
        /// and all speeds, is identical. An edit to a shared value therefore has to be made in both
        /// methods, and in CreateHighSpeedProfile8 if it holds the same setting.
        /// </summary>
        public static Configuration CreateZeroInfillIncrementProfile() {
            Configuration configuration = new Configuration();
            configuration.TempExtruder = 254;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 30;
            configuration.EnableRaft = true;
            configuration.EnableSupport = true;
            configuration.AutofanEnable = false;
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMaxTime = 60f;
            configuration.AutofanFixedEnabled = true;
            configuration.AutofanFixedSpeed = 1f;
            configuration.VisibleBottomFirst = false;
            configuration.EnableFirstLayer = true;
            configuration.EnableBridge = true;
            configuration.SL_ContourFeed = 0.02493750f;
            configuration.SL_ContourSpeed = 1170;
            configuration.SL_ContourOffset = 0.21f;
            configuration.SL_MinSegmentLength = 0.0015625f;
            configuration.SL_MinSnakeLength = 0.0015625f;
            configuration.SL_LayerMinimalTime = 15;
            configuration.VD_ContourOffset = 0.2f;
            configuration.VD_InfillFeed = 0.02625f;
            configuration.VD_InfillSpeed = 1500;
            configuration.VD_InfillIncrement = 0.5f;
            configuration.VD_InfillOffset = 0.15f;
            configuration.VD_InfillRotate = 45f;
            configuration.VD_PrintSecondContour = false;
            configuration.VD_SecondContourFeed = 0.03f;
            configuration.VD_SecondContourSpeed = 2400;
            configuration.VD_SeceondContourOffset = 0f;
            configuration.VD_UseFanMaxSpeed = true;
            configuration.VT_InfillFeed = 0.0215f;
            configuration.VT_InfillSpeed = 1500;
            configuration.VT_InfillIncrement = 0.35f;
            configuration.VT_InfillOffset = -0.1f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_PrintSecondContour = false;
            configuration.VT_SecondContourFeed = 0.01875f;
            configuration.VT_SecondContourSpeed = 2400;
            configuration.VT_SeceondContourOffset = -0.1f;
            configuration.VT_OffsetToVisible = 0.4f;
            configuration.VT_EatVisible = 2f;
            configuration.VT_VisibleTopEatInvisible = 3f;
            configuration.VT_Quantity = 6;
            configuration.VT_SurfaceQuantity = 3;
            configuration.VT_UseFanMaxSpeed = false;
            configuration.VT_SmallFeed = 0f;
            configuration.VB_InfillFeed = 0.026f;
            configuration.VB_InfillSpeed = 1200;
            configuration.VB_InfillIncrement = 0.43f;
            configuration.VB_InfillOffset = -0.1f;
            configuration.VB_InfillRotate = 45f;
            configuration.VB_PrintSecondContour = false;
            configuration.VB_SecondContourFeed = 0.0225f;
            configuration.VB_SecondContourSpeed = 2400;
            configuration.VB_SeceondContourOffset = 0f;
            configuration.VB_OffsetToVisible = 0.4f;
            configuration.VB_EatVisible = 2f;
            configuration.VB_Quantity = 3;
            configuration.VB_SurfaceQuantity = 1u;
            configuration.VS_Enable = true;
            configuration.VS_NarrowSpaceRemovalOffset = 0.65f;
            configuration.VS_NarrowSpaceMinimalArea = 4f;
            configuration.VS_Feed = 0.00937500f;
            configuration.VS_Speed = 1600;
            configuration.VS_Increment = 0.6f;
            configuration.VS_Offset = 0.385f;
            configuration.VS_MinSegmentLength = 0.0015625f;
            configuration.VS_MinSnakeLength = 0.0015625f;
            configuration.IV_ContourFeed = 0.026625f;
            configuration.IV_ContourSpeed = 2400;
            configuration.IV_ContourOffset = 0.375f;
            configuration.IV_InfillFeed = 0.0365f;
            // This is the one value that differs. The other IV_ infill settings stay as in the
            // standard profile: feed 0.0365, speed 2200, offset 0.285, rotation 45. Only the
            // increment is zeroed, and the factory does not validate it.
            configuration.IV_InfillIncrement = 0f;
            configuration.IV_InfillOffset = 0.285f;
            configuration.IV_InfillSpeed = 2200;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_PrintSecondContour = false;
            configuration.IV_SecondContourFeed = 0.0135f;
            configuration.IV_SecondContourSpeed = 2400;
            configuration.IV_SeceondContourOffset = 0.4f;
            configuration.FL_ContourFeed = 0.028f;
            configuration.FL_ContourSpeed = 1500;
            configuration.FL_InfillFeed = 0.033f;
            configuration.FL_InfillSpeed = 1500;
            configuration.FL_InfillIncrement = 0.415f;
            configuration.FL_InfillOffset = 0.315f;
            configuration.FL_SecondLayerLower = 0.08f;
            configuration.FL_SupportFeed = 0.022f;
            configuration.FL_ModelSpace = 0.255f;
            configuration.SB_Feed = 0.0165f;
            configuration.SB_Speed = 1800;
            configuration.SB_ContourSpeed = 1800;
            configuration.SB_Increment = 4f;
            configuration.SB_InfillRotate = 60f;
            configuration.SB_MinimalSupportArea = 0f;
            configuration.SB_SupportPyramidAngle = 0f;
            configuration.SB_HorizontalSpace = 0.8f;
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_Angle = 20f;
            configuration.SB_ContourOffset = 0.5f;
            configuration.SG_InfillFeed = 0.042f;
            configuration.SG_InfillSpeed = 2400;
            configuration.SG_InfillIncrement = 0.8f;
            configuration.SG_InfillOffset = 0f;
            configuration.SG_InfillRotate = -60f;
            configuration.SS_Feed = 0.017f;
            configuration.SS_Speed = 2400;
            configuration.SS_Increment = 0.36f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 10f;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Offset = 0f;
            configuration.SS_Quantity = 3;
            configuration.SO_SupportSmallOffsetToSupportInterface = 0.2f;
            configuration.SO_SupportSmallOffsetToSupport = 0.2f;
            configuration.SO_SupportOffsetToSuportInterface = 0.2f;
            configuration.BR_InfillFeed = 0.03f;
            configuration.BR_InfillSpeed = 3000;
            configuration.BR_InfillIncrement = 0.65f;
            configuration.BR_InfillOffset = -0.2f;
            configuration.BR_PrintSecondContour = false;
            configuration.BR_SecondContourSpeed = 2400;
            configuration.BR_SecondContourOffset = 0f;
            configuration.BR_MaxLenght = 10f;
            configuration.BR_EnlargeOffset = 0.8f;
            configuration.RB_ContourOffset = 9f;
            configuration.RB_Feed = 0.2f;
            configuration.RB_Speed = 600;
            configuration.RB_Increment = 4.5f;
            configuration.RB_InfillOffset = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_Height = 0.2f;
            configuration.RB_CleaningLineLenght = 100f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            configuration.R2_Feed = 0.04f;
            configuration.R2_Speed = 1800;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.07f;
            configuration.RG_Speed = 2000;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 2;
            configuration.RS_ContourOffset = 5f;
            configuration.RS_Feed = 0.036f;
            configuration.RS_Speed = 2600;
            configuration.RS_Increment = 0.365f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Quantity = 2;
            configuration.R_Back = 2f;
            configuration.R_Forward = 2.12f;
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
            configuration.R_BackSpeed = 3300;
            configuration.R_ForwardSpeed = 3300;
            configuration.R_BackSpeedSupport = 0;
            configuration.R_ForwardSpeedSupport = 0;
            configuration.R_BackSupportModelSpeed = 0;
            configuration.R_ForwardSupportModelSpeed = 0;
            configuration.R_BackModelSupportSpeed = 0;
            configuration.R_ForwardModelSupportSpeed = 0;
            configuration.R_ForceBetweenContours = true;
            configuration.R_ForceOnZChange = true;
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 1f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0f;
            // SliceThickness, NozzleDiameter and all raft and retraction values below match
            // CreateStandardProfile22 exactly.
            configuration.SliceThickness = 0.15f;
            configuration.NozzleDiameter = 0.4f;
            configuration.EnableEdgeConnectors = 0f;
            configuration.NarrowSpaceRemovalOffset = 0.82f;
            configuration.NarrowSpaceMinimalArea = 10f;
            configuration.AvoidHoles = 10f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.RaftBaseDoubleContour = true;
            configuration.IdleMoveSpeed = 7200;
            configuration.NozzleOffsetHole = 0.22f;
            // Both G-code strings are the same literals as in the other two methods, including the
            // comment-disabled G91 line and the end code without a trailing CRLF.
            configuration.StartGCode = "G76;\r\nG94;\r\n;G91;\r\nG28 X0 Y0;\r\nG1 Z20 F900;\r\n";
            configuration.EndGCode = "G76;\r\nG94;\r\nG1 X0 Y0 Z2+POSITION.Z F900;\r\nG1 X0 Y0 Z100 F900;\r\nG1 X93 Y93 Z125 F10000;\r\nM108;\r\nM109 T0 S254;\r\nM104 T1 S0;\r\nM140 S0;";
            configuration.PolygonLenght = 20f;
            configuration.PolygonPercentage = 50f;
            configuration.CheapestTravelComputationsLimit = -1;
            configuration.LashCorrectionX = 0f;
            configuration.LashCorrectionY = 0f;
            configuration.LashSwitchMargin = 0f;
            configuration.ContourEntranceAngle = -65f;
            configuration.ContourEntranceLength = 0.5f;
            configuration.ContourEntranceFeed = 0.03375f;
            configuration.ContourExitAngle = -125f;
            configuration.ContourExitLength = 0.6f;
            configuration.ContourExitFeed = 0f;
            configuration.InfillLineStart = true;
            configuration.HideSeamsInCorners = true;
            configuration.OffsetVisibleFirst = 0.2f;
            configuration.OffsetVisibleSecond = 1f;
            configuration.EnableVisibleDefInnerContour = false;
            configuration.SimplifyDistanceContour = 0.00156250f;
            configuration.SimplifyDistanceSupport = 0.0156250f;
            configuration.IsSecondContourFirst = false;
            configuration.IsSecondContourLast = true;
            configuration.CutContour = 0.2f;
            configuration.CutContourStart = 0.3f;
            configuration.CutContourSecond = 0.6f;
            configuration.CutContourSecondStart = 0.8f;
            configuration.CutInfill = 0.0f;
            configuration.CutContourSupport = 0.01f;
            configuration.CutContourSupportStart = 0f;
            configuration.SeamZigZag = 0.25f;
            configuration.SwitchExtruder = true;
            configuration.ExtruderNrModel = 0;
            configuration.ExtruderNrSupport = 1;
            configuration.ExtruderNrRaft = 2;
            configuration.OffsetDisappearPolygon = 0.05f;
            configuration.EnableMinimalPrintFeederate = true;
            configuration.MinimalPrintFeederate = 300;
            // Each call returns a Configuration separate from any returned by
            // CreateStandardProfile22, so the two profiles can be compared or adjusted
            // independently.
            return configuration;
        }

        /// <summary>
        /// Uses the same assignment list and order as CreateStandardProfile22, with the same
        /// temperatures, geometry, retraction and G-code text, but faster speeds. The changes are:
        /// SL_ContourSpeed 1170 to 1200, VD_InfillSpeed 1500 to 2400, VT_InfillSpeed 1500 to 1800
        /// and VB_InfillSpeed 1200 to 2000. VS_Speed goes from 1600 to 2500, the FL_ speeds from
        /// 1500 to 2000, the SB_ speeds from 1800 to 2400, and SG_ and SS_ from 2400 to 3000.
        /// RG_Speed goes from 2000 to 3000, RS_Speed from 2600 to 3000, and IdleMoveSpeed from 7200
        /// to 8000.
        /// </summary>
        public static Configuration CreateHighSpeedProfile8() {
            Configuration configuration = new Configuration();
            configuration.TempExtruder = 254;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 30;
            configuration.EnableRaft = true;
            configuration.EnableSupport = true;
            configuration.AutofanEnable = false;
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMaxTime = 60f;
            configuration.AutofanFixedEnabled = true;
            configuration.AutofanFixedSpeed = 1f;
            configuration.VisibleBottomFirst = false;
            configuration.EnableFirstLayer = true;
            configuration.EnableBridge = true;
            configuration.SL_ContourFeed = 0.02493750f;
            // The contour speed rises only by 30 (1170 to 1200, about 2.6%), far less than the
            // infill speeds below.
            configuration.SL_ContourSpeed = 1200;
            configuration.SL_ContourOffset = 0.21f;
            configuration.SL_MinSegmentLength = 0.0015625f;
            configuration.SL_MinSnakeLength = 0.0015625f;
            configuration.SL_LayerMinimalTime = 15;
            configuration.VD_ContourOffset = 0.2f;
            configuration.VD_InfillFeed = 0.02625f;
            // VD_InfillSpeed is 1.6 times the standard value (2400 / 1500) and now equals
            // VD_SecondContourSpeed.
            configuration.VD_InfillSpeed = 2400;
            configuration.VD_InfillIncrement = 0.5f;
            configuration.VD_InfillOffset = 0.15f;
            configuration.VD_InfillRotate = 45f;
            configuration.VD_PrintSecondContour = false;
            configuration.VD_SecondContourFeed = 0.03f;
            configuration.VD_SecondContourSpeed = 2400;
            configuration.VD_SeceondContourOffset = 0f;
            configuration.VD_UseFanMaxSpeed = true;
            configuration.VT_InfillFeed = 0.0215f;
            // VT_InfillSpeed rises by a factor of 1.2 (1800 / 1500), the smallest increase among
            // the visible infill groups.
            configuration.VT_InfillSpeed = 1800;
            configuration.VT_InfillIncrement = 0.35f;
            configuration.VT_InfillOffset = -0.1f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_PrintSecondContour = false;
            configuration.VT_SecondContourFeed = 0.01875f;
            configuration.VT_SecondContourSpeed = 2400;
            configuration.VT_SeceondContourOffset = -0.1f;
            configuration.VT_OffsetToVisible = 0.4f;
            configuration.VT_EatVisible = 2f;
            configuration.VT_VisibleTopEatInvisible = 3f;
            configuration.VT_Quantity = 6;
            configuration.VT_SurfaceQuantity = 3;
            configuration.VT_UseFanMaxSpeed = false;
            configuration.VT_SmallFeed = 0f;
            configuration.VB_InfillFeed = 0.026f;
            // VB_InfillSpeed rises from 1200 to 2000, about 1.67 times. VB_ is now faster than VT_
            // (2000 against 1800), whereas the standard profile has VB_ slower (1200 against
            // 1500).
            configuration.VB_InfillSpeed = 2000;
            configuration.VB_InfillIncrement = 0.43f;
            configuration.VB_InfillOffset = -0.1f;
            configuration.VB_InfillRotate = 45f;
            configuration.VB_PrintSecondContour = false;
            configuration.VB_SecondContourFeed = 0.0225f;
            configuration.VB_SecondContourSpeed = 2400;
            configuration.VB_SeceondContourOffset = 0f;
            configuration.VB_OffsetToVisible = 0.4f;
            configuration.VB_EatVisible = 2f;
            configuration.VB_Quantity = 3;
            configuration.VB_SurfaceQuantity = 1u;
            configuration.VS_Enable = true;
            configuration.VS_NarrowSpaceRemovalOffset = 0.65f;
            configuration.VS_NarrowSpaceMinimalArea = 4f;
            configuration.VS_Feed = 0.00937500f;
            // VS_Speed rises from 1600 to 2500, about 1.56 times; the VS_ geometry values stay as
            // in the standard profile.
            configuration.VS_Speed = 2500;
            configuration.VS_Increment = 0.6f;
            configuration.VS_Offset = 0.385f;
            configuration.VS_MinSegmentLength = 0.0015625f;
            configuration.VS_MinSnakeLength = 0.0015625f;
            configuration.IV_ContourFeed = 0.026625f;
            // The IV_ speeds are not raised; contour 2400 and infill 2200 are the same as in the
            // other two profiles. IV_InfillIncrement stays at 0.8.
            configuration.IV_ContourSpeed = 2400;
            configuration.IV_ContourOffset = 0.375f;
            configuration.IV_InfillFeed = 0.0365f;
            configuration.IV_InfillIncrement = 0.8f;
            configuration.IV_InfillOffset = 0.285f;
            configuration.IV_InfillSpeed = 2200;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_PrintSecondContour = false;
            configuration.IV_SecondContourFeed = 0.0135f;
            configuration.IV_SecondContourSpeed = 2400;
            configuration.IV_SeceondContourOffset = 0.4f;
            configuration.FL_ContourFeed = 0.028f;
            // FL_ContourSpeed and FL_InfillSpeed both go from 1500 to 2000 and remain equal to
            // each other, as in the standard profile.
            configuration.FL_ContourSpeed = 2000;
            configuration.FL_InfillFeed = 0.033f;
            configuration.FL_InfillSpeed = 2000;
            configuration.FL_InfillIncrement = 0.415f;
            configuration.FL_InfillOffset = 0.315f;
            configuration.FL_SecondLayerLower = 0.08f;
            configuration.FL_SupportFeed = 0.022f;
            configuration.FL_ModelSpace = 0.255f;
            configuration.SB_Feed = 0.0165f;
            // SB_Speed and SB_ContourSpeed are both raised to 2400 and remain equal to each other.
            configuration.SB_Speed = 2400;
            configuration.SB_ContourSpeed = 2400;
            configuration.SB_Increment = 4f;
            configuration.SB_InfillRotate = 60f;
            configuration.SB_MinimalSupportArea = 0f;
            configuration.SB_SupportPyramidAngle = 0f;
            configuration.SB_HorizontalSpace = 0.8f;
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_Angle = 20f;
            configuration.SB_ContourOffset = 0.5f;
            configuration.SG_InfillFeed = 0.042f;
            // SG_InfillSpeed and SS_Speed both reach 3000, which matches BR_InfillSpeed;
            // BR_InfillSpeed is unchanged from the standard profile.
            configuration.SG_InfillSpeed = 3000;
            configuration.SG_InfillIncrement = 0.8f;
            configuration.SG_InfillOffset = 0f;
            configuration.SG_InfillRotate = -60f;
            configuration.SS_Feed = 0.017f;
            configuration.SS_Speed = 3000;
            configuration.SS_Increment = 0.36f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 10f;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Offset = 0f;
            configuration.SS_Quantity = 3;
            configuration.SO_SupportSmallOffsetToSupportInterface = 0.2f;
            configuration.SO_SupportSmallOffsetToSupport = 0.2f;
            configuration.SO_SupportOffsetToSuportInterface = 0.2f;
            configuration.BR_InfillFeed = 0.03f;
            configuration.BR_InfillSpeed = 3000;
            configuration.BR_InfillIncrement = 0.65f;
            configuration.BR_InfillOffset = -0.2f;
            configuration.BR_PrintSecondContour = false;
            configuration.BR_SecondContourSpeed = 2400;
            configuration.BR_SecondContourOffset = 0f;
            configuration.BR_MaxLenght = 10f;
            configuration.BR_EnlargeOffset = 0.8f;
            configuration.RB_ContourOffset = 9f;
            configuration.RB_Feed = 0.2f;
            // RB_Speed stays at 600 and R2_Speed at 1800. Among the raft groups, only RG_ and RS_
            // are sped up.
            configuration.RB_Speed = 600;
            configuration.RB_Increment = 4.5f;
            configuration.RB_InfillOffset = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_Height = 0.2f;
            configuration.RB_CleaningLineLenght = 100f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            configuration.R2_Feed = 0.04f;
            configuration.R2_Speed = 1800;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.07f;
            // RG_Speed goes from 2000 to 3000 (1.5 times), and RS_Speed below goes from 2600 to
            // 3000, so both raft top groups end at the same speed.
            configuration.RG_Speed = 3000;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 2;
            configuration.RS_ContourOffset = 5f;
            configuration.RS_Feed = 0.036f;
            configuration.RS_Speed = 3000;
            configuration.RS_Increment = 0.365f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Quantity = 2;
            configuration.R_Back = 2f;
            configuration.R_Forward = 2.12f;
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
            // The retraction speeds stay at 3300. In this profile they are barely above the 3000
            // used for several infill and raft groups.
            configuration.R_BackSpeed = 3300;
            configuration.R_ForwardSpeed = 3300;
            configuration.R_BackSpeedSupport = 0;
            configuration.R_ForwardSpeedSupport = 0;
            configuration.R_BackSupportModelSpeed = 0;
            configuration.R_ForwardSupportModelSpeed = 0;
            configuration.R_BackModelSupportSpeed = 0;
            configuration.R_ForwardModelSupportSpeed = 0;
            configuration.R_ForceBetweenContours = true;
            configuration.R_ForceOnZChange = true;
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 1f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0f;
            configuration.SliceThickness = 0.15f;
            configuration.NozzleDiameter = 0.4f;
            configuration.EnableEdgeConnectors = 0f;
            configuration.NarrowSpaceRemovalOffset = 0.82f;
            configuration.NarrowSpaceMinimalArea = 10f;
            configuration.AvoidHoles = 10f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.RaftBaseDoubleContour = true;
            // IdleMoveSpeed rises from 7200 to 8000, about 11%, the smallest relative change among
            // the speeds raised in this method.
            configuration.IdleMoveSpeed = 8000;
            configuration.NozzleOffsetHole = 0.22f;
            configuration.StartGCode = "G76;\r\nG94;\r\n;G91;\r\nG28 X0 Y0;\r\nG1 Z20 F900;\r\n";
            configuration.EndGCode = "G76;\r\nG94;\r\nG1 X0 Y0 Z2+POSITION.Z F900;\r\nG1 X0 Y0 Z100 F900;\r\nG1 X93 Y93 Z125 F10000;\r\nM108;\r\nM109 T0 S254;\r\nM104 T1 S0;\r\nM140 S0;";
            configuration.PolygonLenght = 20f;
            configuration.PolygonPercentage = 50f;
            configuration.CheapestTravelComputationsLimit = -1;
            configuration.LashCorrectionX = 0f;
            configuration.LashCorrectionY = 0f;
            configuration.LashSwitchMargin = 0f;
            configuration.ContourEntranceAngle = -65f;
            configuration.ContourEntranceLength = 0.5f;
            configuration.ContourEntranceFeed = 0.03375f;
            configuration.ContourExitAngle = -125f;
            configuration.ContourExitLength = 0.6f;
            configuration.ContourExitFeed = 0f;
            configuration.InfillLineStart = true;
            configuration.HideSeamsInCorners = true;
            configuration.OffsetVisibleFirst = 0.2f;
            configuration.OffsetVisibleSecond = 1f;
            configuration.EnableVisibleDefInnerContour = false;
            configuration.SimplifyDistanceContour = 0.00156250f;
            configuration.SimplifyDistanceSupport = 0.0156250f;
            configuration.IsSecondContourFirst = false;
            configuration.IsSecondContourLast = true;
            configuration.CutContour = 0.2f;
            configuration.CutContourStart = 0.3f;
            configuration.CutContourSecond = 0.6f;
            configuration.CutContourSecondStart = 0.8f;
            configuration.CutInfill = 0.0f;
            configuration.CutContourSupport = 0.01f;
            configuration.CutContourSupportStart = 0f;
            configuration.SeamZigZag = 0.25f;
            configuration.SwitchExtruder = true;
            configuration.ExtruderNrModel = 0;
            configuration.ExtruderNrSupport = 1;
            configuration.ExtruderNrRaft = 2;
            configuration.OffsetDisappearPolygon = 0.05f;
            configuration.EnableMinimalPrintFeederate = true;
            // MinimalPrintFeederate stays at 300, which is still below every print speed here; the
            // lowest is RB_Speed at 600.
            configuration.MinimalPrintFeederate = 300;
            // Returns the newly built object; no reference to it is kept by the factory.
            return configuration;
        }
    }
}
