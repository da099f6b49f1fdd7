/*
 * Builds two complete slicing configurations as static factory methods on the partial
 * ProfileFactory class. Each method allocates a new Melvidor.Configuration.Configuration, fills it
 * property by property with literal values, and returns it. Neither method takes parameters or
 * reads any field, so every call yields a fresh object and callers may change the result without
 * affecting later calls. The two methods assign the same properties in the same order, with
 * identical values except IV_InfillIncrement, which is 1 in the default preset and 0 in the
 * alternate. The methods share no state, and no call order between them is required.
 */
using System;


namespace PrintProfiles6 {
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns the default preset as a new Configuration each time; properties not assigned
        /// below keep whatever value the Configuration constructor gives them. The method reads no
        /// input and no shared state, so its result depends only on the literals written here.
        /// </summary>
        public static global::Melvidor.Configuration.Configuration GetDefaultPreset() {
            // The global:: prefix makes the type name resolve from the root namespace, so a member
            // or nested namespace named Melvidor or Configuration inside PrintProfiles6 cannot
            // capture it.
            global::Melvidor.Configuration.Configuration configuration = new global::Melvidor.Configuration.Configuration();
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            // SimplifyPolygonModel is one tenth of SimplifyPolygonSupport (0.00625 against
            // 0.0625). Both are independent literals, so changing one does not rescale the other.
            configuration.SimplifyPolygonModel = 0.00625f;
            configuration.SimplifyPolygonSupport = 0.0625f;
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3f;
            configuration.PolygonContourSlowRatio = 0.8f;
            configuration.MinSpeedLimit = 300;
            // ShiftToGenerateTop and ShiftToGenerateBottomDef are both 0.3, while
            // ShiftToGenerateBottom is 0.08. These three are separate assignments, not derived
            // from each other.
            configuration.ShiftToGenerateTop = 0.3f;
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            configuration.AvoidHoles = 0.0f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.LinearAdvanceKFactorModel = 0.0f;
            configuration.LinearAdvanceKFactorSupport = 0.0f;
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.1f;
            // Each axis gets its own factor. All three are 100 here, and editing one leaves the
            // other two as they are.
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            configuration.TempExtruder = 240;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 30;
            configuration.AutofanMinTime = 10f;
            // The nullable speeds are built with an explicit Nullable<int> constructor. A stored
            // 0, as in AutofanMaxTimeSpeed, is a present value rather than null, so HasValue is
            // true for the zero entries as well.
            configuration.AutofanMinTimeSpeed = new global::System.Nullable<int>(100);
            configuration.AutofanMaxTime = 60f;
            configuration.AutofanMaxTimeSpeed = new global::System.Nullable<int>(0);
            configuration.AutofanFixedEnabled = true;
            // AutofanFixedSpeed takes a float literal, while the per-feature fan speeds just below
            // take nullable ints. A value moved between them must match the target property's
            // type.
            configuration.AutofanFixedSpeed = 100f;
            configuration.FiltrationFanSpeed = 0.0f;
            // Of the eight per-feature fan speeds that follow, three are 0 (VDB, VT and Raft) and
            // five are 100. Every one holds a value; none is left null.
            configuration.VDB_FanSpeed = new global::System.Nullable<int>(0);
            configuration.VDT_FanSpeed = new global::System.Nullable<int>(100);
            configuration.VT_FanSpeed = new global::System.Nullable<int>(0);
            configuration.VB_FanSpeed = new global::System.Nullable<int>(100);
            configuration.FL_FanSpeed = new global::System.Nullable<int>(100);
            configuration.SG_SS_FanSpeed = new global::System.Nullable<int>(100);
            configuration.BR_FanSpeed = new global::System.Nullable<int>(100);
            configuration.Raft_FanSpeed = new global::System.Nullable<int>(0);
            // SL_ContourQuantity is 3, and SL_PrintContoursFromOutside is true.
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.0284f;
            configuration.SL_ContourSpeed = 1200;
            // SL_ContourOffset 0.22 has the same value as ShrinkageCompensation and
            // SL_OverhangingContourShift below. Each is its own literal, so keeping them equal
            // after an edit means changing all three.
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.0279f;
            configuration.SL_InnerContourSpeed = 1200;
            // SL_InnerContourOffset 0.44 is exactly twice SL_ContourOffset 0.22.
            // SL_BottomContourShift 0.88 is four times it. None of these is computed from another.
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.2f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 0.94f;
            configuration.NozzleOffsetHole = 0.25f;
            // The VDB infill and contour feeds are both 0.0379. The contour speed of 3600 is 1.5
            // times the infill speed of 2400 (3600 / 2400 = 1.5).
            configuration.VDB_InfillFeed = 0.0379f;
            configuration.VDB_InfillSpeed = 2400;
            configuration.VDB_InfillIncrement = 0.54f;
            configuration.VDB_InfillOffset = 0.25f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0379f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.2f;
            configuration.VDB_Enlarge = 2f;
            // VDT uses the highest infill feed of the model groups here, 0.0429, at speed 2000
            // with an increment of 0.8.
            configuration.VDT_InfillFeed = 0.0429f;
            configuration.VDT_InfillSpeed = 2000;
            configuration.VDT_InfillIncrement = 0.8f;
            configuration.VDT_InfillOffset = 0.2f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0232f;
            configuration.VT_InfillSpeed = 2400;
            configuration.VT_InfillIncrement = 0.37f;
            configuration.VT_InfillOffset = 0.0808f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            // VT_Quantity and VT_SurfaceQuantity are integers (7 and 4). VB_Quantity and
            // VB_SurfaceQuantity below follow the same pattern with 4 and 1.
            configuration.VT_Quantity = 7;
            configuration.VT_SurfaceQuantity = 4;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            // VB_InfillOffset is 0.0 and VB_InfillRotate is 75, differing from the 45 used by the
            // VDB, VDT and VT groups above.
            configuration.VB_InfillFeed = 0.0242f;
            configuration.VB_InfillSpeed = 1200;
            configuration.VB_InfillIncrement = 0.46f;
            configuration.VB_InfillOffset = 0.0f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 4;
            configuration.VB_SurfaceQuantity = 1;
            configuration.VS_Enable = true;
            // The VS, VBS and VTS groups each set a Min/Max width and a Min/Max feed. All three
            // share widths of 0.099 and 0.88 but use different feeds, for example 0.009 to 0.0678
            // for VTS. Every pair is written with the smaller value first, and nothing here checks
            // that ordering.
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.007f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0554f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            // The VS_Old_ values form a separate set of increment, offset, minimum segment length
            // and feed next to the VS_ entries above.
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0252f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.03f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0354f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.009f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0678f;
            configuration.IV_InfillFeed = 0.0379f;
            configuration.IV_InfillSpeed = 4200;
            // IV_InfillIncrement is 1 here. It is the only value that differs from
            // GetAlternatePreset, which sets it to 0; every other assignment in the two methods is
            // identical.
            configuration.IV_InfillIncrement = 1f;
            configuration.IV_InfillOffset = 0.21f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            // IV_InfillStartAdd and IV_InfillEndAdd are both written as 0.0.
            configuration.IV_InfillStartAdd = 0.0f;
            configuration.IV_InfillEndAdd = 0.0f;
            // The FL group sets feeds, speeds, increments and offsets of its own rather than
            // reusing the SL or IV values above. For example, FL_ContourSpeed is 900, against 1200
            // for SL_ContourSpeed.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0329f;
            configuration.FL_ContourSpeed = 900;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.0292f;
            configuration.FL_InfillSpeed = 900;
            configuration.FL_InfillIncrement = 0.48f;
            configuration.FL_InfillOffset = 0.0f;
            // FL_SecondLayerLower 0.0375 equals one quarter of SliceThickness 0.15 (0.15 / 4 =
            // 0.0375). The value is a literal, so it does not follow SliceThickness if that
            // changes.
            configuration.FL_SecondLayerLower = 0.0375f;
            configuration.FL_SupportFeed = 0.0337f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.2f;
            // The FLNR group keeps the FL speeds (900) and inner contour offset (0.44) but uses
            // lower feeds: 0.0263 against 0.0329 for contour, 0.0233 against 0.0292 for infill,
            // and 0.0202 against 0.0337 for support. It also uses an infill offset of 0.2 instead
            // of 0.0.
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0263f;
            configuration.FLNR_ContourSpeed = 900;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0233f;
            configuration.FLNR_InfillSpeed = 900;
            configuration.FLNR_InfillIncrement = 0.48f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0202f;
            // The SB group mixes float settings with two integer ones. SB_VerticalSpaceTop is 1
            // and SB_VerticalSpaceBottom is 0.
            configuration.SB_Feed = 0.0204f;
            configuration.SB_Speed = 3600;
            configuration.SB_InfillIncrement = 3f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165f;
            configuration.SB_PyramidArea = 20f;
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.6f;
            // SB_HorizontalSpaceOverhang 0.45 is set below SB_HorizontalSpace 0.6. The two are
            // independent literals.
            configuration.SB_HorizontalSpaceOverhang = 0.45f;
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30f;
            configuration.SB_MinWidth = 0.8f;
            configuration.SB_MinArea = 1f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.51f;
            // SG_Quantity is 2. SG_EatSupportBase 0.2 matches both SS_EatSupportBase and
            // SS_EatSupportGrid further down.
            configuration.SG_InfillFeed = 0.0454f;
            configuration.SG_InfillSpeed = 3600;
            configuration.SG_InfillIncrement = 0.912f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 2;
            // SS_InfillFeed and SS_ContourFeed are both 0.0247, and the infill and contour speeds
            // are both 2100.
            configuration.SS_InfillFeed = 0.0247f;
            configuration.SS_InfillSpeed = 2100;
            configuration.SS_InfillIncrement = 0.428f;
            configuration.SS_InfillOffset = 0.0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0247f;
            configuration.SS_ContourSpeed = 2100;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 4;
            configuration.SS_SmallMinFeed = 0.01f;
            // SS_SmallMaxFeed 0.0247 equals SS_InfillFeed, and SS_SmallMaxWidth 0.428 equals
            // SS_InfillIncrement. The minimums are 0.01 for feed and 0.149 for width.
            configuration.SS_SmallMaxFeed = 0.0247f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.428f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            // Two switches are off in this preset: SS_AntiWarpingRing_Enable and SBT_Enabled.
            // Their related settings are not assigned here.
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.0543f;
            // BR_InfillSpeed, BR_BridgeContourSpeed and BR_BridgeSmallSpeed are all 600. Changing
            // one speed leaves the other two unchanged.
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 0.36f;
            configuration.BR_Offset = 0.451f;
            configuration.BR_Enlarge = 0.7216f;
            configuration.BR_BridgeContourFeedRatio = 1.5f;
            configuration.BR_BridgeContourSpeed = 600;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 600;
            // EnableRaft and RaftBaseDoubleContour are both true. They are followed by the RB, R2,
            // RG, RS and BRM groups of feeds, speeds, increments and quantities.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 900;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0.0f;
            configuration.RB_RG_Enlarge = 9f;
            // RB_Height 0.28 and RB_RaftDefaultHeight 0.2 are distinct values, assigned
            // independently.
            configuration.RB_Height = 0.28f;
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
            configuration.RS_Feed = 0.036f;
            configuration.RS_Speed = 4800;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 3;
            // BRM_Quantity 3 and RS_Quantity 3 match by value only.
            configuration.BRM_Feed = 0.05f;
            configuration.BRM_Speed = 3600;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0.25f;
            configuration.BRM_Quantity = 3;
            configuration.R_IdleMoveSpeed = 12000;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            // R_Forward 1.82 exceeds R_Back 1.8 by 0.02, and R_ForwardWasteTower uses the same
            // 1.82. Both back and forward speeds are 4800.
            configuration.R_Back = 1.8f;
            configuration.R_BackSpeed = 4800;
            configuration.R_Forward = 1.82f;
            configuration.R_ForwardSpeed = 4800;
            // Every support-specific retraction value and speed is 0 here, as is
            // R_ForwardSupportWasteTower.
            configuration.R_BackSupport = 0.0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0.0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 1.82f;
            configuration.R_ForwardSupportWasteTower = 0.0f;
            configuration.R_LongJump = 0.0f;
            configuration.R_LongJumpAdd = 0.0f;
            configuration.R_ForwardIdle = 0f;
            // R_LiftZMinLength 2 equals R_MinLength 2 above. R_LiftZHeight 0.2 is a separate
            // literal from R_JumpLiftZ 0.0.
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 2f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0.0f;
            configuration.SeamZigZag = 0.25f;
            configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0.0f;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0.0f;
            // Each cut value is paired with a matching Start value. The Second pair (0.08) is half
            // the main and Support pairs (0.16).
            configuration.CutContour = 0.16f;
            configuration.CutContourStart = 0.16f;
            configuration.CutContourSecond = 0.08f;
            configuration.CutContourSecondStart = 0.08f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            configuration.SeamAvoidOverhangsShift = 0.085f;
            configuration.CutInfillPushContoursEnabled = false;
            // All five extruder numbers are 0, and ES_CoolingTower is false.
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftLastGrid = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_CoolingTower = false;
            // The waste tower settings give a size of 40 by 16 and a center of 175, 187. Its
            // speeds are 2000 and its feeds are 0.0284 for both model and support.
            configuration.ES_WasteTowerSizeX = 40f;
            configuration.ES_WasteTowerSizeY = 16f;
            configuration.ES_WasteTowerCenterX = 175f;
            configuration.ES_WasteTowerCenterY = 187f;
            configuration.ES_WasteTowerOffset = 0.44f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            configuration.ES_WasteTowerFeedModel = 0.0284f;
            configuration.ES_WasteTowerFeedSupport = 0.0284f;
            // SliceThickness and NozzleDiameter are assigned last, but no earlier line reads them.
            // Values written as fixed literals above are not recomputed when these change.
            configuration.SliceThickness = 0.15f;
            configuration.NozzleDiameter = 0.4f;
            // The caller receives the only reference to the new object; ProfileFactory keeps no
            // copy.
            return configuration;
        }

