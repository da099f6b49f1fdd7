/*
 * Supplies two fixed print profiles as Melvidor.Configuration.Configuration objects built only
 * from literal values. Each static method takes no input and reads no shared state: it constructs
 * a new Configuration, assigns a long run of members one by one, and returns it, so the methods
 * can be called in any order and any number of times. The two methods assign the same members with
 * the same values in the same order, except IV_InfillIncrement, which is 1 in
 * CreateAdditionalProfile12 and 0 in CreateZeroInfillIncrementProfile5. Members not named here
 * keep whatever the Configuration constructor gives them.
 */
namespace PrintProfiles2
{
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Static and parameterless. Every call constructs and returns its own Configuration filled
        /// from the literals below, so nothing carries over between calls. The result depends only
        /// on this body and on the defaults the Configuration constructor sets.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAdditionalProfile12()
        {
            // Every line after this one overwrites one member of the fresh object. A member that
            // is not listed keeps its constructor value, so a new setting added to Configuration
            // stays at that default here until a line for it is added to this method and to
            // CreateZeroInfillIncrementProfile5.
            Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            // SimplifyPolygonSupport (0.09375) is exactly ten times SimplifyPolygonModel
            // (0.009375). Changing one does not change the other.
            configuration.SimplifyPolygonModel = 0.009375f;
            configuration.SimplifyPolygonSupport = 0.09375f;
            // MinSpeedLimit 1200 is the same number used for BR_BridgeSmallSpeed and RB_Speed
            // further down. They are separate literals, so editing one leaves the others as they
            // are.
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3f;
            configuration.PolygonContourSlowRatio = 0.8f;
            configuration.MinSpeedLimit = 1200;
            // ShiftToGenerateBottomDef (0.3) matches ShiftToGenerateTop, while
            // ShiftToGenerateBottom is set lower, to 0.08.
            configuration.ShiftToGenerateTop = 0.3f;
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            // AvoidHoles is 0, yet AvoidHolesOffset is still given 0.4. The offset is assigned
            // whatever AvoidHoles holds.
            configuration.AvoidHoles = 0f;
            configuration.AvoidHolesOffset = 0.4f;
            // Both LinearAdvanceKFactor values are 0, for model and for support alike.
            configuration.LinearAdvanceKFactorModel = 0f;
            configuration.LinearAdvanceKFactorSupport = 0f;
            configuration.MinContoursSegmentLength = 0.34f;
            configuration.MinContoursSegmentFeedRatio = 1.15f;
            // All three axis factors are 100. Changing one of them alone makes the factors differ
            // per axis.
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            // SupportTempExtruder gets its own value of 0 rather than a copy of TempExtruder's
            // 240.
            configuration.TempExtruder = 240;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 30;
            // Both time and speed pairs are set: AutofanMinTime 10 goes with speed 100, and
            // AutofanMaxTime 60 goes with speed 0. AutofanFixedEnabled is also true with
            // AutofanFixedSpeed 100f, so the time-based pairs and the fixed speed are all present
            // in the same profile.
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMinTimeSpeed = 100;
            configuration.AutofanMaxTime = 60f;
            configuration.AutofanMaxTimeSpeed = 0;
            configuration.AutofanFixedEnabled = true;
            configuration.AutofanFixedSpeed = 100f;
            // The per-group fan values below are only 0 or 100. VDB_, VT_ and Raft_ get 0, and
            // VDT_, VB_, FL_, SG_SS_ and BR_ get 100. FiltrationFanSpeed is written with an f
            // suffix, unlike the plain integers used for the groups.
            configuration.FiltrationFanSpeed = 0f;
            configuration.VDB_FanSpeed = 0;
            configuration.VDT_FanSpeed = 100;
            configuration.VT_FanSpeed = 0;
            configuration.VB_FanSpeed = 100;
            configuration.FL_FanSpeed = 100;
            configuration.SG_SS_FanSpeed = 100;
            configuration.BR_FanSpeed = 100;
            configuration.Raft_FanSpeed = 0;
            // The SL_ offsets are tied by their numbers only. SL_ContourOffset,
            // ShrinkageCompensation and SL_OverhangingContourShift are all 0.22,
            // SL_InnerContourOffset is twice that (0.44), and SL_BottomContourShift is four times
            // it (0.88). Nothing here recomputes one from another.
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.0363f;
            configuration.SL_ContourSpeed = 1500;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            // The inner contour uses the same feed as the outer one (0.0363) but a higher speed,
            // 1800 against 1500.
            configuration.SL_InnerContourFeed = 0.0363f;
            configuration.SL_InnerContourSpeed = 1800;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.2f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 0.95f;
            configuration.NozzleOffsetHole = 0.24f;
            // In the VDB_ block the contour is enabled. VDB_ContourFeed equals VDB_InfillFeed at
            // 0.0563, but the contour speed is 3600 against 4800 for infill. The rotation is 45
            // and the infill offset is 0.
            configuration.VDB_InfillFeed = 0.0563f;
            configuration.VDB_InfillSpeed = 4800;
            configuration.VDB_InfillIncrement = 0.57f;
            configuration.VDB_InfillOffset = 0f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0563f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.36f;
            configuration.VDB_Enlarge = 2f;
            // The VDT_ block assigns no contour or Enlarge members. Its rotation of 45 is the same
            // as that of VDB_, VT_ and IV_.
            configuration.VDT_InfillFeed = 0.0593f;
            configuration.VDT_InfillSpeed = 3600;
            configuration.VDT_InfillIncrement = 0.56f;
            configuration.VDT_InfillOffset = 0.2f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            // VT_InfillIncrement and VT_InfillOffset are four-decimal literals, assigned as they
            // stand. VT_Quantity is 4 and VT_SurfaceQuantity is 2.
            configuration.VT_InfillFeed = 0.0304f;
            configuration.VT_InfillSpeed = 3600;
            configuration.VT_InfillIncrement = 0.3571f;
            configuration.VT_InfillOffset = 0.0816f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 4;
            configuration.VT_SurfaceQuantity = 2;
            // VT_InfillSmallMinWidth 0.099 is the same minimum width given to the VS_, VBS_ and
            // VTS_ groups.
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.033f;
            configuration.VB_InfillSpeed = 2400;
            configuration.VB_InfillIncrement = 0.48f;
            configuration.VB_InfillOffset = 0f;
            // The VB_ block rotates by 75 rather than the 45 used by the VT_ and VDT_ blocks. The
            // same 75 appears again in SG_InfillRotate.
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 3;
            // The u suffix makes this a uint literal, where VT_SurfaceQuantity takes a plain 2.
            // The line compiles only because the property's type accepts a uint by implicit
            // conversion.
            configuration.VB_SurfaceQuantity = 1u;
            // VS_ sets a width range from 0.099 to 0.88 and a feed range from 0.009 to 0.0896. The
            // VS_Old_ values are assigned in the same block, separate from those ranges.
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.009f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0896f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0407f;
            // VBS_ and VTS_ repeat VS_'s width range of 0.099 to 0.88 but each keeps its own feed
            // range: 0.03 to 0.043 for VBS_ and 0.009 to 0.0962 for VTS_. Moving the shared width
            // bound means editing all three groups.
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.03f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.043f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.009f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0962f;
            // Of the IV_ values, only the increment of 1 two lines down differs in
            // CreateZeroInfillIncrementProfile5. Feed 0.0497, speed 5400, offset 0.21, rotation
            // 45, connectors, and the zero start and end adds are repeated there unchanged.
            configuration.IV_InfillFeed = 0.0497f;
            configuration.IV_InfillSpeed = 5400;
            configuration.IV_InfillIncrement = 1f;
            configuration.IV_InfillOffset = 0.21f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0f;
            // FL_ContourFeed 0.0363 and FL_InnerContourOffset 0.44 equal the SL_ outer feed and
            // inner offset. Contour and infill speeds are both 1500.
            // FL_InfillIncrementSupportRatio 1.5 is stored beside FL_InfillIncrement 0.48 and is
            // not applied to it here.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0363f;
            configuration.FL_ContourSpeed = 1500;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.038f;
            configuration.FL_InfillSpeed = 1500;
            configuration.FL_InfillIncrement = 0.48f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.05f;
            configuration.FL_SupportFeed = 0.044f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.23f;
            // Compared with FL_, the FLNR_ block lowers the contour feed from 0.0363 to 0.0291 and
            // the infill feed from 0.038 to 0.0304. It keeps speeds of 1500, the inner offset of
            // 0.44 and the increment of 0.48, and raises the infill offset from 0 to 0.2.
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0291f;
            configuration.FLNR_ContourSpeed = 1500;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0304f;
            configuration.FLNR_InfillSpeed = 1500;
            configuration.FLNR_InfillIncrement = 0.48f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0264f;
            // SB_Feed 0.0264 is the same literal as FLNR_SupportFeed. SB_VerticalSpaceTop and
            // SB_VerticalSpaceBottom take the plain integers 1 and 0, while the other SB_ sizes
            // use float literals.
            configuration.SB_Feed = 0.0264f;
            configuration.SB_Speed = 6000;
            configuration.SB_InfillIncrement = 3f;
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
            configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
            // SG_Quantity is 1. SG_EatSupportBase is 0.2, the same value set for SS_EatSupportBase
            // and SS_EatSupportGrid below.
            configuration.SG_InfillFeed = 0.0596f;
            configuration.SG_InfillSpeed = 6000;
            configuration.SG_InfillIncrement = 0.912f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            // In the SS_ block, SS_InfillFeed, SS_ContourFeed and SS_SmallMaxFeed are all 0.0314,
            // and SS_SmallMaxWidth 0.42 equals SS_InfillIncrement. SS_InfillSpeed and
            // SS_ContourSpeed are both 3600.
            configuration.SS_InfillFeed = 0.0314f;
            configuration.SS_InfillSpeed = 3600;
            configuration.SS_InfillIncrement = 0.42f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0314f;
            configuration.SS_ContourSpeed = 3600;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 3;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.0314f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.42f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            // Both flags are false, and no other SS_AntiWarpingRing_ or SBT_ members are assigned,
            // so those keep the constructor's values.
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            // The bridge feed ratios BR_BridgeContourFeedRatio and BR_BridgeSmallFeedRatio are
            // both 1. BR_InfillSpeed 900 is the lowest nonzero value among the members here that
            // end in InfillSpeed.
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.0543f;
            configuration.BR_InfillSpeed = 900;
            configuration.BR_InfillIncrement = 0.36f;
            configuration.BR_Offset = 0.348f;
            configuration.BR_Enlarge = 0.5568f;
            configuration.BR_BridgeContourFeedRatio = 1f;
            configuration.BR_BridgeContourSpeed = 1500;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 1200;
            // RB_Height is 0.28, while RB_RaftDefaultHeight is 0.2, the same literal as
            // SliceThickness at the end. RB_RG_Enlarge 5 matches RS_Enlarge further down.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 1200;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_RG_Enlarge = 5f;
            configuration.RB_Height = 0.28f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            // The R2_, RG_, RS_ and BRM_ blocks each carry a Quantity: 1, 1, 2 and 2.
            // RG_InfillRotate 90 and RS_InfillRotate 10 differ from RB_InfillRotate 0.
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 6000;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 5400;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 1;
            configuration.RS_Feed = 0.036f;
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
            // Back and forward retraction are symmetric at 1.8 and speed 4800. R_ForwardWasteTower
            // repeats 1.8, and R_IdleMoveSpeed 12000 is the largest value of any member ending in
            // Speed.
            configuration.R_IdleMoveSpeed = 12000;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            configuration.R_Back = 1.8f;
            configuration.R_BackSpeed = 4800;
            configuration.R_Forward = 1.8f;
            configuration.R_ForwardSpeed = 4800;
            // Every support retraction value and its speed is 0, as is R_ForwardSupportWasteTower.
            // Support moves therefore get none of the 1.8 amounts set just above.
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 1.8f;
            configuration.R_ForwardSupportWasteTower = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            // R_LiftZHeight 0.2 equals SliceThickness, and R_JumpLiftZ, R_LongJump and
            // R_LongJumpAdd stay 0.
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 5f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0f;
            configuration.SeamZigZag = 0.25f;
            // Entrance and exit lengths are both 0.4 with feeds of 0, so the two ends are
            // configured symmetrically.
            configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0f;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0f;
            // Each cut value equals its Start partner. The second-contour pair (0.08) is half of
            // the first pair (0.16), and the support pair repeats the first.
            configuration.CutContour = 0.16f;
            configuration.CutContourStart = 0.16f;
            configuration.CutContourSecond = 0.08f;
            configuration.CutContourSecondStart = 0.08f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            configuration.SeamAvoidOverhangsShift = 0.085f;
            configuration.CutInfillPushContoursEnabled = false;
            // All five ES_ExtruderNr values are 0, so model, support and each raft part hold the
            // same index.
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftLastGrid = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_CoolingTower = false;
            // The waste tower is 40 by 16, centred at 275, 287. Model and support use the same
            // speed of 2000 and feed of 0.0363, which is SL_ContourFeed's literal. ES_CoolingTower
            // is false.
            configuration.ES_WasteTowerSizeX = 40f;
            configuration.ES_WasteTowerSizeY = 16f;
            configuration.ES_WasteTowerCenterX = 275f;
            configuration.ES_WasteTowerCenterY = 287f;
            configuration.ES_WasteTowerOffset = 0.44f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            configuration.ES_WasteTowerFeedModel = 0.0363f;
            configuration.ES_WasteTowerFeedSupport = 0.0363f;
            // Several earlier literals match these two. R_LiftZHeight and RB_RaftDefaultHeight
            // equal SliceThickness 0.2. ContourEntranceLength, ContourExitLength, AvoidHolesOffset
            // and VS_Old_Increment equal NozzleDiameter 0.4. Changing either value here does not
            // update those.
            configuration.SliceThickness = 0.2f;
            configuration.NozzleDiameter = 0.4f;
            // The caller receives the only reference; nothing in this class keeps the object.
            return configuration;
        }
        /// <summary>
        /// Builds a profile that matches CreateAdditionalProfile12 field for field, except that
        /// IV_InfillIncrement is 0 instead of 1. Each call returns a new Configuration, so one
        /// caller's changes never reach another caller's copy.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateZeroInfillIncrementProfile5()
        {
            // The method starts from a new Configuration rather than calling
            // CreateAdditionalProfile12 and changing one member afterwards, so it carries its own
            // full copy of every literal.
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
            configuration.MinContoursSegmentLength = 0.34f;
            configuration.MinContoursSegmentFeedRatio = 1.15f;
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            // The temperatures and every fan value through Raft_FanSpeed repeat profile 12
            // exactly, including SupportTempExtruder 0.
            configuration.TempExtruder = 240;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 30;
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMinTimeSpeed = 100;
            configuration.AutofanMaxTime = 60f;
            configuration.AutofanMaxTimeSpeed = 0;
            configuration.AutofanFixedEnabled = true;
            configuration.AutofanFixedSpeed = 100f;
            configuration.FiltrationFanSpeed = 0f;
            configuration.VDB_FanSpeed = 0;
            configuration.VDT_FanSpeed = 100;
            configuration.VT_FanSpeed = 0;
            configuration.VB_FanSpeed = 100;
            configuration.FL_FanSpeed = 100;
            configuration.SG_SS_FanSpeed = 100;
            configuration.BR_FanSpeed = 100;
            configuration.Raft_FanSpeed = 0;
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.0363f;
            configuration.SL_ContourSpeed = 1500;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.0363f;
            configuration.SL_InnerContourSpeed = 1800;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.2f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 0.95f;
            configuration.NozzleOffsetHole = 0.24f;
            // The VDB_, VDT_, VT_ and VB_ blocks from here are the same literals as in profile 12,
            // including VB_SurfaceQuantity's uint literal.
            configuration.VDB_InfillFeed = 0.0563f;
            configuration.VDB_InfillSpeed = 4800;
            configuration.VDB_InfillIncrement = 0.57f;
            configuration.VDB_InfillOffset = 0f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0563f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.36f;
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.0593f;
            configuration.VDT_InfillSpeed = 3600;
            configuration.VDT_InfillIncrement = 0.56f;
            configuration.VDT_InfillOffset = 0.2f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0304f;
            configuration.VT_InfillSpeed = 3600;
            configuration.VT_InfillIncrement = 0.3571f;
            configuration.VT_InfillOffset = 0.0816f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 4;
            configuration.VT_SurfaceQuantity = 2;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.033f;
            configuration.VB_InfillSpeed = 2400;
            configuration.VB_InfillIncrement = 0.48f;
            configuration.VB_InfillOffset = 0f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 3;
            configuration.VB_SurfaceQuantity = 1u;
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.009f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0896f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0407f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.03f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.043f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.009f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0962f;
            // The IV_ feed of 0.0497 and speed of 5400 are kept at profile 12's values even though
            // the increment becomes 0.
            configuration.IV_InfillFeed = 0.0497f;
            configuration.IV_InfillSpeed = 5400;
            // This is the only value that differs from CreateAdditionalProfile12, which uses 1 here.
            // Any other change made in one method has to be made in the other as well, or the two
            // profiles will drift apart.
            configuration.IV_InfillIncrement = 0f;
            // Offset 0.21, rotation 45, connectors true, and start and end adds of 0 are also
            // unchanged, so within the IV_ block only the increment differs.
            configuration.IV_InfillOffset = 0.21f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0f;
            // The first-layer, FLNR_, SB_, SG_ and SS_ blocks that follow repeat profile 12
            // unchanged.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0363f;
            configuration.FL_ContourSpeed = 1500;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.038f;
            configuration.FL_InfillSpeed = 1500;
            configuration.FL_InfillIncrement = 0.48f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.05f;
            configuration.FL_SupportFeed = 0.044f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.23f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0291f;
            configuration.FLNR_ContourSpeed = 1500;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0304f;
            configuration.FLNR_InfillSpeed = 1500;
            configuration.FLNR_InfillIncrement = 0.48f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0264f;
            configuration.SB_Feed = 0.0264f;
            configuration.SB_Speed = 6000;
            configuration.SB_InfillIncrement = 3f;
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
            configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
            configuration.SG_InfillFeed = 0.0596f;
            configuration.SG_InfillSpeed = 6000;
            configuration.SG_InfillIncrement = 0.912f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            configuration.SS_InfillFeed = 0.0314f;
            configuration.SS_InfillSpeed = 3600;
            configuration.SS_InfillIncrement = 0.42f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0314f;
            configuration.SS_ContourSpeed = 3600;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 3;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.0314f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.42f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.0543f;
            configuration.BR_InfillSpeed = 900;
            configuration.BR_InfillIncrement = 0.36f;
            configuration.BR_Offset = 0.348f;
            configuration.BR_Enlarge = 0.5568f;
            configuration.BR_BridgeContourFeedRatio = 1f;
            configuration.BR_BridgeContourSpeed = 1500;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 1200;
            // The raft settings match profile 12, with RB_RaftDefaultHeight again equal to
            // SliceThickness.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 1200;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_RG_Enlarge = 5f;
            configuration.RB_Height = 0.28f;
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
            configuration.RS_Feed = 0.036f;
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
            // The retraction values are copied unchanged: 1.8 back and forward at 4800, and every
            // support counterpart 0.
            configuration.R_IdleMoveSpeed = 12000;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            configuration.R_Back = 1.8f;
            configuration.R_BackSpeed = 4800;
            configuration.R_Forward = 1.8f;
            configuration.R_ForwardSpeed = 4800;
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 1.8f;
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
            // All extruder indices are again 0, and the waste tower keeps the same size, centre,
            // speeds and feeds.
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
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            configuration.ES_WasteTowerFeedModel = 0.0363f;
            configuration.ES_WasteTowerFeedSupport = 0.0363f;
            // SliceThickness and NozzleDiameter are the same last two assignments as in profile
            // 12, so the matching earlier literals line up the same way here.
            configuration.SliceThickness = 0.2f;
            configuration.NozzleDiameter = 0.4f;
            // Returns a new instance, as CreateAdditionalProfile12 does.
            return configuration;
        }
    }
}
