/*
 * Builds three ready-made Configuration objects from hard-coded literals. Each static method
 * creates a new Configuration, assigns one long run of properties and returns the object. None of
 * them takes an argument or reads one property to set another, so every value comes straight from
 * the literal on its line, and any property left unassigned keeps whatever the Configuration
 * constructor gives it. CreateRevisedProfile repeats CreateBaseProfile except for two IV_
 * settings, while CreateThickLayerProfile raises SliceThickness from 0.15 to 0.2 and changes many
 * feed, speed, spacing and fan values along with it. Because the three lists are copies rather
 * than a shared helper, a setting added to one method reaches the others only if it is added there
 * as well.
 */
using Melvidor.Configuration;

namespace PrintProfiles
{
    public partial class ProfileFactory
    {
        /// <summary>
        /// Returns a Configuration filled with the baseline values and checks none of them. The
        /// other two methods assign the same properties in the same order, so the three bodies can
        /// be compared line for line to see exactly where a profile differs from this one.
        /// </summary>
        public static Configuration CreateBaseProfile()
        {
            // Each call constructs its own instance with new; nothing is cached, so the caller
            // receives an object that no earlier call has returned.
            Configuration configuration = new Configuration();
            // InfillMinimalSegmentLength 0.05 and InfillMinimalSnakeLength 0.2 form one pair; the
            // VS_ group below has its own pair, 0.2 and 0.6, which are four and three times these
            // values. All three profiles use the same numbers.
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            // SimplifyPolygonSupport (0.0625) is ten times SimplifyPolygonModel (0.00625). Both
            // literals are identical in all three profiles, so changing one profile's
            // simplification means editing that method alone.
            configuration.SimplifyPolygonModel = 0.00625f;
            configuration.SimplifyPolygonSupport = 0.0625f;
            // LayerMinTimeInfillSlow and MinSpeedLimit are written as integer literals, while the
            // neighbouring time and ratio settings use float literals with the f suffix.
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3f;
            configuration.PolygonContourSlowRatio = 0.8f;
            configuration.MinSpeedLimit = 300;
            configuration.OffsetTopBottomGeneration = 0.25f;
            configuration.PrintInternalContoursFirst = false;
            configuration.AvoidHoles = 10f;
            configuration.AvoidHolesOffset = 0.4f;
            // LinearAdvanceKFactor is 0 in every profile in this class.
            configuration.LinearAdvanceKFactor = 0f;
            // TempExtruder 275, TempBed 80 and TempChamber 80 are the same in all three profiles,
            // and SupportTempExtruder is 0 in each. The differences between profiles therefore lie
            // in the motion, feed and fan settings, not in these temperatures.
            configuration.TempExtruder = 275;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;
            configuration.TempChamber = 80;
            // AutofanMinTime 10 is paired with AutofanMinTimeSpeed 100, and AutofanMaxTime 30 with
            // AutofanMaxTimeSpeed 30, so the shorter time carries the higher speed.
            // CreateThickLayerProfile keeps the 10/100 end and moves the other end to 20/20.
            configuration.AutofanMinTime = 10f;
            // The fan speeds are written as new int?(n), so the target properties are nullable.
            // Every profile here supplies a value, so this code leaves none of them null even
            // though the type allows it.
            configuration.AutofanMinTimeSpeed = new int?(100);
            configuration.AutofanMaxTime = 30f;
            configuration.AutofanMaxTimeSpeed = new int?(30);
            // Here the fixed-speed mode is on at 40. CreateThickLayerProfile turns
            // AutofanFixedEnabled off but still assigns AutofanFixedSpeed, so that value is
            // present even when the flag is false.
            configuration.AutofanFixedEnabled = true;
            configuration.AutofanFixedSpeed = 40f;
            configuration.VD_FanSpeed = new int?(100);
            // VT_FanSpeed is 0 here while VD_, VB_ and FL_ fans are 100. CreateThickLayerProfile
            // raises VT_FanSpeed to 100, so in that profile all four match.
            configuration.VT_FanSpeed = new int?(0);
            configuration.VB_FanSpeed = new int?(100);
            configuration.FL_FanSpeed = new int?(100);
            configuration.SG_SS_FanSpeed = new int?(50);
            configuration.BR_FanSpeed = new int?(50);
            configuration.Raft_FanSpeed = new int?(0);
            // SL_ContourOffset and ShrinkageCompensation are both 0.22 in every profile, but they
            // are separate literals. Editing one does not move the other.
            configuration.SL_ContourFeed = 0.0336f;
            configuration.SL_ContourSpeed = 1200;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            // NozzleOffsetHole is 0.31 here and in CreateRevisedProfile, and 0.3 in
            // CreateThickLayerProfile.
            configuration.NozzleOffsetHole = 0.31f;
            // VD_InfillIncrement 0.576 equals 1.2 × FL_InfillIncrement (1.2 × 0.48 = 0.576). The
            // relation holds only because both literals were written that way; nothing recomputes
            // it.
            configuration.VD_InfillFeed = 0.0408f;
            configuration.VD_InfillSpeed = 2400;
            configuration.VD_InfillIncrement = 0.576f;
            configuration.VD_InfillOffset = 0.36f;
            configuration.VD_InfillRotate = 45f;
            // With VD_PrintContour true, the VD_Contour feed, speed and offset that follow take
            // part in the profile. They are assigned even if the flag is later switched off.
            configuration.VD_PrintContour = true;
            configuration.VD_ContourFeed = 0.036f;
            // VD_ContourSpeed matches VD_InfillSpeed at 2400 here. CreateThickLayerProfile halves
            // only the contour speed, to 1200.
            configuration.VD_ContourSpeed = 2400;
            configuration.VD_ContourOffset = 0.4f;
            configuration.VD_Enlarge = 2f;
            // The VT_ block mirrors the VD_ block: infill feed, speed, increment, offset and
            // rotation, then a contour, an enlargement and two counts. Its infill feed of 0.0194
            // is the lowest infill feed in this profile.
            configuration.VT_InfillFeed = 0.0194f;
            configuration.VT_InfillSpeed = 2100;
            configuration.VT_InfillIncrement = 0.38f;
            configuration.VT_InfillOffset = 0.18f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_PrintContour = true;
            configuration.VT_ContourFeed = 0.0336f;
            configuration.VT_ContourSpeed = 2400;
            configuration.VT_ContourOffset = 0.36f;
            configuration.VT_Enlarge = 2f;
            // VT_Quantity 8 with VT_SurfaceQuantity 4. CreateThickLayerProfile lowers VT_Quantity
            // to 7 and keeps VT_SurfaceQuantity at 4.
            configuration.VT_Quantity = 8;
            configuration.VT_SurfaceQuantity = 4;
            // VTS_MaxWallThickness 2.23 and the later VS_MaxWallThickness 3.13 are the same in all
            // three profiles; only VTS_Feed and VS_Feed change between them.
            configuration.VTS_Feed = 0.0207f;
            configuration.VTS_MaxWallThickness = 2.23f;
            configuration.VB_InfillFeed = 0.0313f;
            configuration.VB_InfillSpeed = 1500;
            configuration.VB_InfillIncrement = 0.5f;
            configuration.VB_InfillOffset = 0.342f;
            // VB_InfillRotate is 75, unlike the 45 used by VD_ and VT_. SG_InfillRotate below is
            // also 75.
            configuration.VB_InfillRotate = 75f;
            configuration.VB_PrintContour = true;
            configuration.VB_InfillConnectors = true;
            configuration.VB_ContourFeed = 0.0325f;
            configuration.VB_ContourSpeed = 1200;
            configuration.VB_ContourOffset = 0.2f;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 4;
            // The u suffix makes this a uint literal, unlike the plain integer literals given to
            // the other quantity settings.
            configuration.VB_SurfaceQuantity = 1u;
            // VS_Enable is true in all three profiles. The VS_ group carries its own minimum
            // segment and snake lengths in place of the general InfillMinimal values set at the
            // top.
            configuration.VS_Enable = true;
            configuration.VS_Feed = 0.0218f;
            configuration.VS_Speed = 3000;
            configuration.VS_Increment = 0.4f;
            configuration.VS_Offset = 0.18f;
            configuration.VS_MinSegmentLength = 0.2f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_MaxWallThickness = 3.13f;
            configuration.IV_ContourFeed = 0.0289f;
            configuration.IV_ContourSpeed = 2700;
            // IV_ContourOffset 0.35 is one of the two values that CreateRevisedProfile changes.
            // There it becomes 0.52, the same as IV_SecondContourOffset.
            configuration.IV_ContourOffset = 0.35f;
            configuration.IV_InfillFeed = 0.0502f;
            configuration.IV_InfillSpeed = 3000;
            // IV_InfillIncrement 1 is the other value CreateRevisedProfile changes; there it is
            // set to 0.
            configuration.IV_InfillIncrement = 1f;
            configuration.IV_InfillOffset = 0.59f;
            configuration.IV_InfillRotate = 45f;
            // With IV_PrintSecondContour true, the second contour uses the same feed as the first
            // (0.0289) but a higher speed, 3600 against 2700, and a larger offset, 0.52 against
            // 0.35.
            configuration.IV_PrintSecondContour = true;
            configuration.IV_SecondContourFeed = 0.0289f;
            configuration.IV_SecondContourSpeed = 3600;
            configuration.IV_SecondContourOffset = 0.52f;
            // The FL_ settings follow EnableFirstLayer, and the FLNR_ settings further down follow
            // EnableFirstLayerNoRaft. Both flags are true in every profile, so both groups are
            // populated.
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0348f;
            configuration.FL_ContourSpeed = 1200;
            configuration.FL_InfillFeed = 0.0301f;
            configuration.FL_InfillSpeed = 1200;
            configuration.FL_InfillIncrement = 0.48f;
            configuration.FL_InfillOffset = 0f;
            // FL_SecondLayerLower 0.0375 equals SliceThickness / 4 (0.15 / 4). In
            // CreateThickLayerProfile, 0.05 equals 0.2 / 4. Both are literals, so changing
            // SliceThickness alone does not keep them in step.
            configuration.FL_SecondLayerLower = 0.0375f;
            configuration.FL_SupportFeed = 0.036f;
            configuration.FL_ModelSpace = 0.2f;
            // Every FLNR_ feed is lower than its FL_ counterpart, here 0.0244 against 0.0348 for
            // the contour, 0.0241 against 0.0301 for the infill and 0.0216 against 0.036 for
            // support. The same ordering holds in all three profiles.
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0244f;
            configuration.FLNR_ContourSpeed = 1200;
            configuration.FLNR_InfillFeed = 0.0241f;
            configuration.FLNR_InfillSpeed = 1200;
            configuration.FLNR_InfillIncrement = 0.48f;
            configuration.FLNR_InfillOffset = 0f;
            configuration.FLNR_SupportFeed = 0.0216f;
            // The SB_ group uses a wide infill spacing of 3 and a rotation of 165. Its pyramid and
            // spacing values are identical in all three profiles; only SB_Feed and
            // SB_InfillIncrement vary.
            configuration.SB_Feed = 0.023f;
            configuration.SB_Speed = 2400;
            configuration.SB_InfillIncrement = 3f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165f;
            configuration.SB_PyramidArea = 12f;
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.8f;
            // SB_VerticalSpaceTop 1 and SB_VerticalSpaceBottom 0 are integer literals, in contrast
            // to the float SB_HorizontalSpace of 0.8 just above.
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30f;
            // SG_InfillIncrement 1.008 equals 2.1 × FL_InfillIncrement (2.1 × 0.48).
            // CreateThickLayerProfile uses 0.768, which is 1.6 × 0.48.
            configuration.SG_InfillFeed = 0.0479f;
            configuration.SG_InfillSpeed = 1500;
            configuration.SG_InfillIncrement = 1.008f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            // SS_InfillOffset 0.19 is exactly half of SS_InfillIncrement 0.38.
            // CreateThickLayerProfile keeps that ratio with 0.26 and 0.52.
            configuration.SS_InfillFeed = 0.0206f;
            configuration.SS_InfillSpeed = 2100;
            configuration.SS_InfillIncrement = 0.38f;
            configuration.SS_InfillOffset = 0.19f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0206f;
            configuration.SS_ContourSpeed = 2100;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 2f;
            // SS_Quantity 4 here and in CreateRevisedProfile; CreateThickLayerProfile uses 3.
            configuration.SS_Quantity = 4;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            // The anti-warping ring is off in all three profiles, and none of them assigns any
            // further SS_AntiWarpingRing settings.
            configuration.SS_AntiWarpingRing_Enable = false;
            // In the BR_ values, BR_Offset is half of BR_InfillIncrement and BR_Enlarge is 0.8
            // times it: 0.96 gives 0.48 and 0.768. CreateThickLayerProfile follows the same ratios
            // with 0.7, 0.35 and 0.56.
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 15f;
            configuration.BR_InfillFeed = 0.055f;
            configuration.BR_InfillSpeed = 1500;
            configuration.BR_InfillIncrement = 0.96f;
            configuration.BR_Offset = 0.48f;
            configuration.BR_Enlarge = 0.768f;
            // The raft settings, RB_, R2_, RG_, RS_ and BRM_, are identical in all three profiles.
            // Changing the raft therefore means editing every method.
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 600;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_RG_Enlarge = 9f;
            configuration.RB_Height = 0.5f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 3000;
            // The per-group counts are R2_Quantity 1, RG_Quantity 2, RS_Quantity 3 and
            // BRM_Quantity 3.
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 3000;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 2;
            configuration.RS_Feed = 0.03f;
            configuration.RS_Speed = 3000;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 3;
            configuration.BRM_Feed = 0.07f;
            configuration.BRM_Speed = 3000;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0f;
            configuration.BRM_Quantity = 3;
            // R_MinLength 2 equals R_LiftZMinLength 2 set a few lines below. Both are the same in
            // all three profiles.
            configuration.R_IdleMoveSpeed = 7200;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            // R_Forward 0.8025 is R_Back 0.8 plus 0.0025, and R_ForwardWasteTower repeats 0.8025.
            // CreateThickLayerProfile sets R_Forward and R_ForwardWasteTower to 0.8, equal to
            // R_Back.
            configuration.R_Back = 0.8f;
            configuration.R_BackSpeed = 2200;
            configuration.R_Forward = 0.8025f;
            configuration.R_ForwardSpeed = 2200;
            // All of the support variants, both distances and speeds, are 0 in every profile.
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 0.8025f;
            configuration.R_ForwardSupportWasteTower = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 2f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0f;
            configuration.SeamZigZag = 0.25f;
            configuration.InfillLineStart = false;
            // The entrance and exit lead-ins share a length of 0.4 and a feed of 0.0135, and
            // differ only in angle (-65 against -125). CreateThickLayerProfile raises both feeds
            // to 0.0163.
            configuration.ContourEntranceAngle = -65f;
            configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0.0135f;
            configuration.ContourExitAngle = -125f;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0.0135f;
            // CutContourStart 0.16 is half of CutContour 0.32, the support pair is 0.16 for both,
            // and the second-contour pair and CutInfill are 0. These values are the same in all
            // three profiles.
            configuration.CutInfill = 0f;
            configuration.CutContour = 0.32f;
            configuration.CutContourStart = 0.16f;
            configuration.CutContourSecond = 0f;
            configuration.CutContourSecondStart = 0f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            // ES_SwitchExtruder is false and every ES_ExtruderNr value is 0 in all three profiles.
            // The change-over, purge and waste-tower settings that follow are still filled in.
            configuration.ES_SwitchExtruder = false;
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_RetractionBeforeChangeToModel = 20f;
            configuration.ES_RetractionBeforeChangeToModelSpeed = 480;
            // ES_PurgeAfterChangeToModel 20.8025 equals ES_RetractionBeforeChangeToModel 20 plus
            // R_Forward 0.8025. The support pair, 20 and 20, likewise matches R_ForwardSupport 0.
            // CreateThickLayerProfile keeps this with 20 + 0.8 = 20.8, but each number is a
            // separate literal that has to be edited by hand.
            configuration.ES_PurgeAfterChangeToModel = 20.8025f;
            configuration.ES_PurgeAfterChangeToModelSpeed = 480;
            configuration.ES_RetractionBeforeChangeToSupport = 20f;
            configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;
            configuration.ES_PurgeAfterChangeToSupport = 20f;
            configuration.ES_PurgeAfterChangeToSupportSpeed = 480;
            configuration.ES_SleepTimeBeforeBrushing = 0;
            configuration.ES_BrushingTimes = 0;
            // The waste tower and cooling tower are disabled, yet the tower size (14 × 14), centre
            // (9, 142), offset, speeds and feeds are still assigned. These geometry values are the
            // same in all three profiles.
            configuration.ES_WasteTowerEnable = false;
            configuration.ES_CoolingTower = false;
            configuration.ES_WasteTowerSizeX = 14f;
            configuration.ES_WasteTowerSizeY = 14f;
            configuration.ES_WasteTowerCenterX = 9f;
            configuration.ES_WasteTowerCenterY = 142f;
            configuration.ES_WasteTowerOffset = 0.75f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            // ES_WasteTowerFeedModel and ES_WasteTowerFeedSupport share 0.0456 here and in
            // CreateRevisedProfile; CreateThickLayerProfile uses 0.0529 for both.
            configuration.ES_WasteTowerFeedModel = 0.0456f;
            configuration.ES_WasteTowerFeedSupport = 0.0456f;
            // 0.0 has no f suffix, so it is a double literal, unlike the float literals around it.
            configuration.ES_SupportOffsetZ = 0.0;
            // SliceThickness 0.15 and NozzleDiameter 0.4 are set last. CreateThickLayerProfile
            // changes only SliceThickness, to 0.2, and keeps the same NozzleDiameter.
            configuration.SliceThickness = 0.15f;
            configuration.NozzleDiameter = 0.4f;
            return configuration;
        }

