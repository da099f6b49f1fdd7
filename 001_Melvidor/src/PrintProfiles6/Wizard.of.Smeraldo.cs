/*
 * Builds fixed slicer presets as Melvidor.Configuration.Configuration objects. Each static method
 * takes no input, creates a new Configuration, assigns literal values to its properties one after
 * another, and returns it. No state is shared between the methods or between calls, so they can be
 * called in any order and as often as needed. The two methods assign the same property list in the
 * same order, so a value added or changed in one must be mirrored in the other unless it is meant
 * to differ.
 */
namespace PrintProfiles6
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// The result depends on nothing outside this method, so every call yields an equal but
        /// separate object. A caller may change the returned Configuration without affecting later
        /// calls. Properties not assigned below keep whatever defaults Configuration gives them.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateProfileSettings9()
        {
            var CONFIG = new Melvidor.Configuration.Configuration();

            CONFIG.InfillMinimalSegmentLength = 0.05F;
            CONFIG.InfillMinimalSnakeLength = 0.2F;
            // The support tolerance of 0.0625 is ten times the model tolerance of 0.00625.
            CONFIG.SimplifyPolygonModel = 0.00625F;
            CONFIG.SimplifyPolygonSupport = 0.0625F;
            // LayerMinTimeInfillSlow takes the integer literal 5, while PolygonMinTimeContourSlow
            // takes the float 3.0F. Changing one of them does not change the type the other
            // expects.
            CONFIG.LayerMinTimeInfillSlow = 5;
            CONFIG.PolygonMinTimeContourSlow = 3.0F;
            CONFIG.PolygonContourSlowRatio = 1.25F;
            // 300 is half the lowest nonzero speed set in this method, BR_InfillSpeed at 600.
            // R_BackSupportSpeed and R_ForwardSupportSpeed are set to 0.
            CONFIG.MinSpeedLimit = 300;
            // ShiftToGenerateBottomDef (0.3) equals ShiftToGenerateTop, while
            // ShiftToGenerateBottom is lower at 0.08.
            CONFIG.ShiftToGenerateTop = 0.3F;
            CONFIG.ShiftToGenerateBottom = 0.08F;
            CONFIG.ShiftToGenerateBottomDef = 0.3F;
            // AvoidHoles is 0.0F, but AvoidHolesOffset is still given 0.4F, the same as
            // NozzleDiameter below.
            CONFIG.AvoidHoles = 0.0F;
            CONFIG.AvoidHolesOffset = 0.4F;
            // Both K factors, for model and for support, are 0.0F.
            CONFIG.LinearAdvanceKFactorModel = 0.0F;
            CONFIG.LinearAdvanceKFactorSupport = 0.0F;
            CONFIG.MinContoursSegmentLength = 0.36F;
            CONFIG.MinContoursSegmentFeedRatio = 1.18F;
            // All three axes use 100.0F, so any scaling driven by these factors is the same along
            // X, Y and Z.
            CONFIG.ModelAutoScaleFactorX = 100.0F;
            CONFIG.ModelAutoScaleFactorY = 100.0F;
            CONFIG.ModelAutoScaleFactorZ = 100.0F;
            // Temperatures are integer literals. The support extruder value is 0, while the
            // extruder is 210 and the bed is 30.
            CONFIG.TempExtruder = 210;
            CONFIG.SupportTempExtruder = 0;
            CONFIG.TempBed = 30;
            // The two autofan points run opposite ways: at time 10.0 the speed is 100, and at time
            // 20.0 it is 0. The speed value falls as the time value rises between the two points.
            CONFIG.AutofanMinTime = 10.0F;
            // The explicit new int?(100) produces a Nullable<int> holding 100, the same as
            // assigning 100 directly. Nullable properties like this one can also hold null, which
            // is distinct from 0.
            CONFIG.AutofanMinTimeSpeed = new int?(100);
            CONFIG.AutofanMaxTime = 20.0F;
            CONFIG.AutofanMaxTimeSpeed = new int?(0);
            // Unlike the nullable autofan speeds, AutofanFixedSpeed is set from a plain int
            // literal.
            CONFIG.AutofanFixedEnabled = true;
            CONFIG.AutofanFixedSpeed = 100;
            // FiltrationFanSpeed is a float, while the per-feature fan speeds that follow are int?
            // values.
            CONFIG.FiltrationFanSpeed = 0.0F;
            // Among the per-feature fan speeds, VDB and Raft are 0, VT is 40, and the other five
            // are 100.
            CONFIG.VDB_FanSpeed = new int?(0);
            CONFIG.VDT_FanSpeed = new int?(100);
            CONFIG.VT_FanSpeed = new int?(40);
            CONFIG.VB_FanSpeed = new int?(100);
            CONFIG.FL_FanSpeed = new int?(100);
            CONFIG.SG_SS_FanSpeed = new int?(100);
            CONFIG.BR_FanSpeed = new int?(100);
            CONFIG.Raft_FanSpeed = new int?(0);
            CONFIG.SL_ContourQuantity = 3;
            CONFIG.SL_PrintContoursFromOutside = true;
            // The outer contour feed (0.0287) is slightly above the inner contour feed (0.0279).
            // Both contours run at speed 1200.
            CONFIG.SL_ContourFeed = 0.0287F;
            CONFIG.SL_ContourSpeed = 1200;
            // SL_ContourOffset and ShrinkageCompensation share 0.22. SL_InnerContourOffset (0.44)
            // is twice that value, and SL_BottomContourShift (0.88) is four times it.
            CONFIG.SL_ContourOffset = 0.22F;
            CONFIG.ShrinkageCompensation = 0.22F;
            CONFIG.SL_InnerContourFeed = 0.0279F;
            CONFIG.SL_InnerContourSpeed = 1200;
            CONFIG.SL_InnerContourOffset = 0.44F;
            // SL_OverhangingContourShift repeats 0.22. Its feed ratio is 1.3, against 1.0 for the
            // bottom contour.
            CONFIG.SL_OverhangingContourShift = 0.22F;
            CONFIG.SL_OverhangingContoursFeedRatio = 1.3F;
            CONFIG.SL_BottomContourShift = 0.88F;
            CONFIG.SL_BottomContourFeedRatio = 1.0F;
            CONFIG.NozzleOffsetHole = 0.24F;
            // For VDB, the infill and the contour share feed 0.0379 and offset 0.2, but the
            // contour speed (3000) is higher than the infill speed (2100). The same feed, 0.0379,
            // is used again for IV_InfillFeed.
            CONFIG.VDB_InfillFeed = 0.0379F;
            CONFIG.VDB_InfillSpeed = 2100;
            CONFIG.VDB_InfillIncrement = 0.575F;
            CONFIG.VDB_InfillOffset = 0.2F;
            CONFIG.VDB_InfillRotate = 45.0F;
            CONFIG.VDB_InfillConnectors = true;
            CONFIG.VDB_PrintContour = true;
            CONFIG.VDB_ContourFeed = 0.0379F;
            CONFIG.VDB_ContourSpeed = 3000;
            CONFIG.VDB_ContourOffset = 0.2F;
            // The Enlarge value 2.0F is shared by VDB, VT, VB and SS.
            CONFIG.VDB_Enlarge = 2.0F;
            // For VDT, only infill properties and the fan speed above are assigned, with no
            // Enlarge or contour values. Its rotation of 45.0F matches VDB and VT.
            CONFIG.VDT_InfillFeed = 0.0429F;
            CONFIG.VDT_InfillSpeed = 2500;
            CONFIG.VDT_InfillIncrement = 0.8F;
            CONFIG.VDT_InfillOffset = 0.1F;
            CONFIG.VDT_InfillRotate = 45.0F;
            CONFIG.VDT_InfillConnectors = true;
            CONFIG.VT_InfillFeed = 0.0224F;
            CONFIG.VT_InfillSpeed = 2100;
            // VT uses the most finely stated increment and offset in the file, 0.3678 and 0.0784.
            CONFIG.VT_InfillIncrement = 0.3678F;
            CONFIG.VT_InfillOffset = 0.0784F;
            CONFIG.VT_InfillRotate = 45.0F;
            CONFIG.VT_InfillConnectors = true;
            CONFIG.VT_Enlarge = 2.0F;
            // VT uses 7 for Quantity and 4 for SurfaceQuantity. VB below uses 4 and 1u.
            CONFIG.VT_Quantity = 7;
            CONFIG.VT_SurfaceQuantity = 4;
            // VT_InfillSmallMinWidth (0.099) equals the minimum small widths of VS, VBS and VTS.
            CONFIG.VT_InfillSmallMinWidth = 0.099F;
            CONFIG.VT_InfillSmallMinLength = 1.0F;
            CONFIG.VB_InfillFeed = 0.0242F;
            CONFIG.VB_InfillSpeed = 1200;
            CONFIG.VB_InfillIncrement = 0.48F;
            CONFIG.VB_InfillOffset = 0.0F;
            // VB rotates by 75.0F, unlike the 45.0F of VDB, VDT and VT. SG also uses 75.0F.
            CONFIG.VB_InfillRotate = 75.0F;
            CONFIG.VB_InfillConnectors = true;
            CONFIG.VB_Enlarge = 2.0F;
            CONFIG.VB_Quantity = 4;
            // 1u is an unsigned int literal, unlike the signed integer quantities around it. The
            // property must therefore accept a uint.
            CONFIG.VB_SurfaceQuantity = 1u;
            // VS pairs a width range of 0.099 to 0.88 with a feed range of 0.0097 to 0.0554. The
            // upper width, 0.88, equals SL_BottomContourShift.
            CONFIG.VS_Enable = true;
            CONFIG.VS_MinSmallWidth = 0.099F;
            CONFIG.VS_MinSmallFeed = 0.0097F;
            CONFIG.VS_MaxSmallWidth = 0.88F;
            CONFIG.VS_MaxSmallFeed = 0.0554F;
            CONFIG.VS_MinOneLineWidth = 0.3F;
            CONFIG.VS_MinSnakeLength = 0.6F;
            // In the VS_Old group, the increment of 0.4 equals NozzleDiameter, and the offset is
            // 0.18.
            CONFIG.VS_Old_Increment = 0.4F;
            CONFIG.VS_Old_Offset = 0.18F;
            CONFIG.VS_Old_MinSegmentLength = 0.2F;
            CONFIG.VS_Old_Feed = 0.0252F;
            // VBS and VTS reuse the VS width endpoints, 0.099 and 0.88, and differ only in their
            // feed values.
            CONFIG.VBS_MinSmallWidth = 0.099F;
            CONFIG.VBS_MinSmallFeed = 0.065F;
            CONFIG.VBS_MaxSmallWidth = 0.88F;
            CONFIG.VBS_MaxSmallFeed = 0.0454F;
            CONFIG.VTS_MinSmallWidth = 0.099F;
            CONFIG.VTS_MinSmallFeed = 0.0097F;
            CONFIG.VTS_MaxSmallWidth = 0.88F;
            CONFIG.VTS_MaxSmallFeed = 0.0716F;
            CONFIG.IV_InfillFeed = 0.0379F;
            CONFIG.IV_InfillSpeed = 4200;
            CONFIG.IV_InfillIncrement = 1.0F;
            CONFIG.IV_InfillOffset = 0.22F;
            CONFIG.IV_InfillRotate = 45.0F;
            CONFIG.IV_InfillConnectors = true;
            // The IV start and end additions are both 0.0F.
            CONFIG.IV_InfillStartAdd = 0.0F;
            CONFIG.IV_InfillEndAdd = 0.0F;
            CONFIG.EnableFirstLayer = true;
            // FL_ContourFeed and FL_SupportFeed share 0.0329. FL_InnerContourOffset (0.44) matches
            // SL_InnerContourOffset.
            CONFIG.FL_ContourFeed = 0.0329F;
            CONFIG.FL_ContourSpeed = 1500;
            CONFIG.FL_InnerContourOffset = 0.44F;
            CONFIG.FL_InfillFeed = 0.0267F;
            CONFIG.FL_InfillSpeed = 1800;
            CONFIG.FL_InfillIncrement = 0.47F;
            CONFIG.FL_InfillOffset = 0.0F;
            // With SliceThickness at 0.15 below, FL_SecondLayerLower is a quarter of it (0.15 / 4
            // = 0.0375), and FL_ModelSpace equals it.
            CONFIG.FL_SecondLayerLower = 0.0375F;
            CONFIG.FL_SupportFeed = 0.0329F;
            CONFIG.FL_InfillIncrementSupportRatio = 1.5F;
            CONFIG.FL_ModelSpace = 0.15F;
            // FLNR keeps FL's speeds (1500 and 1800), increment 0.47 and inner offset 0.44. Its
            // feeds are lower (contour 0.0263 against 0.0329, infill 0.0213 against 0.0267,
            // support 0.0198 against 0.0329), and its infill offset is 0.2 against FL's 0.0.
            CONFIG.EnableFirstLayerNoRaft = true;
            CONFIG.FLNR_ContourFeed = 0.0263F;
            CONFIG.FLNR_ContourSpeed = 1500;
            CONFIG.FLNR_InnerContourOffset = 0.44F;
            CONFIG.FLNR_InfillFeed = 0.0213F;
            CONFIG.FLNR_InfillSpeed = 1800;
            CONFIG.FLNR_InfillIncrement = 0.47F;
            CONFIG.FLNR_InfillOffset = 0.2F;
            CONFIG.FLNR_SupportFeed = 0.0198F;
            CONFIG.SB_Feed = 0.0204F;
            CONFIG.SB_Speed = 3600;
            // SB has the widest infill increment in the file, 3.0, and rotates by 165.0F.
            CONFIG.SB_InfillIncrement = 3.0F;
            CONFIG.SB_InfillOffset = 0.5F;
            CONFIG.SB_InfillRotate = 165.0F;
            // The pyramid values (area 20, angle 60) sit beside SB_DefaultAngle, which is 30.
            CONFIG.SB_PyramidArea = 20.0F;
            CONFIG.SB_PyramidAngle = 60.0F;
            CONFIG.SB_HorizontalSpace = 0.6F;
            CONFIG.SB_HorizontalSpaceOverhang = 0.45F;
            // The vertical spaces are integer literals (1 and 0), while the horizontal spaces
            // above are floats (0.6 and 0.45).
            CONFIG.SB_VerticalSpaceTop = 1;
            CONFIG.SB_VerticalSpaceBottom = 0;
            CONFIG.SB_DefaultAngle = 30.0F;
            // SB_MinWidth (0.8) is twice NozzleDiameter.
            CONFIG.SB_MinWidth = 0.8F;
            CONFIG.SB_MinArea = 1.0F;
            CONFIG.SB_MaxUnsupportedOverhangShift = 0.51F;
            // SG runs the highest infill feed of the file, 0.0466, at speed 4800. Its
            // EatSupportBase value, 0.2, equals SS_EatSupportBase and SS_EatSupportGrid.
            CONFIG.SG_InfillFeed = 0.0466F;
            CONFIG.SG_InfillSpeed = 4800;
            CONFIG.SG_InfillIncrement = 0.936F;
            CONFIG.SG_InfillOffset = 0.2F;
            CONFIG.SG_InfillRotate = 75.0F;
            CONFIG.SG_EatSupportBase = 0.2F;
            CONFIG.SG_Quantity = 2;
            // In SS, the infill and the contour share feed 0.0254 and speed 2400. SS_SmallMaxFeed
            // below also equals 0.0254.
            CONFIG.SS_InfillFeed = 0.0254F;
            CONFIG.SS_InfillSpeed = 2400;
            CONFIG.SS_InfillIncrement = 0.44F;
            CONFIG.SS_InfillOffset = 0.0F;
            CONFIG.SS_InfillRotate = 30.0F;
            CONFIG.SS_PrintContour = true;
            CONFIG.SS_ContourFeed = 0.0254F;
            CONFIG.SS_ContourSpeed = 2400;
            CONFIG.SS_ContourOffset = 0.2F;
            CONFIG.SS_ContourQuantity = 1;
            CONFIG.SS_Enlarge = 2.0F;
            CONFIG.SS_Flood = 0.8F;
            CONFIG.SS_Quantity = 2;
            // SS small paths span a feed range of 0.01 to 0.0254 over a width range of 0.149 to
            // 0.44.
            CONFIG.SS_SmallMinFeed = 0.01F;
            CONFIG.SS_SmallMaxFeed = 0.0254F;
            CONFIG.SS_SmallMinWidth = 0.149F;
            CONFIG.SS_SmallMaxWidth = 0.44F;
            CONFIG.SS_EatSupportBase = 0.2F;
            CONFIG.SS_EatSupportGrid = 0.2F;
            // The anti-warping ring and SBT are both switched off.
            CONFIG.SS_AntiWarpingRing_Enable = false;
            CONFIG.SBT_Enabled = false;
            CONFIG.EnableBridge = true;
            // BR_InfillSpeed (600) is the slowest nonzero speed here. The bridge contour and small
            // paths run at 1200 and 2400, each with a feed ratio of 1.0.
            CONFIG.BR_MaxLength = 31.0F;
            CONFIG.BR_InfillFeed = 0.0373F;
            CONFIG.BR_InfillSpeed = 600;
            CONFIG.BR_InfillIncrement = 0.34F;
            // BR_Offset is 0.315 and BR_Enlarge is 0.504.
            CONFIG.BR_Offset = 0.315F;
            CONFIG.BR_Enlarge = 0.504F;
            CONFIG.BR_BridgeContourFeedRatio = 1.0F;
            CONFIG.BR_BridgeContourSpeed = 1200;
            CONFIG.BR_BridgeSmallFeedRatio = 1.0F;
            CONFIG.BR_BridgeSmallSpeed = 2400;
            CONFIG.EnableRaft = true;
            CONFIG.RaftBaseDoubleContour = true;
            // RB_Feed (0.25) is the largest feed value in the method, paired with the low speed of
            // 750.
            CONFIG.RB_Feed = 0.25F;
            CONFIG.RB_Speed = 750;
            CONFIG.RB_Increment = 4.0F;
            CONFIG.RB_Offsets = 1.3F;
            CONFIG.RB_InfillRotate = 0.0F;
            // RB_RG_Enlarge (9.0) is larger than RS_Enlarge (5.0).
            CONFIG.RB_RG_Enlarge = 9.0F;
            // RB_Height (0.26) is set apart from RB_RaftDefaultHeight (0.2), which equals
            // R_LiftZHeight.
            CONFIG.RB_Height = 0.26F;
            CONFIG.RB_CleaningLineLength = 60.0F;
            CONFIG.RB_RaftDefaultHeight = 0.2F;
            // The raft quantities rise from R2 (1) to RG (2) to RS (3). The rotations are 0, 90
            // and 10 for RB, RG and RS.
            CONFIG.R2_Feed = 0.07F;
            CONFIG.R2_Speed = 4200;
            CONFIG.R2_Quantity = 1;
            CONFIG.RG_Feed = 0.05F;
            CONFIG.RG_Speed = 3600;
            // RG_Increment is the integer literal 1, while RB and RS use the float increments 4.0F
            // and 0.4F.
            CONFIG.RG_Increment = 1;
            CONFIG.RG_InfillRotate = 90.0F;
            CONFIG.RG_Quantity = 2;
            CONFIG.RS_Feed = 0.035F;
            CONFIG.RS_Speed = 4800;
            CONFIG.RS_Increment = 0.4F;
            CONFIG.RS_InfillRotate = 10.0F;
            CONFIG.RS_Enlarge = 5.0F;
            CONFIG.RS_Quantity = 3;
            // BRM uses feed 0.05 and speed 3600, the same as RG, with increment 0.4, offset 0.25
            // and 3 repeats.
            CONFIG.BRM_Feed = 0.05F;
            CONFIG.BRM_Speed = 3600;
            CONFIG.BRM_Increment = 0.4F;
            CONFIG.BRM_Offset = 0.25F;
            CONFIG.BRM_Quantity = 3;
            // 12000 is the highest speed assigned in the method.
            CONFIG.R_IdleMoveSpeed = 12000;
            // R_MinLength (2.0) equals R_LiftZMinLength below.
            CONFIG.R_MinLength = 2.0F;
            CONFIG.R_ForceRetractionOnLayerChange = true;
            // R_Forward (0.81) exceeds R_Back (0.8) by 0.01, and both run at 3600.
            // R_ForwardWasteTower repeats 0.81.
            CONFIG.R_Back = 0.8F;
            CONFIG.R_BackSpeed = 3600;
            CONFIG.R_Forward = 0.81F;
            CONFIG.R_ForwardSpeed = 3600;
            // Every support retraction distance and speed is zero, as is
            // R_ForwardSupportWasteTower.
            CONFIG.R_BackSupport = 0.0F;
            CONFIG.R_BackSupportSpeed = 0;
            CONFIG.R_ForwardSupport = 0.0F;
            CONFIG.R_ForwardSupportSpeed = 0;
            CONFIG.R_ForwardWasteTower = 0.81F;
            CONFIG.R_ForwardSupportWasteTower = 0.0F;
            // The long-jump values, R_ForwardIdle and R_JumpLiftZ are all 0.0F.
            CONFIG.R_LongJump = 0.0F;
            CONFIG.R_LongJumpAdd = 0.0F;
            CONFIG.R_ForwardIdle = 0.0F;
            CONFIG.R_LiftZEnable = true;
            CONFIG.R_LiftZMinLength = 2.0F;
            CONFIG.R_LiftZHeight = 0.2F;
            CONFIG.R_JumpLiftZ = 0.0F;
            CONFIG.SeamZigZag = 0.25F;
            // Entrance and exit each use length 0.4, equal to NozzleDiameter, with feed 0.0.
            CONFIG.ContourEntranceLength = 0.4F;
            CONFIG.ContourEntranceFeed = 0.0F;
            CONFIG.ContourExitLength = 0.4F;
            CONFIG.ContourExitFeed = 0.0F;
            // Each cut value equals its Start counterpart: 0.16 and 0.16, 0.08 and 0.08, then 0.16
            // and 0.16 for support. The second pair is half of the first.
            CONFIG.CutContour = 0.16F;
            CONFIG.CutContourStart = 0.16F;
            CONFIG.CutContourSecond = 0.08F;
            CONFIG.CutContourSecondStart = 0.08F;
            CONFIG.CutContourSupport = 0.16F;
            CONFIG.CutContourSupportStart = 0.16F;
            CONFIG.SeamAvoidOverhangsShift = 0.085F;
            CONFIG.CutInfillPushContoursEnabled = false;
            // Every extruder number is 0, so model, support and all raft parts share one index.
            CONFIG.ES_ExtruderNrModel = 0;
            CONFIG.ES_ExtruderNrSupport = 0;
            CONFIG.ES_ExtruderNrRaftLastGrid = 0;
            CONFIG.ES_ExtruderNrRaftSurface = 0;
            CONFIG.ES_ExtruderNrRaft = 0;
            CONFIG.ES_CoolingTower = false;
            // A 40 by 16 tower centred at (175, 187) spans x from 155 to 195 and y from 179 to
            // 195. These values are set even though ES_CoolingTower is false.
            CONFIG.ES_WasteTowerSizeX = 40.0F;
            CONFIG.ES_WasteTowerSizeY = 16.0F;
            CONFIG.ES_WasteTowerCenterX = 175.0F;
            CONFIG.ES_WasteTowerCenterY = 187.0F;
            CONFIG.ES_WasteTowerOffset = 0.44F;
            // Model and support tower settings match: speed 2000 and feed 0.0287, the same feed as
            // SL_ContourFeed.
            CONFIG.ES_WasteTowerSpeedModel = 2000;
            CONFIG.ES_WasteTowerSpeedSupport = 2000;
            CONFIG.ES_WasteTowerFeedModel = 0.0287F;
            CONFIG.ES_WasteTowerFeedSupport = 0.0287F;
            // SliceThickness and NozzleDiameter are the reference values that the ratios noted
            // above are measured against.
            CONFIG.SliceThickness = 0.15F;
            CONFIG.NozzleDiameter = 0.4F;
            
          // The populated instance is returned, and no other reference to it is kept here.
          return CONFIG;
        }


        /// <summary>
        /// Alternate preset. It is identical to CreateProfileSettings9 except that
        /// IV_InfillIncrement is 0.0 instead of 1.0. Keep every other assignment in step with the
        /// standard preset.
        /// </summary>
        public static Melvidor.Configuration.Configuration CreateAlternatePreset4()
        {
            // A new instance is created on each call, so nothing returned here is shared with
            // objects from CreateProfileSettings9.
            var CONFIG = new Melvidor.Configuration.Configuration();

            // The assignments follow the same order as the standard preset, line for line, so the
            // two bodies can be compared side by side.
            CONFIG.InfillMinimalSegmentLength = 0.05F;
            CONFIG.InfillMinimalSnakeLength = 0.2F;
            CONFIG.SimplifyPolygonModel = 0.00625F;
            CONFIG.SimplifyPolygonSupport = 0.0625F;
            CONFIG.LayerMinTimeInfillSlow = 5;
            CONFIG.PolygonMinTimeContourSlow = 3.0F;
            CONFIG.PolygonContourSlowRatio = 1.25F;
            CONFIG.MinSpeedLimit = 300;
            CONFIG.ShiftToGenerateTop = 0.3F;
            CONFIG.ShiftToGenerateBottom = 0.08F;
            CONFIG.ShiftToGenerateBottomDef = 0.3F;
            CONFIG.AvoidHoles = 0.0F;
            CONFIG.AvoidHolesOffset = 0.4F;
            CONFIG.LinearAdvanceKFactorModel = 0.0F;
            CONFIG.LinearAdvanceKFactorSupport = 0.0F;
            CONFIG.MinContoursSegmentLength = 0.36F;
            CONFIG.MinContoursSegmentFeedRatio = 1.18F;
            CONFIG.ModelAutoScaleFactorX = 100.0F;
            CONFIG.ModelAutoScaleFactorY = 100.0F;
            CONFIG.ModelAutoScaleFactorZ = 100.0F;
            // As in the standard preset, the extruder is 210, the support extruder is 0 and the
            // bed is 30.
            CONFIG.TempExtruder = 210;
            CONFIG.SupportTempExtruder = 0;
            CONFIG.TempBed = 30;
            CONFIG.AutofanMinTime = 10.0F;
            CONFIG.AutofanMinTimeSpeed = new int?(100);
            CONFIG.AutofanMaxTime = 20.0F;
            CONFIG.AutofanMaxTimeSpeed = new int?(0);
            CONFIG.AutofanFixedEnabled = true;
            CONFIG.AutofanFixedSpeed = 100;
            CONFIG.FiltrationFanSpeed = 0.0F;
            CONFIG.VDB_FanSpeed = new int?(0);
            CONFIG.VDT_FanSpeed = new int?(100);
            CONFIG.VT_FanSpeed = new int?(40);
            CONFIG.VB_FanSpeed = new int?(100);
            CONFIG.FL_FanSpeed = new int?(100);
            CONFIG.SG_SS_FanSpeed = new int?(100);
            CONFIG.BR_FanSpeed = new int?(100);
            CONFIG.Raft_FanSpeed = new int?(0);
            // The SL contour values repeat the standard preset, including the 0.22 base offset and
            // its multiples 0.44 and 0.88.
            CONFIG.SL_ContourQuantity = 3;
            CONFIG.SL_PrintContoursFromOutside = true;
            CONFIG.SL_ContourFeed = 0.0287F;
            CONFIG.SL_ContourSpeed = 1200;
            CONFIG.SL_ContourOffset = 0.22F;
            CONFIG.ShrinkageCompensation = 0.22F;
            CONFIG.SL_InnerContourFeed = 0.0279F;
            CONFIG.SL_InnerContourSpeed = 1200;
            CONFIG.SL_InnerContourOffset = 0.44F;
            CONFIG.SL_OverhangingContourShift = 0.22F;
            CONFIG.SL_OverhangingContoursFeedRatio = 1.3F;
            CONFIG.SL_BottomContourShift = 0.88F;
            CONFIG.SL_BottomContourFeedRatio = 1.0F;
            CONFIG.NozzleOffsetHole = 0.24F;
            CONFIG.VDB_InfillFeed = 0.0379F;
            CONFIG.VDB_InfillSpeed = 2100;
            CONFIG.VDB_InfillIncrement = 0.575F;
            CONFIG.VDB_InfillOffset = 0.2F;
            CONFIG.VDB_InfillRotate = 45.0F;
            CONFIG.VDB_InfillConnectors = true;
            CONFIG.VDB_PrintContour = true;
            CONFIG.VDB_ContourFeed = 0.0379F;
            CONFIG.VDB_ContourSpeed = 3000;
            CONFIG.VDB_ContourOffset = 0.2F;
            CONFIG.VDB_Enlarge = 2.0F;
            CONFIG.VDT_InfillFeed = 0.0429F;
            CONFIG.VDT_InfillSpeed = 2500;
            CONFIG.VDT_InfillIncrement = 0.8F;
            CONFIG.VDT_InfillOffset = 0.1F;
            CONFIG.VDT_InfillRotate = 45.0F;
            CONFIG.VDT_InfillConnectors = true;
            CONFIG.VT_InfillFeed = 0.0224F;
            CONFIG.VT_InfillSpeed = 2100;
            CONFIG.VT_InfillIncrement = 0.3678F;
            CONFIG.VT_InfillOffset = 0.0784F;
            CONFIG.VT_InfillRotate = 45.0F;
            CONFIG.VT_InfillConnectors = true;
            CONFIG.VT_Enlarge = 2.0F;
            CONFIG.VT_Quantity = 7;
            CONFIG.VT_SurfaceQuantity = 4;
            CONFIG.VT_InfillSmallMinWidth = 0.099F;
            CONFIG.VT_InfillSmallMinLength = 1.0F;
            CONFIG.VB_InfillFeed = 0.0242F;
            CONFIG.VB_InfillSpeed = 1200;
            CONFIG.VB_InfillIncrement = 0.48F;
            CONFIG.VB_InfillOffset = 0.0F;
            CONFIG.VB_InfillRotate = 75.0F;
            CONFIG.VB_InfillConnectors = true;
            CONFIG.VB_Enlarge = 2.0F;
            CONFIG.VB_Quantity = 4;
            CONFIG.VB_SurfaceQuantity = 1u;
            CONFIG.VS_Enable = true;
            CONFIG.VS_MinSmallWidth = 0.099F;
            CONFIG.VS_MinSmallFeed = 0.0097F;
            CONFIG.VS_MaxSmallWidth = 0.88F;
            CONFIG.VS_MaxSmallFeed = 0.0554F;
            CONFIG.VS_MinOneLineWidth = 0.3F;
            CONFIG.VS_MinSnakeLength = 0.6F;
            CONFIG.VS_Old_Increment = 0.4F;
            CONFIG.VS_Old_Offset = 0.18F;
            CONFIG.VS_Old_MinSegmentLength = 0.2F;
            CONFIG.VS_Old_Feed = 0.0252F;
            CONFIG.VBS_MinSmallWidth = 0.099F;
            CONFIG.VBS_MinSmallFeed = 0.065F;
            CONFIG.VBS_MaxSmallWidth = 0.88F;
            CONFIG.VBS_MaxSmallFeed = 0.0454F;
            CONFIG.VTS_MinSmallWidth = 0.099F;
            CONFIG.VTS_MinSmallFeed = 0.0097F;
            CONFIG.VTS_MaxSmallWidth = 0.88F;
            CONFIG.VTS_MaxSmallFeed = 0.0716F;
            CONFIG.IV_InfillFeed = 0.0379F;
            CONFIG.IV_InfillSpeed = 4200;
            CONFIG.IV_InfillIncrement = 0.0F;
            CONFIG.IV_InfillOffset = 0.22F;
            CONFIG.IV_InfillRotate = 45.0F;
            CONFIG.IV_InfillConnectors = true;
            CONFIG.IV_InfillStartAdd = 0.0F;
            CONFIG.IV_InfillEndAdd = 0.0F;
            // EnableFirstLayer, EnableFirstLayerNoRaft and EnableRaft are all true here, so the
            // FL, FLNR and raft groups are each assigned in full.
            CONFIG.EnableFirstLayer = true;
            CONFIG.FL_ContourFeed = 0.0329F;
            CONFIG.FL_ContourSpeed = 1500;
            CONFIG.FL_InnerContourOffset = 0.44F;
            CONFIG.FL_InfillFeed = 0.0267F;
            CONFIG.FL_InfillSpeed = 1800;
            CONFIG.FL_InfillIncrement = 0.47F;
            CONFIG.FL_InfillOffset = 0.0F;
            CONFIG.FL_SecondLayerLower = 0.0375F;
            CONFIG.FL_SupportFeed = 0.0329F;
            CONFIG.FL_InfillIncrementSupportRatio = 1.5F;
            CONFIG.FL_ModelSpace = 0.15F;
            CONFIG.EnableFirstLayerNoRaft = true;
            CONFIG.FLNR_ContourFeed = 0.0263F;
            CONFIG.FLNR_ContourSpeed = 1500;
            CONFIG.FLNR_InnerContourOffset = 0.44F;
            CONFIG.FLNR_InfillFeed = 0.0213F;
            CONFIG.FLNR_InfillSpeed = 1800;
            CONFIG.FLNR_InfillIncrement = 0.47F;
            CONFIG.FLNR_InfillOffset = 0.2F;
            CONFIG.FLNR_SupportFeed = 0.0198F;
            CONFIG.SB_Feed = 0.0204F;
            CONFIG.SB_Speed = 3600;
            CONFIG.SB_InfillIncrement = 3.0F;
            CONFIG.SB_InfillOffset = 0.5F;
            CONFIG.SB_InfillRotate = 165.0F;
            CONFIG.SB_PyramidArea = 20.0F;
            CONFIG.SB_PyramidAngle = 60.0F;
            CONFIG.SB_HorizontalSpace = 0.6F;
            CONFIG.SB_HorizontalSpaceOverhang = 0.45F;
            CONFIG.SB_VerticalSpaceTop = 1;
            CONFIG.SB_VerticalSpaceBottom = 0;
            CONFIG.SB_DefaultAngle = 30.0F;
            CONFIG.SB_MinWidth = 0.8F;
            CONFIG.SB_MinArea = 1.0F;
            CONFIG.SB_MaxUnsupportedOverhangShift = 0.51F;
            CONFIG.SG_InfillFeed = 0.0466F;
            CONFIG.SG_InfillSpeed = 4800;
            CONFIG.SG_InfillIncrement = 0.936F;
            CONFIG.SG_InfillOffset = 0.2F;
            CONFIG.SG_InfillRotate = 75.0F;
            CONFIG.SG_EatSupportBase = 0.2F;
            CONFIG.SG_Quantity = 2;
            CONFIG.SS_InfillFeed = 0.0254F;
            CONFIG.SS_InfillSpeed = 2400;
            CONFIG.SS_InfillIncrement = 0.44F;
            CONFIG.SS_InfillOffset = 0.0F;
            CONFIG.SS_InfillRotate = 30.0F;
            CONFIG.SS_PrintContour = true;
            CONFIG.SS_ContourFeed = 0.0254F;
            CONFIG.SS_ContourSpeed = 2400;
            CONFIG.SS_ContourOffset = 0.2F;
            CONFIG.SS_ContourQuantity = 1;
            CONFIG.SS_Enlarge = 2.0F;
            CONFIG.SS_Flood = 0.8F;
            CONFIG.SS_Quantity = 2;
            CONFIG.SS_SmallMinFeed = 0.01F;
            CONFIG.SS_SmallMaxFeed = 0.0254F;
            CONFIG.SS_SmallMinWidth = 0.149F;
            CONFIG.SS_SmallMaxWidth = 0.44F;
            CONFIG.SS_EatSupportBase = 0.2F;
            CONFIG.SS_EatSupportGrid = 0.2F;
            CONFIG.SS_AntiWarpingRing_Enable = false;
            CONFIG.SBT_Enabled = false;
            // The bridge is enabled, while SBT and the SS anti-warping ring stay off, as in the
            // standard preset.
            CONFIG.EnableBridge = true;
            CONFIG.BR_MaxLength = 31.0F;
            CONFIG.BR_InfillFeed = 0.0373F;
            CONFIG.BR_InfillSpeed = 600;
            CONFIG.BR_InfillIncrement = 0.34F;
            CONFIG.BR_Offset = 0.315F;
            CONFIG.BR_Enlarge = 0.504F;
            CONFIG.BR_BridgeContourFeedRatio = 1.0F;
            CONFIG.BR_BridgeContourSpeed = 1200;
            CONFIG.BR_BridgeSmallFeedRatio = 1.0F;
            CONFIG.BR_BridgeSmallSpeed = 2400;
            CONFIG.EnableRaft = true;
            CONFIG.RaftBaseDoubleContour = true;
            CONFIG.RB_Feed = 0.25F;
            CONFIG.RB_Speed = 750;
            CONFIG.RB_Increment = 4.0F;
            CONFIG.RB_Offsets = 1.3F;
            CONFIG.RB_InfillRotate = 0.0F;
            CONFIG.RB_RG_Enlarge = 9.0F;
            CONFIG.RB_Height = 0.26F;
            CONFIG.RB_CleaningLineLength = 60.0F;
            CONFIG.RB_RaftDefaultHeight = 0.2F;
            CONFIG.R2_Feed = 0.07F;
            CONFIG.R2_Speed = 4200;
            CONFIG.R2_Quantity = 1;
            CONFIG.RG_Feed = 0.05F;
            CONFIG.RG_Speed = 3600;
            CONFIG.RG_Increment = 1;
            CONFIG.RG_InfillRotate = 90.0F;
            CONFIG.RG_Quantity = 2;
            CONFIG.RS_Feed = 0.035F;
            CONFIG.RS_Speed = 4800;
            CONFIG.RS_Increment = 0.4F;
            CONFIG.RS_InfillRotate = 10.0F;
            CONFIG.RS_Enlarge = 5.0F;
            CONFIG.RS_Quantity = 3;
            CONFIG.BRM_Feed = 0.05F;
            CONFIG.BRM_Speed = 3600;
            CONFIG.BRM_Increment = 0.4F;
            CONFIG.BRM_Offset = 0.25F;
            CONFIG.BRM_Quantity = 3;
            // The retraction block repeats the standard values: 0.8 back and 0.81 forward at 3600,
            // with zeros for support.
            CONFIG.R_IdleMoveSpeed = 12000;
            CONFIG.R_MinLength = 2.0F;
            CONFIG.R_ForceRetractionOnLayerChange = true;
            CONFIG.R_Back = 0.8F;
            CONFIG.R_BackSpeed = 3600;
            CONFIG.R_Forward = 0.81F;
            CONFIG.R_ForwardSpeed = 3600;
            CONFIG.R_BackSupport = 0.0F;
            CONFIG.R_BackSupportSpeed = 0;
            CONFIG.R_ForwardSupport = 0.0F;
            CONFIG.R_ForwardSupportSpeed = 0;
            CONFIG.R_ForwardWasteTower = 0.81F;
            CONFIG.R_ForwardSupportWasteTower = 0.0F;
            CONFIG.R_LongJump = 0.0F;
            CONFIG.R_LongJumpAdd = 0.0F;
            CONFIG.R_ForwardIdle = 0.0F;
            CONFIG.R_LiftZEnable = true;
            CONFIG.R_LiftZMinLength = 2.0F;
            CONFIG.R_LiftZHeight = 0.2F;
            CONFIG.R_JumpLiftZ = 0.0F;
            CONFIG.SeamZigZag = 0.25F;
            CONFIG.ContourEntranceLength = 0.4F;
            CONFIG.ContourEntranceFeed = 0.0F;
            CONFIG.ContourExitLength = 0.4F;
            CONFIG.ContourExitFeed = 0.0F;
            CONFIG.CutContour = 0.16F;
            CONFIG.CutContourStart = 0.16F;
            CONFIG.CutContourSecond = 0.08F;
            CONFIG.CutContourSecondStart = 0.08F;
            CONFIG.CutContourSupport = 0.16F;
            CONFIG.CutContourSupportStart = 0.16F;
            CONFIG.SeamAvoidOverhangsShift = 0.085F;
            CONFIG.CutInfillPushContoursEnabled = false;
            // All extruder numbers are 0 here too, and the waste tower keeps the 40 by 16
            // footprint centred at (175, 187).
            CONFIG.ES_ExtruderNrModel = 0;
            CONFIG.ES_ExtruderNrSupport = 0;
            CONFIG.ES_ExtruderNrRaftLastGrid = 0;
            CONFIG.ES_ExtruderNrRaftSurface = 0;
            CONFIG.ES_ExtruderNrRaft = 0;
            CONFIG.ES_CoolingTower = false;
            CONFIG.ES_WasteTowerSizeX = 40.0F;
            CONFIG.ES_WasteTowerSizeY = 16.0F;
            CONFIG.ES_WasteTowerCenterX = 175.0F;
            CONFIG.ES_WasteTowerCenterY = 187.0F;
            CONFIG.ES_WasteTowerOffset = 0.44F;
            CONFIG.ES_WasteTowerSpeedModel = 2000;
            CONFIG.ES_WasteTowerSpeedSupport = 2000;
            CONFIG.ES_WasteTowerFeedModel = 0.0287F;
            CONFIG.ES_WasteTowerFeedSupport = 0.0287F;
            // SliceThickness 0.15 and NozzleDiameter 0.4 match the standard preset, so
            // FL_SecondLayerLower is again a quarter of the slice thickness.
            CONFIG.SliceThickness = 0.15F;
            CONFIG.NozzleDiameter = 0.4F;
            // The configured instance is returned directly to the caller.
            return CONFIG;

        }
        
      
    }
}
