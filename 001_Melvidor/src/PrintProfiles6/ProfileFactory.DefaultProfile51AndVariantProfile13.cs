/*
 * Builds print-setting profiles as Configuration objects. CreateDefaultProfile51 creates a new
 * Configuration and assigns a fixed literal to each setting it lists. CreateVariantProfile13
 * starts from that result and changes a single value. Because each call constructs a fresh object,
 * callers get independent instances and can modify them without affecting later calls. Variants
 * are built on top of the default, so an edit to the default reaches every profile derived from
 * it.
 */
using Melvidor.Configuration;

namespace PrintProfiles6;

public partial class ProfileFactory
{
    /// <summary>
    /// Returns a newly constructed Configuration on every call and caches nothing, so a caller that
    /// mutates the result, as CreateVariantProfile13 does, changes only its own copy.
    /// </summary>
    public static Configuration CreateDefaultProfile51()
    {
        // Only the properties assigned below are set by this method; any other property keeps
        // whatever value Configuration's constructor leaves in it.
        var config = new Configuration();
        config.InfillMinimalSegmentLength = 0.05f;
        config.InfillMinimalSnakeLength = 0.2f;
        config.SimplifyPolygonModel = 0.00625f;
        config.SimplifyPolygonSupport = 0.0625f;
        config.LayerMinTimeInfillSlow = 10;
        config.PolygonMinTimeContourSlow = 3f;
        config.PolygonContourSlowRatio = 0.8f;
        config.MinSpeedLimit = 300;
        config.ShiftToGenerateTop = 0.3f;
        config.ShiftToGenerateBottom = 0.08f;
        config.ShiftToGenerateBottomDef = 0.3f;
        // AvoidHoles is set to zero while AvoidHolesOffset still receives 0.4, so a variant that
        // only raises AvoidHoles inherits that offset.
        config.AvoidHoles = 0f;
        config.AvoidHolesOffset = 0.4f;
        config.LinearAdvanceKFactorModel = 0f;
        config.LinearAdvanceKFactorSupport = 0f;
        config.MinContoursSegmentLength = 0.3f;
        config.MinContoursSegmentFeedRatio = 1.05f;
        // The three ModelAutoScaleFactor values are all 100, so X, Y and Z receive the same
        // factor.
        config.ModelAutoScaleFactorX = 100f;
        config.ModelAutoScaleFactorY = 100f;
        config.ModelAutoScaleFactorZ = 100f;

        config.TempExtruder = 260;
        // SupportTempExtruder is zero while TempExtruder is 260; they are separate settings, and
        // changing one leaves the other untouched.
        config.SupportTempExtruder = 0;
        config.TempBed = 80;
        // The two autofan pairs pair a time of 10 with speed 100 and a time of 60 with speed 0, so
        // the time rises while the speed falls.
        config.AutofanMinTime = 10f;
        config.AutofanMinTimeSpeed = 100;
        config.AutofanMaxTime = 60f;
        config.AutofanMaxTimeSpeed = 0;
        config.AutofanFixedEnabled = false;
        // AutofanFixedSpeed is assigned 70 even though AutofanFixedEnabled is false, so a variant
        // that only flips the flag inherits 70.
        config.AutofanFixedSpeed = 70f;
        config.FiltrationFanSpeed = 0f;
        // Among the per-section fan values, VDB_FanSpeed and Raft_FanSpeed are 0 and the other six
        // are 100.
        config.VDB_FanSpeed = 0;
        config.VDT_FanSpeed = 100;
        config.VT_FanSpeed = 100;
        config.VB_FanSpeed = 100;
        config.FL_FanSpeed = 100;
        config.SG_SS_FanSpeed = 100;
        config.BR_FanSpeed = 100;
        config.Raft_FanSpeed = 0;

        config.SL_ContourQuantity = 3;
        config.SL_PrintContoursFromOutside = true;
        config.SL_ContourFeed = 0.0548f;
        config.SL_ContourSpeed = 1200;
        // SL_ContourOffset and ShrinkageCompensation both hold 0.22, and SL_InnerContourOffset
        // holds 0.44, twice that. Each is its own literal, so editing one does not update the
        // others.
        config.SL_ContourOffset = 0.22f;
        config.ShrinkageCompensation = 0.22f;
        config.SL_InnerContourFeed = 0.0528f;
        config.SL_InnerContourSpeed = 1200;
        config.SL_InnerContourOffset = 0.44f;
        config.SL_OverhangingContourShift = 0.22f;
        config.SL_OverhangingContoursFeedRatio = 1.09f;
        // SL_BottomContourShift of 0.88 is four times the 0.22 SL_OverhangingContourShift, again
        // as independent literals.
        config.SL_BottomContourShift = 0.88f;
        config.SL_BottomContourFeedRatio = 1.25f;
        config.NozzleOffsetHole = 0.28f;
        config.VDB_InfillFeed = 0.0828f;
        config.VDB_InfillSpeed = 3600;
        config.VDB_InfillIncrement = 0.63f;
        config.VDB_InfillOffset = 0.4f;
        config.VDB_InfillRotate = 45f;
        config.VDB_InfillConnectors = true;
        config.VDB_PrintContour = true;
        config.VDB_ContourFeed = 0.0828f;
        config.VDB_ContourSpeed = 3600;
        config.VDB_ContourOffset = 0.2f;
        config.VDB_Enlarge = 2f;
        config.VDT_InfillFeed = 0.0818f;
        config.VDT_InfillSpeed = 3600;
        config.VDT_InfillIncrement = 0.8f;
        config.VDT_InfillOffset = 0.17f;
        config.VDT_InfillRotate = 45f;
        config.VDT_InfillConnectors = true;
        config.VT_InfillFeed = 0.0469f;
        config.VT_InfillSpeed = 2000;
        config.VT_InfillIncrement = 0.4f;
        config.VT_InfillOffset = 0.088f;
        config.VT_InfillRotate = 45f;
        config.VT_InfillConnectors = true;
        config.VT_Enlarge = 2f;
        config.VT_Quantity = 6;
        config.VT_SurfaceQuantity = 3;
        config.VT_InfillSmallMinWidth = 0.099f;
        config.VT_InfillSmallMinLength = 1f;
        config.VB_InfillFeed = 0.0618f;
        config.VB_InfillSpeed = 1800;
        config.VB_InfillIncrement = 0.7f;
        config.VB_InfillOffset = 0f;
        config.VB_InfillRotate = 75f;
        config.VB_InfillConnectors = true;
        config.VB_Enlarge = 2f;
        config.VB_Quantity = 4;
        // The u suffix makes this literal a uint, unlike the plain integer literals used for the
        // other quantity settings such as VB_Quantity.
        config.VB_SurfaceQuantity = 1u;
        config.VS_Enable = true;
        config.VS_MinSmallWidth = 0.099f;
        config.VS_MinSmallFeed = 0.017f;
        config.VS_MaxSmallWidth = 0.88f;
        config.VS_MaxSmallFeed = 0.0918f;
        config.VS_MinOneLineWidth = 0.3f;
        config.VS_MinSnakeLength = 0.6f;
        config.VS_Old_Increment = 0.4f;
        config.VS_Old_Offset = 0.18f;
        config.VS_Old_MinSegmentLength = 0.2f;
        config.VS_Old_Feed = 0.0417f;
        // VBS_ and VTS_ repeat the VS_ small-width bounds of 0.099 and 0.88, but each group has
        // its own feed limits. For example, VTS_MaxSmallFeed is 0.1017 against 0.0918 for
        // VS_MaxSmallFeed.
        config.VBS_MinSmallWidth = 0.099f;
        config.VBS_MinSmallFeed = 0.06f;
        config.VBS_MaxSmallWidth = 0.88f;
        config.VBS_MaxSmallFeed = 0.0768f;
        config.VTS_MinSmallWidth = 0.099f;
        config.VTS_MinSmallFeed = 0.01f;
        config.VTS_MaxSmallWidth = 0.88f;
        config.VTS_MaxSmallFeed = 0.1017f;
        config.IV_InfillFeed = 0.0718f;
        config.IV_InfillSpeed = 4200;
        // IV_InfillIncrement is 1 here; CreateVariantProfile13 overrides only this value, setting
        // it to zero.
        config.IV_InfillIncrement = 1f;
        config.IV_InfillOffset = 0.17f;
        config.IV_InfillRotate = 45f;
        config.IV_InfillConnectors = true;
        config.IV_InfillStartAdd = 0f;
        config.IV_InfillEndAdd = 0f;

        config.EnableFirstLayer = true;
        config.FL_ContourFeed = 0.0533f;
        config.FL_ContourSpeed = 900;
        config.FL_InnerContourOffset = 0.44f;
        config.FL_InfillFeed = 0.0508f;
        config.FL_InfillSpeed = 1200;
        config.FL_InfillIncrement = 0.65f;
        config.FL_InfillOffset = 0f;
        config.FL_SecondLayerLower = 0.075f;
        config.FL_SupportFeed = 0.0469f;
        config.FL_InfillIncrementSupportRatio = 1.5f;
        config.FL_ModelSpace = 0.16f;
        // FLNR_ values repeat the FL_ speeds of 900 and 1200 and the 0.44 inner offset, but use
        // lower feeds, for example 0.0427 against 0.0533 for contours, and a 0.2 infill offset
        // instead of 0.
        config.EnableFirstLayerNoRaft = true;
        config.FLNR_ContourFeed = 0.0427f;
        config.FLNR_ContourSpeed = 900;
        config.FLNR_InnerContourOffset = 0.44f;
        config.FLNR_InfillFeed = 0.0407f;
        config.FLNR_InfillSpeed = 1200;
        config.FLNR_InfillIncrement = 0.65f;
        config.FLNR_InfillOffset = 0.2f;
        config.FLNR_SupportFeed = 0.0281f;

        config.SB_Feed = 0.0359f;
        config.SB_Speed = 4800;
        config.SB_InfillIncrement = 3.5f;
        config.SB_InfillOffset = 0.5f;
        config.SB_InfillRotate = 165f;
        config.SB_PyramidArea = 20f;
        config.SB_PyramidAngle = 60f;
        config.SB_HorizontalSpace = 0.7f;
        config.SB_HorizontalSpaceOverhang = 0.21f;
        // SB_VerticalSpaceTop is 1 while SB_VerticalSpaceBottom is 0, so the two sides are set
        // differently.
        config.SB_VerticalSpaceTop = 1;
        config.SB_VerticalSpaceBottom = 0;
        config.SB_DefaultAngle = 45f;
        config.SB_MinWidth = 0.8f;
        config.SB_MinArea = 1f;
        config.SB_MaxUnsupportedOverhangShift = 0.59f;
        config.SG_InfillFeed = 0.0653f;
        config.SG_InfillSpeed = 4800;
        config.SG_InfillIncrement = 0.7056f;
        config.SG_InfillOffset = 0.2f;
        config.SG_InfillRotate = 75f;
        config.SG_EatSupportBase = 0.2f;
        config.SG_Quantity = 2;
        config.SS_InfillFeed = 0.0518f;
        config.SS_InfillSpeed = 2400;
        config.SS_InfillIncrement = 0.44f;
        config.SS_InfillOffset = 0f;
        config.SS_InfillRotate = 30f;
        config.SS_PrintContour = true;
        config.SS_ContourFeed = 0.0518f;
        config.SS_ContourSpeed = 2400;
        config.SS_ContourOffset = 0.2f;
        config.SS_ContourQuantity = 1;
        config.SS_ContourOffsetOverhang = 0.44f;
        config.SS_Enlarge = 2f;
        config.SS_Flood = 0.8f;
        config.SS_Quantity = 3;
        config.SS_SmallMinFeed = 0.01f;
        config.SS_SmallMaxFeed = 0.0518f;
        config.SS_SmallMinWidth = 0.149f;
        config.SS_SmallMaxWidth = 0.44f;
        config.SS_EatSupportBase = 0.2f;
        config.SS_EatSupportGrid = 0.2f;
        // Only the enable flags are set for these two features; no other SBT_ or anti-warping-ring
        // values are assigned here, so those keep their constructor values.
        config.SS_AntiWarpingRing_Enable = false;
        config.SBT_Enabled = false;

        config.EnableBridge = true;
        config.BR_MaxLength = 31f;
        config.BR_InfillFeed = 0.0528f;
        config.BR_InfillSpeed = 600;
        config.BR_InfillIncrement = 0.38f;
        config.BR_Offset = 0.244f;
        config.BR_Enlarge = 0.3904f;
        // Both bridge feed ratios are 1, while the matching speeds differ: 1200 for contours and
        // 2400 for small parts.
        config.BR_BridgeContourFeedRatio = 1f;
        config.BR_BridgeContourSpeed = 1200;
        config.BR_BridgeSmallFeedRatio = 1f;
        config.BR_BridgeSmallSpeed = 2400;

        config.EnableRaft = true;
        config.RaftBaseDoubleContour = true;
        config.RB_Feed = 0.3f;
        config.RB_Speed = 900;
        config.RB_Increment = 4f;
        config.RB_Offsets = 1.3f;
        config.RB_InfillRotate = 0f;
        config.RB_RG_Enlarge = 9f;
        config.RB_Height = 0.27f;
        config.RB_CleaningLineLength = 60f;
        config.RB_RaftDefaultHeight = 0.2f;
        config.R2_Feed = 0.07f;
        config.R2_Speed = 4200;
        config.R2_Quantity = 1;
        config.RG_Feed = 0.05f;
        config.RG_Speed = 3600;
        config.RG_Increment = 1f;
        config.RG_InfillRotate = 90f;
        config.RG_Quantity = 2;
        config.RS_Feed = 0.034f;
        config.RS_Speed = 4800;
        config.RS_Increment = 0.4f;
        config.RS_InfillRotate = 10f;
        config.RS_Enlarge = 5f;
        config.RS_Quantity = 3;
        config.BRM_Feed = 0.05f;
        config.BRM_Speed = 3600;
        config.BRM_Increment = 0.4f;
        config.BRM_Offset = 0.25f;
        config.BRM_Quantity = 3;

        config.R_IdleMoveSpeed = 12000;
        config.R_MinLength = 2f;
        config.R_ForceRetractionOnLayerChange = true;
        // R_Forward of 1.03 exceeds R_Back of 1 by 0.03, and R_ForwardWasteTower repeats 1.03;
        // these are separate literals and must be edited together to keep them matched.
        config.R_Back = 1f;
        config.R_BackSpeed = 2400;
        config.R_Forward = 1.03f;
        config.R_ForwardSpeed = 2400;
        // All four support retraction values, distances and speeds alike, are zero, while the
        // model counterparts are 1, 1.03 and 2400.
        config.R_BackSupport = 0f;
        config.R_BackSupportSpeed = 0;
        config.R_ForwardSupport = 0f;
        config.R_ForwardSupportSpeed = 0;
        config.R_ForwardWasteTower = 1.03f;
        config.R_ForwardSupportWasteTower = 0f;
        config.R_LongJump = 0f;
        config.R_LongJumpAdd = 0f;
        config.R_ForwardIdle = 0f;
        config.R_LiftZEnable = true;
        // R_LiftZMinLength of 2 matches R_MinLength, but it is a separate literal.
        config.R_LiftZMinLength = 2f;
        config.R_LiftZHeight = 0.2f;
        config.R_JumpLiftZ = 0f;

        config.SeamZigZag = 0.25f;
        config.ContourEntranceLength = 0.3f;
        config.ContourEntranceFeed = 0f;
        config.ContourExitLength = 0.3f;
        config.ContourExitFeed = 0f;
        // Each CutContour start value equals its main value: 0.08 for the first and support
        // contours, and 0.24 for the second, three times 0.08.
        config.CutContour = 0.08f;
        config.CutContourStart = 0.08f;
        config.CutContourSecond = 0.24f;
        config.CutContourSecondStart = 0.24f;
        config.CutContourSupport = 0.08f;
        config.CutContourSupportStart = 0.08f;

        config.SeamAvoidOverhangsShift = 0.085f;
        config.CutInfillPushContoursEnabled = false;
        // All five ES_ExtruderNr settings are 0, so model, support and every raft part name the
        // same extruder index.
        config.ES_ExtruderNrModel = 0;
        config.ES_ExtruderNrSupport = 0;
        config.ES_ExtruderNrRaftLastGrid = 0;
        config.ES_ExtruderNrRaftSurface = 0;
        config.ES_ExtruderNrRaft = 0;
        config.ES_CoolingTower = false;
        // The waste tower is sized 40 by 16 and centred at 175, 187. Model and support share 2000
        // speeds and 0.0548 feeds, and 0.0548 also equals SL_ContourFeed.
        config.ES_WasteTowerSizeX = 40f;
        config.ES_WasteTowerSizeY = 16f;
        config.ES_WasteTowerCenterX = 175f;
        config.ES_WasteTowerCenterY = 187f;
        config.ES_WasteTowerOffset = 0.44f;
        config.ES_WasteTowerSpeedModel = 2000;
        config.ES_WasteTowerSpeedSupport = 2000;
        config.ES_WasteTowerFeedModel = 0.0548f;
        config.ES_WasteTowerFeedSupport = 0.0548f;
        // These are plain assignments like the rest; the method never checks them against the
        // feeds, offsets or increments set above.
        config.SliceThickness = 0.3f;
        config.NozzleDiameter = 0.4f;
        return config;
    }
    /// <summary>
    /// Produces the default profile with one difference. Every value other than IV_InfillIncrement
    /// comes from CreateDefaultProfile51 and so follows any edit made there.
    /// </summary>
    public static Configuration CreateVariantProfile13()
    {
        var config = CreateDefaultProfile51();
        // This changes only the instance just returned, so default profiles built by other calls
        // keep an IV_InfillIncrement of 1.
        config.IV_InfillIncrement = 0f;
        return config;
    }
}
