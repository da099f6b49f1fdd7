/*
 * Builds two fixed print profiles as new Configuration objects for callers of the partial
 * ProfileFactory class. Each static method constructs an instance, assigns each listed setting
 * from a literal, and returns it. Nothing is shared between calls, so a caller can change the
 * object it gets without affecting any other result. The two methods set the same properties in
 * the same order with the same values, except IV_InfillIncrement, which is 1 in
 * CreateStandardProfile and 0 in CreateAlternateProfile40. No setting is computed from another, so
 * values that match here stay matched only if they are edited together by hand.
 */
using Melvidor.Configuration;

namespace PrintProfiles6;

public partial class ProfileFactory
{
    /// <summary>
    /// Takes no input and reads no other member, so every call yields an object with identical
    /// settings. Any Configuration property not assigned below keeps whatever value the
    /// Configuration constructor gives it.
    /// </summary>
    public static Configuration CreateStandardProfile()
    {
        // Created fresh on each call and held only in this local, so once it is returned the
        // caller has the only reference to it.
        Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();
        configuration.InfillMinimalSegmentLength = 0.05f;
        configuration.InfillMinimalSnakeLength = 0.2f;
        // SimplifyPolygonSupport on the next line is exactly ten times this value (0.009375 × 10 =
        // 0.09375). The two are separate literals, so changing one does not scale the other.
        configuration.SimplifyPolygonModel = 0.009375f;
        configuration.SimplifyPolygonSupport = 0.09375f;
        configuration.LayerMinTimeInfillSlow = 10;
        configuration.PolygonMinTimeContourSlow = 3f;
        configuration.PolygonContourSlowRatio = 0.8f;
        configuration.MinSpeedLimit = 1200;
        // ShiftToGenerateTop (0.3) equals ShiftToGenerateBottomDef, while ShiftToGenerateBottom
        // holds the smaller 0.08. These are three independent literals.
        configuration.ShiftToGenerateTop = 0.3f;
        configuration.ShiftToGenerateBottom = 0.08f;
        configuration.ShiftToGenerateBottomDef = 0.3f;
        // AvoidHoles is 0, but AvoidHolesOffset is still given 0.4 on the next line, so the offset
        // already has a value if AvoidHoles is ever raised.
        configuration.AvoidHoles = 0f;
        configuration.AvoidHolesOffset = 0.4f;
        // Both linear-advance K factors, for model and for support, are set to 0 rather than left
        // to the constructor default.
        configuration.LinearAdvanceKFactorModel = 0f;
        configuration.LinearAdvanceKFactorSupport = 0f;
        configuration.MinContoursSegmentLength = 0.4f;
        configuration.MinContoursSegmentFeedRatio = 1.23f;
        // All three axes get the same value, 100, so X, Y and Z are treated alike; keep them equal
        // when editing unless a per-axis difference is intended.
        configuration.ModelAutoScaleFactorX = 100f;
        configuration.ModelAutoScaleFactorY = 100f;
        configuration.ModelAutoScaleFactorZ = 100f;
        // SupportTempExtruder is 0 while TempExtruder is 260, so the two temperature settings hold
        // different values rather than one copied from the other.
        configuration.TempExtruder = 260;
        configuration.SupportTempExtruder = 0;
        configuration.TempBed = 80;
        // Two time/speed pairs are set: time 10 with speed 100, and time 60 with speed 0. The
        // larger time bound carries the lower speed value. A fixed fan speed of 100 is also
        // enabled below.
        configuration.AutofanMinTime = 10f;
        configuration.AutofanMinTimeSpeed = 100;
        configuration.AutofanMaxTime = 60f;
        configuration.AutofanMaxTimeSpeed = 0;
        configuration.AutofanFixedEnabled = true;
        configuration.AutofanFixedSpeed = 100f;
        configuration.FiltrationFanSpeed = 0f;
        // Per-feature fan speeds: VDB and Raft get 0, VT gets 30, and VDT, VB, FL, SG_SS and BR
        // get 100. Each is its own literal, independent of AutofanFixedSpeed.
        configuration.VDB_FanSpeed = 0;
        configuration.VDT_FanSpeed = 100;
        configuration.VT_FanSpeed = 30;
        configuration.VB_FanSpeed = 100;
        configuration.FL_FanSpeed = 100;
        configuration.SG_SS_FanSpeed = 100;
        configuration.BR_FanSpeed = 100;
        configuration.Raft_FanSpeed = 0;
        // Three perimeter contours are printed starting from the outside. The outer contour offset
        // (0.22) equals ShrinkageCompensation, and the inner contour offset (0.44) is twice it,
        // but each is typed in separately.
        configuration.SL_ContourQuantity = 3;
        configuration.SL_PrintContoursFromOutside = true;
        configuration.SL_ContourFeed = 0.0179f;
        configuration.SL_ContourSpeed = 1500;
        configuration.SL_ContourOffset = 0.22f;
        configuration.ShrinkageCompensation = 0.22f;
        // Inner contours use the same feed as the outer one (0.0179) but a higher speed, 1800
        // against 1500. ES_WasteTowerFeedModel and ES_WasteTowerFeedSupport further down also
        // repeat 0.0179.
        configuration.SL_InnerContourFeed = 0.0179f;
        configuration.SL_InnerContourSpeed = 1800;
        configuration.SL_InnerContourOffset = 0.44f;
        // Overhanging and bottom contours are each given a shift and a feed ratio. The overhang
        // ratio is 1.4 and the bottom ratio 0.91, so as multipliers one scales up and the other
        // scales down.
        configuration.SL_OverhangingContourShift = 0.15f;
        configuration.SL_OverhangingContoursFeedRatio = 1.4f;
        configuration.SL_BottomContourShift = 0.37f;
        configuration.SL_BottomContourFeedRatio = 0.91f;
        configuration.NozzleOffsetHole = 0.26f;
        // VDB infill and VDB contour share feed 0.029 and offset 0.25 but differ in speed, 4800
        // against 3600. VDB_PrintContour is true, so both sets are populated.
        configuration.VDB_InfillFeed = 0.029f;
        configuration.VDB_InfillSpeed = 4800;
        configuration.VDB_InfillIncrement = 0.59f;
        configuration.VDB_InfillOffset = 0.25f;
        configuration.VDB_InfillRotate = 45f;
        configuration.VDB_InfillConnectors = true;
        configuration.VDB_PrintContour = true;
        configuration.VDB_ContourFeed = 0.029f;
        configuration.VDB_ContourSpeed = 3600;
        configuration.VDB_ContourOffset = 0.25f;
        configuration.VDB_Enlarge = 2f;
        // VDT settings differ from VDB only in feed (0.0324), increment (0.8) and offset (0.15).
        // Rotation 45 and connectors stay the same.
        configuration.VDT_InfillFeed = 0.0324f;
        configuration.VDT_InfillSpeed = 4800;
        configuration.VDT_InfillIncrement = 0.8f;
        configuration.VDT_InfillOffset = 0.15f;
        configuration.VDT_InfillRotate = 45f;
        configuration.VDT_InfillConnectors = true;
        configuration.VT_InfillFeed = 0.0162f;
        configuration.VT_InfillSpeed = 3600;
        configuration.VT_InfillIncrement = 0.4f;
        configuration.VT_InfillOffset = 0.09f;
        configuration.VT_InfillRotate = 45f;
        configuration.VT_InfillConnectors = true;
        configuration.VT_Enlarge = 2f;
        // VT uses quantity 4 with surface quantity 2, and VB further down uses 3 with 1. Each
        // surface count here is smaller than its matching quantity.
        configuration.VT_Quantity = 4;
        configuration.VT_SurfaceQuantity = 2;
        configuration.VT_InfillSmallMinWidth = 0.099f;
        configuration.VT_InfillSmallMinLength = 1f;
        configuration.VB_InfillFeed = 0.0161f;
        configuration.VB_InfillSpeed = 2400;
        configuration.VB_InfillIncrement = 0.56f;
        configuration.VB_InfillOffset = 0f;
        configuration.VB_InfillRotate = 75f;
        configuration.VB_InfillConnectors = true;
        configuration.VB_Enlarge = 2f;
        configuration.VB_Quantity = 3;
        // The u suffix makes this literal an unsigned int, unlike the plain 2 given to
        // VT_SurfaceQuantity. The numeric value is 1 either way.
        configuration.VB_SurfaceQuantity = 1u;
        // With VS_Enable true, the small-feature width range runs from 0.099 to 0.88, and the feed
        // range runs from 0.003 to 0.0457. The VS_Old_* group after it is filled in as well.
        configuration.VS_Enable = true;
        configuration.VS_MinSmallWidth = 0.099f;
        configuration.VS_MinSmallFeed = 0.003f;
        configuration.VS_MaxSmallWidth = 0.88f;
        configuration.VS_MaxSmallFeed = 0.0457f;
        configuration.VS_MinOneLineWidth = 0.3f;
        configuration.VS_MinSnakeLength = 0.6f;
        configuration.VS_Old_Increment = 0.4f;
        configuration.VS_Old_Offset = 0.18f;
        configuration.VS_Old_MinSegmentLength = 0.2f;
        configuration.VS_Old_Feed = 0.0208f;
        configuration.VBS_MinSmallWidth = 0.099f;
        configuration.VBS_MinSmallFeed = 0.06f;
        configuration.VBS_MaxSmallWidth = 0.88f;
        configuration.VBS_MaxSmallFeed = 0.0324f;
        // The VTS width range (0.099 to 0.88) repeats the VS one, and the minimum feed 0.003
        // matches too. Only the maximum feed differs: 0.0473 against 0.0457.
        configuration.VTS_MinSmallWidth = 0.099f;
        configuration.VTS_MinSmallFeed = 0.003f;
        configuration.VTS_MaxSmallWidth = 0.88f;
        configuration.VTS_MaxSmallFeed = 0.0473f;
        configuration.IV_InfillFeed = 0.0257f;
        configuration.IV_InfillSpeed = 5400;
        // This is the one value that differs between the two methods: 1 here, 0 in
        // CreateAlternateProfile40. Every other IV_ setting matches, including feed 0.0257, speed
        // 5400 and offset 0.22.
        configuration.IV_InfillIncrement = 1f;
        configuration.IV_InfillOffset = 0.22f;
        configuration.IV_InfillRotate = 45f;
        configuration.IV_InfillConnectors = true;
        configuration.IV_InfillStartAdd = 0f;
        configuration.IV_InfillEndAdd = 0f;
        // Two parallel first-layer sets are enabled, FL_ and FLNR_. They share speeds (2100
        // contour, 2400 infill), inner offset 0.44 and increment 0.48. They differ in feed, 0.0161
        // against 0.0129, and infill offset, 0 against 0.2.
        configuration.EnableFirstLayer = true;
        configuration.FL_ContourFeed = 0.0161f;
        configuration.FL_ContourSpeed = 2100;
        configuration.FL_InnerContourOffset = 0.44f;
        configuration.FL_InfillFeed = 0.0161f;
        configuration.FL_InfillSpeed = 2400;
        configuration.FL_InfillIncrement = 0.48f;
        configuration.FL_InfillOffset = 0f;
        // FL_SecondLayerLower, FL_InfillIncrementSupportRatio and FL_ModelSpace have no FLNR_
        // counterpart in this list, so only the FL_ set carries them.
        configuration.FL_SecondLayerLower = 0.025f;
        configuration.FL_SupportFeed = 0.0207f;
        configuration.FL_InfillIncrementSupportRatio = 1.75f;
        configuration.FL_ModelSpace = 0.1f;
        configuration.EnableFirstLayerNoRaft = true;
        configuration.FLNR_ContourFeed = 0.0129f;
        configuration.FLNR_ContourSpeed = 2100;
        configuration.FLNR_InnerContourOffset = 0.44f;
        configuration.FLNR_InfillFeed = 0.0129f;
        configuration.FLNR_InfillSpeed = 2400;
        configuration.FLNR_InfillIncrement = 0.48f;
        configuration.FLNR_InfillOffset = 0.2f;
        configuration.FLNR_SupportFeed = 0.0124f;
        // SB_ settings use the widest infill increment in the profile, 3.5. The rotation of 165
        // and pyramid angle of 60 are plain literals.
        configuration.SB_Feed = 0.0137f;
        configuration.SB_Speed = 6000;
        configuration.SB_InfillIncrement = 3.5f;
        configuration.SB_InfillOffset = 0.5f;
        configuration.SB_InfillRotate = 165f;
        configuration.SB_PyramidArea = 20f;
        configuration.SB_PyramidAngle = 60f;
        configuration.SB_HorizontalSpace = 0.6f;
        configuration.SB_HorizontalSpaceOverhang = 0.45f;
        // SB_VerticalSpaceTop and SB_VerticalSpaceBottom are assigned integer literals (1 and 0),
        // unlike the float horizontal spacings above them.
        configuration.SB_VerticalSpaceTop = 1;
        configuration.SB_VerticalSpaceBottom = 0;
        configuration.SB_DefaultAngle = 30f;
        configuration.SB_MinWidth = 0.8f;
        configuration.SB_MinArea = 1f;
        configuration.SB_MaxUnsupportedOverhangShift = 0.51f;
        // SG_EatSupportBase (0.2) here matches SS_EatSupportBase and SS_EatSupportGrid below.
        // SG_Quantity is 1 while SS_Quantity is 3.
        configuration.SG_InfillFeed = 0.035f;
        configuration.SG_InfillSpeed = 6000;
        configuration.SG_InfillIncrement = 1.2f;
        configuration.SG_InfillOffset = 0.2f;
        configuration.SG_InfillRotate = 75f;
        configuration.SG_EatSupportBase = 0.2f;
        configuration.SG_Quantity = 1;
        // SS infill, SS contour and SS_SmallMaxFeed all hold 0.0203, so changing the SS feed means
        // updating three assignments to keep them equal.
        configuration.SS_InfillFeed = 0.0203f;
        configuration.SS_InfillSpeed = 3600;
        configuration.SS_InfillIncrement = 0.5f;
        configuration.SS_InfillOffset = 0f;
        configuration.SS_InfillRotate = 30f;
        configuration.SS_PrintContour = true;
        configuration.SS_ContourFeed = 0.0203f;
        configuration.SS_ContourSpeed = 3600;
        configuration.SS_ContourOffset = 0.2f;
        configuration.SS_ContourQuantity = 1;
        configuration.SS_Enlarge = 2f;
        configuration.SS_Flood = 0.8f;
        configuration.SS_Quantity = 3;
        configuration.SS_SmallMinFeed = 0.01f;
        configuration.SS_SmallMaxFeed = 0.0203f;
        // The SS small-feature width range runs from 0.149 to 0.5, and its feed range from 0.01 to
        // 0.0203.
        configuration.SS_SmallMinWidth = 0.149f;
        configuration.SS_SmallMaxWidth = 0.5f;
        configuration.SS_EatSupportBase = 0.2f;
        configuration.SS_EatSupportGrid = 0.2f;
        // The anti-warping ring and SBT are both switched off here. Their dependent settings are
        // not assigned, so they keep constructor defaults.
        configuration.SS_AntiWarpingRing_Enable = false;
        configuration.SBT_Enabled = false;
        // Bridges are enabled with the lowest speed in the profile, 900, up to length 31. The
        // contour and small-element feed ratios are 1.74 and 1.
        configuration.EnableBridge = true;
        configuration.BR_MaxLength = 31f;
        configuration.BR_InfillFeed = 0.0349f;
        configuration.BR_InfillSpeed = 900;
        configuration.BR_InfillIncrement = 0.35f;
        configuration.BR_Offset = 0.43f;
        configuration.BR_Enlarge = 0.5f;
        configuration.BR_BridgeContourFeedRatio = 1.74f;
        configuration.BR_BridgeContourSpeed = 1500;
        configuration.BR_BridgeSmallFeedRatio = 1f;
        configuration.BR_BridgeSmallSpeed = 3600;
        // Raft is enabled with a doubled base contour. RB_Height 0.27 and RB_RaftDefaultHeight 0.2
        // are separate values, both set here.
        configuration.EnableRaft = true;
        configuration.RaftBaseDoubleContour = true;
        configuration.RB_Feed = 0.3f;
        configuration.RB_Speed = 1200;
        configuration.RB_Increment = 4f;
        configuration.RB_Offsets = 1.3f;
        configuration.RB_InfillRotate = 0f;
        configuration.RB_RG_Enlarge = 5f;
        configuration.RB_Height = 0.27f;
        configuration.RB_CleaningLineLength = 60f;
        configuration.RB_RaftDefaultHeight = 0.2f;
        // R2, RG and RS layers are set next, with quantities 1, 1 and 2. RG rotation 90 and RS
        // rotation 10 differ from RB's 0.
        configuration.R2_Feed = 0.07f;
        configuration.R2_Speed = 6000;
        configuration.R2_Quantity = 1;
        configuration.RG_Feed = 0.05f;
        configuration.RG_Speed = 5400;
        configuration.RG_Increment = 1f;
        configuration.RG_InfillRotate = 90f;
        configuration.RG_Quantity = 1;
        configuration.RS_Feed = 0.034f;
        configuration.RS_Speed = 6000;
        configuration.RS_Increment = 0.4f;
        configuration.RS_InfillRotate = 10f;
        configuration.RS_Enlarge = 5f;
        configuration.RS_Quantity = 2;
        // BRM uses increment 0.4 and quantity 2. Its offset of 0.25 matches VDB_InfillOffset but
        // is typed separately.
        configuration.BRM_Feed = 0.05f;
        configuration.BRM_Speed = 4800;
        configuration.BRM_Increment = 0.4f;
        configuration.BRM_Offset = 0.25f;
        configuration.BRM_Quantity = 2;
        // Retraction back and forward are symmetric at 1 and speed 4800. Every support-specific
        // retraction value, including both speeds, is 0.
        configuration.R_IdleMoveSpeed = 12000;
        configuration.R_MinLength = 2f;
        configuration.R_ForceRetractionOnLayerChange = true;
        configuration.R_Back = 1f;
        configuration.R_BackSpeed = 4800;
        configuration.R_Forward = 1f;
        configuration.R_ForwardSpeed = 4800;
        configuration.R_BackSupport = 0f;
        configuration.R_BackSupportSpeed = 0;
        configuration.R_ForwardSupport = 0f;
        configuration.R_ForwardSupportSpeed = 0;
        configuration.R_ForwardWasteTower = 1f;
        configuration.R_ForwardSupportWasteTower = 0f;
        configuration.R_LongJump = 0f;
        configuration.R_LongJumpAdd = 0f;
        configuration.R_ForwardIdle = 0f;
        // Z lift is enabled with height 0.2 and minimum length 5, while R_JumpLiftZ stays 0.
        configuration.R_LiftZEnable = true;
        configuration.R_LiftZMinLength = 5f;
        configuration.R_LiftZHeight = 0.2f;
        configuration.R_JumpLiftZ = 0f;
        // The second-contour cut values (0.08) are half of the main ones (0.16), and the support
        // pair repeats the main pair. Each start value equals its own cut value.
        configuration.SeamZigZag = 0.25f;
        configuration.ContourEntranceLength = 0.4f;
        configuration.ContourEntranceFeed = 0f;
        configuration.ContourExitLength = 0.4f;
        configuration.ContourExitFeed = 0f;
        configuration.CutContour = 0.16f;
        configuration.CutContourStart = 0.16f;
        configuration.CutContourSecond = 0.08f;
        configuration.CutContourSecondStart = 0.08f;
        configuration.CutContourSupport = 0.16f;
        configuration.CutContourSupportStart = 0.16f;
        configuration.SeamAvoidOverhangsShift = 0.085f;
        configuration.CutInfillPushContoursEnabled = false;
        // All five extruder-number settings hold 0, so model, support and each raft part get the
        // same extruder number, and the cooling tower is off.
        configuration.ES_ExtruderNrModel = 0;
        configuration.ES_ExtruderNrSupport = 0;
        configuration.ES_ExtruderNrRaftLastGrid = 0;
        configuration.ES_ExtruderNrRaftSurface = 0;
        configuration.ES_ExtruderNrRaft = 0;
        configuration.ES_CoolingTower = false;
        // Waste-tower size (40 by 16), center (175, 187), offset, speeds and feeds are filled in
        // regardless of the extruder numbers above.
        configuration.ES_WasteTowerSizeX = 40f;
        configuration.ES_WasteTowerSizeY = 16f;
        configuration.ES_WasteTowerCenterX = 175f;
        configuration.ES_WasteTowerCenterY = 187f;
        configuration.ES_WasteTowerOffset = 0.44f;
        configuration.ES_WasteTowerSpeedModel = 2000;
        configuration.ES_WasteTowerSpeedSupport = 2000;
        configuration.ES_WasteTowerFeedModel = 0.0179f;
        configuration.ES_WasteTowerFeedSupport = 0.0179f;
        // SliceThickness 0.1 and NozzleDiameter 0.4 are the last assignments made before the
        // object is returned.
        configuration.SliceThickness = 0.1f;
        configuration.NozzleDiameter = 0.4f;
        // Hands back the same object created at the start, with every assignment above applied.
        return configuration;
    }