        /// <summary>
        /// Returns a second preset built exactly like GetDefaultPreset: a new Configuration on
        /// every call, filled with the same literals in the same order. The one exception is
        /// IV_InfillIncrement, set to 0 instead of 1. A change meant for both presets has to be
        /// made in both methods, since neither calls the other.
        /// </summary>
        public static global::Melvidor.Configuration.Configuration GetAlternatePreset() {
            // This preset is allocated separately from GetDefaultPreset's object, so changes to
            // one returned preset never show up in the other.
            global::Melvidor.Configuration.Configuration configuration = new global::Melvidor.Configuration.Configuration();
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            configuration.SimplifyPolygonModel = 0.00625f;
            configuration.SimplifyPolygonSupport = 0.0625f;
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3f;
            configuration.PolygonContourSlowRatio = 0.8f;
            configuration.MinSpeedLimit = 300;
            configuration.ShiftToGenerateTop = 0.3f;
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            configuration.AvoidHoles = 0.0f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.LinearAdvanceKFactorModel = 0.0f;
            configuration.LinearAdvanceKFactorSupport = 0.0f;
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.1f;
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            configuration.TempExtruder = 240;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 30;
            configuration.AutofanMinTime = 10f;
            // As in the default preset, the fan speeds are explicit Nullable<int> values. The
            // zeros here (AutofanMaxTimeSpeed, VDB, VT and Raft) are stored values, not null.
            configuration.AutofanMinTimeSpeed = new global::System.Nullable<int>(100);
            configuration.AutofanMaxTime = 60f;
            configuration.AutofanMaxTimeSpeed = new global::System.Nullable<int>(0);
            configuration.AutofanFixedEnabled = true;
            configuration.AutofanFixedSpeed = 100f;
            configuration.FiltrationFanSpeed = 0.0f;
            configuration.VDB_FanSpeed = new global::System.Nullable<int>(0);
            configuration.VDT_FanSpeed = new global::System.Nullable<int>(100);
            configuration.VT_FanSpeed = new global::System.Nullable<int>(0);
            configuration.VB_FanSpeed = new global::System.Nullable<int>(100);
            configuration.FL_FanSpeed = new global::System.Nullable<int>(100);
            configuration.SG_SS_FanSpeed = new global::System.Nullable<int>(100);
            configuration.BR_FanSpeed = new global::System.Nullable<int>(100);
            configuration.Raft_FanSpeed = new global::System.Nullable<int>(0);
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.0284f;
            configuration.SL_ContourSpeed = 1200;
            // The SL contour values match the default preset: outer offset 0.22, inner offset 0.44
            // (twice the outer), and bottom shift 0.88 (four times it).
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.0279f;
            configuration.SL_InnerContourSpeed = 1200;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.2f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 0.94f;
            configuration.NozzleOffsetHole = 0.25f;
            configuration.VDB_InfillFeed = 0.0379f;
            configuration.VDB_InfillSpeed = 2400;
            configuration.VDB_InfillIncrement = 0.54f;
            configuration.VDB_InfillOffset = 0.25f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0379f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.2f;
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.0429f;
            configuration.VDT_InfillSpeed = 2000;
            configuration.VDT_InfillIncrement = 0.8f;
            configuration.VDT_InfillOffset = 0.2f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0232f;
            configuration.VT_InfillSpeed = 2400;
            configuration.VT_InfillIncrement = 0.37f;
            configuration.VT_InfillOffset = 0.0808f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 7;
            configuration.VT_SurfaceQuantity = 4;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.0242f;
            configuration.VB_InfillSpeed = 1200;
            configuration.VB_InfillIncrement = 0.46f;
            configuration.VB_InfillOffset = 0.0f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 4;
            configuration.VB_SurfaceQuantity = 1;
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.007f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0554f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0252f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.03f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0354f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.009f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0678f;
            configuration.IV_InfillFeed = 0.0379f;
            configuration.IV_InfillSpeed = 4200;
            // This 0 is the single point where the alternate preset departs from the default,
            // which uses 1 for IV_InfillIncrement. The surrounding IV feed, speed, offset and
            // rotate values are unchanged.
            configuration.IV_InfillIncrement = 0.0f;
            configuration.IV_InfillOffset = 0.21f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0.0f;
            configuration.IV_InfillEndAdd = 0.0f;
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0329f;
            configuration.FL_ContourSpeed = 900;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.0292f;
            configuration.FL_InfillSpeed = 900;
            configuration.FL_InfillIncrement = 0.48f;
            configuration.FL_InfillOffset = 0.0f;
            // FL_SecondLayerLower is again 0.0375, a quarter of the SliceThickness 0.15 set at the
            // end of this method.
            configuration.FL_SecondLayerLower = 0.0375f;
            configuration.FL_SupportFeed = 0.0337f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.2f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0263f;
            configuration.FLNR_ContourSpeed = 900;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0233f;
            configuration.FLNR_InfillSpeed = 900;
            configuration.FLNR_InfillIncrement = 0.48f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0202f;
            configuration.SB_Feed = 0.0204f;
            configuration.SB_Speed = 3600;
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
            configuration.SG_InfillSpeed = 3600;
            configuration.SG_InfillIncrement = 0.912f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 2;
            // The SS values repeat the default preset: SS_SmallMaxFeed matches SS_InfillFeed at
            // 0.0247, and SS_SmallMaxWidth matches SS_InfillIncrement at 0.428.
            configuration.SS_InfillFeed = 0.0247f;
            configuration.SS_InfillSpeed = 2100;
            configuration.SS_InfillIncrement = 0.428f;
            configuration.SS_InfillOffset = 0.0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0247f;
            configuration.SS_ContourSpeed = 2100;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 4;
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
            configuration.BR_InfillFeed = 0.0543f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 0.36f;
            configuration.BR_Offset = 0.451f;
            configuration.BR_Enlarge = 0.7216f;
            configuration.BR_BridgeContourFeedRatio = 1.5f;
            configuration.BR_BridgeContourSpeed = 600;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 600;
            // The raft groups keep their default-preset values, including RB_Height 0.28 and
            // RB_RaftDefaultHeight 0.2.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 900;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0.0f;
            configuration.RB_RG_Enlarge = 9f;
            configuration.RB_Height = 0.28f;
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
            configuration.RS_Feed = 0.036f;
            configuration.RS_Speed = 4800;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 3;
            configuration.BRM_Feed = 0.05f;
            configuration.BRM_Speed = 3600;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0.25f;
            configuration.BRM_Quantity = 3;
            configuration.R_IdleMoveSpeed = 12000;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            // The retraction values match the default preset: forward 1.82 against back 1.8, with
            // the support-specific amounts and speeds left at 0.
            configuration.R_Back = 1.8f;
            configuration.R_BackSpeed = 4800;
            configuration.R_Forward = 1.82f;
            configuration.R_ForwardSpeed = 4800;
            configuration.R_BackSupport = 0.0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0.0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 1.82f;
            configuration.R_ForwardSupportWasteTower = 0.0f;
            configuration.R_LongJump = 0.0f;
            configuration.R_LongJumpAdd = 0.0f;
            configuration.R_ForwardIdle = 0f;
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 2f;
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
            // Every extruder number is 0 here as well, and the waste tower geometry, speeds and
            // feeds match the default preset.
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
            configuration.ES_WasteTowerFeedModel = 0.0284f;
            configuration.ES_WasteTowerFeedSupport = 0.0284f;
            // SliceThickness and NozzleDiameter are set last here too, and nothing earlier in the
            // method reads them back.
            configuration.SliceThickness = 0.15f;
            configuration.NozzleDiameter = 0.4f;
            // The newly built alternate preset is returned directly; nothing else holds a
            // reference to it.
            return configuration;
        }
    }
}
