/*
 * Builds three fixed print profiles as new Configuration objects. Each one is filled by a long run
 * of literal property assignments and returned, with no input, no validation and no shared state.
 * The three methods set nearly the same properties in the same order, grouped by prefix: general
 * geometry and temperatures, fans, then feature groups such as VD_, VT_, VB_, VS_, IV_, FL_,
 * support, bridge and raft, then retraction, contour entry and cuts, and extruder switching, with
 * SliceThickness and NozzleDiameter last. CreateStandardProfile15 and CreateAlternateProfile2
 * differ only in IV_ContourOffset. CreateFineProfile11 differs from both in slice thickness, fan
 * speeds and many feed, speed, spacing and count values. Any property not named in a method keeps
 * whatever the Configuration constructor gives it.
 */
namespace PrintProfiles {
	public partial class ProfileFactory {
		/// <summary>
		/// Returns a profile with SliceThickness 0.2, against 0.3 in the other two methods. Most
		/// feed values here are lower, for example VD_InfillFeed 0.0573 against 0.0777. Several
		/// speeds are higher, for example VD_InfillSpeed 5500 against 3000. Nothing is cached, so
		/// each call gives a separate object that the caller may change freely.
		/// </summary>
		public static Melvidor.Configuration.Configuration CreateFineProfile11() {
			Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();
			// The settings from here through LinearAdvanceKFactor are identical in all three
			// profiles. The model simplification tolerance 0.00625 is a tenth of the support
			// tolerance 0.0625.
			configuration.InfillMinimalSegmentLength = 0.05f;
			configuration.InfillMinimalSnakeLength = 0.2f;
			configuration.SimplifyPolygonModel = 0.00625f;
			configuration.SimplifyPolygonSupport = 0.0625f;
			configuration.LayerMinTimeInfillSlow = 8;
			configuration.PolygonMinTimeContourSlow = 2f;
			configuration.PolygonContourSlowRatio = 0.75f;
			configuration.MinSpeedLimit = 400;
			configuration.OffsetTopBottomGeneration = 0.25f;
			configuration.PrintInternalContoursFirst = true;
			configuration.AvoidHoles = 10f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.LinearAdvanceKFactor = 0f;
			// The model and support extruders run at 235 and 220. The low temperatures are 60 for
			// the model and 90 for the support, and both use warm-up time 90 with margin 10. All
			// of these values repeat unchanged in every profile.
			configuration.TempExtruder = 235;
			configuration.SupportTempExtruder = 220;
			configuration.TempBed = 60;
			configuration.TempChamber = 60;
			configuration.LowTempModel = 60;
			configuration.LowTempSupport = 90;
			configuration.WarmingTimeFromLowTempModel = 90;
			configuration.WarmingTimeFromLowTempSupport = 90;
			configuration.WarmingMarginTimeFromLowTempModel = 10;
			configuration.WarmingMarginTimeFromLowTempSupport = 10;
			// The automatic fan is given two points: speed 60 at AutofanMinTime 10 and speed 0 at
			// AutofanMaxTime 60. The two 0.3 profiles use 100 at the first point.
			// AutofanFixedSpeed is 60 here and 80 in the other two.
			configuration.AutofanMinTime = 10f;
			// One int? local is reused for every nullable fan setting. int? is a value type, so
			// each setter receives the value the local holds at that moment. Reassigning the local
			// later does not change settings that were already made.
			int? nullable = 60;
			configuration.AutofanMinTimeSpeed = nullable;
			configuration.AutofanMaxTime = 60f;
			nullable = 0;
			configuration.AutofanMaxTimeSpeed = nullable;
			configuration.AutofanFixedEnabled = true;
			configuration.AutofanFixedSpeed = 60f;
			// These per-feature fan speeds match in all three profiles: 40 for VD_, 50 for VT_ and
			// FL_, 0 for VB_ and the raft, 40 for SG_/SS_ and 100 for BR_.
			nullable = 40;
			configuration.VD_FanSpeed = nullable;
			nullable = 50;
			configuration.VT_FanSpeed = nullable;
			nullable = 0;
			configuration.VB_FanSpeed = nullable;
			nullable = 50;
			configuration.FL_FanSpeed = nullable;
			nullable = 40;
			configuration.SG_SS_FanSpeed = nullable;
			nullable = 100;
			configuration.BR_FanSpeed = nullable;
			nullable = 0;
			configuration.Raft_FanSpeed = nullable;
			// SL_ContourFeed 0.0393 is the same literal as IV_ContourFeed, IV_SecondContourFeed
			// and SG_InfillFeed in this profile. The 0.3 profiles use 0.0564 for all four. Each is
			// a separate literal, so changing one leaves the others as they are.
			configuration.SL_ContourFeed = 0.0393f;
			configuration.SL_ContourSpeed = 1200;
			configuration.SL_ContourOffset = 0.22f;
			configuration.ShrinkageCompensation = 0.22f;
			configuration.NozzleOffsetHole = 0.28f;
			// Compared with CreateStandardProfile15, the VD_ group here has lower feeds: infill
			// 0.0573 against 0.0777 and contour 0.0472 against 0.0635. It has higher speeds, 5500
			// and 5000 against 3000 and 3000. It also has a smaller infill increment and offset,
			// 0.8 and 0.384 against 1 and 0.43.
			configuration.VD_InfillFeed = 0.0573f;
			configuration.VD_InfillSpeed = 5500;
			configuration.VD_InfillIncrement = 0.8f;
			configuration.VD_InfillOffset = 0.384f;
			configuration.VD_InfillRotate = 45f;
			configuration.VD_PrintContour = true;
			configuration.VD_ContourFeed = 0.0472f;
			configuration.VD_ContourSpeed = 5000;
			configuration.VD_ContourOffset = 0.35f;
			configuration.VD_Enlarge = 2f;
			// VT_ infill and contour both run at 4000, twice the 2000 used by the 0.3 profiles.
			// Here VT_InfillOffset 0.19 is below VT_ContourOffset 0.3, while the other two
			// profiles reverse this with 0.4 and 0.25. VT_Quantity 5 and VT_SurfaceQuantity 3 are
			// shared by all three profiles.
			configuration.VT_InfillFeed = 0.0266f;
			configuration.VT_InfillSpeed = 4000;
			configuration.VT_InfillIncrement = 0.3571f;
			configuration.VT_InfillOffset = 0.19f;
			configuration.VT_InfillRotate = 45f;
			configuration.VT_PrintContour = true;
			configuration.VT_ContourFeed = 0.0456f;
			configuration.VT_ContourSpeed = 4000;
			configuration.VT_ContourOffset = 0.3f;
			configuration.VT_Enlarge = 2f;
			configuration.VT_Quantity = 5;
			configuration.VT_SurfaceQuantity = 3;
			// VTS_Feed 0.0294 is less than half of the 0.0611 set in the other profiles.
			// VTS_MaxWallThickness 2.23 is the same everywhere.
			configuration.VTS_Feed = 0.0294f;
			configuration.VTS_MaxWallThickness = 2.23f;
			// VB_ here uses count 3 and surface count 1, against 4 and 2 in the 0.3 profiles.
			// Infill speed is 3000 against 2500. Unlike the other two methods, this one never sets
			// VB_InfillConnectors, so that property keeps the constructor's value.
			configuration.VB_InfillFeed = 0.0348f;
			configuration.VB_InfillSpeed = 3000;
			configuration.VB_InfillIncrement = 0.42f;
			configuration.VB_InfillOffset = 0.2952f;
			configuration.VB_InfillRotate = 75f;
			configuration.VB_PrintContour = true;
			configuration.VB_ContourFeed = 0.0361f;
			configuration.VB_ContourSpeed = 3000;
			configuration.VB_ContourOffset = 0.2f;
			configuration.VB_Enlarge = 2f;
			configuration.VB_Quantity = 3;
			configuration.VB_SurfaceQuantity = 1;
			// VS_Feed is 0.0203 and VS_MinSegmentLength is 0.2, against 0.0421 and 0.5 elsewhere.
			// VS_MinSnakeLength 0.6 is shared, so in this profile the snake minimum is three times
			// the segment minimum, and in the others it is 1.2 times.
			configuration.VS_Enable = true;
			configuration.VS_Feed = 0.0203f;
			configuration.VS_Speed = 1800;
			configuration.VS_Increment = 0.4f;
			configuration.VS_Offset = 0.18f;
			configuration.VS_MinSegmentLength = 0.2f;
			configuration.VS_MinSnakeLength = 0.6f;
			configuration.VS_MaxWallThickness = 3.13f;
			// IV_ infill 0.0756 at 6400 and the second contour at 6500 are faster than in the 0.3
			// profiles, which use 5000 and 3500. Here IV_SecondContourOffset 0.45 is smaller than
			// IV_ContourOffset 0.5. CreateStandardProfile15 orders these the other way, with 0.36
			// and 0.5.
			configuration.IV_ContourFeed = 0.0393f;
			configuration.IV_ContourSpeed = 3500;
			configuration.IV_ContourOffset = 0.5f;
			configuration.IV_InfillFeed = 0.0756f;
			configuration.IV_InfillSpeed = 6400;
			configuration.IV_InfillIncrement = 1f;
			configuration.IV_InfillOffset = 0.5f;
			configuration.IV_InfillRotate = 45f;
			configuration.IV_PrintSecondContour = true;
			configuration.IV_SecondContourFeed = 0.0393f;
			configuration.IV_SecondContourSpeed = 6500;
			configuration.IV_SecondContourOffset = 0.45f;
			// EnableFirstLayer is false in every profile, yet the FL_ values are still filled in.
			// FL_SecondLayerLower is 0.05 only in this profile; the others set 0.
			configuration.EnableFirstLayer = false;
			configuration.FL_ContourFeed = 0.0424f;
			configuration.FL_ContourSpeed = 900;
			configuration.FL_InfillFeed = 0.0377f;
			configuration.FL_InfillSpeed = 900;
			configuration.FL_InfillIncrement = 0.48f;
			configuration.FL_InfillOffset = 0f;
			configuration.FL_SecondLayerLower = 0.05f;
			configuration.FL_SupportFeed = 0.0472f;
			configuration.FL_ModelSpace = 0f;
			// EnableFirstLayerNoRaft is true in all three profiles. Speeds 900, increment 0.58 and
			// offset 0 are shared. Only the infill feed 0.0302 and support feed 0.0283 differ from
			// the 0.0432 and 0.0409 used elsewhere.
			configuration.EnableFirstLayerNoRaft = true;
			configuration.FLNR_ContourFeed = 0.033f;
			configuration.FLNR_ContourSpeed = 900;
			configuration.FLNR_InfillFeed = 0.0302f;
			configuration.FLNR_InfillSpeed = 900;
			configuration.FLNR_InfillIncrement = 0.58f;
			configuration.FLNR_InfillOffset = 0f;
			configuration.FLNR_SupportFeed = 0.0283f;
			// Only SB_Feed, 0.0314 against 0.0445, and SB_HorizontalSpace, 0.8 against 0.6, differ
			// from the 0.3 profiles. The increment 5, rotation 165, pyramid area 12 and angle 60,
			// and both vertical spaces of 0 are shared.
			configuration.SB_Feed = 0.0314f;
			configuration.SB_Speed = 3500;
			configuration.SB_InfillIncrement = 5f;
			configuration.SB_InfillOffset = 0.5f;
			configuration.SB_InfillRotate = 165f;
			configuration.SB_PyramidArea = 12f;
			configuration.SB_PyramidAngle = 60f;
			configuration.SB_HorizontalSpace = 0.8f;
			configuration.SB_VerticalSpaceTop = 0;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_DefaultAngle = 45f;
			// The SG_ infill rotation of 75 matches VB_InfillRotate. Its increment 0.648 and
			// SG_Quantity 1 repeat in every profile.
			configuration.SG_InfillFeed = 0.0393f;
			configuration.SG_InfillSpeed = 3500;
			configuration.SG_InfillIncrement = 0.648f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 75f;
			configuration.SG_EatSupportBase = 0.2f;
			configuration.SG_Quantity = 1;
			// In this profile SS_InfillFeed 0.0322 and SS_InfillIncrement 0.405 equal RS_Feed and
			// RS_Increment. In the 0.3 profiles SS_ uses 0.0327 and 0.34 while RS_ keeps 0.0322
			// and 0.405.
			configuration.SS_InfillFeed = 0.0322f;
			configuration.SS_InfillSpeed = 3500;
			configuration.SS_InfillIncrement = 0.405f;
			configuration.SS_InfillOffset = 0.225f;
			configuration.SS_InfillRotate = 30f;
			configuration.SS_PrintContour = true;
			configuration.SS_ContourFeed = 0.0314f;
			configuration.SS_ContourSpeed = 3500;
			configuration.SS_ContourOffset = 0.2f;
			configuration.SS_Enlarge = 2f;
			configuration.SS_Flood = 2f;
			configuration.SS_Quantity = 3;
			configuration.SS_EatSupportBase = 0.2f;
			configuration.SS_EatSupportGrid = 0.2f;
			// The anti-warping ring is on for 3 layers at offset 0.5 in every profile. Its width
			// is 0.8 here against 0.6 in the other two.
			configuration.SS_AntiWarpingRing_Enable = true;
			configuration.SS_AntiWarpingRing_Layers = 3;
			configuration.SS_AntiWarpingRing_Offset = 0.5f;
			configuration.SS_AntiWarpingRing_Width = 0.8f;
			// SBT_ differs from the other profiles only in its feed, 0.033 against 0.0469.
			configuration.SBT_InfillFeed = 0.033f;
			configuration.SBT_InfillSpeed = 2000;
			configuration.SBT_InfillIncrement = 0.4f;
			configuration.SBT_InfillOffset = 0.2f;
			configuration.SBT_InfillRotate = 45f;
			configuration.SBT_Flood = 1f;
			// EnableBridge is false in every profile, yet BR_ values are still set. BR_InfillFeed,
			// 0.063 against 0.0919, is the only BR_ value that varies.
			configuration.EnableBridge = false;
			configuration.BR_MaxLength = 20f;
			configuration.BR_InfillFeed = 0.063f;
			configuration.BR_InfillSpeed = 1800;
			configuration.BR_InfillIncrement = 0.8f;
			configuration.BR_Offset = 0.42f;
			configuration.BR_Enlarge = 0.672f;
			// Every raft value from here through BRM_Quantity is identical in all three profiles.
			// RB_Feed 0.3 is several times any other feed in the method, and it pairs with the
			// lowest raft speed, 1000, and the widest increment, 4.5.
			configuration.EnableRaft = true;
			configuration.RaftBaseDoubleContour = true;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 1000;
			configuration.RB_Increment = 4.5f;
			configuration.RB_Offsets = 1.3f;
			configuration.RB_InfillRotate = 0f;
			configuration.RB_RG_Enlarge = 9f;
			configuration.RB_Height = 0.6f;
			configuration.RB_CleaningLineLength = 60f;
			configuration.RB_RaftDefaultHeight = 0.2f;
			configuration.R2_Feed = 0.07f;
			configuration.R2_Speed = 5000;
			configuration.R2_Quantity = 1;
			configuration.RG_Feed = 0.05f;
			configuration.RG_Speed = 7200;
			configuration.RG_Increment = 1f;
			configuration.RG_InfillRotate = 90f;
			configuration.RG_Quantity = 1;
			configuration.RS_Feed = 0.0322f;
			configuration.RS_Speed = 7200;
			configuration.RS_Increment = 0.405f;
			configuration.RS_InfillRotate = 10f;
			configuration.RS_Enlarge = 5f;
			configuration.RS_Quantity = 2;
			configuration.BRM_Feed = 0.05f;
			configuration.BRM_Speed = 2000;
			configuration.BRM_Increment = 0.6f;
			configuration.BRM_Offset = 0.25f;
			configuration.BRM_Quantity = 3;
			// Retraction and travel settings are shared by all three profiles. Each forward length
			// slightly exceeds its back length: 2.05 against 2 for the model (0.05 more) and 2.52
			// against 2.5 for support (0.02 more). The waste-tower forward lengths repeat these
			// same two values as separate literals.
			configuration.R_IdleMoveSpeed = 7200;
			configuration.R_MinLength = 2f;
			configuration.R_ForceRetractionOnLayerChange = true;
			configuration.R_Back = 2f;
			configuration.R_BackSpeed = 4800;
			configuration.R_Forward = 2.05f;
			configuration.R_ForwardSpeed = 4800;
			configuration.R_BackSupport = 2.5f;
			configuration.R_BackSupportSpeed = 3600;
			configuration.R_ForwardSupport = 2.52f;
			configuration.R_ForwardSupportSpeed = 3600;
			configuration.R_ForwardWasteTower = 2.05f;
			configuration.R_ForwardSupportWasteTower = 2.52f;
			configuration.R_LongJump = 0.018f;
			configuration.R_LongJumpAdd = 0f;
			configuration.R_ForwardIdle = 0f;
			// R_LiftZMinLength 2 equals R_MinLength 2. The lift height is 0.6, and R_JumpLiftZ is
			// 1.
			configuration.R_LiftZEnable = true;
			configuration.R_LiftZMinLength = 2f;
			configuration.R_LiftZHeight = 0.6f;
			configuration.R_JumpLiftZ = 1f;
			// Entrance and exit segments are both 0.4 long, at angles -65 and -125. In this
			// profile both feeds are 0.0157. The 0.3 profiles use 0.04 for the entrance and 0.0225
			// for the exit.
			configuration.SeamZigZag = 0.25f;
			configuration.InfillLineStart = false;
			configuration.ContourEntranceAngle = -65f;
			configuration.ContourEntranceLength = 0.4f;
			configuration.ContourEntranceFeed = 0.0157f;
			configuration.ContourExitAngle = -125f;
			configuration.ContourExitLength = 0.4f;
			configuration.ContourExitFeed = 0.0157f;
			// CutContourStart 0.16 is half of CutContour 0.32 in every profile. The second-contour
			// cut and its start are 0 here, but 0.4 and 0.4 in the other two.
			configuration.CutInfill = 0f;
			configuration.CutContour = 0.32f;
			configuration.CutContourStart = 0.16f;
			configuration.CutContourSecond = 0f;
			configuration.CutContourSecondStart = 0f;
			configuration.CutContourSupport = 0.02f;
			configuration.CutContourSupportStart = 0f;
			// In every profile the model is on extruder 0, and support, raft and raft surface are
			// all on extruder 1.
			configuration.ES_SwitchExtruder = true;
			configuration.ES_ExtruderNrModel = 0;
			configuration.ES_ExtruderNrSupport = 1;
			configuration.ES_ExtruderNrRaftSurface = 1;
			configuration.ES_ExtruderNrRaft = 1;
			// ES_PurgeAfterChangeToModel 22.05 equals the 20 retracted before the change plus
			// R_Forward 2.05. Likewise 22.52 for support equals 20 plus R_ForwardSupport 2.52.
			// These are independent literals, so editing R_Forward or R_ForwardSupport does not
			// update them.
			configuration.ES_RetractionBeforeChangeToModel = 20f;
			configuration.ES_RetractionBeforeChangeToModelSpeed = 480;
			configuration.ES_PurgeAfterChangeToModel = 22.05f;
			configuration.ES_PurgeAfterChangeToModelSpeed = 480;
			configuration.ES_RetractionBeforeChangeToSupport = 20f;
			configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;
			configuration.ES_PurgeAfterChangeToSupport = 22.52f;
			configuration.ES_PurgeAfterChangeToSupportSpeed = 480;
			configuration.ES_SleepTimeBeforeBrushing = 3000;
			configuration.ES_BrushingTimes = 3;
			// The waste tower is on and the cooling tower is off. If the size spans the full width
			// around the centre, the 14 by 14 tower at (9, 142) covers x from 2 to 16 and y from
			// 135 to 149.
			configuration.ES_WasteTowerEnable = true;
			configuration.ES_CoolingTower = false;
			configuration.ES_WasteTowerSizeX = 14f;
			configuration.ES_WasteTowerSizeY = 14f;
			configuration.ES_WasteTowerCenterX = 9f;
			configuration.ES_WasteTowerCenterY = 142f;
			configuration.ES_WasteTowerOffset = 0.75f;
			configuration.ES_WasteTowerSpeedModel = 2000;
			configuration.ES_WasteTowerSpeedSupport = 2000;
			configuration.ES_WasteTowerFeedModel = 0.054f;
			configuration.ES_WasteTowerFeedSupport = 0.054f;
			// This property takes the double literal 0.0, unlike the float literals around it. A
			// double never converts implicitly to float, so the property's type must accept a
			// double.
			configuration.ES_SupportOffsetZ = 0.0;
			// SliceThickness 0.2 separates this profile from the 0.3 used by the other two
			// methods. NozzleDiameter 0.4 is the same in all three.
			configuration.SliceThickness = 0.2f;
			configuration.NozzleDiameter = 0.4f;
			// The method keeps no reference to the object it returns.
			return configuration;
		}