        /// <summary>
        /// Returns a Configuration matching CreateBaseProfile except for two settings:
        /// IV_ContourOffset is 0.52 rather than 0.35, and IV_InfillIncrement is 0 rather than 1. A
        /// shared value changed in CreateBaseProfile must also be changed here to keep this
        /// relationship.
        /// </summary>
        public static Configuration CreateRevisedProfile()
        {
            Configuration configuration = new Configuration();
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            configuration.SimplifyPolygonModel = 0.00625f;
            configuration.SimplifyPolygonSupport = 0.0625f;
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3f;
            configuration.PolygonContourSlowRatio = 0.8f;
            configuration.MinSpeedLimit = 300;
            configuration.OffsetTopBottomGeneration = 0.25f;
            configuration.PrintInternalContoursFirst = false;
            configuration.AvoidHoles = 10f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.LinearAdvanceKFactor = 0f;
            configuration.TempExtruder = 275;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;
            configuration.TempChamber = 80;
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMinTimeSpeed = new int?(100);
            configuration.AutofanMaxTime = 30f;
            configuration.AutofanMaxTimeSpeed = new int?(30);
            configuration.AutofanFixedEnabled = true;
            configuration.AutofanFixedSpeed = 40f;
            configuration.VD_FanSpeed = new int?(100);
            configuration.VT_FanSpeed = new int?(0);
            configuration.VB_FanSpeed = new int?(100);
            configuration.FL_FanSpeed = new int?(100);
            configuration.SG_SS_FanSpeed = new int?(50);
            configuration.BR_FanSpeed = new int?(50);
            configuration.Raft_FanSpeed = new int?(0);
            configuration.SL_ContourFeed = 0.0336f;
            configuration.SL_ContourSpeed = 1200;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.NozzleOffsetHole = 0.31f;
            configuration.VD_InfillFeed = 0.0408f;
            configuration.VD_InfillSpeed = 2400;
            configuration.VD_InfillIncrement = 0.576f;
            configuration.VD_InfillOffset = 0.36f;
            configuration.VD_InfillRotate = 45f;
            configuration.VD_PrintContour = true;
            configuration.VD_ContourFeed = 0.036f;
            configuration.VD_ContourSpeed = 2400;
            configuration.VD_ContourOffset = 0.4f;
            configuration.VD_Enlarge = 2f;
            configuration.VT_InfillFeed = 0.0194f;
            configuration.VT_InfillSpeed = 2100;
            configuration.VT_InfillIncrement = 0.38f;
            configuration.VT_InfillOffset = 0.18f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_PrintContour = true;
            configuration.VT_ContourFeed = 0.0336f;
            configuration.VT_ContourSpeed = 2400;
            configuration.VT_ContourOffset = 0.36f;
            configuration.VT_Enlarge = 2f;
            configuration.VT_Quantity = 8;
            configuration.VT_SurfaceQuantity = 4;
            configuration.VTS_Feed = 0.0207f;
            configuration.VTS_MaxWallThickness = 2.23f;
            configuration.VB_InfillFeed = 0.0313f;
            configuration.VB_InfillSpeed = 1500;
            configuration.VB_InfillIncrement = 0.5f;
            configuration.VB_InfillOffset = 0.342f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_PrintContour = true;
            configuration.VB_InfillConnectors = true;
            configuration.VB_ContourFeed = 0.0325f;
            configuration.VB_ContourSpeed = 1200;
            configuration.VB_ContourOffset = 0.2f;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 4;
            configuration.VB_SurfaceQuantity = 1u;
            configuration.VS_Enable = true;
            configuration.VS_Feed = 0.0218f;
            configuration.VS_Speed = 3000;
            configuration.VS_Increment = 0.4f;
            configuration.VS_Offset = 0.18f;
            configuration.VS_MinSegmentLength = 0.2f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_MaxWallThickness = 3.13f;
            configuration.IV_ContourFeed = 0.0289f;
            configuration.IV_ContourSpeed = 2700;
            // Here IV_ContourOffset equals IV_SecondContourOffset (0.52), so the first and second
            // IV_ contours use the same offset.
            configuration.IV_ContourOffset = 0.52f;
            configuration.IV_InfillFeed = 0.0502f;
            configuration.IV_InfillSpeed = 3000;
            // An increment of 0 here, where CreateBaseProfile and CreateThickLayerProfile use 1.
            configuration.IV_InfillIncrement = 0f;
            configuration.IV_InfillOffset = 0.59f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_PrintSecondContour = true;
            configuration.IV_SecondContourFeed = 0.0289f;
            configuration.IV_SecondContourSpeed = 3600;
            configuration.IV_SecondContourOffset = 0.52f;
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0348f;
            configuration.FL_ContourSpeed = 1200;
            configuration.FL_InfillFeed = 0.0301f;
            configuration.FL_InfillSpeed = 1200;
            configuration.FL_InfillIncrement = 0.48f;
            configuration.FL_InfillOffset = 0f;
            configuration.FL_SecondLayerLower = 0.0375f;
            configuration.FL_SupportFeed = 0.036f;
            configuration.FL_ModelSpace = 0.2f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0244f;
            configuration.FLNR_ContourSpeed = 1200;
            configuration.FLNR_InfillFeed = 0.0241f;
            configuration.FLNR_InfillSpeed = 1200;
            configuration.FLNR_InfillIncrement = 0.48f;
            configuration.FLNR_InfillOffset = 0f;
            configuration.FLNR_SupportFeed = 0.0216f;
            configuration.SB_Feed = 0.023f;
            configuration.SB_Speed = 2400;
            configuration.SB_InfillIncrement = 3f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165f;
            configuration.SB_PyramidArea = 12f;
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.8f;
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30f;
            configuration.SG_InfillFeed = 0.0479f;
            configuration.SG_InfillSpeed = 1500;
            configuration.SG_InfillIncrement = 1.008f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            configuration.SS_InfillFeed = 0.0206f;
            configuration.SS_InfillSpeed = 2100;
            configuration.SS_InfillIncrement = 0.38f;
            configuration.SS_InfillOffset = 0.19f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0206f;
            configuration.SS_ContourSpeed = 2100;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 2f;
            configuration.SS_Quantity = 4;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 15f;
            configuration.BR_InfillFeed = 0.055f;
            configuration.BR_InfillSpeed = 1500;
            configuration.BR_InfillIncrement = 0.96f;
            configuration.BR_Offset = 0.48f;
            configuration.BR_Enlarge = 0.768f;
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 600;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_RG_Enlarge = 9f;
            configuration.RB_Height = 0.5f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 3000;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 3000;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 2;
            configuration.RS_Feed = 0.03f;
            configuration.RS_Speed = 3000;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 3;
            configuration.BRM_Feed = 0.07f;
            configuration.BRM_Speed = 3000;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0f;
            configuration.BRM_Quantity = 3;
            configuration.R_IdleMoveSpeed = 7200;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            configuration.R_Back = 0.8f;
            configuration.R_BackSpeed = 2200;
            configuration.R_Forward = 0.8025f;
            configuration.R_ForwardSpeed = 2200;
            configuration.R_BackSupport = 0f;
            configuration.R_BackSupportSpeed = 0;
            configuration.R_ForwardSupport = 0f;
            configuration.R_ForwardSupportSpeed = 0;
            configuration.R_ForwardWasteTower = 0.8025f;
            configuration.R_ForwardSupportWasteTower = 0f;
            configuration.R_LongJump = 0f;
            configuration.R_LongJumpAdd = 0f;
            configuration.R_ForwardIdle = 0f;
            configuration.R_LiftZEnable = true;
            configuration.R_LiftZMinLength = 2f;
            configuration.R_LiftZHeight = 0.2f;
            configuration.R_JumpLiftZ = 0f;
            configuration.SeamZigZag = 0.25f;
            configuration.InfillLineStart = false;
            configuration.ContourEntranceAngle = -65f;
            configuration.ContourEntranceLength = 0.4f;
            configuration.ContourEntranceFeed = 0.0135f;
            configuration.ContourExitAngle = -125f;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0.0135f;
            configuration.CutInfill = 0f;
            configuration.CutContour = 0.32f;
            configuration.CutContourStart = 0.16f;
            configuration.CutContourSecond = 0f;
            configuration.CutContourSecondStart = 0f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            configuration.ES_SwitchExtruder = false;
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_RetractionBeforeChangeToModel = 20f;
            configuration.ES_RetractionBeforeChangeToModelSpeed = 480;
            configuration.ES_PurgeAfterChangeToModel = 20.8025f;
            configuration.ES_PurgeAfterChangeToModelSpeed = 480;
            configuration.ES_RetractionBeforeChangeToSupport = 20f;
            configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;
            configuration.ES_PurgeAfterChangeToSupport = 20f;
            configuration.ES_PurgeAfterChangeToSupportSpeed = 480;
            configuration.ES_SleepTimeBeforeBrushing = 0;
            configuration.ES_BrushingTimes = 0;
            configuration.ES_WasteTowerEnable = false;
            configuration.ES_CoolingTower = false;
            configuration.ES_WasteTowerSizeX = 14f;
            configuration.ES_WasteTowerSizeY = 14f;
            configuration.ES_WasteTowerCenterX = 9f;
            configuration.ES_WasteTowerCenterY = 142f;
            configuration.ES_WasteTowerOffset = 0.75f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            configuration.ES_WasteTowerFeedModel = 0.0456f;
            configuration.ES_WasteTowerFeedSupport = 0.0456f;
            configuration.ES_SupportOffsetZ = 0.0;
            configuration.SliceThickness = 0.15f;
            configuration.NozzleDiameter = 0.4f;
            return configuration;
        }

