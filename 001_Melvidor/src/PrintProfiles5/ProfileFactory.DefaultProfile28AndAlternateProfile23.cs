/*
 * Builds two print-settings objects of type Melvidor.Configuration.Configuration from fixed
 * literal values, with one static factory method per profile on the partial ProfileFactory class.
 * Each call creates a new Configuration, assigns every listed property in a fixed sequence and
 * returns it, so the caller owns the result and can change it without affecting later calls. The
 * methods share no state and need no call order. Checked value by value, both methods assign
 * identical values to the same properties in the same sequence.
 */
namespace PrintProfiles5;

public partial class ProfileFactory
{
    /// <summary>
    /// Returns a new Configuration filled with this profile's values. Properties not assigned below
    /// keep whatever the Configuration constructor gives them. The body only stores literals and
    /// takes no input, so every call yields equal contents but never the same instance.
    /// </summary>
    public static Melvidor.Configuration.Configuration CreateDefaultProfile28()
    {
        // Because each call creates a fresh object, a caller that edits the returned profile does
        // not change the one the next caller receives.
        Melvidor.Configuration.Configuration val = new Melvidor.Configuration.Configuration();
        val.InfillMinimalSegmentLength = 0.05f;
        val.InfillMinimalSnakeLength = 0.2f;
        // The support value, 0.0625, is about ten times the model value, 0.0062, so support
        // polygons get a larger simplify setting than the model.
        val.SimplifyPolygonModel = 0.0062f;
        val.SimplifyPolygonSupport = 0.0625f;
        val.LayerMinTimeInfillSlow = 0;
        val.PolygonMinTimeContourSlow = 0.0f;
        val.PolygonContourSlowRatio = 1.2f;
        // The smallest nonzero speed assigned in this method is 480, used by the ES_ change and
        // purge speeds, so every nonzero speed set here is above this limit of 300. Only
        // R_BackSupportSpeed and R_ForwardSupportSpeed are lower, and both are 0.
        val.MinSpeedLimit = 300;
        val.ShiftToGenerateTop = 0.3f;
        val.ShiftToGenerateBottom = 0.08f;
        val.ShiftToGenerateBottomDef = 0.3f;
        val.AvoidHoles = 0.0f;
        val.AvoidHolesOffset = 0.4f;
        // Both linear-advance factors, for model and for support, are zero in this profile.
        val.LinearAdvanceKFactorModel = 0.0f;
        val.LinearAdvanceKFactorSupport = 0.0f;
        val.MinContoursSegmentLength = 0.2f;
        val.MinContoursSegmentFeedRatio = 1.05f;
        // All three axis factors get the same value, 100, so X, Y and Z are set alike.
        val.ModelAutoScaleFactorX = 100f;
        val.ModelAutoScaleFactorY = 100f;
        val.ModelAutoScaleFactorZ = 100f;
        val.TempExtruder = 207;
        // SupportTempExtruder is 0 while TempExtruder is 207. Together with the ES_ExtruderNr
        // values further down, which are all 0, every role in this profile names extruder index 0.
        val.SupportTempExtruder = 0;
        val.TempBed = 30;
        val.AutofanMinTime = 10f;
        // The fan speeds are nullable ints, which is why each value is wrapped in new int?(...).
        // Null would be a different state from 0, and no fan speed here is left null.
        val.AutofanMinTimeSpeed = new int?(100);
        val.AutofanMaxTime = 20f;
        val.AutofanMaxTimeSpeed = new int?(60);
        // The fixed fan speed of 100 is filled in next to the time-based pair, which gives 100 at
        // time 10 and 60 at time 20. All three values are stored together in the profile.
        val.AutofanFixedEnabled = true;
        val.AutofanFixedSpeed = 100f;
        val.FiltrationFanSpeed = 0.0f;
        // Every per-region fan speed in this group is 100 except VDB_FanSpeed here and
        // Raft_FanSpeed below, which are both 0.
        val.VDB_FanSpeed = new int?(0);
        val.VDT_FanSpeed = new int?(100);
        val.VT_FanSpeed = new int?(100);
        val.VB_FanSpeed = new int?(100);
        val.FL_FanSpeed = new int?(100);
        val.SG_SS_FanSpeed = new int?(100);
        val.BR_FanSpeed = new int?(100);
        val.Raft_FanSpeed = new int?(0);
        val.SL_ContourQuantity = 3;
        val.SL_PrintContoursFromOutside = true;
        val.SL_ContourFeed = 0.0267f;
        val.SL_ContourSpeed = 1200;
        // The value 0.22 recurs in this group. ShrinkageCompensation and
        // SL_OverhangingContourShift equal it, SL_InnerContourOffset is twice it (0.44) and
        // SL_BottomContourShift is four times it (0.88). Changing one of these does not move the
        // others.
        val.SL_ContourOffset = 0.22f;
        val.ShrinkageCompensation = 0.22f;
        // The inner contour feed of 0.0257 is slightly below the outer contour feed of 0.0267,
        // while both run at speed 1200.
        val.SL_InnerContourFeed = 0.0257f;
        val.SL_InnerContourSpeed = 1200;
        val.SL_InnerContourOffset = 0.44f;
        val.SL_OverhangingContourShift = 0.22f;
        val.SL_OverhangingContoursFeedRatio = 1.2f;
        val.SL_BottomContourShift = 0.88f;
        val.SL_BottomContourFeedRatio = 1.125f;
        val.NozzleOffsetHole = 0.28f;
        val.VDB_InfillFeed = 0.0387f;
        val.VDB_InfillSpeed = 1800;
        val.VDB_InfillIncrement = 0.65f;
        val.VDB_InfillOffset = 0.25f;
        val.VDB_InfillRotate = 45f;
        val.VDB_InfillConnectors = true;
        val.VDB_PrintContour = true;
        // The VDB_ contour feed matches VDB_InfillFeed (0.0387), and the contour offset matches
        // the infill offset (0.25). The contour speed of 2400 is higher than the infill speed of
        // 1800.
        val.VDB_ContourFeed = 0.0387f;
        val.VDB_ContourSpeed = 2400;
        val.VDB_ContourOffset = 0.25f;
        val.VDB_Enlarge = 2f;
        val.VDT_InfillFeed = 0.0378f;
        val.VDT_InfillSpeed = 1500;
        val.VDT_InfillIncrement = 0.6f;
        val.VDT_InfillOffset = 0.2f;
        val.VDT_InfillRotate = 45f;
        val.VDT_InfillConnectors = true;
        val.VT_InfillFeed = 0.0209f;
        val.VT_InfillSpeed = 2000;
        val.VT_InfillIncrement = 0.3678f;
        val.VT_InfillOffset = 0.15f;
        val.VT_InfillRotate = 45f;
        val.VT_InfillConnectors = true;
        val.VT_Enlarge = 2f;
        // VT_Quantity (7) and VT_SurfaceQuantity (4) are separate counts. The VB_ group below uses
        // 4 and 1 for its two counts.
        val.VT_Quantity = 7;
        val.VT_SurfaceQuantity = 4;
        val.VT_InfillSmallMinWidth = 0.099f;
        val.VT_InfillSmallMinLength = 1f;
        val.VB_InfillFeed = 0.0304f;
        val.VB_InfillSpeed = 1200;
        val.VB_InfillIncrement = 0.53f;
        val.VB_InfillOffset = 0.0f;
        val.VB_InfillRotate = 75f;
        val.VB_InfillConnectors = true;
        val.VB_Enlarge = 2f;
        val.VB_Quantity = 4;
        // The u suffix makes this a uint literal, unlike the plain int counts nearby, so this
        // property must accept a uint value.
        val.VB_SurfaceQuantity = 1u;
        val.VS_Enable = true;
        // Each of the VS_, VBS_ and VTS_ groups sets a width range from 0.099 to 0.88 and a feed
        // range. In every pair here, the minimum is below the maximum.
        val.VS_MinSmallWidth = 0.099f;
        val.VS_MinSmallFeed = 0.01f;
        val.VS_MaxSmallWidth = 0.88f;
        val.VS_MaxSmallFeed = 0.0417f;
        val.VS_MinOneLineWidth = 0.3f;
        val.VS_MinSnakeLength = 0.4f;
        val.VS_Old_Increment = 0.4f;
        val.VS_Old_Offset = 0.18f;
        val.VS_Old_MinSegmentLength = 0.2f;
        val.VS_Old_Feed = 0.0189f;
        val.VBS_MinSmallWidth = 0.099f;
        val.VBS_MinSmallFeed = 0.02f;
        val.VBS_MaxSmallWidth = 0.88f;
        val.VBS_MaxSmallFeed = 0.0579f;
        val.VTS_MinSmallWidth = 0.099f;
        val.VTS_MinSmallFeed = 0.008f;
        val.VTS_MaxSmallWidth = 0.88f;
        val.VTS_MaxSmallFeed = 0.0604f;
        val.IV_InfillFeed = 0.0379f;
        val.IV_InfillSpeed = 4200;
        // IV_InfillSpeed is 4200. Of the speeds set in this profile, only R_IdleMoveSpeed (7200)
        // and SB_Speed (4800) are higher, and R2_Speed matches it.
        val.IV_InfillIncrement = 1f;
        val.IV_InfillOffset = 0.22f;
        val.IV_InfillRotate = 45f;
        val.IV_InfillConnectors = true;
        val.IV_InfillStartAdd = 0.2f;
        val.IV_InfillEndAdd = 0.2f;
        // EnableFirstLayer and EnableFirstLayerNoRaft are both true, and EnableRaft is also true
        // further down, so both the FL_ and FLNR_ groups are filled in.
        val.EnableFirstLayer = true;
        val.FL_ContourFeed = 0.0342f;
        val.FL_ContourSpeed = 1200;
        val.FL_InnerContourOffset = 0.44f;
        val.FL_InfillFeed = 0.0329f;
        val.FL_InfillSpeed = 900;
        val.FL_InfillIncrement = 0.53f;
        val.FL_InfillOffset = 0.0f;
        val.FL_SecondLayerLower = 0.0375f;
        val.FL_SupportFeed = 0.0347f;
        val.FL_InfillIncrementSupportRatio = 1.5f;
        val.FL_ModelSpace = 0.17f;
        val.EnableFirstLayerNoRaft = true;
        // Each FLNR_ feed is lower than its FL_ counterpart: 0.0273 against 0.0342 for contour,
        // 0.0263 against 0.0329 for infill, and 0.0208 against 0.0347 for support. Speeds, inner
        // offset and increment are the same in both groups. The infill offset differs, at 0.2 here
        // against 0.0.
        val.FLNR_ContourFeed = 0.0273f;
        val.FLNR_ContourSpeed = 1200;
        val.FLNR_InnerContourOffset = 0.44f;
        val.FLNR_InfillFeed = 0.0263f;
        val.FLNR_InfillSpeed = 900;
        val.FLNR_InfillIncrement = 0.53f;
        val.FLNR_InfillOffset = 0.2f;
        val.FLNR_SupportFeed = 0.0208f;
        val.SB_Feed = 0.0222f;
        val.SB_Speed = 4800;
        val.SB_InfillIncrement = 2.75f;
        val.SB_InfillOffset = 0.5f;
        val.SB_InfillRotate = 90f;
        // SB_PyramidArea and the three SB_DivideSupport values are all 0. SB_VerticalSpaceTop is 1
        // while SB_VerticalSpaceBottom is 0.
        val.SB_PyramidArea = 0.0f;
        val.SB_PyramidAngle = 60f;
        val.SB_HorizontalSpace = 0.6f;
        val.SB_HorizontalSpaceOverhang = 0.4f;
        val.SB_VerticalSpaceTop = 1;
        val.SB_VerticalSpaceBottom = 0;
        val.SB_DefaultAngle = 30f;
        val.SB_MinWidth = 0.44f;
        val.SB_MinArea = 0.44f;
        val.SB_MaxUnsupportedOverhangShift = 0.51f;
        val.SB_DivideSupportEveryXMillimeters = 0.0f;
        val.SB_DivideSupportXYIncrement = 0.0f;
        val.SB_DivideSupportXYWidth = 0.0f;
        val.SB_ModelOffsetDistance = 10f;
        val.SB_ModelOffsetMinWidth = 0.6f;
        val.SG_InfillFeed = 0.0417f;
        val.SG_InfillSpeed = 1500;
        val.SG_InfillIncrement = 0.84f;
        val.SG_InfillOffset = 0.2f;
        val.SG_InfillRotate = 0.0f;
        val.SG_EatSupportBase = 0.2f;
        // SG_Quantity is 0, while the SG_ infill values above are still given nonzero numbers.
        val.SG_Quantity = 0;
        val.SS_InfillFeed = 0.0335f;
        val.SS_InfillSpeed = 2100;
        val.SS_InfillIncrement = 0.62f;
        val.SS_InfillOffset = 0.0f;
        val.SS_InfillRotate = 0.0f;
        val.SS_PrintContour = true;
        val.SS_ContourFeed = 0.0335f;
        val.SS_ContourSpeed = 2400;
        val.SS_ContourOffset = 0.2f;
        val.SS_ContourQuantity = 1;
        val.SS_Enlarge = 0.8f;
        val.SS_Flood = 0.0f;
        val.SS_Quantity = 4;
        // SS_SmallMaxFeed equals SS_InfillFeed (0.0335) and SS_SmallMaxWidth equals
        // SS_InfillIncrement (0.62), so the small ranges top out at the regular SS_ values. The
        // minimums, 0.01 and 0.149, sit below them.
        val.SS_SmallMinFeed = 0.01f;
        val.SS_SmallMaxFeed = 0.0335f;
        val.SS_SmallMinWidth = 0.149f;
        val.SS_SmallMaxWidth = 0.62f;
        val.SS_EatSupportBase = 0.4f;
        val.SS_EatSupportGrid = 0.4f;
        val.SS_AntiWarpingRing_Enable = false;
        // SBT_Enabled is false, yet its rotate and flood values are still stored in the profile.
        val.SBT_Enabled = false;
        val.SBT_InfillRotate = 45f;
        val.SBT_Flood = 1f;
        val.EnableBridge = true;
        val.BR_MaxLength = 30f;
        val.BR_InfillFeed = 0.0429f;
        val.BR_InfillSpeed = 800;
        val.BR_InfillIncrement = 0.38f;
        val.BR_Offset = 0.36f;
        val.BR_Enlarge = 0.576f;
        // BR_BridgeContourSpeed of 1200 matches SL_ContourSpeed, and BR_InfillSpeed of 800 is
        // lower than both.
        val.BR_BridgeContourFeedRatio = 1.4f;
        val.BR_BridgeContourSpeed = 1200;
        val.BR_BridgeSmallFeedRatio = 1f;
        val.BR_BridgeSmallSpeed = 1200;
        val.EnableRaft = true;
        val.RaftBaseDoubleContour = true;
        // RB_Feed, at 0.3, is far above every other feed in this profile. The next highest is
        // R2_Feed at 0.07.
        val.RB_Feed = 0.3f;
        val.RB_Speed = 600;
        val.RB_Increment = 4f;
        val.RB_Offsets = 1.3f;
        val.RB_InfillRotate = 0.0f;
        val.RB_RG_Enlarge = 9f;
        // RB_Height (0.32) and RB_RaftDefaultHeight (0.2) are two separate values.
        val.RB_Height = 0.32f;
        val.RB_CleaningLineLength = 60f;
        val.RB_RaftDefaultHeight = 0.2f;
        val.R2_Feed = 0.07f;
        val.R2_Speed = 4200;
        val.R2_Quantity = 1;
        val.RG_Feed = 0.05f;
        val.RG_Speed = 3600;
        val.RG_Increment = 1f;
        val.RG_InfillRotate = 90f;
        val.RG_Quantity = 2;
        val.RS_Feed = 0.034f;
        val.RS_Speed = 3000;
        val.RS_Increment = 0.39f;
        val.RS_InfillRotate = 10f;
        val.RS_Enlarge = 5f;
        val.RS_Quantity = 3;
        val.BRM_Feed = 0.05f;
        val.BRM_Speed = 2100;
        val.BRM_Increment = 0.45f;
        val.BRM_Offset = 0.0f;
        val.BRM_Quantity = 3;
        val.R_IdleMoveSpeed = 7200;
        val.R_MinLength = 2f;
        val.R_ForceRetractionOnLayerChange = true;
        // R_Forward (1.52) is 0.02 more than R_Back (1.5), and R_ForwardWasteTower repeats 1.52.
        // The support counterparts are all 0, including their speeds.
        val.R_Back = 1.5f;
        val.R_BackSpeed = 2000;
        val.R_Forward = 1.52f;
        val.R_ForwardSpeed = 2000;
        val.R_BackSupport = 0.0f;
        val.R_BackSupportSpeed = 0;
        val.R_ForwardSupport = 0.0f;
        val.R_ForwardSupportSpeed = 0;
        val.R_ForwardWasteTower = 1.52f;
        val.R_ForwardSupportWasteTower = 0.0f;
        val.R_LongJump = 0.0f;
        val.R_LongJumpAdd = 0.0f;
        val.R_ForwardIdle = 0.0f;
        val.R_LiftZEnable = true;
        // The lift threshold of 2 equals R_MinLength, which is also 2.
        val.R_LiftZMinLength = 2f;
        val.R_LiftZHeight = 0.2f;
        val.R_JumpLiftZ = 1f;
        val.SeamZigZag = 0.25f;
        val.ContourEntranceLength = 0.3f;
        // The entrance and exit feeds equal SL_ContourFeed (0.0267), as do both ES_WasteTowerFeed
        // values below.
        val.ContourEntranceFeed = 0.0267f;
        val.ContourExitLength = 0.3f;
        val.ContourExitFeed = 0.0267f;
        val.CutContour = 0.16f;
        // CutContourStart, at 0.24, is the only cut value that differs. The other five cut values
        // are all 0.16.
        val.CutContourStart = 0.24f;
        val.CutContourSecond = 0.16f;
        val.CutContourSecondStart = 0.16f;
        val.CutContourSupport = 0.16f;
        val.CutContourSupportStart = 0.16f;
        val.SeamAvoidOverhangsShift = 0.085f;
        val.CutInfillPushContoursEnabled = false;
        // All five ES_ExtruderNr values are 0. The retraction and purge amounts are 0 while their
        // speeds are 480.
        val.ES_ExtruderNrModel = 0;
        val.ES_ExtruderNrSupport = 0;
        val.ES_ExtruderNrRaftLastGrid = 0;
        val.ES_ExtruderNrRaftSurface = 0;
        val.ES_ExtruderNrRaft = 0;
        val.ES_RetractionBeforeChangeToModel = 0.0f;
        val.ES_RetractionBeforeChangeToModelSpeed = 480;
        val.ES_PurgeAfterChangeToModel = 0.0f;
        val.ES_PurgeAfterChangeToModelSpeed = 480;
        val.ES_RetractionBeforeChangeToSupport = 0.0f;
        val.ES_RetractionBeforeChangeToSupportSpeed = 480;
        val.ES_PurgeAfterChangeToSupport = 0.0f;
        val.ES_PurgeAfterChangeToSupportSpeed = 480;
        val.ES_SleepTimeBeforeBrushing = 0;
        val.ES_BrushingTimes = 0;
        val.ES_CoolingTower = false;
        val.ES_WasteTowerSizeX = 40f;
        val.ES_WasteTowerSizeY = 16f;
        val.ES_WasteTowerCenterX = 120f;
        val.ES_WasteTowerCenterY = 278f;
        val.ES_WasteTowerOffset = 0.48f;
        val.ES_WasteTowerSpeedModel = 2000;
        val.ES_WasteTowerSpeedSupport = 2000;
        val.ES_WasteTowerFeedModel = 0.0267f;
        val.ES_WasteTowerFeedSupport = 0.0267f;
        // 0.0 has no f suffix, so it is a double literal, and this property must accept a double,
        // unlike its float neighbours.
        val.ES_SupportOffsetZ = 0.0;
        // SliceThickness and NozzleDiameter are assigned last. No value above is computed from
        // them, so changing either one leaves every other setting as written.
        val.SliceThickness = 0.15f;
        val.NozzleDiameter = 0.4f;
        return val;
    }

