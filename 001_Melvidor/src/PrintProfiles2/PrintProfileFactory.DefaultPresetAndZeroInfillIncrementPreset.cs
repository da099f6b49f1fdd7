/*
 * Builds two fixed presets of Melvidor.Configuration.Configuration for PrintProfileFactory. Each
 * static method creates a new Configuration, assigns the same long list of properties in the same
 * order and returns it. The methods share no state, so they can be called in any order and any
 * number of times. The two lists match value for value except IV_InfillIncrement, which is 1 in
 * CreateDefaultPreset and 0 in CreateZeroInfillIncrementPreset. Properties not assigned here keep
 * whatever the Configuration constructor gives them.
 */
namespace PrintProfiles2
{
    public partial class PrintProfileFactory
    {
        /// <summary>
        /// Returns a Configuration filled only with literals. It takes no input and reads no other
        /// state, so every call yields an object with the same values. The assignments are grouped
        /// by name prefix, which makes it easier to line this list up against
        /// CreateZeroInfillIncrementPreset when either one is edited.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultPreset()
        {
            // A new object is created on each call, so the caller owns the returned instance and
            // may change it without affecting the next call's result, which starts again from a
            // fresh object.
            Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();

            // InfillMinimalSnakeLength (0.2) is four times InfillMinimalSegmentLength (0.05); both
            // are above zero.
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            // SimplifyPolygonSupport is exactly ten times SimplifyPolygonModel (0.09375 against
            // 0.009375), so support gets the larger of the two values.
            configuration.SimplifyPolygonModel = 0.009375f;
            configuration.SimplifyPolygonSupport = 0.09375f;
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3f;
            configuration.PolygonContourSlowRatio = 0.8f;
            // MinSpeedLimit 1200 matches BR_InfillSpeed, BR_BridgeSmallSpeed and RB_Speed set
            // further down; it is the lowest non-zero speed figure in this preset.
            configuration.MinSpeedLimit = 1200;
            // ShiftToGenerateBottomDef repeats ShiftToGenerateTop (0.3), while
            // ShiftToGenerateBottom is lower at 0.08.
            configuration.ShiftToGenerateTop = 0.3f;
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            // AvoidHoles is 0, yet AvoidHolesOffset still gets 0.4, so the offset holds a value
            // even though the first field is zero.
            configuration.AvoidHoles = 0f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.LinearAdvanceKFactorModel = 0f;
            configuration.LinearAdvanceKFactorSupport = 0f;
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.25f;
            // The three auto-scale factors are equal at 100, so X, Y and Z receive the same
            // setting.
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            // The temperature fields use integer literals: 240 for TempExtruder, 0 for
            // SupportTempExtruder and 30 for TempBed.
            configuration.TempExtruder = 240;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 30;
            // Each autofan time bound is paired with a speed: 100 at AutofanMinTime 10 and 0 at
            // AutofanMaxTime 60. AutofanFixedEnabled is true while AutofanFixedSpeed is 0.
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMinTimeSpeed = 100;
            configuration.AutofanMaxTime = 60f;
            configuration.AutofanMaxTimeSpeed = 0;
            configuration.AutofanFixedEnabled = true;
            configuration.AutofanFixedSpeed = 0f;
            configuration.FiltrationFanSpeed = 0f;
            // The per-prefix fan speeds take only the values 0 and 100. VDB_, VT_ and Raft_ get 0,
            // and the other five get 100.
            configuration.VDB_FanSpeed = 0;
            configuration.VDT_FanSpeed = 100;
            configuration.VT_FanSpeed = 0;
            configuration.VB_FanSpeed = 100;
            configuration.FL_FanSpeed = 100;
            configuration.SG_SS_FanSpeed = 100;
            configuration.BR_FanSpeed = 100;
            configuration.Raft_FanSpeed = 0;
            // These offsets step in multiples of 0.22. SL_ContourOffset, ShrinkageCompensation and
            // SL_OverhangingContourShift are 0.22, SL_InnerContourOffset is 0.44 (twice that) and
            // SL_BottomContourShift is 0.88 (four times). Changing one of them breaks these ratios
            // unless the others are changed with it.
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.0279f;
            configuration.SL_ContourSpeed = 1500;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            // Inner contours get a slightly smaller feed than the contour settings just above
            // (0.0272 against 0.0279) and a higher speed (1800 against 1500).
            configuration.SL_InnerContourFeed = 0.0272f;
            configuration.SL_InnerContourSpeed = 1800;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.2f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 1.05f;
            configuration.NozzleOffsetHole = 0.25f;
            // VDB_InfillFeed, VDB_ContourFeed and VDT_InfillFeed all share 0.0429. VDB_ also
            // prints a contour (VDB_PrintContour true), at 3600 against its infill speed of 4800.
            configuration.VDB_InfillFeed = 0.0429f;
            configuration.VDB_InfillSpeed = 4800;
            configuration.VDB_InfillIncrement = 0.57f;
            configuration.VDB_InfillOffset = 0.25f;
            // The infill rotations are 45 for VDB_, VDT_, VT_ and IV_. VB_ and SG_ use 75, SS_
            // uses 30, SB_ 165, RG_ 90, RS_ 10 and RB_ 0.
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0429f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.2f;
            // VDB_Enlarge, VT_Enlarge, VB_Enlarge and SS_Enlarge all use the same value, 2.
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.0429f;
            configuration.VDT_InfillSpeed = 2000;
            configuration.VDT_InfillIncrement = 0.8f;
            configuration.VDT_InfillOffset = 0.22f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0232f;
            configuration.VT_InfillSpeed = 3600;
            configuration.VT_InfillIncrement = 0.37f;
            configuration.VT_InfillOffset = 0.0808f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            // VT_ sets Quantity 4 with SurfaceQuantity 2, and VB_ sets 3 with 1, so in both groups
            // the surface count stays below the total count.
            configuration.VT_Quantity = 4;
            configuration.VT_SurfaceQuantity = 2;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.0242f;
            configuration.VB_InfillSpeed = 2400;
            configuration.VB_InfillIncrement = 0.52f;
            configuration.VB_InfillOffset = 0f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 3;
            configuration.VB_SurfaceQuantity = 1;
            configuration.VS_Enable = true;
            // VS_, VBS_ and VTS_ share the width range 0.099 to 0.88 and differ only in their feed
            // ranges: 0.01 to 0.0504 for VS_, 0.03 to 0.0304 for VBS_ and 0.01 to 0.0629 for VTS_.
            // In each pair the minimum stays below the maximum.
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.01f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0504f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0229f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.03f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0304f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.01f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0629f;
            // IV_ infill runs at 5400 with feed 0.0379, and its start and end additions are both
            // 0.
            configuration.IV_InfillFeed = 0.0379f;
            configuration.IV_InfillSpeed = 5400;
            // IV_InfillIncrement is 1 here. It is the one value that
            // CreateZeroInfillIncrementPreset sets differently, to 0, so any other edit in this
            // method has to be copied there to keep the two presets otherwise equal.
            configuration.IV_InfillIncrement = 1f;
            configuration.IV_InfillOffset = 0.24f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0f;
            // The FL_ and FLNR_ groups use the same speeds (1500), inner contour offset (0.44) and
            // infill increment (0.5). They differ in feeds and in infill offset.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0319f;
            configuration.FL_ContourSpeed = 1500;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.0292f;
            configuration.FL_InfillSpeed = 1500;
            configuration.FL_InfillIncrement = 0.5f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.0375f;
            configuration.FL_SupportFeed = 0.0337f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.2f;
            // Every FLNR_ feed is lower than its FL_ counterpart: 0.0255 against 0.0319 for
            // contours, 0.0233 against 0.0292 for infill and 0.0202 against 0.0337 for support.
            // FLNR_InfillOffset is 0.2, where FL_ has 0.
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0255f;
            configuration.FLNR_ContourSpeed = 1500;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0233f;
            configuration.FLNR_InfillSpeed = 1500;
            configuration.FLNR_InfillIncrement = 0.5f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0202f;
            // SB_InfillIncrement (3) is the second-largest increment in the preset; only
            // RB_Increment (4) is larger.
            configuration.SB_Feed = 0.0204f;
            configuration.SB_Speed = 6000;
            configuration.SB_InfillIncrement = 3f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165f;
            configuration.SB_PyramidArea = 20f;
            configuration.SB_PyramidAngle = 60f;
            // SB_HorizontalSpaceOverhang (0.45) is smaller than SB_HorizontalSpace (0.6). The two
            // vertical spaces are integer literals, 1 for top and 0 for bottom.
            configuration.SB_HorizontalSpace = 0.6f;
            configuration.SB_HorizontalSpaceOverhang = 0.45f;
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30f;
            configuration.SB_MinWidth = 0.8f;
            configuration.SB_MinArea = 1f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.51f;
            // SG_EatSupportBase here, like SS_EatSupportBase and SS_EatSupportGrid below, is 0.2.
            configuration.SG_InfillFeed = 0.0454f;
            configuration.SG_InfillSpeed = 6000;
            configuration.SG_InfillIncrement = 0.912f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            // SS_InfillFeed, SS_ContourFeed and SS_SmallMaxFeed are all 0.0247, and
            // SS_SmallMaxWidth equals SS_InfillIncrement at 0.428. The small ranges therefore
            // reach up to the regular SS_ infill values, starting from 0.01 feed and 0.149 width.
            configuration.SS_InfillFeed = 0.0247f;
            configuration.SS_InfillSpeed = 3600;
            configuration.SS_InfillIncrement = 0.428f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0247f;
            configuration.SS_ContourSpeed = 3600;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 3;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.0247f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.428f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            // Both of these flags are false, unlike the other enable flags in this preset.
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            // Bridge speeds are 1200 for infill and small parts and 1500 for contours.
            // BR_BridgeContourFeedRatio is 1.5, while BR_BridgeSmallFeedRatio is 1.
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.0359f;
            configuration.BR_InfillSpeed = 1200;
            configuration.BR_InfillIncrement = 0.32f;
            configuration.BR_Offset = 0.304f;
            configuration.BR_Enlarge = 0.4864f;
            configuration.BR_BridgeContourFeedRatio = 1.5f;
            configuration.BR_BridgeContourSpeed = 1500;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 1200;
            // RB_Height (0.28) is set above RB_RaftDefaultHeight (0.2). RB_Feed 0.3 is the largest
            // feed in the preset, and RB_RG_Enlarge matches RS_Enlarge at 5.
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
            // The raft layer counts are 1 for R2_ and RG_ and 2 for RS_ and for BRM_.
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 6000;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 5400;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 1;
            configuration.RS_Feed = 0.035f;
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
            // R_IdleMoveSpeed 12000 is the highest speed in the preset, twice the 6000 used by
            // SB_Speed, SG_InfillSpeed, R2_Speed and RS_Speed.
            configuration.R_IdleMoveSpeed = 12000;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            // R_Forward (1.82) exceeds R_Back (1.8) by 0.02, and R_ForwardWasteTower repeats 1.82.
            // Back and forward speeds are both 4800.
            configuration.R_Back = 1.8f;
            configuration.R_BackSpeed = 4800;
            configuration.R_Forward = 1.82f;
            configuration.R_ForwardSpeed = 4800;
            // Every support retraction distance and speed is 0, as are R_ForwardSupportWasteTower
            // and the long-jump and idle values after it.
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 1.82f;
            configuration.R_ForwardSupportWasteTower = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            // R_LiftZMinLength (5) is above R_MinLength (2), and the lift height is 0.2.
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 5f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0f;
            // The entrance and exit lengths are both 0.4, and their feeds are both 0.
            configuration.SeamZigZag = 0.25f;
            configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0f;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0f;
            // CutContourSecond and its start value (0.08) are half of CutContour (0.16). Each
            // Start value equals its base value, and the support pair repeats 0.16.
            configuration.CutContour = 0.16f;
            configuration.CutContourStart = 0.16f;
            configuration.CutContourSecond = 0.08f;
            configuration.CutContourSecondStart = 0.08f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            configuration.SeamAvoidOverhangsShift = 0.085f;
            configuration.CutInfillPushContoursEnabled = false;
            // All five extruder numbers are 0, so model, support and every raft part name the same
            // extruder index.
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftLastGrid = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_CoolingTower = false;
            // The waste tower is sized 40 by 16 with its centre at (275, 287). Its offset 0.44
            // equals SL_InnerContourOffset, its speeds of 2000 equal VDT_InfillSpeed, and its
            // feeds of 0.0279 equal SL_ContourFeed.
            configuration.ES_WasteTowerSizeX = 40f;
            configuration.ES_WasteTowerSizeY = 16f;
            configuration.ES_WasteTowerCenterX = 275f;
            configuration.ES_WasteTowerCenterY = 287f;
            configuration.ES_WasteTowerOffset = 0.44f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            configuration.ES_WasteTowerFeedModel = 0.0279f;
            configuration.ES_WasteTowerFeedSupport = 0.0279f;
            // No property is read back anywhere in this method, so none of the assigned values
            // depends on another here, including these last two.
            configuration.SliceThickness = 0.15f;
            configuration.NozzleDiameter = 0.4f;
            
            // The filled object goes back to the caller, which now owns it.
            return configuration;
        }