    /// <summary>
    /// Returns a new Configuration on each call, built from the same literals as
    /// CreateStandardProfile except IV_InfillIncrement. A change to any shared setting must be made
    /// in both methods to keep them aligned.
    /// </summary>
    public static Configuration CreateAlternateProfile40()
    {
        // This is a separate instance from any produced by CreateStandardProfile, so changing one
        // returned profile never affects the other.
        Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();
        configuration.InfillMinimalSegmentLength = 0.05f;
        configuration.InfillMinimalSnakeLength = 0.2f;
        configuration.SimplifyPolygonModel = 0.009375f;
        configuration.SimplifyPolygonSupport = 0.09375f;
        configuration.LayerMinTimeInfillSlow = 10;
        configuration.PolygonMinTimeContourSlow = 3f;
        configuration.PolygonContourSlowRatio = 0.8f;
        configuration.MinSpeedLimit = 1200;
        configuration.ShiftToGenerateTop = 0.3f;
        configuration.ShiftToGenerateBottom = 0.08f;
        configuration.ShiftToGenerateBottomDef = 0.3f;
        configuration.AvoidHoles = 0f;
        configuration.AvoidHolesOffset = 0.4f;
        configuration.LinearAdvanceKFactorModel = 0f;
        configuration.LinearAdvanceKFactorSupport = 0f;
        configuration.MinContoursSegmentLength = 0.4f;
        configuration.MinContoursSegmentFeedRatio = 1.23f;
        configuration.ModelAutoScaleFactorX = 100f;
        configuration.ModelAutoScaleFactorY = 100f;
        configuration.ModelAutoScaleFactorZ = 100f;
        configuration.TempExtruder = 260;
        configuration.SupportTempExtruder = 0;
        configuration.TempBed = 80;
        configuration.AutofanMinTime = 10f;
        configuration.AutofanMinTimeSpeed = 100;
        configuration.AutofanMaxTime = 60f;
        configuration.AutofanMaxTimeSpeed = 0;
        configuration.AutofanFixedEnabled = true;
        configuration.AutofanFixedSpeed = 100f;
        configuration.FiltrationFanSpeed = 0f;
        configuration.VDB_FanSpeed = 0;
        configuration.VDT_FanSpeed = 100;
        configuration.VT_FanSpeed = 30;
        configuration.VB_FanSpeed = 100;
        configuration.FL_FanSpeed = 100;
        configuration.SG_SS_FanSpeed = 100;
        configuration.BR_FanSpeed = 100;
        configuration.Raft_FanSpeed = 0;
        // These contour settings repeat the standard profile exactly: three contours from the
        // outside, offsets 0.22 and 0.44, and feed 0.0179.
        configuration.SL_ContourQuantity = 3;
        configuration.SL_PrintContoursFromOutside = true;
        configuration.SL_ContourFeed = 0.0179f;
        configuration.SL_ContourSpeed = 1500;
        configuration.SL_ContourOffset = 0.22f;
        configuration.ShrinkageCompensation = 0.22f;
        configuration.SL_InnerContourFeed = 0.0179f;
        configuration.SL_InnerContourSpeed = 1800;
        configuration.SL_InnerContourOffset = 0.44f;
        configuration.SL_OverhangingContourShift = 0.15f;
        configuration.SL_OverhangingContoursFeedRatio = 1.4f;
        configuration.SL_BottomContourShift = 0.37f;
        configuration.SL_BottomContourFeedRatio = 0.91f;
        configuration.NozzleOffsetHole = 0.26f;
        configuration.VDB_InfillFeed = 0.029f;
        configuration.VDB_InfillSpeed = 4800;
        configuration.VDB_InfillIncrement = 0.59f;
        configuration.VDB_InfillOffset = 0.25f;
        configuration.VDB_InfillRotate = 45f;
        configuration.VDB_InfillConnectors = true;
        configuration.VDB_PrintContour = true;
        configuration.VDB_ContourFeed = 0.029f;
        configuration.VDB_ContourSpeed = 3600;
        configuration.VDB_ContourOffset = 0.25f;
        configuration.VDB_Enlarge = 2f;
        configuration.VDT_InfillFeed = 0.0324f;
        configuration.VDT_InfillSpeed = 4800;
        configuration.VDT_InfillIncrement = 0.8f;
        configuration.VDT_InfillOffset = 0.15f;
        configuration.VDT_InfillRotate = 45f;
        configuration.VDT_InfillConnectors = true;
        configuration.VT_InfillFeed = 0.0162f;
        configuration.VT_InfillSpeed = 3600;
        configuration.VT_InfillIncrement = 0.4f;
        configuration.VT_InfillOffset = 0.09f;
        configuration.VT_InfillRotate = 45f;
        configuration.VT_InfillConnectors = true;
        configuration.VT_Enlarge = 2f;
        configuration.VT_Quantity = 4;
        configuration.VT_SurfaceQuantity = 2;
        configuration.VT_InfillSmallMinWidth = 0.099f;
        configuration.VT_InfillSmallMinLength = 1f;
        configuration.VB_InfillFeed = 0.0161f;
        configuration.VB_InfillSpeed = 2400;
        configuration.VB_InfillIncrement = 0.56f;
        configuration.VB_InfillOffset = 0f;
        configuration.VB_InfillRotate = 75f;
        configuration.VB_InfillConnectors = true;
        configuration.VB_Enlarge = 2f;
        configuration.VB_Quantity = 3;
        configuration.VB_SurfaceQuantity = 1u;
        configuration.VS_Enable = true;
        configuration.VS_MinSmallWidth = 0.099f;
        configuration.VS_MinSmallFeed = 0.003f;
        configuration.VS_MaxSmallWidth = 0.88f;
        configuration.VS_MaxSmallFeed = 0.0457f;
        configuration.VS_MinOneLineWidth = 0.3f;
        configuration.VS_MinSnakeLength = 0.6f;
        configuration.VS_Old_Increment = 0.4f;
        configuration.VS_Old_Offset = 0.18f;
        configuration.VS_Old_MinSegmentLength = 0.2f;
        configuration.VS_Old_Feed = 0.0208f;
        configuration.VBS_MinSmallWidth = 0.099f;
        configuration.VBS_MinSmallFeed = 0.06f;
        configuration.VBS_MaxSmallWidth = 0.88f;
        configuration.VBS_MaxSmallFeed = 0.0324f;
        configuration.VTS_MinSmallWidth = 0.099f;
        configuration.VTS_MinSmallFeed = 0.003f;
        configuration.VTS_MaxSmallWidth = 0.88f;
        configuration.VTS_MaxSmallFeed = 0.0473f;
        configuration.IV_InfillFeed = 0.0257f;
        configuration.IV_InfillSpeed = 5400;
        // Here IV_InfillIncrement is 0 instead of the standard profile's 1. This is the only
        // differing assignment; the surrounding IV_ feed, speed, offset and rotation are
        // unchanged.
        configuration.IV_InfillIncrement = 0f;
        configuration.IV_InfillOffset = 0.22f;
        configuration.IV_InfillRotate = 45f;
        configuration.IV_InfillConnectors = true;
        configuration.IV_InfillStartAdd = 0f;
        configuration.IV_InfillEndAdd = 0f;
        // The first-layer blocks match the standard profile value for value, including the FLNR_
        // feed of 0.0129 and infill offset of 0.2.
        configuration.EnableFirstLayer = true;
        configuration.FL_ContourFeed = 0.0161f;
        configuration.FL_ContourSpeed = 2100;
        configuration.FL_InnerContourOffset = 0.44f;
        configuration.FL_InfillFeed = 0.0161f;
        configuration.FL_InfillSpeed = 2400;
        configuration.FL_InfillIncrement = 0.48f;
        configuration.FL_InfillOffset = 0f;
        configuration.FL_SecondLayerLower = 0.025f;
        configuration.FL_SupportFeed = 0.0207f;
        configuration.FL_InfillIncrementSupportRatio = 1.75f;
        configuration.FL_ModelSpace = 0.1f;
        configuration.EnableFirstLayerNoRaft = true;
        configuration.FLNR_ContourFeed = 0.0129f;
        configuration.FLNR_ContourSpeed = 2100;
        configuration.FLNR_InnerContourOffset = 0.44f;
        configuration.FLNR_InfillFeed = 0.0129f;
        configuration.FLNR_InfillSpeed = 2400;
        configuration.FLNR_InfillIncrement = 0.48f;
        configuration.FLNR_InfillOffset = 0.2f;
        configuration.FLNR_SupportFeed = 0.0124f;
        configuration.SB_Feed = 0.0137f;
        configuration.SB_Speed = 6000;
        configuration.SB_InfillIncrement = 3.5f;
        configuration.SB_InfillOffset = 0.5f;
        configuration.SB_InfillRotate = 165f;
        configuration.SB_PyramidArea = 20f;
        configuration.SB_PyramidAngle = 60f;
        configuration.SB_HorizontalSpace = 0.6f;
        configuration.SB_HorizontalSpaceOverhang = 0.45f;
        configuration.SB_VerticalSpaceTop = 1;
        configuration.SB_VerticalSpaceBottom = 0;
        configuration.SB_DefaultAngle = 30f;
        configuration.SB_MinWidth = 0.8f;
        configuration.SB_MinArea = 1f;
        configuration.SB_MaxUnsupportedOverhangShift = 0.51f;
        configuration.SG_InfillFeed = 0.035f;
        configuration.SG_InfillSpeed = 6000;
        configuration.SG_InfillIncrement = 1.2f;
        configuration.SG_InfillOffset = 0.2f;
        configuration.SG_InfillRotate = 75f;
        configuration.SG_EatSupportBase = 0.2f;
        configuration.SG_Quantity = 1;
        configuration.SS_InfillFeed = 0.0203f;
        configuration.SS_InfillSpeed = 3600;
        configuration.SS_InfillIncrement = 0.5f;
        configuration.SS_InfillOffset = 0f;
        configuration.SS_InfillRotate = 30f;
        configuration.SS_PrintContour = true;
        configuration.SS_ContourFeed = 0.0203f;
        configuration.SS_ContourSpeed = 3600;
        configuration.SS_ContourOffset = 0.2f;
        configuration.SS_ContourQuantity = 1;
        configuration.SS_Enlarge = 2f;
        configuration.SS_Flood = 0.8f;
        configuration.SS_Quantity = 3;
        configuration.SS_SmallMinFeed = 0.01f;
        configuration.SS_SmallMaxFeed = 0.0203f;
        configuration.SS_SmallMinWidth = 0.149f;
        configuration.SS_SmallMaxWidth = 0.5f;
        configuration.SS_EatSupportBase = 0.2f;
        configuration.SS_EatSupportGrid = 0.2f;
        configuration.SS_AntiWarpingRing_Enable = false;
        configuration.SBT_Enabled = false;
        configuration.EnableBridge = true;
        configuration.BR_MaxLength = 31f;
        configuration.BR_InfillFeed = 0.0349f;
        configuration.BR_InfillSpeed = 900;
        configuration.BR_InfillIncrement = 0.35f;
        configuration.BR_Offset = 0.43f;
        configuration.BR_Enlarge = 0.5f;
        configuration.BR_BridgeContourFeedRatio = 1.74f;
        configuration.BR_BridgeContourSpeed = 1500;
        configuration.BR_BridgeSmallFeedRatio = 1f;
        configuration.BR_BridgeSmallSpeed = 3600;
        // Raft settings here match the standard profile, so raft behavior does not distinguish the
        // two profiles.
        configuration.EnableRaft = true;
        configuration.RaftBaseDoubleContour = true;
        configuration.RB_Feed = 0.3f;
        configuration.RB_Speed = 1200;
        configuration.RB_Increment = 4f;
        configuration.RB_Offsets = 1.3f;
        configuration.RB_InfillRotate = 0f;
        configuration.RB_RG_Enlarge = 5f;
        configuration.RB_Height = 0.27f;
        configuration.RB_CleaningLineLength = 60f;
        configuration.RB_RaftDefaultHeight = 0.2f;
        configuration.R2_Feed = 0.07f;
        configuration.R2_Speed = 6000;
        configuration.R2_Quantity = 1;
        configuration.RG_Feed = 0.05f;
        configuration.RG_Speed = 5400;
        configuration.RG_Increment = 1f;
        configuration.RG_InfillRotate = 90f;
        configuration.RG_Quantity = 1;
        configuration.RS_Feed = 0.034f;
        configuration.RS_Speed = 6000;
        configuration.RS_Increment = 0.4f;
        configuration.RS_InfillRotate = 10f;
        configuration.RS_Enlarge = 5f;
        configuration.RS_Quantity = 2;
        configuration.BRM_Feed = 0.05f;
        configuration.BRM_Speed = 4800;
        configuration.BRM_Increment = 0.4f;
        configuration.BRM_Offset = 0.25f;
        configuration.BRM_Quantity = 2;
        configuration.R_IdleMoveSpeed = 12000;
        configuration.R_MinLength = 2f;
        configuration.R_ForceRetractionOnLayerChange = true;
        configuration.R_Back = 1f;
        configuration.R_BackSpeed = 4800;
        configuration.R_Forward = 1f;
        configuration.R_ForwardSpeed = 4800;
        configuration.R_BackSupport = 0f;
        configuration.R_BackSupportSpeed = 0;
        configuration.R_ForwardSupport = 0f;
        configuration.R_ForwardSupportSpeed = 0;
        configuration.R_ForwardWasteTower = 1f;
        configuration.R_ForwardSupportWasteTower = 0f;
        configuration.R_LongJump = 0f;
        configuration.R_LongJumpAdd = 0f;
        configuration.R_ForwardIdle = 0f;
        configuration.R_LiftZEnable = true;
        configuration.R_LiftZMinLength = 5f;
        configuration.R_LiftZHeight = 0.2f;
        configuration.R_JumpLiftZ = 0f;
        configuration.SeamZigZag = 0.25f;
        configuration.ContourEntranceLength = 0.4f;
        configuration.ContourEntranceFeed = 0f;
        configuration.ContourExitLength = 0.4f;
        configuration.ContourExitFeed = 0f;
        configuration.CutContour = 0.16f;
        configuration.CutContourStart = 0.16f;
        configuration.CutContourSecond = 0.08f;
        configuration.CutContourSecondStart = 0.08f;
        configuration.CutContourSupport = 0.16f;
        configuration.CutContourSupportStart = 0.16f;
        configuration.SeamAvoidOverhangsShift = 0.085f;
        configuration.CutInfillPushContoursEnabled = false;
        // Extruder numbers and waste-tower values are copied unchanged from the standard profile.
        configuration.ES_ExtruderNrModel = 0;
        configuration.ES_ExtruderNrSupport = 0;
        configuration.ES_ExtruderNrRaftLastGrid = 0;
        configuration.ES_ExtruderNrRaftSurface = 0;
        configuration.ES_ExtruderNrRaft = 0;
        configuration.ES_CoolingTower = false;
        configuration.ES_WasteTowerSizeX = 40f;
        configuration.ES_WasteTowerSizeY = 16f;
        configuration.ES_WasteTowerCenterX = 175f;
        configuration.ES_WasteTowerCenterY = 187f;
        configuration.ES_WasteTowerOffset = 0.44f;
        configuration.ES_WasteTowerSpeedModel = 2000;
        configuration.ES_WasteTowerSpeedSupport = 2000;
        configuration.ES_WasteTowerFeedModel = 0.0179f;
        configuration.ES_WasteTowerFeedSupport = 0.0179f;
        // The same slice thickness (0.1) and nozzle diameter (0.4) as the standard profile are set
        // last here too.
        configuration.SliceThickness = 0.1f;
        configuration.NozzleDiameter = 0.4f;
        // Returns the newly built instance; the method keeps no reference to it.
        return configuration;
    }
}
