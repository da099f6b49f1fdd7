/*
 * Builds two complete Melvidor.Configuration.Configuration objects by hand. Each static factory
 * method creates an instance, assigns a long fixed run of property values and returns it. Neither
 * method reads input or shared state, so each call yields a separate object that the caller may
 * change without affecting any other result. The two value lists match entry for entry except
 * IV_InfillIncrement, which is 1 in CreateDefaultProfile20 and 0 in CreateVariantProfile.
 * Properties not assigned here keep whatever the Configuration constructor gives them.
 */
namespace PrintProfiles5
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns a new configuration on every call and caches nothing. Two calls give two
        /// distinct objects holding the same assigned values, and edits to one leave the other and
        /// later calls unaffected.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultProfile20()
        {
            // Every later statement only sets properties on this one local instance, which is
            // returned at the end. If a setter throws, the exception propagates out of the method
            // and no object is returned.
            var configuration = new Melvidor.Configuration.Configuration();
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            // The support simplification value, 0.0625, is about ten times the model value of
            // 0.0062, so swapping the two changes each by roughly an order of magnitude.
            configuration.SimplifyPolygonModel = 0.0062f;
            configuration.SimplifyPolygonSupport = 0.0625f;
            // LayerMinTimeInfillSlow 8 and PolygonMinTimeContourSlow 3 are separate thresholds.
            // The second is paired with PolygonContourSlowRatio 0.75, which is set two statements
            // later.
            configuration.LayerMinTimeInfillSlow = 8;
            configuration.PolygonMinTimeContourSlow = 3f;
            configuration.PolygonContourSlowRatio = 0.75f;
            configuration.MinSpeedLimit = 600;
            // The top shift and the default bottom shift share 0.3, while ShiftToGenerateBottom is
            // smaller at 0.08. The two bottom settings are held apart and differ here.
            configuration.ShiftToGenerateTop = 0.3f;
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            // AvoidHoles is zero here, while AvoidHolesOffset is still assigned 0.4.
            configuration.AvoidHoles = 0f;
            configuration.AvoidHolesOffset = 0.4f;
            // Both LinearAdvanceKFactor values are zero, for model and support alike.
            configuration.LinearAdvanceKFactorModel = 0f;
            configuration.LinearAdvanceKFactorSupport = 0f;
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1f;
            // The three auto-scale factors are equal at 100. Changing one alone makes the axes
            // unequal.
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            // TempExtruder is 250 and TempBed is 95, while SupportTempExtruder is 0, unlike the
            // model extruder value.
            configuration.TempExtruder = 250;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 95;
            // The autofan entries form two points: time 10 with speed 100 and time 30 with speed
            // 0. AutofanFixedEnabled is false, and AutofanFixedSpeed 0 is assigned beside it.
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMinTimeSpeed = 100;
            configuration.AutofanMaxTime = 30f;
            configuration.AutofanMaxTimeSpeed = 0;
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 0f;
            configuration.FiltrationFanSpeed = 0f;
            // Each per-feature fan speed below is either 0 or 100. VDB, VT and Raft are 0, while
            // VDT, VB, FL, SG_SS and BR are 100.
            configuration.VDB_FanSpeed = 0;
            configuration.VDT_FanSpeed = 100;
            configuration.VT_FanSpeed = 0;
            configuration.VB_FanSpeed = 100;
            configuration.FL_FanSpeed = 100;
            configuration.SG_SS_FanSpeed = 100;
            configuration.BR_FanSpeed = 100;
            configuration.Raft_FanSpeed = 0;
            // The offsets in this group follow one step of 0.22. SL_ContourOffset is 0.22,
            // SL_InnerContourOffset 0.44 is twice that, and SL_BottomContourShift 0.88 is four
            // times it. ShrinkageCompensation and SL_OverhangingContourShift also equal 0.22. All
            // of these are separate literals, so changing the base step alone breaks these ratios.
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            // SL_ContourFeed 0.034 reappears as ContourEntranceFeed, ContourExitFeed and both
            // waste tower feeds further down. The inner contour feed is slightly lower at 0.0334.
            configuration.SL_ContourFeed = 0.034f;
            configuration.SL_ContourSpeed = 1200;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.0334f;
            configuration.SL_InnerContourSpeed = 1200;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            // Both the overhanging and the bottom contour feed ratios exceed 1, at 1.35 and 1.3.
            configuration.SL_OverhangingContoursFeedRatio = 1.35f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 1.3f;
            configuration.NozzleOffsetHole = 0.25f;
            // The VDB contour values below copy the VDB infill values exactly: feed 0.0473, speed
            // 2400 and offset 0.25. That offset is also the NozzleOffsetHole value set just above.
            configuration.VDB_InfillFeed = 0.0473f;
            configuration.VDB_InfillSpeed = 2400;
            configuration.VDB_InfillIncrement = 0.58f;
            configuration.VDB_InfillOffset = 0.25f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0473f;
            configuration.VDB_ContourSpeed = 2400;
            configuration.VDB_ContourOffset = 0.25f;
            configuration.VDB_Enlarge = 2f;
            // VDT and VT infill use rotate 45, as VDB does, while VB uses 75.
            configuration.VDT_InfillFeed = 0.0297f;
            configuration.VDT_InfillSpeed = 1200;
            configuration.VDT_InfillIncrement = 0.42f;
            configuration.VDT_InfillOffset = 0.2f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0264f;
            configuration.VT_InfillSpeed = 2100;
            // VT_InfillIncrement 0.3571 is narrower than the 0.42 of VDT and the 0.58 of VDB and
            // VB. VT_Quantity 8 is twice VT_SurfaceQuantity 4, while VB below pairs 4 with 1.
            configuration.VT_InfillIncrement = 0.3571f;
            configuration.VT_InfillOffset = 0.072f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 8;
            configuration.VT_SurfaceQuantity = 4;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.0397f;
            configuration.VB_InfillSpeed = 1200;
            configuration.VB_InfillIncrement = 0.58f;
            // VB_InfillOffset is 0 even though VB_Enlarge is 2, the same enlarge value as VDB and
            // VT.
            configuration.VB_InfillOffset = 0f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 4;
            configuration.VB_SurfaceQuantity = 1;
            // VS_Enable is true. The three small-region groups VS, VBS and VTS share min width
            // 0.099 and max width 0.88. Only their feeds differ: min feeds are 0.01, 0.04 and
            // 0.01, and max feeds are 0.053, 0.0696 and 0.0679.
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.01f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.053f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.4f;
            // The four VS_Old values are assigned alongside the VS bounds rather than computed
            // from them: increment 0.4, offset 0.18, segment length 0.2 and feed 0.0241.
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0241f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.04f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0696f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.01f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0679f;
            configuration.IV_InfillFeed = 0.0497f;
            configuration.IV_InfillSpeed = 4200;
            // IV_InfillIncrement is 1 in this profile. This is the one value that differs from
            // CreateVariantProfile, where it is 0.
            configuration.IV_InfillIncrement = 1f;
            configuration.IV_InfillOffset = 0.24f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            // IV_InfillStartAdd and IV_InfillEndAdd are set to the same 0.2.
            configuration.IV_InfillStartAdd = 0.2f;
            configuration.IV_InfillEndAdd = 0.2f;
            // EnableFirstLayer and EnableFirstLayerNoRaft are both true, and both groups below are
            // filled in. FL feeds are higher than their FLNR counterparts: contour 0.0463 vs
            // 0.0371, infill 0.0397 vs 0.0317, support 0.0397 vs 0.0238. Speeds of 1200, inner
            // offsets of 0.44 and increments of 0.5 match.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0463f;
            configuration.FL_ContourSpeed = 1200;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.0397f;
            configuration.FL_InfillSpeed = 1200;
            configuration.FL_InfillIncrement = 0.5f;
            // FL_InfillOffset is 0 while FLNR_InfillOffset is 0.2. FL_SecondLayerLower 0.05 and
            // FL_ModelSpace 0.15 have no FLNR counterpart.
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.05f;
            configuration.FL_SupportFeed = 0.0397f;
            configuration.FL_InfillIncrementSupportRatio = 1.25f;
            configuration.FL_ModelSpace = 0.15f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0371f;
            configuration.FLNR_ContourSpeed = 1200;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0317f;
            configuration.FLNR_InfillSpeed = 1200;
            configuration.FLNR_InfillIncrement = 0.5f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0238f;
            // SB_InfillIncrement 3 is far coarser than any model infill increment above, which
            // range from 0.3571 to 1.
            configuration.SB_Feed = 0.0264f;
            configuration.SB_Speed = 3600;
            configuration.SB_InfillIncrement = 3f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 90f;
            // SB_PyramidArea is 0 while SB_PyramidAngle is still assigned 60.
            configuration.SB_PyramidArea = 0f;
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.6f;
            configuration.SB_HorizontalSpaceOverhang = 0.35f;
            // The vertical spaces are whole numbers, 1 on top and 0 on the bottom. The horizontal
            // spaces set just before are fractional, at 0.6 and 0.35.
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30f;
            // SB_MinWidth and SB_MinArea share 0.44, the same literal as SL_InnerContourOffset and
            // the FL and FLNR inner contour offsets.
            configuration.SB_MinWidth = 0.44f;
            configuration.SB_MinArea = 0.44f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
            // All three divide-support values are 0.
            configuration.SB_DivideSupportEveryXMillimeters = 0f;
            configuration.SB_DivideSupportXYIncrement = 0f;
            configuration.SB_DivideSupportXYWidth = 0f;
            configuration.SB_ModelOffsetDistance = 10f;
            configuration.SB_ModelOffsetMinWidth = 0.6f;
            // SG_Quantity is 0 while the SG infill values are still set. SG_InfillSpeed 4800 is
            // the highest of the InfillSpeed values in the profile.
            configuration.SG_InfillFeed = 0.0453f;
            configuration.SG_InfillSpeed = 4800;
            configuration.SG_InfillIncrement = 0.7056f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 0f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 0;
            // The SS contour feed and speed repeat the SS infill values of 0.043 and 2100.
            // SS_SmallMaxFeed also equals 0.043, and SS_SmallMaxWidth 0.55 equals
            // SS_InfillIncrement.
            configuration.SS_InfillFeed = 0.043f;
            configuration.SS_InfillSpeed = 2100;
            configuration.SS_InfillIncrement = 0.55f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 0f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.043f;
            configuration.SS_ContourSpeed = 2100;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 0.8f;
            configuration.SS_Flood = 0f;
            configuration.SS_Quantity = 3;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.043f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.55f;
            // SS_EatSupportBase and SS_EatSupportGrid are both 0.4, twice SG_EatSupportBase of
            // 0.2.
            configuration.SS_EatSupportBase = 0.4f;
            configuration.SS_EatSupportGrid = 0.4f;
            configuration.SS_AntiWarpingRing_Enable = false;
            // SBT_Enabled is false while its speed, rotate and flood are still assigned values.
            configuration.SBT_Enabled = false;
            configuration.SBT_InfillSpeed = 2100;
            configuration.SBT_InfillRotate = 45f;
            configuration.SBT_Flood = 1f;
            // The three bridge speeds climb from infill 600 to contour 900 to small 1200.
            // BR_BridgeContourFeedRatio 1.4 exceeds BR_BridgeSmallFeedRatio 1.
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 30f;
            configuration.BR_InfillFeed = 0.0497f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 0.4f;
            configuration.BR_Offset = 0.32f;
            configuration.BR_Enlarge = 0.512f;
            configuration.BR_BridgeContourFeedRatio = 1.4f;
            configuration.BR_BridgeContourSpeed = 900;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 1200;
            // EnableRaft is true. RB_Height and RB_RaftDefaultHeight both repeat the 0.2 that
            // SliceThickness gets at the end of the method. These are literals, so changing slice
            // thickness leaves the raft heights as they are unless they are edited too.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 300;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            // The raft quantities (R2 1, RG 2, RS 3) and rotations (RB 0, RG 90, RS 10) are set
            // independently. RB_Feed 0.3 is the largest feed value in the profile.
            configuration.RB_RG_Enlarge = 9f;
            configuration.RB_Height = 0.2f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 4200;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 3600;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 2;
            configuration.RS_Feed = 0.037f;
            configuration.RS_Speed = 3000;
            configuration.RS_Increment = 0.45f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 3;
            // BRM_Quantity 3 matches SL_ContourQuantity and RS_Quantity. BRM_Offset 0.25 matches
            // the VDB offsets and NozzleOffsetHole.
            configuration.BRM_Feed = 0.05f;
            configuration.BRM_Speed = 2100;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0.25f;
            configuration.BRM_Quantity = 3;
            // Model retraction uses 0.8 back and 0.8 forward, both at 3600, and
            // R_ForwardWasteTower repeats 0.8. Every support retraction amount and speed is 0, as
            // is R_ForwardSupportWasteTower.
            configuration.R_IdleMoveSpeed = 7200;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            configuration.R_Back = 0.8f;
            configuration.R_BackSpeed = 3600;
            configuration.R_Forward = 0.8f;
            configuration.R_ForwardSpeed = 3600;
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 0.8f;
            configuration.R_ForwardSupportWasteTower = 0f;
            // R_LongJump, R_LongJumpAdd and R_ForwardIdle are all 0.
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            // R_LiftZMinLength 2 equals R_MinLength, and R_LiftZHeight 0.2 equals SliceThickness.
            // R_JumpLiftZ is 1.
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 2f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 1f;
            // Entrance and exit are symmetric: both lengths are 0.3 and both feeds are 0.034, the
            // SL_ContourFeed value.
            configuration.SeamZigZag = 0.25f;
            configuration.ContourEntranceLength = 0.3f;
            configuration.ContourEntranceFeed = 0.034f;
            configuration.ContourExitLength = 0.3f;
            configuration.ContourExitFeed = 0.034f;
            // Each cut value equals its Start partner: 0.24 for the first contour, and 0.16 for
            // the second contour and for support.
            configuration.CutContour = 0.24f;
            configuration.CutContourStart = 0.24f;
            configuration.CutContourSecond = 0.16f;
            configuration.CutContourSecondStart = 0.16f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            configuration.SeamAvoidOverhangsShift = 0.085f;
            configuration.CutInfillPushContoursEnabled = false;
            // Every ES extruder number is 0, so model, support and all raft parts name the same
            // index. The retraction and purge amounts that follow are all 0, each with a speed of
            // 480.
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftLastGrid = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_RetractionBeforeChangeToModel = 0f;
            configuration.ES_RetractionBeforeChangeToModelSpeed = 480;
            configuration.ES_PurgeAfterChangeToModel = 0f;
            configuration.ES_PurgeAfterChangeToModelSpeed = 480;
            configuration.ES_RetractionBeforeChangeToSupport = 0f;
            configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;
            configuration.ES_PurgeAfterChangeToSupport = 0f;
            configuration.ES_PurgeAfterChangeToSupportSpeed = 480;
            configuration.ES_SleepTimeBeforeBrushing = 0;
            configuration.ES_BrushingTimes = 0;
            configuration.ES_CoolingTower = false;
            // The waste tower is 40 by 16 with its centre at (120, 278). ES_CoolingTower is false,
            // and the sleep time and brushing count above are 0.
            configuration.ES_WasteTowerSizeX = 40f;
            configuration.ES_WasteTowerSizeY = 16f;
            configuration.ES_WasteTowerCenterX = 120f;
            configuration.ES_WasteTowerCenterY = 278f;
            configuration.ES_WasteTowerOffset = 0.48f;
            // Waste tower speeds and feeds are equal for model and support, at 2000 and 0.034.
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            configuration.ES_WasteTowerFeedModel = 0.034f;
            configuration.ES_WasteTowerFeedSupport = 0.034f;
            configuration.ES_SupportOffsetZ = 0;
            // SliceThickness 0.2 is half of NozzleDiameter 0.4. Several values above repeat 0.2 as
            // literals instead of reading these properties, so they do not follow if these two
            // change.
            configuration.SliceThickness = 0.2f;
            configuration.NozzleDiameter = 0.4f;
            // The caller receives the only reference to this instance.
            return configuration;
        }

        /// <summary>
        /// Builds the same property list as CreateDefaultProfile20 and differs only in
        /// IV_InfillIncrement, which is 0 here instead of 1. The two lists are separate literals,
        /// so an edit to a shared value in one method has no effect on the other.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateVariantProfile()
        {
            // As in the default builder, a fresh instance is created per call, so callers may
            // mutate it without affecting other results.
            var configuration = new Melvidor.Configuration.Configuration();
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            configuration.SimplifyPolygonModel = 0.0062f;
            configuration.SimplifyPolygonSupport = 0.0625f;
            configuration.LayerMinTimeInfillSlow = 8;
            configuration.PolygonMinTimeContourSlow = 3f;
            configuration.PolygonContourSlowRatio = 0.75f;
            configuration.MinSpeedLimit = 600;
            configuration.ShiftToGenerateTop = 0.3f;
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            configuration.AvoidHoles = 0f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.LinearAdvanceKFactorModel = 0f;
            configuration.LinearAdvanceKFactorSupport = 0f;
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1f;
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            // The temperatures (250 for the extruder, 95 for the bed and 0 for the support
            // extruder) match the default profile.
            configuration.TempExtruder = 250;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 95;
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMinTimeSpeed = 100;
            configuration.AutofanMaxTime = 30f;
            configuration.AutofanMaxTimeSpeed = 0;
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 0f;
            configuration.FiltrationFanSpeed = 0f;
            configuration.VDB_FanSpeed = 0;
            configuration.VDT_FanSpeed = 100;
            configuration.VT_FanSpeed = 0;
            configuration.VB_FanSpeed = 100;
            configuration.FL_FanSpeed = 100;
            configuration.SG_SS_FanSpeed = 100;
            configuration.BR_FanSpeed = 100;
            configuration.Raft_FanSpeed = 0;
            // The contour offset chain 0.22, 0.44, 0.88 is the same as in the default, with
            // ShrinkageCompensation again equal to SL_ContourOffset.
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.034f;
            configuration.SL_ContourSpeed = 1200;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.0334f;
            configuration.SL_InnerContourSpeed = 1200;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.35f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 1.3f;
            configuration.NozzleOffsetHole = 0.25f;
            // The VDB, VDT, VT and VB blocks from here on are identical to those in the default
            // profile.
            configuration.VDB_InfillFeed = 0.0473f;
            configuration.VDB_InfillSpeed = 2400;
            configuration.VDB_InfillIncrement = 0.58f;
            configuration.VDB_InfillOffset = 0.25f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0473f;
            configuration.VDB_ContourSpeed = 2400;
            configuration.VDB_ContourOffset = 0.25f;
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.0297f;
            configuration.VDT_InfillSpeed = 1200;
            configuration.VDT_InfillIncrement = 0.42f;
            configuration.VDT_InfillOffset = 0.2f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0264f;
            configuration.VT_InfillSpeed = 2100;
            configuration.VT_InfillIncrement = 0.3571f;
            configuration.VT_InfillOffset = 0.072f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 8;
            configuration.VT_SurfaceQuantity = 4;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.0397f;
            configuration.VB_InfillSpeed = 1200;
            configuration.VB_InfillIncrement = 0.58f;
            configuration.VB_InfillOffset = 0f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 4;
            configuration.VB_SurfaceQuantity = 1;
            // The small-region bounds for VS, VBS and VTS match the default profile value for
            // value.
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.01f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.053f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.4f;
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0241f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.04f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0696f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.01f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0679f;
            configuration.IV_InfillFeed = 0.0497f;
            configuration.IV_InfillSpeed = 4200;
            // This 0 is the sole departure from CreateDefaultProfile20, which sets 1. Every IV
            // setting around it keeps the default value, including offset 0.24, speed 4200 and
            // start and end adds of 0.2.
            configuration.IV_InfillIncrement = 0f;
            configuration.IV_InfillOffset = 0.24f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0.2f;
            configuration.IV_InfillEndAdd = 0.2f;
            // The first-layer, support base, support grid and support surface settings from here
            // on repeat the default profile.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0463f;
            configuration.FL_ContourSpeed = 1200;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.0397f;
            configuration.FL_InfillSpeed = 1200;
            configuration.FL_InfillIncrement = 0.5f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.05f;
            configuration.FL_SupportFeed = 0.0397f;
            configuration.FL_InfillIncrementSupportRatio = 1.25f;
            configuration.FL_ModelSpace = 0.15f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0371f;
            configuration.FLNR_ContourSpeed = 1200;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0317f;
            configuration.FLNR_InfillSpeed = 1200;
            configuration.FLNR_InfillIncrement = 0.5f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0238f;
            configuration.SB_Feed = 0.0264f;
            configuration.SB_Speed = 3600;
            configuration.SB_InfillIncrement = 3f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 90f;
            configuration.SB_PyramidArea = 0f;
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.6f;
            configuration.SB_HorizontalSpaceOverhang = 0.35f;
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30f;
            configuration.SB_MinWidth = 0.44f;
            configuration.SB_MinArea = 0.44f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
            configuration.SB_DivideSupportEveryXMillimeters = 0f;
            configuration.SB_DivideSupportXYIncrement = 0f;
            configuration.SB_DivideSupportXYWidth = 0f;
            configuration.SB_ModelOffsetDistance = 10f;
            configuration.SB_ModelOffsetMinWidth = 0.6f;
            configuration.SG_InfillFeed = 0.0453f;
            configuration.SG_InfillSpeed = 4800;
            configuration.SG_InfillIncrement = 0.7056f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 0f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 0;
            configuration.SS_InfillFeed = 0.043f;
            configuration.SS_InfillSpeed = 2100;
            configuration.SS_InfillIncrement = 0.55f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 0f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.043f;
            configuration.SS_ContourSpeed = 2100;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 0.8f;
            configuration.SS_Flood = 0f;
            configuration.SS_Quantity = 3;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.043f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.55f;
            configuration.SS_EatSupportBase = 0.4f;
            configuration.SS_EatSupportGrid = 0.4f;
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            configuration.SBT_InfillSpeed = 2100;
            configuration.SBT_InfillRotate = 45f;
            configuration.SBT_Flood = 1f;
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 30f;
            configuration.BR_InfillFeed = 0.0497f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 0.4f;
            configuration.BR_Offset = 0.32f;
            configuration.BR_Enlarge = 0.512f;
            configuration.BR_BridgeContourFeedRatio = 1.4f;
            configuration.BR_BridgeContourSpeed = 900;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 1200;
            // The raft, BRM and retraction values below match the default, including RB_Height
            // equal to the 0.2 slice thickness.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 300;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_RG_Enlarge = 9f;
            configuration.RB_Height = 0.2f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 4200;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 3600;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 2;
            configuration.RS_Feed = 0.037f;
            configuration.RS_Speed = 3000;
            configuration.RS_Increment = 0.45f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 3;
            configuration.BRM_Feed = 0.05f;
            configuration.BRM_Speed = 2100;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0.25f;
            configuration.BRM_Quantity = 3;
            configuration.R_IdleMoveSpeed = 7200;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            configuration.R_Back = 0.8f;
            configuration.R_BackSpeed = 3600;
            configuration.R_Forward = 0.8f;
            configuration.R_ForwardSpeed = 3600;
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 0.8f;
            configuration.R_ForwardSupportWasteTower = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 2f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 1f;
            configuration.SeamZigZag = 0.25f;
            configuration.ContourEntranceLength = 0.3f;
            configuration.ContourEntranceFeed = 0.034f;
            configuration.ContourExitLength = 0.3f;
            configuration.ContourExitFeed = 0.034f;
            configuration.CutContour = 0.24f;
            configuration.CutContourStart = 0.24f;
            configuration.CutContourSecond = 0.16f;
            configuration.CutContourSecondStart = 0.16f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            configuration.SeamAvoidOverhangsShift = 0.085f;
            configuration.CutInfillPushContoursEnabled = false;
            // The extruder assignments stay at 0, and the waste tower geometry of 40 by 16 centred
            // at (120, 278) is unchanged.
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftLastGrid = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_RetractionBeforeChangeToModel = 0f;
            configuration.ES_RetractionBeforeChangeToModelSpeed = 480;
            configuration.ES_PurgeAfterChangeToModel = 0f;
            configuration.ES_PurgeAfterChangeToModelSpeed = 480;
            configuration.ES_RetractionBeforeChangeToSupport = 0f;
            configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;
            configuration.ES_PurgeAfterChangeToSupport = 0f;
            configuration.ES_PurgeAfterChangeToSupportSpeed = 480;
            configuration.ES_SleepTimeBeforeBrushing = 0;
            configuration.ES_BrushingTimes = 0;
            configuration.ES_CoolingTower = false;
            configuration.ES_WasteTowerSizeX = 40f;
            configuration.ES_WasteTowerSizeY = 16f;
            configuration.ES_WasteTowerCenterX = 120f;
            configuration.ES_WasteTowerCenterY = 278f;
            configuration.ES_WasteTowerOffset = 0.48f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            configuration.ES_WasteTowerFeedModel = 0.034f;
            configuration.ES_WasteTowerFeedSupport = 0.034f;
            configuration.ES_SupportOffsetZ = 0;
            // Slice thickness 0.2 and nozzle diameter 0.4 are the same as in the default profile.
            configuration.SliceThickness = 0.2f;
            configuration.NozzleDiameter = 0.4f;
            // Among the values this method assigns, only IV_InfillIncrement differs from the
            // instance CreateDefaultProfile20 returns.
            return configuration;
        }
    }
}