		/// <summary>
		/// Returns a profile with SliceThickness 0.3. Line for line it matches
		/// CreateAlternateProfile2 except for IV_ContourOffset, which is 0.36 here and 0.5 there. A
		/// change meant for both profiles has to be made in both methods.
		/// </summary>
		public static Melvidor.Configuration.Configuration CreateStandardProfile15() {
			// A new object per call, as in CreateFineProfile11; no state is shared between calls.
			Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();
			configuration.InfillMinimalSegmentLength = 0.05f;
			configuration.InfillMinimalSnakeLength = 0.2f;
			configuration.SimplifyPolygonModel = 0.00625f;
			configuration.SimplifyPolygonSupport = 0.0625f;
			configuration.LayerMinTimeInfillSlow = 8;
			configuration.PolygonMinTimeContourSlow = 2f;
			configuration.PolygonContourSlowRatio = 0.75f;
			configuration.MinSpeedLimit = 400;
			configuration.OffsetTopBottomGeneration = 0.25f;
			configuration.PrintInternalContoursFirst = true;
			configuration.AvoidHoles = 10f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.LinearAdvanceKFactor = 0f;
			configuration.TempExtruder = 235;
			configuration.SupportTempExtruder = 220;
			configuration.TempBed = 60;
			configuration.TempChamber = 60;
			configuration.LowTempModel = 60;
			configuration.LowTempSupport = 90;
			configuration.WarmingTimeFromLowTempModel = 90;
			configuration.WarmingTimeFromLowTempSupport = 90;
			configuration.WarmingMarginTimeFromLowTempModel = 10;
			configuration.WarmingMarginTimeFromLowTempSupport = 10;
			configuration.AutofanMinTime = 10f;
			// The first fan point is 100 here, against 60 in CreateFineProfile11. The other
			// autofan values, apart from AutofanFixedSpeed 80, match that method.
			int? nullable = 100;
			configuration.AutofanMinTimeSpeed = nullable;
			configuration.AutofanMaxTime = 60f;
			nullable = 0;
			configuration.AutofanMaxTimeSpeed = nullable;
			configuration.AutofanFixedEnabled = true;
			configuration.AutofanFixedSpeed = 80f;
			nullable = 40;
			configuration.VD_FanSpeed = nullable;
			nullable = 50;
			configuration.VT_FanSpeed = nullable;
			nullable = 0;
			configuration.VB_FanSpeed = nullable;
			nullable = 50;
			configuration.FL_FanSpeed = nullable;
			nullable = 40;
			configuration.SG_SS_FanSpeed = nullable;
			nullable = 100;
			configuration.BR_FanSpeed = nullable;
			nullable = 0;
			configuration.Raft_FanSpeed = nullable;
			// 0.0564 also appears as IV_ContourFeed, IV_SecondContourFeed and SG_InfillFeed in
			// this method. Each is a separate literal.
			configuration.SL_ContourFeed = 0.0564f;
			configuration.SL_ContourSpeed = 1200;
			configuration.SL_ContourOffset = 0.22f;
			configuration.ShrinkageCompensation = 0.22f;
			configuration.NozzleOffsetHole = 0.28f;
			// The VD_ infill and contour feeds are higher than in the 0.2 profile, 0.0777 and
			// 0.0635, while both speeds drop to 3000.
			configuration.VD_InfillFeed = 0.0777f;
			configuration.VD_InfillSpeed = 3000;
			configuration.VD_InfillIncrement = 1f;
			configuration.VD_InfillOffset = 0.43f;
			configuration.VD_InfillRotate = 45f;
			configuration.VD_PrintContour = true;
			configuration.VD_ContourFeed = 0.0635f;
			configuration.VD_ContourSpeed = 3000;
			configuration.VD_ContourOffset = 0.35f;
			configuration.VD_Enlarge = 2f;
			// VT_ speeds are 2000, half those of CreateFineProfile11. VT_InfillOffset 0.4 now
			// exceeds VT_ContourOffset 0.25.
			configuration.VT_InfillFeed = 0.045f;
			configuration.VT_InfillSpeed = 2000;
			configuration.VT_InfillIncrement = 0.375f;
			configuration.VT_InfillOffset = 0.4f;
			configuration.VT_InfillRotate = 45f;
			configuration.VT_PrintContour = true;
			configuration.VT_ContourFeed = 0.0658f;
			configuration.VT_ContourSpeed = 2000;
			configuration.VT_ContourOffset = 0.25f;
			configuration.VT_Enlarge = 2f;
			configuration.VT_Quantity = 5;
			configuration.VT_SurfaceQuantity = 3;
			configuration.VTS_Feed = 0.0611f;
			configuration.VTS_MaxWallThickness = 2.23f;
			configuration.VB_InfillFeed = 0.0398f;
			configuration.VB_InfillSpeed = 2500;
			configuration.VB_InfillIncrement = 0.45f;
			configuration.VB_InfillOffset = 0.252f;
			configuration.VB_InfillRotate = 75f;
			configuration.VB_PrintContour = true;
			// Set to true here and in CreateAlternateProfile2, but never set in
			// CreateFineProfile11.
			configuration.VB_InfillConnectors = true;
			configuration.VB_ContourFeed = 0.0445f;
			configuration.VB_ContourSpeed = 3000;
			configuration.VB_ContourOffset = 0.176f;
			configuration.VB_Enlarge = 2f;
			// Four VB_ layers with two surface layers, against three and one in the 0.2 profile.
			configuration.VB_Quantity = 4;
			configuration.VB_SurfaceQuantity = 2;
			configuration.VS_Enable = true;
			configuration.VS_Feed = 0.0421f;
			configuration.VS_Speed = 1800;
			configuration.VS_Increment = 0.4f;
			configuration.VS_Offset = 0.18f;
			configuration.VS_MinSegmentLength = 0.5f;
			configuration.VS_MinSnakeLength = 0.6f;
			configuration.VS_MaxWallThickness = 3.13f;
			configuration.IV_ContourFeed = 0.0564f;
			configuration.IV_ContourSpeed = 3500;
			// IV_ContourOffset 0.36 is the only value that differs from CreateAlternateProfile2,
			// which uses 0.5. Here the first contour offset is smaller than IV_SecondContourOffset
			// 0.5.
			configuration.IV_ContourOffset = 0.36f;
			configuration.IV_InfillFeed = 0.1109f;
			configuration.IV_InfillSpeed = 5000;
			configuration.IV_InfillIncrement = 1f;
			configuration.IV_InfillOffset = 0.52f;
			configuration.IV_InfillRotate = 45f;
			configuration.IV_PrintSecondContour = true;
			configuration.IV_SecondContourFeed = 0.0564f;
			configuration.IV_SecondContourSpeed = 3500;
			configuration.IV_SecondContourOffset = 0.5f;
			configuration.EnableFirstLayer = false;
			configuration.FL_ContourFeed = 0.0611f;
			configuration.FL_ContourSpeed = 900;
			configuration.FL_InfillFeed = 0.054f;
			configuration.FL_InfillSpeed = 900;
			configuration.FL_InfillIncrement = 0.48f;
			configuration.FL_InfillOffset = 0f;
			// FL_SecondLayerLower is 0 here, against 0.05 in CreateFineProfile11.
			configuration.FL_SecondLayerLower = 0f;
			configuration.FL_SupportFeed = 0.0682f;
			configuration.FL_ModelSpace = 0f;
			configuration.EnableFirstLayerNoRaft = true;
			configuration.FLNR_ContourFeed = 0.033f;
			configuration.FLNR_ContourSpeed = 900;
			configuration.FLNR_InfillFeed = 0.0432f;
			configuration.FLNR_InfillSpeed = 900;
			configuration.FLNR_InfillIncrement = 0.58f;
			configuration.FLNR_InfillOffset = 0f;
			configuration.FLNR_SupportFeed = 0.0409f;
			configuration.SB_Feed = 0.0445f;
			configuration.SB_Speed = 3500;
			configuration.SB_InfillIncrement = 5f;
			configuration.SB_InfillOffset = 0.5f;
			configuration.SB_InfillRotate = 165f;
			configuration.SB_PyramidArea = 12f;
			configuration.SB_PyramidAngle = 60f;
			// SB_HorizontalSpace 0.6 and the 0.6 ring width below both replace 0.8 from the 0.2
			// profile.
			configuration.SB_HorizontalSpace = 0.6f;
			configuration.SB_VerticalSpaceTop = 0;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_DefaultAngle = 45f;
			configuration.SG_InfillFeed = 0.0564f;
			configuration.SG_InfillSpeed = 3500;
			configuration.SG_InfillIncrement = 0.648f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 75f;
			configuration.SG_EatSupportBase = 0.2f;
			configuration.SG_Quantity = 1;
			configuration.SS_InfillFeed = 0.0327f;
			configuration.SS_InfillSpeed = 3500;
			// SS_ infill uses increment 0.34 and offset 0.26, so SS_ no longer repeats the RS_
			// increment 0.405 as it does in CreateFineProfile11.
			configuration.SS_InfillIncrement = 0.34f;
			configuration.SS_InfillOffset = 0.26f;
			configuration.SS_InfillRotate = 30f;
			configuration.SS_PrintContour = true;
			configuration.SS_ContourFeed = 0.0327f;
			configuration.SS_ContourSpeed = 3500;
			configuration.SS_ContourOffset = 0.2f;
			configuration.SS_Enlarge = 2f;
			configuration.SS_Flood = 2f;
			configuration.SS_Quantity = 3;
			configuration.SS_EatSupportBase = 0.2f;
			configuration.SS_EatSupportGrid = 0.2f;
			configuration.SS_AntiWarpingRing_Enable = true;
			configuration.SS_AntiWarpingRing_Layers = 3;
			configuration.SS_AntiWarpingRing_Offset = 0.5f;
			configuration.SS_AntiWarpingRing_Width = 0.6f;
			configuration.SBT_InfillFeed = 0.0469f;
			configuration.SBT_InfillSpeed = 2000;
			configuration.SBT_InfillIncrement = 0.4f;
			configuration.SBT_InfillOffset = 0.2f;
			configuration.SBT_InfillRotate = 45f;
			configuration.SBT_Flood = 1f;
			configuration.EnableBridge = false;
			configuration.BR_MaxLength = 20f;
			configuration.BR_InfillFeed = 0.0919f;
			configuration.BR_InfillSpeed = 1800;
			configuration.BR_InfillIncrement = 0.8f;
			configuration.BR_Offset = 0.42f;
			configuration.BR_Enlarge = 0.672f;
			configuration.EnableRaft = true;
			configuration.RaftBaseDoubleContour = true;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 1000;
			configuration.RB_Increment = 4.5f;
			configuration.RB_Offsets = 1.3f;
			configuration.RB_InfillRotate = 0f;
			configuration.RB_RG_Enlarge = 9f;
			configuration.RB_Height = 0.6f;
			configuration.RB_CleaningLineLength = 60f;
			configuration.RB_RaftDefaultHeight = 0.2f;
			configuration.R2_Feed = 0.07f;
			configuration.R2_Speed = 5000;
			configuration.R2_Quantity = 1;
			configuration.RG_Feed = 0.05f;
			configuration.RG_Speed = 7200;
			configuration.RG_Increment = 1f;
			configuration.RG_InfillRotate = 90f;
			configuration.RG_Quantity = 1;
			configuration.RS_Feed = 0.0322f;
			configuration.RS_Speed = 7200;
			configuration.RS_Increment = 0.405f;
			configuration.RS_InfillRotate = 10f;
			configuration.RS_Enlarge = 5f;
			configuration.RS_Quantity = 2;
			configuration.BRM_Feed = 0.05f;
			configuration.BRM_Speed = 2000;
			configuration.BRM_Increment = 0.6f;
			configuration.BRM_Offset = 0.25f;
			configuration.BRM_Quantity = 3;
			configuration.R_IdleMoveSpeed = 7200;
			configuration.R_MinLength = 2f;
			configuration.R_ForceRetractionOnLayerChange = true;
			configuration.R_Back = 2f;
			configuration.R_BackSpeed = 4800;
			configuration.R_Forward = 2.05f;
			configuration.R_ForwardSpeed = 4800;
			configuration.R_BackSupport = 2.5f;
			configuration.R_BackSupportSpeed = 3600;
			configuration.R_ForwardSupport = 2.52f;
			configuration.R_ForwardSupportSpeed = 3600;
			configuration.R_ForwardWasteTower = 2.05f;
			configuration.R_ForwardSupportWasteTower = 2.52f;
			configuration.R_LongJump = 0.018f;
			configuration.R_LongJumpAdd = 0f;
			configuration.R_ForwardIdle = 0f;
			configuration.R_LiftZEnable = true;
			configuration.R_LiftZMinLength = 2f;
			configuration.R_LiftZHeight = 0.6f;
			configuration.R_JumpLiftZ = 1f;
			configuration.SeamZigZag = 0.25f;
			configuration.InfillLineStart = false;
			configuration.ContourEntranceAngle = -65f;
			configuration.ContourEntranceLength = 0.4f;
			// Entrance feed 0.04 and exit feed 0.0225 differ from each other here. The 0.2 profile
			// uses 0.0157 for both.
			configuration.ContourEntranceFeed = 0.04f;
			configuration.ContourExitAngle = -125f;
			configuration.ContourExitLength = 0.4f;
			configuration.ContourExitFeed = 0.0225f;
			configuration.CutInfill = 0f;
			configuration.CutContour = 0.32f;
			configuration.CutContourStart = 0.16f;
			// Second-contour cuts are active here with 0.4 and start 0.4; CreateFineProfile11 sets
			// both to 0.
			configuration.CutContourSecond = 0.4f;
			configuration.CutContourSecondStart = 0.4f;
			configuration.CutContourSupport = 0.02f;
			configuration.CutContourSupportStart = 0f;
			configuration.ES_SwitchExtruder = true;
			configuration.ES_ExtruderNrModel = 0;
			configuration.ES_ExtruderNrSupport = 1;
			configuration.ES_ExtruderNrRaftSurface = 1;
			configuration.ES_ExtruderNrRaft = 1;
			configuration.ES_RetractionBeforeChangeToModel = 20f;
			configuration.ES_RetractionBeforeChangeToModelSpeed = 480;
			configuration.ES_PurgeAfterChangeToModel = 22.05f;
			configuration.ES_PurgeAfterChangeToModelSpeed = 480;
			configuration.ES_RetractionBeforeChangeToSupport = 20f;
			configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;
			configuration.ES_PurgeAfterChangeToSupport = 22.52f;
			configuration.ES_PurgeAfterChangeToSupportSpeed = 480;
			configuration.ES_SleepTimeBeforeBrushing = 3000;
			configuration.ES_BrushingTimes = 3;
			configuration.ES_WasteTowerEnable = true;
			configuration.ES_CoolingTower = false;
			configuration.ES_WasteTowerSizeX = 14f;
			configuration.ES_WasteTowerSizeY = 14f;
			configuration.ES_WasteTowerCenterX = 9f;
			configuration.ES_WasteTowerCenterY = 142f;
			configuration.ES_WasteTowerOffset = 0.75f;
			configuration.ES_WasteTowerSpeedModel = 2000;
			configuration.ES_WasteTowerSpeedSupport = 2000;
			configuration.ES_WasteTowerFeedModel = 0.054f;
			configuration.ES_WasteTowerFeedSupport = 0.054f;
			configuration.ES_SupportOffsetZ = 0.0;
			// Same 0.3 slice as CreateAlternateProfile2, with the same NozzleDiameter of 0.4.
			configuration.SliceThickness = 0.3f;
			configuration.NozzleDiameter = 0.4f;
			// Returns the new configuration to the caller.
			return configuration;
		}