    /// <summary>
    /// Builds the same contents as CreateDefaultProfile28, since each assignment below matches the
    /// one there in value and position. An edit to one method does not reach the other, so shared
    /// changes must be made in both.
    /// </summary>
    public static Melvidor.Configuration.Configuration CreateAlternateProfile23()
    {
        // Each call creates a new instance, which is independent of any profile returned by
        // CreateDefaultProfile28.
        Melvidor.Configuration.Configuration val = new Melvidor.Configuration.Configuration();
        val.InfillMinimalSegmentLength = 0.05f;
        val.InfillMinimalSnakeLength = 0.2f;
        val.SimplifyPolygonModel = 0.0062f;
        val.SimplifyPolygonSupport = 0.0625f;
        val.LayerMinTimeInfillSlow = 0;
        val.PolygonMinTimeContourSlow = 0.0f;
        val.PolygonContourSlowRatio = 1.2f;
        val.MinSpeedLimit = 300;
        val.ShiftToGenerateTop = 0.3f;
        val.ShiftToGenerateBottom = 0.08f;
        val.ShiftToGenerateBottomDef = 0.3f;
        val.AvoidHoles = 0.0f;
        val.AvoidHolesOffset = 0.4f;
        val.LinearAdvanceKFactorModel = 0.0f;
        val.LinearAdvanceKFactorSupport = 0.0f;
        val.MinContoursSegmentLength = 0.2f;
        val.MinContoursSegmentFeedRatio = 1.05f;
        val.ModelAutoScaleFactorX = 100f;
        val.ModelAutoScaleFactorY = 100f;
        val.ModelAutoScaleFactorZ = 100f;
        val.TempExtruder = 207;
        val.SupportTempExtruder = 0;
        val.TempBed = 30;
        val.AutofanMinTime = 10f;
        val.AutofanMinTimeSpeed = new int?(100);
        val.AutofanMaxTime = 20f;
        val.AutofanMaxTimeSpeed = new int?(60);
        val.AutofanFixedEnabled = true;
        val.AutofanFixedSpeed = 100f;
        val.FiltrationFanSpeed = 0.0f;
        // As in the first profile, VDB and Raft fan speeds are 0 while every other region fan
        // speed is 100.
        val.VDB_FanSpeed = new int?(0);
        val.VDT_FanSpeed = new int?(100);
        val.VT_FanSpeed = new int?(100);
        val.VB_FanSpeed = new int?(100);
        val.FL_FanSpeed = new int?(100);
        val.SG_SS_FanSpeed = new int?(100);
        val.BR_FanSpeed = new int?(100);
        val.Raft_FanSpeed = new int?(0);
        // Three SL_ contours are set, and SL_PrintContoursFromOutside is true.
        val.SL_ContourQuantity = 3;
        val.SL_PrintContoursFromOutside = true;
        val.SL_ContourFeed = 0.0267f;
        val.SL_ContourSpeed = 1200;
        val.SL_ContourOffset = 0.22f;
        val.ShrinkageCompensation = 0.22f;
        val.SL_InnerContourFeed = 0.0257f;
        val.SL_InnerContourSpeed = 1200;
        val.SL_InnerContourOffset = 0.44f;
        val.SL_OverhangingContourShift = 0.22f;
        val.SL_OverhangingContoursFeedRatio = 1.2f;
        val.SL_BottomContourShift = 0.88f;
        val.SL_BottomContourFeedRatio = 1.125f;
        val.NozzleOffsetHole = 0.28f;
        val.VDB_InfillFeed = 0.0387f;
        val.VDB_InfillSpeed = 1800;
        // The infill increments differ across the groups: 0.65 for VDB_, 0.6 for VDT_, 0.3678 for
        // VT_ and 0.53 for VB_. VT_ also has the lowest feed of the four, 0.0209.
        val.VDB_InfillIncrement = 0.65f;
        val.VDB_InfillOffset = 0.25f;
        val.VDB_InfillRotate = 45f;
        val.VDB_InfillConnectors = true;
        val.VDB_PrintContour = true;
        val.VDB_ContourFeed = 0.0387f;
        val.VDB_ContourSpeed = 2400;
        val.VDB_ContourOffset = 0.25f;
        val.VDB_Enlarge = 2f;
        val.VDT_InfillFeed = 0.0378f;
        val.VDT_InfillSpeed = 1500;
        val.VDT_InfillIncrement = 0.6f;
        val.VDT_InfillOffset = 0.2f;
        val.VDT_InfillRotate = 45f;
        val.VDT_InfillConnectors = true;
        val.VT_InfillFeed = 0.0209f;
        val.VT_InfillSpeed = 2000;
        val.VT_InfillIncrement = 0.3678f;
        val.VT_InfillOffset = 0.15f;
        val.VT_InfillRotate = 45f;
        val.VT_InfillConnectors = true;
        val.VT_Enlarge = 2f;
        val.VT_Quantity = 7;
        val.VT_SurfaceQuantity = 4;
        val.VT_InfillSmallMinWidth = 0.099f;
        val.VT_InfillSmallMinLength = 1f;
        val.VB_InfillFeed = 0.0304f;
        val.VB_InfillSpeed = 1200;
        val.VB_InfillIncrement = 0.53f;
        val.VB_InfillOffset = 0.0f;
        // VB_InfillRotate is 75, while the VDB_, VDT_, VT_ and IV_ groups all use 45.
        val.VB_InfillRotate = 75f;
        val.VB_InfillConnectors = true;
        val.VB_Enlarge = 2f;
        val.VB_Quantity = 4;
        val.VB_SurfaceQuantity = 1u;
        val.VS_Enable = true;
        val.VS_MinSmallWidth = 0.099f;
        val.VS_MinSmallFeed = 0.01f;
        val.VS_MaxSmallWidth = 0.88f;
        val.VS_MaxSmallFeed = 0.0417f;
        val.VS_MinOneLineWidth = 0.3f;
        val.VS_MinSnakeLength = 0.4f;
        val.VS_Old_Increment = 0.4f;
        val.VS_Old_Offset = 0.18f;
        val.VS_Old_MinSegmentLength = 0.2f;
        val.VS_Old_Feed = 0.0189f;
        val.VBS_MinSmallWidth = 0.099f;
        val.VBS_MinSmallFeed = 0.02f;
        val.VBS_MaxSmallWidth = 0.88f;
        val.VBS_MaxSmallFeed = 0.0579f;
        val.VTS_MinSmallWidth = 0.099f;
        val.VTS_MinSmallFeed = 0.008f;
        val.VTS_MaxSmallWidth = 0.88f;
        val.VTS_MaxSmallFeed = 0.0604f;
        val.IV_InfillFeed = 0.0379f;
        val.IV_InfillSpeed = 4200;
        val.IV_InfillIncrement = 1f;
        val.IV_InfillOffset = 0.22f;
        val.IV_InfillRotate = 45f;
        val.IV_InfillConnectors = true;
        val.IV_InfillStartAdd = 0.2f;
        val.IV_InfillEndAdd = 0.2f;
        val.EnableFirstLayer = true;
        val.FL_ContourFeed = 0.0342f;
        val.FL_ContourSpeed = 1200;
        val.FL_InnerContourOffset = 0.44f;
        val.FL_InfillFeed = 0.0329f;
        val.FL_InfillSpeed = 900;
        val.FL_InfillIncrement = 0.53f;
        val.FL_InfillOffset = 0.0f;
        val.FL_SecondLayerLower = 0.0375f;
        val.FL_SupportFeed = 0.0347f;
        val.FL_InfillIncrementSupportRatio = 1.5f;
        // FL_ModelSpace is 0.17, next to FL_InfillIncrementSupportRatio of 1.5 applied to this
        // group.
        val.FL_ModelSpace = 0.17f;
        val.EnableFirstLayerNoRaft = true;
        val.FLNR_ContourFeed = 0.0273f;
        val.FLNR_ContourSpeed = 1200;
        val.FLNR_InnerContourOffset = 0.44f;
        val.FLNR_InfillFeed = 0.0263f;
        val.FLNR_InfillSpeed = 900;
        val.FLNR_InfillIncrement = 0.53f;
        val.FLNR_InfillOffset = 0.2f;
        val.FLNR_SupportFeed = 0.0208f;
        val.SB_Feed = 0.0222f;
        val.SB_Speed = 4800;
        val.SB_InfillIncrement = 2.75f;
        val.SB_InfillOffset = 0.5f;
        val.SB_InfillRotate = 90f;
        val.SB_PyramidArea = 0.0f;
        val.SB_PyramidAngle = 60f;
        val.SB_HorizontalSpace = 0.6f;
        val.SB_HorizontalSpaceOverhang = 0.4f;
        val.SB_VerticalSpaceTop = 1;
        val.SB_VerticalSpaceBottom = 0;
        val.SB_DefaultAngle = 30f;
        val.SB_MinWidth = 0.44f;
        val.SB_MinArea = 0.44f;
        val.SB_MaxUnsupportedOverhangShift = 0.51f;
        val.SB_DivideSupportEveryXMillimeters = 0.0f;
        val.SB_DivideSupportXYIncrement = 0.0f;
        val.SB_DivideSupportXYWidth = 0.0f;
        val.SB_ModelOffsetDistance = 10f;
        val.SB_ModelOffsetMinWidth = 0.6f;
        val.SG_InfillFeed = 0.0417f;
        val.SG_InfillSpeed = 1500;
        val.SG_InfillIncrement = 0.84f;
        val.SG_InfillOffset = 0.2f;
        val.SG_InfillRotate = 0.0f;
        val.SG_EatSupportBase = 0.2f;
        // As in the first profile, SG_Quantity is 0, and SG_InfillRotate and SS_InfillRotate are
        // also 0.
        val.SG_Quantity = 0;
        val.SS_InfillFeed = 0.0335f;
        val.SS_InfillSpeed = 2100;
        val.SS_InfillIncrement = 0.62f;
        val.SS_InfillOffset = 0.0f;
        val.SS_InfillRotate = 0.0f;
        val.SS_PrintContour = true;
        val.SS_ContourFeed = 0.0335f;
        val.SS_ContourSpeed = 2400;
        val.SS_ContourOffset = 0.2f;
        val.SS_ContourQuantity = 1;
        val.SS_Enlarge = 0.8f;
        val.SS_Flood = 0.0f;
        val.SS_Quantity = 4;
        val.SS_SmallMinFeed = 0.01f;
        val.SS_SmallMaxFeed = 0.0335f;
        val.SS_SmallMinWidth = 0.149f;
        val.SS_SmallMaxWidth = 0.62f;
        val.SS_EatSupportBase = 0.4f;
        val.SS_EatSupportGrid = 0.4f;
        val.SS_AntiWarpingRing_Enable = false;
        val.SBT_Enabled = false;
        val.SBT_InfillRotate = 45f;
        val.SBT_Flood = 1f;
        val.EnableBridge = true;
        val.BR_MaxLength = 30f;
        val.BR_InfillFeed = 0.0429f;
        val.BR_InfillSpeed = 800;
        val.BR_InfillIncrement = 0.38f;
        val.BR_Offset = 0.36f;
        val.BR_Enlarge = 0.576f;
        val.BR_BridgeContourFeedRatio = 1.4f;
        val.BR_BridgeContourSpeed = 1200;
        val.BR_BridgeSmallFeedRatio = 1f;
        val.BR_BridgeSmallSpeed = 1200;
        // Raft printing is enabled with a doubled base contour, and the RB_, R2_, RG_, RS_ and
        // BRM_ groups that follow are all filled in.
        val.EnableRaft = true;
        val.RaftBaseDoubleContour = true;
        val.RB_Feed = 0.3f;
        val.RB_Speed = 600;
        val.RB_Increment = 4f;
        val.RB_Offsets = 1.3f;
        val.RB_InfillRotate = 0.0f;
        val.RB_RG_Enlarge = 9f;
        val.RB_Height = 0.32f;
        val.RB_CleaningLineLength = 60f;
        val.RB_RaftDefaultHeight = 0.2f;
        val.R2_Feed = 0.07f;
        val.R2_Speed = 4200;
        val.R2_Quantity = 1;
        val.RG_Feed = 0.05f;
        val.RG_Speed = 3600;
        val.RG_Increment = 1f;
        val.RG_InfillRotate = 90f;
        val.RG_Quantity = 2;
        val.RS_Feed = 0.034f;
        val.RS_Speed = 3000;
        val.RS_Increment = 0.39f;
        val.RS_InfillRotate = 10f;
        val.RS_Enlarge = 5f;
        val.RS_Quantity = 3;
        val.BRM_Feed = 0.05f;
        val.BRM_Speed = 2100;
        val.BRM_Increment = 0.45f;
        val.BRM_Offset = 0.0f;
        val.BRM_Quantity = 3;
        val.R_IdleMoveSpeed = 7200;
        val.R_MinLength = 2f;
        // Forced retraction on layer change and Z lift are both switched on, with a lift height of
        // 0.2 and a jump lift of 1.
        val.R_ForceRetractionOnLayerChange = true;
        val.R_Back = 1.5f;
        val.R_BackSpeed = 2000;
        val.R_Forward = 1.52f;
        val.R_ForwardSpeed = 2000;
        val.R_BackSupport = 0.0f;
        val.R_BackSupportSpeed = 0;
        val.R_ForwardSupport = 0.0f;
        val.R_ForwardSupportSpeed = 0;
        val.R_ForwardWasteTower = 1.52f;
        val.R_ForwardSupportWasteTower = 0.0f;
        val.R_LongJump = 0.0f;
        val.R_LongJumpAdd = 0.0f;
        val.R_ForwardIdle = 0.0f;
        val.R_LiftZEnable = true;
        val.R_LiftZMinLength = 2f;
        val.R_LiftZHeight = 0.2f;
        val.R_JumpLiftZ = 1f;
        val.SeamZigZag = 0.25f;
        val.ContourEntranceLength = 0.3f;
        val.ContourEntranceFeed = 0.0267f;
        val.ContourExitLength = 0.3f;
        val.ContourExitFeed = 0.0267f;
        val.CutContour = 0.16f;
        val.CutContourStart = 0.24f;
        val.CutContourSecond = 0.16f;
        val.CutContourSecondStart = 0.16f;
        val.CutContourSupport = 0.16f;
        val.CutContourSupportStart = 0.16f;
        val.SeamAvoidOverhangsShift = 0.085f;
        val.CutInfillPushContoursEnabled = false;
        val.ES_ExtruderNrModel = 0;
        val.ES_ExtruderNrSupport = 0;
        val.ES_ExtruderNrRaftLastGrid = 0;
        val.ES_ExtruderNrRaftSurface = 0;
        val.ES_ExtruderNrRaft = 0;
        val.ES_RetractionBeforeChangeToModel = 0.0f;
        val.ES_RetractionBeforeChangeToModelSpeed = 480;
        val.ES_PurgeAfterChangeToModel = 0.0f;
        val.ES_PurgeAfterChangeToModelSpeed = 480;
        val.ES_RetractionBeforeChangeToSupport = 0.0f;
        val.ES_RetractionBeforeChangeToSupportSpeed = 480;
        val.ES_PurgeAfterChangeToSupport = 0.0f;
        val.ES_PurgeAfterChangeToSupportSpeed = 480;
        val.ES_SleepTimeBeforeBrushing = 0;
        val.ES_BrushingTimes = 0;
        // ES_CoolingTower is false, while the waste tower size, center, offset, speeds and feeds
        // are still set to nonzero values.
        val.ES_CoolingTower = false;
        val.ES_WasteTowerSizeX = 40f;
        val.ES_WasteTowerSizeY = 16f;
        val.ES_WasteTowerCenterX = 120f;
        val.ES_WasteTowerCenterY = 278f;
        val.ES_WasteTowerOffset = 0.48f;
        val.ES_WasteTowerSpeedModel = 2000;
        val.ES_WasteTowerSpeedSupport = 2000;
        val.ES_WasteTowerFeedModel = 0.0267f;
        val.ES_WasteTowerFeedSupport = 0.0267f;
        val.ES_SupportOffsetZ = 0.0;
        // The slice thickness of 0.15 and nozzle diameter of 0.4 repeat the first profile's final
        // two assignments.
        val.SliceThickness = 0.15f;
        val.NozzleDiameter = 0.4f;
        return val;
    }
}
