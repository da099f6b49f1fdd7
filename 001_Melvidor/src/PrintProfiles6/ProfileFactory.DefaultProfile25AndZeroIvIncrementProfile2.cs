/*
 * Builds two complete print profiles as Configuration objects by assigning literal values to one
 * property after another and returning the result. Neither method takes input or touches shared
 * state. Each call constructs a new instance, so a caller may change the object it gets back
 * without affecting later calls or the other method. The two methods assign the same properties
 * with the same values except IV_InfillIncrement, which is 1 in CreateDefaultProfile25 and 0 in
 * CreateZeroIvIncrementProfile2. Any value changed in one method must be changed in the other as
 * well, or the profiles will differ in more than that one setting.
 */
using Melvidor.Configuration;

namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Takes no arguments, so every call produces an equal set of settings in a distinct
        /// object. Nothing here keeps a reference to the object after returning it.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateDefaultProfile25()
        {
            // Any Configuration property that is not assigned below keeps whatever value the
            // Configuration constructor gives it. Deleting an assignment therefore falls back to
            // the constructor's value, not to the literal shown here.
            Configuration configuration = new Configuration();
            configuration.InfillMinimalSegmentLength = 0.05f;
            // The minimal snake length of 0.2 is four times the minimal segment length of 0.05 set
            // just above.
            configuration.InfillMinimalSnakeLength = 0.2f;
            configuration.SimplifyPolygonModel = 0.00937500f; // modification parameter to make point count times smaller to speed up but slightly modify model
            // At 0.09375 this is exactly ten times SimplifyPolygonModel (0.009375 × 10), so
            // support polygons get the larger of the two simplification parameters.
            configuration.SimplifyPolygonSupport = 0.09375f;  // modification parameter to make point count times smaller to speed up but slightly modify model
            configuration.LayerMinTimeInfillSlow = 10; // layer min time in seconds below which slicing is considered slow and will be accelerated to some extent
            configuration.PolygonMinTimeContourSlow = 3f; // polygon min time in seconds below which contour speed will be decreased a bit, so the layers are not printed too fast
            // Paired with PolygonMinTimeContourSlow above; 0.8 is below 1, in line with that
            // comment's statement that contour speed is decreased.
            configuration.PolygonContourSlowRatio = 0.8f;
            configuration.MinSpeedLimit = 1200; // general min speed limit when speed change from to high to low is found. It will be decreased when for current settings it will cause extrusion failure
            configuration.ShiftToGenerateTop = 0.3f; // shift after which infill part will be considered as body and not top, top bridge or bottom layers
            configuration.ShiftToGenerateBottom = 0.08f; // shift after which base layer of filament will be found and distance from layer above will be checked
            // ShiftToGenerateTop and ShiftToGenerateBottomDef are both 0.3, while
            // ShiftToGenerateBottom is the smaller 0.08.
            configuration.ShiftToGenerateBottomDef = 0.3f; // shift after which infill part will be considered as body and not base layer
            configuration.AvoidHoles = 0f;
            configuration.AvoidHolesOffset = 0.4f;
            // Both K factors, for model and support, are set to 0 in this profile.
            configuration.LinearAdvanceKFactorModel = 0f;
            configuration.LinearAdvanceKFactorSupport = 0f;
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.2f;
            // All three axes get the same factor of 100, so whatever these factors scale is
            // treated alike on X, Y and Z.
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            configuration.TempExtruder = 250;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;
            // The autofan pair uses a lower time threshold (15) with the higher speed (50) and a
            // higher threshold (20) with the lower speed (20).
            configuration.AutofanMinTime = 15f;
            configuration.AutofanMinTimeSpeed = 50;
            configuration.AutofanMaxTime = 20f;
            configuration.AutofanMaxTimeSpeed = 20;
            // The fixed fan mode is off, but its speed of 100 is still assigned so that the value
            // is defined if the flag is switched on.
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 100f;
            // Filtration, VDB and raft fan speeds are 0; the six region speeds from VDT_FanSpeed
            // through BR_FanSpeed are all 100.
            configuration.FiltrationFanSpeed = 0f;
            configuration.VDB_FanSpeed = 0;
            configuration.VDT_FanSpeed = 100;
            configuration.VT_FanSpeed = 100;
            configuration.VB_FanSpeed = 100;
            configuration.FL_FanSpeed = 100;
            configuration.SG_SS_FanSpeed = 100;
            configuration.BR_FanSpeed = 100;
            configuration.Raft_FanSpeed = 0;
            // Three outer-wall contours, printed from the outside inward according to the flag
            // below.
            configuration.SL_ContourQuantity = 3;
            configuration.SL_PrintContoursFromOutside = true;
            // Outer and inner contours share the feed 0.0284, but the inner contours run faster,
            // at 1800 against 1500.
            configuration.SL_ContourFeed = 0.0284f;
            configuration.SL_ContourSpeed = 1500;
            // 0.22 recurs throughout the contour group: ShrinkageCompensation and
            // SL_OverhangingContourShift equal it, SL_InnerContourOffset is twice it (0.44) and
            // SL_BottomContourShift is four times it (0.88).
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.0284f;
            configuration.SL_InnerContourSpeed = 1800;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            // Both contour feed ratios are above 1: 1.4 for overhanging contours and 1.1 for
            // bottom contours.
            configuration.SL_OverhangingContoursFeedRatio = 1.4f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 1.1f;
            configuration.NozzleOffsetHole = 0.25f;
            // The VDB infill and VDB contour use the same feed, 0.0349, while the contour speed of
            // 3600 is lower than the infill speed of 4800.
            configuration.VDB_InfillFeed = 0.0349f;
            configuration.VDB_InfillSpeed = 4800;
            configuration.VDB_InfillIncrement = 0.4736f;
            configuration.VDB_InfillOffset = 0.3f;
            // VDB, VDT, VT and IV infill are all rotated 45 degrees; VB and SG use 75 and SS uses
            // 30.
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0349f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.2f;
            configuration.VDB_Enlarge = 2f;
            // VDT infill has the widest increment of the V-groups (0.8), compared with 0.4736 for
            // VDB, 0.3678 for VT and 0.52 for VB.
            configuration.VDT_InfillFeed = 0.0354f;
            configuration.VDT_InfillSpeed = 3600;
            configuration.VDT_InfillIncrement = 0.8f;
            configuration.VDT_InfillOffset = 0.15f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0222f;
            configuration.VT_InfillSpeed = 3300;
            configuration.VT_InfillIncrement = 0.3678f;
            configuration.VT_InfillOffset = 0.0776f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            // VT_SurfaceQuantity 2 is half of VT_Quantity 4; the VB pair below uses 1 out of 3.
            configuration.VT_Quantity = 4;
            configuration.VT_SurfaceQuantity = 2;
            // The small-infill minimum width of 0.099 is the same value used as the minimum width
            // for VS, VBS and VTS below.
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.0304f;
            configuration.VB_InfillSpeed = 2400;
            configuration.VB_InfillIncrement = 0.52f;
            configuration.VB_InfillOffset = 0f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_InfillConnectors = true;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 3;
            configuration.VB_SurfaceQuantity = 1;
            // Each small-region group keeps its minimum below its maximum. Widths run 0.099 to
            // 0.88 in all three groups. Feeds run 0.008 to 0.0504 for VS, 0.04 to 0.0504 for VBS
            // and 0.008 to 0.0678 for VTS.
            configuration.VS_Enable = true;
            configuration.VS_MinSmallWidth = 0.099f;
            configuration.VS_MinSmallFeed = 0.008f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0504f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            // The four VS_Old_ values are set even though VS_Enable is true above. Any setting
            // they control is therefore fully defined in both states of that flag.
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0229f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.04f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0504f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.008f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0678f;
            // IV infill runs at 5400 with the feed 0.0329, and both IV start and end additions are
            // 0.
            configuration.IV_InfillFeed = 0.0329f;
            configuration.IV_InfillSpeed = 5400;
            // This is the one property whose value differs between the two methods: 1 here and 0
            // in CreateZeroIvIncrementProfile2.
            configuration.IV_InfillIncrement = 1f;
            configuration.IV_InfillOffset = 0.22f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0f;
            // The FL and FLNR groups share speeds (2400 contour, 2700 infill), an inner offset of
            // 0.44 and an infill increment of 0.48. They differ in every feed (contour 0.0379
            // against 0.0303, infill 0.0314 against 0.0251, support 0.0429 against 0.0257) and in
            // infill offset (0 against 0.2).
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0379f;
            configuration.FL_ContourSpeed = 2400;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.0314f;
            configuration.FL_InfillSpeed = 2700;
            configuration.FL_InfillIncrement = 0.48f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.0375f;
            configuration.FL_SupportFeed = 0.0429f;
            // The support increment ratio 1.5 is relative to FL_InfillIncrement two lines above,
            // giving 0.72 if that ratio is applied to 0.48.
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.15f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0303f;
            configuration.FLNR_ContourSpeed = 2400;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0251f;
            configuration.FLNR_InfillSpeed = 2700;
            configuration.FLNR_InfillIncrement = 0.48f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0257f;
            // SB uses by far the coarsest infill increment in the profile, 3.5, at the top speed
            // of 6000 with a rotation of 165 degrees.
            configuration.SB_Feed = 0.0229f;
            configuration.SB_Speed = 6000;
            configuration.SB_InfillIncrement = 3.5f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165f;
            configuration.SB_PyramidArea = 20f;
            configuration.SB_PyramidAngle = 60f;
            // The horizontal space under overhangs, 0.35, is smaller than the general SB
            // horizontal space of 0.6.
            configuration.SB_HorizontalSpace = 0.6f;
            configuration.SB_HorizontalSpaceOverhang = 0.35f;
            // The vertical spaces are whole numbers: 1 at the top and 0 at the bottom.
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30f;
            configuration.SB_MinWidth = 0.8f;
            configuration.SB_MinArea = 1f;
            configuration.SB_MaxUnsupportedOverhangShift = 0.51f;
            // SG_EatSupportBase, SS_EatSupportBase and SS_EatSupportGrid are all 0.2.
            configuration.SG_InfillFeed = 0.0379f;
            configuration.SG_InfillSpeed = 6000;
            configuration.SG_InfillIncrement = 0.768f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            // SS infill and SS contour share both feed (0.0292) and speed (3300), and
            // SS_SmallMaxFeed below repeats that same 0.0292 as the top of the small-feed range.
            configuration.SS_InfillFeed = 0.0292f;
            configuration.SS_InfillSpeed = 3300;
            configuration.SS_InfillIncrement = 0.5f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0292f;
            configuration.SS_ContourSpeed = 3300;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 2;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.0292f;
            // The SS small-width range of 0.149 to 0.5 is narrower than the 0.099 to 0.88 range of
            // the V-groups.
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.5f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            // The anti-warping ring and the SBT feature are both left disabled.
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            // Bridging is enabled up to a BR_MaxLength of 31. The bridge infill speed of 600 is
            // half the MinSpeedLimit value of 1200.
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.0367f;
            configuration.BR_InfillSpeed = 600;
            configuration.BR_InfillIncrement = 0.34f;
            configuration.BR_Offset = 0.31f;
            configuration.BR_Enlarge = 0.496f;
            // Both bridge feed ratios are exactly 1. The bridge contour speed of 1500 matches
            // SL_ContourSpeed, and the small-region speed of 3600 matches VDB_ContourSpeed.
            configuration.BR_BridgeContourFeedRatio = 1f;
            configuration.BR_BridgeContourSpeed = 1500;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 3600;
            // The raft is enabled with a doubled base contour. RB_Feed 0.3 is the largest feed in
            // the profile, roughly ten times the model contour feed of 0.0284.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 1200; 
            configuration.RB_Increment = 4f; 
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_RG_Enlarge = 5f; 
            // RB_Height 0.25 is set separately from RB_RaftDefaultHeight 0.2 two lines below.
            configuration.RB_Height = 0.25f;
            configuration.RB_CleaningLineLength = 60f; 
            configuration.RB_RaftDefaultHeight = 0.2f;
            // R2, RG and RS each take their own feed, speed and quantity. RS and RB_RG_Enlarge
            // both use an enlargement of 5.
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 6000;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 5400;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 1;
            configuration.RS_Feed = 0.033f;
            configuration.RS_Speed = 6000;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 2;
            // BRM uses two passes at 4800 with increment 0.4 and offset 0.25.
            configuration.BRM_Feed = 0.05f;
            configuration.BRM_Speed = 4800;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0.25f;
            configuration.BRM_Quantity = 2;
            // Idle moves run at 12000, the highest speed in the profile.
            configuration.R_IdleMoveSpeed = 12000;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            // Forward travel of 0.81 exceeds back travel of 0.8 by 0.01, at an equal speed of
            // 4800. R_ForwardWasteTower repeats the 0.81.
            configuration.R_Back = 0.8f;
            configuration.R_BackSpeed = 4800;
            configuration.R_Forward = 0.81f;
            configuration.R_ForwardSpeed = 4800;
            // All four support retraction values and both of their speeds are 0, as are the
            // long-jump and idle-forward values below.
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 0.81f;
            configuration.R_ForwardSupportWasteTower = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            // Z lift is enabled with a minimum length of 5, which is larger than R_MinLength of 2,
            // and a lift height of 0.2.
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 5f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0f;
            configuration.SeamZigZag = 0.25f;
            // Entrance and exit lengths are both 0.4, with both of their feeds set to 0.
            configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0f;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0f;
            // The first-contour and support cut values are 0.16, and the second-contour values are
            // half of that, 0.08. Each Start value equals its partner.
            configuration.CutContour = 0.16f;
            configuration.CutContourStart = 0.16f;
            configuration.CutContourSecond = 0.08f;
            configuration.CutContourSecondStart = 0.08f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            configuration.SeamAvoidOverhangsShift = 0.085f;
            configuration.CutInfillPushContoursEnabled = false;
            // All five extruder numbers are 0, so model, support and every raft layer name the
            // same extruder index.
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftLastGrid = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_CoolingTower = false;
            // The waste-tower geometry is set even though ES_CoolingTower is false above.
            configuration.ES_WasteTowerSizeX = 40f;
            configuration.ES_WasteTowerSizeY = 16f;
            configuration.ES_WasteTowerCenterX = 175f;
            configuration.ES_WasteTowerCenterY = 187f;
            configuration.ES_WasteTowerOffset = 0.44f;
            // Model and support share the waste-tower speed of 2000 and feed of 0.0284, the same
            // feed as SL_ContourFeed.
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            configuration.ES_WasteTowerFeedModel = 0.0284f;
            configuration.ES_WasteTowerFeedSupport = 0.0284f;
            // Slice thickness 0.15 and nozzle diameter 0.4 close the profile.
            configuration.SliceThickness = 0.15f;
            configuration.NozzleDiameter = 0.4f;

            // Hands back the one instance built above; nothing else refers to it.
            return configuration;
        }

        /// <summary>
        /// Assigns the same properties as CreateDefaultProfile25 with equal values except
        /// IV_InfillIncrement, which is 0 here. Like that method, it builds a new object on every
        /// call.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateZeroIvIncrementProfile2()
        {
            // Properties left unassigned keep the constructor's values, exactly as in
            // CreateDefaultProfile25.
            Configuration configuration = new Configuration();
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            // Both simplification values match CreateDefaultProfile25, including the factor of ten
            // between model and support.
            configuration.SimplifyPolygonModel = 0.00937500f; // modification parameter to make point count times smaller to speed up but slightly modify model
            configuration.SimplifyPolygonSupport = 0.09375f;  // modification parameter to make point count times smaller to speed up but slightly modify model
            configuration.LayerMinTimeInfillSlow = 10; // layer min time in seconds below which slicing is considered slow and will be accelerated to some extent
            configuration.PolygonMinTimeContourSlow = 3f; // polygon min time in seconds below which contour speed will be decreased a bit, so the layers are not printed too fast
            configuration.PolygonContourSlowRatio = 0.8f;
            configuration.MinSpeedLimit = 1200; // general min speed limit when speed change from to high to low is found. It will be decreased when for current settings it will cause extrusion failure
            configuration.ShiftToGenerateTop = 0.3f; // shift after which infill part will be considered as body and not top, top bridge or bottom layers
            configuration.ShiftToGenerateBottom = 0.08f; // shift after which base layer of filament will be found and distance from layer above will be checked
            configuration.ShiftToGenerateBottomDef = 0.3f; // shift after which infill part will be considered as body and not base layer
            configuration.AvoidHoles = 0f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.LinearAdvanceKFactorModel = 0f;
            configuration.LinearAdvanceKFactorSupport = 0f;
            configuration.MinContoursSegmentLength = 0.3f;
            configuration.MinContoursSegmentFeedRatio = 1.2f;
            configuration.ModelAutoScaleFactorX = 100f;
            configuration.ModelAutoScaleFactorY = 100f;
            configuration.ModelAutoScaleFactorZ = 100f;
            // Temperatures and fan settings are identical to CreateDefaultProfile25.
            configuration.TempExtruder = 250;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;
            configuration.AutofanMinTime = 15f;
            configuration.AutofanMinTimeSpeed = 50;
            configuration.AutofanMaxTime = 20f;
            configuration.AutofanMaxTimeSpeed = 20;
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 100f;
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
            configuration.SL_ContourFeed = 0.0284f;
            configuration.SL_ContourSpeed = 1500;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.SL_InnerContourFeed = 0.0284f;
            configuration.SL_InnerContourSpeed = 1800;
            configuration.SL_InnerContourOffset = 0.44f;
            configuration.SL_OverhangingContourShift = 0.22f;
            configuration.SL_OverhangingContoursFeedRatio = 1.4f;
            configuration.SL_BottomContourShift = 0.88f;
            configuration.SL_BottomContourFeedRatio = 1.1f;
            configuration.NozzleOffsetHole = 0.25f;
            // The VDB, VDT, VT and VB groups that follow repeat the values used in
            // CreateDefaultProfile25.
            configuration.VDB_InfillFeed = 0.0349f;
            configuration.VDB_InfillSpeed = 4800;
            configuration.VDB_InfillIncrement = 0.4736f;
            configuration.VDB_InfillOffset = 0.3f;
            configuration.VDB_InfillRotate = 45f;
            configuration.VDB_InfillConnectors = true;
            configuration.VDB_PrintContour = true;
            configuration.VDB_ContourFeed = 0.0349f;
            configuration.VDB_ContourSpeed = 3600;
            configuration.VDB_ContourOffset = 0.2f;
            configuration.VDB_Enlarge = 2f;
            configuration.VDT_InfillFeed = 0.0354f;
            configuration.VDT_InfillSpeed = 3600;
            configuration.VDT_InfillIncrement = 0.8f;
            configuration.VDT_InfillOffset = 0.15f;
            configuration.VDT_InfillRotate = 45f;
            configuration.VDT_InfillConnectors = true;
            configuration.VT_InfillFeed = 0.0222f;
            configuration.VT_InfillSpeed = 3300;
            configuration.VT_InfillIncrement = 0.3678f;
            configuration.VT_InfillOffset = 0.0776f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_InfillConnectors = true;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 4;
            configuration.VT_SurfaceQuantity = 2;
            configuration.VT_InfillSmallMinWidth = 0.099f;
            configuration.VT_InfillSmallMinLength = 1f;
            configuration.VB_InfillFeed = 0.0304f;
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
            configuration.VS_MinSmallFeed = 0.008f;
            configuration.VS_MaxSmallWidth = 0.88f;
            configuration.VS_MaxSmallFeed = 0.0504f;
            configuration.VS_MinOneLineWidth = 0.3f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_Old_Increment = 0.4f;
            configuration.VS_Old_Offset = 0.18f;
            configuration.VS_Old_MinSegmentLength = 0.2f;
            configuration.VS_Old_Feed = 0.0229f;
            configuration.VBS_MinSmallWidth = 0.099f;
            configuration.VBS_MinSmallFeed = 0.04f;
            configuration.VBS_MaxSmallWidth = 0.88f;
            configuration.VBS_MaxSmallFeed = 0.0504f;
            configuration.VTS_MinSmallWidth = 0.099f;
            configuration.VTS_MinSmallFeed = 0.008f;
            configuration.VTS_MaxSmallWidth = 0.88f;
            configuration.VTS_MaxSmallFeed = 0.0678f;
            // Apart from the increment, the IV group keeps the same feed, speed, offset, rotation,
            // connectors and start and end additions as CreateDefaultProfile25.
            configuration.IV_InfillFeed = 0.0329f;
            configuration.IV_InfillSpeed = 5400;
            // Set to 0 where CreateDefaultProfile25 uses 1; this single assignment is what
            // separates the two profiles.
            configuration.IV_InfillIncrement = 0f;
            configuration.IV_InfillOffset = 0.22f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_InfillConnectors = true;
            configuration.IV_InfillStartAdd = 0f;
            configuration.IV_InfillEndAdd = 0f;
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0379f;
            configuration.FL_ContourSpeed = 2400;
            configuration.FL_InnerContourOffset = 0.44f;
            configuration.FL_InfillFeed = 0.0314f;
            configuration.FL_InfillSpeed = 2700;
            configuration.FL_InfillIncrement = 0.48f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.0375f;
            configuration.FL_SupportFeed = 0.0429f;
            configuration.FL_InfillIncrementSupportRatio = 1.5f;
            configuration.FL_ModelSpace = 0.15f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0303f;
            configuration.FLNR_ContourSpeed = 2400;
            configuration.FLNR_InnerContourOffset = 0.44f;
            configuration.FLNR_InfillFeed = 0.0251f;
            configuration.FLNR_InfillSpeed = 2700;
            configuration.FLNR_InfillIncrement = 0.48f;
            configuration.FLNR_InfillOffset = 0.2f;
            configuration.FLNR_SupportFeed = 0.0257f;
            configuration.SB_Feed = 0.0229f;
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
            configuration.SB_MaxUnsupportedOverhangShift = 0.51f;
            configuration.SG_InfillFeed = 0.0379f;
            configuration.SG_InfillSpeed = 6000;
            configuration.SG_InfillIncrement = 0.768f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            configuration.SS_InfillFeed = 0.0292f;
            configuration.SS_InfillSpeed = 3300;
            configuration.SS_InfillIncrement = 0.5f;
            configuration.SS_InfillOffset = 0f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0292f;
            configuration.SS_ContourSpeed = 3300;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_ContourQuantity = 1;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 0.8f;
            configuration.SS_Quantity = 2;
            configuration.SS_SmallMinFeed = 0.01f;
            configuration.SS_SmallMaxFeed = 0.0292f;
            configuration.SS_SmallMinWidth = 0.149f;
            configuration.SS_SmallMaxWidth = 0.5f;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.SBT_Enabled = false;
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 31f;
            configuration.BR_InfillFeed = 0.0367f;
            configuration.BR_InfillSpeed = 600;
            // The three bridge values marked here are equal to those in CreateDefaultProfile25,
            // where the same lines carry no remark.
            configuration.BR_InfillIncrement = 0.34f; // shrinkage safety
            configuration.BR_Offset = 0.31f; // shrinkage safety
            configuration.BR_Enlarge = 0.496f; // shrinkage safety
            configuration.BR_BridgeContourFeedRatio = 1f;
            configuration.BR_BridgeContourSpeed = 1500;
            configuration.BR_BridgeSmallFeedRatio = 1f;
            configuration.BR_BridgeSmallSpeed = 3600;
            // The raft, retraction, seam and extruder settings from here down repeat
            // CreateDefaultProfile25 unchanged.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 1200;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_RG_Enlarge = 5f;
            configuration.RB_Height = 0.25f;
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
            configuration.RS_Feed = 0.033f;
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
            // Retraction forward (0.81) again exceeds back (0.8) by 0.01, as in
            // CreateDefaultProfile25.
            configuration.R_Back = 0.8f;
            configuration.R_BackSpeed = 4800;
            configuration.R_Forward = 0.81f;
            configuration.R_ForwardSpeed = 4800;
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 0.81f;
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
            // Every extruder index is 0 here as well, so no second extruder is named for any part.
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
            // Slice thickness and nozzle diameter match CreateDefaultProfile25.
            configuration.SliceThickness = 0.15f;
            configuration.NozzleDiameter = 0.4f;

            // Returns the newly built instance; successive calls never share it.
            return configuration;
        }
    }
}
