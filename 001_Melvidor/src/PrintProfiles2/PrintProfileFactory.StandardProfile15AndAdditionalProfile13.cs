/*
 * Builds two fixed print profiles. Each one is a new Configuration whose settings are assigned one
 * by one from literal values and then returned. Neither factory method reads input or shares state
 * with the other, so every call yields an independent object that the caller may change freely.
 * Both methods assign the same properties in the same order. They are meant to stay identical
 * apart from a single infill setting, which makes them easy to compare side by side.
 */
using Melvidor.Configuration;

namespace PrintProfiles2;

public partial class PrintProfileFactory {
    /// <summary>
    /// Builds a new Configuration on every call and sets all of its values from constants, so the
    /// result never depends on earlier calls or on other profiles. Any property of Configuration
    /// that is not assigned below keeps whatever value the Configuration constructor gives it.
    /// </summary>
    public static Configuration CreateStandardProfile15() {
        // A fresh instance per call means two calls return distinct objects. A caller that changes
        // one profile does not affect the next profile this method hands out.
        Configuration configuration = new Configuration();
        configuration.InfillMinimalSegmentLength = 0.05f;
        configuration.InfillMinimalSnakeLength = 0.2f;
        // The support simplify value is ten times the model one (0.009375 × 10 = 0.09375). These
        // are two separate literals, so changing one does not adjust the other.
        configuration.SimplifyPolygonModel = 0.009375f;
        configuration.SimplifyPolygonSupport = 0.09375f;
        configuration.LayerMinTimeInfillSlow = 10;
        configuration.PolygonMinTimeContourSlow = 3f;
        configuration.PolygonContourSlowRatio = 0.8f;
        configuration.MinSpeedLimit = 1200;
        // ShiftToGenerateTop, ShiftToGenerateBottomDef and FL_ModelSpace all equal SliceThickness
        // at 0.3, while ShiftToGenerateBottom is 0.08. Each is its own literal, so editing
        // SliceThickness leaves all four untouched.
        configuration.ShiftToGenerateTop = 0.3f;
        configuration.ShiftToGenerateBottom = 0.08f;
        configuration.ShiftToGenerateBottomDef = 0.3f;
        configuration.AvoidHoles = 0f;
        configuration.AvoidHolesOffset = 0.4f;
        configuration.LinearAdvanceKFactorModel = 0f;
        configuration.LinearAdvanceKFactorSupport = 0f;
        configuration.MinContoursSegmentLength = 0.4f;
        configuration.MinContoursSegmentFeedRatio = 1.1f;
        // All three axis factors carry the same value of 100. Editing only one of them makes the
        // profile treat the X, Y and Z axes differently.
        configuration.ModelAutoScaleFactorX = 100f;
        configuration.ModelAutoScaleFactorY = 100f;
        configuration.ModelAutoScaleFactorZ = 100f;
        // Temperatures and most speeds are written as int literals, while lengths and ratios carry
        // the f suffix. A new value must use the matching literal form, because C# will not
        // implicitly narrow a double such as 0.5 into a float property.
        configuration.TempExtruder = 240;
        configuration.SupportTempExtruder = 0;
        configuration.TempBed = 30;
        configuration.AutofanMinTime = 10f;
        configuration.AutofanMinTimeSpeed = 100;
        configuration.AutofanMaxTime = 60f;
        configuration.AutofanMaxTimeSpeed = 0;
        // AutofanFixedSpeed is given a float literal, while the per-group fan speeds that follow
        // take plain int literals, so the two groups accept different literal types. In this
        // profile the groups alternate between 0 and 100.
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
        // Three contours are printed, and their offsets follow a 0.22 step. With SL_ContourOffset
        // at 0.22, the inner contour offset is 0.44 (2 × 0.22) and the bottom contour shift is
        // 0.88 (4 × 0.22).
        configuration.SL_ContourQuantity = 3;
        configuration.SL_PrintContoursFromOutside = true;
        configuration.SL_ContourFeed = 0.0543f;
        configuration.SL_ContourSpeed = 1500;
        configuration.SL_ContourOffset = 0.22f;
        // ShrinkageCompensation and SL_OverhangingContourShift both repeat the 0.22 outer contour
        // offset. Nothing ties them together, so a change to the contour spacing has to be copied
        // to each of these literals by hand.
        configuration.ShrinkageCompensation = 0.22f;
        configuration.SL_InnerContourFeed = 0.0543f;
        configuration.SL_InnerContourSpeed = 1800;
        configuration.SL_InnerContourOffset = 0.44f;
        configuration.SL_OverhangingContourShift = 0.22f;
        configuration.SL_OverhangingContoursFeedRatio = 1.15f;
        configuration.SL_BottomContourShift = 0.88f;
        configuration.SL_BottomContourFeedRatio = 0.95f;
        configuration.NozzleOffsetHole = 0.26f;
        // The VDB_ group uses 0.0818 for both infill feed and contour feed. This is the largest
        // feed among the model infill groups in this profile, and it runs at the highest of their
        // speeds, 4800.
        configuration.VDB_InfillFeed = 0.0818f;
        configuration.VDB_InfillSpeed = 4800;
        configuration.VDB_InfillIncrement = 0.55f;
        configuration.VDB_InfillOffset = 0.15f;
        configuration.VDB_InfillRotate = 45f;
        configuration.VDB_InfillConnectors = true;
        configuration.VDB_PrintContour = true;
        configuration.VDB_ContourFeed = 0.0818f;
        configuration.VDB_ContourSpeed = 3600;
        configuration.VDB_ContourOffset = 0.25f;
        configuration.VDB_Enlarge = 2f;
        // VDT_, VB_ and IV_ share an infill feed of 0.0518, and VT_ is close to it at 0.0503. Only
        // the increments, rotations and speeds set these groups apart.
        configuration.VDT_InfillFeed = 0.0518f;
        configuration.VDT_InfillSpeed = 3600;
        configuration.VDT_InfillIncrement = 0.8f;
        configuration.VDT_InfillOffset = 0.15f;
        configuration.VDT_InfillRotate = 45f;
        configuration.VDT_InfillConnectors = true;
        configuration.VT_InfillFeed = 0.0503f;
        configuration.VT_InfillSpeed = 3600;
        configuration.VT_InfillIncrement = 0.4f;
        configuration.VT_InfillOffset = 0.0936f;
        configuration.VT_InfillRotate = 45f;
        configuration.VT_InfillConnectors = true;
        configuration.VT_Enlarge = 2f;
        // VT_Quantity is 4 and VB_Quantity is 3. Each group also has a separate surface quantity
        // of 2 and 1 respectively.
        configuration.VT_Quantity = 4;
        configuration.VT_SurfaceQuantity = 2;
        configuration.VT_InfillSmallMinWidth = 0.099f;
        configuration.VT_InfillSmallMinLength = 1f;
        configuration.VB_InfillFeed = 0.0518f;
        configuration.VB_InfillSpeed = 2400;
        configuration.VB_InfillIncrement = 0.6f;
        configuration.VB_InfillOffset = 0f;
        configuration.VB_InfillRotate = 75f;
        configuration.VB_InfillConnectors = true;
        configuration.VB_Enlarge = 2f;
        configuration.VB_Quantity = 3;
        // The u suffix makes this a uint literal, so the property must accept an unsigned value.
        // Writing a negative number here would not compile.
        configuration.VB_SurfaceQuantity = 1u;
        configuration.VS_Enable = true;
        // The VS_, VBS_ and VTS_ groups share the same width range, 0.099 to 0.88, but each has
        // its own feed range. For example, VS_ runs from 0.012 to 0.1067, while VTS_ runs from
        // 0.009 to 0.1217.
        configuration.VS_MinSmallWidth = 0.099f;
        configuration.VS_MinSmallFeed = 0.012f;
        configuration.VS_MaxSmallWidth = 0.88f;
        configuration.VS_MaxSmallFeed = 0.1067f;
        configuration.VS_MinOneLineWidth = 0.3f;
        configuration.VS_MinSnakeLength = 0.6f;
        // The VS_Old_ values are assigned alongside the others even though VS_Enable is true.
        // Every profile therefore carries a complete set, whichever of these groups Configuration
        // ends up reading.
        configuration.VS_Old_Increment = 0.4f;
        configuration.VS_Old_Offset = 0.18f;
        configuration.VS_Old_MinSegmentLength = 0.2f;
        configuration.VS_Old_Feed = 0.0485f;
        configuration.VBS_MinSmallWidth = 0.099f;
        configuration.VBS_MinSmallFeed = 0.03f;
        configuration.VBS_MaxSmallWidth = 0.88f;
        configuration.VBS_MaxSmallFeed = 0.0668f;
        configuration.VTS_MinSmallWidth = 0.099f;
        configuration.VTS_MinSmallFeed = 0.009f;
        configuration.VTS_MaxSmallWidth = 0.88f;
        configuration.VTS_MaxSmallFeed = 0.1217f;
        configuration.IV_InfillFeed = 0.0518f;
        configuration.IV_InfillSpeed = 4200;
        // This is the one value that differs from CreateAdditionalProfile13, which assigns 0f here.
        // Keep the rest of the two methods identical when editing either.
        configuration.IV_InfillIncrement = 1f;
        // The IV_ group keeps offset 0.13, rotation 45 and connectors enabled, and its start and
        // end additions are both zero.
        configuration.IV_InfillOffset = 0.13f;
        configuration.IV_InfillRotate = 45f;
        configuration.IV_InfillConnectors = true;
        configuration.IV_InfillStartAdd = 0f;
        configuration.IV_InfillEndAdd = 0f;
        // Both the raft and the no-raft first-layer groups are enabled, and each gets its own full
        // set of values. FLNR_ uses lower feeds than FL_ (0.0387 against 0.0484), the same 1500
        // speeds, and an infill offset of 0.2 where FL_ has 0.
        configuration.EnableFirstLayer = true;
        configuration.FL_ContourFeed = 0.0484f;
        configuration.FL_ContourSpeed = 1500;
        configuration.FL_InnerContourOffset = 0.44f;
        configuration.FL_InfillFeed = 0.0484f;
        configuration.FL_InfillSpeed = 1500;
        configuration.FL_InfillIncrement = 0.55f;
        configuration.FL_InfillOffset = 0f;
        configuration.FL_SecondLayerLower = 0.075f;
        configuration.FL_SupportFeed = 0.0469f;
        // FL_SupportFeed of 0.0469 sits just below the FL_ feeds. FL_InfillIncrementSupportRatio
        // of 1.5 applied to the 0.55 increment would give 0.825.
        configuration.FL_InfillIncrementSupportRatio = 1.5f;
        configuration.FL_ModelSpace = 0.3f;
        configuration.EnableFirstLayerNoRaft = true;
        configuration.FLNR_ContourFeed = 0.0387f;
        configuration.FLNR_ContourSpeed = 1500;
        configuration.FLNR_InnerContourOffset = 0.44f;
        configuration.FLNR_InfillFeed = 0.0387f;
        configuration.FLNR_InfillSpeed = 1500;
        configuration.FLNR_InfillIncrement = 0.55f;
        configuration.FLNR_InfillOffset = 0.2f;
        configuration.FLNR_SupportFeed = 0.0281f;
        // The SB_ group combines the widest increment in the file, 3, with a speed of 6000. Its
        // rotation of 165 is the only angle above 90 that is assigned here.
        configuration.SB_Feed = 0.0369f;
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
        configuration.SB_DefaultAngle = 45f;
        configuration.SB_MinWidth = 0.8f;
        configuration.SB_MinArea = 1f;
        configuration.SB_MaxUnsupportedOverhangShift = 0.59f;
        configuration.SG_InfillFeed = 0.0868f;
        configuration.SG_InfillSpeed = 6000;
        configuration.SG_InfillIncrement = 0.912f;
        configuration.SG_InfillOffset = 0.2f;
        configuration.SG_InfillRotate = 75f;
        configuration.SG_EatSupportBase = 0.2f;
        configuration.SG_Quantity = 1;
        // SS_SmallMaxFeed repeats SS_InfillFeed at 0.0394, and SS_SmallMaxWidth repeats
        // SS_InfillIncrement at 0.34. When the main SS_ values change, these upper bounds stay
        // where they are unless they are edited too.
        configuration.SS_InfillFeed = 0.0394f;
        configuration.SS_InfillSpeed = 3600;
        configuration.SS_InfillIncrement = 0.34f;
        configuration.SS_InfillOffset = 0f;
        configuration.SS_InfillRotate = 30f;
        configuration.SS_PrintContour = true;
        configuration.SS_ContourFeed = 0.0394f;
        configuration.SS_ContourSpeed = 3600;
        configuration.SS_ContourOffset = 0.2f;
        configuration.SS_ContourQuantity = 1;
        // This is the only double literal in the method, since it has no f suffix. Adding one
        // would still compile if the property is double, but the value assigned would then be a
        // float widened to double.
        configuration.SS_ContourOffsetOverhang = 0.0;
        configuration.SS_Enlarge = 2f;
        configuration.SS_Flood = 0.8f;
        configuration.SS_Quantity = 3;
        configuration.SS_SmallMinFeed = 0.01f;
        configuration.SS_SmallMaxFeed = 0.0394f;
        configuration.SS_SmallMinWidth = 0.149f;
        configuration.SS_SmallMaxWidth = 0.34f;
        configuration.SS_EatSupportBase = 0.2f;
        configuration.SS_EatSupportGrid = 0.2f;
        // The anti-warping ring and SBT_ are switched off. Their detailed settings are not
        // assigned here, so they keep the values from the Configuration constructor.
        configuration.SS_AntiWarpingRing_Enable = false;
        configuration.SBT_Enabled = false;
        configuration.EnableBridge = true;
        configuration.BR_MaxLength = 31f;
        configuration.BR_InfillFeed = 0.0543f;
        configuration.BR_InfillSpeed = 1500;
        // BR_InfillIncrement and BR_Offset are both 0.36, and BR_Enlarge is 1.6 times that (0.36 ×
        // 1.6 = 0.576). The two BR_ ratios stay at 1.
        configuration.BR_InfillIncrement = 0.36f;
        configuration.BR_Offset = 0.36f;
        configuration.BR_Enlarge = 0.576f;
        configuration.BR_BridgeContourFeedRatio = 1f;
        configuration.BR_BridgeContourSpeed = 1500;
        configuration.BR_BridgeSmallFeedRatio = 1f;
        configuration.BR_BridgeSmallSpeed = 4800;
        // The raft is enabled with a double base contour. RB_Height of 0.28 differs from
        // RB_RaftDefaultHeight of 0.2, and RB_Feed of 0.3 is the largest feed assigned anywhere in
        // the profile.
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
        // R_Forward exceeds R_Back by 0.02 (1.82 − 1.8), and the waste tower forward value repeats
        // 1.82. Back and forward speeds are both 4800.
        configuration.R_IdleMoveSpeed = 12000;
        configuration.R_MinLength = 2f;
        configuration.R_ForceRetractionOnLayerChange = true;
        configuration.R_Back = 1.8f;
        configuration.R_BackSpeed = 4800;
        configuration.R_Forward = 1.82f;
        configuration.R_ForwardSpeed = 4800;
        // Every retraction value for support, along with the long jump and idle forward values, is
        // set to zero in this profile.
        configuration.R_BackSupport = 0f;
        configuration.R_BackSupportSpeed = 0;
        configuration.R_ForwardSupport = 0f;
        configuration.R_ForwardSupportSpeed = 0;
        configuration.R_ForwardWasteTower = 1.82f;
        configuration.R_ForwardSupportWasteTower = 0f;
        configuration.R_LongJump = 0f;
        configuration.R_LongJumpAdd = 0f;
        configuration.R_ForwardIdle = 0f;
        // Z lift is enabled with a height of 0.2 and a minimum length of 5. R_JumpLiftZ, which is
        // separate from these, stays at zero.
        configuration.R_LiftZEnable = true;
        configuration.R_LiftZMinLength = 5f;
        configuration.R_LiftZHeight = 0.2f;
        configuration.R_JumpLiftZ = 0f;
        configuration.SeamZigZag = 0.25f;
        configuration.ContourEntranceLength = 0.3f;
        configuration.ContourEntranceFeed = 0f;
        configuration.ContourExitLength = 0.3f;
        configuration.ContourExitFeed = 0f;
        // All six CutContour values share 0.08, covering the first contour, the second contour and
        // support, each with its own start value. To change them together, every line has to be
        // edited.
        configuration.CutContour = 0.08f;
        configuration.CutContourStart = 0.08f;
        configuration.CutContourSecond = 0.08f;
        configuration.CutContourSecondStart = 0.08f;
        configuration.CutContourSupport = 0.08f;
        configuration.CutContourSupportStart = 0.08f;
        configuration.SeamAvoidOverhangsShift = 0.085f;
        configuration.CutInfillPushContoursEnabled = false;
        // Model, support and all raft stages point to the same extruder number, 0. The cooling
        // tower is off, yet the waste tower size, position, speeds and feeds are still filled in.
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
        // Both waste tower feeds reuse the 0.0543 SL_ContourFeed value, and both waste tower
        // speeds are 2000.
        configuration.ES_WasteTowerFeedModel = 0.0543f;
        configuration.ES_WasteTowerFeedSupport = 0.0543f;
        configuration.SliceThickness = 0.3f;
        configuration.NozzleDiameter = 0.4f;
        // The caller receives the only reference to this object, since the factory keeps no copy
        // of it.
        return configuration;
    }

