/*
 * Builds three fixed slicer settings objects for the partial ProfileFactory class. Each static
 * method creates a Configuration, assigns a literal to a long run of its properties and returns
 * it. There is no input, no branching and no state shared between calls. Every call yields a fresh
 * instance, so a caller can edit the result without affecting later calls. CreateStandardProfile17
 * and CreateAlternateProfile5 differ in one value, IV_ContourOffset. CreateFineProfile8 uses a 0.2
 * slice thickness instead of 0.3, lower feeds for most model and support regions, and leaves
 * VB_InfillConnectors unassigned. Any property not set here keeps whatever the Configuration
 * constructor gives it.
 */
using Melvidor.Configuration;

namespace PrintProfiles
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns a new Configuration with SliceThickness 0.2 and NozzleDiameter 0.4. Compared
        /// with CreateStandardProfile17, it lowers the feed of nearly every model and support
        /// region, for example SL_ContourFeed 0.0393 against 0.0564. The raft groups (RB, R2, RG,
        /// RS, BRM), the retraction block, the extruder-switch block, FLNR_ContourFeed and the
        /// waste-tower feeds carry the same numbers in both. Of the three methods, this one alone
        /// does not assign VB_InfillConnectors, so that flag stays at its Configuration default.
        /// </summary>
        public static Configuration CreateFineProfile8()
        {
            // Nothing is cached or reused, so two calls give two separate objects that can be
            // changed independently.
            Configuration xy = new Configuration();
            xy.InfillMinimalSegmentLength = 0.05f;
            // The 0.2 snake minimum is four times the 0.05 segment minimum set just above. Both
            // are the same in all three profiles.
            xy.InfillMinimalSnakeLength = 0.2f;
            // SimplifyPolygonSupport, set next, is 0.0625, which is ten times this model value of
            // 0.00625.
            xy.SimplifyPolygonModel = 0.00625f;
            xy.SimplifyPolygonSupport = 0.0625f;
            // These three values and MinSpeedLimit (8, 2, 0.75 and 400) are identical in all three
            // profiles.
            xy.LayerMinTimeInfillSlow = 8;
            xy.PolygonMinTimeContourSlow = 2f;
            xy.PolygonContourSlowRatio = 0.75f;
            xy.MinSpeedLimit = 400;
            xy.OffsetTopBottomGeneration = 0.25f;
            xy.PrintInternalContoursFirst = true;
            xy.AvoidHoles = 10;
            xy.AvoidHolesOffset = 0.4f;
            // Left at zero in every profile in this class.
            xy.LinearAdvanceKFactor = 0;
            // Two extruder temperatures are set, 235 and 220. Further down, the model is mapped to
            // extruder index 0, and support, raft and raft surface to index 1.
            xy.TempExtruder = 235;
            xy.SupportTempExtruder = 220;
            xy.TempBed = 60;
            xy.TempChamber = 60;
            // The low temperatures differ (60 for model, 90 for support), but the warming time of
            // 90 and the margin of 10 that follow are the same for both.
            xy.LowTempModel = 60;
            xy.LowTempSupport = 90;
            xy.WarmingTimeFromLowTempModel = 90;
            xy.WarmingTimeFromLowTempSupport = 90;
            xy.WarmingMarginTimeFromLowTempModel = 10;
            xy.WarmingMarginTimeFromLowTempSupport = 10;
            // The autofan curve has two points: at AutofanMinTime 10 the speed is 60, and at
            // AutofanMaxTime 60 it is 0. The other two profiles use 100 for the first speed and 80
            // for AutofanFixedSpeed, where this profile uses 60 for both.
            xy.AutofanMinTime = 10;
            xy.AutofanMinTimeSpeed = 60;
            xy.AutofanMaxTime = 60;
            xy.AutofanMaxTimeSpeed = 0;
            xy.AutofanFixedEnabled = true;
            xy.AutofanFixedSpeed = 60;
            // The per-region fan values from here to Raft_FanSpeed are the same in all three
            // profiles. Among the fan settings, only the autofan speeds above vary between
            // profiles.
            xy.VD_FanSpeed = 40;
            xy.VT_FanSpeed = 50;
            xy.VB_FanSpeed = 0;
            xy.FL_FanSpeed = 50;
            xy.SG_SS_FanSpeed = 40;
            xy.BR_FanSpeed = 100;
            xy.Raft_FanSpeed = 0;
            // This is the first of the feeds that this profile lowers: 0.0393 here against 0.0564
            // in the other two.
            xy.SL_ContourFeed = 0.0393f;
            xy.SL_ContourSpeed = 1200;
            xy.SL_ContourOffset = 0.22f;
            // ShrinkageCompensation takes the same 0.22 as SL_ContourOffset above.
            // NozzleOffsetHole is 0.28. All three values are shared by every profile.
            xy.ShrinkageCompensation = 0.22f;
            xy.NozzleOffsetHole = 0.28f;
            // VD infill and contour run faster here (5500 and 5000) than in
            // CreateStandardProfile17 (3000 and 3000), while their feeds are lower (0.0573 and
            // 0.0472 against 0.0777 and 0.0635).
            xy.VD_InfillFeed = 0.0573f;
            xy.VD_InfillSpeed = 5500;
            xy.VD_InfillIncrement = 0.8f;
            xy.VD_InfillOffset = 0.384f;
            xy.VD_InfillRotate = 45f;
            xy.VD_PrintContour = true;
            xy.VD_ContourFeed = 0.0472f;
            xy.VD_ContourSpeed = 5000;
            xy.VD_ContourOffset = 0.35f;
            // An Enlarge of 2 is also used for VT, VB and SS, in all three profiles.
            xy.VD_Enlarge = 2f;
            // VT speeds are doubled relative to the 0.3 profiles (4000 against 2000). The infill
            // offset is 0.19 here against 0.4.
            xy.VT_InfillFeed = 0.0266f;
            xy.VT_InfillSpeed = 4000;
            xy.VT_InfillIncrement = 0.3571f;
            xy.VT_InfillOffset = 0.19f;
            xy.VT_InfillRotate = 45f;
            xy.VT_PrintContour = true;
            xy.VT_ContourFeed = 0.0456f;
            xy.VT_ContourSpeed = 4000;
            // This profile places the VT contour at 0.3, further out than the 0.25 used in the
            // other two.
            xy.VT_ContourOffset = 0.3f;
            xy.VT_Enlarge = 2f;
            // VT_Quantity 5 and VT_SurfaceQuantity 3 are the same in every profile. The VB counts
            // further down do change.
            xy.VT_Quantity = 5;
            xy.VT_SurfaceQuantity = 3;
            // 0.0294 is less than half of the 0.0611 used in the 0.3 profiles.
            xy.VTS_Feed = 0.0294f;
            xy.VTS_MaxWallThickness = 2.23f;
            // VB infill speed is 3000 here against 2500 in the 0.3 profiles, which makes this one
            // of the few regions where this profile is faster at a lower feed.
            xy.VB_InfillFeed = 0.0348f;
            xy.VB_InfillSpeed = 3000;
            xy.VB_InfillIncrement = 0.42f;
            xy.VB_InfillOffset = 0.2952f;
            xy.VB_InfillRotate = 75f;
            // The other two profiles assign VB_InfillConnectors = true right after this flag. This
            // method skips it.
            xy.VB_PrintContour = true;
            xy.VB_ContourFeed = 0.0361f;
            xy.VB_ContourSpeed = 3000;
            xy.VB_ContourOffset = 0.2f;
            xy.VB_Enlarge = 2f;
            // VB_Quantity 3 and VB_SurfaceQuantity 1, where the other two profiles use 4 and 2.
            xy.VB_Quantity = 3;
            xy.VB_SurfaceQuantity = 1;
            xy.VS_Enable = true;
            // VS_Feed 0.0203 is under half of 0.0421. VS_MinSegmentLength is 0.2 here against 0.5,
            // while VS_MinSnakeLength stays 0.6 everywhere.
            xy.VS_Feed = 0.0203f;
            xy.VS_Speed = 1800;
            xy.VS_Increment = 0.4f;
            xy.VS_Offset = 0.18f;
            xy.VS_MinSegmentLength = 0.2f;
            xy.VS_MinSnakeLength = 0.6f;
            xy.VS_MaxWallThickness = 3.13f;
            // In this profile the second IV contour offset (0.45) is smaller than the first (0.5).
            // CreateStandardProfile17 reverses that order (0.36, then 0.5), and
            // CreateAlternateProfile5 uses 0.5 for both.
            xy.IV_ContourFeed = 0.0393f;
            xy.IV_ContourSpeed = 3500;
            xy.IV_ContourOffset = 0.5f;
            xy.IV_InfillFeed = 0.0756f;
            // IV infill and second-contour speeds are 6400 and 6500 here, against 5000 and 3500 in
            // the 0.3 profiles.
            xy.IV_InfillSpeed = 6400;
            xy.IV_InfillIncrement = 1f;
            xy.IV_InfillOffset = 0.5f;
            xy.IV_InfillRotate = 45f;
            xy.IV_PrintSecondContour = true;
            xy.IV_SecondContourFeed = 0.0393f;
            xy.IV_SecondContourSpeed = 6500;
            xy.IV_SecondContourOffset = 0.45f;
            // Although this flag is false, the FL_ values that follow are still assigned and
            // travel with the returned object. The same holds in all three profiles.
            xy.EnableFirstLayer = false;
            xy.FL_ContourFeed = 0.0424f;
            xy.FL_ContourSpeed = 900;
            xy.FL_InfillFeed = 0.0377f;
            xy.FL_InfillSpeed = 900;
            xy.FL_InfillIncrement = 0.48f;
            xy.FL_InfillOffset = 0;
            // FL_SecondLayerLower is 0.05 in this profile and 0 in the other two.
            xy.FL_SecondLayerLower = 0.05f;
            xy.FL_SupportFeed = 0.0472f;
            xy.FL_ModelSpace = 0;
            // This flag is true while EnableRaft further down is also true, so both first-layer
            // variants carry values.
            xy.EnableFirstLayerNoRaft = true;
            xy.FLNR_ContourFeed = 0.033f;
            xy.FLNR_ContourSpeed = 900;
            xy.FLNR_InfillFeed = 0.0302f;
            xy.FLNR_InfillSpeed = 900;
            xy.FLNR_InfillIncrement = 0.58f;
            xy.FLNR_InfillOffset = 0;
            xy.FLNR_SupportFeed = 0.0283f;
            // SB settings match the other profiles except SB_Feed (0.0314 against 0.0445) and
            // SB_HorizontalSpace (0.8 against 0.6).
            xy.SB_Feed = 0.0314f;
            xy.SB_Speed = 3500;
            xy.SB_InfillIncrement = 5f;
            xy.SB_InfillOffset = 0.5f;
            xy.SB_InfillRotate = 165f;
            xy.SB_PyramidArea = 12f;
            xy.SB_PyramidAngle = 60f;
            xy.SB_HorizontalSpace = 0.8f;
            xy.SB_VerticalSpaceTop = 0;
            xy.SB_VerticalSpaceBottom = 0;
            xy.SB_DefaultAngle = 45f;
            xy.SG_InfillFeed = 0.0393f;
            xy.SG_InfillSpeed = 3500;
            // SG_InfillIncrement 0.648 equals 1.6 times the SS_InfillIncrement 0.405 set below. In
            // CreateStandardProfile17, SS drops to 0.34 while SG stays at 0.648.
            xy.SG_InfillIncrement = 0.648f;
            xy.SG_InfillOffset = 0.2f;
            xy.SG_InfillRotate = 75f;
            xy.SG_EatSupportBase = 0.2f;
            xy.SG_Quantity = 1;
            xy.SS_InfillFeed = 0.0322f;
            xy.SS_InfillSpeed = 3500;
            // SS increment 0.405 and offset 0.225 here become 0.34 and 0.26 in the 0.3 profiles.
            // RS_Increment keeps 0.405 in all three.
            xy.SS_InfillIncrement = 0.405f;
            xy.SS_InfillOffset = 0.225f;
            xy.SS_InfillRotate = 30f;
            xy.SS_PrintContour = true;
            xy.SS_ContourFeed = 0.0314f;
            xy.SS_ContourSpeed = 3500;
            xy.SS_ContourOffset = 0.2f;
            xy.SS_Enlarge = 2f;
            // SS_Flood is 2, twice the SBT_Flood of 1 set further down.
            xy.SS_Flood = 2f;
            xy.SS_Quantity = 3;
            xy.SS_EatSupportBase = 0.2f;
            xy.SS_EatSupportGrid = 0.2f;
            xy.SS_AntiWarpingRing_Enable = true;
            xy.SS_AntiWarpingRing_Layers = 3;
            xy.SS_AntiWarpingRing_Offset = 0.5f;
            // A ring width of 0.8 is twice the NozzleDiameter of 0.4. The other profiles use 0.6.
            xy.SS_AntiWarpingRing_Width = 0.8f;
            xy.SBT_InfillFeed = 0.033f;
            xy.SBT_InfillSpeed = 2000;
            xy.SBT_InfillIncrement = 0.4f;
            xy.SBT_InfillOffset = 0.2f;
            xy.SBT_InfillRotate = 45f;
            xy.SBT_Flood = 1f;
            // Bridging is off, yet the BR_ values are still assigned. BR_Enlarge 0.672 equals 1.6
            // times BR_Offset 0.42, the same 1.6 factor seen between the SG and SS increments.
            xy.EnableBridge = false;
            xy.BR_MaxLength = 20f;
            xy.BR_InfillFeed = 0.063f;
            xy.BR_InfillSpeed = 1800;
            xy.BR_InfillIncrement = 0.8f;
            xy.BR_Offset = 0.42f;
            xy.BR_Enlarge = 0.672f;
            // Everything from here through BRM_Quantity is identical in all three profiles.
            xy.EnableRaft = true;
            xy.RaftBaseDoubleContour = true;
            xy.RB_Feed = 0.3f;
            xy.RB_Speed = 1000;
            xy.RB_Increment = 4.5f;
            xy.RB_Offsets = 1.3f;
            xy.RB_InfillRotate = 0;
            xy.RB_RG_Enlarge = 9f;
            xy.RB_Height = 0.6f;
            xy.RB_CleaningLineLength = 60f;
            // RB_RaftDefaultHeight 0.2 equals this profile's SliceThickness, but not the 0.3 of
            // the other two profiles.
            xy.RB_RaftDefaultHeight = 0.2f;
            xy.R2_Feed = 0.07f;
            xy.R2_Speed = 5000;
            xy.R2_Quantity = 1;
            xy.RG_Feed = 0.05f;
            xy.RG_Speed = 7200;
            xy.RG_Increment = 1f;
            xy.RG_InfillRotate = 90f;
            xy.RG_Quantity = 1;
            xy.RS_Feed = 0.0322f;
            xy.RS_Speed = 7200;
            xy.RS_Increment = 0.405f;
            xy.RS_InfillRotate = 10f;
            xy.RS_Enlarge = 5f;
            xy.RS_Quantity = 2;
            xy.BRM_Feed = 0.05f;
            xy.BRM_Speed = 2000;
            xy.BRM_Increment = 0.6f;
            xy.BRM_Offset = 0.25f;
            xy.BRM_Quantity = 3;
            // The retraction block is shared by every profile. Forward exceeds back by 0.05 for
            // the model (2.05 against 2) and by 0.02 for support (2.52 against 2.5).
            xy.R_IdleMoveSpeed = 7200;
            xy.R_MinLength = 2f;
            xy.R_ForceRetractionOnLayerChange = true;
            xy.R_Back = 2f;
            xy.R_BackSpeed = 4800;
            xy.R_Forward = 2.05f;
            xy.R_ForwardSpeed = 4800;
            xy.R_BackSupport = 2.5f;
            xy.R_BackSupportSpeed = 3600;
            xy.R_ForwardSupport = 2.52f;
            xy.R_ForwardSupportSpeed = 3600;
            // The waste-tower forward amounts copy R_Forward (2.05) and R_ForwardSupport (2.52).
            // Changing one of those without the matching line breaks that equality.
            xy.R_ForwardWasteTower = 2.05f;
            xy.R_ForwardSupportWasteTower = 2.52f;
            xy.R_LongJump = 0.018f;
            xy.R_LongJumpAdd = 0;
            xy.R_ForwardIdle = 0;
            // Z lift is on, with a minimum length of 2 and a lift height of 0.6. The same values
            // appear in every profile.
            xy.R_LiftZEnable = true;
            xy.R_LiftZMinLength = 2f;
            xy.R_LiftZHeight = 0.6f;
            xy.R_JumpLiftZ = 1f;
            xy.SeamZigZag = 0.25f;
            xy.InfillLineStart = false;
            // The entrance and exit angles (-65 and -125) and the lengths of 0.4 are shared. This
            // profile sets both feeds to 0.0157, where the 0.3 profiles use 0.04 and 0.0225.
            xy.ContourEntranceAngle = -65f;
            xy.ContourEntranceLength = 0.4f;
            xy.ContourEntranceFeed = 0.0157f;
            xy.ContourExitAngle = -125f;
            xy.ContourExitLength = 0.4f;
            xy.ContourExitFeed = 0.0157f;
            xy.CutInfill = 0;
            // CutContourStart 0.16 is half of CutContour 0.32. The second-contour cut values are 0
            // here, but 0.4 and 0.4 in the other two profiles.
            xy.CutContour = 0.32f;
            xy.CutContourStart = 0.16f;
            xy.CutContourSecond = 0;
            xy.CutContourSecondStart = 0;
            xy.CutContourSupport = 0.02f;
            xy.CutContourSupportStart = 0;
            // Extruder switching is on. Model uses index 0, and support, raft surface and raft all
            // share index 1.
            xy.ES_SwitchExtruder = true;
            xy.ES_ExtruderNrModel = 0;
            xy.ES_ExtruderNrSupport = 1;
            xy.ES_ExtruderNrRaftSurface = 1;
            xy.ES_ExtruderNrRaft = 1;
            // 22.05 equals the 20 retraction plus R_Forward 2.05. Likewise, 22.52 for support
            // equals 20 plus R_ForwardSupport 2.52. All four speeds here are 480.
            xy.ES_RetractionBeforeChangeToModel = 20f;
            xy.ES_RetractionBeforeChangeToModelSpeed = 480;
            xy.ES_PurgeAfterChangeToModel = 22.05f;
            xy.ES_PurgeAfterChangeToModelSpeed = 480;
            xy.ES_RetractionBeforeChangeToSupport = 20f;
            xy.ES_RetractionBeforeChangeToSupportSpeed = 480;
            xy.ES_PurgeAfterChangeToSupport = 22.52f;
            xy.ES_PurgeAfterChangeToSupportSpeed = 480;
            // A 3000 sleep is followed by 3 brushing passes. These values are the same in every
            // profile.
            xy.ES_SleepTimeBeforeBrushing = 3000;
            xy.ES_BrushingTimes = 3;
            // The waste tower is enabled and the cooling tower is not. Model and support share the
            // same tower speed (2000) and feed (0.054).
            xy.ES_WasteTowerEnable = true;
            xy.ES_CoolingTower = false;
            xy.ES_WasteTowerSizeX = 14f;
            xy.ES_WasteTowerSizeY = 14f;
            xy.ES_WasteTowerCenterX = 9f;
            xy.ES_WasteTowerCenterY = 142f;
            xy.ES_WasteTowerOffset = 0.75f;
            xy.ES_WasteTowerSpeedModel = 2000;
            xy.ES_WasteTowerSpeedSupport = 2000;
            xy.ES_WasteTowerFeedModel = 0.054f;
            xy.ES_WasteTowerFeedSupport = 0.054f;
            xy.ES_SupportOffsetZ = 0;
            // The 0.2 slice thickness is what sets this profile apart. NozzleDiameter 0.4 is
            // shared by all three.
            xy.SliceThickness = 0.2f;
            xy.NozzleDiameter = 0.4f;
            // The caller receives the only reference this method kept.
            return(xy);
        }

        /// <summary>
        /// Returns a new Configuration with SliceThickness 0.3. CreateAlternateProfile5 assigns the
        /// same properties with the same values except IV_ContourOffset (0.36 here, 0.5 there). A
        /// change meant for both profiles must therefore be made in both methods.
        /// </summary>
        public static Configuration CreateStandardProfile17()
        {
            Configuration xy = new Configuration();
            xy.InfillMinimalSegmentLength = 0.05f;
            xy.InfillMinimalSnakeLength = 0.2f;
            xy.SimplifyPolygonModel = 0.00625f;
            xy.SimplifyPolygonSupport = 0.0625f;
            xy.LayerMinTimeInfillSlow = 8;
            xy.PolygonMinTimeContourSlow = 2f;
            xy.PolygonContourSlowRatio = 0.75f;
            xy.MinSpeedLimit = 400;
            xy.OffsetTopBottomGeneration = 0.25f;
            xy.PrintInternalContoursFirst = true;
            xy.AvoidHoles = 10;
            xy.AvoidHolesOffset = 0.4f;
            xy.LinearAdvanceKFactor = 0;
            xy.TempExtruder = 235;
            xy.SupportTempExtruder = 220;
            xy.TempBed = 60;
            xy.TempChamber = 60;
            xy.LowTempModel = 60;
            xy.LowTempSupport = 90;
            xy.WarmingTimeFromLowTempModel = 90;
            xy.WarmingTimeFromLowTempSupport = 90;
            xy.WarmingMarginTimeFromLowTempModel = 10;
            xy.WarmingMarginTimeFromLowTempSupport = 10;
            xy.AutofanMinTime = 10;
            // Autofan speeds are 100 at the minimum time and 80 fixed, against 60 and 60 in
            // CreateFineProfile8.
            xy.AutofanMinTimeSpeed = 100;
            xy.AutofanMaxTime = 60;
            xy.AutofanMaxTimeSpeed = 0;
            xy.AutofanFixedEnabled = true;
            xy.AutofanFixedSpeed = 80;
            xy.VD_FanSpeed = 40;
            xy.VT_FanSpeed = 50;
            xy.VB_FanSpeed = 0;
            xy.FL_FanSpeed = 50;
            xy.SG_SS_FanSpeed = 40;
            xy.BR_FanSpeed = 100;
            xy.Raft_FanSpeed = 0;
            // From here on, most model and support feeds are higher than in CreateFineProfile8,
            // for example VD_InfillFeed 0.0777 against 0.0573.
            xy.SL_ContourFeed = 0.0564f;
            xy.SL_ContourSpeed = 1200;
            xy.SL_ContourOffset = 0.22f;
            xy.ShrinkageCompensation = 0.22f;
            xy.NozzleOffsetHole = 0.28f;
            xy.VD_InfillFeed = 0.0777f;
            // VD infill and contour speeds drop to 3000, from 5500 and 5000 in CreateFineProfile8.
            xy.VD_InfillSpeed = 3000;
            xy.VD_InfillIncrement = 1f;
            xy.VD_InfillOffset = 0.43f;
            xy.VD_InfillRotate = 45f;
            xy.VD_PrintContour = true;
            xy.VD_ContourFeed = 0.0635f;
            xy.VD_ContourSpeed = 3000;
            xy.VD_ContourOffset = 0.35f;
            xy.VD_Enlarge = 2f;
            xy.VT_InfillFeed = 0.045f;
            xy.VT_InfillSpeed = 2000;
            xy.VT_InfillIncrement = 0.375f;
            xy.VT_InfillOffset = 0.4f;
            xy.VT_InfillRotate = 45f;
            xy.VT_PrintContour = true;
            xy.VT_ContourFeed = 0.0658f;
            xy.VT_ContourSpeed = 2000;
            xy.VT_ContourOffset = 0.25f;
            xy.VT_Enlarge = 2f;
            xy.VT_Quantity = 5;
            xy.VT_SurfaceQuantity = 3;
            xy.VTS_Feed = 0.0611f;
            xy.VTS_MaxWallThickness = 2.23f;
            xy.VB_InfillFeed = 0.0398f;
            xy.VB_InfillSpeed = 2500;
            xy.VB_InfillIncrement = 0.45f;
            xy.VB_InfillOffset = 0.252f;
            xy.VB_InfillRotate = 75f;
            xy.VB_PrintContour = true;
            // Set in this profile and in CreateAlternateProfile5. CreateFineProfile8 never assigns
            // it.
            xy.VB_InfillConnectors = true;
            xy.VB_ContourFeed = 0.0445f;
            xy.VB_ContourSpeed = 3000;
            xy.VB_ContourOffset = 0.176f;
            xy.VB_Enlarge = 2f;
            // Four VB layers with two surface layers, against three and one in CreateFineProfile8.
            xy.VB_Quantity = 4;
            xy.VB_SurfaceQuantity = 2;
            xy.VS_Enable = true;
            xy.VS_Feed = 0.0421f;
            xy.VS_Speed = 1800;
            xy.VS_Increment = 0.4f;
            xy.VS_Offset = 0.18f;
            // VS_MinSegmentLength 0.5 is larger than the 0.2 used in CreateFineProfile8.
            xy.VS_MinSegmentLength = 0.5f;
            xy.VS_MinSnakeLength = 0.6f;
            xy.VS_MaxWallThickness = 3.13f;
            xy.IV_ContourFeed = 0.0564f;
            xy.IV_ContourSpeed = 3500;
            // At 0.36, this is the one value that separates this profile from
            // CreateAlternateProfile5, which uses 0.5.
            xy.IV_ContourOffset = 0.36f;
            xy.IV_InfillFeed = 0.1109f;
            xy.IV_InfillSpeed = 5000;
            xy.IV_InfillIncrement = 1f;
            xy.IV_InfillOffset = 0.52f;
            xy.IV_InfillRotate = 45f;
            xy.IV_PrintSecondContour = true;
            xy.IV_SecondContourFeed = 0.0564f;
            xy.IV_SecondContourSpeed = 3500;
            // The second contour sits at 0.5, beyond the first at 0.36. In CreateFineProfile8 the
            // second offset is the smaller one.
            xy.IV_SecondContourOffset = 0.5f;
            xy.EnableFirstLayer = false;
            xy.FL_ContourFeed = 0.0611f;
            xy.FL_ContourSpeed = 900;
            xy.FL_InfillFeed = 0.054f;
            xy.FL_InfillSpeed = 900;
            xy.FL_InfillIncrement = 0.48f;
            xy.FL_InfillOffset = 0;
            // Zero here and in CreateAlternateProfile5, against 0.05 in CreateFineProfile8.
            xy.FL_SecondLayerLower = 0;
            xy.FL_SupportFeed = 0.0682f;
            xy.FL_ModelSpace = 0;
            xy.EnableFirstLayerNoRaft = true;
            xy.FLNR_ContourFeed = 0.033f;
            xy.FLNR_ContourSpeed = 900;
            xy.FLNR_InfillFeed = 0.0432f;
            xy.FLNR_InfillSpeed = 900;
            xy.FLNR_InfillIncrement = 0.58f;
            xy.FLNR_InfillOffset = 0;
            xy.FLNR_SupportFeed = 0.0409f;
            xy.SB_Feed = 0.0445f;
            xy.SB_Speed = 3500;
            xy.SB_InfillIncrement = 5f;
            xy.SB_InfillOffset = 0.5f;
            xy.SB_InfillRotate = 165f;
            xy.SB_PyramidArea = 12f;
            xy.SB_PyramidAngle = 60f;
            // 0.6, against 0.8 in CreateFineProfile8.
            xy.SB_HorizontalSpace = 0.6f;
            xy.SB_VerticalSpaceTop = 0;
            xy.SB_VerticalSpaceBottom = 0;
            xy.SB_DefaultAngle = 45f;
            xy.SG_InfillFeed = 0.0564f;
            xy.SG_InfillSpeed = 3500;
            xy.SG_InfillIncrement = 0.648f;
            xy.SG_InfillOffset = 0.2f;
            xy.SG_InfillRotate = 75f;
            xy.SG_EatSupportBase = 0.2f;
            xy.SG_Quantity = 1;
            xy.SS_InfillFeed = 0.0327f;
            xy.SS_InfillSpeed = 3500;
            // SS increment 0.34 with offset 0.26. SG_InfillIncrement above stays at 0.648.
            xy.SS_InfillIncrement = 0.34f;
            xy.SS_InfillOffset = 0.26f;
            xy.SS_InfillRotate = 30f;
            xy.SS_PrintContour = true;
            xy.SS_ContourFeed = 0.0327f;
            xy.SS_ContourSpeed = 3500;
            xy.SS_ContourOffset = 0.2f;
            xy.SS_Enlarge = 2f;
            xy.SS_Flood = 2f;
            xy.SS_Quantity = 3;
            xy.SS_EatSupportBase = 0.2f;
            xy.SS_EatSupportGrid = 0.2f;
            xy.SS_AntiWarpingRing_Enable = true;
            xy.SS_AntiWarpingRing_Layers = 3;
            xy.SS_AntiWarpingRing_Offset = 0.5f;
            // A ring width of 0.6, which is narrower than the 0.8 of CreateFineProfile8.
            xy.SS_AntiWarpingRing_Width = 0.6f;
            xy.SBT_InfillFeed = 0.0469f;
            xy.SBT_InfillSpeed = 2000;
            xy.SBT_InfillIncrement = 0.4f;
            xy.SBT_InfillOffset = 0.2f;
            xy.SBT_InfillRotate = 45f;
            xy.SBT_Flood = 1f;
            xy.EnableBridge = false;
            xy.BR_MaxLength = 20f;
            xy.BR_InfillFeed = 0.0919f;
            xy.BR_InfillSpeed = 1800;
            xy.BR_InfillIncrement = 0.8f;
            xy.BR_Offset = 0.42f;
            xy.BR_Enlarge = 0.672f;
            xy.EnableRaft = true;
            xy.RaftBaseDoubleContour = true;
            xy.RB_Feed = 0.3f;
            xy.RB_Speed = 1000;
            xy.RB_Increment = 4.5f;
            xy.RB_Offsets = 1.3f;
            xy.RB_InfillRotate = 0;
            xy.RB_RG_Enlarge = 9f;
            xy.RB_Height = 0.6f;
            xy.RB_CleaningLineLength = 60f;
            xy.RB_RaftDefaultHeight = 0.2f;
            xy.R2_Feed = 0.07f;
            xy.R2_Speed = 5000;
            xy.R2_Quantity = 1;
            xy.RG_Feed = 0.05f;
            xy.RG_Speed = 7200;
            xy.RG_Increment = 1f;
            xy.RG_InfillRotate = 90f;
            xy.RG_Quantity = 1;
            xy.RS_Feed = 0.0322f;
            xy.RS_Speed = 7200;
            xy.RS_Increment = 0.405f;
            xy.RS_InfillRotate = 10f;
            xy.RS_Enlarge = 5f;
            xy.RS_Quantity = 2;
            xy.BRM_Feed = 0.05f;
            xy.BRM_Speed = 2000;
            xy.BRM_Increment = 0.6f;
            xy.BRM_Offset = 0.25f;
            xy.BRM_Quantity = 3;
            xy.R_IdleMoveSpeed = 7200;
            xy.R_MinLength = 2f;
            xy.R_ForceRetractionOnLayerChange = true;
            xy.R_Back = 2f;
            xy.R_BackSpeed = 4800;
            xy.R_Forward = 2.05f;
            xy.R_ForwardSpeed = 4800;
            xy.R_BackSupport = 2.5f;
            xy.R_BackSupportSpeed = 3600;
            xy.R_ForwardSupport = 2.52f;
            xy.R_ForwardSupportSpeed = 3600;
            xy.R_ForwardWasteTower = 2.05f;
            xy.R_ForwardSupportWasteTower = 2.52f;
            xy.R_LongJump = 0.018f;
            xy.R_LongJumpAdd = 0;
            xy.R_ForwardIdle = 0;
            xy.R_LiftZEnable = true;
            xy.R_LiftZMinLength = 2f;
            xy.R_LiftZHeight = 0.6f;
            xy.R_JumpLiftZ = 1f;
            xy.SeamZigZag = 0.25f;
            xy.InfillLineStart = false;
            xy.ContourEntranceAngle = -65f;
            xy.ContourEntranceLength = 0.4f;
            // The entrance feed 0.04 and exit feed 0.0225 are unequal here, while
            // CreateFineProfile8 uses 0.0157 for both.
            xy.ContourEntranceFeed = 0.04f;
            xy.ContourExitAngle = -125f;
            xy.ContourExitLength = 0.4f;
            xy.ContourExitFeed = 0.0225f;
            xy.CutInfill = 0;
            xy.CutContour = 0.32f;
            xy.CutContourStart = 0.16f;
            // Second-contour cut length and start are both 0.4, where CreateFineProfile8 uses 0
            // for both.
            xy.CutContourSecond = 0.4f;
            xy.CutContourSecondStart = 0.4f;
            xy.CutContourSupport = 0.02f;
            xy.CutContourSupportStart = 0;
            xy.ES_SwitchExtruder = true;
            xy.ES_ExtruderNrModel = 0;
            xy.ES_ExtruderNrSupport = 1;
            xy.ES_ExtruderNrRaftSurface = 1;
            xy.ES_ExtruderNrRaft = 1;
            xy.ES_RetractionBeforeChangeToModel = 20f;
            xy.ES_RetractionBeforeChangeToModelSpeed = 480;
            // The purge amounts stay 22.05 and 22.52, matching the unchanged retraction block.
            xy.ES_PurgeAfterChangeToModel = 22.05f;
            xy.ES_PurgeAfterChangeToModelSpeed = 480;
            xy.ES_RetractionBeforeChangeToSupport = 20f;
            xy.ES_RetractionBeforeChangeToSupportSpeed = 480;
            xy.ES_PurgeAfterChangeToSupport = 22.52f;
            xy.ES_PurgeAfterChangeToSupportSpeed = 480;
            xy.ES_SleepTimeBeforeBrushing = 3000;
            xy.ES_BrushingTimes = 3;
            xy.ES_WasteTowerEnable = true;
            xy.ES_CoolingTower = false;
            xy.ES_WasteTowerSizeX = 14f;
            xy.ES_WasteTowerSizeY = 14f;
            xy.ES_WasteTowerCenterX = 9f;
            xy.ES_WasteTowerCenterY = 142f;
            xy.ES_WasteTowerOffset = 0.75f;
            xy.ES_WasteTowerSpeedModel = 2000;
            xy.ES_WasteTowerSpeedSupport = 2000;
            xy.ES_WasteTowerFeedModel = 0.054f;
            xy.ES_WasteTowerFeedSupport = 0.054f;
            xy.ES_SupportOffsetZ = 0;
            // The slice thickness of 0.3 no longer equals RB_RaftDefaultHeight 0.2.
            xy.SliceThickness = 0.3f;
            xy.NozzleDiameter = 0.4f;
            return(xy);
        }

        /// <summary>
        /// Returns a new Configuration with the same assignments as CreateStandardProfile17, except
        /// IV_ContourOffset, which is 0.5 here instead of 0.36. It therefore also differs from
        /// CreateFineProfile8 in every place CreateStandardProfile17 does.
        /// </summary>
        public static Configuration CreateAlternateProfile5()
        {
            Configuration xy = new Configuration();
            xy.InfillMinimalSegmentLength = 0.05f;
            xy.InfillMinimalSnakeLength = 0.2f;
            xy.SimplifyPolygonModel = 0.00625f;
            xy.SimplifyPolygonSupport = 0.0625f;
            xy.LayerMinTimeInfillSlow = 8;
            xy.PolygonMinTimeContourSlow = 2f;
            xy.PolygonContourSlowRatio = 0.75f;
            xy.MinSpeedLimit = 400;
            xy.OffsetTopBottomGeneration = 0.25f;
            xy.PrintInternalContoursFirst = true;
            xy.AvoidHoles = 10;
            xy.AvoidHolesOffset = 0.4f;
            xy.LinearAdvanceKFactor = 0;
            xy.TempExtruder = 235;
            xy.SupportTempExtruder = 220;
            xy.TempBed = 60;
            xy.TempChamber = 60;
            xy.LowTempModel = 60;
            xy.LowTempSupport = 90;
            xy.WarmingTimeFromLowTempModel = 90;
            xy.WarmingTimeFromLowTempSupport = 90;
            xy.WarmingMarginTimeFromLowTempModel = 10;
            xy.WarmingMarginTimeFromLowTempSupport = 10;
            xy.AutofanMinTime = 10;
            xy.AutofanMinTimeSpeed = 100;
            xy.AutofanMaxTime = 60;
            xy.AutofanMaxTimeSpeed = 0;
            xy.AutofanFixedEnabled = true;
            xy.AutofanFixedSpeed = 80;
            xy.VD_FanSpeed = 40;
            xy.VT_FanSpeed = 50;
            xy.VB_FanSpeed = 0;
            xy.FL_FanSpeed = 50;
            xy.SG_SS_FanSpeed = 40;
            xy.BR_FanSpeed = 100;
            xy.Raft_FanSpeed = 0;
            xy.SL_ContourFeed = 0.0564f;
            xy.SL_ContourSpeed = 1200;
            xy.SL_ContourOffset = 0.22f;
            xy.ShrinkageCompensation = 0.22f;
            xy.NozzleOffsetHole = 0.28f;
            xy.VD_InfillFeed = 0.0777f;
            xy.VD_InfillSpeed = 3000;
            xy.VD_InfillIncrement = 1f;
            xy.VD_InfillOffset = 0.43f;
            xy.VD_InfillRotate = 45f;
            xy.VD_PrintContour = true;
            xy.VD_ContourFeed = 0.0635f;
            xy.VD_ContourSpeed = 3000;
            xy.VD_ContourOffset = 0.35f;
            xy.VD_Enlarge = 2f;
            xy.VT_InfillFeed = 0.045f;
            xy.VT_InfillSpeed = 2000;
            xy.VT_InfillIncrement = 0.375f;
            xy.VT_InfillOffset = 0.4f;
            xy.VT_InfillRotate = 45f;
            xy.VT_PrintContour = true;
            xy.VT_ContourFeed = 0.0658f;
            xy.VT_ContourSpeed = 2000;
            xy.VT_ContourOffset = 0.25f;
            xy.VT_Enlarge = 2f;
            xy.VT_Quantity = 5;
            xy.VT_SurfaceQuantity = 3;
            xy.VTS_Feed = 0.0611f;
            xy.VTS_MaxWallThickness = 2.23f;
            xy.VB_InfillFeed = 0.0398f;
            xy.VB_InfillSpeed = 2500;
            xy.VB_InfillIncrement = 0.45f;
            xy.VB_InfillOffset = 0.252f;
            xy.VB_InfillRotate = 75f;
            xy.VB_PrintContour = true;
            // Assigned true, as in CreateStandardProfile17.
            xy.VB_InfillConnectors = true;
            xy.VB_ContourFeed = 0.0445f;
            xy.VB_ContourSpeed = 3000;
            xy.VB_ContourOffset = 0.176f;
            xy.VB_Enlarge = 2f;
            xy.VB_Quantity = 4;
            xy.VB_SurfaceQuantity = 2;
            xy.VS_Enable = true;
            xy.VS_Feed = 0.0421f;
            xy.VS_Speed = 1800;
            xy.VS_Increment = 0.4f;
            xy.VS_Offset = 0.18f;
            xy.VS_MinSegmentLength = 0.5f;
            xy.VS_MinSnakeLength = 0.6f;
            xy.VS_MaxWallThickness = 3.13f;
            xy.IV_ContourFeed = 0.0564f;
            xy.IV_ContourSpeed = 3500;
            // IV_ContourOffset 0.5 is the single value that differs from CreateStandardProfile17.
            // It now matches IV_SecondContourOffset 0.5 below.
            xy.IV_ContourOffset = 0.5f;
            xy.IV_InfillFeed = 0.1109f;
            xy.IV_InfillSpeed = 5000;
            xy.IV_InfillIncrement = 1f;
            xy.IV_InfillOffset = 0.52f;
            xy.IV_InfillRotate = 45f;
            xy.IV_PrintSecondContour = true;
            xy.IV_SecondContourFeed = 0.0564f;
            xy.IV_SecondContourSpeed = 3500;
            // With both IV contour offsets at 0.5, this is the only profile here whose first and
            // second IV contours share one offset.
            xy.IV_SecondContourOffset = 0.5f;
            xy.EnableFirstLayer = false;
            xy.FL_ContourFeed = 0.0611f;
            xy.FL_ContourSpeed = 900;
            xy.FL_InfillFeed = 0.054f;
            xy.FL_InfillSpeed = 900;
            xy.FL_InfillIncrement = 0.48f;
            xy.FL_InfillOffset = 0;
            xy.FL_SecondLayerLower = 0;
            xy.FL_SupportFeed = 0.0682f;
            xy.FL_ModelSpace = 0;
            xy.EnableFirstLayerNoRaft = true;
            xy.FLNR_ContourFeed = 0.033f;
            xy.FLNR_ContourSpeed = 900;
            xy.FLNR_InfillFeed = 0.0432f;
            xy.FLNR_InfillSpeed = 900;
            xy.FLNR_InfillIncrement = 0.58f;
            xy.FLNR_InfillOffset = 0;
            xy.FLNR_SupportFeed = 0.0409f;
            xy.SB_Feed = 0.0445f;
            xy.SB_Speed = 3500;
            xy.SB_InfillIncrement = 5f;
            xy.SB_InfillOffset = 0.5f;
            xy.SB_InfillRotate = 165f;
            xy.SB_PyramidArea = 12f;
            xy.SB_PyramidAngle = 60f;
            // 0.6, the same as CreateStandardProfile17.
            xy.SB_HorizontalSpace = 0.6f;
            xy.SB_VerticalSpaceTop = 0;
            xy.SB_VerticalSpaceBottom = 0;
            xy.SB_DefaultAngle = 45f;
            xy.SG_InfillFeed = 0.0564f;
            xy.SG_InfillSpeed = 3500;
            xy.SG_InfillIncrement = 0.648f;
            xy.SG_InfillOffset = 0.2f;
            xy.SG_InfillRotate = 75f;
            xy.SG_EatSupportBase = 0.2f;
            xy.SG_Quantity = 1;
            xy.SS_InfillFeed = 0.0327f;
            xy.SS_InfillSpeed = 3500;
            xy.SS_InfillIncrement = 0.34f;
            xy.SS_InfillOffset = 0.26f;
            xy.SS_InfillRotate = 30f;
            xy.SS_PrintContour = true;
            xy.SS_ContourFeed = 0.0327f;
            xy.SS_ContourSpeed = 3500;
            xy.SS_ContourOffset = 0.2f;
            xy.SS_Enlarge = 2f;
            xy.SS_Flood = 2f;
            xy.SS_Quantity = 3;
            xy.SS_EatSupportBase = 0.2f;
            xy.SS_EatSupportGrid = 0.2f;
            xy.SS_AntiWarpingRing_Enable = true;
            xy.SS_AntiWarpingRing_Layers = 3;
            xy.SS_AntiWarpingRing_Offset = 0.5f;
            xy.SS_AntiWarpingRing_Width = 0.6f;
            xy.SBT_InfillFeed = 0.0469f;
            xy.SBT_InfillSpeed = 2000;
            xy.SBT_InfillIncrement = 0.4f;
            xy.SBT_InfillOffset = 0.2f;
            xy.SBT_InfillRotate = 45f;
            xy.SBT_Flood = 1f;
            xy.EnableBridge = false;
            xy.BR_MaxLength = 20f;
            xy.BR_InfillFeed = 0.0919f;
            xy.BR_InfillSpeed = 1800;
            xy.BR_InfillIncrement = 0.8f;
            xy.BR_Offset = 0.42f;
            xy.BR_Enlarge = 0.672f;
            xy.EnableRaft = true;
            xy.RaftBaseDoubleContour = true;
            xy.RB_Feed = 0.3f;
            xy.RB_Speed = 1000;
            xy.RB_Increment = 4.5f;
            xy.RB_Offsets = 1.3f;
            xy.RB_InfillRotate = 0;
            xy.RB_RG_Enlarge = 9f;
            xy.RB_Height = 0.6f;
            xy.RB_CleaningLineLength = 60f;
            // RB_RaftDefaultHeight 0.2 stays below this profile's 0.3 slice thickness.
            xy.RB_RaftDefaultHeight = 0.2f;
            xy.R2_Feed = 0.07f;
            xy.R2_Speed = 5000;
            xy.R2_Quantity = 1;
            xy.RG_Feed = 0.05f;
            xy.RG_Speed = 7200;
            xy.RG_Increment = 1f;
            xy.RG_InfillRotate = 90f;
            xy.RG_Quantity = 1;
            xy.RS_Feed = 0.0322f;
            xy.RS_Speed = 7200;
            xy.RS_Increment = 0.405f;
            xy.RS_InfillRotate = 10f;
            xy.RS_Enlarge = 5f;
            xy.RS_Quantity = 2;
            xy.BRM_Feed = 0.05f;
            xy.BRM_Speed = 2000;
            xy.BRM_Increment = 0.6f;
            xy.BRM_Offset = 0.25f;
            xy.BRM_Quantity = 3;
            xy.R_IdleMoveSpeed = 7200;
            xy.R_MinLength = 2f;
            xy.R_ForceRetractionOnLayerChange = true;
            xy.R_Back = 2f;
            xy.R_BackSpeed = 4800;
            xy.R_Forward = 2.05f;
            xy.R_ForwardSpeed = 4800;
            xy.R_BackSupport = 2.5f;
            xy.R_BackSupportSpeed = 3600;
            xy.R_ForwardSupport = 2.52f;
            xy.R_ForwardSupportSpeed = 3600;
            xy.R_ForwardWasteTower = 2.05f;
            xy.R_ForwardSupportWasteTower = 2.52f;
            xy.R_LongJump = 0.018f;
            xy.R_LongJumpAdd = 0;
            xy.R_ForwardIdle = 0;
            xy.R_LiftZEnable = true;
            xy.R_LiftZMinLength = 2f;
            xy.R_LiftZHeight = 0.6f;
            xy.R_JumpLiftZ = 1f;
            xy.SeamZigZag = 0.25f;
            xy.InfillLineStart = false;
            xy.ContourEntranceAngle = -65f;
            xy.ContourEntranceLength = 0.4f;
            xy.ContourEntranceFeed = 0.04f;
            xy.ContourExitAngle = -125f;
            xy.ContourExitLength = 0.4f;
            xy.ContourExitFeed = 0.0225f;
            xy.CutInfill = 0;
            xy.CutContour = 0.32f;
            xy.CutContourStart = 0.16f;
            xy.CutContourSecond = 0.4f;
            xy.CutContourSecondStart = 0.4f;
            xy.CutContourSupport = 0.02f;
            xy.CutContourSupportStart = 0;
            xy.ES_SwitchExtruder = true;
            xy.ES_ExtruderNrModel = 0;
            xy.ES_ExtruderNrSupport = 1;
            xy.ES_ExtruderNrRaftSurface = 1;
            xy.ES_ExtruderNrRaft = 1;
            xy.ES_RetractionBeforeChangeToModel = 20f;
            xy.ES_RetractionBeforeChangeToModelSpeed = 480;
            // 22.05 is again the 20 retraction plus R_Forward 2.05.
            xy.ES_PurgeAfterChangeToModel = 22.05f;
            xy.ES_PurgeAfterChangeToModelSpeed = 480;
            xy.ES_RetractionBeforeChangeToSupport = 20f;
            xy.ES_RetractionBeforeChangeToSupportSpeed = 480;
            xy.ES_PurgeAfterChangeToSupport = 22.52f;
            xy.ES_PurgeAfterChangeToSupportSpeed = 480;
            xy.ES_SleepTimeBeforeBrushing = 3000;
            xy.ES_BrushingTimes = 3;
            xy.ES_WasteTowerEnable = true;
            xy.ES_CoolingTower = false;
            xy.ES_WasteTowerSizeX = 14f;
            xy.ES_WasteTowerSizeY = 14f;
            xy.ES_WasteTowerCenterX = 9f;
            xy.ES_WasteTowerCenterY = 142f;
            xy.ES_WasteTowerOffset = 0.75f;
            xy.ES_WasteTowerSpeedModel = 2000;
            xy.ES_WasteTowerSpeedSupport = 2000;
            xy.ES_WasteTowerFeedModel = 0.054f;
            xy.ES_WasteTowerFeedSupport = 0.054f;
            xy.ES_SupportOffsetZ = 0;
            // The same 0.3 thickness as CreateStandardProfile17.
            xy.SliceThickness = 0.3f;
            xy.NozzleDiameter = 0.4f;
            // As with the other two methods, each call hands back a separate new object.
            return(xy);
        }
    }
}