        /// <summary>
        /// Builds the same preset as CreateDefaultPreset, except that IV_InfillIncrement is 0
        /// instead of 1. Every other assignment, and the order of all of them, matches the default
        /// method line for line. It shares no state with that method.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateZeroInfillIncrementPreset()
        {
            // As in the default method, a new instance is made for each call, so two calls never
            // return the same object.
            Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();

            // From here on each value must stay equal to its counterpart in CreateDefaultPreset
            // for the two presets to differ only in IV_InfillIncrement.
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
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.25f;
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            configuration.TempExtruder = 240;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 30;
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMinTimeSpeed = 100;
            configuration.AutofanMaxTime = 60f;
            configuration.AutofanMaxTimeSpeed = 0;
            configuration.AutofanFixedEnabled = true;
            configuration.AutofanFixedSpeed = 0f;
            configuration.FiltrationFanSpeed = 0f;
            // These fan speeds are the same 0 and 100 split as in the default preset.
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
            configuration.SL_ContourFeed = 0.0279f;
            configuration.SL_ContourSpeed = 1500;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.0272f;
            configuration.SL_InnerContourSpeed = 1800;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.2f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 1.05f;
            configuration.NozzleOffsetHole = 0.25f;
            configuration.VDB_InfillFeed = 0.0429f;
            configuration.VDB_InfillSpeed = 4800;
            configuration.VDB_InfillIncrement = 0.57f;
            configuration.VDB_InfillOffset = 0.25f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0429f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.2f;
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.0429f;
            configuration.VDT_InfillSpeed = 2000;
            configuration.VDT_InfillIncrement = 0.8f;
            configuration.VDT_InfillOffset = 0.22f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0232f;
            configuration.VT_InfillSpeed = 3600;
            configuration.VT_InfillIncrement = 0.37f;
            configuration.VT_InfillOffset = 0.0808f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 4;
            configuration.VT_SurfaceQuantity = 2;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.0242f;
            configuration.VB_InfillSpeed = 2400;
            configuration.VB_InfillIncrement = 0.52f;
            configuration.VB_InfillOffset = 0f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 3;
            configuration.VB_SurfaceQuantity = 1;
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.01f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0504f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0229f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.03f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0304f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.01f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0629f;
            // The IV_ feed, speed, offset, rotation, connectors and start and end additions around
            // the changed line are the same as in the default preset.
            configuration.IV_InfillFeed = 0.0379f;
            configuration.IV_InfillSpeed = 5400;
            // This is the single difference from CreateDefaultPreset: 0 here rather than 1 there.
            configuration.IV_InfillIncrement = 0f;
            configuration.IV_InfillOffset = 0.24f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0f;
            // The FL_ and FLNR_ values below repeat the default preset unchanged.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0319f;
            configuration.FL_ContourSpeed = 1500;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.0292f;
            configuration.FL_InfillSpeed = 1500;
            configuration.FL_InfillIncrement = 0.5f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.0375f;
            configuration.FL_SupportFeed = 0.0337f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.2f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0255f;
            configuration.FLNR_ContourSpeed = 1500;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0233f;
            configuration.FLNR_InfillSpeed = 1500;
            configuration.FLNR_InfillIncrement = 0.5f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0202f;
            configuration.SB_Feed = 0.0204f;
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
            configuration.SB_MaxUnsupportedOverhangShift = 0.51f;
            configuration.SG_InfillFeed = 0.0454f;
            configuration.SG_InfillSpeed = 6000;
            configuration.SG_InfillIncrement = 0.912f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            configuration.SS_InfillFeed = 0.0247f;
            configuration.SS_InfillSpeed = 3600;
            configuration.SS_InfillIncrement = 0.428f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0247f;
            configuration.SS_ContourSpeed = 3600;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 3;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.0247f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.428f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.0359f;
            configuration.BR_InfillSpeed = 1200;
            configuration.BR_InfillIncrement = 0.32f;
            configuration.BR_Offset = 0.304f;
            configuration.BR_Enlarge = 0.4864f;
            configuration.BR_BridgeContourFeedRatio = 1.5f;
            configuration.BR_BridgeContourSpeed = 1500;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 1200;
            // The raft settings are copied unchanged, including RB_Height 0.28 and RB_Increment 4.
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
            configuration.RS_Feed = 0.035f;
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
            // The retraction distances (1.8 back, 1.82 forward) match the default preset.
            configuration.R_Back = 1.8f;
            configuration.R_BackSpeed = 4800;
            configuration.R_Forward = 1.82f;
            configuration.R_ForwardSpeed = 4800;
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 1.82f;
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
            // All extruder numbers remain 0, as in the default preset.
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
            configuration.ES_WasteTowerFeedModel = 0.0279f;
            configuration.ES_WasteTowerFeedSupport = 0.0279f;
            // SliceThickness 0.15 and NozzleDiameter 0.4 match the default preset.
            configuration.SliceThickness = 0.15f;
            configuration.NozzleDiameter = 0.4f;
            
            // The filled object goes back to the caller, as in CreateDefaultPreset.
            return configuration;
        }
    }
}
