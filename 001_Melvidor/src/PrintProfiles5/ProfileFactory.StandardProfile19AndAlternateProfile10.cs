/*
 * Builds two fixed sets of print settings as Configuration objects. Each static method creates a
 * new instance, assigns literal values to a long run of its properties in one fixed order, and
 * returns it. Neither method takes input, reads or writes shared state, or needs to be called
 * before the other, so every call yields a separate object the caller may change freely. The two
 * method bodies differ in a single assignment. Any Configuration property not assigned here keeps
 * whatever its constructor leaves in it.
 */
using Melvidor.Configuration;

namespace PrintProfiles5;

public partial class ProfileFactory
{
    /// <summary>
    /// Returns a new object on each call and caches nothing, so two calls give two distinct
    /// instances, and changing one affects neither the other nor later calls.
    /// </summary>
    public static Configuration CreateStandardProfile19()
    {
        Configuration configuration = new Configuration();
        // The minimal segment length (0.05) is a quarter of the minimal snake length (0.2), and
        // VS_MinSnakeLength further down doubles that again to 0.4.
        configuration.InfillMinimalSegmentLength = 0.05f;
        configuration.InfillMinimalSnakeLength = 0.2f;
        // The support value 0.0625 is about ten times the model value 0.0062 (0.0625 / 0.0062 ≈
        // 10.08).
        configuration.SimplifyPolygonModel = 0.0062f;
        configuration.SimplifyPolygonSupport = 0.0625f;
        configuration.LayerMinTimeInfillSlow = 8;
        configuration.PolygonMinTimeContourSlow = 3f;
        configuration.PolygonContourSlowRatio = 0.75f;
        // MinSpeedLimit of 600 equals BR_InfillSpeed and RB_Speed set later. The ES retraction and
        // purge speeds (480) and the zeroed support retraction speeds are lower than this number.
        configuration.MinSpeedLimit = 600;
        // ShiftToGenerateTop and ShiftToGenerateBottomDef share 0.3, while ShiftToGenerateBottom
        // is set lower at 0.08.
        configuration.ShiftToGenerateTop = 0.3f;
        configuration.ShiftToGenerateBottom = 0.08f;
        configuration.ShiftToGenerateBottomDef = 0.3f;
        // AvoidHoles is 0, yet its offset is still given as 0.4, the same number as NozzleDiameter
        // at the end of the method.
        configuration.AvoidHoles = 0f;
        configuration.AvoidHolesOffset = 0.4f;
        // Both K factors are zero, for model and support alike.
        configuration.LinearAdvanceKFactorModel = 0f;
        configuration.LinearAdvanceKFactorSupport = 0f;
        configuration.MinContoursSegmentLength = 0.3f;
        configuration.MinContoursSegmentFeedRatio = 1f;
        // All three axis factors carry the same value, 100.
        configuration.ModelAutoScaleFactorX = 100f;
        configuration.ModelAutoScaleFactorY = 100f;
        configuration.ModelAutoScaleFactorZ = 100f;
        // SupportTempExtruder is 0 while TempExtruder is 290 and TempBed is 95.
        configuration.TempExtruder = 290;
        configuration.SupportTempExtruder = 0;
        configuration.TempBed = 95;
        // The minimum time (10) is below the maximum time (30), and they are paired with speeds
        // 100 and 0. The fixed mode is off and its speed is 0.
        configuration.AutofanMinTime = 10f;
        configuration.AutofanMinTimeSpeed = 100;
        configuration.AutofanMaxTime = 30f;
        configuration.AutofanMaxTimeSpeed = 0;
        configuration.AutofanFixedEnabled = false;
        configuration.AutofanFixedSpeed = 0f;
        configuration.FiltrationFanSpeed = 0f;
        // Each per-feature fan value is either 0 or 100. VDB, VT and Raft get 0, and the remaining
        // five get 100.
        configuration.VDB_FanSpeed = 0;
        configuration.VDT_FanSpeed = 100;
        configuration.VT_FanSpeed = 0;
        configuration.VB_FanSpeed = 100;
        configuration.FL_FanSpeed = 100;
        configuration.SG_SS_FanSpeed = 100;
        configuration.BR_FanSpeed = 100;
        configuration.Raft_FanSpeed = 0;
        // Three contours are requested. Outer and inner contours share feed 0.033 and speed 1200,
        // and the inner offset of 0.44 is twice the outer offset of 0.22.
        configuration.SL_ContourQuantity = 3;
        configuration.SL_PrintContoursFromOutside = true;
        configuration.SL_ContourFeed = 0.033f;
        configuration.SL_ContourSpeed = 1200;
        configuration.SL_ContourOffset = 0.22f;
        // ShrinkageCompensation holds the same 0.22 as SL_ContourOffset and
        // SL_OverhangingContourShift. SL_BottomContourShift below is four times it, at 0.88.
        configuration.ShrinkageCompensation = 0.22f;
        configuration.SL_InnerContourFeed = 0.033f;
        configuration.SL_InnerContourSpeed = 1200;
        configuration.SL_InnerContourOffset = 0.44f;
        configuration.SL_OverhangingContourShift = 0.22f;
        // Overhanging and bottom contours get ratios above 1 (1.35 and 1.3), whereas
        // MinContoursSegmentFeedRatio above is exactly 1.
        configuration.SL_OverhangingContoursFeedRatio = 1.35f;
        configuration.SL_BottomContourShift = 0.88f;
        configuration.SL_BottomContourFeedRatio = 1.3f;
        // NozzleOffsetHole is 0.25, smaller than the 0.4 NozzleDiameter.
        configuration.NozzleOffsetHole = 0.25f;
        configuration.VDB_InfillFeed = 0.0473f;
        configuration.VDB_InfillSpeed = 2400;
        configuration.VDB_InfillIncrement = 0.58f;
        configuration.VDB_InfillOffset = 0.25f;
        configuration.VDB_InfillRotate = 45f;
        configuration.VDB_InfillConnectors = true;
        // With VDB_PrintContour true, the contour feed, speed and offset below repeat the VDB
        // infill values 0.0473, 2400 and 0.25 exactly.
        configuration.VDB_PrintContour = true;
        configuration.VDB_ContourFeed = 0.0473f;
        configuration.VDB_ContourSpeed = 2400;
        configuration.VDB_ContourOffset = 0.25f;
        configuration.VDB_Enlarge = 2f;
        // The VDT group has no enlarge or quantity entries, unlike the VDB, VT and VB groups
        // around it.
        configuration.VDT_InfillFeed = 0.0513f;
        configuration.VDT_InfillSpeed = 1800;
        configuration.VDT_InfillIncrement = 0.64f;
        configuration.VDT_InfillOffset = 0.2f;
        configuration.VDT_InfillRotate = 45f;
        configuration.VDT_InfillConnectors = true;
        // VT has the smallest feed of the V groups (0.0264) and the finest increment (0.3571),
        // with the same 45 rotation as VDB and VDT.
        configuration.VT_InfillFeed = 0.0264f;
        configuration.VT_InfillSpeed = 2100;
        configuration.VT_InfillIncrement = 0.3571f;
        configuration.VT_InfillOffset = 0.072f;
        configuration.VT_InfillRotate = 45f;
        configuration.VT_InfillConnectors = true;
        configuration.VT_Enlarge = 2f;
        // VT_Quantity 7 exceeds VT_SurfaceQuantity 4. Both are plain integer literals, unlike
        // VB_SurfaceQuantity below.
        configuration.VT_Quantity = 7;
        configuration.VT_SurfaceQuantity = 4;
        configuration.VT_InfillSmallMinWidth = 0.099f;
        configuration.VT_InfillSmallMinLength = 1f;
        configuration.VB_InfillFeed = 0.0397f;
        configuration.VB_InfillSpeed = 1200;
        configuration.VB_InfillIncrement = 0.58f;
        configuration.VB_InfillOffset = 0f;
        // VB is the only V group rotated 75 rather than 45, and its offset is 0.
        configuration.VB_InfillRotate = 75f;
        configuration.VB_InfillConnectors = true;
        configuration.VB_Enlarge = 2f;
        configuration.VB_Quantity = 4;
        // The u suffix makes this a uint literal, so VB_SurfaceQuantity must accept an implicit
        // conversion from uint. The sibling counts are given plain integer literals.
        configuration.VB_SurfaceQuantity = 1u;
        configuration.VS_Enable = true;
        // Each small-feature group (VS, VBS, VTS) keeps its minimum width below its maximum width
        // and its minimum feed below its maximum feed. Here the width runs from 0.099 to 0.88 and
        // the feed from 0.01 to 0.0596.
        configuration.VS_MinSmallWidth = 0.099f;
        configuration.VS_MinSmallFeed = 0.01f;
        configuration.VS_MaxSmallWidth = 0.88f;
        configuration.VS_MaxSmallFeed = 0.0596f;
        configuration.VS_MinOneLineWidth = 0.3f;
        configuration.VS_MinSnakeLength = 0.4f;
        // The VS_Old_ entries are assigned alongside the VS_ ones, with increment 0.4, offset
        // 0.18, minimum segment length 0.2 and feed 0.0271.
        configuration.VS_Old_Increment = 0.4f;
        configuration.VS_Old_Offset = 0.18f;
        configuration.VS_Old_MinSegmentLength = 0.2f;
        configuration.VS_Old_Feed = 0.0271f;
        // VBS and VTS reuse the VS width range of 0.099 to 0.88. Only their feeds differ: the
        // minimum is 0.04 for VBS and the maximum is 0.0713 for VTS.
        configuration.VBS_MinSmallWidth = 0.099f;
        configuration.VBS_MinSmallFeed = 0.04f;
        configuration.VBS_MaxSmallWidth = 0.88f;
        configuration.VBS_MaxSmallFeed = 0.0696f;
        configuration.VTS_MinSmallWidth = 0.099f;
        configuration.VTS_MinSmallFeed = 0.01f;
        configuration.VTS_MaxSmallWidth = 0.88f;
        configuration.VTS_MaxSmallFeed = 0.0713f;
        // IV_InfillSpeed 4200 is among the highest print speeds here. It is matched by R2_Speed
        // and exceeded only by SG_InfillSpeed 4800 and R_IdleMoveSpeed 7200.
        configuration.IV_InfillFeed = 0.0497f;
        configuration.IV_InfillSpeed = 4200;
        // CreateAlternateProfile10 assigns a different number to this property, so this 1 is the
        // one value by which a caller can tell the two results apart.
        configuration.IV_InfillIncrement = 1f;
        configuration.IV_InfillOffset = 0.24f;
        configuration.IV_InfillRotate = 45f;
        configuration.IV_InfillConnectors = true;
        // The start and end additions are equal, at 0.2 each.
        configuration.IV_InfillStartAdd = 0.2f;
        configuration.IV_InfillEndAdd = 0.2f;
        // The FL group and the FLNR group below share speeds (1200), increments (0.5) and inner
        // contour offset (0.44), but FLNR uses lower feeds throughout.
        configuration.EnableFirstLayer = true;
        configuration.FL_ContourFeed = 0.0463f;
        configuration.FL_ContourSpeed = 1200;
        configuration.FL_InnerContourOffset = 0.44f;
        configuration.FL_InfillFeed = 0.0397f;
        configuration.FL_InfillSpeed = 1200;
        configuration.FL_InfillIncrement = 0.5f;
        configuration.FL_InfillOffset = 0f;
        // FL_SecondLayerLower 0.05 is the same number as InfillMinimalSegmentLength, and
        // FL_ModelSpace 0.18 matches VS_Old_Offset.
        configuration.FL_SecondLayerLower = 0.05f;
        configuration.FL_SupportFeed = 0.0397f;
        configuration.FL_InfillIncrementSupportRatio = 1.25f;
        configuration.FL_ModelSpace = 0.18f;
        // Each FLNR feed is lower than its FL counterpart: contour 0.0371 vs 0.0463, infill 0.0317
        // vs 0.0397, support 0.0238 vs 0.0397. FLNR also adds an infill offset of 0.2 where FL
        // uses 0.
        configuration.EnableFirstLayerNoRaft = true;
        configuration.FLNR_ContourFeed = 0.0371f;
        configuration.FLNR_ContourSpeed = 1200;
        configuration.FLNR_InnerContourOffset = 0.44f;
        configuration.FLNR_InfillFeed = 0.0317f;
        configuration.FLNR_InfillSpeed = 1200;
        configuration.FLNR_InfillIncrement = 0.5f;
        configuration.FLNR_InfillOffset = 0.2f;
        configuration.FLNR_SupportFeed = 0.0238f;
        // SB uses the same feed of 0.0264 as VT infill, but a much coarser increment of 3.
        configuration.SB_Feed = 0.0264f;
        configuration.SB_Speed = 3600;
        configuration.SB_InfillIncrement = 3f;
        configuration.SB_InfillOffset = 0.5f;
        configuration.SB_InfillRotate = 90f;
        // SB_PyramidArea is 0 while SB_PyramidAngle is still set to 60.
        configuration.SB_PyramidArea = 0f;
        configuration.SB_PyramidAngle = 60f;
        configuration.SB_HorizontalSpace = 0.6f;
        configuration.SB_HorizontalSpaceOverhang = 0.35f;
        // The vertical spaces take integer literals (1 and 0), whereas the horizontal spaces take
        // floats. The overhang horizontal space of 0.35 is tighter than the general 0.6.
        configuration.SB_VerticalSpaceTop = 1;
        configuration.SB_VerticalSpaceBottom = 0;
        configuration.SB_DefaultAngle = 30f;
        // SB_MinWidth and SB_MinArea share the number 0.44, which also matches
        // SL_InnerContourOffset.
        configuration.SB_MinWidth = 0.44f;
        configuration.SB_MinArea = 0.44f;
        configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
        // All three divide-support values are 0.
        configuration.SB_DivideSupportEveryXMillimeters = 0f;
        configuration.SB_DivideSupportXYIncrement = 0f;
        configuration.SB_DivideSupportXYWidth = 0f;
        configuration.SB_ModelOffsetDistance = 10f;
        configuration.SB_ModelOffsetMinWidth = 0.6f;
        // SG_Quantity is 0 while the SG infill values are still filled in. SG_InfillSpeed 4800 is
        // the highest non-idle speed in the profile.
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
        // The SS contour feed and speed repeat the SS infill values of 0.043 and 2100, but the
        // contour offset of 0.2 differs from the infill offset of 0.
        configuration.SS_PrintContour = true;
        configuration.SS_ContourFeed = 0.043f;
        configuration.SS_ContourSpeed = 2100;
        configuration.SS_ContourOffset = 0.2f;
        configuration.SS_ContourQuantity = 1;
        configuration.SS_Enlarge = 0.8f;
        configuration.SS_Flood = 0f;
        configuration.SS_Quantity = 3;
        // The SS small-feature maximum feed of 0.043 and maximum width of 0.55 equal SS_InfillFeed
        // and SS_InfillIncrement.
        configuration.SS_SmallMinFeed = 0.01f;
        configuration.SS_SmallMaxFeed = 0.043f;
        configuration.SS_SmallMinWidth = 0.149f;
        configuration.SS_SmallMaxWidth = 0.55f;
        // Both SS eat values are 0.4, twice SG_EatSupportBase.
        configuration.SS_EatSupportBase = 0.4f;
        configuration.SS_EatSupportGrid = 0.4f;
        configuration.SS_AntiWarpingRing_Enable = false;
        // SBT_Enabled is false, yet speed 2100, rotation 45 and flood 1 are still stored on the
        // object, so turning the flag on in the returned instance starts from these numbers.
        configuration.SBT_Enabled = false;
        configuration.SBT_InfillSpeed = 2100;
        configuration.SBT_InfillRotate = 45f;
        configuration.SBT_Flood = 1f;
        // Bridge infill is set to speed 600, the bridge contour to 900 with feed ratio 1.4, and
        // small bridge pieces to 1200 with ratio 1.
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
        // RaftBaseDoubleContour is true. The RB feed of 0.3 is the largest feed in the profile,
        // far above R2 (0.07), RG (0.05) and RS (0.037).
        configuration.EnableRaft = true;
        configuration.RaftBaseDoubleContour = true;
        configuration.RB_Feed = 0.3f;
        configuration.RB_Speed = 600;
        configuration.RB_Increment = 4f;
        configuration.RB_Offsets = 1.3f;
        configuration.RB_InfillRotate = 0f;
        configuration.RB_RG_Enlarge = 9f;
        // RB_Height and RB_RaftDefaultHeight both equal SliceThickness at 0.2.
        configuration.RB_Height = 0.2f;
        configuration.RB_CleaningLineLength = 60f;
        configuration.RB_RaftDefaultHeight = 0.2f;
        // R2, RG and RS get feeds 0.07, 0.05 and 0.037 and quantities 1, 2 and 3. RG rotates 90
        // and RS 10.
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
        // The BRM feed of 0.05 equals RG_Feed, and its increment of 0.45 and quantity of 3 match
        // RS.
        configuration.BRM_Feed = 0.05f;
        configuration.BRM_Speed = 2100;
        configuration.BRM_Increment = 0.45f;
        configuration.BRM_Offset = 0.25f;
        configuration.BRM_Quantity = 3;
        configuration.R_IdleMoveSpeed = 7200;
        configuration.R_MinLength = 2f;
        // Retraction on layer change is forced. The back and forward distances are both 0.8 at
        // speed 3600, and the waste-tower forward amount repeats 0.8.
        configuration.R_ForceRetractionOnLayerChange = true;
        configuration.R_Back = 0.8f;
        configuration.R_BackSpeed = 3600;
        configuration.R_Forward = 0.8f;
        configuration.R_ForwardSpeed = 3600;
        // Every support retraction amount and speed is 0, as is R_ForwardSupportWasteTower.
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
        // Lift is enabled with a minimum length of 2, equal to R_MinLength, and a height of 0.2,
        // the same as SliceThickness. R_JumpLiftZ is 1.
        configuration.R_LiftZEnable = true;
        configuration.R_LiftZMinLength = 2f;
        configuration.R_LiftZHeight = 0.2f;
        configuration.R_JumpLiftZ = 1f;
        configuration.SeamZigZag = 0.25f;
        // Entrance and exit mirror each other at length 0.3 and feed 0.033, which is also the
        // SL_ContourFeed value.
        configuration.ContourEntranceLength = 0.3f;
        configuration.ContourEntranceFeed = 0.033f;
        configuration.ContourExitLength = 0.3f;
        configuration.ContourExitFeed = 0.033f;
        // Each Cut pair gives its start the same value as itself: 0.24 for the first contour, and
        // 0.16 for the second contour and for support.
        configuration.CutContour = 0.24f;
        configuration.CutContourStart = 0.24f;
        configuration.CutContourSecond = 0.16f;
        configuration.CutContourSecondStart = 0.16f;
        configuration.CutContourSupport = 0.16f;
        configuration.CutContourSupportStart = 0.16f;
        configuration.SeamAvoidOverhangsShift = 0.085f;
        configuration.CutInfillPushContoursEnabled = false;
        // All five extruder indices are 0, so model, support and every raft part name the same
        // extruder number.
        configuration.ES_ExtruderNrModel = 0;
        configuration.ES_ExtruderNrSupport = 0;
        configuration.ES_ExtruderNrRaftLastGrid = 0;
        configuration.ES_ExtruderNrRaftSurface = 0;
        configuration.ES_ExtruderNrRaft = 0;
        // Every retraction and purge amount for extruder changes is 0, while each speed is still
        // 480.
        configuration.ES_RetractionBeforeChangeToModel = 0f;
        configuration.ES_RetractionBeforeChangeToModelSpeed = 480;
        configuration.ES_PurgeAfterChangeToModel = 0f;
        configuration.ES_PurgeAfterChangeToModelSpeed = 480;
        configuration.ES_RetractionBeforeChangeToSupport = 0f;
        configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;
        configuration.ES_PurgeAfterChangeToSupport = 0f;
        configuration.ES_PurgeAfterChangeToSupportSpeed = 480;
        // Brushing sleep time and count are both 0 and the cooling tower is off, yet the waste
        // tower size, centre, offset, speeds and feeds below are still given.
        configuration.ES_SleepTimeBeforeBrushing = 0;
        configuration.ES_BrushingTimes = 0;
        configuration.ES_CoolingTower = false;
        // The size is 40 by 16 and the centre 120, 278. Model and support use the same speed
        // (2000) and feed (0.033).
        configuration.ES_WasteTowerSizeX = 40f;
        configuration.ES_WasteTowerSizeY = 16f;
        configuration.ES_WasteTowerCenterX = 120f;
        configuration.ES_WasteTowerCenterY = 278f;
        configuration.ES_WasteTowerOffset = 0.48f;
        configuration.ES_WasteTowerSpeedModel = 2000;
        configuration.ES_WasteTowerSpeedSupport = 2000;
        configuration.ES_WasteTowerFeedModel = 0.033f;
        configuration.ES_WasteTowerFeedSupport = 0.033f;
        // The 0.0 literal has no f suffix, so it is a double, and ES_SupportOffsetZ must accept a
        // double, unlike the float-valued properties around it.
        configuration.ES_SupportOffsetZ = 0.0;
        // SliceThickness 0.2 is half of NozzleDiameter 0.4.
        configuration.SliceThickness = 0.2f;
        configuration.NozzleDiameter = 0.4f;
        return configuration;
    }

