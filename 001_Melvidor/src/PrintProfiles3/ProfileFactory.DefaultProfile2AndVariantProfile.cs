/*
 * Builds two fixed print configuration objects for the partial ProfileFactory class. Each method
 * creates a new Melvidor.Configuration.Configuration, assigns a literal to each member it names
 * and returns the instance. Neither method takes input or shares state, so every call yields a
 * separate object that the caller may change freely. Both methods set the same members, in the
 * same order, to the same values, except IV_InfillIncrement, which is 1 in CreateDefaultProfile2
 * and 0 in CreateVariantProfile. No assignment reads another member, and any member left unnamed
 * keeps whatever the Configuration constructor gave it.
 */
namespace PrintProfiles3
{
  public partial class ProfileFactory
  {
    /// <summary>
    /// Takes no arguments and allocates a new instance on each call; nothing is cached or reused.
    /// Two calls therefore return two independent objects, and edits one caller makes to its copy
    /// never reach another.
    /// </summary>
    public static Melvidor.Configuration.Configuration CreateDefaultProfile2()   //  Z-ABS + Support model with default config 119.82, 119.82, 126.10
    {
      // Every assignment below writes through this local, and none reads a value back, so
      // reordering the lines changes nothing within this method.
      Melvidor.Configuration.Configuration Configuration = new Melvidor.Configuration.Configuration();
      // The minimal snake length, 0.2, is four times the minimal segment length, 0.05.
      Configuration.InfillMinimalSegmentLength = 0.05f;
      Configuration.InfillMinimalSnakeLength = 0.2f;
      // The support simplification tolerance, 0.0625, is ten times the model tolerance, 0.00625.
      Configuration.SimplifyPolygonModel = 0.00625f;
      Configuration.SimplifyPolygonSupport = 0.0625f;
      // The infill slow-down time is 8 while the contour slow-down time is 0; the 1.6 ratio is
      // stored either way.
      Configuration.LayerMinTimeInfillSlow = 8;
      Configuration.PolygonMinTimeContourSlow = 0f;
      Configuration.PolygonContourSlowRatio = 1.6f;
      // The other motion speeds assigned in this method are all at least 480 (the extruder-change
      // speeds), so each is above this 300 limit.
      Configuration.MinSpeedLimit = 300;
      // The top shift and the default bottom shift are both 0.3, and the plain bottom shift is
      // smaller at 0.08.
      Configuration.ShiftToGenerateTop = 0.3f;
      Configuration.ShiftToGenerateBottom = 0.08f;
      Configuration.ShiftToGenerateBottomDef = 0.3f;
      // The hole-avoidance offset of 0.4 equals NozzleDiameter, which is set at the end of the
      // method.
      Configuration.AvoidHoles = 10f;
      Configuration.AvoidHolesOffset = 0.4f;
      // Both K factors are 0 for model and support alike.
      Configuration.LinearAdvanceKFactorModel = 0f;
      Configuration.LinearAdvanceKFactorSupport = 0f;
      // The 1.2 feed ratio for short contour segments matches SL_BottomContourFeedRatio further
      // down.
      Configuration.MinContoursSegmentLength = 1.6f;
      Configuration.MinContoursSegmentFeedRatio = 1.2f;
      // X and Y share one factor, and Z is larger by 126.10 − 119.82 = 6.28.
      Configuration.ModelAutoScaleFactorX = 119.82f;
      Configuration.ModelAutoScaleFactorY = 119.82f;
      Configuration.ModelAutoScaleFactorZ = 126.10f;
      // The model and support extruders are set to the same temperature, 245, and the bed and
      // chamber share 120.
      Configuration.TempExtruder = 245;
      Configuration.SupportTempExtruder = 245;
      Configuration.TempBed = 120;
      Configuration.TempChamber = 120;
      // The low temperatures differ between model (60) and support (180), while their warming
      // times (75 and 70) differ by only 5 and both margins are 10.
      Configuration.LowTempModel = 60;
      Configuration.LowTempSupport = 180;
      Configuration.WarmingTimeFromLowTempModel = 75;
      Configuration.WarmingTimeFromLowTempSupport = 70;
      Configuration.WarmingMarginTimeFromLowTempModel = 10;
      Configuration.WarmingMarginTimeFromLowTempSupport = 10;
      // Two time/speed pairs: 100 at time 15 and 0 at time 45. The fixed-speed flag is false, but
      // a fixed speed of 70 is still stored with it.
      Configuration.AutofanMinTime = 15f;
      Configuration.AutofanMinTimeSpeed = 100;
      Configuration.AutofanMaxTime = 45f;
      Configuration.AutofanMaxTimeSpeed = 0;
      Configuration.AutofanFixedEnabled = false;
      Configuration.AutofanFixedSpeed = 70f;
      // Among the fan members, only the filtration fan (50), VDT_FanSpeed (40) and BR_FanSpeed
      // (50) are non-zero.
      Configuration.FiltrationFanSpeed = 50f;
      Configuration.VDB_FanSpeed = 0;
      Configuration.VDT_FanSpeed = 40;
      Configuration.VT_FanSpeed = 0;
      Configuration.VB_FanSpeed = 0;
      Configuration.FL_FanSpeed = 0;
      Configuration.SG_SS_FanSpeed = 0;
      Configuration.BR_FanSpeed = 50;
      Configuration.Raft_FanSpeed = 0;
      // Three contours are printed from the outside. The outer offset of 0.22 equals
      // ShrinkageCompensation and SL_OverhangingContourShift, and SL_BottomContourShift, at 0.88,
      // is four times that figure.
      Configuration.SL_ContourQuantity = 3;
      Configuration.SL_PrintContoursFromOutside = true;
      Configuration.SL_ContourFeed = 0.0376f;
      Configuration.SL_ContourSpeed = 1200;
      Configuration.SL_ContourOffset = 0.22f;
      Configuration.ShrinkageCompensation = 0.22f;
      // The inner contours run at the same speed as the outer ones (1200), with a slightly lower
      // feed (0.0356 against 0.0376) and a larger offset (0.48 against 0.22).
      Configuration.SL_InnerContourFeed = 0.0356f;
      Configuration.SL_InnerContourSpeed = 1200;
      Configuration.SL_InnerContourOffset = 0.48f;
      Configuration.SL_OverhangingContourShift = 0.22f;
      Configuration.SL_OverhangingContoursFeedRatio = 1.25f;
      Configuration.SL_BottomContourShift = 0.88f;
      Configuration.SL_BottomContourFeedRatio = 1.2f;
      Configuration.NozzleOffsetHole = 0.3f;  //Model generation - small hole entrance size = NozzleOffsetHole * layer width

      // In this group, infill and contour share the feed 0.0514, but the contour speed (2400) is
      // lower than the infill speed (3600). Connectors are false here, while the VDT, VT, VB and
      // IV groups below all set them true.
      Configuration.VDB_InfillFeed = 0.0514f;
      Configuration.VDB_InfillSpeed = 3600;
      Configuration.VDB_InfillIncrement = 0.64f;
      Configuration.VDB_InfillOffset = 0.3f;
      Configuration.VDB_InfillRotate = 45f;
      Configuration.VDB_InfillConnectors = false;
      Configuration.VDB_PrintContour = true;
      Configuration.VDB_ContourFeed = 0.0514f;
      Configuration.VDB_ContourSpeed = 2400;
      Configuration.VDB_ContourOffset = 0.25f;
      Configuration.VDB_Enlarge = 2.0f;

      // At 5400, this infill speed is the highest extrusion speed in the method; only
      // R_IdleMoveSpeed is higher. Unlike VDB, VT and VB, this group sets no Enlarge value.
      Configuration.VDT_InfillFeed = 0.0479f;
      Configuration.VDT_InfillSpeed = 5400;
      Configuration.VDT_InfillIncrement = 0.74f;
      Configuration.VDT_InfillOffset = 0.3f;
      Configuration.VDT_InfillRotate = 45f;
      Configuration.VDT_InfillConnectors = true;

      // Quantity 7 with surface quantity 4. The 0.12 offset is the smallest non-zero infill offset
      // among the V groups.
      Configuration.VT_InfillFeed = 0.0314f;
      Configuration.VT_InfillSpeed = 2100;
      Configuration.VT_InfillIncrement = 0.41f;
      Configuration.VT_InfillOffset = 0.12f;
      Configuration.VT_InfillRotate = 45f;
      Configuration.VT_InfillConnectors = true;
      Configuration.VT_Enlarge = 2.0f;
      Configuration.VT_Quantity = 7;
      Configuration.VT_SurfaceQuantity = 4;
      // The minimum small width of 0.099 recurs as VS_MinSmallWidth, VBS_MinSmallWidth and
      // VTS_MinSmallWidth below.
      Configuration.VT_InfillSmallMinWidth = 0.099f;
      Configuration.VT_InfillSmallMinLength = 1.0f;

      // This group rotates 75 degrees where VDB, VDT and VT use 45, and it has quantity 3 with
      // surface quantity 1. It shares Enlarge 2.0 with VDB and VT.
      Configuration.VB_InfillFeed = 0.0376f;
      Configuration.VB_InfillSpeed = 1800;
      Configuration.VB_InfillIncrement = 0.36f;
      Configuration.VB_InfillOffset = 0.3f;
      Configuration.VB_InfillRotate = 75f;
      Configuration.VB_InfillConnectors = true;
      Configuration.VB_Enlarge = 2.0f;
      Configuration.VB_Quantity = 3;
      Configuration.VB_SurfaceQuantity = 1;

      // The VS, VBS and VTS groups share the width range 0.099 to 0.88 but take different feed
      // ranges: 0.01–0.0652, 0.03–0.0514 and 0.02–0.0755 respectively.
      Configuration.VS_Enable = true;
      Configuration.VS_MinSmallWidth = 0.099f;
      Configuration.VS_MinSmallFeed = 0.01f;
      Configuration.VS_MaxSmallWidth = 0.88f;
      Configuration.VS_MaxSmallFeed = 0.0652f;
      Configuration.VS_MinOneLineWidth = 0.3f;
      Configuration.VS_MinSnakeLength = 0.6f;
      // The VS_Old values are set alongside the VS_Enable flag, so the returned object carries
      // both sets of small-area figures.
      Configuration.VS_Old_Increment = 0.4f;
      Configuration.VS_Old_Offset = 0.18f;
      Configuration.VS_Old_MinSegmentLength = 0.2f;
      Configuration.VS_Old_Feed = 0.0296f;

      // VBS_MaxSmallFeed (0.0514) matches VDB_InfillFeed and FL_SupportFeed.
      Configuration.VBS_MinSmallWidth = 0.099f;
      Configuration.VBS_MinSmallFeed = 0.03f;
      Configuration.VBS_MaxSmallWidth = 0.88f;
      Configuration.VBS_MaxSmallFeed = 0.0514f;

      Configuration.VTS_MinSmallWidth = 0.099f;
      Configuration.VTS_MinSmallFeed = 0.02f;
      Configuration.VTS_MaxSmallWidth = 0.88f;
      Configuration.VTS_MaxSmallFeed = 0.0755f;

      // The infill feed of 0.0652 equals VS_MaxSmallFeed.
      Configuration.IV_InfillFeed = 0.0652f;
      Configuration.IV_InfillSpeed = 3000;
      // This is the one value in the method that differs from CreateVariantProfile, which sets 0
      // here.
      Configuration.IV_InfillIncrement = 1f;
      Configuration.IV_InfillOffset = 0.4f;
      Configuration.IV_InfillRotate = 45f;
      Configuration.IV_InfillConnectors = true;
      Configuration.IV_InfillEndAdd = 0f;

      // These first-layer values apply alongside EnableRaft = true, which is set below. The infill
      // increment of 0.36 matches VB_InfillIncrement and FLNR_InfillIncrement.
      Configuration.EnableFirstLayer = true;
      Configuration.FL_ContourFeed = 0.0445f;
      Configuration.FL_ContourSpeed = 1500;
      Configuration.FL_InnerContourOffset = 0.44f;
      Configuration.FL_InfillFeed = 0.0393f;
      Configuration.FL_InfillSpeed = 1800;
      Configuration.FL_InfillIncrement = 0.36f;
      Configuration.FL_InfillOffset = 0.0f;
      Configuration.FL_SecondLayerLower = 0.05f;
      Configuration.FL_SupportFeed = 0.0514f;
      Configuration.FL_InfillIncrementSupportRatio = 1.5f;
      Configuration.FL_ModelSpace = 0f;

      // Compared with the FL group, this group keeps the same speeds (1500 and 1800) and inner
      // offset (0.44) but lowers every feed: contour 0.0356 against 0.0445, infill 0.0315 against
      // 0.0393, support 0.0308 against 0.0514. It also raises the infill offset from 0 to 0.2.
      Configuration.EnableFirstLayerNoRaft = true;
      Configuration.FLNR_ContourFeed = 0.0356f;
      Configuration.FLNR_ContourSpeed = 1500;
      Configuration.FLNR_InnerContourOffset = 0.44f;
      Configuration.FLNR_InfillFeed = 0.0315f;
      Configuration.FLNR_InfillSpeed = 1800;
      Configuration.FLNR_InfillIncrement = 0.36f;
      Configuration.FLNR_InfillOffset = 0.2f;
      Configuration.FLNR_SupportFeed = 0.0308f;

      // The 165-degree rotation is the largest angle set in the method. The pyramid area is 0,
      // while the pyramid angle of 60 and the default angle of 47 are still stored.
      Configuration.SB_Feed = 0.0411f;
      Configuration.SB_Speed = 2500;
      Configuration.SB_InfillIncrement = 0.55f;
      Configuration.SB_InfillOffset = 0.6f;
      Configuration.SB_InfillRotate = 165f;
      Configuration.SB_PyramidArea = 0f;
      Configuration.SB_PyramidAngle = 60f;
      // The horizontal space is smaller for overhangs (0.5) than in general (0.7), and both
      // vertical spaces are 0.
      Configuration.SB_HorizontalSpace = 0.7f;
      Configuration.SB_HorizontalSpaceOverhang = 0.5f;
      Configuration.SB_VerticalSpaceTop = 0;
      Configuration.SB_VerticalSpaceBottom = 0;
      Configuration.SB_DefaultAngle = 47;
      Configuration.SB_MinWidth = 0.4f;
      Configuration.SB_MinArea = 1f;
      Configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
      // The support is divided every 5 in height with an XY increment of 5 and a width of 1.
      Configuration.SB_DivideSupportEveryXMillimeters = 5f;
      Configuration.SB_DivideSupportXYIncrement = 5f;
      Configuration.SB_DivideSupportXYWidth = 1;
      Configuration.SB_ModelOffsetDistance = 2f;
      Configuration.SB_ModelOffsetMinWidth = 1f;
      // SG_Quantity is 0 at the end of this group, even though feed, speed, increment, offset and
      // rotation are all given.
      Configuration.SG_InfillFeed = 0.0634f;
      Configuration.SG_InfillSpeed = 3000;
      Configuration.SG_InfillIncrement = 0.936f;
      Configuration.SG_InfillOffset = 0.2f;
      Configuration.SG_InfillRotate = 75f;
      Configuration.SG_EatSupportBase = 0.2f;
      Configuration.SG_Quantity = 0;

      // At −0.005, this is the only negative offset in the method. The rotation is 30, with 2
      // layers and 1 contour.
      Configuration.SS_InfillFeed = 0.0411f;
      Configuration.SS_InfillSpeed = 3000;
      Configuration.SS_InfillIncrement = 0.53f;
      Configuration.SS_InfillOffset = -0.005f;
      Configuration.SS_InfillRotate = 30f;
      Configuration.SS_PrintContour = true;
      Configuration.SS_ContourFeed = 0.0411f;
      Configuration.SS_ContourSpeed = 3000;
      Configuration.SS_ContourOffset = 0f;
      Configuration.SS_ContourQuantity = 1;
      Configuration.SS_Enlarge = 0.7f;
      Configuration.SS_Flood = 1f;
      Configuration.SS_Quantity = 2;
      // Both eat values (0.2) match SG_EatSupportBase.
      Configuration.SS_EatSupportBase = 0.2f;
      Configuration.SS_EatSupportGrid = 0.2f;
      // The anti-warping ring is disabled, but its layer count, offset and width are still filled
      // in.
      Configuration.SS_AntiWarpingRing_Enable = false;
      Configuration.SS_AntiWarpingRing_Layers = 4;
      Configuration.SS_AntiWarpingRing_Offset = 0.5f;
      Configuration.SS_AntiWarpingRing_Width = 0.858f;

      // The −30 rotation mirrors SS_InfillRotate (30), so the two patterns cross at 60 degrees.
      // Together with SS_InfillOffset, it is one of only two negative values in the method.
      Configuration.SBT_Enabled = true;
      Configuration.SBT_InfillFeed = 0.0376f;
      Configuration.SBT_InfillSpeed = 3000;
      Configuration.SBT_InfillIncrement = 0.5f;
      Configuration.SBT_InfillOffset = 0.26f;
      Configuration.SBT_InfillRotate = -30f;
      Configuration.SBT_Flood = 1f;

      // Bridges are off, but the full bridge group, and BR_FanSpeed above, are still assigned.
      Configuration.EnableBridge = false;
      Configuration.BR_MaxLength = 20f;
      Configuration.BR_InfillFeed = 0.0686f;
      Configuration.BR_InfillSpeed = 2400;
      Configuration.BR_InfillIncrement = 0.84f;
      // BR_Enlarge (0.672) is 0.8 times BR_InfillIncrement (0.84).
      Configuration.BR_Offset = 0.42f;
      Configuration.BR_Enlarge = 0.672f;
      Configuration.BR_BridgeContourFeedRatio = 1.0f;
      Configuration.BR_BridgeContourSpeed = 1200;
      Configuration.BR_BridgeSmallFeedRatio = 1.0f;
      Configuration.BR_BridgeSmallSpeed = 2400;

      // The raft is enabled. The RB, R2 and RG feeds of 0.1 are the largest feeds in the method,
      // and all three run at 1000.
      Configuration.EnableRaft = true;
      Configuration.RaftBaseDoubleContour = false;
      Configuration.RB_Feed = 0.1f;
      Configuration.RB_Speed = 1000;
      Configuration.RB_Increment = 1.02f;
      Configuration.RB_Offsets = 1.0f;
      Configuration.RB_InfillRotate = 0f;
      Configuration.RB_RG_Enlarge = 3f;
      // The raft base height and the raft default height are both 0.25, which is above
      // SliceThickness (0.2).
      Configuration.RB_Height = 0.25f;
      Configuration.RB_CleaningLineLength = 60f;
      Configuration.RB_RaftDefaultHeight = 0.25f;

      // R2_Quantity is 0, while RG and RS below use 10 and 1.
      Configuration.R2_Feed = 0.1f;
      Configuration.R2_Speed = 1000;
      Configuration.R2_Quantity = 0;

      Configuration.RG_Feed = 0.1f;
      Configuration.RG_Speed = 1000;
      Configuration.RG_Increment = 1.02f;
      // RG and RS both rotate 90, and the raft base rotates 0.
      Configuration.RG_InfillRotate = 90f;
      Configuration.RG_Quantity = 10;

      // The raft surface feed, 0.054, is about half the grid feed of 0.1, with an increment of 0.5
      // against 1.02.
      Configuration.RS_Feed = 0.054f;
      Configuration.RS_Speed = 1200;
      Configuration.RS_Increment = 0.5f;
      Configuration.RS_InfillRotate = 90f;
      Configuration.RS_Enlarge = 0.6f;
      Configuration.RS_Quantity = 1;

      // Three BRM passes at an offset of 0.35.
      Configuration.BRM_Feed = 0.05f;
      Configuration.BRM_Speed = 2100;
      Configuration.BRM_Increment = 0.6f;
      Configuration.BRM_Offset = 0.35f;
      Configuration.BRM_Quantity = 3;

      // At 7200, the idle move is the fastest speed in the method.
      Configuration.R_IdleMoveSpeed = 7200;
      Configuration.R_MinLength = 2f;                  //  Retraction 
      Configuration.R_ForceRetractionOnLayerChange = true;
      // Each forward value exceeds its back value: 1.02 against 1 for the model and 2.01 against 2
      // for the support. The waste-tower forwards, 1.04 and 2.02, add 0.04 and 0.02 instead.
      // Support moves run at 3600 rather than 2000.
      Configuration.R_Back = 1f;
      Configuration.R_BackSpeed = 2000;
      Configuration.R_Forward = 1.02f;
      Configuration.R_ForwardSpeed = 2000;
      Configuration.R_BackSupport = 2f;
      Configuration.R_BackSupportSpeed = 3600;
      Configuration.R_ForwardSupport = 2.01f;
      Configuration.R_ForwardSupportSpeed = 3600;
      Configuration.R_ForwardWasteTower = 1.04f;
      Configuration.R_ForwardSupportWasteTower = 2.02f;
      // The long-jump and idle-forward amounts are all 0.
      Configuration.R_LongJump = 0f;
      Configuration.R_LongJumpAdd = 0f;
      Configuration.R_ForwardIdle = 0f;
      // Z lift is enabled with a minimum length of 2, equal to R_MinLength, a height of 0.6 and a
      // jump value of 1.
      Configuration.R_LiftZEnable = true;
      Configuration.R_LiftZMinLength = 2f;
      Configuration.R_LiftZHeight = 0.6f;
      Configuration.R_JumpLiftZ = 1f;

      // The entrance and exit lengths are both 0.4, equal to NozzleDiameter; the exit feed is 0
      // and the entrance feed is 0.03.
      Configuration.SeamZigZag = 0.25f;
      Configuration.ContourEntranceLength = 0.4f;
      Configuration.ContourEntranceFeed = 0.03f;
      Configuration.ContourExitLength = 0.4f;
      Configuration.ContourExitFeed = 0.0f;
      // CutContourStart (0.08) is half of CutContour (0.16). Both second-cut values are 0, and the
      // support cut is 0.4 with a start of 0.
      Configuration.CutContour = 0.16f;
      Configuration.CutContourStart = 0.08f;
      Configuration.CutContourSecond = 0.0f;
      Configuration.CutContourSecondStart = 0.0f;
      Configuration.CutContourSupport = 0.4f;
      Configuration.CutContourSupportStart = 0.0f;
      Configuration.SeamAvoidOverhangsShift = 0.085f;
      Configuration.CutInfillPushContoursEnabled = false;

      // Model, raft and raft last grid share index 0, while support and raft surface share index
      // 1.
      Configuration.ES_ExtruderNrModel = 0;                  //  number of model extruder default=0
      Configuration.ES_ExtruderNrSupport = 1;                //  number of support extruder default=1
      Configuration.ES_ExtruderNrRaftLastGrid = 0;           //  number of raft extruder in last grid layer (nearest model) default=0
      Configuration.ES_ExtruderNrRaftSurface = 1;            //  number of raft extruder in surface layer (nearest support) default=1
      Configuration.ES_ExtruderNrRaft = 0;                   //  number of extruder used in raft layers
      // Changing to model and changing to support use the same figures: 20 retracted and 20
      // purged, each at 480.
      Configuration.ES_RetractionBeforeChangeToModel = 20f;          //  retraction before changing  extruder to model
      Configuration.ES_RetractionBeforeChangeToModelSpeed = 480;     //  retraction before changing  speed to model
      Configuration.ES_PurgeAfterChangeToModel = 20f;                //  purge after changing  extruder to model
      Configuration.ES_PurgeAfterChangeToModelSpeed = 480;           //  purge after changing  speed to model
      Configuration.ES_RetractionBeforeChangeToSupport = 20f;        //  retraction before changing  extruder to support
      Configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;   //  retraction before changing  extude speed to support
      Configuration.ES_PurgeAfterChangeToSupport = 20f;              //  purge after changing extruder to support
      Configuration.ES_PurgeAfterChangeToSupportSpeed = 480;         //  purge after changing  extude speed to support
      // Both brushing values are 0.
      Configuration.ES_SleepTimeBeforeBrushing = 0;                  //  sleep time before extruder brushing
      Configuration.ES_BrushingTimes = 0;                            //  brushing times for each retraction
      Configuration.ES_CoolingTower = false;
      // Read as a size around a centre, 40 by 16 about (100, 299) spans X from 80 to 120 and Y
      // from 291 to 307.
      Configuration.ES_WasteTowerSizeX = 40f;
      Configuration.ES_WasteTowerSizeY = 16f;
      Configuration.ES_WasteTowerCenterX = 100f;
      Configuration.ES_WasteTowerCenterY = 299f;
      Configuration.ES_WasteTowerOffset = 0.75f;
      Configuration.ES_WasteTowerSpeedModel = 2000;
      Configuration.ES_WasteTowerSpeedSupport = 2000;
      // The waste-tower feed of 0.0376 matches SL_ContourFeed, VB_InfillFeed and SBT_InfillFeed,
      // and model and support share both speed and feed.
      Configuration.ES_WasteTowerFeedModel = 0.0376f;
      Configuration.ES_WasteTowerFeedSupport = 0.0376f;
      // This is the only double literal among the assignments, so this member must accept a
      // double, while the float literals elsewhere convert implicitly.
      Configuration.ES_SupportOffsetZ = 0.0;
      // The slice thickness of 0.2 is half the nozzle diameter of 0.4.
      Configuration.SliceThickness = 0.2f;
      Configuration.NozzleDiameter = 0.4f;


      // The caller receives the sole reference to the new instance; the method keeps none.
      return Configuration;
    }
    #region CreateVariantProfile

