/*
 * Builds two Melvidor.Configuration.Configuration objects from fixed literal settings, one for
 * each static factory method on the partial ProfileFactory class. Each method allocates a new
 * Configuration, assigns a long fixed run of properties grouped by name prefix, and returns it.
 * Neither method takes parameters, reads input or touches shared state, so they can be called in
 * any order and any number of times. CreateAlternateProfile15 assigns the same properties, in the
 * same order and with the same values, as CreateBaseProfile. Properties neither method names keep
 * whatever the Configuration constructor leaves in them.
 */
namespace PrintProfiles5
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Each call allocates a new Configuration, so repeated calls never hand back the same
        /// instance. Every value is a literal and none is computed from another. When two
        /// properties share a number, such as SL_ContourFeed and SL_InnerContourFeed (both 0.0618),
        /// both lines must be edited to keep them equal.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateBaseProfile()
        {
            // The object starts with its constructor defaults and is then overwritten one property
            // at a time. Any property this method never names keeps that default.
            var config = new Melvidor.Configuration.Configuration();
            // InfillMinimalSnakeLength (0.2) is four times InfillMinimalSegmentLength (0.05) here,
            // but nothing in this code ties the two together.
            config.InfillMinimalSegmentLength = 0.05f;
            config.InfillMinimalSnakeLength = 0.2f;
            // The model simplify value 0.0062 is about a tenth of the support value 0.0625, and
            // each is an independent literal.
            config.SimplifyPolygonModel = 0.0062f;
            config.SimplifyPolygonSupport = 0.0625f;
            // The value 10 is an int literal. It compiles whether the property is an integer type
            // or a float, because C# converts int to float implicitly.
            config.LayerMinTimeInfillSlow = 10;
            config.PolygonMinTimeContourSlow = 3f;
            config.PolygonContourSlowRatio = 0.8f;
            config.MinSpeedLimit = 300;
            // ShiftToGenerateTop and ShiftToGenerateBottomDef are both 0.3, while
            // ShiftToGenerateBottom is 0.08. All three are separate literals.
            config.ShiftToGenerateTop = 0.3f;
            config.ShiftToGenerateBottom = 0.08f;
            config.ShiftToGenerateBottomDef = 0.3f;
            config.AvoidHoles = 0f;
            config.AvoidHolesOffset = 0.4f;
            config.LinearAdvanceKFactorModel = 0f;
            config.LinearAdvanceKFactorSupport = 0f;
            config.MinContoursSegmentLength = 0f;
            config.MinContoursSegmentFeedRatio = 1f;
            // The three ModelAutoScaleFactor axes are each set to 100f. Changing one axis alone
            // makes X, Y and Z differ.
            config.ModelAutoScaleFactorX = 100f;
            config.ModelAutoScaleFactorY = 100f;
            config.ModelAutoScaleFactorZ = 100f;
            // TempExtruder 260 and TempBed 90 are the only non-zero temperature values assigned;
            // SupportTempExtruder is 0.
            config.TempExtruder = 260;
            config.SupportTempExtruder = 0;
            config.TempBed = 90;
            // AutofanMinTime 8f pairs with AutofanMinTimeSpeed 100, and AutofanMaxTime 15f pairs
            // with AutofanMaxTimeSpeed 0. The time literals are floats and the speed literals are
            // ints.
            config.AutofanMinTime = 8f;
            config.AutofanMinTimeSpeed = 100;
            config.AutofanMaxTime = 15f;
            config.AutofanMaxTimeSpeed = 0;
            config.AutofanFixedEnabled = false;
            config.AutofanFixedSpeed = 0f;
            config.FiltrationFanSpeed = 0f;
            // All eight prefix-specific fan speeds that follow are 0. So are FiltrationFanSpeed
            // and AutofanFixedSpeed, with AutofanFixedEnabled false.
            config.VDB_FanSpeed = 0;
            config.VDT_FanSpeed = 0;
            config.VT_FanSpeed = 0;
            config.VB_FanSpeed = 0;
            config.FL_FanSpeed = 0;
            config.SG_SS_FanSpeed = 0;
            config.BR_FanSpeed = 0;
            config.Raft_FanSpeed = 0;
            // The SL block sets one feed and speed pair for the outer contour and another for the
            // inner contour. Both pairs hold 0.0618 and 1200 as separate literals.
            config.SL_ContourQuantity = 3;
            config.SL_PrintContoursFromOutside = true;
            config.SL_ContourFeed = 0.0618f;
            config.SL_ContourSpeed = 1200;
            // SL_InnerContourOffset 0.55 is exactly twice SL_ContourOffset 0.275.
            // ShrinkageCompensation 0.22 has the same value as SL_OverhangingContourShift.
            config.SL_ContourOffset = 0.275f;
            config.ShrinkageCompensation = 0.22f;
            config.SL_InnerContourFeed = 0.0618f;
            config.SL_InnerContourSpeed = 1200;
            config.SL_InnerContourOffset = 0.55f;
            config.SL_OverhangingContourShift = 0.22f;
            config.SL_OverhangingContoursFeedRatio = 1.1f;
            // SL_BottomContourShift 0.88 is four times SL_OverhangingContourShift 0.22. The bottom
            // feed ratio 1.3 is larger than the overhanging ratio 1.1.
            config.SL_BottomContourShift = 0.88f;
            config.SL_BottomContourFeedRatio = 1.3f;
            config.NozzleOffsetHole = 0.28f;
            // The VDB block uses 0.0668 and 1200 for both its infill and its contour feed and
            // speed. Both pairs must be edited together to stay matched.
            config.VDB_InfillFeed = 0.0668f;
            config.VDB_InfillSpeed = 1200;
            config.VDB_InfillIncrement = 0.6f;
            config.VDB_InfillOffset = 0.1f;
            config.VDB_InfillRotate = 45f;
            config.VDB_InfillConnectors = true;
            config.VDB_PrintContour = true;
            config.VDB_ContourFeed = 0.0668f;
            config.VDB_ContourSpeed = 1200;
            config.VDB_ContourOffset = 0.3f;
            config.VDB_Enlarge = 2f;
            // The VDT, VT and VB blocks each set their own feed, speed, increment, offset, rotate
            // and connectors. The rotate literal is 45f for VDB, VDT and VT, and 75f for VB.
            config.VDT_InfillFeed = 0.0793f;
            config.VDT_InfillSpeed = 2100;
            config.VDT_InfillIncrement = 0.75f;
            config.VDT_InfillOffset = 0.2f;
            config.VDT_InfillRotate = 45f;
            config.VDT_InfillConnectors = true;
            config.VT_InfillFeed = 0.0414f;
            config.VT_InfillSpeed = 2200;
            config.VT_InfillIncrement = 0.4f;
            config.VT_InfillOffset = 0.18f;
            config.VT_InfillRotate = 45f;
            config.VT_InfillConnectors = true;
            config.VT_Enlarge = 2f;
            // VT_Quantity 6 and VT_SurfaceQuantity 3 are plain int literals, unlike
            // VB_SurfaceQuantity below.
            config.VT_Quantity = 6;
            config.VT_SurfaceQuantity = 3;
            config.VT_InfillSmallMinWidth = 0.099f;
            config.VT_InfillSmallMinLength = 1f;
            config.VB_InfillFeed = 0.0818f;
            config.VB_InfillSpeed = 1200;
            config.VB_InfillIncrement = 0.64f;
            config.VB_InfillOffset = 0f;
            config.VB_InfillRotate = 75f;
            config.VB_InfillConnectors = true;
            config.VB_Enlarge = 2f;
            config.VB_Quantity = 3;
            // 1u is an unsigned int literal. A plain constant 1 would also convert implicitly to
            // the unsigned integral types, so the suffix only fixes the type of the literal
            // itself.
            config.VB_SurfaceQuantity = 1u;
            // VS, VBS and VTS each get a minimum and maximum width with matching minimum and
            // maximum feeds. Every minimum width is 0.099. The maximum width is 1.12 for VS and
            // 0.88 for VBS and VTS.
            config.VS_Enable = true;
            config.VS_MinSmallWidth = 0.099f;
            config.VS_MinSmallFeed = 0.02f;
            config.VS_MaxSmallWidth = 1.12f;
            config.VS_MaxSmallFeed = 0.1117f;
            config.VS_MinOneLineWidth = 0.3f;
            config.VS_MinSnakeLength = 0.4f;
            // VS_Old_Increment 0.4 and VS_Old_Offset 0.18 repeat VT_InfillIncrement and
            // VT_InfillOffset as separate literals.
            config.VS_Old_Increment = 0.4f;
            config.VS_Old_Offset = 0.18f;
            config.VS_Old_MinSegmentLength = 0.2f;
            config.VS_Old_Feed = 0.0508f;
            config.VBS_MinSmallWidth = 0.099f;
            config.VBS_MinSmallFeed = 0.04f;
            config.VBS_MaxSmallWidth = 0.88f;
            config.VBS_MaxSmallFeed = 0.1267f;
            config.VTS_MinSmallWidth = 0.099f;
            config.VTS_MinSmallFeed = 0.0094f;
            config.VTS_MaxSmallWidth = 0.88f;
            config.VTS_MaxSmallFeed = 0.1317f;
            // IV_InfillSpeed 4200 is the largest value among the properties named InfillSpeed in
            // this method. IV_InfillStartAdd and IV_InfillEndAdd are both 0f.
            config.IV_InfillFeed = 0.0718f;
            config.IV_InfillSpeed = 4200;
            config.IV_InfillIncrement = 1f;
            config.IV_InfillOffset = 0.2f;
            config.IV_InfillRotate = 45f;
            config.IV_InfillConnectors = true;
            config.IV_InfillStartAdd = 0f;
            config.IV_InfillEndAdd = 0f;
            // The FL and FLNR blocks share speed 1500, inner contour offset 0.44 and infill
            // increment 0.58. Their feeds differ, for example 0.0568 against 0.0455 for the
            // contour feed.
            config.EnableFirstLayer = true;
            config.FL_ContourFeed = 0.0568f;
            config.FL_ContourSpeed = 1500;
            config.FL_InnerContourOffset = 0.44f;
            config.FL_InfillFeed = 0.0558f;
            config.FL_InfillSpeed = 1500;
            config.FL_InfillIncrement = 0.58f;
            config.FL_InfillOffset = 0f;
            config.FL_SecondLayerLower = 0.075f;
            // FL_SupportFeed 0.0818 repeats VB_InfillFeed as an independent literal.
            config.FL_SupportFeed = 0.0818f;
            config.FL_InfillIncrementSupportRatio = 1.75f;
            config.FL_ModelSpace = 0.2f;
            config.EnableFirstLayerNoRaft = true;
            config.FLNR_ContourFeed = 0.0455f;
            config.FLNR_ContourSpeed = 1500;
            config.FLNR_InnerContourOffset = 0.44f;
            config.FLNR_InfillFeed = 0.0447f;
            config.FLNR_InfillSpeed = 1500;
            config.FLNR_InfillIncrement = 0.58f;
            config.FLNR_InfillOffset = 0.2f;
            config.FLNR_SupportFeed = 0.0491f;
            // The SB block mixes literal types: SB_VerticalSpaceTop and SB_VerticalSpaceBottom are
            // ints (1 and 0), while spacing, angle and width values are floats.
            config.SB_Feed = 0.0394f;
            config.SB_Speed = 2400;
            config.SB_InfillIncrement = 3f;
            config.SB_InfillOffset = 0.5f;
            config.SB_InfillRotate = 90f;
            config.SB_PyramidArea = 0f;
            config.SB_PyramidAngle = 60f;
            config.SB_HorizontalSpace = 0.6f;
            config.SB_HorizontalSpaceOverhang = 0.4f;
            config.SB_VerticalSpaceTop = 1;
            config.SB_VerticalSpaceBottom = 0;
            config.SB_DefaultAngle = 45f;
            // SB_MinWidth and SB_MinArea are both 0.44. That is the same number as
            // SS_SmallMaxWidth and the FL and FLNR inner contour offsets, all kept as separate
            // literals.
            config.SB_MinWidth = 0.44f;
            config.SB_MinArea = 0.44f;
            config.SB_MaxUnsupportedOverhangShift = 0.59f;
            // The three SB_DivideSupport values are 0f, as is SB_PyramidArea above.
            config.SB_DivideSupportEveryXMillimeters = 0f;
            config.SB_DivideSupportXYIncrement = 0f;
            config.SB_DivideSupportXYWidth = 0f;
            config.SB_ModelOffsetDistance = 10f;
            config.SB_ModelOffsetMinWidth = 0.6f;
            // SG_InfillFeed, SS_InfillFeed, SS_ContourFeed and SS_SmallMaxFeed all hold 0.0528 as
            // four separate literals. All four must change together to stay equal.
            config.SG_InfillFeed = 0.0528f;
            config.SG_InfillSpeed = 2400;
            config.SG_InfillIncrement = 0.624f;
            config.SG_InfillOffset = 0.2f;
            config.SG_InfillRotate = 0f;
            config.SG_EatSupportBase = 0.2f;
            // SG_Quantity is 0 while SS_Quantity further down is 2.
            config.SG_Quantity = 0;
            config.SS_InfillFeed = 0.0528f;
            config.SS_InfillSpeed = 2100;
            config.SS_InfillIncrement = 0.44f;
            config.SS_InfillOffset = 0f;
            config.SS_InfillRotate = 0f;
            config.SS_PrintContour = true;
            config.SS_ContourFeed = 0.0528f;
            config.SS_ContourSpeed = 2100;
            config.SS_ContourOffset = 0.2f;
            config.SS_ContourQuantity = 1;
            config.SS_Enlarge = 0.8f;
            config.SS_Flood = 0f;
            config.SS_Quantity = 2;
            config.SS_SmallMinFeed = 0.01f;
            config.SS_SmallMaxFeed = 0.0528f;
            config.SS_SmallMinWidth = 0.149f;
            config.SS_SmallMaxWidth = 0.44f;
            // SS_EatSupportBase and SS_EatSupportGrid are both 0.4, twice SG_EatSupportBase 0.2.
            config.SS_EatSupportBase = 0.4f;
            config.SS_EatSupportGrid = 0.4f;
            config.SS_AntiWarpingRing_Enable = false;
            config.SBT_Enabled = false;
            config.SBT_InfillRotate = 45f;
            config.SBT_Flood = 1f;
            // BR_InfillSpeed 600 is the lowest InfillSpeed value in this method. It is half the
            // 1200 used for both BR_BridgeContourSpeed and BR_BridgeSmallSpeed.
            config.EnableBridge = true;
            config.BR_MaxLength = 30f;
            config.BR_InfillFeed = 0.0593f;
            config.BR_InfillSpeed = 600;
            config.BR_InfillIncrement = 0.42f;
            config.BR_Offset = 0.27f;
            config.BR_Enlarge = 0.432f;
            config.BR_BridgeContourFeedRatio = 0.965f;
            config.BR_BridgeContourSpeed = 1200;
            config.BR_BridgeSmallFeedRatio = 1f;
            config.BR_BridgeSmallSpeed = 1200;
            // EnableRaft and RaftBaseDoubleContour are both true. RB_Height and
            // RB_RaftDefaultHeight are both 0.2 as independent literals.
            config.EnableRaft = true;
            config.RaftBaseDoubleContour = true;
            config.RB_Feed = 0.3f;
            // RB_Speed 300 equals MinSpeedLimit 300, set near the start of this method.
            config.RB_Speed = 300;
            config.RB_Increment = 1.5f;
            config.RB_Offsets = 1.3f;
            config.RB_InfillRotate = 0f;
            config.RB_RG_Enlarge = 9f;
            config.RB_Height = 0.2f;
            config.RB_CleaningLineLength = 60f;
            config.RB_RaftDefaultHeight = 0.2f;
            // R2, RG, RS and BRM each set a feed, a speed and a quantity, with quantities 1, 2, 3
            // and 3. Only RG, RS and BRM also set an increment.
            config.R2_Feed = 0.07f;
            config.R2_Speed = 4200;
            config.R2_Quantity = 1;
            config.RG_Feed = 0.05f;
            config.RG_Speed = 3600;
            config.RG_Increment = 1f;
            config.RG_InfillRotate = 90f;
            config.RG_Quantity = 2;
            config.RS_Feed = 0.04f;
            config.RS_Speed = 2000;
            config.RS_Increment = 0.45f;
            config.RS_InfillRotate = 10f;
            config.RS_Enlarge = 5f;
            config.RS_Quantity = 3;
            config.BRM_Feed = 0.15f;
            config.BRM_Speed = 2100;
            config.BRM_Increment = 0.45f;
            config.BRM_Offset = 0f;
            config.BRM_Quantity = 3;
            // R_IdleMoveSpeed 7200 is the largest speed value assigned in this method.
            config.R_IdleMoveSpeed = 7200;
            config.R_MinLength = 2f;
            config.R_ForceRetractionOnLayerChange = true;
            // R_Forward 0.93 is 0.03 more than R_Back 0.9, and R_ForwardWasteTower repeats 0.93.
            // Both the back and forward speeds are 2200.
            config.R_Back = 0.9f;
            config.R_BackSpeed = 2200;
            config.R_Forward = 0.93f;
            config.R_ForwardSpeed = 2200;
            // Every support-specific retraction amount and speed is 0, as is
            // R_ForwardSupportWasteTower.
            config.R_BackSupport = 0f;
            config.R_BackSupportSpeed = 0;
            config.R_ForwardSupport = 0f;
            config.R_ForwardSupportSpeed = 0;
            config.R_ForwardWasteTower = 0.93f;
            config.R_ForwardSupportWasteTower = 0f;
            config.R_LongJump = 0f;
            config.R_LongJumpAdd = 0f;
            config.R_ForwardIdle = 0f;
            config.R_LiftZEnable = true;
            // R_LiftZMinLength 2f matches R_MinLength 2f; R_LiftZHeight 0.2f and R_JumpLiftZ 1f
            // are set separately.
            config.R_LiftZMinLength = 2f;
            config.R_LiftZHeight = 0.2f;
            config.R_JumpLiftZ = 1f;
            config.SeamZigZag = 0.25f;
            // ContourEntranceLength and ContourExitLength are both 0.4, and both of their feeds
            // are 0f.
            config.ContourEntranceLength = 0.4f;
            config.ContourEntranceFeed = 0f;
            config.ContourExitLength = 0.4f;
            config.ContourExitFeed = 0f;
            // CutContour, CutContourSupport and their Start variants are all 0.16, while
            // CutContourSecond and CutContourSecondStart are 0f.
            config.CutContour = 0.16f;
            config.CutContourStart = 0.16f;
            config.CutContourSecond = 0f;
            config.CutContourSecondStart = 0f;
            config.CutContourSupport = 0.16f;
            config.CutContourSupportStart = 0.16f;
            config.SeamAvoidOverhangsShift = 0.085f;
            config.CutInfillPushContoursEnabled = false;
            // All five ES_ExtruderNr values are 0, so model, support and each raft part get the
            // same extruder number. Each retraction and purge amount around a change is 0f, each
            // with speed 480.
            config.ES_ExtruderNrModel = 0;
            config.ES_ExtruderNrSupport = 0;
            config.ES_ExtruderNrRaftLastGrid = 0;
            config.ES_ExtruderNrRaftSurface = 0;
            config.ES_ExtruderNrRaft = 0;
            config.ES_RetractionBeforeChangeToModel = 0f;
            config.ES_RetractionBeforeChangeToModelSpeed = 480;
            config.ES_PurgeAfterChangeToModel = 0f;
            config.ES_PurgeAfterChangeToModelSpeed = 480;
            config.ES_RetractionBeforeChangeToSupport = 0f;
            config.ES_RetractionBeforeChangeToSupportSpeed = 480;
            config.ES_PurgeAfterChangeToSupport = 0f;
            config.ES_PurgeAfterChangeToSupportSpeed = 480;
            config.ES_SleepTimeBeforeBrushing = 0;
            config.ES_BrushingTimes = 0;
            config.ES_CoolingTower = false;
            // The ES_WasteTower group sets size 40 by 16, center 120 and 278, and offset 0.48. Its
            // model and support feeds of 0.0618 repeat SL_ContourFeed.
            config.ES_WasteTowerSizeX = 40f;
            config.ES_WasteTowerSizeY = 16f;
            config.ES_WasteTowerCenterX = 120f;
            config.ES_WasteTowerCenterY = 278f;
            config.ES_WasteTowerOffset = 0.48f;
            config.ES_WasteTowerSpeedModel = 2000;
            config.ES_WasteTowerSpeedSupport = 2000;
            config.ES_WasteTowerFeedModel = 0.0618f;
            config.ES_WasteTowerFeedSupport = 0.0618f;
            // 0.0 is a double literal with no f suffix. A double cannot convert implicitly to
            // float, so this line compiles only if ES_SupportOffsetZ accepts a double.
            config.ES_SupportOffsetZ = 0.0;
            // SliceThickness 0.3 and NozzleDiameter 0.4 are the last two assignments before the
            // object is returned.
            config.SliceThickness = 0.3f;
            config.NozzleDiameter = 0.4f;
            // The caller receives the object with every assignment above applied; this method
            // keeps no other reference to it.
            return config;
        }
        /// <summary>
        /// Builds a new Configuration with exactly the same property list, order and literal values
        /// as CreateBaseProfile. The two bodies share no code, so an edit to one is not reflected
        /// in the other. Each call allocates its own object, so results from this method and from
        /// CreateBaseProfile are separate instances even though they start with equal settings.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternateProfile15()
        {
            // As in CreateBaseProfile, a fresh instance is created on each call, so comparing the
            // two profiles by reference always finds two different objects.
            var config = new Melvidor.Configuration.Configuration();
            config.InfillMinimalSegmentLength = 0.05f;
            config.InfillMinimalSnakeLength = 0.2f;
            config.SimplifyPolygonModel = 0.0062f;
            config.SimplifyPolygonSupport = 0.0625f;
            config.LayerMinTimeInfillSlow = 10;
            config.PolygonMinTimeContourSlow = 3f;
            config.PolygonContourSlowRatio = 0.8f;
            config.MinSpeedLimit = 300;
            config.ShiftToGenerateTop = 0.3f;
            config.ShiftToGenerateBottom = 0.08f;
            config.ShiftToGenerateBottomDef = 0.3f;
            config.AvoidHoles = 0f;
            config.AvoidHolesOffset = 0.4f;
            config.LinearAdvanceKFactorModel = 0f;
            config.LinearAdvanceKFactorSupport = 0f;
            config.MinContoursSegmentLength = 0f;
            config.MinContoursSegmentFeedRatio = 1f;
            config.ModelAutoScaleFactorX = 100f;
            config.ModelAutoScaleFactorY = 100f;
            config.ModelAutoScaleFactorZ = 100f;
            config.TempExtruder = 260;
            config.SupportTempExtruder = 0;
            config.TempBed = 90;
            config.AutofanMinTime = 8f;
            config.AutofanMinTimeSpeed = 100;
            config.AutofanMaxTime = 15f;
            config.AutofanMaxTimeSpeed = 0;
            config.AutofanFixedEnabled = false;
            config.AutofanFixedSpeed = 0f;
            config.FiltrationFanSpeed = 0f;
            config.VDB_FanSpeed = 0;
            config.VDT_FanSpeed = 0;
            config.VT_FanSpeed = 0;
            config.VB_FanSpeed = 0;
            config.FL_FanSpeed = 0;
            config.SG_SS_FanSpeed = 0;
            config.BR_FanSpeed = 0;
            config.Raft_FanSpeed = 0;
            // The SL values equal the base profile's, including SL_ContourQuantity 3 and the 0.275
            // and 0.55 offsets. Any difference between the profiles has to be introduced by
            // editing lines in this body.
            config.SL_ContourQuantity = 3;
            config.SL_PrintContoursFromOutside = true;
            config.SL_ContourFeed = 0.0618f;
            config.SL_ContourSpeed = 1200;
            config.SL_ContourOffset = 0.275f;
            config.ShrinkageCompensation = 0.22f;
            config.SL_InnerContourFeed = 0.0618f;
            config.SL_InnerContourSpeed = 1200;
            config.SL_InnerContourOffset = 0.55f;
            config.SL_OverhangingContourShift = 0.22f;
            config.SL_OverhangingContoursFeedRatio = 1.1f;
            config.SL_BottomContourShift = 0.88f;
            config.SL_BottomContourFeedRatio = 1.3f;
            config.NozzleOffsetHole = 0.28f;
            config.VDB_InfillFeed = 0.0668f;
            config.VDB_InfillSpeed = 1200;
            config.VDB_InfillIncrement = 0.6f;
            config.VDB_InfillOffset = 0.1f;
            config.VDB_InfillRotate = 45f;
            config.VDB_InfillConnectors = true;
            config.VDB_PrintContour = true;
            config.VDB_ContourFeed = 0.0668f;
            config.VDB_ContourSpeed = 1200;
            config.VDB_ContourOffset = 0.3f;
            config.VDB_Enlarge = 2f;
            config.VDT_InfillFeed = 0.0793f;
            config.VDT_InfillSpeed = 2100;
            config.VDT_InfillIncrement = 0.75f;
            config.VDT_InfillOffset = 0.2f;
            config.VDT_InfillRotate = 45f;
            config.VDT_InfillConnectors = true;
            config.VT_InfillFeed = 0.0414f;
            config.VT_InfillSpeed = 2200;
            config.VT_InfillIncrement = 0.4f;
            config.VT_InfillOffset = 0.18f;
            config.VT_InfillRotate = 45f;
            config.VT_InfillConnectors = true;
            config.VT_Enlarge = 2f;
            config.VT_Quantity = 6;
            config.VT_SurfaceQuantity = 3;
            config.VT_InfillSmallMinWidth = 0.099f;
            config.VT_InfillSmallMinLength = 1f;
            config.VB_InfillFeed = 0.0818f;
            config.VB_InfillSpeed = 1200;
            config.VB_InfillIncrement = 0.64f;
            config.VB_InfillOffset = 0f;
            config.VB_InfillRotate = 75f;
            config.VB_InfillConnectors = true;
            config.VB_Enlarge = 2f;
            config.VB_Quantity = 3;
            // As in the base profile, VB_SurfaceQuantity takes the unsigned literal 1u while the
            // neighbouring quantities use plain int literals.
            config.VB_SurfaceQuantity = 1u;
            config.VS_Enable = true;
            config.VS_MinSmallWidth = 0.099f;
            config.VS_MinSmallFeed = 0.02f;
            config.VS_MaxSmallWidth = 1.12f;
            config.VS_MaxSmallFeed = 0.1117f;
            config.VS_MinOneLineWidth = 0.3f;
            config.VS_MinSnakeLength = 0.4f;
            config.VS_Old_Increment = 0.4f;
            config.VS_Old_Offset = 0.18f;
            config.VS_Old_MinSegmentLength = 0.2f;
            config.VS_Old_Feed = 0.0508f;
            config.VBS_MinSmallWidth = 0.099f;
            config.VBS_MinSmallFeed = 0.04f;
            config.VBS_MaxSmallWidth = 0.88f;
            config.VBS_MaxSmallFeed = 0.1267f;
            config.VTS_MinSmallWidth = 0.099f;
            config.VTS_MinSmallFeed = 0.0094f;
            config.VTS_MaxSmallWidth = 0.88f;
            config.VTS_MaxSmallFeed = 0.1317f;
            config.IV_InfillFeed = 0.0718f;
            config.IV_InfillSpeed = 4200;
            config.IV_InfillIncrement = 1f;
            config.IV_InfillOffset = 0.2f;
            config.IV_InfillRotate = 45f;
            config.IV_InfillConnectors = true;
            config.IV_InfillStartAdd = 0f;
            config.IV_InfillEndAdd = 0f;
            config.EnableFirstLayer = true;
            config.FL_ContourFeed = 0.0568f;
            config.FL_ContourSpeed = 1500;
            config.FL_InnerContourOffset = 0.44f;
            config.FL_InfillFeed = 0.0558f;
            config.FL_InfillSpeed = 1500;
            config.FL_InfillIncrement = 0.58f;
            config.FL_InfillOffset = 0f;
            config.FL_SecondLayerLower = 0.075f;
            config.FL_SupportFeed = 0.0818f;
            config.FL_InfillIncrementSupportRatio = 1.75f;
            config.FL_ModelSpace = 0.2f;
            config.EnableFirstLayerNoRaft = true;
            config.FLNR_ContourFeed = 0.0455f;
            config.FLNR_ContourSpeed = 1500;
            config.FLNR_InnerContourOffset = 0.44f;
            config.FLNR_InfillFeed = 0.0447f;
            config.FLNR_InfillSpeed = 1500;
            config.FLNR_InfillIncrement = 0.58f;
            config.FLNR_InfillOffset = 0.2f;
            config.FLNR_SupportFeed = 0.0491f;
            // The SB through SBT support values match CreateBaseProfile one for one, including
            // SB_VerticalSpaceTop 1 and SB_PyramidAngle 60f.
            config.SB_Feed = 0.0394f;
            config.SB_Speed = 2400;
            config.SB_InfillIncrement = 3f;
            config.SB_InfillOffset = 0.5f;
            config.SB_InfillRotate = 90f;
            config.SB_PyramidArea = 0f;
            config.SB_PyramidAngle = 60f;
            config.SB_HorizontalSpace = 0.6f;
            config.SB_HorizontalSpaceOverhang = 0.4f;
            config.SB_VerticalSpaceTop = 1;
            config.SB_VerticalSpaceBottom = 0;
            config.SB_DefaultAngle = 45f;
            config.SB_MinWidth = 0.44f;
            config.SB_MinArea = 0.44f;
            config.SB_MaxUnsupportedOverhangShift = 0.59f;
            config.SB_DivideSupportEveryXMillimeters = 0f;
            config.SB_DivideSupportXYIncrement = 0f;
            config.SB_DivideSupportXYWidth = 0f;
            config.SB_ModelOffsetDistance = 10f;
            config.SB_ModelOffsetMinWidth = 0.6f;
            config.SG_InfillFeed = 0.0528f;
            config.SG_InfillSpeed = 2400;
            config.SG_InfillIncrement = 0.624f;
            config.SG_InfillOffset = 0.2f;
            config.SG_InfillRotate = 0f;
            config.SG_EatSupportBase = 0.2f;
            config.SG_Quantity = 0;
            config.SS_InfillFeed = 0.0528f;
            config.SS_InfillSpeed = 2100;
            config.SS_InfillIncrement = 0.44f;
            config.SS_InfillOffset = 0f;
            config.SS_InfillRotate = 0f;
            config.SS_PrintContour = true;
            config.SS_ContourFeed = 0.0528f;
            config.SS_ContourSpeed = 2100;
            config.SS_ContourOffset = 0.2f;
            config.SS_ContourQuantity = 1;
            config.SS_Enlarge = 0.8f;
            config.SS_Flood = 0f;
            config.SS_Quantity = 2;
            config.SS_SmallMinFeed = 0.01f;
            config.SS_SmallMaxFeed = 0.0528f;
            config.SS_SmallMinWidth = 0.149f;
            config.SS_SmallMaxWidth = 0.44f;
            config.SS_EatSupportBase = 0.4f;
            config.SS_EatSupportGrid = 0.4f;
            config.SS_AntiWarpingRing_Enable = false;
            config.SBT_Enabled = false;
            config.SBT_InfillRotate = 45f;
            config.SBT_Flood = 1f;
            config.EnableBridge = true;
            config.BR_MaxLength = 30f;
            config.BR_InfillFeed = 0.0593f;
            config.BR_InfillSpeed = 600;
            config.BR_InfillIncrement = 0.42f;
            config.BR_Offset = 0.27f;
            config.BR_Enlarge = 0.432f;
            config.BR_BridgeContourFeedRatio = 0.965f;
            config.BR_BridgeContourSpeed = 1200;
            config.BR_BridgeSmallFeedRatio = 1f;
            config.BR_BridgeSmallSpeed = 1200;
            // The raft settings repeat the base profile, so RB_Speed is again 300 and RG_Quantity
            // is again 2.
            config.EnableRaft = true;
            config.RaftBaseDoubleContour = true;
            config.RB_Feed = 0.3f;
            config.RB_Speed = 300;
            config.RB_Increment = 1.5f;
            config.RB_Offsets = 1.3f;
            config.RB_InfillRotate = 0f;
            config.RB_RG_Enlarge = 9f;
            config.RB_Height = 0.2f;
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
            config.RS_Feed = 0.04f;
            config.RS_Speed = 2000;
            config.RS_Increment = 0.45f;
            config.RS_InfillRotate = 10f;
            config.RS_Enlarge = 5f;
            config.RS_Quantity = 3;
            config.BRM_Feed = 0.15f;
            config.BRM_Speed = 2100;
            config.BRM_Increment = 0.45f;
            config.BRM_Offset = 0f;
            config.BRM_Quantity = 3;
            // The retraction and lift values equal the base profile's, and R_IdleMoveSpeed 7200 is
            // again the largest speed in the method.
            config.R_IdleMoveSpeed = 7200;
            config.R_MinLength = 2f;
            config.R_ForceRetractionOnLayerChange = true;
            config.R_Back = 0.9f;
            config.R_BackSpeed = 2200;
            config.R_Forward = 0.93f;
            config.R_ForwardSpeed = 2200;
            config.R_BackSupport = 0f;
            config.R_BackSupportSpeed = 0;
            config.R_ForwardSupport = 0f;
            config.R_ForwardSupportSpeed = 0;
            config.R_ForwardWasteTower = 0.93f;
            config.R_ForwardSupportWasteTower = 0f;
            config.R_LongJump = 0f;
            config.R_LongJumpAdd = 0f;
            config.R_ForwardIdle = 0f;
            config.R_LiftZEnable = true;
            config.R_LiftZMinLength = 2f;
            config.R_LiftZHeight = 0.2f;
            config.R_JumpLiftZ = 1f;
            config.SeamZigZag = 0.25f;
            config.ContourEntranceLength = 0.4f;
            config.ContourEntranceFeed = 0f;
            config.ContourExitLength = 0.4f;
            config.ContourExitFeed = 0f;
            config.CutContour = 0.16f;
            config.CutContourStart = 0.16f;
            config.CutContourSecond = 0f;
            config.CutContourSecondStart = 0f;
            config.CutContourSupport = 0.16f;
            config.CutContourSupportStart = 0.16f;
            config.SeamAvoidOverhangsShift = 0.085f;
            config.CutInfillPushContoursEnabled = false;
            config.ES_ExtruderNrModel = 0;
            config.ES_ExtruderNrSupport = 0;
            config.ES_ExtruderNrRaftLastGrid = 0;
            config.ES_ExtruderNrRaftSurface = 0;
            config.ES_ExtruderNrRaft = 0;
            config.ES_RetractionBeforeChangeToModel = 0f;
            config.ES_RetractionBeforeChangeToModelSpeed = 480;
            config.ES_PurgeAfterChangeToModel = 0f;
            config.ES_PurgeAfterChangeToModelSpeed = 480;
            config.ES_RetractionBeforeChangeToSupport = 0f;
            config.ES_RetractionBeforeChangeToSupportSpeed = 480;
            config.ES_PurgeAfterChangeToSupport = 0f;
            config.ES_PurgeAfterChangeToSupportSpeed = 480;
            config.ES_SleepTimeBeforeBrushing = 0;
            config.ES_BrushingTimes = 0;
            config.ES_CoolingTower = false;
            config.ES_WasteTowerSizeX = 40f;
            config.ES_WasteTowerSizeY = 16f;
            config.ES_WasteTowerCenterX = 120f;
            config.ES_WasteTowerCenterY = 278f;
            config.ES_WasteTowerOffset = 0.48f;
            config.ES_WasteTowerSpeedModel = 2000;
            config.ES_WasteTowerSpeedSupport = 2000;
            config.ES_WasteTowerFeedModel = 0.0618f;
            config.ES_WasteTowerFeedSupport = 0.0618f;
            // The double literal 0.0 appears here too, so this line depends on the same property
            // type as its counterpart in CreateBaseProfile.
            config.ES_SupportOffsetZ = 0.0;
            config.SliceThickness = 0.3f;
            config.NozzleDiameter = 0.4f;
            // Returns the new instance, which is a separate object from any returned by
            // CreateBaseProfile.
            return config;
        }
    }
}
