/*
 * Builds two fully populated Configuration objects from fixed literal values and returns them to
 * the caller. Each public static method allocates a new Configuration, assigns a long, fixed list
 * of properties in one straight pass with no input, branching or loops, and returns that object.
 * Nothing is shared between calls or between the two methods, so every call yields an independent
 * object that the caller owns and may change without affecting later results. Both methods assign
 * the same properties in the same order with equal values, except IV_InfillIncrement, which is 1
 * in CreateStandardProfile16 and 0 in CreateVariantProfile9. Any property not assigned here keeps
 * whatever the Configuration constructor gives it.
 */
using Melvidor.Configuration;
#nullable disable

namespace PrintProfiles2;

public partial class PrintProfileFactory
{
    /// <summary>
    /// Takes no arguments and reads no outside state. The values are literals, so every call
    /// performs the same sequence of assignments and returns an object with the same values for
    /// these properties.
    /// </summary>
    public static Melvidor.Configuration.Configuration CreateStandardProfile16()
    {
        // A fresh instance on each call, so two callers never hold the same object through this
        // method, and editing one returned profile leaves the next call's result untouched.
        Configuration configuration = new Configuration();
        configuration.InfillMinimalSegmentLength = 0.05f;
        configuration.InfillMinimalSnakeLength = 0.2f;
        // SimplifyPolygonSupport is exactly ten times SimplifyPolygonModel (0.009375 × 10 =
        // 0.09375). They are separate literals, so changing one leaves the other as it is.
        configuration.SimplifyPolygonModel = 0.009375f;
        configuration.SimplifyPolygonSupport = 0.09375f;
        configuration.LayerMinTimeInfillSlow = 10;
        configuration.PolygonMinTimeContourSlow = 3f;
        configuration.PolygonContourSlowRatio = 0.8f;
        configuration.MinSpeedLimit = 1200;
        configuration.ShiftToGenerateTop = 0.3f;
        configuration.ShiftToGenerateBottom = 0.08f;
        configuration.ShiftToGenerateBottomDef = 0.3f;
        // Zero is written explicitly rather than left to the constructor, so the returned object
        // holds 0 here whatever Configuration initialises it to. The same holds for every other 0,
        // 0.0f and false assignment in this method.
        configuration.AvoidHoles = 0.0f;
        configuration.AvoidHolesOffset = 0.4f;
        configuration.LinearAdvanceKFactorModel = 0.0f;
        configuration.LinearAdvanceKFactorSupport = 0.0f;
        configuration.MinContoursSegmentLength = 0.4f;
        configuration.MinContoursSegmentFeedRatio = 1.23f;
        // X, Y and Z receive the same factor, 100 each. A change to one axis does not carry over
        // to the others, so all three must be edited to keep them equal.
        configuration.ModelAutoScaleFactorX = 100f;
        configuration.ModelAutoScaleFactorY = 100f;
        configuration.ModelAutoScaleFactorZ = 100f;
        configuration.TempExtruder = 270;
        configuration.SupportTempExtruder = 0;
        configuration.TempBed = 100;
        configuration.AutofanMinTime = 10f;
        // The speed properties in this group take int?. Wrapping a value in new int?(...) gives it
        // HasValue true, so new int?(0) two lines below stores a real 0, which is not the same as
        // leaving the property null.
        configuration.AutofanMinTimeSpeed = new int?(100);
        configuration.AutofanMaxTime = 60f;
        configuration.AutofanMaxTimeSpeed = new int?(0);
        configuration.AutofanFixedEnabled = true;
        configuration.AutofanFixedSpeed = 100f;
        configuration.FiltrationFanSpeed = 0.0f;
        // All eight per-feature fan speeds from here to Raft_FanSpeed get a value, so none is left
        // null. Two are 0 (VDB and Raft), VT gets 30, and the other five get 100.
        configuration.VDB_FanSpeed = new int?(0);
        configuration.VDT_FanSpeed = new int?(100);
        configuration.VT_FanSpeed = new int?(30);
        configuration.VB_FanSpeed = new int?(100);
        configuration.FL_FanSpeed = new int?(100);
        configuration.SG_SS_FanSpeed = new int?(100);
        configuration.BR_FanSpeed = new int?(100);
        configuration.Raft_FanSpeed = new int?(0);
        configuration.SL_ContourQuantity = 3;
        configuration.SL_PrintContoursFromOutside = true;
        configuration.SL_ContourFeed = 0.0179f;
        configuration.SL_ContourSpeed = 1500;
        configuration.SL_ContourOffset = 0.22f;
        // ShrinkageCompensation gets the same 0.22 as SL_ContourOffset just above. The two are
        // independent literals, so editing one does not move the other.
        configuration.ShrinkageCompensation = 0.22f;
        configuration.SL_InnerContourFeed = 0.0179f;
        configuration.SL_InnerContourSpeed = 1800;
        // SL_InnerContourOffset is twice SL_ContourOffset (2 × 0.22 = 0.44).
        // FL_InnerContourOffset, FLNR_InnerContourOffset and ES_WasteTowerOffset are also set to
        // 0.44 further down.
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
        // VDT_InfillFeed 0.0324 is exactly twice VT_InfillFeed 0.0162 set a few lines below, and
        // VBS_MaxSmallFeed later repeats the same 0.0324.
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
        configuration.VB_InfillOffset = 0.0f;
        configuration.VB_InfillRotate = 75f;
        configuration.VB_InfillConnectors = true;
        configuration.VB_Enlarge = 2f;
        configuration.VB_Quantity = 3;
        // The U suffix makes this literal a uint. The neighbouring quantities, such as VB_Quantity
        // just above and VT_SurfaceQuantity, get plain int literals.
        configuration.VB_SurfaceQuantity = 1U;
        configuration.VS_Enable = true;
        // VS, VBS and VTS all use the same width bounds, 0.099 minimum and 0.88 maximum. Only
        // their feed values differ between the three groups.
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
        // IV_InfillIncrement is 1 here. It is the one assignment whose value differs from
        // CreateVariantProfile9, which sets it to 0.
        configuration.IV_InfillIncrement = 1f;
        configuration.IV_InfillOffset = 0.22f;
        configuration.IV_InfillRotate = 45f;
        configuration.IV_InfillConnectors = true;
        configuration.IV_InfillStartAdd = 0.0f;
        configuration.IV_InfillEndAdd = 0.0f;
        // The FL block that follows and the FLNR block after it share their speeds (2100 contour,
        // 2400 infill), inner contour offset 0.44 and infill increment 0.48. FL uses feed 0.0161
        // and infill offset 0, while FLNR uses feed 0.0129 and infill offset 0.2.
        configuration.EnableFirstLayer = true;
        configuration.FL_ContourFeed = 0.0161f;
        configuration.FL_ContourSpeed = 2100;
        configuration.FL_InnerContourOffset = 0.44f;
        configuration.FL_InfillFeed = 0.0161f;
        configuration.FL_InfillSpeed = 2400;
        configuration.FL_InfillIncrement = 0.48f;
        configuration.FL_InfillOffset = 0.0f;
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
        configuration.SS_InfillOffset = 0.0f;
        configuration.SS_InfillRotate = 30f;
        configuration.SS_PrintContour = true;
        configuration.SS_ContourFeed = 0.0203f;
        configuration.SS_ContourSpeed = 3600;
        configuration.SS_ContourOffset = 0.2f;
        configuration.SS_ContourQuantity = 1;
        configuration.SS_Enlarge = 2f;
        configuration.SS_Flood = 0.8f;
        configuration.SS_Quantity = 3;
        // The SS small-feature range runs from feed 0.01 to 0.0203 and from width 0.149 to 0.5.
        // Its upper feed equals SS_InfillFeed and SS_ContourFeed, which are also 0.0203.
        configuration.SS_SmallMinFeed = 0.01f;
        configuration.SS_SmallMaxFeed = 0.0203f;
        configuration.SS_SmallMinWidth = 0.149f;
        configuration.SS_SmallMaxWidth = 0.5f;
        configuration.SS_EatSupportBase = 0.2f;
        configuration.SS_EatSupportGrid = 0.2f;
        // Both flags are explicitly false, so the result has them off whatever the constructor
        // default is.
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
        // Raft generation is switched on together with RaftBaseDoubleContour. RB_RG_Enlarge and
        // RS_Enlarge below both get 5.
        configuration.EnableRaft = true;
        configuration.RaftBaseDoubleContour = true;
        configuration.RB_Feed = 0.3f;
        configuration.RB_Speed = 1200;
        configuration.RB_Increment = 4f;
        configuration.RB_Offsets = 1.3f;
        configuration.RB_InfillRotate = 0.0f;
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
        // Back and forward retraction use the same distance (1) and the same speed (4800).
        // R_ForwardWasteTower below also gets 1.
        configuration.R_Back = 1f;
        configuration.R_BackSpeed = 4800;
        configuration.R_Forward = 1f;
        configuration.R_ForwardSpeed = 4800;
        configuration.R_BackSupport = 0.0f;
        configuration.R_BackSupportSpeed = 0;
        configuration.R_ForwardSupport = 0.0f;
        configuration.R_ForwardSupportSpeed = 0;
        configuration.R_ForwardWasteTower = 1f;
        configuration.R_ForwardSupportWasteTower = 0.0f;
        configuration.R_LongJump = 0.0f;
        configuration.R_LongJumpAdd = 0.0f;
        configuration.R_ForwardIdle = 0.0f;
        configuration.R_LiftZEnable = true;
        configuration.R_LiftZMinLength = 5f;
        configuration.R_LiftZHeight = 0.2f;
        configuration.R_JumpLiftZ = 0.0f;
        configuration.SeamZigZag = 0.25f;
        configuration.ContourEntranceLength = 0.4f;
        configuration.ContourEntranceFeed = 0.0f;
        configuration.ContourExitLength = 0.4f;
        configuration.ContourExitFeed = 0.0f;
        // Each Start value equals its base value: 0.16 for CutContour, 0.08 for CutContourSecond
        // and 0.16 for CutContourSupport. The second pair is half of the first (0.16 / 2 = 0.08).
        configuration.CutContour = 0.16f;
        configuration.CutContourStart = 0.16f;
        configuration.CutContourSecond = 0.08f;
        configuration.CutContourSecondStart = 0.08f;
        configuration.CutContourSupport = 0.16f;
        configuration.CutContourSupportStart = 0.16f;
        configuration.SeamAvoidOverhangsShift = 0.085f;
        configuration.CutInfillPushContoursEnabled = false;
        // All five ES_ExtruderNr properties get 0, so model, support and every raft part are
        // assigned the same extruder number.
        configuration.ES_ExtruderNrModel = 0;
        configuration.ES_ExtruderNrSupport = 0;
        configuration.ES_ExtruderNrRaftLastGrid = 0;
        configuration.ES_ExtruderNrRaftSurface = 0;
        configuration.ES_ExtruderNrRaft = 0;
        configuration.ES_CoolingTower = false;
        configuration.ES_WasteTowerSizeX = 40f;
        configuration.ES_WasteTowerSizeY = 16f;
        configuration.ES_WasteTowerCenterX = 275f;
        configuration.ES_WasteTowerCenterY = 287f;
        configuration.ES_WasteTowerOffset = 0.44f;
        // Model and support share the same speed (2000) and the same feed (0.0179). That feed also
        // matches SL_ContourFeed and SL_InnerContourFeed.
        configuration.ES_WasteTowerSpeedModel = 2000;
        configuration.ES_WasteTowerSpeedSupport = 2000;
        configuration.ES_WasteTowerFeedModel = 0.0179f;
        configuration.ES_WasteTowerFeedSupport = 0.0179f;
        configuration.SliceThickness = 0.1f;
        configuration.NozzleDiameter = 0.4f;
        // Returns the populated instance. Nothing is cached or kept, so the next call builds and
        // fills another object from scratch.
        return configuration;
    }

