/*
 * Supplies two static factory methods that each build a new Configuration, fill it with one long
 * list of literal settings and return it. The settings cover general limits, temperatures and
 * fans, then per-prefix feed, speed, spacing, rotation and count values, followed by raft,
 * retraction, seam, extruder and waste-tower values. The two lists match entry for entry except
 * IV_InfillIncrement, which is 1f in CreateDefaultProfile34 and 0f in
 * CreateProfileWithZeroIvInfillIncrement. No state is shared and no call order is needed: each
 * call allocates its own object. Properties not assigned here keep whatever the Configuration
 * constructor gives them.
 */
using Melvidor.Configuration;

namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Every call runs all assignments again on a new object, so nothing is cached and two
        /// calls never return the same instance. Many groups below reuse the same numbers as
        /// literals rather than reading each other, and the comments below point these out so that
        /// changing one value can be checked against its siblings.
        /// </summary>
        public static Configuration CreateDefaultProfile34()
        {
            // Every line below assigns a literal and none reads a property back, so no value here
            // depends on an earlier assignment in this method.
            Configuration configuration = new Configuration();
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            // SimplifyPolygonSupport 0.09375 is exactly ten times SimplifyPolygonModel 0.009375;
            // tuning one alone changes that ratio.
            configuration.SimplifyPolygonModel = 0.009375f;
            configuration.SimplifyPolygonSupport = 0.09375f;
            // LayerMinTimeInfillSlow is written as the integer 10, while the contour pair uses
            // floats: PolygonMinTimeContourSlow 3f together with PolygonContourSlowRatio 0.8f.
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3f;
            configuration.PolygonContourSlowRatio = 0.8f;
            configuration.MinSpeedLimit = 1200;
            configuration.ShiftToGenerateTop = 0.3f;
            // ShiftToGenerateBottom 0.08 is smaller than ShiftToGenerateBottomDef, which repeats
            // the 0.3 given to ShiftToGenerateTop.
            configuration.ShiftToGenerateBottom = 0.08f;
            configuration.ShiftToGenerateBottomDef = 0.3f;
            // AvoidHoles is 0 while AvoidHolesOffset still carries 0.4, the same literal as
            // NozzleDiameter at the end of the method.
            configuration.AvoidHoles = 0f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.LinearAdvanceKFactorModel = 0f;
            configuration.LinearAdvanceKFactorSupport = 0f;
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.18f;
            // The three ModelAutoScaleFactor values are equal at 100f, so X, Y and Z get the same
            // factor.
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            configuration.TempExtruder = 275;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;
            // The autofan pairs run in opposite directions: the shorter time, AutofanMinTime 10f,
            // pairs with speed 100, and the longer, AutofanMaxTime 20f, pairs with speed 20.
            // AutofanFixedSpeed 20f is set even though AutofanFixedEnabled is false.
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMinTimeSpeed = 100;
            configuration.AutofanMaxTime = 20f;
            configuration.AutofanMaxTimeSpeed = 20;
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 20f;
            configuration.FiltrationFanSpeed = 0f;
            // Of the eight per-prefix fan speeds, VDB_FanSpeed and Raft_FanSpeed are 0 and the
            // other six are 100.
            configuration.VDB_FanSpeed = 0;
            configuration.VDT_FanSpeed = 100;
            configuration.VT_FanSpeed = 100;
            configuration.VB_FanSpeed = 100;
            configuration.FL_FanSpeed = 100;
            configuration.SG_SS_FanSpeed = 100;
            configuration.BR_FanSpeed = 100;
            configuration.Raft_FanSpeed = 0;
            // SL_ContourOffset, ShrinkageCompensation and SL_OverhangingContourShift all equal
            // 0.22. SL_InnerContourOffset 0.44 is twice that, and SL_BottomContourShift 0.88 is
            // four times it. Changing the 0.22 base therefore calls for checking these multiples
            // too.
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.037f;
            configuration.SL_ContourSpeed = 1500;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            // The inner contour gets a slightly lower feed than the outer one (0.036 against
            // 0.037) and a higher speed (1800 against 1500).
            configuration.SL_InnerContourFeed = 0.036f;
            configuration.SL_InnerContourSpeed = 1800;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.4f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 1.2f;
            configuration.NozzleOffsetHole = 0.25f;
            // VDB infill and VDB contour share the feed 0.0497 but differ in speed, 4800 against
            // 3600. The same 0.0497 feed appears again for VDT, IV and SG infill.
            configuration.VDB_InfillFeed = 0.0497f;
            configuration.VDB_InfillSpeed = 4800;
            configuration.VDB_InfillIncrement = 0.55f;
            configuration.VDB_InfillOffset = 0.01f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0497f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.31f;
            configuration.VDB_Enlarge = 2f;
            // VDT copies VDB's increment 0.55, rotation 45f and connectors. It differs only in
            // speed, 3600, and in offset, 0.2 against VDB's 0.01.
            configuration.VDT_InfillFeed = 0.0497f;
            configuration.VDT_InfillSpeed = 3600;
            configuration.VDT_InfillIncrement = 0.55f;
            configuration.VDT_InfillOffset = 0.2f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            // Among the VDB, VDT, VT, VB and IV groups, VT has the lowest feed (0.0297) and the
            // smallest increment (0.3571). VT_Quantity 4 and VT_SurfaceQuantity 2 are plain
            // integer literals.
            configuration.VT_InfillFeed = 0.0297f;
            configuration.VT_InfillSpeed = 3300;
            configuration.VT_InfillIncrement = 0.3571f;
            configuration.VT_InfillOffset = 0.08f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 4;
            configuration.VT_SurfaceQuantity = 2;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.0447f;
            configuration.VB_InfillSpeed = 2400;
            configuration.VB_InfillIncrement = 0.52f;
            configuration.VB_InfillOffset = 0f;
            // VB_InfillRotate 75f departs from the 45f used by VDB, VDT, VT and IV;
            // SG_InfillRotate below uses 75f as well.
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 3;
            // 1u is an unsigned literal, so the property's type must accept an implicit conversion
            // from uint, and a negative count could not be written this way.
            configuration.VB_SurfaceQuantity = 1u;
            // VS, VBS and VTS share the min width 0.099 and max width 0.88, and
            // VT_InfillSmallMinWidth repeats 0.099. They differ only in feeds: min feeds 0.01,
            // 0.04 and 0.01, and max feeds 0.0862, 0.0736 and 0.0962.
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.01f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0862f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0392f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.04f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0736f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.01f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0962f;
            configuration.IV_InfillFeed = 0.0497f;
            configuration.IV_InfillSpeed = 5400;
            // The default holds 1f here, while the other method in this file writes 0f at the same
            // place. Every other IV field carries the same value in both.
            configuration.IV_InfillIncrement = 1f;
            configuration.IV_InfillOffset = 0.24f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0f;
            // FL_InnerContourOffset 0.44 repeats SL_InnerContourOffset.
            // FL_InfillIncrementSupportRatio 1.5 is a ratio, unlike the length-like values around
            // it.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.043f;
            configuration.FL_ContourSpeed = 2400;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.041f;
            configuration.FL_InfillSpeed = 2700;
            configuration.FL_InfillIncrement = 0.49f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.05f;
            configuration.FL_SupportFeed = 0.0563f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.16f;
            // FLNR keeps FL's speeds 2400 and 2700, increment 0.49 and inner offset 0.44 but
            // lowers every feed. Contour goes from 0.043 to 0.0344, infill from 0.041 to 0.0328
            // and support from 0.0563 to 0.0338. FLNR also uses infill offset 0.2 where FL uses 0.
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0344f;
            configuration.FLNR_ContourSpeed = 2400;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0328f;
            configuration.FLNR_InfillSpeed = 2700;
            configuration.FLNR_InfillIncrement = 0.49f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0338f;
            // SB_InfillIncrement 3.5 exceeds every other InfillIncrement in the profile, and only
            // RB_Increment 4 is larger. SB_InfillRotate 165f is the largest rotation set. SB_Feed
            // 0.0297 matches VT_InfillFeed.
            configuration.SB_Feed = 0.0297f;
            configuration.SB_Speed = 6000;
            configuration.SB_InfillIncrement = 3.5f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165f;
            configuration.SB_PyramidArea = 20f;
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.6f;
            configuration.SB_HorizontalSpaceOverhang = 0.35f;
            // The two vertical spaces are integer literals, 1 and 0, unlike the float horizontal
            // spaces above.
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30f;
            configuration.SB_MinWidth = 0.8f;
            configuration.SB_MinArea = 1f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
            // SG uses the 6000 speed also given to SB, R2 and RS, the common 0.0497 feed and the
            // 75f rotation. SG_EatSupportBase 0.2 equals both SS eat values below.
            configuration.SG_InfillFeed = 0.0497f;
            configuration.SG_InfillSpeed = 6000;
            configuration.SG_InfillIncrement = 0.768f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            // SS uses one number, 0.0403, for infill feed, contour feed and SS_SmallMaxFeed, and
            // one speed, 3300, for infill and contour. SS_SmallMaxWidth 0.52 equals
            // SS_InfillIncrement, which is also VB_InfillIncrement.
            configuration.SS_InfillFeed = 0.0403f;
            configuration.SS_InfillSpeed = 3300;
            configuration.SS_InfillIncrement = 0.52f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0403f;
            configuration.SS_ContourSpeed = 3300;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 2;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.0403f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.52f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            // BR_InfillSpeed 600 is the lowest speed in the profile. BR_Enlarge 0.3904 is exactly
            // 1.6 times BR_Offset 0.244. Both bridge ratios are 1f.
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.037f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 0.34f;
            configuration.BR_Offset = 0.244f;
            configuration.BR_Enlarge = 0.3904f;
            configuration.BR_BridgeContourFeedRatio = 1f;
            configuration.BR_BridgeContourSpeed = 1500;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 3600;
            // RB_Feed 0.32 is several times larger than any other feed here; the next largest is
            // R2_Feed 0.07. RB_Height 0.33 differs from RB_RaftDefaultHeight 0.2, which equals
            // SliceThickness.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.32f;
            configuration.RB_Speed = 1200;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            // RB_RG_Enlarge and RS_Enlarge are both 5f.
            configuration.RB_RG_Enlarge = 5f;
            configuration.RB_Height = 0.33f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            // The raft layers rotate differently: RB 0f, RG 90f and RS 10f. R2 and RG each have
            // quantity 1, and RS has 2.
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 6000;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 5400;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 1;
            configuration.RS_Feed = 0.034f;
            configuration.RS_Speed = 6000;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 2;
            // BRM_Increment 0.4 matches RS_Increment, and BRM_Quantity is 2 like RS_Quantity.
            configuration.BRM_Feed = 0.05f;
            configuration.BRM_Speed = 4800;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0.25f;
            configuration.BRM_Quantity = 2;
            // R_Back and R_Forward are equal, 0.8 each, at the same speed 4800, and
            // R_ForwardWasteTower repeats 0.8. R_MinLength 2 is smaller than R_LiftZMinLength 5
            // below.
            configuration.R_IdleMoveSpeed = 12000;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            configuration.R_Back = 0.8f;
            configuration.R_BackSpeed = 4800;
            configuration.R_Forward = 0.8f;
            configuration.R_ForwardSpeed = 4800;
            // Every support retraction value is 0, including both speeds, and so is
            // R_ForwardSupportWasteTower.
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 0.8f;
            configuration.R_ForwardSupportWasteTower = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            // R_LiftZHeight 0.2 repeats the SliceThickness literal but is not derived from it.
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 5f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0f;
            // Entrance and exit are symmetric: both lengths are 0.4 with feed 0.
            configuration.SeamZigZag = 0.25f;
            configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0f;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0f;
            // The cut values come in three pairs, each with equal main and Start values. The pair
            // is 0.16 for CutContour and for CutContourSupport, and half that, 0.08, for
            // CutContourSecond.
            configuration.CutContour = 0.16f;
            configuration.CutContourStart = 0.16f;
            configuration.CutContourSecond = 0.08f;
            configuration.CutContourSecondStart = 0.08f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            configuration.SeamAvoidOverhangsShift = 0.085f;
            configuration.CutInfillPushContoursEnabled = false;
            // All five ES_ExtruderNr values are 0, so model, support and every raft part get the
            // same extruder number, and ES_CoolingTower is off.
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftLastGrid = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_CoolingTower = false;
            // Model and support waste-tower settings are equal: speed 2000 and feed 0.037 each,
            // where 0.037 is also SL_ContourFeed. ES_WasteTowerOffset 0.44 repeats
            // SL_InnerContourOffset.
            configuration.ES_WasteTowerSizeX = 40f;
            configuration.ES_WasteTowerSizeY = 16f;
            configuration.ES_WasteTowerCenterX = 175f;
            configuration.ES_WasteTowerCenterY = 187f;
            configuration.ES_WasteTowerOffset = 0.44f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            configuration.ES_WasteTowerFeedModel = 0.037f;
            configuration.ES_WasteTowerFeedSupport = 0.037f;
            // SliceThickness 0.2 is half of NozzleDiameter 0.4. The 0.2 and 0.4 literals repeated
            // above are written out rather than read from these two, so editing either here moves
            // nothing else.
            configuration.SliceThickness = 0.2f;
            configuration.NozzleDiameter = 0.4f;
            // Nothing in this class keeps a reference to the returned object, so the caller owns
            // it and changes to it do not reach later calls.
            return configuration;
        }

        /// <summary>
        /// The whole list is a written-out copy of CreateDefaultProfile34, not a call to it
        /// followed by one override. Any edit to the default values has to be repeated here for the
        /// two profiles to stay otherwise equal, and comparing output from the two isolates the one
        /// setting they differ in.
        /// </summary>
        public static Configuration CreateProfileWithZeroIvInfillIncrement()
        {
            // This is a separate new instance, sharing nothing with any object returned by
            // CreateDefaultProfile34.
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
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.18f;
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            configuration.TempExtruder = 275;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMinTimeSpeed = 100;
            configuration.AutofanMaxTime = 20f;
            configuration.AutofanMaxTimeSpeed = 20;
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 20f;
            configuration.FiltrationFanSpeed = 0f;
            configuration.VDB_FanSpeed = 0;
            configuration.VDT_FanSpeed = 100;
            configuration.VT_FanSpeed = 100;
            configuration.VB_FanSpeed = 100;
            configuration.FL_FanSpeed = 100;
            configuration.SG_SS_FanSpeed = 100;
            configuration.BR_FanSpeed = 100;
            configuration.Raft_FanSpeed = 0;
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            configuration.SL_ContourFeed = 0.037f;
            configuration.SL_ContourSpeed = 1500;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.036f;
            configuration.SL_InnerContourSpeed = 1800;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.4f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 1.2f;
            configuration.NozzleOffsetHole = 0.25f;
            configuration.VDB_InfillFeed = 0.0497f;
            configuration.VDB_InfillSpeed = 4800;
            configuration.VDB_InfillIncrement = 0.55f;
            configuration.VDB_InfillOffset = 0.01f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0497f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.31f;
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.0497f;
            configuration.VDT_InfillSpeed = 3600;
            configuration.VDT_InfillIncrement = 0.55f;
            configuration.VDT_InfillOffset = 0.2f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0297f;
            configuration.VT_InfillSpeed = 3300;
            configuration.VT_InfillIncrement = 0.3571f;
            configuration.VT_InfillOffset = 0.08f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 4;
            configuration.VT_SurfaceQuantity = 2;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.0447f;
            configuration.VB_InfillSpeed = 2400;
            configuration.VB_InfillIncrement = 0.52f;
            configuration.VB_InfillOffset = 0f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 3;
            configuration.VB_SurfaceQuantity = 1u;
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.01f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0862f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0392f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.04f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0736f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.01f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0962f;
            // The other IV values (feed 0.0497, speed 5400, offset 0.24, rotation 45f, connectors
            // and both adds at 0) stay as in the default profile, so only the increment varies.
            configuration.IV_InfillFeed = 0.0497f;
            configuration.IV_InfillSpeed = 5400;
            // The zero is stored as is with no check in this method, so how a zero increment is
            // handled depends entirely on whatever reads this Configuration.
            configuration.IV_InfillIncrement = 0f;
            configuration.IV_InfillOffset = 0.24f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0f;
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.043f;
            configuration.FL_ContourSpeed = 2400;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.041f;
            configuration.FL_InfillSpeed = 2700;
            configuration.FL_InfillIncrement = 0.49f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.05f;
            configuration.FL_SupportFeed = 0.0563f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.16f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0344f;
            configuration.FLNR_ContourSpeed = 2400;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0328f;
            configuration.FLNR_InfillSpeed = 2700;
            configuration.FLNR_InfillIncrement = 0.49f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0338f;
            configuration.SB_Feed = 0.0297f;
            configuration.SB_Speed = 6000;
            configuration.SB_InfillIncrement = 3.5f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165f;
            configuration.SB_PyramidArea = 20f;
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.6f;
            configuration.SB_HorizontalSpaceOverhang = 0.35f;
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30f;
            configuration.SB_MinWidth = 0.8f;
            configuration.SB_MinArea = 1f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.69f;
            configuration.SG_InfillFeed = 0.0497f;
            configuration.SG_InfillSpeed = 6000;
            configuration.SG_InfillIncrement = 0.768f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            configuration.SS_InfillFeed = 0.0403f;
            configuration.SS_InfillSpeed = 3300;
            configuration.SS_InfillIncrement = 0.52f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0403f;
            configuration.SS_ContourSpeed = 3300;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 2;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.0403f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.52f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.037f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 0.34f;
            configuration.BR_Offset = 0.244f;
            configuration.BR_Enlarge = 0.3904f;
            configuration.BR_BridgeContourFeedRatio = 1f;
            configuration.BR_BridgeContourSpeed = 1500;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 3600;
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.32f;
            configuration.RB_Speed = 1200;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_RG_Enlarge = 5f;
            configuration.RB_Height = 0.33f;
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
            configuration.RS_Feed = 0.034f;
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
            configuration.R_Back = 0.8f;
            configuration.R_BackSpeed = 4800;
            configuration.R_Forward = 0.8f;
            configuration.R_ForwardSpeed = 4800;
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
            configuration.ES_WasteTowerFeedModel = 0.037f;
            configuration.ES_WasteTowerFeedSupport = 0.037f;
            // These two match the default profile, so the 0.2 and 0.4 literals repeated through
            // both lists agree with them in each profile.
            configuration.SliceThickness = 0.2f;
            configuration.NozzleDiameter = 0.4f;
            // Each call returns a fresh object, so a caller that modifies it does not affect later
            // calls to either method.
            return configuration;
        }
    }
}