		/// <summary>
		/// Returns a profile whose values equal those of CreateStandardProfile15, in the same
		/// order, except for IV_ContourOffset. Keeping the two methods in step is manual, because
		/// neither calls the other.
		/// </summary>
		public static Melvidor.Configuration.Configuration CreateAlternateProfile2() {
			// A fresh object each call; no cached instance is returned.
			Melvidor.Configuration.Configuration configuration = new Melvidor.Configuration.Configuration();
			configuration.InfillMinimalSegmentLength = 0.05f;
			configuration.InfillMinimalSnakeLength = 0.2f;
			configuration.SimplifyPolygonModel = 0.00625f;
			configuration.SimplifyPolygonSupport = 0.0625f;
			configuration.LayerMinTimeInfillSlow = 8;
			configuration.PolygonMinTimeContourSlow = 2f;
			configuration.PolygonContourSlowRatio = 0.75f;
			configuration.MinSpeedLimit = 400;
			configuration.OffsetTopBottomGeneration = 0.25f;
			configuration.PrintInternalContoursFirst = true;
			configuration.AvoidHoles = 10f;
			configuration.AvoidHolesOffset = 0.4f;
			configuration.LinearAdvanceKFactor = 0f;
			configuration.TempExtruder = 235;
			configuration.SupportTempExtruder = 220;
			configuration.TempBed = 60;
			configuration.TempChamber = 60;
			configuration.LowTempModel = 60;
			configuration.LowTempSupport = 90;
			configuration.WarmingTimeFromLowTempModel = 90;
			configuration.WarmingTimeFromLowTempSupport = 90;
			configuration.WarmingMarginTimeFromLowTempModel = 10;
			configuration.WarmingMarginTimeFromLowTempSupport = 10;
			configuration.AutofanMinTime = 10f;
			// Fan points 100 and 0 and fixed speed 80 match CreateStandardProfile15.
			int? nullable = 100;
			configuration.AutofanMinTimeSpeed = nullable;
			configuration.AutofanMaxTime = 60f;
			nullable = 0;
			configuration.AutofanMaxTimeSpeed = nullable;
			configuration.AutofanFixedEnabled = true;
			configuration.AutofanFixedSpeed = 80f;
			nullable = 40;
			configuration.VD_FanSpeed = nullable;
			nullable = 50;
			configuration.VT_FanSpeed = nullable;
			nullable = 0;
			configuration.VB_FanSpeed = nullable;
			nullable = 50;
			configuration.FL_FanSpeed = nullable;
			nullable = 40;
			configuration.SG_SS_FanSpeed = nullable;
			nullable = 100;
			configuration.BR_FanSpeed = nullable;
			nullable = 0;
			configuration.Raft_FanSpeed = nullable;
			configuration.SL_ContourFeed = 0.0564f;
			configuration.SL_ContourSpeed = 1200;
			configuration.SL_ContourOffset = 0.22f;
			configuration.ShrinkageCompensation = 0.22f;
			configuration.NozzleOffsetHole = 0.28f;
			configuration.VD_InfillFeed = 0.0777f;
			configuration.VD_InfillSpeed = 3000;
			configuration.VD_InfillIncrement = 1f;
			configuration.VD_InfillOffset = 0.43f;
			configuration.VD_InfillRotate = 45f;
			configuration.VD_PrintContour = true;
			configuration.VD_ContourFeed = 0.0635f;
			configuration.VD_ContourSpeed = 3000;
			configuration.VD_ContourOffset = 0.35f;
			configuration.VD_Enlarge = 2f;
			configuration.VT_InfillFeed = 0.045f;
			configuration.VT_InfillSpeed = 2000;
			configuration.VT_InfillIncrement = 0.375f;
			configuration.VT_InfillOffset = 0.4f;
			configuration.VT_InfillRotate = 45f;
			configuration.VT_PrintContour = true;
			configuration.VT_ContourFeed = 0.0658f;
			configuration.VT_ContourSpeed = 2000;
			configuration.VT_ContourOffset = 0.25f;
			configuration.VT_Enlarge = 2f;
			configuration.VT_Quantity = 5;
			configuration.VT_SurfaceQuantity = 3;
			configuration.VTS_Feed = 0.0611f;
			configuration.VTS_MaxWallThickness = 2.23f;
			configuration.VB_InfillFeed = 0.0398f;
			configuration.VB_InfillSpeed = 2500;
			configuration.VB_InfillIncrement = 0.45f;
			configuration.VB_InfillOffset = 0.252f;
			configuration.VB_InfillRotate = 75f;
			configuration.VB_PrintContour = true;
			// Set true here as in CreateStandardProfile15.
			configuration.VB_InfillConnectors = true;
			configuration.VB_ContourFeed = 0.0445f;
			configuration.VB_ContourSpeed = 3000;
			configuration.VB_ContourOffset = 0.176f;
			configuration.VB_Enlarge = 2f;
			configuration.VB_Quantity = 4;
			configuration.VB_SurfaceQuantity = 2;
			configuration.VS_Enable = true;
			configuration.VS_Feed = 0.0421f;
			configuration.VS_Speed = 1800;
			configuration.VS_Increment = 0.4f;
			configuration.VS_Offset = 0.18f;
			configuration.VS_MinSegmentLength = 0.5f;
			configuration.VS_MinSnakeLength = 0.6f;
			configuration.VS_MaxWallThickness = 3.13f;
			configuration.IV_ContourFeed = 0.0564f;
			configuration.IV_ContourSpeed = 3500;
			// IV_ContourOffset 0.5 is the value that separates this profile from
			// CreateStandardProfile15, which uses 0.36. In this profile it now equals
			// IV_SecondContourOffset 0.5.
			configuration.IV_ContourOffset = 0.5f;
			configuration.IV_InfillFeed = 0.1109f;
			configuration.IV_InfillSpeed = 5000;
			configuration.IV_InfillIncrement = 1f;
			configuration.IV_InfillOffset = 0.52f;
			configuration.IV_InfillRotate = 45f;
			configuration.IV_PrintSecondContour = true;
			configuration.IV_SecondContourFeed = 0.0564f;
			configuration.IV_SecondContourSpeed = 3500;
			// Both IV_ contours use offset 0.5 in this profile, while CreateFineProfile11 uses 0.5
			// and 0.45.
			configuration.IV_SecondContourOffset = 0.5f;
			configuration.EnableFirstLayer = false;
			configuration.FL_ContourFeed = 0.0611f;
			configuration.FL_ContourSpeed = 900;
			configuration.FL_InfillFeed = 0.054f;
			configuration.FL_InfillSpeed = 900;
			configuration.FL_InfillIncrement = 0.48f;
			configuration.FL_InfillOffset = 0f;
			configuration.FL_SecondLayerLower = 0f;
			configuration.FL_SupportFeed = 0.0682f;
			configuration.FL_ModelSpace = 0f;
			configuration.EnableFirstLayerNoRaft = true;
			configuration.FLNR_ContourFeed = 0.033f;
			configuration.FLNR_ContourSpeed = 900;
			configuration.FLNR_InfillFeed = 0.0432f;
			configuration.FLNR_InfillSpeed = 900;
			configuration.FLNR_InfillIncrement = 0.58f;
			configuration.FLNR_InfillOffset = 0f;
			configuration.FLNR_SupportFeed = 0.0409f;
			configuration.SB_Feed = 0.0445f;
			configuration.SB_Speed = 3500;
			configuration.SB_InfillIncrement = 5f;
			configuration.SB_InfillOffset = 0.5f;
			configuration.SB_InfillRotate = 165f;
			configuration.SB_PyramidArea = 12f;
			configuration.SB_PyramidAngle = 60f;
			configuration.SB_HorizontalSpace = 0.6f;
			configuration.SB_VerticalSpaceTop = 0;
			configuration.SB_VerticalSpaceBottom = 0;
			configuration.SB_DefaultAngle = 45f;
			configuration.SG_InfillFeed = 0.0564f;
			configuration.SG_InfillSpeed = 3500;
			configuration.SG_InfillIncrement = 0.648f;
			configuration.SG_InfillOffset = 0.2f;
			configuration.SG_InfillRotate = 75f;
			configuration.SG_EatSupportBase = 0.2f;
			configuration.SG_Quantity = 1;
			configuration.SS_InfillFeed = 0.0327f;
			configuration.SS_InfillSpeed = 3500;
			configuration.SS_InfillIncrement = 0.34f;
			configuration.SS_InfillOffset = 0.26f;
			configuration.SS_InfillRotate = 30f;
			configuration.SS_PrintContour = true;
			configuration.SS_ContourFeed = 0.0327f;
			configuration.SS_ContourSpeed = 3500;
			configuration.SS_ContourOffset = 0.2f;
			configuration.SS_Enlarge = 2f;
			configuration.SS_Flood = 2f;
			configuration.SS_Quantity = 3;
			configuration.SS_EatSupportBase = 0.2f;
			configuration.SS_EatSupportGrid = 0.2f;
			configuration.SS_AntiWarpingRing_Enable = true;
			configuration.SS_AntiWarpingRing_Layers = 3;
			configuration.SS_AntiWarpingRing_Offset = 0.5f;
			configuration.SS_AntiWarpingRing_Width = 0.6f;
			configuration.SBT_InfillFeed = 0.0469f;
			configuration.SBT_InfillSpeed = 2000;
			configuration.SBT_InfillIncrement = 0.4f;
			configuration.SBT_InfillOffset = 0.2f;
			configuration.SBT_InfillRotate = 45f;
			configuration.SBT_Flood = 1f;
			configuration.EnableBridge = false;
			configuration.BR_MaxLength = 20f;
			configuration.BR_InfillFeed = 0.0919f;
			configuration.BR_InfillSpeed = 1800;
			configuration.BR_InfillIncrement = 0.8f;
			configuration.BR_Offset = 0.42f;
			configuration.BR_Enlarge = 0.672f;
			configuration.EnableRaft = true;
			configuration.RaftBaseDoubleContour = true;
			configuration.RB_Feed = 0.3f;
			configuration.RB_Speed = 1000;
			configuration.RB_Increment = 4.5f;
			configuration.RB_Offsets = 1.3f;
			configuration.RB_InfillRotate = 0f;
			configuration.RB_RG_Enlarge = 9f;
			configuration.RB_Height = 0.6f;
			configuration.RB_CleaningLineLength = 60f;
			configuration.RB_RaftDefaultHeight = 0.2f;
			configuration.R2_Feed = 0.07f;
			configuration.R2_Speed = 5000;
			configuration.R2_Quantity = 1;
			configuration.RG_Feed = 0.05f;
			configuration.RG_Speed = 7200;
			configuration.RG_Increment = 1f;
			configuration.RG_InfillRotate = 90f;
			configuration.RG_Quantity = 1;
			configuration.RS_Feed = 0.0322f;
			configuration.RS_Speed = 7200;
			configuration.RS_Increment = 0.405f;
			configuration.RS_InfillRotate = 10f;
			configuration.RS_Enlarge = 5f;
			configuration.RS_Quantity = 2;
			configuration.BRM_Feed = 0.05f;
			configuration.BRM_Speed = 2000;
			configuration.BRM_Increment = 0.6f;
			configuration.BRM_Offset = 0.25f;
			configuration.BRM_Quantity = 3;
			configuration.R_IdleMoveSpeed = 7200;
			configuration.R_MinLength = 2f;
			configuration.R_ForceRetractionOnLayerChange = true;
			configuration.R_Back = 2f;
			configuration.R_BackSpeed = 4800;
			configuration.R_Forward = 2.05f;
			configuration.R_ForwardSpeed = 4800;
			configuration.R_BackSupport = 2.5f;
			configuration.R_BackSupportSpeed = 3600;
			configuration.R_ForwardSupport = 2.52f;
			configuration.R_ForwardSupportSpeed = 3600;
			configuration.R_ForwardWasteTower = 2.05f;
			configuration.R_ForwardSupportWasteTower = 2.52f;
			configuration.R_LongJump = 0.018f;
			configuration.R_LongJumpAdd = 0f;
			configuration.R_ForwardIdle = 0f;
			configuration.R_LiftZEnable = true;
			configuration.R_LiftZMinLength = 2f;
			configuration.R_LiftZHeight = 0.6f;
			configuration.R_JumpLiftZ = 1f;
			configuration.SeamZigZag = 0.25f;
			configuration.InfillLineStart = false;
			configuration.ContourEntranceAngle = -65f;
			configuration.ContourEntranceLength = 0.4f;
			configuration.ContourEntranceFeed = 0.04f;
			configuration.ContourExitAngle = -125f;
			configuration.ContourExitLength = 0.4f;
			configuration.ContourExitFeed = 0.0225f;
			configuration.CutInfill = 0f;
			configuration.CutContour = 0.32f;
			configuration.CutContourStart = 0.16f;
			// Second-contour cut 0.4 with start 0.4, the same as CreateStandardProfile15.
			configuration.CutContourSecond = 0.4f;
			configuration.CutContourSecondStart = 0.4f;
			configuration.CutContourSupport = 0.02f;
			configuration.CutContourSupportStart = 0f;
			configuration.ES_SwitchExtruder = true;
			configuration.ES_ExtruderNrModel = 0;
			configuration.ES_ExtruderNrSupport = 1;
			configuration.ES_ExtruderNrRaftSurface = 1;
			configuration.ES_ExtruderNrRaft = 1;
			configuration.ES_RetractionBeforeChangeToModel = 20f;
			configuration.ES_RetractionBeforeChangeToModelSpeed = 480;
			// As in the other methods, 22.05 is 20 plus R_Forward 2.05, and 22.52 below is 20 plus
			// R_ForwardSupport 2.52, all as separate literals.
			configuration.ES_PurgeAfterChangeToModel = 22.05f;
			configuration.ES_PurgeAfterChangeToModelSpeed = 480;
			configuration.ES_RetractionBeforeChangeToSupport = 20f;
			configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;
			configuration.ES_PurgeAfterChangeToSupport = 22.52f;
			configuration.ES_PurgeAfterChangeToSupportSpeed = 480;
			configuration.ES_SleepTimeBeforeBrushing = 3000;
			configuration.ES_BrushingTimes = 3;
			configuration.ES_WasteTowerEnable = true;
			configuration.ES_CoolingTower = false;
			configuration.ES_WasteTowerSizeX = 14f;
			configuration.ES_WasteTowerSizeY = 14f;
			configuration.ES_WasteTowerCenterX = 9f;
			configuration.ES_WasteTowerCenterY = 142f;
			configuration.ES_WasteTowerOffset = 0.75f;
			configuration.ES_WasteTowerSpeedModel = 2000;
			configuration.ES_WasteTowerSpeedSupport = 2000;
			configuration.ES_WasteTowerFeedModel = 0.054f;
			configuration.ES_WasteTowerFeedSupport = 0.054f;
			configuration.ES_SupportOffsetZ = 0.0;
			// The 0.3 slice is shared with CreateStandardProfile15; only CreateFineProfile11 uses
			// 0.2.
			configuration.SliceThickness = 0.3f;
			configuration.NozzleDiameter = 0.4f;
			// Returns the new object; the method keeps no reference to it.
			return configuration;
		}
	}
}