    /// <summary>
    /// Sets the same properties, in the same order and with the same values, as
    /// CreateStandardProfile16, except IV_InfillIncrement (0 here, 1 there). The two methods share
    /// no code, so a change meant for both profiles has to be made in both.
    /// </summary>
    public static Melvidor.Configuration.Configuration CreateVariantProfile9()
    {
        // As in the other method, each call allocates its own object, so results from the two
        // factories never alias one another.
        Configuration configuration = new Configuration();
        configuration.InfillMinimalSegmentLength = 0.05f;
        configuration.InfillMinimalSnakeLength = 0.2f;
        configuration.SimplifyPolygonModel = 0.009375f;
        configuration.SimplifyPolygonSupport = 0.09375f;
        configuration.LayerMinTimeInfillSlow = 10;
        configuration.PolygonMinTimeContourSlow = 3f;
        configuration.PolygonContourSlowRatio = 0.8f;
        configuration.MinSpeedLimit = 1200;
        // ShiftToGenerateTop and ShiftToGenerateBottomDef both get 0.3, while
        // ShiftToGenerateBottom gets the smaller 0.08.
        configuration.ShiftToGenerateTop = 0.3f;
        configuration.ShiftToGenerateBottom = 0.08f;
        configuration.ShiftToGenerateBottomDef = 0.3f;
        configuration.AvoidHoles = 0.0f;
        configuration.AvoidHolesOffset = 0.4f;
        configuration.LinearAdvanceKFactorModel = 0.0f;
        configuration.LinearAdvanceKFactorSupport = 0.0f;
        configuration.MinContoursSegmentLength = 0.4f;
        configuration.MinContoursSegmentFeedRatio = 1.23f;
        configuration.ModelAutoScaleFactorX = 100f;
        configuration.ModelAutoScaleFactorY = 100f;
        configuration.ModelAutoScaleFactorZ = 100f;
        configuration.TempExtruder = 270;
        configuration.SupportTempExtruder = 0;
        configuration.TempBed = 100;
        configuration.AutofanMinTime = 10f;
        configuration.AutofanMinTimeSpeed = new int?(100);
        configuration.AutofanMaxTime = 60f;
        configuration.AutofanMaxTimeSpeed = new int?(0);
        configuration.AutofanFixedEnabled = true;
        configuration.AutofanFixedSpeed = 100f;
        configuration.FiltrationFanSpeed = 0.0f;
        configuration.VDB_FanSpeed = new int?(0);
        configuration.VDT_FanSpeed = new int?(100);
        configuration.VT_FanSpeed = new int?(30);
        configuration.VB_FanSpeed = new int?(100);
        configuration.FL_FanSpeed = new int?(100);
        configuration.SG_SS_FanSpeed = new int?(100);
        configuration.BR_FanSpeed = new int?(100);
        configuration.Raft_FanSpeed = new int?(0);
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
        // VDB infill and VDB contour use matching feed (0.029) and offset (0.25) but different
        // speeds: 4800 for infill and 3600 for contour.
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
        // VT_InfillSmallMinWidth 0.099 is the same minimum width used by the VS, VBS and VTS
        // groups below.
        configuration.VT_InfillSmallMinWidth = 0.099f;
        configuration.VT_InfillSmallMinLength = 1f;
        configuration.VB_InfillFeed = 0.0161f;
        configuration.VB_InfillSpeed = 2400;
        configuration.VB_InfillIncrement = 0.56f;
        configuration.VB_InfillOffset = 0.0f;
        configuration.VB_InfillRotate = 75f;
        configuration.VB_InfillConnectors = true;
        configuration.VB_Enlarge = 2f;
        configuration.VB_Quantity = 3;
        configuration.VB_SurfaceQuantity = 1U;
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
        // This zero is the only value that sets this profile apart from CreateStandardProfile16,
        // where IV_InfillIncrement is 1. Every IV setting around it is unchanged.
        configuration.IV_InfillIncrement = 0.0f;
        configuration.IV_InfillOffset = 0.22f;
        configuration.IV_InfillRotate = 45f;
        configuration.IV_InfillConnectors = true;
        configuration.IV_InfillStartAdd = 0.0f;
        configuration.IV_InfillEndAdd = 0.0f;
        configuration.EnableFirstLayer = true;
        configuration.FL_ContourFeed = 0.0161f;
        configuration.FL_ContourSpeed = 2100;
        configuration.FL_InnerContourOffset = 0.44f;
        configuration.FL_InfillFeed = 0.0161f;
        configuration.FL_InfillSpeed = 2400;
        configuration.FL_InfillIncrement = 0.48f;
        configuration.FL_InfillOffset = 0.0f;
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
        // SG_EatSupportBase, SS_EatSupportBase and SS_EatSupportGrid all receive 0.2.
        configuration.SG_EatSupportBase = 0.2f;
        configuration.SG_Quantity = 1;
        configuration.SS_InfillFeed = 0.0203f;
        configuration.SS_InfillSpeed = 3600;
        configuration.SS_InfillIncrement = 0.5f;
        configuration.SS_InfillOffset = 0.0f;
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
        configuration.EnableRaft = true;
        configuration.RaftBaseDoubleContour = true;
        configuration.RB_Feed = 0.3f;
        configuration.RB_Speed = 1200;
        configuration.RB_Increment = 4f;
        configuration.RB_Offsets = 1.3f;
        configuration.RB_InfillRotate = 0.0f;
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
        // The model retraction values are non-zero (distance 1, speed 4800), while every support
        // counterpart below is set to 0 for both distance and speed.
        configuration.R_Back = 1f;
        configuration.R_BackSpeed = 4800;
        configuration.R_Forward = 1f;
        configuration.R_ForwardSpeed = 4800;
        configuration.R_BackSupport = 0.0f;
        configuration.R_BackSupportSpeed = 0;
        configuration.R_ForwardSupport = 0.0f;
        configuration.R_ForwardSupportSpeed = 0;
        configuration.R_ForwardWasteTower = 1f;
        configuration.R_ForwardSupportWasteTower = 0.0f;
        configuration.R_LongJump = 0.0f;
        configuration.R_LongJumpAdd = 0.0f;
        configuration.R_ForwardIdle = 0.0f;
        // Z lift is enabled with minimum length 5 and height 0.2, while R_JumpLiftZ is set to 0
        // separately.
        configuration.R_LiftZEnable = true;
        configuration.R_LiftZMinLength = 5f;
        configuration.R_LiftZHeight = 0.2f;
        configuration.R_JumpLiftZ = 0.0f;
        configuration.SeamZigZag = 0.25f;
        configuration.ContourEntranceLength = 0.4f;
        configuration.ContourEntranceFeed = 0.0f;
        configuration.ContourExitLength = 0.4f;
        configuration.ContourExitFeed = 0.0f;
        configuration.CutContour = 0.16f;
        configuration.CutContourStart = 0.16f;
        configuration.CutContourSecond = 0.08f;
        configuration.CutContourSecondStart = 0.08f;
        configuration.CutContourSupport = 0.16f;
        configuration.CutContourSupportStart = 0.16f;
        configuration.SeamAvoidOverhangsShift = 0.085f;
        configuration.CutInfillPushContoursEnabled = false;
        configuration.ES_ExtruderNrModel = 0;
        configuration.ES_ExtruderNrSupport = 0;
        configuration.ES_ExtruderNrRaftLastGrid = 0;
        configuration.ES_ExtruderNrRaftSurface = 0;
        configuration.ES_ExtruderNrRaft = 0;
        configuration.ES_CoolingTower = false;
        // The waste-tower size (40 by 16), centre (275, 287), speeds and feeds are written even
        // though ES_CoolingTower above is false. They are therefore present on the returned object
        // regardless of how that flag is read.
        configuration.ES_WasteTowerSizeX = 40f;
        configuration.ES_WasteTowerSizeY = 16f;
        configuration.ES_WasteTowerCenterX = 275f;
        configuration.ES_WasteTowerCenterY = 287f;
        configuration.ES_WasteTowerOffset = 0.44f;
        configuration.ES_WasteTowerSpeedModel = 2000;
        configuration.ES_WasteTowerSpeedSupport = 2000;
        configuration.ES_WasteTowerFeedModel = 0.0179f;
        configuration.ES_WasteTowerFeedSupport = 0.0179f;
        // No property in either method is assigned twice, so no later line overrides an earlier
        // one. The order of these assignments does not change the resulting values.
        configuration.SliceThickness = 0.1f;
        configuration.NozzleDiameter = 0.4f;
        return configuration;
    }
}