        /// <summary>
        /// Returns a Configuration with SliceThickness 0.2 in place of 0.15. Most feeds are larger
        /// than in CreateBaseProfile, for example SL_ContourFeed at 0.0409 against 0.0336 and
        /// VT_InfillFeed at 0.0265 against 0.0194, and several spacings, speeds, counts and fan
        /// values differ as well. The raft, cut and temperature settings are unchanged.
        /// </summary>
        public static Configuration CreateThickLayerProfile()
        {
            Configuration configuration = new Configuration();
            configuration.InfillMinimalSegmentLength = 0.05f;
            configuration.InfillMinimalSnakeLength = 0.2f;
            configuration.SimplifyPolygonModel = 0.00625f;
            configuration.SimplifyPolygonSupport = 0.0625f;
            configuration.LayerMinTimeInfillSlow = 10;
            configuration.PolygonMinTimeContourSlow = 3f;
            configuration.PolygonContourSlowRatio = 0.8f;
            configuration.MinSpeedLimit = 300;
            configuration.OffsetTopBottomGeneration = 0.25f;
            configuration.PrintInternalContoursFirst = false;
            configuration.AvoidHoles = 10f;
            configuration.AvoidHolesOffset = 0.4f;
            configuration.LinearAdvanceKFactor = 0f;
            configuration.TempExtruder = 275;
            configuration.SupportTempExtruder = 0;
            configuration.TempBed = 80;
            configuration.TempChamber = 80;
            configuration.AutofanMinTime = 10f;
            configuration.AutofanMinTimeSpeed = new int?(100);
            // AutofanMaxTime and its speed both become 20, and AutofanFixedEnabled is false,
            // unlike the other two profiles.
            configuration.AutofanMaxTime = 20f;
            configuration.AutofanMaxTimeSpeed = new int?(20);
            configuration.AutofanFixedEnabled = false;
            configuration.AutofanFixedSpeed = 20f;
            configuration.VD_FanSpeed = new int?(100);
            configuration.VT_FanSpeed = new int?(100);
            configuration.VB_FanSpeed = new int?(100);
            configuration.FL_FanSpeed = new int?(100);
            configuration.SG_SS_FanSpeed = new int?(50);
            configuration.BR_FanSpeed = new int?(50);
            configuration.Raft_FanSpeed = new int?(0);
            // SL_ContourFeed 0.0409 matches IV_ContourFeed and IV_SecondContourFeed in this
            // profile. In CreateBaseProfile the SL_ and IV_ contour feeds differ (0.0336 against
            // 0.0289).
            configuration.SL_ContourFeed = 0.0409f;
            configuration.SL_ContourSpeed = 1200;
            configuration.SL_ContourOffset = 0.22f;
            configuration.ShrinkageCompensation = 0.22f;
            configuration.NozzleOffsetHole = 0.3f;
            configuration.VD_InfillFeed = 0.045f;
            configuration.VD_InfillSpeed = 2400;
            configuration.VD_InfillIncrement = 0.53f;
            configuration.VD_InfillOffset = 0.32f;
            configuration.VD_InfillRotate = 45f;
            configuration.VD_PrintContour = true;
            configuration.VD_ContourFeed = 0.044f;
            // VD_ContourSpeed drops to 1200 while VD_InfillSpeed stays at 2400.
            configuration.VD_ContourSpeed = 1200;
            configuration.VD_ContourOffset = 0.35f;
            configuration.VD_Enlarge = 2f;
            configuration.VT_InfillFeed = 0.0265f;
            configuration.VT_InfillSpeed = 2100;
            // The VT_ infill increment and offset here carry four decimals (0.3571 and 0.1894),
            // unlike the rounder values in the other profiles. VT_ContourOffset also falls from
            // 0.36 to 0.25.
            configuration.VT_InfillIncrement = 0.3571f;
            configuration.VT_InfillOffset = 0.1894f;
            configuration.VT_InfillRotate = 45f;
            configuration.VT_PrintContour = true;
            configuration.VT_ContourFeed = 0.0361f;
            configuration.VT_ContourSpeed = 2400;
            configuration.VT_ContourOffset = 0.25f;
            configuration.VT_Enlarge = 2f;
            // One fewer VT_ count than the other profiles; VT_SurfaceQuantity stays at 4.
            configuration.VT_Quantity = 7;
            configuration.VT_SurfaceQuantity = 4;
            configuration.VTS_Feed = 0.0333f;
            configuration.VTS_MaxWallThickness = 2.23f;
            // VB_InfillFeed 0.045 equals VD_InfillFeed in this profile. VB_InfillOffset rises to
            // 0.3696 and VB_ContourOffset drops to 0.18.
            configuration.VB_InfillFeed = 0.045f;
            configuration.VB_InfillSpeed = 1500;
            configuration.VB_InfillIncrement = 0.5f;
            configuration.VB_InfillOffset = 0.3696f;
            configuration.VB_InfillRotate = 75f;
            configuration.VB_PrintContour = true;
            configuration.VB_InfillConnectors = true;
            configuration.VB_ContourFeed = 0.0456f;
            configuration.VB_ContourSpeed = 1200;
            configuration.VB_ContourOffset = 0.18f;
            configuration.VB_Enlarge = 2f;
            configuration.VB_Quantity = 4;
            configuration.VB_SurfaceQuantity = 1u;
            configuration.VS_Enable = true;
            configuration.VS_Feed = 0.0266f;
            configuration.VS_Speed = 3000;
            configuration.VS_Increment = 0.4f;
            configuration.VS_Offset = 0.18f;
            configuration.VS_MinSegmentLength = 0.2f;
            configuration.VS_MinSnakeLength = 0.6f;
            configuration.VS_MaxWallThickness = 3.13f;
            configuration.IV_ContourFeed = 0.0409f;
            configuration.IV_ContourSpeed = 2700;
            configuration.IV_ContourOffset = 0.4f;
            // The IV_ infill feed rises to 0.0661 with IV_InfillIncrement back at 1.
            // IV_ContourOffset is 0.4 and IV_SecondContourOffset is 0.56, so the two contour
            // offsets differ again.
            configuration.IV_InfillFeed = 0.0661f;
            configuration.IV_InfillSpeed = 3000;
            configuration.IV_InfillIncrement = 1f;
            configuration.IV_InfillOffset = 0.61f;
            configuration.IV_InfillRotate = 45f;
            configuration.IV_PrintSecondContour = true;
            configuration.IV_SecondContourFeed = 0.0409f;
            // The second IV_ contour runs at 2700, the same as the first, where the other profiles
            // use 3600.
            configuration.IV_SecondContourSpeed = 2700;
            configuration.IV_SecondContourOffset = 0.56f;
            configuration.EnableFirstLayer = true;
            configuration.FL_ContourFeed = 0.0424f;
            configuration.FL_ContourSpeed = 1200;
            configuration.FL_InfillFeed = 0.039f;
            // FL_InfillSpeed and FLNR_InfillSpeed are raised to 1500; their contour speeds stay at
            // 1200.
            configuration.FL_InfillSpeed = 1500;
            configuration.FL_InfillIncrement = 0.48f;
            configuration.FL_InfillOffset = 0f;
            // 0.05 is SliceThickness 0.2 divided by 4, the same ratio as 0.0375 to 0.15 in the
            // other profiles.
            configuration.FL_SecondLayerLower = 0.05f;
            configuration.FL_SupportFeed = 0.0535f;
            // FL_ModelSpace is 0.15 here, down from 0.2.
            configuration.FL_ModelSpace = 0.15f;
            configuration.EnableFirstLayerNoRaft = true;
            configuration.FLNR_ContourFeed = 0.0297f;
            configuration.FLNR_ContourSpeed = 1200;
            configuration.FLNR_InfillFeed = 0.0312f;
            configuration.FLNR_InfillSpeed = 1500;
            configuration.FLNR_InfillIncrement = 0.48f;
            configuration.FLNR_InfillOffset = 0f;
            configuration.FLNR_SupportFeed = 0.0321f;
            configuration.SB_Feed = 0.0282f;
            configuration.SB_Speed = 2400;
            // The SB_ infill spacing widens to 3.5 and SB_Feed rises to 0.0282. The pyramid and
            // spacing settings are unchanged.
            configuration.SB_InfillIncrement = 3.5f;
            configuration.SB_InfillOffset = 0.5f;
            configuration.SB_InfillRotate = 165f;
            configuration.SB_PyramidArea = 12f;
            configuration.SB_PyramidAngle = 60f;
            configuration.SB_HorizontalSpace = 0.8f;
            configuration.SB_VerticalSpaceTop = 1;
            configuration.SB_VerticalSpaceBottom = 0;
            configuration.SB_DefaultAngle = 30f;
            configuration.SG_InfillFeed = 0.0472f;
            configuration.SG_InfillSpeed = 1500;
            // SG_InfillIncrement narrows to 0.768, while SG_InfillFeed barely moves (0.0472
            // against 0.0479).
            configuration.SG_InfillIncrement = 0.768f;
            configuration.SG_InfillOffset = 0.2f;
            configuration.SG_InfillRotate = 75f;
            configuration.SG_EatSupportBase = 0.2f;
            configuration.SG_Quantity = 1;
            configuration.SS_InfillFeed = 0.0377f;
            configuration.SS_InfillSpeed = 2100;
            // SS_InfillIncrement 0.52 with an offset of 0.26 keeps the offset at half the
            // increment. SS_InfillFeed and SS_ContourFeed rise together to 0.0377.
            configuration.SS_InfillIncrement = 0.52f;
            configuration.SS_InfillOffset = 0.26f;
            configuration.SS_InfillRotate = 30f;
            configuration.SS_PrintContour = true;
            configuration.SS_ContourFeed = 0.0377f;
            configuration.SS_ContourSpeed = 2100;
            configuration.SS_ContourOffset = 0.2f;
            configuration.SS_Enlarge = 2f;
            configuration.SS_Flood = 2f;
            // Three SS_ layers here against four in the other profiles.
            configuration.SS_Quantity = 3;
            configuration.SS_EatSupportBase = 0.2f;
            configuration.SS_EatSupportGrid = 0.2f;
            configuration.SS_AntiWarpingRing_Enable = false;
            configuration.EnableBridge = true;
            configuration.BR_MaxLength = 15f;
            // BR_InfillSpeed rises to 2100 and the increment narrows to 0.7. The offset and
            // enlargement follow at 0.35 and 0.56.
            configuration.BR_InfillFeed = 0.0519f;
            configuration.BR_InfillSpeed = 2100;
            configuration.BR_InfillIncrement = 0.7f;
            configuration.BR_Offset = 0.35f;
            configuration.BR_Enlarge = 0.56f;
            configuration.EnableRaft = true;
            configuration.RaftBaseDoubleContour = true;
            configuration.RB_Feed = 0.3f;
            configuration.RB_Speed = 600;
            configuration.RB_Increment = 4f;
            configuration.RB_Offsets = 1.3f;
            configuration.RB_InfillRotate = 0f;
            configuration.RB_RG_Enlarge = 9f;
            configuration.RB_Height = 0.5f;
            configuration.RB_CleaningLineLength = 60f;
            configuration.RB_RaftDefaultHeight = 0.2f;
            configuration.R2_Feed = 0.07f;
            configuration.R2_Speed = 3000;
            configuration.R2_Quantity = 1;
            configuration.RG_Feed = 0.05f;
            configuration.RG_Speed = 3000;
            configuration.RG_Increment = 1f;
            configuration.RG_InfillRotate = 90f;
            configuration.RG_Quantity = 2;
            configuration.RS_Feed = 0.03f;
            configuration.RS_Speed = 3000;
            configuration.RS_Increment = 0.4f;
            configuration.RS_InfillRotate = 10f;
            configuration.RS_Enlarge = 5f;
            configuration.RS_Quantity = 3;
            configuration.BRM_Feed = 0.07f;
            configuration.BRM_Speed = 3000;
            configuration.BRM_Increment = 0.4f;
            configuration.BRM_Offset = 0f;
            configuration.BRM_Quantity = 3;
            configuration.R_IdleMoveSpeed = 7200;
            configuration.R_MinLength = 2f;
            configuration.R_ForceRetractionOnLayerChange = true;
            configuration.R_Back = 0.8f;
            configuration.R_BackSpeed = 2200;
            // R_Forward now equals R_Back at 0.8, and R_ForwardWasteTower matches it.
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
            configuration.InfillLineStart = false;
            configuration.ContourEntranceAngle = -65f;
            configuration.ContourEntranceLength = 0.4f;
            // The entrance and exit feeds both rise to 0.0163 and stay equal to each other.
            configuration.ContourEntranceFeed = 0.0163f;
            configuration.ContourExitAngle = -125f;
            configuration.ContourExitLength = 0.4f;
            configuration.ContourExitFeed = 0.0163f;
            configuration.CutInfill = 0f;
            configuration.CutContour = 0.32f;
            configuration.CutContourStart = 0.16f;
            configuration.CutContourSecond = 0f;
            configuration.CutContourSecondStart = 0f;
            configuration.CutContourSupport = 0.16f;
            configuration.CutContourSupportStart = 0.16f;
            configuration.ES_SwitchExtruder = false;
            configuration.ES_ExtruderNrModel = 0;
            configuration.ES_ExtruderNrSupport = 0;
            configuration.ES_ExtruderNrRaftSurface = 0;
            configuration.ES_ExtruderNrRaft = 0;
            configuration.ES_RetractionBeforeChangeToModel = 20f;
            configuration.ES_RetractionBeforeChangeToModelSpeed = 480;
            // ES_PurgeAfterChangeToModel 20.8 is ES_RetractionBeforeChangeToModel 20 plus this
            // profile's R_Forward 0.8.
            configuration.ES_PurgeAfterChangeToModel = 20.8f;
            configuration.ES_PurgeAfterChangeToModelSpeed = 480;
            configuration.ES_RetractionBeforeChangeToSupport = 20f;
            configuration.ES_RetractionBeforeChangeToSupportSpeed = 480;
            configuration.ES_PurgeAfterChangeToSupport = 20f;
            configuration.ES_PurgeAfterChangeToSupportSpeed = 480;
            configuration.ES_SleepTimeBeforeBrushing = 0;
            configuration.ES_BrushingTimes = 0;
            configuration.ES_WasteTowerEnable = false;
            configuration.ES_CoolingTower = false;
            configuration.ES_WasteTowerSizeX = 14f;
            configuration.ES_WasteTowerSizeY = 14f;
            configuration.ES_WasteTowerCenterX = 9f;
            configuration.ES_WasteTowerCenterY = 142f;
            configuration.ES_WasteTowerOffset = 0.75f;
            configuration.ES_WasteTowerSpeedModel = 2000;
            configuration.ES_WasteTowerSpeedSupport = 2000;
            // The model and support waste-tower feeds stay equal to each other at 0.0529.
            configuration.ES_WasteTowerFeedModel = 0.0529f;
            configuration.ES_WasteTowerFeedSupport = 0.0529f;
            configuration.ES_SupportOffsetZ = 0.0;
            // SliceThickness 0.2 is the defining change of this profile. FL_SecondLayerLower and
            // the larger feeds above were chosen to match it, but none of them is calculated from
            // it.
            configuration.SliceThickness = 0.2f;
            configuration.NozzleDiameter = 0.4f;
            return configuration;
        }
    }
}