    /// <summary>
    /// Builds a second profile that assigns the same properties in the same order as
    /// CreateStandardProfile15, again into a new Configuration on every call. A line-by-line diff
    /// of the two bodies is the quickest way to confirm they still match.
    /// </summary>
    public static Configuration CreateAdditionalProfile13() {
        // This instance is independent of anything CreateStandardProfile15 returns, so the two
        // profiles can be held and changed side by side.
        Configuration configuration = new Configuration();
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
        configuration.MinContoursSegmentFeedRatio = 1.1f;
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
        configuration.SL_ContourFeed = 0.0543f;
        configuration.SL_ContourSpeed = 1500;
        configuration.SL_ContourOffset = 0.22f;
        // The 0.22 contour spacing chain is repeated here as separate literals. A change made in
        // the standard profile has to be copied by hand to keep the bodies matched.
        configuration.ShrinkageCompensation = 0.22f;
        configuration.SL_InnerContourFeed = 0.0543f;
        configuration.SL_InnerContourSpeed = 1800;
        configuration.SL_InnerContourOffset = 0.44f;
        configuration.SL_OverhangingContourShift = 0.22f;
        configuration.SL_OverhangingContoursFeedRatio = 1.15f;
        configuration.SL_BottomContourShift = 0.88f;
        configuration.SL_BottomContourFeedRatio = 0.95f;
        configuration.NozzleOffsetHole = 0.26f;
        configuration.VDB_InfillFeed = 0.0818f;
        configuration.VDB_InfillSpeed = 4800;
        configuration.VDB_InfillIncrement = 0.55f;
        configuration.VDB_InfillOffset = 0.15f;
        configuration.VDB_InfillRotate = 45f;
        configuration.VDB_InfillConnectors = true;
        configuration.VDB_PrintContour = true;
        configuration.VDB_ContourFeed = 0.0818f;
        configuration.VDB_ContourSpeed = 3600;
        configuration.VDB_ContourOffset = 0.25f;
        configuration.VDB_Enlarge = 2f;
        configuration.VDT_InfillFeed = 0.0518f;
        configuration.VDT_InfillSpeed = 3600;
        configuration.VDT_InfillIncrement = 0.8f;
        configuration.VDT_InfillOffset = 0.15f;
        configuration.VDT_InfillRotate = 45f;
        configuration.VDT_InfillConnectors = true;
        configuration.VT_InfillFeed = 0.0503f;
        configuration.VT_InfillSpeed = 3600;
        configuration.VT_InfillIncrement = 0.4f;
        configuration.VT_InfillOffset = 0.0936f;
        configuration.VT_InfillRotate = 45f;
        configuration.VT_InfillConnectors = true;
        configuration.VT_Enlarge = 2f;
        configuration.VT_Quantity = 4;
        configuration.VT_SurfaceQuantity = 2;
        configuration.VT_InfillSmallMinWidth = 0.099f;
        configuration.VT_InfillSmallMinLength = 1f;
        configuration.VB_InfillFeed = 0.0518f;
        configuration.VB_InfillSpeed = 2400;
        configuration.VB_InfillIncrement = 0.6f;
        configuration.VB_InfillOffset = 0f;
        configuration.VB_InfillRotate = 75f;
        configuration.VB_InfillConnectors = true;
        configuration.VB_Enlarge = 2f;
        configuration.VB_Quantity = 3;
        configuration.VB_SurfaceQuantity = 1u;
        configuration.VS_Enable = true;
        configuration.VS_MinSmallWidth = 0.099f;
        configuration.VS_MinSmallFeed = 0.012f;
        configuration.VS_MaxSmallWidth = 0.88f;
        configuration.VS_MaxSmallFeed = 0.1067f;
        configuration.VS_MinOneLineWidth = 0.3f;
        configuration.VS_MinSnakeLength = 0.6f;
        configuration.VS_Old_Increment = 0.4f;
        configuration.VS_Old_Offset = 0.18f;
        configuration.VS_Old_MinSegmentLength = 0.2f;
        configuration.VS_Old_Feed = 0.0485f;
        configuration.VBS_MinSmallWidth = 0.099f;
        configuration.VBS_MinSmallFeed = 0.03f;
        configuration.VBS_MaxSmallWidth = 0.88f;
        configuration.VBS_MaxSmallFeed = 0.0668f;
        configuration.VTS_MinSmallWidth = 0.099f;
        configuration.VTS_MinSmallFeed = 0.009f;
        configuration.VTS_MaxSmallWidth = 0.88f;
        configuration.VTS_MaxSmallFeed = 0.1217f;
        configuration.IV_InfillFeed = 0.0518f;
        configuration.IV_InfillSpeed = 4200;
        // Every other IV_ value in this profile matches its counterpart, so comparing output from
        // the two profiles isolates the effect of this single increment.
        configuration.IV_InfillIncrement = 0f;
        configuration.IV_InfillOffset = 0.13f;
        configuration.IV_InfillRotate = 45f;
        configuration.IV_InfillConnectors = true;
        configuration.IV_InfillStartAdd = 0f;
        configuration.IV_InfillEndAdd = 0f;
        configuration.EnableFirstLayer = true;
        configuration.FL_ContourFeed = 0.0484f;
        configuration.FL_ContourSpeed = 1500;
        configuration.FL_InnerContourOffset = 0.44f;
        configuration.FL_InfillFeed = 0.0484f;
        configuration.FL_InfillSpeed = 1500;
        configuration.FL_InfillIncrement = 0.55f;
        configuration.FL_InfillOffset = 0f;
        configuration.FL_SecondLayerLower = 0.075f;
        configuration.FL_SupportFeed = 0.0469f;
        configuration.FL_InfillIncrementSupportRatio = 1.5f;
        configuration.FL_ModelSpace = 0.3f;
        configuration.EnableFirstLayerNoRaft = true;
        configuration.FLNR_ContourFeed = 0.0387f;
        configuration.FLNR_ContourSpeed = 1500;
        configuration.FLNR_InnerContourOffset = 0.44f;
        configuration.FLNR_InfillFeed = 0.0387f;
        configuration.FLNR_InfillSpeed = 1500;
        configuration.FLNR_InfillIncrement = 0.55f;
        configuration.FLNR_InfillOffset = 0.2f;
        configuration.FLNR_SupportFeed = 0.0281f;
        configuration.SB_Feed = 0.0369f;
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
        configuration.SB_DefaultAngle = 45f;
        configuration.SB_MinWidth = 0.8f;
        configuration.SB_MinArea = 1f;
        configuration.SB_MaxUnsupportedOverhangShift = 0.59f;
        configuration.SG_InfillFeed = 0.0868f;
        configuration.SG_InfillSpeed = 6000;
        configuration.SG_InfillIncrement = 0.912f;
        configuration.SG_InfillOffset = 0.2f;
        configuration.SG_InfillRotate = 75f;
        configuration.SG_EatSupportBase = 0.2f;
        configuration.SG_Quantity = 1;
        configuration.SS_InfillFeed = 0.0394f;
        configuration.SS_InfillSpeed = 3600;
        configuration.SS_InfillIncrement = 0.34f;
        configuration.SS_InfillOffset = 0f;
        configuration.SS_InfillRotate = 30f;
        configuration.SS_PrintContour = true;
        configuration.SS_ContourFeed = 0.0394f;
        configuration.SS_ContourSpeed = 3600;
        configuration.SS_ContourOffset = 0.2f;
        configuration.SS_ContourQuantity = 1;
        configuration.SS_ContourOffsetOverhang = 0.0;
        configuration.SS_Enlarge = 2f;
        configuration.SS_Flood = 0.8f;
        configuration.SS_Quantity = 3;
        configuration.SS_SmallMinFeed = 0.01f;
        configuration.SS_SmallMaxFeed = 0.0394f;
        configuration.SS_SmallMinWidth = 0.149f;
        configuration.SS_SmallMaxWidth = 0.34f;
        configuration.SS_EatSupportBase = 0.2f;
        configuration.SS_EatSupportGrid = 0.2f;
        configuration.SS_AntiWarpingRing_Enable = false;
        configuration.SBT_Enabled = false;
        configuration.EnableBridge = true;
        configuration.BR_MaxLength = 31f;
        configuration.BR_InfillFeed = 0.0543f;
        configuration.BR_InfillSpeed = 1500;
        configuration.BR_InfillIncrement = 0.36f;
        configuration.BR_Offset = 0.36f;
        configuration.BR_Enlarge = 0.576f;
        configuration.BR_BridgeContourFeedRatio = 1f;
        configuration.BR_BridgeContourSpeed = 1500;
        configuration.BR_BridgeSmallFeedRatio = 1f;
        configuration.BR_BridgeSmallSpeed = 4800;
        configuration.EnableRaft = true;
        configuration.RaftBaseDoubleContour = true;
        // As in the standard profile, the raft base feed of 0.3 is several times larger than the
        // grid, surface and brim feeds of 0.05, 0.036 and 0.05.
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
        configuration.R_IdleMoveSpeed = 12000;
        configuration.R_MinLength = 2f;
        configuration.R_ForceRetractionOnLayerChange = true;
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
        configuration.ContourEntranceLength = 0.3f;
        configuration.ContourEntranceFeed = 0f;
        configuration.ContourExitLength = 0.3f;
        configuration.ContourExitFeed = 0f;
        configuration.CutContour = 0.08f;
        configuration.CutContourStart = 0.08f;
        configuration.CutContourSecond = 0.08f;
        configuration.CutContourSecondStart = 0.08f;
        configuration.CutContourSupport = 0.08f;
        configuration.CutContourSupportStart = 0.08f;
        configuration.SeamAvoidOverhangsShift = 0.085f;
        configuration.CutInfillPushContoursEnabled = false;
        // All extruder numbers are again 0, so model, support and raft share one extruder index in
        // this profile too.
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
        configuration.ES_WasteTowerFeedModel = 0.0543f;
        configuration.ES_WasteTowerFeedSupport = 0.0543f;
        // SliceThickness and NozzleDiameter are set last but are independent assignments. Their
        // values, 0.3 and 0.4, are the same as in the standard profile.
        configuration.SliceThickness = 0.3f;
        configuration.NozzleDiameter = 0.4f;
        // The new Configuration is returned with no further processing after the assignments.
        return configuration;
    }
}
