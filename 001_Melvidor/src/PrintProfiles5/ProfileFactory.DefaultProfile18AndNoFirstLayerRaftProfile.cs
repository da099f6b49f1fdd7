/*
 * Two static factory methods each create a new Configuration, set a long, fixed list of its
 * properties from literal values in one straight pass, and return it. Neither method reads
 * arguments, fields or other shared state, so every call returns a separate object that the caller
 * can change without affecting later calls. Both methods set the same properties, in the same
 * order, to the same values, with one exception: IV_InfillIncrement is 1 in CreateDefaultProfile18
 * and 0 in CreateNoFirstLayerRaftProfile. A change meant for both profiles therefore has to be
 * made in both method bodies.
 */
using Melvidor.Configuration;

namespace PrintProfiles5
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Builds a new Configuration by assigning each property from a literal and returns it.
        /// Nothing is cached, so two calls give two distinct objects with equal values. A property
        /// left out of this list keeps whatever value the Configuration constructor gave it, not
        /// zero.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultProfile18()
        {
            // The object starts with the values its parameterless constructor sets. The
            // assignments below only overwrite the properties they name.
            Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();
            // Literals with an f suffix are float, and float holds about seven significant digits.
            // A value such as 0.0062 is therefore stored as the nearest float, not exactly, which
            // matters if it is later compared for equality.
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            configuration.SimplifyPolygonModel = 0.0062f;
            configuration.SimplifyPolygonSupport = 0.0625f;
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 2.5f;
            configuration.PolygonContourSlowRatio = 0.75f;
            configuration.MinSpeedLimit = 300;
            // ShiftToGenerateTop and ShiftToGenerateBottomDef are both 0.45. ShiftToGenerateBottom
            // is 0.075, one sixth of that, and the same figure as FL_SecondLayerLower further
            // down.
            configuration.ShiftToGenerateTop = 0.45f;
            configuration.ShiftToGenerateBottom = 0.075f;
            configuration.ShiftToGenerateBottomDef = 0.45f;
            // AvoidHoles is 0 but AvoidHolesOffset is still given 0.6, the same number as
            // NozzleDiameter at the end. The offset is stored whatever the flag value is.
            configuration.AvoidHoles = 0.0f;
            configuration.AvoidHolesOffset = 0.6f;
            // Both linear-advance factors, for model and for support, are set to 0.
            configuration.LinearAdvanceKFactorModel = 0.0f;
            configuration.LinearAdvanceKFactorSupport = 0.0f;
            configuration.MinContoursSegmentLength = 0.0f;
            configuration.MinContoursSegmentFeedRatio = 1f;
            // All three axes get the same value, 100, so X, Y and Z stay equal in this profile.
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            // SupportTempExtruder is 0, unlike TempExtruder at 260 and TempBed at 80.
            configuration.TempExtruder = 260;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;
            // The two autofan points run opposite ways: the smaller time, 10, pairs with speed 40,
            // and the larger time, 60, pairs with speed 0.
            configuration.AutofanMinTime = 10f;
            // new int?(40) creates a nullable int that holds 40, so HasValue is true. Every
            // nullable fan property in this method is given a value, 0 included, and none is left
            // null. 0 and null are different states for an int?.
            configuration.AutofanMinTimeSpeed = new int?(40);
            configuration.AutofanMaxTime = 60f;
            configuration.AutofanMaxTimeSpeed = new int?(0);
            // The fixed fan mode is turned off, but AutofanFixedSpeed is still set to 50, so the
            // value is ready if the flag is turned on.
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 50f;
            configuration.FiltrationFanSpeed = 0.0f;
            // The per-region fan speeds range from 0 to 100. VDB, VT and Raft get 0; VDT gets 40;
            // VB gets 60; SG_SS gets 30; FL and BR get 100.
            configuration.VDB_FanSpeed = new int?(0);
            configuration.VDT_FanSpeed = new int?(40);
            configuration.VT_FanSpeed = new int?(0);
            configuration.VB_FanSpeed = new int?(60);
            configuration.FL_FanSpeed = new int?(100);
            configuration.SG_SS_FanSpeed = new int?(30);
            configuration.BR_FanSpeed = new int?(100);
            configuration.Raft_FanSpeed = new int?(0);
            // Three SL contours are set. The inner contour offset of 0.66 is exactly twice the
            // outer offset of 0.33, and the inner speed of 1800 is 1.5 times the outer speed of
            // 1200.
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = false;
            configuration.SL_ContourFeed = 0.0761f;
            configuration.SL_ContourSpeed = 1200;
            configuration.SL_ContourOffset = 0.33f;
            configuration.ShrinkageCompensation = 0.375f;
            configuration.SL_InnerContourFeed = 0.0733f;
            configuration.SL_InnerContourSpeed = 1800;
            configuration.SL_InnerContourOffset = 0.66f;
            // 0.375 also appears as ShrinkageCompensation, VDB_ContourOffset and VDT_InfillOffset.
            // Editing one of these does not change the others, because each is a separate literal.
            configuration.SL_OverhangingContourShift = 0.375f;
            configuration.SL_OverhangingContoursFeedRatio = 1.08f;
            // 1.32 is four times SL_ContourOffset, 0.33, and matches the max-width values of the
            // VS, VBS and VTS groups.
            configuration.SL_BottomContourShift = 1.32f;
            configuration.SL_BottomContourFeedRatio = 1.2f;
            configuration.NozzleOffsetHole = 0.4f;
            // VDB infill and VDB contour share the same feed, 0.0795, and speed, 2400. The VDB
            // infill offset is 0, while the VDB contour offset is 0.375.
            configuration.VDB_InfillFeed = 0.0795f;
            configuration.VDB_InfillSpeed = 2400;
            configuration.VDB_InfillIncrement = 0.8f;
            configuration.VDB_InfillOffset = 0.0f;
            // The infill rotation angles are 45 for VDB, VDT, VT, IV and SBT; 75 for VB and SG; 30
            // for SS; 165 for SB; 0 for RB; 90 for RG; and 10 for RS.
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0795f;
            configuration.VDB_ContourSpeed = 2400;
            configuration.VDB_ContourOffset = 0.375f;
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.0795f;
            configuration.VDT_InfillSpeed = 2400;
            configuration.VDT_InfillIncrement = 0.78f;
            configuration.VDT_InfillOffset = 0.375f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0691f;
            configuration.VT_InfillSpeed = 1500;
            configuration.VT_InfillIncrement = 0.66f;
            configuration.VT_InfillOffset = 0.1f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            // VT gets 6 in total with 3 of them as surface. VB, a few lines below, gets 4 with 1
            // as surface.
            configuration.VT_Quantity = 6;
            configuration.VT_SurfaceQuantity = 3;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1.5f;
            configuration.VB_InfillFeed = 0.083f;
            configuration.VB_InfillSpeed = 2400;
            configuration.VB_InfillIncrement = 0.78f;
            configuration.VB_InfillOffset = 0.27f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 4;
            // 1u is a uint literal, so VB_SurfaceQuantity must accept a uint. VT_SurfaceQuantity
            // is set from a plain int literal instead.
            configuration.VB_SurfaceQuantity = 1u;
            configuration.VS_Enable = true;
            // The VS, VBS and VTS groups all use widths from 0.124 to 1.32. Their feed ranges
            // differ: VS runs 0.015 to 0.1317, VBS runs 0.03 to 0.1317, and VTS runs 0.015 to
            // 0.1526.
            configuration.VS_MinSmallWidth = 0.124f;
            configuration.VS_MinSmallFeed = 0.015f;
            configuration.VS_MaxSmallWidth = 1.32f;
            configuration.VS_MaxSmallFeed = 0.1317f;
            configuration.VS_MinOneLineWidth = 0.45f;
            configuration.VS_MinSnakeLength = 0.6f;
            // The VS_Old values are set even though VS_Enable is true, so both sets are present on
            // the object.
            configuration.VS_Old_Increment = 0.6f;
            configuration.VS_Old_Offset = 0.27f;
            configuration.VS_Old_MinSegmentLength = 0.3f;
            configuration.VS_Old_Feed = 0.0599f;
            configuration.VBS_MinSmallWidth = 0.124f;
            configuration.VBS_MinSmallFeed = 0.03f;
            configuration.VBS_MaxSmallWidth = 1.32f;
            configuration.VBS_MaxSmallFeed = 0.1317f;
            configuration.VTS_MinSmallWidth = 0.124f;
            configuration.VTS_MinSmallFeed = 0.015f;
            configuration.VTS_MaxSmallWidth = 1.32f;
            configuration.VTS_MaxSmallFeed = 0.1526f;
            configuration.IV_InfillFeed = 0.083f;
            configuration.IV_InfillSpeed = 2400;
            // This is the only value that differs between the two profiles. It is 1 here and 0 in
            // CreateNoFirstLayerRaftProfile.
            configuration.IV_InfillIncrement = 1f;
            configuration.IV_InfillOffset = 0.2f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillEndAdd = 0.4f;
            // EnableFirstLayer and EnableFirstLayerNoRaft are both set to true, so the FL and FLNR
            // groups are both filled. The FLNR feeds are lower than the FL feeds (contour 0.0581
            // vs 0.0726, infill 0.0553 vs 0.0691, support 0.0394 vs 0.0656). Both groups use
            // speeds 1200 and 2100, increment 0.72 and inner contour offset 0.6.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0726f;
            configuration.FL_ContourSpeed = 1200;
            configuration.FL_InnerContourOffset = 0.6f;
            configuration.FL_InfillFeed = 0.0691f;
            configuration.FL_InfillSpeed = 2100;
            configuration.FL_InfillIncrement = 0.72f;
            configuration.FL_InfillOffset = 0.0f;
            configuration.FL_SecondLayerLower = 0.075f;
            configuration.FL_SupportFeed = 0.0656f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.2f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0581f;
            configuration.FLNR_ContourSpeed = 1200;
            configuration.FLNR_InnerContourOffset = 0.6f;
            configuration.FLNR_InfillFeed = 0.0553f;
            configuration.FLNR_InfillSpeed = 2100;
            configuration.FLNR_InfillIncrement = 0.72f;
            configuration.FLNR_InfillOffset = 0.3f;
            configuration.FLNR_SupportFeed = 0.0394f;
            // The SB infill increment of 3.5 is several times larger than the model infill
            // increments of about 0.7 to 1. SB_DefaultAngle, 35, is separate from SB_PyramidAngle,
            // 60.
            configuration.SB_Feed = 0.0517f;
            configuration.SB_Speed = 2400;
            configuration.SB_InfillIncrement = 3.5f;
            configuration.SB_InfillOffset = 0.75f;
            configuration.SB_InfillRotate = 165f;
            configuration.SB_PyramidArea = 20f;
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.9f;
            configuration.SB_HorizontalSpaceOverhang = 0.65f;
            // Both vertical spaces are int literals: 1 at the top and 0 at the bottom.
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 35f;
            configuration.SB_MinWidth = 1.2f;
            configuration.SB_MinArea = 1.5f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.59f;
            // The support-division and model-offset settings are all set to 0.
            configuration.SB_DivideSupportEveryXMillimeters = 0.0f;
            configuration.SB_DivideSupportXYIncrement = 0.0f;
            configuration.SB_DivideSupportXYWidth = 0.0f;
            configuration.SB_ModelOffsetDistance = 0.0f;
            configuration.SB_ModelOffsetMinWidth = 0.0f;
            // SG and SS share feed 0.083 and speed 2400. Their three EatSupport values (SG base,
            // SS base, SS grid) are all 0.3.
            configuration.SG_InfillFeed = 0.083f;
            configuration.SG_InfillSpeed = 2400;
            configuration.SG_InfillIncrement = 0.936f;
            configuration.SG_InfillOffset = 0.3f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.3f;
            configuration.SG_Quantity = 2;
            configuration.SS_InfillFeed = 0.083f;
            configuration.SS_InfillSpeed = 2400;
            configuration.SS_InfillIncrement = 0.73f;
            configuration.SS_InfillOffset = 0.025f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.083f;
            configuration.SS_ContourSpeed = 2400;
            configuration.SS_ContourOffset = 0.3f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 1.8f;
            configuration.SS_Flood = 1.2f;
            configuration.SS_Quantity = 3;
            configuration.SS_EatSupportBase = 0.3f;
            configuration.SS_EatSupportGrid = 0.3f;
            // Both switches are off. SBT_InfillRotate is still set to 45 below, so turning SBT on
            // would use that angle.
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            configuration.SBT_InfillRotate = 45f;
            // Bridge infill and small bridges run at 600, and bridge contours at 1200. The contour
            // feed ratio is 0.9 and the small feed ratio is 1.
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 25f;
            configuration.BR_InfillFeed = 0.0482f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 1f;
            configuration.BR_Offset = 0.3f;
            configuration.BR_Enlarge = 0.5f;
            configuration.BR_BridgeContourFeedRatio = 0.9f;
            configuration.BR_BridgeContourSpeed = 1200;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 600;
            // The raft base feed of 0.3 is several times the other feeds here, most of which are
            // under 0.1. RB_Height, 0.4, is twice RB_RaftDefaultHeight, 0.2.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 600;
            configuration.RB_Increment = 3f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0.0f;
            configuration.RB_RG_Enlarge = 9f;
            configuration.RB_Height = 0.4f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            configuration.R2_Feed = 0.09f;
            configuration.R2_Speed = 2100;
            // The raft group counts are R2 1, RG 2, RS 4 and BRM 3.
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 2400;
            configuration.RG_Increment = 1.5f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 2;
            configuration.RS_Feed = 0.045f;
            configuration.RS_Speed = 2400;
            configuration.RS_Increment = 0.57f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 4;
            configuration.BRM_Feed = 0.05f;
            configuration.BRM_Speed = 2100;
            configuration.BRM_Increment = 0.6f;
            configuration.BRM_Offset = 0.25f;
            configuration.BRM_Quantity = 3;
            // R_Forward, 1.68, exceeds R_Back, 1.5, by 0.18, and both run at speed 2200.
            // R_ForwardWasteTower repeats 1.68, so a change to R_Forward does not carry over to
            // it.
            configuration.R_IdleMoveSpeed = 7200;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            configuration.R_Back = 1.5f;
            configuration.R_BackSpeed = 2200;
            configuration.R_Forward = 1.68f;
            configuration.R_ForwardSpeed = 2200;
            // All support retraction amounts and speeds are 0, including the speeds.
            configuration.R_BackSupport = 0.0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0.0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 1.68f;
            configuration.R_ForwardSupportWasteTower = 0.0f;
            configuration.R_LongJump = 0.0f;
            configuration.R_LongJumpAdd = 0.0f;
            configuration.R_ForwardIdle = 0.0f;
            // R_LiftZMinLength and R_MinLength are both 2. R_LiftZHeight, 0.3, equals
            // SliceThickness.
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 2f;
            configuration.R_LiftZHeight = 0.3f;
            configuration.R_JumpLiftZ = 1f;
            configuration.SeamZigZag = 0.25f;
            // Entrance and exit lengths are both 0.4, and their feeds are both 0.
            configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0.0f;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0.0f;
            // Each cut-contour pair uses the same number for the value and its Start: 0.32 for the
            // main contour, 0.24 for the second contour and 0.24 for support.
            configuration.CutContour = 0.32f;
            configuration.CutContourStart = 0.32f;
            configuration.CutContourSecond = 0.24f;
            configuration.CutContourSecondStart = 0.24f;
            configuration.CutContourSupport = 0.24f;
            configuration.CutContourSupportStart = 0.24f;
            configuration.SeamAvoidOverhangsShift = 0.085f;
            configuration.CutInfillPushContoursEnabled = false;
            // All five extruder-number properties are 0, so model, support and each raft part name
            // the same extruder index. The change retraction and purge amounts are 0, while their
            // speeds are set to 480.
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftLastGrid = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_RetractionBeforeChangeToModel = 0.0f;
            configuration.ES_RetractionBeforeChangeToModelSpeed = 480;
            configuration.ES_PurgeAfterChangeToModel = 0.0f;
            configuration.ES_PurgeAfterChangeToModelSpeed = 480;
            configuration.ES_RetractionBeforeChangeToSupport = 0.0f;
            configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;
            configuration.ES_PurgeAfterChangeToSupport = 0.0f;
            configuration.ES_PurgeAfterChangeToSupportSpeed = 480;
            configuration.ES_SleepTimeBeforeBrushing = 0;
            configuration.ES_BrushingTimes = 0;
            configuration.ES_CoolingTower = false;
            // Taking the size as the full width, a 40 by 16 tower centred at (120, 278) would span
            // X 100 to 140 and Y 270 to 286.
            configuration.ES_WasteTowerSizeX = 40f;
            configuration.ES_WasteTowerSizeY = 16f;
            configuration.ES_WasteTowerCenterX = 120f;
            configuration.ES_WasteTowerCenterY = 278f;
            configuration.ES_WasteTowerOffset = 0.72f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            configuration.ES_WasteTowerFeedModel = 0.0761f;
            configuration.ES_WasteTowerFeedSupport = 0.0761f;
            // 0.0 has no f suffix, so it is a double literal and the property has to be double or
            // double?. No other literal in this method is a double.
            configuration.ES_SupportOffsetZ = 0.0;
            // SliceThickness, 0.3, is half of NozzleDiameter, 0.6.
            configuration.SliceThickness = 0.3f;
            configuration.NozzleDiameter = 0.6f;
            // The caller receives the only reference to this new object.
            return configuration;
        }

        /// <summary>
        /// Builds a new Configuration exactly as CreateDefaultProfile18 does, except that
        /// IV_InfillIncrement is 0 instead of 1. It still sets EnableFirstLayer,
        /// EnableFirstLayerNoRaft and EnableRaft to true. Every other assignment repeats the other
        /// method's value, so the two lists have to be kept in step by hand.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateNoFirstLayerRaftProfile()
        {
            // A new object is created on every call, so changes a caller makes to it never reach
            // the other profile or later calls.
            Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            configuration.SimplifyPolygonModel = 0.0062f;
            configuration.SimplifyPolygonSupport = 0.0625f;
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 2.5f;
            configuration.PolygonContourSlowRatio = 0.75f;
            configuration.MinSpeedLimit = 300;
            configuration.ShiftToGenerateTop = 0.45f;
            configuration.ShiftToGenerateBottom = 0.075f;
            configuration.ShiftToGenerateBottomDef = 0.45f;
            configuration.AvoidHoles = 0.0f;
            configuration.AvoidHolesOffset = 0.6f;
            configuration.LinearAdvanceKFactorModel = 0.0f;
            configuration.LinearAdvanceKFactorSupport = 0.0f;
            configuration.MinContoursSegmentLength = 0.0f;
            configuration.MinContoursSegmentFeedRatio = 1f;
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            configuration.TempExtruder = 260;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMinTimeSpeed = new int?(40);
            configuration.AutofanMaxTime = 60f;
            configuration.AutofanMaxTimeSpeed = new int?(0);
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 50f;
            configuration.FiltrationFanSpeed = 0.0f;
            configuration.VDB_FanSpeed = new int?(0);
            configuration.VDT_FanSpeed = new int?(40);
            configuration.VT_FanSpeed = new int?(0);
            configuration.VB_FanSpeed = new int?(60);
            configuration.FL_FanSpeed = new int?(100);
            // The fan speeds below match the other profile value for value.
            configuration.SG_SS_FanSpeed = new int?(30);
            configuration.BR_FanSpeed = new int?(100);
            configuration.Raft_FanSpeed = new int?(0);
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = false;
            configuration.SL_ContourFeed = 0.0761f;
            configuration.SL_ContourSpeed = 1200;
            configuration.SL_ContourOffset = 0.33f;
            configuration.ShrinkageCompensation = 0.375f;
            configuration.SL_InnerContourFeed = 0.0733f;
            configuration.SL_InnerContourSpeed = 1800;
            configuration.SL_InnerContourOffset = 0.66f;
            configuration.SL_OverhangingContourShift = 0.375f;
            configuration.SL_OverhangingContoursFeedRatio = 1.08f;
            configuration.SL_BottomContourShift = 1.32f;
            configuration.SL_BottomContourFeedRatio = 1.2f;
            configuration.NozzleOffsetHole = 0.4f;
            configuration.VDB_InfillFeed = 0.0795f;
            configuration.VDB_InfillSpeed = 2400;
            configuration.VDB_InfillIncrement = 0.8f;
            configuration.VDB_InfillOffset = 0.0f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0795f;
            configuration.VDB_ContourSpeed = 2400;
            configuration.VDB_ContourOffset = 0.375f;
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.0795f;
            configuration.VDT_InfillSpeed = 2400;
            configuration.VDT_InfillIncrement = 0.78f;
            configuration.VDT_InfillOffset = 0.375f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0691f;
            configuration.VT_InfillSpeed = 1500;
            configuration.VT_InfillIncrement = 0.66f;
            configuration.VT_InfillOffset = 0.1f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 6;
            configuration.VT_SurfaceQuantity = 3;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1.5f;
            configuration.VB_InfillFeed = 0.083f;
            configuration.VB_InfillSpeed = 2400;
            configuration.VB_InfillIncrement = 0.78f;
            configuration.VB_InfillOffset = 0.27f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 4;
            // The uint literal matches the other profile, so the property type constraint is the
            // same here.
            configuration.VB_SurfaceQuantity = 1u;
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.124f;
            configuration.VS_MinSmallFeed = 0.015f;
            configuration.VS_MaxSmallWidth = 1.32f;
            configuration.VS_MaxSmallFeed = 0.1317f;
            configuration.VS_MinOneLineWidth = 0.45f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_Old_Increment = 0.6f;
            configuration.VS_Old_Offset = 0.27f;
            configuration.VS_Old_MinSegmentLength = 0.3f;
            configuration.VS_Old_Feed = 0.0599f;
            configuration.VBS_MinSmallWidth = 0.124f;
            configuration.VBS_MinSmallFeed = 0.03f;
            configuration.VBS_MaxSmallWidth = 1.32f;
            configuration.VBS_MaxSmallFeed = 0.1317f;
            configuration.VTS_MinSmallWidth = 0.124f;
            configuration.VTS_MinSmallFeed = 0.015f;
            configuration.VTS_MaxSmallWidth = 1.32f;
            configuration.VTS_MaxSmallFeed = 0.1526f;
            configuration.IV_InfillFeed = 0.083f;
            configuration.IV_InfillSpeed = 2400;
            // This 0 is the only difference from CreateDefaultProfile18, which uses 1. The other
            // IV values that follow are the same in both profiles.
            configuration.IV_InfillIncrement = 0.0f;
            configuration.IV_InfillOffset = 0.2f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillEndAdd = 0.4f;
            // EnableFirstLayer stays true here, and the FL values match the other profile.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0726f;
            configuration.FL_ContourSpeed = 1200;
            configuration.FL_InnerContourOffset = 0.6f;
            configuration.FL_InfillFeed = 0.0691f;
            configuration.FL_InfillSpeed = 2100;
            configuration.FL_InfillIncrement = 0.72f;
            configuration.FL_InfillOffset = 0.0f;
            configuration.FL_SecondLayerLower = 0.075f;
            configuration.FL_SupportFeed = 0.0656f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.2f;
            // EnableFirstLayerNoRaft is true here too, and the FLNR feeds below keep the same
            // lower values as in the other profile.
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0581f;
            configuration.FLNR_ContourSpeed = 1200;
            configuration.FLNR_InnerContourOffset = 0.6f;
            configuration.FLNR_InfillFeed = 0.0553f;
            configuration.FLNR_InfillSpeed = 2100;
            configuration.FLNR_InfillIncrement = 0.72f;
            configuration.FLNR_InfillOffset = 0.3f;
            configuration.FLNR_SupportFeed = 0.0394f;
            configuration.SB_Feed = 0.0517f;
            configuration.SB_Speed = 2400;
            configuration.SB_InfillIncrement = 3.5f;
            configuration.SB_InfillOffset = 0.75f;
            configuration.SB_InfillRotate = 165f;
            configuration.SB_PyramidArea = 20f;
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.9f;
            configuration.SB_HorizontalSpaceOverhang = 0.65f;
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 35f;
            configuration.SB_MinWidth = 1.2f;
            configuration.SB_MinArea = 1.5f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.59f;
            configuration.SB_DivideSupportEveryXMillimeters = 0.0f;
            configuration.SB_DivideSupportXYIncrement = 0.0f;
            configuration.SB_DivideSupportXYWidth = 0.0f;
            configuration.SB_ModelOffsetDistance = 0.0f;
            configuration.SB_ModelOffsetMinWidth = 0.0f;
            configuration.SG_InfillFeed = 0.083f;
            configuration.SG_InfillSpeed = 2400;
            configuration.SG_InfillIncrement = 0.936f;
            configuration.SG_InfillOffset = 0.3f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.3f;
            configuration.SG_Quantity = 2;
            configuration.SS_InfillFeed = 0.083f;
            configuration.SS_InfillSpeed = 2400;
            configuration.SS_InfillIncrement = 0.73f;
            configuration.SS_InfillOffset = 0.025f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.083f;
            configuration.SS_ContourSpeed = 2400;
            configuration.SS_ContourOffset = 0.3f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 1.8f;
            configuration.SS_Flood = 1.2f;
            configuration.SS_Quantity = 3;
            configuration.SS_EatSupportBase = 0.3f;
            configuration.SS_EatSupportGrid = 0.3f;
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            configuration.SBT_InfillRotate = 45f;
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 25f;
            configuration.BR_InfillFeed = 0.0482f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 1f;
            configuration.BR_Offset = 0.3f;
            configuration.BR_Enlarge = 0.5f;
            configuration.BR_BridgeContourFeedRatio = 0.9f;
            configuration.BR_BridgeContourSpeed = 1200;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 600;
            // EnableRaft is true and RaftBaseDoubleContour is set, with the same raft base, grid,
            // surface and BRM values as the other profile.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 600;
            configuration.RB_Increment = 3f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0.0f;
            configuration.RB_RG_Enlarge = 9f;
            configuration.RB_Height = 0.4f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            configuration.R2_Feed = 0.09f;
            configuration.R2_Speed = 2100;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 2400;
            configuration.RG_Increment = 1.5f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 2;
            configuration.RS_Feed = 0.045f;
            configuration.RS_Speed = 2400;
            configuration.RS_Increment = 0.57f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 4;
            configuration.BRM_Feed = 0.05f;
            configuration.BRM_Speed = 2100;
            configuration.BRM_Increment = 0.6f;
            configuration.BRM_Offset = 0.25f;
            configuration.BRM_Quantity = 3;
            configuration.R_IdleMoveSpeed = 7200;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            // The retraction numbers are identical to the other profile, including the 0.18 gap
            // between R_Forward and R_Back.
            configuration.R_Back = 1.5f;
            configuration.R_BackSpeed = 2200;
            configuration.R_Forward = 1.68f;
            configuration.R_ForwardSpeed = 2200;
            configuration.R_BackSupport = 0.0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0.0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 1.68f;
            configuration.R_ForwardSupportWasteTower = 0.0f;
            configuration.R_LongJump = 0.0f;
            configuration.R_LongJumpAdd = 0.0f;
            configuration.R_ForwardIdle = 0.0f;
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 2f;
            configuration.R_LiftZHeight = 0.3f;
            configuration.R_JumpLiftZ = 1f;
            configuration.SeamZigZag = 0.25f;
            configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0.0f;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0.0f;
            configuration.CutContour = 0.32f;
            configuration.CutContourStart = 0.32f;
            configuration.CutContourSecond = 0.24f;
            configuration.CutContourSecondStart = 0.24f;
            configuration.CutContourSupport = 0.24f;
            configuration.CutContourSupportStart = 0.24f;
            configuration.SeamAvoidOverhangsShift = 0.085f;
            configuration.CutInfillPushContoursEnabled = false;
            // Every extruder index is again 0.
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftLastGrid = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_RetractionBeforeChangeToModel = 0.0f;
            configuration.ES_RetractionBeforeChangeToModelSpeed = 480;
            configuration.ES_PurgeAfterChangeToModel = 0.0f;
            configuration.ES_PurgeAfterChangeToModelSpeed = 480;
            configuration.ES_RetractionBeforeChangeToSupport = 0.0f;
            configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;
            configuration.ES_PurgeAfterChangeToSupport = 0.0f;
            configuration.ES_PurgeAfterChangeToSupportSpeed = 480;
            configuration.ES_SleepTimeBeforeBrushing = 0;
            configuration.ES_BrushingTimes = 0;
            configuration.ES_CoolingTower = false;
            configuration.ES_WasteTowerSizeX = 40f;
            configuration.ES_WasteTowerSizeY = 16f;
            configuration.ES_WasteTowerCenterX = 120f;
            configuration.ES_WasteTowerCenterY = 278f;
            configuration.ES_WasteTowerOffset = 0.72f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            configuration.ES_WasteTowerFeedModel = 0.0761f;
            configuration.ES_WasteTowerFeedSupport = 0.0761f;
            // This is the same double literal as in the other profile and requires the same
            // double-typed property.
            configuration.ES_SupportOffsetZ = 0.0;
            configuration.SliceThickness = 0.3f;
            configuration.NozzleDiameter = 0.6f;
            // Returns the newly built object. No reference to it is kept here.
            return configuration;
        }
    }
}
