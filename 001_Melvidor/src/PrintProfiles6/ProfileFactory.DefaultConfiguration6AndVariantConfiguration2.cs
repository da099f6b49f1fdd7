#pragma warning disable CA1416 // Ta platforma nie jest obsługiwana

namespace PrintProfiles6 {
    /// <summary>
    /// Each factory method builds and returns a new Configuration on every call, so a caller can
    /// change the result without affecting later calls or the other profile. The two methods set
    /// the same properties to the same values except IV_InfillIncrement, so a change to any other
    /// value must be made in both to keep them differing by that one setting.
    /// </summary>
    public partial class ProfileFactory {
        /// <summary>
        /// Standard profile. Slice thickness is 0.15 and nozzle diameter 0.4, and several values
        /// below line up with those two numbers.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultConfiguration6() {
            // Any property not assigned below keeps whatever the parameterless constructor leaves
            // in it. To add a setting to this profile, add an assignment here and another at the
            // same position in CreateVariantConfiguration2.
            var configuration = new Melvidor.Configuration.Configuration();
            // The 0.2 minimum snake length is four times the 0.05 minimum segment length, and 0.2
            // appears again as VS_Old_MinSegmentLength. VS_MinSnakeLength (0.6) is three times it.
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            // 0.009375 equals 0.15 / 16, and the support value on the next line is exactly ten
            // times it (0.09375).
            configuration.SimplifyPolygonModel = 0.009375f;
            configuration.SimplifyPolygonSupport = 0.09375f;
            // The infill time (10) and the contour time (3.0) are set separately. The 0.8 ratio
            // two lines down is the only property named with Ratio whose value is below 1; the
            // others are 1.0, 1.05, 1.2, 1.25 and 1.5.
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3.0f;
            configuration.PolygonContourSlowRatio = 0.8f;
            // 1200 is the lowest non-zero speed in the profile. BR_InfillSpeed,
            // BR_BridgeSmallSpeed and RB_Speed use exactly this value, so a limit above 1200 would
            // sit above those three settings.
            configuration.MinSpeedLimit = 1200;
            // Top and bottom use the same 0.3 here, but the bottom applies 0.08 and keeps 0.3 only
            // as ShiftToGenerateBottomDef.
            configuration.ShiftToGenerateTop = 0.3f;
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            // AvoidHoles is 0.0, but the 0.4 offset on the next line is still stored. It equals
            // the NozzleDiameter set at the end of the method.
            configuration.AvoidHoles = 0.0f;
            configuration.AvoidHolesOffset = 0.4f;
            // Both K factors are 0.0, with the model and support values matching.
            configuration.LinearAdvanceKFactorModel = 0.0f;
            configuration.LinearAdvanceKFactorSupport = 0.0f;
            // The minimum contour segment length of 0.3 is paired with a feed ratio of 1.25. Among
            // the feed ratios, only the 1.5 bridge contour ratio is larger.
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.25f;
            // All three axes are 100.0, so X, Y and Z are scaled alike.
            configuration.ModelAutoScaleFactorX = 100.0f;
            configuration.ModelAutoScaleFactorY = 100.0f;
            configuration.ModelAutoScaleFactorZ = 100.0f;
            // The extruder is set to 240 and the bed to 30 a few lines below. Apart from the zero
            // support temperature, these are the only temperatures set.
            configuration.TempExtruder = 240;
            // Zero here, while the model temperature is 240; with every extruder assignment below
            // set to 0, support and model share one extruder.
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 30;
            // The automatic fan speed is 100 at the 10.0 minimum time and 0 at the 60.0 maximum
            // time, so speed falls as the time rises.
            configuration.AutofanMinTime = 10.0f;
            configuration.AutofanMinTimeSpeed = 100;
            configuration.AutofanMaxTime = 60.0f;
            configuration.AutofanMaxTimeSpeed = 0;
            // The fixed-fan switch is on while its speed is 0.0, and the filtration fan is also
            // 0.0. These are written as floats, while the per-group fan speeds below use the
            // integers 0 and 100.
            configuration.AutofanFixedEnabled = true;
            configuration.AutofanFixedSpeed = 0.0f;
            configuration.FiltrationFanSpeed = 0.0f;
            // Fan values in this block are 0 or 100. Only the VDT, VB, FL, SG_SS and BR groups use
            // 100.
            configuration.VDB_FanSpeed = 0;
            configuration.VDT_FanSpeed = 100;
            configuration.VT_FanSpeed = 0;
            configuration.VB_FanSpeed = 100;
            configuration.FL_FanSpeed = 100;
            configuration.SG_SS_FanSpeed = 100;
            configuration.BR_FanSpeed = 100;
            configuration.Raft_FanSpeed = 0;
            // There are three perimeter contours, and SL_PrintContoursFromOutside is true. The
            // outer contour uses feed 0.0279 at speed 1500, and the inner ones use 0.0272 at speed
            // 1800.
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.0279f;
            configuration.SL_ContourSpeed = 1500;
            // The outer offset 0.22 is half the inner offset of 0.44 set below, and
            // ShrinkageCompensation on the next line repeats the same 0.22.
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.0272f;
            configuration.SL_InnerContourSpeed = 1800;
            configuration.SL_InnerContourOffset = 0.44f;
            // The overhang shift reuses the 0.22 outer offset. Its 1.2 feed ratio is above the
            // 1.05 bottom ratio set two lines later.
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.2f;
            // 0.88 equals four times the 0.22 outer offset.
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 1.05f;
            // 0.25 matches VDB_InfillOffset and BRM_Offset. All three are separate literals, so
            // changing one leaves the others unchanged.
            configuration.NozzleOffsetHole = 0.25f;
            configuration.VDB_InfillFeed = 0.0429f;
            configuration.VDB_InfillSpeed = 4800;
            // The VDB and VDT groups share the same feed (0.0429) but use different spacing (0.57
            // and 0.8) and speeds (4800 and 2000).
            configuration.VDB_InfillIncrement = 0.57f;
            configuration.VDB_InfillOffset = 0.25f;
            configuration.VDB_InfillRotate = 45.0f;
            configuration.VDB_InfillConnectors = true;
            // VDB also prints a contour. The contour uses the same 0.0429 feed as the VDB infill,
            // but at 3600 instead of 4800, with offset 0.2.
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0429f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.2f;
            // An enlarge of 2.0 is shared by VDB, VT, VB and SS. Bridges use 0.4864, and the raft
            // layers use 5.
            configuration.VDB_Enlarge = 2.0f;
            configuration.VDT_InfillFeed = 0.0429f;
            configuration.VDT_InfillSpeed = 2000;
            configuration.VDT_InfillIncrement = 0.8f;
            // The 0.22 offset equals SL_ContourOffset. VDT sets no contour or enlarge values of
            // its own in this profile.
            configuration.VDT_InfillOffset = 0.22f;
            configuration.VDT_InfillRotate = 45.0f;
            configuration.VDT_InfillConnectors = true;
            // 0.0232 is the smallest InfillFeed in the profile except SB_Feed (0.0204). The VT
            // spacing of 0.37 is below the 0.4 nozzle diameter.
            configuration.VT_InfillFeed = 0.0232f;
            configuration.VT_InfillSpeed = 3600;
            configuration.VT_InfillIncrement = 0.37f;
            configuration.VT_InfillOffset = 0.0808f;
            configuration.VT_InfillRotate = 45.0f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2.0f;
            // Four top layers and three bottom layers (VB_Quantity). The surface counts, 2 and 1,
            // are smaller than these.
            configuration.VT_Quantity = 4;
            configuration.VT_SurfaceQuantity = 2;
            // 0.099 is the same lower width used by the VS, VBS and VTS small-region bounds
            // further down.
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1.0f;
            // VB rotates 75, while VDB, VDT, VT and IV use 45. VB also has zero offset, and 75 is
            // the SG rotation as well.
            configuration.VB_InfillFeed = 0.0242f;
            configuration.VB_InfillSpeed = 2400;
            configuration.VB_InfillIncrement = 0.52f;
            configuration.VB_InfillOffset = 0.0f;
            configuration.VB_InfillRotate = 75.0f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2.0f;
            configuration.VB_Quantity = 3;
            configuration.VB_SurfaceQuantity = 1;
            configuration.VS_Enable = true;
            // In the three small-width groups (VS, VBS and VTS) the width always runs from 0.099
            // to 0.88, while the feed bounds differ by group. VBS has the narrowest feed range,
            // 0.03 to 0.0304.
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.01f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0504f;
            // The one-line width of 0.3 lies inside the 0.099 to 0.88 small-width range set above.
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            // The VS_Old increment of 0.4 equals NozzleDiameter. The VS_Old offset is 0.18 and its
            // feed is 0.0229.
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0229f;
            configuration.VBS_MinSmallWidth = 0.099f;
            // The VBS minimum feed of 0.03 is three times the 0.01 lower bound used by VS and VTS.
            // With an upper bound of 0.0304, the VBS feed range spans only 0.0004.
            configuration.VBS_MinSmallFeed = 0.03f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0304f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.01f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            // At 0.0629, VTS has the largest upper feed bound, against 0.0504 for VS and 0.0304
            // for VBS.
            configuration.VTS_MaxSmallFeed = 0.0629f;
            // 5400 is the highest speed among the SL, VDB, VDT, VT, VB, IV, FL, FLNR and BR
            // groups. RG also uses 5400. Only SB, SG, R2 and RS (6000) and R_IdleMoveSpeed (12000)
            // are higher.
            configuration.IV_InfillFeed = 0.0379f;
            configuration.IV_InfillSpeed = 5400;
            // This spacing of 1.0 is the only value that differs from the variant profile, which
            // sets it to 0.0.
            configuration.IV_InfillIncrement = 1.0f;
            configuration.IV_InfillOffset = 0.24f;
            configuration.IV_InfillRotate = 45.0f;
            configuration.IV_InfillConnectors = true;
            // Both the start and end additions for IV are zero.
            configuration.IV_InfillStartAdd = 0.0f;
            configuration.IV_InfillEndAdd = 0.0f;
            // The FL contour feed of 0.0319 is above SL_ContourFeed (0.0279) at the same speed of
            // 1500. The FL inner offset of 0.44 equals SL_InnerContourOffset.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0319f;
            configuration.FL_ContourSpeed = 1500;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.0292f;
            configuration.FL_InfillSpeed = 1500;
            // FL uses spacing 0.5 with offset 0. FLNR below keeps the same 0.5 spacing.
            configuration.FL_InfillIncrement = 0.5f;
            configuration.FL_InfillOffset = 0f;
            // 0.0375 equals a quarter of the 0.15 slice thickness.
            configuration.FL_SecondLayerLower = 0.0375f;
            // 0.0337 is the largest of the FL feeds. Its no-raft counterpart, FLNR_SupportFeed, is
            // 0.0202.
            configuration.FL_SupportFeed = 0.0337f;
            // Multiplying by 1.5 turns the first-layer increment of 0.5 into 0.75.
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            // 0.2 matches FLNR_InfillOffset, R_LiftZHeight and RB_RaftDefaultHeight. All four are
            // independent literals.
            configuration.FL_ModelSpace = 0.2f;
            configuration.EnableFirstLayerNoRaft = true;
            // The no-raft first layer uses smaller feeds than the raft first layer above (0.0255
            // against 0.0319 for contours and 0.0233 against 0.0292 for infill). It has the same
            // speeds and inner offset, but a 0.2 infill offset instead of 0.
            configuration.FLNR_ContourFeed = 0.0255f;
            configuration.FLNR_ContourSpeed = 1500;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0233f;
            configuration.FLNR_InfillSpeed = 1500;
            configuration.FLNR_InfillIncrement = 0.5f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0202f;
            // The SB spacing of 3.0 is the largest of any group except RB_Increment (4). SB runs
            // at 6000 with feed 0.0204.
            configuration.SB_Feed = 0.0204f;
            configuration.SB_Speed = 6000;
            configuration.SB_InfillIncrement = 3.0f;
            configuration.SB_InfillOffset = 0.5f;
            // 165 degrees here against 75 for the support grid. The SS rotation below is 30.
            configuration.SB_InfillRotate = 165.0f;
            // The pyramid angle of 60 is twice SB_DefaultAngle (30). The pyramid area of 20 is
            // twenty times SB_MinArea (1.0).
            configuration.SB_PyramidArea = 20.0f;
            configuration.SB_PyramidAngle = 60.0f;
            // The overhang gap (0.45) is 0.15 smaller than the normal horizontal gap (0.6).
            configuration.SB_HorizontalSpace = 0.6f;
            configuration.SB_HorizontalSpaceOverhang = 0.45f;
            // Integer layer counts, unlike the float gaps above: one layer of spacing at the top
            // and none at the bottom.
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30.0f;
            // SB_MinWidth of 0.8 equals VDT_InfillIncrement. The maximum unsupported overhang
            // shift is 0.51.
            configuration.SB_MinWidth = 0.8f;
            configuration.SB_MinArea = 1.0f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.51f;
            // 0.0454 is the highest InfillFeed or ContourFeed outside the raft section. SG uses
            // spacing 0.912, rotation 75 and a single layer, while SS uses three.
            configuration.SG_InfillFeed = 0.0454f;
            configuration.SG_InfillSpeed = 6000;
            configuration.SG_InfillIncrement = 0.912f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75.0f;
            // SG_EatSupportBase, SS_EatSupportBase and SS_EatSupportGrid are all 0.2.
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            configuration.SS_InfillFeed = 0.0247f;
            configuration.SS_InfillSpeed = 3600;
            // Spacing 0.428 equals SS_SmallMaxWidth, and SS_InfillFeed equals SS_SmallMaxFeed
            // (0.0247), so the widest small region uses the normal support settings.
            configuration.SS_InfillIncrement = 0.428f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 30f;
            // The SS contour repeats the SS infill feed (0.0247) and speed (3600). Its 0.2 offset
            // matches VDB_ContourOffset, and there is one SS contour.
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0247f;
            configuration.SS_ContourSpeed = 3600;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2.0f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 3;
            // The SS small-region feed runs from 0.01 to 0.0247, and its width runs from 0.149 to
            // 0.428. The minimum feed of 0.01 matches VS_MinSmallFeed and VTS_MinSmallFeed.
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.0247f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.428f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            configuration.SS_AntiWarpingRing_Enable = false;
            // Both the anti-warping ring and SBT are off, so their other parameters are never set
            // here.
            configuration.SBT_Enabled = false;
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31.0f;
            // BR_InfillSpeed of 1200 equals MinSpeedLimit. BR_InfillIncrement of 0.32 is the
            // smallest spacing in this profile and is below the 0.4 nozzle diameter.
            configuration.BR_InfillFeed = 0.0359f;
            configuration.BR_InfillSpeed = 1200;
            configuration.BR_InfillIncrement = 0.32f;
            // 0.304 equals 0.32 × 0.95, and BR_Enlarge (0.4864) equals 0.304 × 1.6.
            configuration.BR_Offset = 0.304f;
            configuration.BR_Enlarge = 0.4864f;
            // Ratios are 1.5 for bridge contours and 1.0 for small bridge regions.
            configuration.BR_BridgeContourFeedRatio = 1.5f;
            // The bridge contour speed of 1500 matches SL_ContourSpeed. The small-bridge speed of
            // 1200 matches BR_InfillSpeed.
            configuration.BR_BridgeContourSpeed = 1500;
            configuration.BR_BridgeSmallFeedRatio = 1.0f;
            configuration.BR_BridgeSmallSpeed = 1200;
            // The raft is enabled with a double base contour. The RB, R2, RG, RS and BRM groups
            // that follow are all set in full.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            // RB_Feed of 0.3 is the largest feed in the profile, more than ten times
            // SL_ContourFeed.
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 1200;
            // The raft base is much coarser than the layers above it: spacing is 4 here, 1.0 for
            // RG and 0.4 for RS. The feeds step down the same way, 0.3, then 0.05, then 0.035.
            configuration.RB_Increment = 4f;
            // The base uses offsets of 1.3 and rotation 0, against 90 for RG and 10 for RS.
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0.0f;
            // RB_RG_Enlarge and RS_Enlarge are both 5, against 2.0 in the VDB, VT, VB and SS
            // groups.
            configuration.RB_RG_Enlarge = 5f;
            // 0.28 is the base height, while RB_RaftDefaultHeight below uses 0.2.
            configuration.RB_Height = 0.28f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            // R2 and RG each print one layer, and RS prints two.
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 6000;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 5400;
            configuration.RG_Increment = 1.0f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 1;
            configuration.RS_Feed = 0.035f;
            configuration.RS_Speed = 6000;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 2;
            // BRM reuses numbers from nearby groups. Its feed of 0.05 matches RG, its increment of
            // 0.4 matches RS and NozzleDiameter, its offset of 0.25 matches NozzleOffsetHole, and
            // its quantity of 2 matches RS.
            configuration.BRM_Feed = 0.05f;
            configuration.BRM_Speed = 4800;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0.25f;
            configuration.BRM_Quantity = 2;
            // 12000 is the highest speed in the profile, twice the 6000 of SB, SG, R2 and RS.
            configuration.R_IdleMoveSpeed = 12000;
            // Retraction uses a minimum length of 2 and is forced on every layer change.
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            // Forward (1.82) exceeds back (1.8) by 0.02. The waste-tower forward also uses 1.82.
            configuration.R_Back = 1.8f;
            // The back and forward retraction speeds are both 4800.
            configuration.R_BackSpeed = 4800;
            configuration.R_Forward = 1.82f;
            configuration.R_ForwardSpeed = 4800;
            // Support retraction is all zero, both distances and speeds, even though the support
            // shares the model extruder.
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            // The waste-tower forward distance keeps the model's 1.82. Its support counterpart
            // stays 0, like the rest of the support retraction values.
            configuration.R_ForwardWasteTower = 1.82f;
            configuration.R_ForwardSupportWasteTower = 0f;
            // A zero long-jump distance and a zero extra amount.
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            // Idle forward is 0.0.
            configuration.R_ForwardIdle = 0.0f;
            configuration.R_LiftZEnable = true;
            // Z lift is enabled, but only for moves of at least 5. The lift is 0.2, and
            // R_JumpLiftZ adds 0.
            configuration.R_LiftZMinLength = 5f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0.0f;
            configuration.SeamZigZag = 0.25f;
            // Entrance and exit share a length of 0.4, with feed 0 on both.
            configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0f;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0f;
            // The first contour cut is 0.16 and the second is half of it, 0.08; support uses 0.16.
            // Each start value matches its cut.
            configuration.CutContour = 0.16f;
            configuration.CutContourStart = 0.16f;
            configuration.CutContourSecond = 0.08f;
            configuration.CutContourSecondStart = 0.08f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            configuration.SeamAvoidOverhangsShift = 0.085f;
            configuration.CutInfillPushContoursEnabled = false;
            // Every part uses extruder 0, so the waste-tower settings below apply only if another
            // index is assigned.
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftLastGrid = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            // The cooling tower is off, but the waste-tower size, position, offset, speeds and
            // feeds below are still assigned.
            configuration.ES_CoolingTower = false;
            // A 40 × 16 tower centred on (175, 187) covers X 155 to 195 and Y 179 to 195.
            configuration.ES_WasteTowerSizeX = 40f;
            configuration.ES_WasteTowerSizeY = 16f;
            configuration.ES_WasteTowerCenterX = 175f;
            configuration.ES_WasteTowerCenterY = 187f;
            // The tower offset of 0.44 equals SL_InnerContourOffset. Both tower speeds equal
            // VDT_InfillSpeed (2000).
            configuration.ES_WasteTowerOffset = 0.44f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            // The tower feed matches SL_ContourFeed (0.0279).
            configuration.ES_WasteTowerFeedModel = 0.0279f;
            configuration.ES_WasteTowerFeedSupport = 0.0279f;
            // The values that line up with these two are plain literals. Changing 0.15 or 0.4 here
            // leaves them as they are: SimplifyPolygonModel stays 0.009375, FL_SecondLayerLower
            // stays 0.0375, and AvoidHolesOffset stays 0.4.
            configuration.SliceThickness = 0.15f;
            configuration.NozzleDiameter = 0.4f;
            // The caller receives the only reference to this instance, because the class keeps no
            // copy of it.
            return configuration;
        }
        /// <summary>
        /// Variant profile, identical to CreateDefaultConfiguration6 except that IV_InfillIncrement
        /// is 0.0. Keep all other values matching that method.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateVariantConfiguration2() {
            // The variant is built the same way as the standard profile, with its assignments in
            // the same order, so the two methods can be compared line by line.
            var configuration = new Melvidor.Configuration.Configuration();
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            configuration.SimplifyPolygonModel = 0.009375f;
            configuration.SimplifyPolygonSupport = 0.09375f;
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3.0f;
            configuration.PolygonContourSlowRatio = 0.8f;
            configuration.MinSpeedLimit = 1200;
            configuration.ShiftToGenerateTop = 0.3f;
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            configuration.AvoidHoles = 0.0f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.LinearAdvanceKFactorModel = 0.0f;
            configuration.LinearAdvanceKFactorSupport = 0.0f;
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.25f;
            configuration.ModelAutoScaleFactorX = 100.0f;
            configuration.ModelAutoScaleFactorY = 100.0f;
            configuration.ModelAutoScaleFactorZ = 100.0f;
            configuration.TempExtruder = 240;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 30;
            configuration.AutofanMinTime = 10.0f;
            configuration.AutofanMinTimeSpeed = 100;
            configuration.AutofanMaxTime = 60.0f;
            configuration.AutofanMaxTimeSpeed = 0;
            configuration.AutofanFixedEnabled = true;
            configuration.AutofanFixedSpeed = 0.0f;
            configuration.FiltrationFanSpeed = 0.0f;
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
            configuration.VDB_InfillRotate = 45.0f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0429f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.2f;
            configuration.VDB_Enlarge = 2.0f;
            configuration.VDT_InfillFeed = 0.0429f;
            configuration.VDT_InfillSpeed = 2000;
            configuration.VDT_InfillIncrement = 0.8f;
            configuration.VDT_InfillOffset = 0.22f;
            configuration.VDT_InfillRotate = 45.0f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0232f;
            configuration.VT_InfillSpeed = 3600;
            configuration.VT_InfillIncrement = 0.37f;
            configuration.VT_InfillOffset = 0.0808f;
            configuration.VT_InfillRotate = 45.0f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2.0f;
            configuration.VT_Quantity = 4;
            configuration.VT_SurfaceQuantity = 2;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1.0f;
            configuration.VB_InfillFeed = 0.0242f;
            configuration.VB_InfillSpeed = 2400;
            configuration.VB_InfillIncrement = 0.52f;
            configuration.VB_InfillOffset = 0.0f;
            configuration.VB_InfillRotate = 75.0f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2.0f;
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
            configuration.IV_InfillFeed = 0.0379f;
            configuration.IV_InfillSpeed = 5400;
            // The only difference from the standard profile, which uses 1.0 here. All other IV
            // settings, including feed 0.0379 and speed 5400, are unchanged.
            configuration.IV_InfillIncrement = 0.0f;
            configuration.IV_InfillOffset = 0.24f;
            configuration.IV_InfillRotate = 45.0f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0.0f;
            // From here to the end, every value matches the standard profile again, including the
            // raft, retraction, extruder and waste-tower blocks.
            configuration.IV_InfillEndAdd = 0.0f;
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0319f;
            configuration.FL_ContourSpeed = 1500;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.0292f;
            configuration.FL_InfillSpeed = 1500;
            configuration.FL_InfillIncrement = 0.5f;
            // 0.0f is the same value as the 0f written in the standard profile.
            configuration.FL_InfillOffset = 0.0f;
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
            configuration.SB_InfillIncrement = 3.0f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165.0f;
            configuration.SB_PyramidArea = 20.0f;
            configuration.SB_PyramidAngle = 60.0f;
            configuration.SB_HorizontalSpace = 0.6f;
            configuration.SB_HorizontalSpaceOverhang = 0.45f;
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30.0f;
            configuration.SB_MinWidth = 0.8f;
            configuration.SB_MinArea = 1.0f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.51f;
            configuration.SG_InfillFeed = 0.0454f;
            configuration.SG_InfillSpeed = 6000;
            configuration.SG_InfillIncrement = 0.912f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75.0f;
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
            configuration.SS_Enlarge = 2.0f;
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
            configuration.BR_MaxLength = 31.0f;
            configuration.BR_InfillFeed = 0.0359f;
            configuration.BR_InfillSpeed = 1200;
            configuration.BR_InfillIncrement = 0.32f;
            configuration.BR_Offset = 0.304f;
            configuration.BR_Enlarge = 0.4864f;
            configuration.BR_BridgeContourFeedRatio = 1.5f;
            configuration.BR_BridgeContourSpeed = 1500;
            configuration.BR_BridgeSmallFeedRatio = 1.0f;
            configuration.BR_BridgeSmallSpeed = 1200;
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 1200;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0.0f;
            configuration.RB_RG_Enlarge = 5f;
            configuration.RB_Height = 0.28f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 6000;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 5400;
            configuration.RG_Increment = 1.0f;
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
            configuration.R_ForwardIdle = 0.0f;
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 5f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0.0f;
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
            configuration.ES_WasteTowerFeedModel = 0.0279f;
            configuration.ES_WasteTowerFeedSupport = 0.0279f;
            // As in the standard profile, the values tied to 0.15 and 0.4 are separate literals.
            // Changing either of these two leaves those values unchanged in this profile as well.
            configuration.SliceThickness = 0.15f;
            configuration.NozzleDiameter = 0.4f;
            return configuration;
        }
    }
}