    /// <summary>
    /// Produces a new instance on each call, member for member the same as CreateDefaultProfile2
    /// except for IV_InfillIncrement. Because the two bodies are separate copies, a value meant to
    /// stay shared has to be edited in both.
    /// </summary>
    public static Melvidor.Configuration.Configuration CreateVariantProfile() //  Z-ABS + Support model with default config 119.82, 119.82, 126.10
    {
      // As in CreateDefaultProfile2, every assignment below writes through this fresh local and
      // none reads another member.
      Melvidor.Configuration.Configuration Configuration = new Melvidor.Configuration.Configuration();
      // From here up to the IV group, each line matches the corresponding line of
      // CreateDefaultProfile2 in both value and order.
      Configuration.InfillMinimalSegmentLength = 0.05f;
      Configuration.InfillMinimalSnakeLength = 0.2f;
      Configuration.SimplifyPolygonModel = 0.00625f;
      Configuration.SimplifyPolygonSupport = 0.0625f;
      Configuration.LayerMinTimeInfillSlow = 8;
      Configuration.PolygonMinTimeContourSlow = 0f;
      Configuration.PolygonContourSlowRatio = 1.6f;
      Configuration.MinSpeedLimit = 300;
      Configuration.ShiftToGenerateTop = 0.3f;
      Configuration.ShiftToGenerateBottom = 0.08f;
      Configuration.ShiftToGenerateBottomDef = 0.3f;
      Configuration.AvoidHoles = 10f;
      Configuration.AvoidHolesOffset = 0.4f;
      Configuration.LinearAdvanceKFactorModel = 0f;
      Configuration.LinearAdvanceKFactorSupport = 0f;
      Configuration.MinContoursSegmentLength = 1.6f;
      Configuration.MinContoursSegmentFeedRatio = 1.2f;
      // The scale factors repeat those of CreateDefaultProfile2, with Z again larger than X and Y
      // by 6.28.
      Configuration.ModelAutoScaleFactorX = 119.82f;
      Configuration.ModelAutoScaleFactorY = 119.82f;
      Configuration.ModelAutoScaleFactorZ = 126.10f;
      Configuration.TempExtruder = 245;
      Configuration.SupportTempExtruder = 245;
      Configuration.TempBed = 120;
      Configuration.TempChamber = 120;
      Configuration.LowTempModel = 60;
      Configuration.LowTempSupport = 180;
      Configuration.WarmingTimeFromLowTempModel = 75;
      Configuration.WarmingTimeFromLowTempSupport = 70;
      Configuration.WarmingMarginTimeFromLowTempModel = 10;
      Configuration.WarmingMarginTimeFromLowTempSupport = 10;
      Configuration.AutofanMinTime = 15f;
      Configuration.AutofanMinTimeSpeed = 100;
      Configuration.AutofanMaxTime = 45f;
      Configuration.AutofanMaxTimeSpeed = 0;
      Configuration.AutofanFixedEnabled = false;
      Configuration.AutofanFixedSpeed = 70f;
      Configuration.FiltrationFanSpeed = 50f;
      Configuration.VDB_FanSpeed = 0;
      Configuration.VDT_FanSpeed = 40;
      Configuration.VT_FanSpeed = 0;
      Configuration.VB_FanSpeed = 0;
      Configuration.FL_FanSpeed = 0;
      Configuration.SG_SS_FanSpeed = 0;
      Configuration.BR_FanSpeed = 50;
      Configuration.Raft_FanSpeed = 0;
      Configuration.SL_ContourQuantity = 3;
      Configuration.SL_PrintContoursFromOutside = true;
      Configuration.SL_ContourFeed = 0.0376f;
      Configuration.SL_ContourSpeed = 1200;
      Configuration.SL_ContourOffset = 0.22f;
      Configuration.ShrinkageCompensation = 0.22f;
      Configuration.SL_InnerContourFeed = 0.0356f;
      Configuration.SL_InnerContourSpeed = 1200;
      Configuration.SL_InnerContourOffset = 0.48f;
      Configuration.SL_OverhangingContourShift = 0.22f;
      Configuration.SL_OverhangingContoursFeedRatio = 1.25f;
      Configuration.SL_BottomContourShift = 0.88f;
      Configuration.SL_BottomContourFeedRatio = 1.2f;
      Configuration.NozzleOffsetHole = 0.3f;  //Model generation - small hole entrance size = NozzleOffsetHole * layer width

      // The V, VS, VBS and VTS groups that follow match CreateDefaultProfile2 exactly.
      Configuration.VDB_InfillFeed = 0.0514f;
      Configuration.VDB_InfillSpeed = 3600;
      Configuration.VDB_InfillIncrement = 0.64f;
      Configuration.VDB_InfillOffset = 0.3f;
      Configuration.VDB_InfillRotate = 45f;
      Configuration.VDB_InfillConnectors = false;
      Configuration.VDB_PrintContour = true;
      Configuration.VDB_ContourFeed = 0.0514f;
      Configuration.VDB_ContourSpeed = 2400;
      Configuration.VDB_ContourOffset = 0.25f;
      Configuration.VDB_Enlarge = 2.0f;

      Configuration.VDT_InfillFeed = 0.0479f;
      Configuration.VDT_InfillSpeed = 5400;
      Configuration.VDT_InfillIncrement = 0.74f;
      Configuration.VDT_InfillOffset = 0.3f;
      Configuration.VDT_InfillRotate = 45f;
      Configuration.VDT_InfillConnectors = true;

      Configuration.VT_InfillFeed = 0.0314f;
      Configuration.VT_InfillSpeed = 2100;
      Configuration.VT_InfillIncrement = 0.41f;
      Configuration.VT_InfillOffset = 0.12f;
      Configuration.VT_InfillRotate = 45f;
      Configuration.VT_InfillConnectors = true;
      Configuration.VT_Enlarge = 2.0f;
      Configuration.VT_Quantity = 7;
      Configuration.VT_SurfaceQuantity = 4;
      Configuration.VT_InfillSmallMinWidth = 0.099f;
      Configuration.VT_InfillSmallMinLength = 1.0f;

      Configuration.VB_InfillFeed = 0.0376f;
      Configuration.VB_InfillSpeed = 1800;
      Configuration.VB_InfillIncrement = 0.36f;
      Configuration.VB_InfillOffset = 0.3f;
      Configuration.VB_InfillRotate = 75f;
      Configuration.VB_InfillConnectors = true;
      Configuration.VB_Enlarge = 2.0f;
      Configuration.VB_Quantity = 3;
      Configuration.VB_SurfaceQuantity = 1;

      Configuration.VS_Enable = true;
      Configuration.VS_MinSmallWidth = 0.099f;
      Configuration.VS_MinSmallFeed = 0.01f;
      Configuration.VS_MaxSmallWidth = 0.88f;
      Configuration.VS_MaxSmallFeed = 0.0652f;
      Configuration.VS_MinOneLineWidth = 0.3f;
      Configuration.VS_MinSnakeLength = 0.6f;
      Configuration.VS_Old_Increment = 0.4f;
      Configuration.VS_Old_Offset = 0.18f;
      Configuration.VS_Old_MinSegmentLength = 0.2f;
      Configuration.VS_Old_Feed = 0.0296f;

      Configuration.VBS_MinSmallWidth = 0.099f;
      Configuration.VBS_MinSmallFeed = 0.03f;
      Configuration.VBS_MaxSmallWidth = 0.88f;
      Configuration.VBS_MaxSmallFeed = 0.0514f;

      Configuration.VTS_MinSmallWidth = 0.099f;
      Configuration.VTS_MinSmallFeed = 0.02f;
      Configuration.VTS_MaxSmallWidth = 0.88f;
      Configuration.VTS_MaxSmallFeed = 0.0755f;

      // Feed, speed, offset, rotation, connectors and end-add in this group all match
      // CreateDefaultProfile2.
      Configuration.IV_InfillFeed = 0.0652f;
      Configuration.IV_InfillSpeed = 3000;
      // The single divergence from CreateDefaultProfile2, which sets 1 here. Every other member in
      // both methods carries the same literal.
      Configuration.IV_InfillIncrement = 0f;
      Configuration.IV_InfillOffset = 0.4f;
      Configuration.IV_InfillRotate = 45f;
      Configuration.IV_InfillConnectors = true;
      Configuration.IV_InfillEndAdd = 0f;

      // From this point to the return, the values again match CreateDefaultProfile2 one for one.
      Configuration.EnableFirstLayer = true;
      Configuration.FL_ContourFeed = 0.0445f;
      Configuration.FL_ContourSpeed = 1500;
      Configuration.FL_InnerContourOffset = 0.44f;
      Configuration.FL_InfillFeed = 0.0393f;
      Configuration.FL_InfillSpeed = 1800;
      Configuration.FL_InfillIncrement = 0.36f;
      Configuration.FL_InfillOffset = 0.0f;
      Configuration.FL_SecondLayerLower = 0.05f;
      Configuration.FL_SupportFeed = 0.0514f;
      Configuration.FL_InfillIncrementSupportRatio = 1.5f;
      Configuration.FL_ModelSpace = 0f;

      Configuration.EnableFirstLayerNoRaft = true;
      Configuration.FLNR_ContourFeed = 0.0356f;
      Configuration.FLNR_ContourSpeed = 1500;
      Configuration.FLNR_InnerContourOffset = 0.44f;
      Configuration.FLNR_InfillFeed = 0.0315f;
      Configuration.FLNR_InfillSpeed = 1800;
      Configuration.FLNR_InfillIncrement = 0.36f;
      Configuration.FLNR_InfillOffset = 0.2f;
      Configuration.FLNR_SupportFeed = 0.0308f;

      Configuration.SB_Feed = 0.0411f;
      Configuration.SB_Speed = 2500;
      Configuration.SB_InfillIncrement = 0.55f;
      Configuration.SB_InfillOffset = 0.6f;
      Configuration.SB_InfillRotate = 165f;
      Configuration.SB_PyramidArea = 0f;
      Configuration.SB_PyramidAngle = 60f;
      Configuration.SB_HorizontalSpace = 0.7f;
      Configuration.SB_HorizontalSpaceOverhang = 0.5f;
      Configuration.SB_VerticalSpaceTop = 0;
      Configuration.SB_VerticalSpaceBottom = 0;
      Configuration.SB_DefaultAngle = 47;
      Configuration.SB_MinWidth = 0.4f;
      Configuration.SB_MinArea = 1f;
      Configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
      Configuration.SB_DivideSupportEveryXMillimeters = 5f;
      Configuration.SB_DivideSupportXYIncrement = 5f;
      Configuration.SB_DivideSupportXYWidth = 1;
      Configuration.SB_ModelOffsetDistance = 2f;
      Configuration.SB_ModelOffsetMinWidth = 1f;
      Configuration.SG_InfillFeed = 0.0634f;
      Configuration.SG_InfillSpeed = 3000;
      Configuration.SG_InfillIncrement = 0.936f;
      Configuration.SG_InfillOffset = 0.2f;
      Configuration.SG_InfillRotate = 75f;
      Configuration.SG_EatSupportBase = 0.2f;
      Configuration.SG_Quantity = 0;

      Configuration.SS_InfillFeed = 0.0411f;
      Configuration.SS_InfillSpeed = 3000;
      Configuration.SS_InfillIncrement = 0.53f;
      Configuration.SS_InfillOffset = -0.005f;
      Configuration.SS_InfillRotate = 30f;
      Configuration.SS_PrintContour = true;
      Configuration.SS_ContourFeed = 0.0411f;
      Configuration.SS_ContourSpeed = 3000;
      Configuration.SS_ContourOffset = 0f;
      Configuration.SS_ContourQuantity = 1;
      Configuration.SS_Enlarge = 0.7f;
      Configuration.SS_Flood = 1f;
      Configuration.SS_Quantity = 2;
      Configuration.SS_EatSupportBase = 0.2f;
      Configuration.SS_EatSupportGrid = 0.2f;
      Configuration.SS_AntiWarpingRing_Enable = false;
      Configuration.SS_AntiWarpingRing_Layers = 4;
      Configuration.SS_AntiWarpingRing_Offset = 0.5f;
      Configuration.SS_AntiWarpingRing_Width = 0.858f;

      Configuration.SBT_Enabled = true;
      Configuration.SBT_InfillFeed = 0.0376f;
      Configuration.SBT_InfillSpeed = 3000;
      Configuration.SBT_InfillIncrement = 0.5f;
      Configuration.SBT_InfillOffset = 0.26f;
      Configuration.SBT_InfillRotate = -30f;
      Configuration.SBT_Flood = 1f;

      Configuration.EnableBridge = false;
      Configuration.BR_MaxLength = 20f;
      Configuration.BR_InfillFeed = 0.0686f;
      Configuration.BR_InfillSpeed = 2400;
      Configuration.BR_InfillIncrement = 0.84f;
      Configuration.BR_Offset = 0.42f;
      Configuration.BR_Enlarge = 0.672f;
      Configuration.BR_BridgeContourFeedRatio = 1.0f;
      Configuration.BR_BridgeContourSpeed = 1200;
      Configuration.BR_BridgeSmallFeedRatio = 1.0f;
      Configuration.BR_BridgeSmallSpeed = 2400;

      // The raft settings match CreateDefaultProfile2, with the raft enabled and the RB, R2 and RG
      // feeds at 0.1.
      Configuration.EnableRaft = true;
      Configuration.RaftBaseDoubleContour = false;
      Configuration.RB_Feed = 0.1f;
      Configuration.RB_Speed = 1000;
      Configuration.RB_Increment = 1.02f;
      Configuration.RB_Offsets = 1.0f;
      Configuration.RB_InfillRotate = 0f;
      Configuration.RB_RG_Enlarge = 3f;
      Configuration.RB_Height = 0.25f;
      Configuration.RB_CleaningLineLength = 60f;
      Configuration.RB_RaftDefaultHeight = 0.25f;

      Configuration.R2_Feed = 0.1f;
      Configuration.R2_Speed = 1000;
      Configuration.R2_Quantity = 0;

      Configuration.RG_Feed = 0.1f;
      Configuration.RG_Speed = 1000;
      Configuration.RG_Increment = 1.02f;
      Configuration.RG_InfillRotate = 90f;
      Configuration.RG_Quantity = 10;

      Configuration.RS_Feed = 0.054f;
      Configuration.RS_Speed = 1200;
      Configuration.RS_Increment = 0.5f;
      Configuration.RS_InfillRotate = 90f;
      Configuration.RS_Enlarge = 0.6f;
      Configuration.RS_Quantity = 1;

      Configuration.BRM_Feed = 0.05f;
      Configuration.BRM_Speed = 2100;
      Configuration.BRM_Increment = 0.6f;
      Configuration.BRM_Offset = 0.35f;
      Configuration.BRM_Quantity = 3;

      // The retraction figures repeat those of CreateDefaultProfile2, including forward amounts
      // slightly above the back amounts.
      Configuration.R_IdleMoveSpeed = 7200;
      Configuration.R_MinLength = 2f;                  //  Retraction 
      Configuration.R_ForceRetractionOnLayerChange = true;
      Configuration.R_Back = 1f;
      Configuration.R_BackSpeed = 2000;
      Configuration.R_Forward = 1.02f;
      Configuration.R_ForwardSpeed = 2000;
      Configuration.R_BackSupport = 2f;
      Configuration.R_BackSupportSpeed = 3600;
      Configuration.R_ForwardSupport = 2.01f;
      Configuration.R_ForwardSupportSpeed = 3600;
      Configuration.R_ForwardWasteTower = 1.04f;
      Configuration.R_ForwardSupportWasteTower = 2.02f;
      Configuration.R_LongJump = 0f;
      Configuration.R_LongJumpAdd = 0f;
      Configuration.R_ForwardIdle = 0f;
      Configuration.R_LiftZEnable = true;
      Configuration.R_LiftZMinLength = 2f;
      Configuration.R_LiftZHeight = 0.6f;
      Configuration.R_JumpLiftZ = 1f;

      Configuration.SeamZigZag = 0.25f;
      Configuration.ContourEntranceLength = 0.4f;
      Configuration.ContourEntranceFeed = 0.03f;
      Configuration.ContourExitLength = 0.4f;
      Configuration.ContourExitFeed = 0.0f;
      Configuration.CutContour = 0.16f;
      Configuration.CutContourStart = 0.08f;
      Configuration.CutContourSecond = 0.0f;
      Configuration.CutContourSecondStart = 0.0f;
      Configuration.CutContourSupport = 0.4f;
      Configuration.CutContourSupportStart = 0.0f;
      Configuration.SeamAvoidOverhangsShift = 0.085f;
      Configuration.CutInfillPushContoursEnabled = false;

      // The extruder assignment again pairs model, raft and raft last grid on 0, with support and
      // raft surface on 1.
      Configuration.ES_ExtruderNrModel = 0;                  //  number of model extruder default=0
      Configuration.ES_ExtruderNrSupport = 1;                //  number of support extruder default=1
      Configuration.ES_ExtruderNrRaftLastGrid = 0;           //  number of raft extruder in last grid layer (nearest model) default=0
      Configuration.ES_ExtruderNrRaftSurface = 1;            //  number of raft extruder in surface layer (nearest support) default=1
      Configuration.ES_ExtruderNrRaft = 0;                   //  number of extruder used in raft layers
      Configuration.ES_RetractionBeforeChangeToModel = 20f;          //  retraction before changing  extruder to model
      Configuration.ES_RetractionBeforeChangeToModelSpeed = 480;     //  retraction before changing  speed to model
      Configuration.ES_PurgeAfterChangeToModel = 20f;                //  purge after changing  extruder to model
      Configuration.ES_PurgeAfterChangeToModelSpeed = 480;           //  purge after changing  speed to model
      Configuration.ES_RetractionBeforeChangeToSupport = 20f;        //  retraction before changing  extruder to support
      Configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;   //  retraction before changing  extude speed to support
      Configuration.ES_PurgeAfterChangeToSupport = 20f;              //  purge after changing extruder to support
      Configuration.ES_PurgeAfterChangeToSupportSpeed = 480;         //  purge after changing  extude speed to support
      Configuration.ES_SleepTimeBeforeBrushing = 0;                  //  sleep time before extruder brushing
      Configuration.ES_BrushingTimes = 0;                            //  brushing times for each retraction
      Configuration.ES_CoolingTower = false;
      // The same 40 by 16 tower around (100, 299) as in CreateDefaultProfile2.
      Configuration.ES_WasteTowerSizeX = 40f;
      Configuration.ES_WasteTowerSizeY = 16f;
      Configuration.ES_WasteTowerCenterX = 100f;
      Configuration.ES_WasteTowerCenterY = 299f;
      Configuration.ES_WasteTowerOffset = 0.75f;
      Configuration.ES_WasteTowerSpeedModel = 2000;
      Configuration.ES_WasteTowerSpeedSupport = 2000;
      Configuration.ES_WasteTowerFeedModel = 0.0376f;
      Configuration.ES_WasteTowerFeedSupport = 0.0376f;
      // As before, this member takes a double literal while its neighbours take floats.
      Configuration.ES_SupportOffsetZ = 0.0;
      Configuration.SliceThickness = 0.2f;
      Configuration.NozzleDiameter = 0.4f;


      // Returns the only reference to the new object; no copy is kept here.
      return Configuration;
    }
    #endregion
  }
}