    /// <summary>
    /// Builds a new Configuration that matches CreateStandardProfile19 except for IV_InfillIncrement, which
    /// is set to 0.
    /// </summary>
    public static Configuration CreateAlternateProfile10()
    {
        // Builds its own Configuration from scratch rather than calling CreateStandardProfile19
        // and overriding one property. Every shared literal is therefore written twice, and the
        // two results never share an instance.
        Configuration configuration = new Configuration();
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
        configuration.TempExtruder = 290;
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
        configuration.SL_ContourQuantity = 3;
        configuration.SL_PrintContoursFromOutside = true;
        configuration.SL_ContourFeed = 0.033f;
        configuration.SL_ContourSpeed = 1200;
        configuration.SL_ContourOffset = 0.22f;
        configuration.ShrinkageCompensation = 0.22f;
        configuration.SL_InnerContourFeed = 0.033f;
        configuration.SL_InnerContourSpeed = 1200;
        configuration.SL_InnerContourOffset = 0.44f;
        configuration.SL_OverhangingContourShift = 0.22f;
        configuration.SL_OverhangingContoursFeedRatio = 1.35f;
        configuration.SL_BottomContourShift = 0.88f;
        configuration.SL_BottomContourFeedRatio = 1.3f;
        configuration.NozzleOffsetHole = 0.25f;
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
        configuration.VDT_InfillFeed = 0.0513f;
        configuration.VDT_InfillSpeed = 1800;
        configuration.VDT_InfillIncrement = 0.64f;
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
        configuration.VT_Quantity = 7;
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
        configuration.VB_SurfaceQuantity = 1u;
        configuration.VS_Enable = true;
        configuration.VS_MinSmallWidth = 0.099f;
        configuration.VS_MinSmallFeed = 0.01f;
        configuration.VS_MaxSmallWidth = 0.88f;
        configuration.VS_MaxSmallFeed = 0.0596f;
        configuration.VS_MinOneLineWidth = 0.3f;
        configuration.VS_MinSnakeLength = 0.4f;
        configuration.VS_Old_Increment = 0.4f;
        configuration.VS_Old_Offset = 0.18f;
        configuration.VS_Old_MinSegmentLength = 0.2f;
        configuration.VS_Old_Feed = 0.0271f;
        configuration.VBS_MinSmallWidth = 0.099f;
        configuration.VBS_MinSmallFeed = 0.04f;
        configuration.VBS_MaxSmallWidth = 0.88f;
        configuration.VBS_MaxSmallFeed = 0.0696f;
        configuration.VTS_MinSmallWidth = 0.099f;
        configuration.VTS_MinSmallFeed = 0.01f;
        configuration.VTS_MaxSmallWidth = 0.88f;
        configuration.VTS_MaxSmallFeed = 0.0713f;
        configuration.IV_InfillFeed = 0.0497f;
        configuration.IV_InfillSpeed = 4200;
        // This is the only value that departs from CreateStandardProfile19, where it is 1. Every other
        // line must stay identical to CreateStandardProfile19 for the two profiles to differ only here.
        configuration.IV_InfillIncrement = 0f;
        // The IV offset, rotation, connectors and start and end additions keep the standard values
        // of 0.24, 45, true, 0.2 and 0.2.
        configuration.IV_InfillOffset = 0.24f;
        configuration.IV_InfillRotate = 45f;
        configuration.IV_InfillConnectors = true;
        configuration.IV_InfillStartAdd = 0.2f;
        configuration.IV_InfillEndAdd = 0.2f;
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
        configuration.FL_ModelSpace = 0.18f;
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
        // The raft settings here repeat the standard profile's, including RaftBaseDoubleContour
        // true and the RB feed of 0.3.
        configuration.EnableRaft = true;
        configuration.RaftBaseDoubleContour = true;
        configuration.RB_Feed = 0.3f;
        configuration.RB_Speed = 600;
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
        configuration.BRM_Increment = 0.45f;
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
        configuration.ContourEntranceFeed = 0.033f;
        configuration.ContourExitLength = 0.3f;
        configuration.ContourExitFeed = 0.033f;
        configuration.CutContour = 0.24f;
        configuration.CutContourStart = 0.24f;
        configuration.CutContourSecond = 0.16f;
        configuration.CutContourSecondStart = 0.16f;
        configuration.CutContourSupport = 0.16f;
        configuration.CutContourSupportStart = 0.16f;
        configuration.SeamAvoidOverhangsShift = 0.085f;
        configuration.CutInfillPushContoursEnabled = false;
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
        configuration.ES_WasteTowerFeedModel = 0.033f;
        configuration.ES_WasteTowerFeedSupport = 0.033f;
        // As in the standard profile, a double literal is assigned here among float-valued
        // properties.
        configuration.ES_SupportOffsetZ = 0.0;
        configuration.SliceThickness = 0.2f;
        configuration.NozzleDiameter = 0.4f;
        // Like the standard method, this returns a fresh instance on every call and keeps no
        // reference to it.
        return configuration;
    }
}
