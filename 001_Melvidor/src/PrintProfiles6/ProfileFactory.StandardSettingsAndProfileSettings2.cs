/*
 * Builds two complete configuration objects from literal values. Each method creates a fresh
 * Melvidor.Configuration.Configuration, assigns a long list of properties one by one and returns
 * it. Neither method takes input, reads a property back or touches shared state, so they can be
 * called in any order. Each call returns an independent instance. The second method repeats the
 * first property by property, apart from one value, so the two lists must be edited together.
 * Properties that neither method assigns keep whatever the Configuration constructor leaves in
 * them.
 */
using MessagePack;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Standard profile. It differs from CreateProfileSettings2 only in
        /// IV_InfillIncrement, which is 1 here and 0 there. Any other value changed here must be
        /// changed there too, or the two profiles will differ in more than that one spacing.
        /// </summary>
        public static Melvidor.Configuration.Configuration BuildStandardSettings()
        {
            // A new object is created on each call, so a caller can change the returned settings
            // without affecting the other method's result or a later call to this one.
            Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();
            // InfillMinimalSnakeLength (0.2) is four times InfillMinimalSegmentLength (0.05), but
            // both are separate literals, so scaling one does not scale the other.
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            // The model value 0.00625 is one tenth of the support value 0.0625 set on the next
            // line. Nothing ties the two together.
            configuration.SimplifyPolygonModel = 0.00625f;
            configuration.SimplifyPolygonSupport = 0.0625f;
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3f;
            configuration.PolygonContourSlowRatio = 0.8f;
            // 300 is below every nonzero speed set in this method; the lowest is 600 for
            // BR_InfillSpeed and BR_BridgeSmallSpeed. The support retraction speeds further down
            // are 0.
            configuration.MinSpeedLimit = 300;
            // ShiftToGenerateBottomDef is given the same 0.3 as ShiftToGenerateTop, while
            // ShiftToGenerateBottom gets the smaller 0.08.
            configuration.ShiftToGenerateTop = 0.3f;
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            configuration.AvoidHoles = 0f;
            configuration.AvoidHolesOffset = 0.4f;
            // Both K factors are 0 here, for model and support alike.
            configuration.LinearAdvanceKFactorModel = 0f;
            configuration.LinearAdvanceKFactorSupport = 0f;
            configuration.MinContoursSegmentLength = 0.4f;
            configuration.MinContoursSegmentFeedRatio = 1.14f;
            // All three axes get the same 100. Changing only one of these lines would make the
            // factors differ between axes.
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            // The support extruder temperature is set to 0, unlike the 250 for the model extruder
            // and the 80 for the bed.
            configuration.TempExtruder = 250;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;
            // The min-time entry (10) is paired with the higher speed 100, and the max-time entry
            // (45) with 40. The fixed-speed switch is on, at 100.
            configuration.AutofanMinTime = 10f;
            // These fan speeds are nullable ints, so new int?(100) stores a present value of 100.
            // The explicit zeros below are also present values, not null.
            configuration.AutofanMinTimeSpeed = new int?(100);
            configuration.AutofanMaxTime = 45f;
            configuration.AutofanMaxTimeSpeed = new int?(40);
            configuration.AutofanFixedEnabled = true;
            configuration.AutofanFixedSpeed = 100f;
            configuration.FiltrationFanSpeed = 0f;
            // Of the eight per-feature fan speeds, VDB_FanSpeed and Raft_FanSpeed are 0 and the
            // other six are 100.
            configuration.VDB_FanSpeed = new int?(0);
            configuration.VDT_FanSpeed = new int?(100);
            configuration.VT_FanSpeed = new int?(100);
            configuration.VB_FanSpeed = new int?(100);
            configuration.FL_FanSpeed = new int?(100);
            configuration.SG_SS_FanSpeed = new int?(100);
            configuration.BR_FanSpeed = new int?(100);
            configuration.Raft_FanSpeed = new int?(0);
            // Outer and inner contours share feed 0.0367 and speed 1000. Only their offsets
            // differ: 0.22 for the outer contour and 0.44 for the inner one.
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.0367f;
            configuration.SL_ContourSpeed = 1000;
            // Several values here are multiples of 0.22. ShrinkageCompensation and
            // SL_OverhangingContourShift equal it, SL_InnerContourOffset is 2 × 0.22 and
            // SL_BottomContourShift is 4 × 0.22. They are independent literals, so each one has to
            // be edited on its own.
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.0367f;
            configuration.SL_InnerContourSpeed = 1000;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.39f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 1.35f;
            configuration.NozzleOffsetHole = 0.27f;
            // Infill and contour in this block use the same feed (0.046) and the same speed
            // (3600).
            configuration.VDB_InfillFeed = 0.046f;
            configuration.VDB_InfillSpeed = 3600;
            configuration.VDB_InfillIncrement = 0.4768f;
            configuration.VDB_InfillOffset = 0f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.046f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.298f;
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.046f;
            configuration.VDT_InfillSpeed = 3600;
            // VDT_InfillIncrement (0.54) is the same number as VB_InfillIncrement below.
            configuration.VDT_InfillIncrement = 0.54f;
            configuration.VDT_InfillOffset = 0.14f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0304f;
            configuration.VT_InfillSpeed = 2000;
            configuration.VT_InfillIncrement = 0.3571f;
            configuration.VT_InfillOffset = 0.0816f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            // VT_Quantity is 7, of which VT_SurfaceQuantity accounts for 4 if the second counts
            // within the first. Both are plain int literals.
            configuration.VT_Quantity = 7;
            configuration.VT_SurfaceQuantity = 4;
            // The minimum width 0.099 appears again in VS_, VBS_ and VTS_MinSmallWidth below. Each
            // copy is its own literal.
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.0447f;
            configuration.VB_InfillSpeed = 1200;
            configuration.VB_InfillIncrement = 0.54f;
            configuration.VB_InfillOffset = 0f;
            // VB_ and SG_ infill use a 75 rotation, while VDB_, VDT_, VT_ and IV_ use 45.
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 4;
            // 1U is an unsigned int literal, unlike the plain int 4 given to VT_SurfaceQuantity.
            // The property therefore has to accept a uint value.
            configuration.VB_SurfaceQuantity = 1U;
            // The VS_ widths run from 0.099 to 0.88 and the feeds from 0.013 to 0.0796. The VTS_
            // block below uses the same widths with feeds from 0.013 to 0.0929.
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.013f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0796f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            // The VS_Old_ values are set alongside the VS_ ones above. Each gets its own literal.
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0362f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.07f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0613f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.013f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0929f;
            // IV_InfillFeed and IV_InfillSpeed match in both methods. Start and end additions are
            // 0 here.
            configuration.IV_InfillFeed = 0.0497f;
            configuration.IV_InfillSpeed = 3600;
            // The only setting that separates the two profiles. It is 1 here and 0 in
            // CreateProfileSettings2.
            configuration.IV_InfillIncrement = 1f;
            configuration.IV_InfillOffset = 0.17f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0f;
            // Both first-layer variants are enabled. FL_ and FLNR_ share speeds (900 and 1200) and
            // the 0.48 increment, but every FLNR_ feed is lower.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.043f;
            configuration.FL_ContourSpeed = 900;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.038f;
            configuration.FL_InfillSpeed = 1200;
            configuration.FL_InfillIncrement = 0.48f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.05f;
            configuration.FL_SupportFeed = 0.0463f;
            // 1.5 × FL_InfillIncrement (0.48) gives 0.72, the same number as SG_InfillIncrement
            // below. Nothing in this method links them.
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.19f;
            // Comparing FLNR_ with FL_ feeds: contour 0.0344 vs 0.043, infill 0.0304 vs 0.038,
            // support 0.0278 vs 0.0463. FLNR_InfillOffset is 0.2, where FL_InfillOffset is 0.
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0344f;
            configuration.FLNR_ContourSpeed = 900;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0304f;
            configuration.FLNR_InfillSpeed = 1200;
            configuration.FLNR_InfillIncrement = 0.48f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0278f;
            // SB_ uses a 3 increment and a 165 rotation. The vertical spaces are integers, 1 at
            // the top and 0 at the bottom.
            configuration.SB_Feed = 0.0277f;
            configuration.SB_Speed = 4800;
            configuration.SB_InfillIncrement = 3f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165f;
            configuration.SB_PyramidArea = 20f;
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.6f;
            configuration.SB_HorizontalSpaceOverhang = 0.4f;
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30f;
            configuration.SB_MinWidth = 0.8f;
            configuration.SB_MinArea = 1f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
            // SG_InfillSpeed 4800 equals SB_Speed, and SG_InfillFeed 0.0463 equals FL_SupportFeed.
            // SG_EatSupportBase 0.2 matches both SS_Eat values below.
            configuration.SG_InfillFeed = 0.0463f;
            configuration.SG_InfillSpeed = 4800;
            configuration.SG_InfillIncrement = 0.72f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 2;
            // SS_ infill and contour share feed 0.026 and speed 2100. The small-feature range ends
            // at those same numbers: SS_SmallMaxFeed equals SS_InfillFeed and SS_SmallMaxWidth
            // equals SS_InfillIncrement.
            configuration.SS_InfillFeed = 0.026f;
            configuration.SS_InfillSpeed = 2100;
            configuration.SS_InfillIncrement = 0.356f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.026f;
            configuration.SS_ContourSpeed = 2100;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 2;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.026f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.356f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            // Both features here are switched off. No other SS_AntiWarpingRing_ or SBT_ property
            // is assigned, so those keep the Configuration defaults.
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            // BR_Offset 0.242 equals 1.1 × 0.22, and BR_Enlarge 0.3872 equals 0.88 × 0.44. Both
            // are typed literals, so editing the contour values above leaves them unchanged.
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.0367f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 0.33f;
            configuration.BR_Offset = 0.242f;
            configuration.BR_Enlarge = 0.3872f;
            // With both ratios at 1, the bridge contour speed (1000) matches SL_ContourSpeed and
            // the bridge small speed (600) matches BR_InfillSpeed.
            configuration.BR_BridgeContourFeedRatio = 1f;
            configuration.BR_BridgeContourSpeed = 1000;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 600;
            // RB_Height is 0.25, while RB_RaftDefaultHeight is 0.2, the same as SliceThickness set
            // at the end.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            // RB_Feed 0.3 is the largest feed in this method. The next largest is 0.07 for
            // R2_Feed.
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 900;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_RG_Enlarge = 9f;
            configuration.RB_Height = 0.25f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            // Quantities across the layered blocks are R2 1, RG 2, RS 3 and BRM 3.
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 4200;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 3600;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 2;
            configuration.RS_Feed = 0.034f;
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
            // Back and forward retraction are symmetric, 0.8 at 2200 each. R_ForwardWasteTower
            // repeats the 0.8. Every support counterpart, speeds included, is 0.
            configuration.R_IdleMoveSpeed = 12000;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            configuration.R_Back = 0.8f;
            configuration.R_BackSpeed = 2200;
            configuration.R_Forward = 0.8f;
            configuration.R_ForwardSpeed = 2200;
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 0.8f;
            configuration.R_ForwardSupportWasteTower = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            // R_LiftZMinLength (2) equals R_MinLength above, and R_LiftZHeight (0.2) equals
            // SliceThickness. Both are still separate literals.
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 2f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0f;
            // Entrance and exit lengths are both 0.4, the same number as NozzleDiameter, and both
            // of their feeds are 0.
            configuration.SeamZigZag = 0.25f;
            configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0f;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0f;
            // Each cut pair uses one value for both of its properties: 0.16 for the first and
            // support cuts, and half that, 0.08, for the second.
            configuration.CutContour = 0.16f;
            configuration.CutContourStart = 0.16f;
            configuration.CutContourSecond = 0.08f;
            configuration.CutContourSecondStart = 0.08f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            configuration.SeamAvoidOverhangsShift = 0.085f;
            configuration.CutInfillPushContoursEnabled = false;
            // All five extruder indices are 0, and the cooling tower is off.
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftLastGrid = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_CoolingTower = false;
            // The waste tower offset 0.44 matches SL_InnerContourOffset. Its feeds of 0.0367 match
            // SL_ContourFeed, and its speeds of 2000 match VT_InfillSpeed.
            configuration.ES_WasteTowerSizeX = 40f;
            configuration.ES_WasteTowerSizeY = 16f;
            configuration.ES_WasteTowerCenterX = 175f;
            configuration.ES_WasteTowerCenterY = 187f;
            configuration.ES_WasteTowerOffset = 0.44f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            configuration.ES_WasteTowerFeedModel = 0.0367f;
            configuration.ES_WasteTowerFeedSupport = 0.0367f;
            // Nothing above reads these two values back, so setting them last has no effect on the
            // assignments inside this method.
            configuration.SliceThickness = 0.2f;
            configuration.NozzleDiameter = 0.4f;

            // The caller gets the only reference to this instance. The method keeps nothing.
            return configuration;
        }

        /// <summary>
        /// Builds the companion profile as a second full list of literals rather than by calling
        /// BuildStandardSettings and changing one property. A shared value therefore has to be
        /// edited in both bodies. Comparing the two bodies side by side is the quickest check that
        /// they still agree.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateProfileSettings2()
        {
            // This is a separate allocation, so the two profiles never share an instance, and
            // ReferenceEquals on results from the two methods is false.
            Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();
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
            // The block order and values here follow the first method exactly. Keeping the same
            // order in both bodies is what lets a side-by-side comparison expose any drift.
            configuration.ShiftToGenerateBottomDef = 0.3f;
            configuration.AvoidHoles = 0f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.LinearAdvanceKFactorModel = 0f;
            configuration.LinearAdvanceKFactorSupport = 0f;
            configuration.MinContoursSegmentLength = 0.4f;
            configuration.MinContoursSegmentFeedRatio = 1.14f;
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            configuration.TempExtruder = 250;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMinTimeSpeed = new int?(100);
            configuration.AutofanMaxTime = 45f;
            configuration.AutofanMaxTimeSpeed = new int?(40);
            configuration.AutofanFixedEnabled = true;
            configuration.AutofanFixedSpeed = 100f;
            configuration.FiltrationFanSpeed = 0f;
            // As in the first method, these nullable fan speeds all receive present values: 0 for
            // VDB_FanSpeed and Raft_FanSpeed, and 100 for the rest.
            configuration.VDB_FanSpeed = new int?(0);
            configuration.VDT_FanSpeed = new int?(100);
            configuration.VT_FanSpeed = new int?(100);
            configuration.VB_FanSpeed = new int?(100);
            configuration.FL_FanSpeed = new int?(100);
            configuration.SG_SS_FanSpeed = new int?(100);
            configuration.BR_FanSpeed = new int?(100);
            configuration.Raft_FanSpeed = new int?(0);
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.0367f;
            configuration.SL_ContourSpeed = 1000;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.0367f;
            configuration.SL_InnerContourSpeed = 1000;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.39f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 1.35f;
            configuration.NozzleOffsetHole = 0.27f;
            configuration.VDB_InfillFeed = 0.046f;
            configuration.VDB_InfillSpeed = 3600;
            configuration.VDB_InfillIncrement = 0.4768f;
            configuration.VDB_InfillOffset = 0f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.046f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.298f;
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.046f;
            configuration.VDT_InfillSpeed = 3600;
            configuration.VDT_InfillIncrement = 0.54f;
            configuration.VDT_InfillOffset = 0.14f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0304f;
            configuration.VT_InfillSpeed = 2000;
            configuration.VT_InfillIncrement = 0.3571f;
            configuration.VT_InfillOffset = 0.0816f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 7;
            configuration.VT_SurfaceQuantity = 4;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.0447f;
            configuration.VB_InfillSpeed = 1200;
            configuration.VB_InfillIncrement = 0.54f;
            configuration.VB_InfillOffset = 0f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 4;
            // The same uint literal 1U as in the first method. The property type has to accept it
            // here too.
            configuration.VB_SurfaceQuantity = 1U;
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.013f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0796f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0362f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.07f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0613f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.013f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0929f;
            // Feed and speed for IV_ are identical in the two methods, so any change to them
            // belongs in both.
            configuration.IV_InfillFeed = 0.0497f;
            configuration.IV_InfillSpeed = 3600;
            // With this 0, the increments set in this method range from 0 here to 4 for
            // RB_Increment. This method does not check the zero before returning it.
            configuration.IV_InfillIncrement = 0f;
            configuration.IV_InfillOffset = 0.17f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0f;
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.043f;
            configuration.FL_ContourSpeed = 900;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.038f;
            configuration.FL_InfillSpeed = 1200;
            configuration.FL_InfillIncrement = 0.48f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.05f;
            configuration.FL_SupportFeed = 0.0463f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.19f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0344f;
            configuration.FLNR_ContourSpeed = 900;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0304f;
            configuration.FLNR_InfillSpeed = 1200;
            configuration.FLNR_InfillIncrement = 0.48f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0278f;
            configuration.SB_Feed = 0.0277f;
            configuration.SB_Speed = 4800;
            configuration.SB_InfillIncrement = 3f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165f;
            configuration.SB_PyramidArea = 20f;
            // Pyramid area 20 and angle 60 are the same in both methods.
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.6f;
            configuration.SB_HorizontalSpaceOverhang = 0.4f;
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30f;
            configuration.SB_MinWidth = 0.8f;
            configuration.SB_MinArea = 1f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
            configuration.SG_InfillFeed = 0.0463f;
            configuration.SG_InfillSpeed = 4800;
            configuration.SG_InfillIncrement = 0.72f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 2;
            configuration.SS_InfillFeed = 0.026f;
            configuration.SS_InfillSpeed = 2100;
            configuration.SS_InfillIncrement = 0.356f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.026f;
            configuration.SS_ContourSpeed = 2100;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 2;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.026f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.356f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.0367f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 0.33f;
            configuration.BR_Offset = 0.242f;
            configuration.BR_Enlarge = 0.3872f;
            configuration.BR_BridgeContourFeedRatio = 1f;
            configuration.BR_BridgeContourSpeed = 1000;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 600;
            // Raft settings are the same in both profiles, including the double base contour and
            // the 4 increment, which is the largest in either method.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 900;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_RG_Enlarge = 9f;
            configuration.RB_Height = 0.25f;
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
            configuration.RS_Feed = 0.034f;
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
            // Retraction is the same as in the first method: 0.8 back and forward at 2200, with
            // every support counterpart at 0.
            configuration.R_Back = 0.8f;
            configuration.R_BackSpeed = 2200;
            configuration.R_Forward = 0.8f;
            configuration.R_ForwardSpeed = 2200;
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
            // Every extruder index is 0 here as well, so both profiles send all of these roles to
            // the same index.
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
            configuration.ES_WasteTowerFeedModel = 0.0367f;
            configuration.ES_WasteTowerFeedSupport = 0.0367f;
            // These two closing values match the first method as well, 0.2 and 0.4.
            configuration.SliceThickness = 0.2f;
            configuration.NozzleDiameter = 0.4f;

            // As in the first method, the fresh instance passes to the caller and nothing is
            // cached between calls.
            return configuration;
        }
    }
}
